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

-- Empty text (AuditListForm sends an unselected class and blank boxes as '') filters nothing, as NULL.
CREATE OR REPLACE FUNCTION "auditlog_list"("class" text DEFAULT NULL, "userid" integer DEFAULT NULL, "itemid" integer DEFAULT NULL, "fieldname" text DEFAULT NULL, "from" text DEFAULT NULL, "to" text DEFAULT NULL, "datefrom" timestamp DEFAULT NULL, "dateto" timestamp DEFAULT NULL)
RETURNS TABLE("ID" integer, "DateStamp" timestamp, "UserName" text, "Class" text, "ItemID" integer, "ChangeList" text) LANGUAGE sql AS $$
SELECT a."id", a."datestamp", u."name", a."class", a."itemid", a."changelist" FROM "auditlog" a LEFT JOIN "user" u ON u."id" = a."userid"
WHERE (coalesce("auditlog_list"."class", '') = '' OR a."class" = "auditlog_list"."class")
  AND ("auditlog_list"."userid" IS NULL OR a."userid" = "auditlog_list"."userid")
  AND ("auditlog_list"."itemid" IS NULL OR a."itemid" = "auditlog_list"."itemid")
  AND (coalesce("auditlog_list"."fieldname", '') = '' OR a."changelist" ILIKE '%' || "auditlog_list"."fieldname" || '%')
  AND (coalesce("auditlog_list"."from", '') = '' OR a."changelist" ILIKE '%' || "auditlog_list"."from" || '%')
  AND (coalesce("auditlog_list"."to", '') = '' OR a."changelist" ILIKE '%' || "auditlog_list"."to" || '%')
  AND ("auditlog_list"."datefrom" IS NULL OR a."datestamp" >= "auditlog_list"."datefrom")
  AND ("auditlog_list"."dateto" IS NULL OR a."datestamp" < "auditlog_list"."dateto" + interval '1 day')
ORDER BY a."datestamp" DESC;
$$;

-- The audited items, with the reference of the record each is.
CREATE OR REPLACE FUNCTION "auditlog_itemlist"() RETURNS TABLE("ItemID" integer, "Reference" text) LANGUAGE sql AS $$
SELECT DISTINCT a."itemid", a."class" || ' ' || coalesce(CASE a."class" WHEN 'Agency' THEN (SELECT "reference" FROM "agency" WHERE "id" = a."itemid")
    WHEN 'Contract' THEN (SELECT "reference" FROM "contract" WHERE "id" = a."itemid") WHEN 'Contractor' THEN (SELECT "reference" FROM "contractor" WHERE "id" = a."itemid")
    WHEN 'Bank' THEN (SELECT "reference" FROM "bank" WHERE "id" = a."itemid") WHEN 'BankAccount' THEN (SELECT "reference" FROM "bankaccount" WHERE "id" = a."itemid") END, a."itemid"::text)
FROM "auditlog" a ORDER BY 2;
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

CREATE OR REPLACE FUNCTION "user_login"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "user" SET "loggedin" = true WHERE "id" = "user_login"."id";
$$;

CREATE OR REPLACE FUNCTION "user_logout"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "user" SET "loggedin" = false WHERE "id" = "user_logout"."id";
$$;

CREATE OR REPLACE FUNCTION "user_countloggedin"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "user" WHERE coalesce("loggedin", false);
$$;

CREATE OR REPLACE FUNCTION "user_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "user" ("name", "isadmin", "loggedin", "permissionvalueforagencies", "permissionvalueforagencyinvoices", "permissionvalueforagencypayments", "permissionvalueforcontractorpayments",
    "permissionvalueforcontractors", "permissionvalueforintroducers", "permissionvalueforsystem", "permissionvaluefortimesheets")
VALUES ('New User', false, false, 0, 0, 0, 0, 0, 0, 0, 0) RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "user_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "user" WHERE "id" = "user_removebyid"."id";
$$;

