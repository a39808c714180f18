-- Stored procedures with logic of their own, written by hand from their callers.

CREATE OR REPLACE FUNCTION "accountsdatabaselink_deleteblanks"() RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
DELETE FROM "accountsdatabaselink" WHERE coalesce(trim("description"), '') = '' AND coalesce(trim("databasename"), '') = '' RETURNING "id";
$$;

-- BACKUP DATABASE: the SQL Server stand-in, which serves the database, writes its dump to the file on its machine.
CREATE OR REPLACE FUNCTION "admin_backupdatabase"("filename" text DEFAULT NULL, "databasename" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
SELECT pg_notify('backup_database', coalesce(nullif("admin_backupdatabase"."databasename", ''), current_database()) || E'\n' || "admin_backupdatabase"."filename");
$$;

CREATE OR REPLACE FUNCTION "admin_deleteinvoice"("invoice" integer DEFAULT NULL, "removetimesheets" boolean DEFAULT NULL) RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
IF "admin_deleteinvoice"."removetimesheets" THEN
    DELETE FROM "timesheetitem" WHERE "timesheetid" IN (SELECT t."id" FROM "timesheet" t JOIN "agencyinvoiceitem" i ON i."id" = t."agencyinvoiceitemid" WHERE i."agencyinvoiceid" = "admin_deleteinvoice"."invoice");
    DELETE FROM "timesheet" WHERE "agencyinvoiceitemid" IN (SELECT "id" FROM "agencyinvoiceitem" WHERE "agencyinvoiceid" = "admin_deleteinvoice"."invoice");
ELSE
    UPDATE "timesheet" SET "agencyinvoiceitemid" = NULL, "status" = 3 WHERE "agencyinvoiceitemid" IN (SELECT "id" FROM "agencyinvoiceitem" WHERE "agencyinvoiceid" = "admin_deleteinvoice"."invoice");
END IF;
DELETE FROM "agencypaymentallocation" WHERE "agencyinvoiceid" = "admin_deleteinvoice"."invoice";
DELETE FROM "admincost" WHERE "agencyinvoiceid" = "admin_deleteinvoice"."invoice";
DELETE FROM "agencyinvoiceitem" WHERE "agencyinvoiceid" = "admin_deleteinvoice"."invoice";
DELETE FROM "agencyinvoice" WHERE "id" = "admin_deleteinvoice"."invoice";
END $$;

CREATE OR REPLACE FUNCTION "agencydigitalsignaturedocument_updatebyid"("id" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "filepath" text DEFAULT NULL, "filename" text DEFAULT NULL, "automatic" boolean DEFAULT NULL, "newid" integer DEFAULT NULL) RETURNS TABLE("NewID" integer) LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
UPDATE "agencydigitalsignaturedocument" d SET "agencyid" = "agencydigitalsignaturedocument_updatebyid"."agencyid", "filepath" = "agencydigitalsignaturedocument_updatebyid"."filepath", "filename" = "agencydigitalsignaturedocument_updatebyid"."filename", "automatic" = "agencydigitalsignaturedocument_updatebyid"."automatic"
WHERE d."id" = "agencydigitalsignaturedocument_updatebyid"."id" RETURNING d."id" INTO "NewID";
IF NOT FOUND THEN
    INSERT INTO "agencydigitalsignaturedocument" ("agencyid", "filepath", "filename", "automatic") VALUES ("agencydigitalsignaturedocument_updatebyid"."agencyid", "agencydigitalsignaturedocument_updatebyid"."filepath", "agencydigitalsignaturedocument_updatebyid"."filename", "agencydigitalsignaturedocument_updatebyid"."automatic") RETURNING "agencydigitalsignaturedocument"."id" INTO "NewID";
END IF;
RETURN NEXT;
END $$;

CREATE OR REPLACE FUNCTION "agencydigitalsignaturerole_updatebyid"("id" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "rolename" text DEFAULT NULL, "email" text DEFAULT NULL, "name" text DEFAULT NULL, "newid" integer DEFAULT NULL) RETURNS TABLE("NewID" integer) LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
UPDATE "agencydigitalsignaturerole" r SET "agencyid" = "agencydigitalsignaturerole_updatebyid"."agencyid", "rolename" = "agencydigitalsignaturerole_updatebyid"."rolename", "email" = "agencydigitalsignaturerole_updatebyid"."email", "name" = "agencydigitalsignaturerole_updatebyid"."name"
WHERE r."id" = "agencydigitalsignaturerole_updatebyid"."id" RETURNING r."id" INTO "NewID";
IF NOT FOUND THEN
    INSERT INTO "agencydigitalsignaturerole" ("agencyid", "rolename", "email", "name") VALUES ("agencydigitalsignaturerole_updatebyid"."agencyid", "agencydigitalsignaturerole_updatebyid"."rolename", "agencydigitalsignaturerole_updatebyid"."email", "agencydigitalsignaturerole_updatebyid"."name") RETURNING "agencydigitalsignaturerole"."id" INTO "NewID";
END IF;
RETURN NEXT;
END $$;

CREATE OR REPLACE FUNCTION "agencyinvoicereference_increment"("agencyid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agency" SET "agencyinvoicerefseed" = coalesce("agencyinvoicerefseed", 0) + 1 WHERE "id" = "agencyinvoicereference_increment"."agencyid";
$$;

-- A payment from the agency for the whole invoice (cost plus VAT), allocated to it.
CREATE OR REPLACE FUNCTION "agencyinvoice_addmatchingpayment"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE total numeric;
BEGIN
SELECT coalesce(i."cost", 0) + coalesce(i."vat", 0) INTO total FROM "agencyinvoice" i WHERE i."id" = "agencyinvoice_addmatchingpayment"."id";
INSERT INTO "agencypayment" ("agencyid", "amount", "receiveddate", "currencyid", "reference", "isfullyallocated")
SELECT i."agencyid", total, now(), i."currencyid", i."reference", true FROM "agencyinvoice" i WHERE i."id" = "agencyinvoice_addmatchingpayment"."id"
RETURNING "agencypayment"."id" INTO "ID";
IF "ID" IS NULL THEN RETURN; END IF;
INSERT INTO "agencypaymentallocation" ("agencypaymentid", "agencyinvoiceid", "amount") VALUES ("ID", "agencyinvoice_addmatchingpayment"."id", total);
UPDATE "agencyinvoice" SET "isfullyallocated" = true WHERE "agencyinvoice"."id" = "agencyinvoice_addmatchingpayment"."id";
RETURN NEXT;
END $$;

-- The invoice cache: the agency and contractor names kept on each invoice for the lists.
CREATE OR REPLACE FUNCTION "agencyinvoice_buildcache"() RETURNS void LANGUAGE sql AS $$
UPDATE "agencyinvoice" i SET "name" = a."name" FROM "agency" a WHERE a."id" = i."agencyid" AND i."name" IS DISTINCT FROM a."name";
UPDATE "agencyinvoice" i SET "contractorname" = trim(concat(c."forenames", ' ', c."surname")) FROM "contractor" c WHERE c."id" = i."contractorid" AND i."contractorname" IS DISTINCT FROM trim(concat(c."forenames", ' ', c."surname"));
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_updatecachebyagencyid"("agencyid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencyinvoice" i SET "name" = a."name" FROM "agency" a WHERE a."id" = i."agencyid" AND i."agencyid" = "agencyinvoice_updatecachebyagencyid"."agencyid";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_updatecachebycontractorid"("contractorid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencyinvoice" i SET "contractorname" = trim(concat(c."forenames", ' ', c."surname")) FROM "contractor" c WHERE c."id" = i."contractorid" AND i."contractorid" = "agencyinvoice_updatecachebycontractorid"."contractorid";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_getvatbyid"("id" integer DEFAULT NULL, "vat" numeric DEFAULT NULL) RETURNS TABLE("VAT" numeric) LANGUAGE sql AS $$
SELECT coalesce("vat", 0) FROM "agencyinvoice" WHERE "id" = "agencyinvoice_getvatbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_markascreditnoted"("agencyinvoiceid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencyinvoice" SET "iscreditnoted" = true WHERE "id" = "agencyinvoice_markascreditnoted"."agencyinvoiceid";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_settype"("agencyinvoiceid" integer DEFAULT NULL, "name" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencyinvoice" SET "invoicetype" = "agencyinvoice_settype"."name" WHERE "id" = "agencyinvoice_settype"."agencyinvoiceid";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_unallocated"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "agencyinvoice" WHERE NOT coalesce("isfullyallocated", false) AND NOT coalesce("iscreditnoted", false);
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_unprocessed"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "agencyinvoice" WHERE NOT coalesce("ispaymentscreated", false) AND NOT coalesce("iscreditnoted", false);
$$;

-- Cost and VAT: the items of the invoice's timesheets plus its admin costs, or the lines of its direct billing
-- (units x cost, VAT at the line's rate in per cent).
CREATE OR REPLACE FUNCTION "agencyinvoice_updatetotals"("agencyinvoiceid" integer DEFAULT NULL, "splitadmin" boolean DEFAULT NULL) RETURNS TABLE("ID" integer, "Cost" numeric, "VAT" numeric) LANGUAGE sql AS $$
UPDATE "agencyinvoice" i SET "splitadmin" = "agencyinvoice_updatetotals"."splitadmin"::text,
    "cost" = coalesce((SELECT sum(ti."cost") FROM "timesheetitem" ti JOIN "timesheet" t ON t."id" = ti."timesheetid" JOIN "agencyinvoiceitem" ii ON ii."id" = t."agencyinvoiceitemid" WHERE ii."agencyinvoiceid" = i."id"), 0)
        + coalesce((SELECT sum(coalesce(ac."value", 0) * coalesce(ac."units", 1)) FROM "admincost" ac WHERE ac."agencyinvoiceid" = i."id"), 0)
        + coalesce((SELECT sum(di."units" * di."cost") FROM "directbillingitem" di JOIN "directbilling" d ON d."id" = di."directbillingid" WHERE d."agencyinvoiceid" = i."id"), 0),
    "vat" = coalesce((SELECT sum(ti."vat") FROM "timesheetitem" ti JOIN "timesheet" t ON t."id" = ti."timesheetid" JOIN "agencyinvoiceitem" ii ON ii."id" = t."agencyinvoiceitemid" WHERE ii."agencyinvoiceid" = i."id"), 0)
        + coalesce((SELECT sum(di."units" * di."cost" * coalesce(di."vatrate", 0) / 100) FROM "directbillingitem" di JOIN "directbilling" d ON d."id" = di."directbillingid" WHERE d."agencyinvoiceid" = i."id"), 0)
WHERE i."id" = "agencyinvoice_updatetotals"."agencyinvoiceid"
RETURNING i."id", i."cost", i."vat";
$$;

-- Quick timesheets: one new timesheet per contract of the agency running on the pay date.
CREATE OR REPLACE FUNCTION "agency_createquicktimesheetsfromids"("agency" integer DEFAULT NULL, "paydate" timestamp DEFAULT NULL, "currencyid" integer DEFAULT NULL, "exrate" numeric DEFAULT NULL, "payrollid" integer DEFAULT NULL, "listofids" text DEFAULT NULL, "batchid" integer DEFAULT NULL, "vatrate" numeric DEFAULT NULL) RETURNS SETOF "Timesheet" LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE c record; newid integer; ids integer[] := '{}';
BEGIN
FOR c IN SELECT k."id", k."contractorid", k."currencyid", r."reference" FROM "contract" k JOIN "contractor" r ON r."id" = k."contractorid"
    WHERE k."agencyid" = "agency_createquicktimesheetsfromids"."agency" AND coalesce(k."isactive", true)
      AND (k."startdate" IS NULL OR k."startdate" <= "agency_createquicktimesheetsfromids"."paydate") AND (k."enddate" IS NULL OR k."enddate" >= "agency_createquicktimesheetsfromids"."paydate")
      AND (coalesce("agency_createquicktimesheetsfromids"."currencyid", 0) <= 0 OR k."currencyid" = "agency_createquicktimesheetsfromids"."currencyid")
      AND (coalesce("agency_createquicktimesheetsfromids"."payrollid", 0) <= 0 OR k."payrollid" = "agency_createquicktimesheetsfromids"."payrollid")
      AND ("agency_createquicktimesheetsfromids"."listofids" IS NULL OR k."contractorid" = ANY (string_to_array("agency_createquicktimesheetsfromids"."listofids", ',')::integer[]))
    ORDER BY k."id"
LOOP
    UPDATE "contractor" SET "timesheetrefseed" = coalesce("timesheetrefseed", 0) + 1 WHERE "contractor"."id" = c."contractorid";
    INSERT INTO "timesheet" ("contractid", "contractorid", "agencyid", "agencyname", "currencyid", "paydate", "status", "batchid", "exrate", "vatrate", "taxyear", "reference")
    SELECT c."id", c."contractorid", a."id", a."name", c."currencyid", "agency_createquicktimesheetsfromids"."paydate", 3, nullif("agency_createquicktimesheetsfromids"."batchid", 0),
        "agency_createquicktimesheetsfromids"."exrate", "agency_createquicktimesheetsfromids"."vatrate", (SELECT "currenttaxyear" FROM "setting" ORDER BY "id" LIMIT 1),
        concat(c."reference", '_', (SELECT "timesheetrefseed" FROM "contractor" WHERE "contractor"."id" = c."contractorid"))
    FROM "agency" a WHERE a."id" = "agency_createquicktimesheetsfromids"."agency" RETURNING "timesheet"."id" INTO newid;
    ids := ids || newid;
END LOOP;
RETURN QUERY SELECT * FROM "Timesheet" WHERE "ID" = ANY (ids);
END $$;

-- As above for every contract; crew without a bank account are left out when BlockCrewWithoutBanks is set.
CREATE OR REPLACE FUNCTION "agency_createfasttimesheets"("agency" integer DEFAULT NULL, "paydate" timestamp DEFAULT NULL, "currencyid" integer DEFAULT NULL, "exrate" numeric DEFAULT NULL, "payrollid" integer DEFAULT NULL, "blockcrewwithoutbanks" boolean DEFAULT NULL, "vatrate" numeric DEFAULT NULL) RETURNS SETOF "Timesheet" LANGUAGE sql AS $$
SELECT * FROM "agency_createquicktimesheetsfromids"("agency" => "agency_createfasttimesheets"."agency", "paydate" => "agency_createfasttimesheets"."paydate", "currencyid" => "agency_createfasttimesheets"."currencyid",
    "exrate" => "agency_createfasttimesheets"."exrate", "payrollid" => "agency_createfasttimesheets"."payrollid", "vatrate" => "agency_createfasttimesheets"."vatrate",
    "listofids" => CASE WHEN coalesce("agency_createfasttimesheets"."blockcrewwithoutbanks", false)
        THEN coalesce((SELECT string_agg(DISTINCT "contractorid"::text, ',') FROM "bankaccount" WHERE "contractorid" IS NOT NULL), '') END);
$$;

CREATE OR REPLACE FUNCTION "agency_deleteblanks"() RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
DELETE FROM "agency" WHERE coalesce(trim("name"), '') = '' RETURNING "id";
$$;

-- The first free reference made of the name's letters and a three-digit number, e.g. ACM001.
CREATE OR REPLACE FUNCTION "agency_generatereference"("name" text DEFAULT NULL, "result" text DEFAULT NULL) RETURNS TABLE("Result" text) LANGUAGE sql AS $$
SELECT upper(coalesce("agency_generatereference"."name", '')) || lpad(n::text, 3, '0') FROM generate_series(1, 100000) n
WHERE NOT EXISTS (SELECT 1 FROM "agency" WHERE upper("reference") = upper(coalesce("agency_generatereference"."name", '')) || lpad(n::text, 3, '0')) ORDER BY n LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "agency_payemntreferenceincrement"("agencyid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agency" SET "agencypaymentrefseed" = coalesce("agencypaymentrefseed", 0) + 1 WHERE "id" = "agency_payemntreferenceincrement"."agencyid";
$$;

CREATE OR REPLACE FUNCTION "agency_setremitterid"("agencyid" integer DEFAULT NULL, "remitterid" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agency" SET "remitterid" = nullif(trim("agency_setremitterid"."remitterid"), '')::integer WHERE "id" = "agency_setremitterid"."agencyid";
$$;

-- Links each bank account to the bank with its sort code.
CREATE OR REPLACE FUNCTION "bankaccount_changerelationship"() RETURNS void LANGUAGE sql AS $$
UPDATE "bankaccount" a SET "bankid" = (SELECT min(b."id") FROM "bank" b WHERE b."sortcode" = a."sort")
WHERE a."bankid" IS NULL AND EXISTS (SELECT 1 FROM "bank" b WHERE b."sortcode" = a."sort");
$$;

CREATE OR REPLACE FUNCTION "bankaccount_checkfordefault"("contractorid" integer DEFAULT NULL, "currencyid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("HasDefault" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "bankaccount" WHERE "contractorid" = "bankaccount_checkfordefault"."contractorid" AND "currencyid" = "bankaccount_checkfordefault"."currencyid"
    AND "id" <> coalesce("bankaccount_checkfordefault"."id", -1) AND coalesce("useasdefaultaccount", false));
$$;

CREATE OR REPLACE FUNCTION "bankaccount_checkforoffshore"("contractorid" integer DEFAULT NULL, "currencyid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("HasDefault" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "bankaccount" WHERE "contractorid" = "bankaccount_checkforoffshore"."contractorid" AND "currencyid" = "bankaccount_checkforoffshore"."currencyid"
    AND "id" <> coalesce("bankaccount_checkforoffshore"."id", -1) AND coalesce("useasoffshoreaccount", false));
$$;

CREATE OR REPLACE FUNCTION "bankaccount_getdefaultforagency"("agencyid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT "id" FROM "bankaccount" WHERE "agencyid" = "bankaccount_getdefaultforagency"."agencyid" ORDER BY coalesce("useasdefaultaccount", false) DESC, "id" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "bankaccount_getdefaultforagencycurrency"("agencyid" integer DEFAULT NULL, "currencyid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT "id" FROM "bankaccount" WHERE "agencyid" = "bankaccount_getdefaultforagencycurrency"."agencyid" AND "currencyid" = "bankaccount_getdefaultforagencycurrency"."currencyid"
ORDER BY coalesce("useasdefaultaccount", false) DESC, "id" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "bankaccount_getdefaultforcontractor"("contractorid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT "id" FROM "bankaccount" WHERE "contractorid" = "bankaccount_getdefaultforcontractor"."contractorid" AND coalesce("useasdefaultaccount", false) ORDER BY "id" LIMIT 1;
$$;

-- The trust account is the contractor's offshore account.
CREATE OR REPLACE FUNCTION "bankaccount_gettrustforcontractor"("contractorid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT "id" FROM "bankaccount" WHERE "contractorid" = "bankaccount_gettrustforcontractor"."contractorid" AND coalesce("useasoffshoreaccount", false) ORDER BY "id" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "bankaccount_setbeneficiaryid"("bankaccountid" integer DEFAULT NULL, "beneficiaryid" text DEFAULT NULL, "accountid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "bankaccount" SET "paymentprocessingbeneficiaryid" = "bankaccount_setbeneficiaryid"."beneficiaryid",
    "accountid" = "bankaccount_setbeneficiaryid"."accountid" WHERE "id" = "bankaccount_setbeneficiaryid"."bankaccountid";
$$;

CREATE OR REPLACE FUNCTION "bankval_incrimentcount"("field" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "setting" SET
    "bankvalukvalidcount" = coalesce("bankvalukvalidcount", 0) + (lower("bankval_incrimentcount"."field") = 'bankvalukvalidcount')::integer,
    "bankvalukinvalidcount" = coalesce("bankvalukinvalidcount", 0) + (lower("bankval_incrimentcount"."field") = 'bankvalukinvalidcount')::integer,
    "bankvalintvalidcount" = coalesce("bankvalintvalidcount", 0) + (lower("bankval_incrimentcount"."field") = 'bankvalintvalidcount')::integer,
    "bankvalintinvalidcount" = coalesce("bankvalintinvalidcount", 0) + (lower("bankval_incrimentcount"."field") = 'bankvalintinvalidcount')::integer;
$$;

CREATE OR REPLACE FUNCTION "bank_hasbeenusedbyid"("id" integer DEFAULT NULL) RETURNS TABLE("isUsed" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "bankaccount" WHERE "bankid" = "bank_hasbeenusedbyid"."id");
$$;

CREATE OR REPLACE FUNCTION "batch_removebyid"("batchid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "timesheet" SET "batchid" = NULL WHERE "batchid" = "batch_removebyid"."batchid";
DELETE FROM "batchitems" WHERE "batchid" = "batch_removebyid"."batchid";
DELETE FROM "batch" WHERE "id" = "batch_removebyid"."batchid";
$$;

CREATE OR REPLACE FUNCTION "chartcust_agency_getdisplayedcharts"() RETURNS TABLE("ID" integer, "name" text, "Title" text, "ChartType" integer, "YAxis" text) LANGUAGE sql AS $$
SELECT "id", "name", "title", "charttype", "yaxis" FROM "chartcust" WHERE coalesce("isagency", false) AND coalesce("displayed", false) ORDER BY "id";
$$;

CREATE OR REPLACE FUNCTION "chartcust_contractor_getdisplayedcharts"() RETURNS TABLE("ID" integer, "name" text, "Title" text, "ChartType" integer, "YAxis" text) LANGUAGE sql AS $$
SELECT "id", "name", "title", "charttype", "yaxis" FROM "chartcust" WHERE NOT coalesce("isagency", false) AND coalesce("displayed", false) ORDER BY "id";
$$;

-- Diff: the comma-separated chart names to mark available (not shown) or displayed.
CREATE OR REPLACE FUNCTION "chartcust_updateavail"("diff" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "chartcust" SET "displayed" = false WHERE "name" = ANY (string_to_array("chartcust_updateavail"."diff", ','));
$$;

CREATE OR REPLACE FUNCTION "chartcust_updatedisp"("diff" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "chartcust" SET "displayed" = true WHERE "name" = ANY (string_to_array("chartcust_updatedisp"."diff", ','));
$$;

-- Copies the guest details of SourceID onto guest NewID (which keeps its charter).
CREATE OR REPLACE FUNCTION "charterguest_duplicate"("sourceid" integer DEFAULT NULL, "newid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "charterguest" g SET ("passportnumber", "passportissuingoffice", "passportcountryofissue", "passportissuedate", "passportexpirydate", "documentname1", "documentname2", "documentname3", "documentname4", "name", "telephone", "email", "notes") =
    (SELECT s."passportnumber", s."passportissuingoffice", s."passportcountryofissue", s."passportissuedate", s."passportexpirydate", s."documentname1", s."documentname2", s."documentname3", s."documentname4", s."name", s."telephone", s."email", s."notes"
     FROM "charterguest" s WHERE s."id" = "charterguest_duplicate"."sourceid")
WHERE g."id" = "charterguest_duplicate"."newid" AND EXISTS (SELECT 1 FROM "charterguest" s WHERE s."id" = "charterguest_duplicate"."sourceid");
$$;

CREATE OR REPLACE FUNCTION "qualificationdocument_duplicatebyid"("sourceid" integer DEFAULT NULL, "newid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "qualificationdocument" WHERE "charterguestid" = "qualificationdocument_duplicatebyid"."newid" AND "qualificationdocument_duplicatebyid"."newid" <> "qualificationdocument_duplicatebyid"."sourceid";
INSERT INTO "qualificationdocument" ("charterguestid", "documentnumber", "fileextension", "documentblob", "documentname")
SELECT "qualificationdocument_duplicatebyid"."newid", "documentnumber", "fileextension", "documentblob", "documentname" FROM "qualificationdocument"
WHERE "charterguestid" = "qualificationdocument_duplicatebyid"."sourceid" AND "qualificationdocument_duplicatebyid"."newid" <> "qualificationdocument_duplicatebyid"."sourceid";
$$;

-- How many records use a code (a code in use cannot be removed).
CREATE OR REPLACE FUNCTION "code_getindustrycount"("id" integer DEFAULT NULL, "totalcount" integer DEFAULT NULL) RETURNS TABLE("TotalCount" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractor" WHERE "industryid" = "code_getindustrycount"."id";
$$;

CREATE OR REPLACE FUNCTION "code_getnationalitycount"("id" integer DEFAULT NULL, "totalcount" integer DEFAULT NULL) RETURNS TABLE("TotalCount" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractor" WHERE "nationalityid" = "code_getnationalitycount"."id" OR "nationalitycodeid" = "code_getnationalitycount"."id";
$$;

CREATE OR REPLACE FUNCTION "code_getoccupationcount"("id" integer DEFAULT NULL, "totalcount" integer DEFAULT NULL) RETURNS TABLE("TotalCount" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractor" WHERE "occupationid" = "code_getoccupationcount"."id";
$$;

CREATE OR REPLACE FUNCTION "code_gettitlecount"("id" integer DEFAULT NULL, "totalcount" integer DEFAULT NULL) RETURNS TABLE("TotalCount" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractor" WHERE "titleid" = "code_gettitlecount"."id";
$$;

CREATE OR REPLACE FUNCTION "code_getrolecount"("id" integer DEFAULT NULL, "totalcount" integer DEFAULT NULL) RETURNS TABLE("TotalCount" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contact" WHERE "roleid" = "code_getrolecount"."id";
$$;

-- True when no other contact of the agency holds the role.
CREATE OR REPLACE FUNCTION "contact_checklimitedrole"("agencyid" integer DEFAULT NULL, "roleid" integer DEFAULT NULL, "contactid" integer DEFAULT NULL) RETURNS TABLE("Result" boolean) LANGUAGE sql AS $$
SELECT NOT EXISTS (SELECT 1 FROM "contact" c JOIN "agencycontactlink" l ON l."contactid" = c."id"
    WHERE l."agencyid" = "contact_checklimitedrole"."agencyid" AND c."roleid" = "contact_checklimitedrole"."roleid" AND c."id" <> coalesce("contact_checklimitedrole"."contactid", -1));
$$;

CREATE OR REPLACE FUNCTION "contract_getnextreference"("result" text DEFAULT NULL) RETURNS TABLE("Result" text) LANGUAGE sql AS $$
SELECT lpad(n::text, 6, '0') FROM generate_series((SELECT count(*) + 1 FROM "contract")::integer, (SELECT count(*) + 100001 FROM "contract")::integer) n
WHERE NOT EXISTS (SELECT 1 FROM "contract" WHERE "reference" = lpad(n::text, 6, '0')) ORDER BY n LIMIT 1;
$$;

-- A copy of the contract and its pay rates under the next reference; CloseContract ends the old one today.
CREATE OR REPLACE FUNCTION "contract_copycontract"("id" integer DEFAULT NULL, "closecontract" boolean DEFAULT NULL, "newid" integer DEFAULT NULL) RETURNS TABLE("NewID" integer) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE r "contract";
BEGIN
SELECT * INTO r FROM "contract" k WHERE k."id" = "contract_copycontract"."id";
IF NOT FOUND THEN RETURN; END IF;
r."id" := nextval(pg_get_serial_sequence('"contract"', 'id'));
r."reference" := (SELECT "Result" FROM "contract_getnextreference"());
r."digitalsignatureenvelopeid" := NULL;
INSERT INTO "contract" SELECT r.*;
INSERT INTO "contractpayrate" ("contractid", "name", "amount", "issalary", "payscaleid", "startdate")
SELECT r."id", p."name", p."amount", p."issalary", p."payscaleid", p."startdate" FROM "contractpayrate" p WHERE p."contractid" = "contract_copycontract"."id";
IF "contract_copycontract"."closecontract" THEN
    UPDATE "contract" SET "contractenddate" = current_date, "isactive" = false WHERE "contract"."id" = "contract_copycontract"."id";
END IF;
"NewID" := r."id";
RETURN NEXT;
END $$;

-- The wizard sends the new contract's fields; the rest come from the contract copied.
CREATE OR REPLACE FUNCTION "contract_copywizard"("params" jsonb DEFAULT NULL) RETURNS TABLE("NewID" integer) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE r "contract"; oldid integer := ("contract_copywizard"."params"->>'id')::integer;
BEGIN
SELECT * INTO r FROM "contract" k WHERE k."id" = oldid;
IF NOT FOUND THEN RETURN; END IF;
r := jsonb_populate_record(r, (SELECT jsonb_object_agg(key, value) FROM jsonb_each("contract_copywizard"."params") WHERE key NOT IN ('id', 'reference') AND value <> '""'::jsonb));
r."id" := nextval(pg_get_serial_sequence('"contract"', 'id'));
r."reference" := (SELECT "Result" FROM "contract_getnextreference"());
r."digitalsignatureenvelopeid" := NULL;
INSERT INTO "contract" SELECT r.*;
INSERT INTO "contractpayrate" ("contractid", "name", "amount", "issalary", "payscaleid", "startdate")
SELECT r."id", p."name", p."amount", p."issalary", p."payscaleid", p."startdate" FROM "contractpayrate" p WHERE p."contractid" = oldid;
IF ("contract_copywizard"."params"->>'closecontract')::boolean THEN
    UPDATE "contract" SET "contractenddate" = coalesce(("contract_copywizard"."params"->>'existingcontractenddate')::timestamp, "contractenddate"),
        "enddate" = coalesce(("contract_copywizard"."params"->>'existinglatestpayrolldate')::timestamp, "enddate"), "isactive" = false
    WHERE "contract"."id" = oldid;
END IF;
"NewID" := r."id";
RETURN NEXT;
END $$;

-- The agency's pay rate template becomes the contract's pay rates from StartDate.
CREATE OR REPLACE FUNCTION "contract_fillpayratesfromtemplate"("agencyid" integer DEFAULT NULL, "contractid" integer DEFAULT NULL, "startdate" timestamp DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "contractpayrate" ("contractid", "name", "amount", "issalary", "payscaleid", "startdate")
SELECT "contract_fillpayratesfromtemplate"."contractid", t."name", t."amount", t."issalary", t."payscaleid", "contract_fillpayratesfromtemplate"."startdate"
FROM "payratetemplate" t WHERE t."agencyid" = "contract_fillpayratesfromtemplate"."agencyid" ORDER BY t."id";
$$;

CREATE OR REPLACE FUNCTION "contract_firstasexamplefromcontractorid"("contractorid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT min("id") FROM "contract" WHERE "contractorid" = "contract_firstasexamplefromcontractorid"."contractorid";
$$;

-- Scheduler items of the contractor that run over the date.
CREATE OR REPLACE FUNCTION "contractorcalendar_checkdateoverlap"("contractorid" integer DEFAULT NULL, "date" timestamp DEFAULT NULL) RETURNS SETOF "Schedule" LANGUAGE sql AS $$
SELECT * FROM "Schedule" WHERE "ContractorID" = "contractorcalendar_checkdateoverlap"."contractorid"
    AND "StartDate" < "contractorcalendar_checkdateoverlap"."date" AND "EndDate" >= "contractorcalendar_checkdateoverlap"."date";
$$;

-- Days per scheduler item type between the dates.
CREATE OR REPLACE FUNCTION "contractorcalendar_typebreakdown"("contractorid" integer DEFAULT NULL, "startdate" timestamp DEFAULT NULL, "enddate" timestamp DEFAULT NULL) RETURNS TABLE("ID" integer, "Name" text, "Total" numeric, "Colour" integer) LANGUAGE sql AS $$
SELECT i."id", i."name", sum(greatest(0, least(s."enddate", "contractorcalendar_typebreakdown"."enddate")::date - greatest(s."startdate", "contractorcalendar_typebreakdown"."startdate")::date + 1))::numeric, i."colour"
FROM "schedule" s JOIN "scheduleitem" i ON i."id" = s."scheduleitemid"
WHERE s."contractorid" = "contractorcalendar_typebreakdown"."contractorid" AND s."startdate" <= "contractorcalendar_typebreakdown"."enddate" AND s."enddate" >= "contractorcalendar_typebreakdown"."startdate"
GROUP BY i."id", i."name", i."colour" ORDER BY i."name";
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentline_removelinked"("contractorpaymentid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "contractorpaymentline" WHERE "contractorpaymentid" = "contractorpaymentline_removelinked"."contractorpaymentid";
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentline_update"("contractorpaymentid" integer DEFAULT NULL, "line" text DEFAULT NULL, "bankaccountid" integer DEFAULT NULL, "value" numeric DEFAULT NULL, "retainedvalue" numeric DEFAULT NULL, "chapsline" boolean DEFAULT NULL, "fasterline" boolean DEFAULT NULL, "senttoapi" text DEFAULT NULL, "apierror" text DEFAULT NULL, "apireference" text DEFAULT NULL) RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
UPDATE "contractorpaymentline" SET "bankaccountid" = "contractorpaymentline_update"."bankaccountid", "value" = "contractorpaymentline_update"."value", "retainedvalue" = "contractorpaymentline_update"."retainedvalue",
    "chapsline" = "contractorpaymentline_update"."chapsline", "fasterline" = "contractorpaymentline_update"."fasterline", "senttoapi" = "contractorpaymentline_update"."senttoapi",
    "apierror" = "contractorpaymentline_update"."apierror", "apireference" = "contractorpaymentline_update"."apireference"
WHERE "contractorpaymentid" = "contractorpaymentline_update"."contractorpaymentid" AND "line" = "contractorpaymentline_update"."line";
IF NOT FOUND THEN
    INSERT INTO "contractorpaymentline" ("contractorpaymentid", "line", "bankaccountid", "value", "retainedvalue", "chapsline", "fasterline", "senttoapi", "apierror", "apireference")
    VALUES ("contractorpaymentline_update"."contractorpaymentid", "contractorpaymentline_update"."line", "contractorpaymentline_update"."bankaccountid", "contractorpaymentline_update"."value", "contractorpaymentline_update"."retainedvalue",
        "contractorpaymentline_update"."chapsline", "contractorpaymentline_update"."fasterline", "contractorpaymentline_update"."senttoapi", "contractorpaymentline_update"."apierror", "contractorpaymentline_update"."apireference");
END IF;
END $$;

-- Status -1 keeps the payment's status; the payment's tax year and period are filled from its timesheet when blank.
CREATE OR REPLACE FUNCTION "contractorpayment_batch"("contractorpaymentid" integer DEFAULT NULL, "status" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractorpayment" p SET "status" = CASE WHEN coalesce("contractorpayment_batch"."status", -1) >= 0 THEN "contractorpayment_batch"."status" ELSE p."status" END,
    "taxyear" = coalesce(p."taxyear", (SELECT t."taxyear" FROM "timesheet" t WHERE t."id" = p."timesheetid")),
    "period" = coalesce(p."period", (SELECT t."period" FROM "timesheet" t WHERE t."id" = p."timesheetid"))
WHERE p."id" = "contractorpayment_batch"."contractorpaymentid";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_getreferenceseed"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT coalesce("contractorpaymentrefseed", 0) FROM "setting" ORDER BY "id" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_updatereferenceseed"("seed" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "setting" SET "contractorpaymentrefseed" = "contractorpayment_updatereferenceseed"."seed";
$$;

-- Payments of the last days/months not yet sent to the bank.
CREATE OR REPLACE FUNCTION "contractorpayment_unprocessedbydays"("countofdays" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractorpayment" WHERE NOT coalesce("hasexportedbankpayment", false)
    AND coalesce("dateofpayment", "paydate") >= current_date - coalesce("contractorpayment_unprocessedbydays"."countofdays", 0);
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_unprocessedbymonths"("countofmonths" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractorpayment" WHERE NOT coalesce("hasexportedbankpayment", false)
    AND coalesce("dateofpayment", "paydate") >= current_date - make_interval(months => coalesce("contractorpayment_unprocessedbymonths"."countofmonths", 0));
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_updatebyidadmin"("id" integer DEFAULT NULL, "grossnew" numeric DEFAULT NULL, "employeeninew" numeric DEFAULT NULL, "employerninew" numeric DEFAULT NULL, "netnew" numeric DEFAULT NULL, "totalsalarynew" text DEFAULT NULL, "nivalueinbasenew" text DEFAULT NULL, "niadmininbasenew" numeric DEFAULT NULL, "niinbasenew" numeric DEFAULT NULL, "grossinbasenew" numeric DEFAULT NULL, "documentid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractorpayment" SET "gross" = "contractorpayment_updatebyidadmin"."grossnew", "employeeni" = "contractorpayment_updatebyidadmin"."employeeninew", "employerni" = "contractorpayment_updatebyidadmin"."employerninew",
    "net" = "contractorpayment_updatebyidadmin"."netnew", "totalsalary" = "contractorpayment_updatebyidadmin"."totalsalarynew", "nivalueinbase" = "contractorpayment_updatebyidadmin"."nivalueinbasenew",
    "niadmininbase" = "contractorpayment_updatebyidadmin"."niadmininbasenew", "niinbase" = "contractorpayment_updatebyidadmin"."niinbasenew", "grossinbase" = "contractorpayment_updatebyidadmin"."grossinbasenew",
    "documentid" = "contractorpayment_updatebyidadmin"."documentid"
WHERE "id" = "contractorpayment_updatebyidadmin"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_updateemailstatus"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractorpayment" SET "hassentemail" = true WHERE "id" = "contractorpayment_updateemailstatus"."id";
$$;

CREATE OR REPLACE FUNCTION "contractortimesheetreference_increment"("contractorid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractor" SET "timesheetrefseed" = coalesce("timesheetrefseed", 0) + 1 WHERE "id" = "contractortimesheetreference_increment"."contractorid";
$$;

CREATE OR REPLACE FUNCTION "contractor_deleteblanks"() RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
DELETE FROM "contractor" WHERE coalesce(trim("surname"), '') = '' AND coalesce(trim("forenames"), '') = '' RETURNING "id";
$$;

-- The first free reference made of the name's letters and a three-digit number, e.g. SMITJ001.
CREATE OR REPLACE FUNCTION "contractor_generatereference"("surname" text DEFAULT NULL, "forename" text DEFAULT NULL, "result" text DEFAULT NULL) RETURNS TABLE("Result" text) LANGUAGE sql AS $$
SELECT upper(concat("contractor_generatereference"."surname", "contractor_generatereference"."forename")) || lpad(n::text, 3, '0') FROM generate_series(1, 100000) n
WHERE NOT EXISTS (SELECT 1 FROM "contractor" WHERE upper("reference") = upper(concat("contractor_generatereference"."surname", "contractor_generatereference"."forename")) || lpad(n::text, 3, '0')) ORDER BY n LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "contractor_getbyaccountsdatabaselinkidbyid"("id" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT "accountsdatabaselinkid" FROM "contractor" WHERE "id" = "contractor_getbyaccountsdatabaselinkidbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractor_hasmulticurrencycontract"("contractorid" integer DEFAULT NULL) RETURNS TABLE("Result" text) LANGUAGE sql AS $$
SELECT CASE WHEN EXISTS (SELECT 1 FROM "contract" k JOIN "contractorpaymentscheme" s ON s."id" = k."payschemeid"
    WHERE k."contractorid" = "contractor_hasmulticurrencycontract"."contractorid" AND coalesce(s."multicurrency", false)) THEN 'Yes' ELSE 'No' END;
$$;

CREATE OR REPLACE FUNCTION "isagencycontractmulticurrency"("contractid" integer DEFAULT NULL) RETURNS TABLE("MultiCurr" boolean) LANGUAGE sql AS $$
SELECT coalesce(a."multicurr", false) FROM "contract" k JOIN "agency" a ON a."id" = k."agencyid" WHERE k."id" = "isagencycontractmulticurrency"."contractid";
$$;

CREATE OR REPLACE FUNCTION "contractor_setsharepurchased"("contractorid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractor" SET "sharepurchased" = true WHERE "id" = "contractor_setsharepurchased"."contractorid";
$$;

CREATE OR REPLACE FUNCTION "contractor_synchedwithaccounts"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractor" SET "synchedwithaccounts" = true WHERE "id" = "contractor_synchedwithaccounts"."id";
$$;

CREATE OR REPLACE FUNCTION "contractor_toggleonboard"("contractorid" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "OnBoard" boolean) LANGUAGE sql AS $$
UPDATE "contractor" SET "onboard" = NOT coalesce("onboard", false) WHERE "id" = "contractor_toggleonboard"."contractorid" RETURNING "id", "onboard";
$$;

CREATE OR REPLACE FUNCTION "contractor_updatecisreturnstatus"("contractorid" integer DEFAULT NULL, "messagestauts" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "CISMessageStatusID" integer) LANGUAGE sql AS $$
UPDATE "contractor" SET "cismessagestatusid" = "contractor_updatecisreturnstatus"."messagestauts" WHERE "id" = "contractor_updatecisreturnstatus"."contractorid" RETURNING "id", "cismessagestatusid";
$$;

-- Currencies (other than the default) with no rate for today, or for this month when ByMonth is set (the rate Currency_UpdateDayRateByID sets).
CREATE OR REPLACE FUNCTION "currency_alldayratesetup"("bymonth" boolean DEFAULT NULL) RETURNS TABLE("NoRateCount" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "currency" c WHERE NOT coalesce(c."default", false) AND (c."currencydayratevalue" IS NULL OR c."ratedate" IS NULL
    OR (CASE WHEN coalesce("currency_alldayratesetup"."bymonth", false) THEN date_trunc('month', c."ratedate") <> date_trunc('month', now()) ELSE c."ratedate"::date <> current_date END));
$$;

CREATE OR REPLACE FUNCTION "currency_auditlistrates"() RETURNS TABLE("ID" integer, "DateStamp" timestamp, "UserName" text, "ItemID" integer, "ChangeList" text) LANGUAGE sql AS $$
SELECT a."id", a."datestamp", coalesce(u."name", a."username"), a."itemid", a."changelist" FROM "auditlog" a LEFT JOIN "user" u ON u."id" = a."userid"
WHERE a."class" ILIKE 'Currency%' ORDER BY a."datestamp" DESC;
$$;

-- Direction -1 moves the item up, 1 down, swapping places with its neighbour.
CREATE OR REPLACE FUNCTION "directbillingitem_changeorder"("id" integer DEFAULT NULL, "directbillingid" integer DEFAULT NULL, "direction" integer DEFAULT NULL) RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE pos integer; other integer;
BEGIN
UPDATE "directbillingitem" d SET "sortorder" = o.n FROM (SELECT i."id", row_number() OVER (ORDER BY coalesce(i."sortorder", i."id"), i."id") AS n FROM "directbillingitem" i WHERE i."directbillingid" = "directbillingitem_changeorder"."directbillingid") o WHERE d."id" = o."id";
SELECT "sortorder" INTO pos FROM "directbillingitem" WHERE "directbillingitem"."id" = "directbillingitem_changeorder"."id";
SELECT "directbillingitem"."id" INTO other FROM "directbillingitem" WHERE "directbillingitem"."directbillingid" = "directbillingitem_changeorder"."directbillingid" AND "sortorder" = pos + sign("directbillingitem_changeorder"."direction");
IF other IS NULL THEN RETURN; END IF;
UPDATE "directbillingitem" SET "sortorder" = pos WHERE "directbillingitem"."id" = other;
UPDATE "directbillingitem" SET "sortorder" = pos + sign("directbillingitem_changeorder"."direction") WHERE "directbillingitem"."id" = "directbillingitem_changeorder"."id";
END $$;

CREATE OR REPLACE FUNCTION "documentsstatus_removebyid"("contractorid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "documentsstatus" WHERE "contractorid" = "documentsstatus_removebyid"."contractorid";
$$;

CREATE OR REPLACE FUNCTION "documentsstatus_updatebyid"("contractorid" integer DEFAULT NULL, "receivedtrustdoc" boolean DEFAULT NULL, "receivedtrustdocdate" timestamp DEFAULT NULL, "signedtrustdoc" boolean DEFAULT NULL, "signedtrustdocdate" timestamp DEFAULT NULL, "witnessedtrustdoc" boolean DEFAULT NULL, "witnessedtrustdocdate" timestamp DEFAULT NULL, "originalreturnedtrustdoc" boolean DEFAULT NULL, "originalreturnedtrustdocdate" timestamp DEFAULT NULL, "originalplacedtrustdoc" boolean DEFAULT NULL, "originalplacedtrustdocdate" timestamp DEFAULT NULL, "requiredpartnershipdoc" boolean DEFAULT NULL, "requiredpartnershipdocdate" timestamp DEFAULT NULL, "signedbyagency" boolean DEFAULT NULL, "signedbyagencydate" timestamp DEFAULT NULL, "signedbycontractor" boolean DEFAULT NULL, "signedbycontractordate" timestamp DEFAULT NULL, "originalreturnedpartnership" boolean DEFAULT NULL, "originalreturnedpartnershipdate" timestamp DEFAULT NULL, "originalplacedpartnership" boolean DEFAULT NULL, "originalplacedpartnershipdate" timestamp DEFAULT NULL, "receivedantimoneylaundering" boolean DEFAULT NULL, "receivedantimoneylaunderingdate" timestamp DEFAULT NULL, "signedantimoneylaundering" boolean DEFAULT NULL, "signedantimoneylaunderingdate" timestamp DEFAULT NULL, "witnessedantimoneylaundering" boolean DEFAULT NULL, "witnessedantimoneylaunderingdate" timestamp DEFAULT NULL, "datedantimoneylaundering" boolean DEFAULT NULL, "datedantimoneylaunderingdate" timestamp DEFAULT NULL, "receivedtrustdeed" boolean DEFAULT NULL, "receivedtrustdeeddate" timestamp DEFAULT NULL, "signedtrustdeed" boolean DEFAULT NULL, "signedtrustdeeddate" timestamp DEFAULT NULL, "witnessedtrustdeed" boolean DEFAULT NULL, "witnessedtrustdeeddate" timestamp DEFAULT NULL, "originalreturnedtrustdeed" boolean DEFAULT NULL, "originalreturnedtrustdeeddate" timestamp DEFAULT NULL, "originalplacedtrustdeed" boolean DEFAULT NULL, "originalplacedtrustdeeddate" timestamp DEFAULT NULL, "receivedidentifdoc" boolean DEFAULT NULL, "receivedidentifdocdate" timestamp DEFAULT NULL, "signedidentifdoc" boolean DEFAULT NULL, "signedidentifdocdate" timestamp DEFAULT NULL, "indateidentifdoc" boolean DEFAULT NULL, "indateidentifdocdate" timestamp DEFAULT NULL, "certifiedidentifdoc" boolean DEFAULT NULL, "certifiedidentifdocdate" timestamp DEFAULT NULL, "certificationsigned" boolean DEFAULT NULL, "certificationsigneddate" timestamp DEFAULT NULL, "certificationdated" boolean DEFAULT NULL, "certificationdateddate" timestamp DEFAULT NULL, "matchsignature" boolean DEFAULT NULL, "matchsignaturedate" timestamp DEFAULT NULL, "receivedtaxdoc" boolean DEFAULT NULL, "receivedtaxdocdate" timestamp DEFAULT NULL, "signedtaxdoc" boolean DEFAULT NULL, "signedtaxdocdate" timestamp DEFAULT NULL, "datedtaxdoc" boolean DEFAULT NULL, "datedtaxdocdate" timestamp DEFAULT NULL, "deliveredtaxdoc" boolean DEFAULT NULL, "deliveredtaxdocdate" timestamp DEFAULT NULL, "copyplacedtaxdoc" boolean DEFAULT NULL, "copyplacedtaxdocdate" timestamp DEFAULT NULL, "revenuetaxdoc" boolean DEFAULT NULL, "revenuetaxdocdate" timestamp DEFAULT NULL, "originaladdressverif1" boolean DEFAULT NULL, "originaladdressverif1date" timestamp DEFAULT NULL, "copyaddressverif1" boolean DEFAULT NULL, "copyaddressverif1date" timestamp DEFAULT NULL, "signedaddressverif1" boolean DEFAULT NULL, "signedaddressverif1date" timestamp DEFAULT NULL, "datedaddressverif1" boolean DEFAULT NULL, "datedaddressverif1date" timestamp DEFAULT NULL, "originaladdressverif2" boolean DEFAULT NULL, "originaladdressverif2date" timestamp DEFAULT NULL, "copyaddressverif2" boolean DEFAULT NULL, "copyaddressverif2date" timestamp DEFAULT NULL, "signedaddressverif2" boolean DEFAULT NULL, "signedaddressverif2date" timestamp DEFAULT NULL, "datedaddressverif2" boolean DEFAULT NULL, "datedaddressverif2date" timestamp DEFAULT NULL, "indateaddressverif" boolean DEFAULT NULL, "indateaddressverifdate" timestamp DEFAULT NULL, "matchedaddressverif" boolean DEFAULT NULL, "matchedaddressverifdate" timestamp DEFAULT NULL, "complementvalidation" boolean DEFAULT NULL, "complementvalidationdate" timestamp DEFAULT NULL, "cv" boolean DEFAULT NULL, "cvdate" timestamp DEFAULT NULL, "personaldetails" boolean DEFAULT NULL, "personaldetailsdate" timestamp DEFAULT NULL, "taxofficedetails" boolean DEFAULT NULL, "taxofficedetailsdate" timestamp DEFAULT NULL) RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
UPDATE "documentsstatus" SET "receivedtrustdoc" = "documentsstatus_updatebyid"."receivedtrustdoc", "receivedtrustdocdate" = "documentsstatus_updatebyid"."receivedtrustdocdate", "signedtrustdoc" = "documentsstatus_updatebyid"."signedtrustdoc", "signedtrustdocdate" = "documentsstatus_updatebyid"."signedtrustdocdate", "witnessedtrustdoc" = "documentsstatus_updatebyid"."witnessedtrustdoc", "witnessedtrustdocdate" = "documentsstatus_updatebyid"."witnessedtrustdocdate", "originalreturnedtrustdoc" = "documentsstatus_updatebyid"."originalreturnedtrustdoc", "originalreturnedtrustdocdate" = "documentsstatus_updatebyid"."originalreturnedtrustdocdate", "originalplacedtrustdoc" = "documentsstatus_updatebyid"."originalplacedtrustdoc", "originalplacedtrustdocdate" = "documentsstatus_updatebyid"."originalplacedtrustdocdate", "requiredpartnershipdoc" = "documentsstatus_updatebyid"."requiredpartnershipdoc", "requiredpartnershipdocdate" = "documentsstatus_updatebyid"."requiredpartnershipdocdate", "signedbyagency" = "documentsstatus_updatebyid"."signedbyagency", "signedbyagencydate" = "documentsstatus_updatebyid"."signedbyagencydate", "signedbycontractor" = "documentsstatus_updatebyid"."signedbycontractor", "signedbycontractordate" = "documentsstatus_updatebyid"."signedbycontractordate", "originalreturnedpartnership" = "documentsstatus_updatebyid"."originalreturnedpartnership", "originalreturnedpartnershipdate" = "documentsstatus_updatebyid"."originalreturnedpartnershipdate", "originalplacedpartnership" = "documentsstatus_updatebyid"."originalplacedpartnership", "originalplacedpartnershipdate" = "documentsstatus_updatebyid"."originalplacedpartnershipdate", "receivedantimoneylaundering" = "documentsstatus_updatebyid"."receivedantimoneylaundering", "receivedantimoneylaunderingdate" = "documentsstatus_updatebyid"."receivedantimoneylaunderingdate", "signedantimoneylaundering" = "documentsstatus_updatebyid"."signedantimoneylaundering", "signedantimoneylaunderingdate" = "documentsstatus_updatebyid"."signedantimoneylaunderingdate", "witnessedantimoneylaundering" = "documentsstatus_updatebyid"."witnessedantimoneylaundering", "witnessedantimoneylaunderingdate" = "documentsstatus_updatebyid"."witnessedantimoneylaunderingdate", "datedantimoneylaundering" = "documentsstatus_updatebyid"."datedantimoneylaundering", "datedantimoneylaunderingdate" = "documentsstatus_updatebyid"."datedantimoneylaunderingdate", "receivedtrustdeed" = "documentsstatus_updatebyid"."receivedtrustdeed", "receivedtrustdeeddate" = "documentsstatus_updatebyid"."receivedtrustdeeddate", "signedtrustdeed" = "documentsstatus_updatebyid"."signedtrustdeed", "signedtrustdeeddate" = "documentsstatus_updatebyid"."signedtrustdeeddate", "witnessedtrustdeed" = "documentsstatus_updatebyid"."witnessedtrustdeed", "witnessedtrustdeeddate" = "documentsstatus_updatebyid"."witnessedtrustdeeddate", "originalreturnedtrustdeed" = "documentsstatus_updatebyid"."originalreturnedtrustdeed", "originalreturnedtrustdeeddate" = "documentsstatus_updatebyid"."originalreturnedtrustdeeddate", "originalplacedtrustdeed" = "documentsstatus_updatebyid"."originalplacedtrustdeed", "originalplacedtrustdeeddate" = "documentsstatus_updatebyid"."originalplacedtrustdeeddate", "receivedidentifdoc" = "documentsstatus_updatebyid"."receivedidentifdoc", "receivedidentifdocdate" = "documentsstatus_updatebyid"."receivedidentifdocdate", "signedidentifdoc" = "documentsstatus_updatebyid"."signedidentifdoc", "signedidentifdocdate" = "documentsstatus_updatebyid"."signedidentifdocdate", "indateidentifdoc" = "documentsstatus_updatebyid"."indateidentifdoc", "indateidentifdocdate" = "documentsstatus_updatebyid"."indateidentifdocdate", "certifiedidentifdoc" = "documentsstatus_updatebyid"."certifiedidentifdoc", "certifiedidentifdocdate" = "documentsstatus_updatebyid"."certifiedidentifdocdate", "certificationsigned" = "documentsstatus_updatebyid"."certificationsigned", "certificationsigneddate" = "documentsstatus_updatebyid"."certificationsigneddate", "certificationdated" = "documentsstatus_updatebyid"."certificationdated", "certificationdateddate" = "documentsstatus_updatebyid"."certificationdateddate", "matchsignature" = "documentsstatus_updatebyid"."matchsignature", "matchsignaturedate" = "documentsstatus_updatebyid"."matchsignaturedate", "receivedtaxdoc" = "documentsstatus_updatebyid"."receivedtaxdoc", "receivedtaxdocdate" = "documentsstatus_updatebyid"."receivedtaxdocdate", "signedtaxdoc" = "documentsstatus_updatebyid"."signedtaxdoc", "signedtaxdocdate" = "documentsstatus_updatebyid"."signedtaxdocdate", "datedtaxdoc" = "documentsstatus_updatebyid"."datedtaxdoc", "datedtaxdocdate" = "documentsstatus_updatebyid"."datedtaxdocdate", "deliveredtaxdoc" = "documentsstatus_updatebyid"."deliveredtaxdoc", "deliveredtaxdocdate" = "documentsstatus_updatebyid"."deliveredtaxdocdate", "copyplacedtaxdoc" = "documentsstatus_updatebyid"."copyplacedtaxdoc", "copyplacedtaxdocdate" = "documentsstatus_updatebyid"."copyplacedtaxdocdate", "revenuetaxdoc" = "documentsstatus_updatebyid"."revenuetaxdoc", "revenuetaxdocdate" = "documentsstatus_updatebyid"."revenuetaxdocdate", "originaladdressverif1" = "documentsstatus_updatebyid"."originaladdressverif1", "originaladdressverif1date" = "documentsstatus_updatebyid"."originaladdressverif1date", "copyaddressverif1" = "documentsstatus_updatebyid"."copyaddressverif1", "copyaddressverif1date" = "documentsstatus_updatebyid"."copyaddressverif1date", "signedaddressverif1" = "documentsstatus_updatebyid"."signedaddressverif1", "signedaddressverif1date" = "documentsstatus_updatebyid"."signedaddressverif1date", "datedaddressverif1" = "documentsstatus_updatebyid"."datedaddressverif1", "datedaddressverif1date" = "documentsstatus_updatebyid"."datedaddressverif1date", "originaladdressverif2" = "documentsstatus_updatebyid"."originaladdressverif2", "originaladdressverif2date" = "documentsstatus_updatebyid"."originaladdressverif2date", "copyaddressverif2" = "documentsstatus_updatebyid"."copyaddressverif2", "copyaddressverif2date" = "documentsstatus_updatebyid"."copyaddressverif2date", "signedaddressverif2" = "documentsstatus_updatebyid"."signedaddressverif2", "signedaddressverif2date" = "documentsstatus_updatebyid"."signedaddressverif2date", "datedaddressverif2" = "documentsstatus_updatebyid"."datedaddressverif2", "datedaddressverif2date" = "documentsstatus_updatebyid"."datedaddressverif2date", "indateaddressverif" = "documentsstatus_updatebyid"."indateaddressverif", "indateaddressverifdate" = "documentsstatus_updatebyid"."indateaddressverifdate", "matchedaddressverif" = "documentsstatus_updatebyid"."matchedaddressverif", "matchedaddressverifdate" = "documentsstatus_updatebyid"."matchedaddressverifdate", "complementvalidation" = "documentsstatus_updatebyid"."complementvalidation", "complementvalidationdate" = "documentsstatus_updatebyid"."complementvalidationdate", "cv" = "documentsstatus_updatebyid"."cv", "cvdate" = "documentsstatus_updatebyid"."cvdate", "personaldetails" = "documentsstatus_updatebyid"."personaldetails", "personaldetailsdate" = "documentsstatus_updatebyid"."personaldetailsdate", "taxofficedetails" = "documentsstatus_updatebyid"."taxofficedetails", "taxofficedetailsdate" = "documentsstatus_updatebyid"."taxofficedetailsdate" WHERE "contractorid" = "documentsstatus_updatebyid"."contractorid";
IF NOT FOUND THEN
INSERT INTO "documentsstatus" ("contractorid", "receivedtrustdoc", "receivedtrustdocdate", "signedtrustdoc", "signedtrustdocdate", "witnessedtrustdoc", "witnessedtrustdocdate", "originalreturnedtrustdoc", "originalreturnedtrustdocdate", "originalplacedtrustdoc", "originalplacedtrustdocdate", "requiredpartnershipdoc", "requiredpartnershipdocdate", "signedbyagency", "signedbyagencydate", "signedbycontractor", "signedbycontractordate", "originalreturnedpartnership", "originalreturnedpartnershipdate", "originalplacedpartnership", "originalplacedpartnershipdate", "receivedantimoneylaundering", "receivedantimoneylaunderingdate", "signedantimoneylaundering", "signedantimoneylaunderingdate", "witnessedantimoneylaundering", "witnessedantimoneylaunderingdate", "datedantimoneylaundering", "datedantimoneylaunderingdate", "receivedtrustdeed", "receivedtrustdeeddate", "signedtrustdeed", "signedtrustdeeddate", "witnessedtrustdeed", "witnessedtrustdeeddate", "originalreturnedtrustdeed", "originalreturnedtrustdeeddate", "originalplacedtrustdeed", "originalplacedtrustdeeddate", "receivedidentifdoc", "receivedidentifdocdate", "signedidentifdoc", "signedidentifdocdate", "indateidentifdoc", "indateidentifdocdate", "certifiedidentifdoc", "certifiedidentifdocdate", "certificationsigned", "certificationsigneddate", "certificationdated", "certificationdateddate", "matchsignature", "matchsignaturedate", "receivedtaxdoc", "receivedtaxdocdate", "signedtaxdoc", "signedtaxdocdate", "datedtaxdoc", "datedtaxdocdate", "deliveredtaxdoc", "deliveredtaxdocdate", "copyplacedtaxdoc", "copyplacedtaxdocdate", "revenuetaxdoc", "revenuetaxdocdate", "originaladdressverif1", "originaladdressverif1date", "copyaddressverif1", "copyaddressverif1date", "signedaddressverif1", "signedaddressverif1date", "datedaddressverif1", "datedaddressverif1date", "originaladdressverif2", "originaladdressverif2date", "copyaddressverif2", "copyaddressverif2date", "signedaddressverif2", "signedaddressverif2date", "datedaddressverif2", "datedaddressverif2date", "indateaddressverif", "indateaddressverifdate", "matchedaddressverif", "matchedaddressverifdate", "complementvalidation", "complementvalidationdate", "cv", "cvdate", "personaldetails", "personaldetailsdate", "taxofficedetails", "taxofficedetailsdate") VALUES ("documentsstatus_updatebyid"."contractorid", "documentsstatus_updatebyid"."receivedtrustdoc", "documentsstatus_updatebyid"."receivedtrustdocdate", "documentsstatus_updatebyid"."signedtrustdoc", "documentsstatus_updatebyid"."signedtrustdocdate", "documentsstatus_updatebyid"."witnessedtrustdoc", "documentsstatus_updatebyid"."witnessedtrustdocdate", "documentsstatus_updatebyid"."originalreturnedtrustdoc", "documentsstatus_updatebyid"."originalreturnedtrustdocdate", "documentsstatus_updatebyid"."originalplacedtrustdoc", "documentsstatus_updatebyid"."originalplacedtrustdocdate", "documentsstatus_updatebyid"."requiredpartnershipdoc", "documentsstatus_updatebyid"."requiredpartnershipdocdate", "documentsstatus_updatebyid"."signedbyagency", "documentsstatus_updatebyid"."signedbyagencydate", "documentsstatus_updatebyid"."signedbycontractor", "documentsstatus_updatebyid"."signedbycontractordate", "documentsstatus_updatebyid"."originalreturnedpartnership", "documentsstatus_updatebyid"."originalreturnedpartnershipdate", "documentsstatus_updatebyid"."originalplacedpartnership", "documentsstatus_updatebyid"."originalplacedpartnershipdate", "documentsstatus_updatebyid"."receivedantimoneylaundering", "documentsstatus_updatebyid"."receivedantimoneylaunderingdate", "documentsstatus_updatebyid"."signedantimoneylaundering", "documentsstatus_updatebyid"."signedantimoneylaunderingdate", "documentsstatus_updatebyid"."witnessedantimoneylaundering", "documentsstatus_updatebyid"."witnessedantimoneylaunderingdate", "documentsstatus_updatebyid"."datedantimoneylaundering", "documentsstatus_updatebyid"."datedantimoneylaunderingdate", "documentsstatus_updatebyid"."receivedtrustdeed", "documentsstatus_updatebyid"."receivedtrustdeeddate", "documentsstatus_updatebyid"."signedtrustdeed", "documentsstatus_updatebyid"."signedtrustdeeddate", "documentsstatus_updatebyid"."witnessedtrustdeed", "documentsstatus_updatebyid"."witnessedtrustdeeddate", "documentsstatus_updatebyid"."originalreturnedtrustdeed", "documentsstatus_updatebyid"."originalreturnedtrustdeeddate", "documentsstatus_updatebyid"."originalplacedtrustdeed", "documentsstatus_updatebyid"."originalplacedtrustdeeddate", "documentsstatus_updatebyid"."receivedidentifdoc", "documentsstatus_updatebyid"."receivedidentifdocdate", "documentsstatus_updatebyid"."signedidentifdoc", "documentsstatus_updatebyid"."signedidentifdocdate", "documentsstatus_updatebyid"."indateidentifdoc", "documentsstatus_updatebyid"."indateidentifdocdate", "documentsstatus_updatebyid"."certifiedidentifdoc", "documentsstatus_updatebyid"."certifiedidentifdocdate", "documentsstatus_updatebyid"."certificationsigned", "documentsstatus_updatebyid"."certificationsigneddate", "documentsstatus_updatebyid"."certificationdated", "documentsstatus_updatebyid"."certificationdateddate", "documentsstatus_updatebyid"."matchsignature", "documentsstatus_updatebyid"."matchsignaturedate", "documentsstatus_updatebyid"."receivedtaxdoc", "documentsstatus_updatebyid"."receivedtaxdocdate", "documentsstatus_updatebyid"."signedtaxdoc", "documentsstatus_updatebyid"."signedtaxdocdate", "documentsstatus_updatebyid"."datedtaxdoc", "documentsstatus_updatebyid"."datedtaxdocdate", "documentsstatus_updatebyid"."deliveredtaxdoc", "documentsstatus_updatebyid"."deliveredtaxdocdate", "documentsstatus_updatebyid"."copyplacedtaxdoc", "documentsstatus_updatebyid"."copyplacedtaxdocdate", "documentsstatus_updatebyid"."revenuetaxdoc", "documentsstatus_updatebyid"."revenuetaxdocdate", "documentsstatus_updatebyid"."originaladdressverif1", "documentsstatus_updatebyid"."originaladdressverif1date", "documentsstatus_updatebyid"."copyaddressverif1", "documentsstatus_updatebyid"."copyaddressverif1date", "documentsstatus_updatebyid"."signedaddressverif1", "documentsstatus_updatebyid"."signedaddressverif1date", "documentsstatus_updatebyid"."datedaddressverif1", "documentsstatus_updatebyid"."datedaddressverif1date", "documentsstatus_updatebyid"."originaladdressverif2", "documentsstatus_updatebyid"."originaladdressverif2date", "documentsstatus_updatebyid"."copyaddressverif2", "documentsstatus_updatebyid"."copyaddressverif2date", "documentsstatus_updatebyid"."signedaddressverif2", "documentsstatus_updatebyid"."signedaddressverif2date", "documentsstatus_updatebyid"."datedaddressverif2", "documentsstatus_updatebyid"."datedaddressverif2date", "documentsstatus_updatebyid"."indateaddressverif", "documentsstatus_updatebyid"."indateaddressverifdate", "documentsstatus_updatebyid"."matchedaddressverif", "documentsstatus_updatebyid"."matchedaddressverifdate", "documentsstatus_updatebyid"."complementvalidation", "documentsstatus_updatebyid"."complementvalidationdate", "documentsstatus_updatebyid"."cv", "documentsstatus_updatebyid"."cvdate", "documentsstatus_updatebyid"."personaldetails", "documentsstatus_updatebyid"."personaldetailsdate", "documentsstatus_updatebyid"."taxofficedetails", "documentsstatus_updatebyid"."taxofficedetailsdate");
END IF;
END $$;

CREATE OR REPLACE FUNCTION "mlcpage_updatebyid"("mlctemplatepageid" integer DEFAULT NULL, "company" bytea DEFAULT NULL) RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
UPDATE "mlcpage" SET "company" = "mlcpage_updatebyid"."company" WHERE "mlctemplatepageid" = "mlcpage_updatebyid"."mlctemplatepageid";
IF NOT FOUND THEN
    INSERT INTO "mlcpage" ("mlctemplatepageid", "company") VALUES ("mlcpage_updatebyid"."mlctemplatepageid", "mlcpage_updatebyid"."company");
END IF;
END $$;

-- Each new starter of the list becomes a contractor and leaves the batch.
CREATE OR REPLACE FUNCTION "newstartercontractorbatch_createcontractorsfromidlist"("idlist" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "contractor" ("forenames", "middlenames", "surname", "dateofbirth", "placeofbirth", "address", "town", "county", "country", "postcode", "mobile", "email", "startdate")
SELECT "forenames", "middlenames", "surname", "dateofbirth", "placeofbirth", "address", "town", "county", "country", "postcode", "mobilenumber", "email", "startdate"
FROM "newstartercontractorbatch" WHERE "id" = ANY (string_to_array("newstartercontractorbatch_createcontractorsfromidlist"."idlist", ',')::integer[]) ORDER BY "id";
DELETE FROM "newstartercontractorbatch" WHERE "id" = ANY (string_to_array("newstartercontractorbatch_createcontractorsfromidlist"."idlist", ',')::integer[]);
$$;

-- The stored reports move to the archive before the new ones are downloaded.
CREATE OR REPLACE FUNCTION "report_archiveold"() RETURNS void LANGUAGE sql AS $$
INSERT INTO "reportarchive" ("name", "file", "archiveddate") SELECT "name", "file", now() FROM "report";
DELETE FROM "report";
$$;

-- Flights in the scheduler, for one department's crew or all (-1).
-- The flights, with the colour of their type that the flight grid paints each row in, and their crew member.
CREATE OR REPLACE FUNCTION "summary_viewschedulechange"("departmentid" integer DEFAULT NULL) RETURNS SETOF "FlightSummary" LANGUAGE sql AS $$
SELECT s.* FROM "FlightSummary" s JOIN "scheduleitem" i ON i."id" = s."ScheduleItemID" LEFT JOIN "contractor" c ON c."id" = s."ContractorID"
WHERE coalesce(i."isflight", false) AND (coalesce("summary_viewschedulechange"."departmentid", -1) <= 0 OR c."departmentid" = "summary_viewschedulechange"."departmentid")
ORDER BY s."StartDate" DESC;
$$;

-- A new report takes the agency's lines that are in no report yet.
CREATE OR REPLACE FUNCTION "taxreturn_newreport"("agencyid" integer DEFAULT NULL, "reference" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "taxreturn" SET "reference" = "taxreturn_newreport"."reference" WHERE "agencyid" = "taxreturn_newreport"."agencyid" AND coalesce("reference", '') = '';
$$;

CREATE OR REPLACE FUNCTION "timesheet_doestimesheetforcontractexist"("contractid" integer DEFAULT NULL) RETURNS TABLE("Result" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "timesheet" WHERE "contractid" = "timesheet_doestimesheetforcontractexist"."contractid");
$$;

CREATE OR REPLACE FUNCTION "timesheet_removeinvoicelink"("agencyinvoiceid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
-- The timesheets go back to unprocessed (Timesheet.StatusViewTypes), so that they can be invoiced again.
UPDATE "timesheet" SET "agencyinvoiceitemid" = NULL, "status" = 3 WHERE "agencyinvoiceitemid" IN (SELECT "id" FROM "agencyinvoiceitem" WHERE "agencyinvoiceid" = "timesheet_removeinvoicelink"."agencyinvoiceid");
DELETE FROM "agencyinvoiceitem" WHERE "agencyinvoiceid" = "timesheet_removeinvoicelink"."agencyinvoiceid";
$$;

CREATE OR REPLACE FUNCTION "timesheet_splitforinvoice"("timesheetidlist" text DEFAULT NULL) RETURNS TABLE("ID" integer, "ContractorID" integer, "AgencyID" integer, "CurrencyID" integer, "BatchID" integer) LANGUAGE sql AS $$
SELECT t."id", t."contractorid", coalesce(t."agencyid", k."agencyid"), coalesce(t."currencyid", k."currencyid"), t."batchid" FROM "timesheet" t LEFT JOIN "contract" k ON k."id" = t."contractid"
WHERE t."id" = ANY (string_to_array("timesheet_splitforinvoice"."timesheetidlist", ',')::integer[]) ORDER BY t."id";
$$;

CREATE OR REPLACE FUNCTION "timesheet_updateperiodbyagencyinvoiceid"("agencyinvoiceitemid" integer DEFAULT NULL, "period" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "timesheet" SET "period" = "timesheet_updateperiodbyagencyinvoiceid"."period" WHERE "agencyinvoiceitemid" = "timesheet_updateperiodbyagencyinvoiceid"."agencyinvoiceitemid";
$$;

-- IDs the program gives new timesheets itself start above every ID used so far.
CREATE OR REPLACE FUNCTION "timesheet_getmaxassignedid"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT greatest((SELECT coalesce(max("id"), 0) FROM "timesheet"), (SELECT CASE WHEN is_called THEN last_value ELSE 0 END FROM "timesheet_id_seq"))::integer;
$$;

-- No linked accounts databases here, so there are no currencies to import.
-- The currencies of every linked accounts database (its sys_currency) that are not known here by code, each with the link
-- it came from. The databases are read across (dblink), as the owner, the way SQL Server reads [database].dbo.table.
CREATE OR REPLACE FUNCTION "currency_importfromlinkeddatabases"() RETURNS void LANGUAGE plpgsql SECURITY DEFINER AS $$
DECLARE link record;
BEGIN
FOR link IN SELECT "id", "databasename" FROM "accountsdatabaselink" WHERE coalesce("databasename", '') <> '' ORDER BY "id" LOOP
    INSERT INTO "currency" ("code", "isocode", "currencycode", "symbol", "description", "accountsdatabaselinkid", "isdefault", "default")
    SELECT c.code, c.code, c.code, c.symbol, c.name, link."id", false, false
    FROM dblink(format('dbname=%s host=%s port=%s', quote_literal(link."databasename"), split_part(current_setting('unix_socket_directories'), ',', 1), current_setting('port')),
        'SELECT currency_code, currency_symbol, currency_name FROM sys_currency') AS c(code text, symbol text, name text)
    WHERE NOT EXISTS (SELECT 1 FROM "currency" k WHERE k."code" = c.code);
END LOOP;
END $$;

CREATE OR REPLACE FUNCTION "contractleaveitem_list"("contractid" integer DEFAULT NULL) RETURNS SETOF "Schedule" LANGUAGE sql AS $$
SELECT s.* FROM "Schedule" s JOIN "contract" c ON c."id" = "contractleaveitem_list"."contractid"
WHERE s."ContractID" = c."id" OR (s."ContractID" IS NULL AND s."ContractorID" = c."contractorid") ORDER BY s."StartDate";
$$;

CREATE OR REPLACE FUNCTION "contractleaveitem_remove"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "schedule" WHERE "id" = "contractleaveitem_remove"."id";
$$;

CREATE OR REPLACE FUNCTION "payratetemplate_list"("agencyid" integer DEFAULT NULL) RETURNS SETOF "PayRateTemplate" LANGUAGE sql AS $$
SELECT * FROM "PayRateTemplate" WHERE "AgencyID" = "payratetemplate_list"."agencyid" ORDER BY "Name";
$$;

CREATE OR REPLACE FUNCTION "payrate_listbyclient"("clientid" integer DEFAULT NULL, "contractid" integer DEFAULT NULL) RETURNS SETOF "ContractPayRate" LANGUAGE sql AS $$
SELECT r.* FROM "ContractPayRate" r JOIN "contract" c ON c."id" = r."ContractID"
WHERE c."clientid" = "payrate_listbyclient"."clientid" AND (coalesce("payrate_listbyclient"."contractid", 0) <= 0 OR c."id" = "payrate_listbyclient"."contractid") ORDER BY r."Name";
$$;

CREATE OR REPLACE FUNCTION "quicktimesheet_list"("agencyid" integer DEFAULT NULL) RETURNS SETOF "Timesheet" LANGUAGE sql AS $$
SELECT * FROM "Timesheet" WHERE "AgencyID" = "quicktimesheet_list"."agencyid" AND "AgencyInvoiceItemID" IS NULL ORDER BY "ID";
$$;

-- A band not yet set for the year is added blank, so that it can be filled in.
CREATE OR REPLACE FUNCTION "maltass_get"("year" integer DEFAULT NULL, "category" text DEFAULT NULL, "bornbefore" boolean DEFAULT NULL) RETURNS SETOF "MaltaSS" LANGUAGE sql AS $$
INSERT INTO "maltass" ("year", "category", "bornbefore") SELECT "maltass_get"."year", "maltass_get"."category", "maltass_get"."bornbefore"
WHERE NOT EXISTS (SELECT 1 FROM "maltass" WHERE "year" = "maltass_get"."year" AND "category" = "maltass_get"."category" AND "bornbefore" = "maltass_get"."bornbefore");
SELECT * FROM "MaltaSS" WHERE "Year" = "maltass_get"."year" AND "Category" = "maltass_get"."category" AND "BornBefore" = "maltass_get"."bornbefore";
$$;

CREATE OR REPLACE FUNCTION "maltass_update"("id" integer DEFAULT NULL, "wagefrom" numeric DEFAULT NULL, "wageto" numeric DEFAULT NULL, "rate" numeric DEFAULT NULL, "maxcontribution" numeric DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "maltass" SET "wagefrom" = "maltass_update"."wagefrom", "wageto" = "maltass_update"."wageto", "rate" = "maltass_update"."rate", "maxcontribution" = "maltass_update"."maxcontribution" WHERE "id" = "maltass_update"."id";
$$;
