-- Settings, locks, audit log, grid layouts and users: written by hand from their callers.

CREATE OR REPLACE FUNCTION "user_getbylogin"("login" text DEFAULT NULL) RETURNS SETOF "User" LANGUAGE sql AS $$
SELECT * FROM "User" WHERE lower("Login") = lower("user_getbylogin"."login");
$$;

CREATE OR REPLACE FUNCTION "setting_getversionnumber"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT "versionnumber" FROM "setting" ORDER BY "id" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "setting_updateversionnumber"("majornumber" integer DEFAULT NULL, "minornumber" integer DEFAULT NULL, "buildnumber" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "setting" SET "majornumber" = "setting_updateversionnumber"."majornumber", "minornumber" = "setting_updateversionnumber"."minornumber", "buildnumber" = "setting_updateversionnumber"."buildnumber",
    "versionnumber" = (concat("setting_updateversionnumber"."majornumber", "setting_updateversionnumber"."minornumber", "setting_updateversionnumber"."buildnumber"))::integer;
$$;

CREATE OR REPLACE FUNCTION "setting_updateenddate"("enddate" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "setting" SET "enddate" = "setting_updateenddate"."enddate";
$$;

CREATE OR REPLACE FUNCTION "lock_list"() RETURNS TABLE("ID" integer, "Type" text, "UserID" integer, "ObjectID" integer, "DateStamp" timestamp, "Name" text, "ObjectName" text) LANGUAGE sql AS $$
SELECT l."id", l."type", l."userid", l."objectid", l."datestamp", u."name", ''::text FROM "lock" l LEFT JOIN "user" u ON u."id" = l."userid";
$$;

CREATE OR REPLACE FUNCTION "lock_doesexistforitemwithuser"("type" text DEFAULT NULL, "objectid" integer DEFAULT NULL, "result" text DEFAULT NULL) RETURNS TABLE("Result" text) LANGUAGE sql AS $$
SELECT coalesce((SELECT u."name" FROM "lock" l LEFT JOIN "user" u ON u."id" = l."userid"
    WHERE l."type" = "lock_doesexistforitemwithuser"."type" AND l."objectid" = "lock_doesexistforitemwithuser"."objectid" LIMIT 1), '');
$$;

CREATE OR REPLACE FUNCTION "auditlog_add"("userid" integer DEFAULT NULL, "class" text DEFAULT NULL, "itemid" integer DEFAULT NULL, "changelist" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "auditlog" ("userid", "class", "itemid", "changelist", "datestamp") VALUES ("auditlog_add"."userid", "auditlog_add"."class", "auditlog_add"."itemid", "auditlog_add"."changelist", now());
$$;

CREATE OR REPLACE FUNCTION "auditlog_list"("class" text DEFAULT NULL, "userid" integer DEFAULT NULL, "itemid" integer DEFAULT NULL, "fieldname" text DEFAULT NULL, "from" text DEFAULT NULL, "to" text DEFAULT NULL, "datefrom" timestamp DEFAULT NULL, "dateto" timestamp DEFAULT NULL)
RETURNS TABLE("ID" integer, "DateStamp" timestamp, "UserName" text, "Class" text, "ItemID" integer, "ChangeList" text) LANGUAGE sql AS $$
SELECT a."id", a."datestamp", u."name", a."class", a."itemid", a."changelist" FROM "auditlog" a LEFT JOIN "user" u ON u."id" = a."userid"
WHERE ("auditlog_list"."class" IS NULL OR a."class" = "auditlog_list"."class")
  AND ("auditlog_list"."userid" IS NULL OR a."userid" = "auditlog_list"."userid")
  AND ("auditlog_list"."itemid" IS NULL OR a."itemid" = "auditlog_list"."itemid")
  AND ("auditlog_list"."fieldname" IS NULL OR a."changelist" ILIKE '%' || "auditlog_list"."fieldname" || '%')
  AND ("auditlog_list"."from" IS NULL OR a."changelist" ILIKE '%' || "auditlog_list"."from" || '%')
  AND ("auditlog_list"."to" IS NULL OR a."changelist" ILIKE '%' || "auditlog_list"."to" || '%')
  AND ("auditlog_list"."datefrom" IS NULL OR a."datestamp" >= "auditlog_list"."datefrom")
  AND ("auditlog_list"."dateto" IS NULL OR a."datestamp" < "auditlog_list"."dateto" + interval '1 day')
ORDER BY a."datestamp" DESC;
$$;

CREATE OR REPLACE FUNCTION "auditlog_itemlist"() RETURNS TABLE("ID" integer, "Name" text) LANGUAGE sql AS $$
SELECT min("id"), "class" FROM "auditlog" GROUP BY "class" ORDER BY "class";
$$;

CREATE OR REPLACE FUNCTION "auditlog_userlist"() RETURNS TABLE("ID" integer, "Name" text) LANGUAGE sql AS $$
SELECT "id", "name" FROM "user" ORDER BY "name";
$$;

CREATE OR REPLACE FUNCTION "gridlayout_update"("userid" integer DEFAULT NULL, "gridname" text DEFAULT NULL, "layout" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "gridlayout" WHERE "userid" = "gridlayout_update"."userid" AND "gridname" = "gridlayout_update"."gridname";
INSERT INTO "gridlayout" ("userid", "gridname", "layout") VALUES ("gridlayout_update"."userid", "gridlayout_update"."gridname", "gridlayout_update"."layout");
$$;

CREATE OR REPLACE FUNCTION "userrole_list"() RETURNS SETOF "UserRole" LANGUAGE sql AS $$
SELECT * FROM "UserRole" ORDER BY "Name";
$$;

CREATE OR REPLACE FUNCTION "user_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "User" LANGUAGE sql AS $$
SELECT * FROM "User" WHERE "ID" = "user_getbyid"."id";
$$;