-- The login is also a PostgreSQL role: a new login gets its role, with the program's rights (those of admin).
CREATE OR REPLACE FUNCTION "user_updatebyid"("id" integer DEFAULT NULL, "departmentid" integer DEFAULT NULL, "contractoronlycrew" boolean DEFAULT NULL, "payslipmailaddress" text DEFAULT NULL, "emailsubjecttextbox" text DEFAULT NULL, "contractormain" boolean DEFAULT NULL, "contractordetails" boolean DEFAULT NULL, "contractorcustom" boolean DEFAULT NULL, "contractorcontracts" boolean DEFAULT NULL, "contractortimesheets" boolean DEFAULT NULL, "contractorpayments" boolean DEFAULT NULL, "contractornotes" boolean DEFAULT NULL, "contractornotepad" boolean DEFAULT NULL, "contractoraudit" boolean DEFAULT NULL, "contractorqualification" boolean DEFAULT NULL, "contractorschedule" boolean DEFAULT NULL, "contractorschedulenotes" boolean DEFAULT NULL, "contractortemporarydocuments" boolean DEFAULT NULL, "contractorreports" boolean DEFAULT NULL, "agencydetails" boolean DEFAULT NULL, "agencymarine" boolean DEFAULT NULL, "agencycontact" boolean DEFAULT NULL, "agencyservices" boolean DEFAULT NULL, "agencyfinancial" boolean DEFAULT NULL, "agencydashboard" boolean DEFAULT NULL, "agencydocumentation" boolean DEFAULT NULL, "agencynotes" boolean DEFAULT NULL, "agencydirectbilling" boolean DEFAULT NULL, "agencyquicktimesheets" boolean DEFAULT NULL, "agencymlc" boolean DEFAULT NULL, "agencycalender" boolean DEFAULT NULL, "agencypayratetemplate" boolean DEFAULT NULL, "agencyreports" boolean DEFAULT NULL, "agencyfilterdefault" integer DEFAULT NULL, "contractorfilterdefault" integer DEFAULT NULL, "timesheetfilterdefault" integer DEFAULT NULL, "agencypaymentfilterdefault" integer DEFAULT NULL, "agencyinvoicefilterdefault" integer DEFAULT NULL, "contractorpaymentfilterdefault" integer DEFAULT NULL, "login" text DEFAULT NULL, "loggedin" boolean DEFAULT NULL, "name" text DEFAULT NULL, "digitalsignatureusername" text DEFAULT NULL, "digitalsignaturepromptpassword" boolean DEFAULT NULL, "digitalsignaturepassword" text DEFAULT NULL, "smtptlsversion" numeric DEFAULT NULL, "reportsfolder" text DEFAULT NULL, "password" text DEFAULT NULL, "userroleid" integer DEFAULT NULL, "usesmtpserver" boolean DEFAULT NULL, "smtpserver" text DEFAULT NULL, "smtpusername" text DEFAULT NULL, "smtppassword" text DEFAULT NULL, "smtpfromaddress" text DEFAULT NULL, "smtpport" integer DEFAULT NULL, "smtpssl" boolean DEFAULT NULL, "isadmin" boolean DEFAULT NULL, "permissionvalueforagencies" integer DEFAULT NULL, "permissionvalueforagencyinvoices" integer DEFAULT NULL, "permissionvalueforagencypayments" integer DEFAULT NULL, "permissionvalueforcontractorpayments" integer DEFAULT NULL, "permissionvalueforcontractors" integer DEFAULT NULL, "permissionvalueforintroducers" integer DEFAULT NULL, "permissionvalueforsystem" integer DEFAULT NULL, "permissionvaluefortimesheets" integer DEFAULT NULL, "windowsuser" boolean DEFAULT NULL) RETURNS void LANGUAGE plpgsql SECURITY DEFINER SET search_path = public, pg_temp AS $$
#variable_conflict use_column
BEGIN
UPDATE "user" SET "departmentid" = "user_updatebyid"."departmentid", "contractoronlycrew" = "user_updatebyid"."contractoronlycrew", "payslipmailaddress" = "user_updatebyid"."payslipmailaddress", "emailsubjecttextbox" = "user_updatebyid"."emailsubjecttextbox", "contractormain" = "user_updatebyid"."contractormain", "contractordetails" = "user_updatebyid"."contractordetails", "contractorcustom" = "user_updatebyid"."contractorcustom", "contractorcontracts" = "user_updatebyid"."contractorcontracts", "contractortimesheets" = "user_updatebyid"."contractortimesheets", "contractorpayments" = "user_updatebyid"."contractorpayments", "contractornotes" = "user_updatebyid"."contractornotes", "contractornotepad" = "user_updatebyid"."contractornotepad", "contractoraudit" = "user_updatebyid"."contractoraudit", "contractorqualification" = "user_updatebyid"."contractorqualification", "contractorschedule" = "user_updatebyid"."contractorschedule", "contractorschedulenotes" = "user_updatebyid"."contractorschedulenotes", "contractortemporarydocuments" = "user_updatebyid"."contractortemporarydocuments", "contractorreports" = "user_updatebyid"."contractorreports", "agencydetails" = "user_updatebyid"."agencydetails", "agencymarine" = "user_updatebyid"."agencymarine", "agencycontact" = "user_updatebyid"."agencycontact", "agencyservices" = "user_updatebyid"."agencyservices", "agencyfinancial" = "user_updatebyid"."agencyfinancial", "agencydashboard" = "user_updatebyid"."agencydashboard", "agencydocumentation" = "user_updatebyid"."agencydocumentation", "agencynotes" = "user_updatebyid"."agencynotes", "agencydirectbilling" = "user_updatebyid"."agencydirectbilling", "agencyquicktimesheets" = "user_updatebyid"."agencyquicktimesheets", "agencymlc" = "user_updatebyid"."agencymlc", "agencycalender" = "user_updatebyid"."agencycalender", "agencypayratetemplate" = "user_updatebyid"."agencypayratetemplate", "agencyreports" = "user_updatebyid"."agencyreports", "agencyfilterdefault" = "user_updatebyid"."agencyfilterdefault", "contractorfilterdefault" = "user_updatebyid"."contractorfilterdefault", "timesheetfilterdefault" = "user_updatebyid"."timesheetfilterdefault", "agencypaymentfilterdefault" = "user_updatebyid"."agencypaymentfilterdefault", "agencyinvoicefilterdefault" = "user_updatebyid"."agencyinvoicefilterdefault", "contractorpaymentfilterdefault" = "user_updatebyid"."contractorpaymentfilterdefault", "login" = "user_updatebyid"."login", "loggedin" = "user_updatebyid"."loggedin", "name" = "user_updatebyid"."name", "digitalsignatureusername" = "user_updatebyid"."digitalsignatureusername", "digitalsignaturepromptpassword" = "user_updatebyid"."digitalsignaturepromptpassword", "digitalsignaturepassword" = "user_updatebyid"."digitalsignaturepassword", "smtptlsversion" = "user_updatebyid"."smtptlsversion", "reportsfolder" = "user_updatebyid"."reportsfolder", "password" = "user_updatebyid"."password", "userroleid" = "user_updatebyid"."userroleid", "usesmtpserver" = "user_updatebyid"."usesmtpserver", "smtpserver" = "user_updatebyid"."smtpserver", "smtpusername" = "user_updatebyid"."smtpusername", "smtppassword" = "user_updatebyid"."smtppassword", "smtpfromaddress" = "user_updatebyid"."smtpfromaddress", "smtpport" = "user_updatebyid"."smtpport", "smtpssl" = "user_updatebyid"."smtpssl", "isadmin" = "user_updatebyid"."isadmin", "permissionvalueforagencies" = "user_updatebyid"."permissionvalueforagencies", "permissionvalueforagencyinvoices" = "user_updatebyid"."permissionvalueforagencyinvoices", "permissionvalueforagencypayments" = "user_updatebyid"."permissionvalueforagencypayments", "permissionvalueforcontractorpayments" = "user_updatebyid"."permissionvalueforcontractorpayments", "permissionvalueforcontractors" = "user_updatebyid"."permissionvalueforcontractors", "permissionvalueforintroducers" = "user_updatebyid"."permissionvalueforintroducers", "permissionvalueforsystem" = "user_updatebyid"."permissionvalueforsystem", "permissionvaluefortimesheets" = "user_updatebyid"."permissionvaluefortimesheets", "windowsuser" = "user_updatebyid"."windowsuser" WHERE "id" = "user_updatebyid"."id";
IF coalesce("user_updatebyid"."login", '') <> '' AND NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = "user_updatebyid"."login") THEN
    EXECUTE format('CREATE ROLE %I LOGIN PASSWORD %L IN ROLE admin', "user_updatebyid"."login", "user_updatebyid"."password");
END IF;
END $$;

-- Changes the login role's password once the old one matches the role's stored SCRAM-SHA-256 (or md5) verifier.
CREATE OR REPLACE FUNCTION "user_changepassword"("login" text DEFAULT NULL, "password" text DEFAULT NULL, "oldpassword" text DEFAULT NULL) RETURNS void LANGUAGE plpgsql SECURITY DEFINER SET search_path = pg_catalog, pg_temp AS $$
DECLARE ok boolean := false; stored text; part text[]; k bytea; ipad bytea; opad bytea; u bytea; salted bit(256); i integer;
BEGIN
SELECT rolpassword INTO stored FROM pg_authid WHERE rolname = "user_changepassword"."login";
part := regexp_match(stored, '^SCRAM-SHA-256\$(\d+):([^$]+)\$([^:]+):');
IF part IS NOT NULL THEN
    k := convert_to(coalesce("user_changepassword"."oldpassword", ''), 'UTF8');
    IF length(k) > 64 THEN k := sha256(k); END IF;
    SELECT decode(string_agg(lpad(to_hex(b # 54), 2, '0'), '' ORDER BY j), 'hex'), decode(string_agg(lpad(to_hex(b # 92), 2, '0'), '' ORDER BY j), 'hex') INTO ipad, opad
    FROM (SELECT j, CASE WHEN j < length(k) THEN get_byte(k, j) ELSE 0 END AS b FROM generate_series(0, 63) j) x;
    u := sha256(opad || sha256(ipad || decode(part[2], 'base64') || '\x00000001'::bytea));
    salted := ('x' || encode(u, 'hex'))::bit(256);
    FOR i IN 2..part[1]::integer LOOP
        u := sha256(opad || sha256(ipad || u));
        salted := salted # ('x' || encode(u, 'hex'))::bit(256);
    END LOOP;
    SELECT decode(string_agg(lpad(to_hex(b # 54), 2, '0'), '' ORDER BY j), 'hex'), decode(string_agg(lpad(to_hex(b # 92), 2, '0'), '' ORDER BY j), 'hex') INTO ipad, opad
    FROM (SELECT j, CASE WHEN j < 32 THEN substring(salted FROM j * 8 + 1 FOR 8)::bit(8)::integer ELSE 0 END AS b FROM generate_series(0, 63) j) x;
    IF encode(sha256(sha256(opad || sha256(ipad || convert_to('Client Key', 'UTF8')))), 'base64') = part[3] THEN ok := true; END IF;
ELSIF stored = 'md5' || md5(coalesce("user_changepassword"."oldpassword", '') || "user_changepassword"."login") THEN
    ok := true;
END IF;
IF NOT ok THEN
    RAISE EXCEPTION 'The old password is not correct.';
END IF;
EXECUTE format('ALTER ROLE %I PASSWORD %L', "user_changepassword"."login", "user_changepassword"."password");
END $$;
