-- One function per stored procedure, written from its callers.

CREATE OR REPLACE FUNCTION "accountsdatabaselink_add"("description" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "accountsdatabaselink" ("description") VALUES ("accountsdatabaselink_add"."description") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "accountsdatabaselink_doesnamealreadyexit"("id" integer DEFAULT NULL, "name" text DEFAULT NULL, "result" boolean DEFAULT NULL) RETURNS TABLE("Result" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "accountsdatabaselink" WHERE lower("description") = lower("accountsdatabaselink_doesnamealreadyexit"."name") AND "id" IS DISTINCT FROM "accountsdatabaselink_doesnamealreadyexit"."id");
$$;

CREATE OR REPLACE FUNCTION "accountsdatabaselink_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "AccountsDatabaseLink" LANGUAGE sql AS $$
SELECT * FROM "AccountsDatabaseLink" WHERE "ID" = "accountsdatabaselink_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "accountsdatabaselink_list"() RETURNS SETOF "AccountsDatabaseLink" LANGUAGE sql AS $$
SELECT * FROM "AccountsDatabaseLink";
$$;

-- The databases on this server that a link can name, as SQL Server lists its own less the system ones.
CREATE OR REPLACE FUNCTION "accountsdatabaselink_listavailable"() RETURNS TABLE("DatabaseName" text) LANGUAGE sql AS $$
SELECT "datname"::text FROM pg_database WHERE NOT "datistemplate" AND "datname" NOT IN ('postgres', current_database()) AND has_database_privilege("datname", 'CONNECT') ORDER BY 1;
$$;

CREATE OR REPLACE FUNCTION "accountsdatabaselink_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "accountsdatabaselink" WHERE "id" = "accountsdatabaselink_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "accountsdatabaselink_updatebyid"("id" integer DEFAULT NULL, "companyniref" text DEFAULT NULL, "companypayeref" text DEFAULT NULL, "companyno" text DEFAULT NULL, "databasename" text DEFAULT NULL, "payrolldatabasename" text DEFAULT NULL, "description" text DEFAULT NULL, "invoicelayout" text DEFAULT NULL, "payrollpaymentcode" text DEFAULT NULL, "adminfeecode" text DEFAULT NULL, "admincostscode" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "accountsdatabaselink" SET "companyniref" = "accountsdatabaselink_updatebyid"."companyniref", "companypayeref" = "accountsdatabaselink_updatebyid"."companypayeref", "companyno" = "accountsdatabaselink_updatebyid"."companyno", "databasename" = "accountsdatabaselink_updatebyid"."databasename", "payrolldatabasename" = "accountsdatabaselink_updatebyid"."payrolldatabasename", "description" = "accountsdatabaselink_updatebyid"."description", "invoicelayout" = "accountsdatabaselink_updatebyid"."invoicelayout", "payrollpaymentcode" = "accountsdatabaselink_updatebyid"."payrollpaymentcode", "adminfeecode" = "accountsdatabaselink_updatebyid"."adminfeecode", "admincostscode" = "accountsdatabaselink_updatebyid"."admincostscode" WHERE "id" = "accountsdatabaselink_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "address_add"("id" integer DEFAULT NULL, "details" text DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "address" ("details") VALUES ("address_add"."details") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "address_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Address" LANGUAGE sql AS $$
SELECT * FROM "Address" WHERE "ID" = "address_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "address_list"("agencyid" integer DEFAULT NULL) RETURNS SETOF "Address" LANGUAGE sql AS $$
SELECT * FROM "Address" WHERE "address_list"."agencyid" IS NULL OR "address_list"."agencyid" <= 0
    OR "ID" IN (SELECT c."addressid" FROM "contact" c JOIN "agencycontactlink" l ON l."contactid" = c."id" WHERE l."agencyid" = "address_list"."agencyid");
$$;

CREATE OR REPLACE FUNCTION "address_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "address" WHERE "id" = "address_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "address_updatebyid"("id" integer DEFAULT NULL, "typeid" integer DEFAULT NULL, "reference" text DEFAULT NULL, "details" text DEFAULT NULL, "town" text DEFAULT NULL, "county" text DEFAULT NULL, "postcode" text DEFAULT NULL, "country" text DEFAULT NULL, "email" text DEFAULT NULL, "cc1email" text DEFAULT NULL, "cc2email" text DEFAULT NULL, "telephone" text DEFAULT NULL, "fax" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "address" SET "typeid" = "address_updatebyid"."typeid", "reference" = "address_updatebyid"."reference", "details" = "address_updatebyid"."details", "town" = "address_updatebyid"."town", "county" = "address_updatebyid"."county", "postcode" = "address_updatebyid"."postcode", "country" = "address_updatebyid"."country", "email" = "address_updatebyid"."email", "cc1email" = "address_updatebyid"."cc1email", "cc2email" = "address_updatebyid"."cc2email", "telephone" = "address_updatebyid"."telephone", "fax" = "address_updatebyid"."fax" WHERE "id" = "address_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "admincost_add"("agencyid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "admincost" ("agencyid") VALUES ("admincost_add"."agencyid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "admincost_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "AdminCost" LANGUAGE sql AS $$
SELECT * FROM "AdminCost" WHERE "ID" = "admincost_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "admincost_list"("agencyid" integer DEFAULT NULL, "agencyinvoiceid" integer DEFAULT NULL) RETURNS SETOF "AdminCost" LANGUAGE sql AS $$
SELECT * FROM "AdminCost" WHERE ("admincost_list"."agencyid" IS NULL OR "admincost_list"."agencyid" <= 0 OR "AgencyID" = "admincost_list"."agencyid") AND ("admincost_list"."agencyinvoiceid" IS NULL OR "admincost_list"."agencyinvoiceid" <= 0 OR "AgencyInvoiceID" = "admincost_list"."agencyinvoiceid");
$$;

CREATE OR REPLACE FUNCTION "admincost_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "admincost" WHERE "id" = "admincost_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "admincost_updatebyid"("id" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "agencyinvoiceid" integer DEFAULT NULL, "batchcodeid" integer DEFAULT NULL, "description" text DEFAULT NULL, "notes" text DEFAULT NULL, "value" numeric DEFAULT NULL, "units" numeric DEFAULT NULL, "save" boolean DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "admincost" SET "agencyid" = "admincost_updatebyid"."agencyid", "agencyinvoiceid" = "admincost_updatebyid"."agencyinvoiceid", "batchcodeid" = "admincost_updatebyid"."batchcodeid", "description" = "admincost_updatebyid"."description", "notes" = "admincost_updatebyid"."notes", "value" = "admincost_updatebyid"."value", "units" = "admincost_updatebyid"."units", "save" = "admincost_updatebyid"."save" WHERE "id" = "admincost_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencycontactlink_add"("contactid" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "agencycontactlink" ("contactid", "agencyid") VALUES ("agencycontactlink_add"."contactid", "agencycontactlink_add"."agencyid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "agencycontactlink_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "AgencyContactLink" LANGUAGE sql AS $$
SELECT * FROM "AgencyContactLink" WHERE "ID" = "agencycontactlink_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencycontactlink_iscontactinagency"("contactid" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "result" boolean DEFAULT NULL) RETURNS TABLE("Result" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "agencycontactlink" WHERE "contactid" = "agencycontactlink_iscontactinagency"."contactid" AND "agencyid" = "agencycontactlink_iscontactinagency"."agencyid");
$$;

CREATE OR REPLACE FUNCTION "agencycontactlink_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "agencycontactlink" WHERE "id" = "agencycontactlink_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencydigitalsignaturedocument_list"("agencyid" integer DEFAULT NULL) RETURNS SETOF "AgencyDigitalSignatureDocument" LANGUAGE sql AS $$
SELECT * FROM "AgencyDigitalSignatureDocument" WHERE ("agencydigitalsignaturedocument_list"."agencyid" IS NULL OR "agencydigitalsignaturedocument_list"."agencyid" <= 0 OR "AgencyID" = "agencydigitalsignaturedocument_list"."agencyid");
$$;

CREATE OR REPLACE FUNCTION "agencydigitalsignaturedocument_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "agencydigitalsignaturedocument" WHERE "id" = "agencydigitalsignaturedocument_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencydigitalsignaturerole_list"("agencyid" integer DEFAULT NULL) RETURNS SETOF "AgencyDigitalSignatureRole" LANGUAGE sql AS $$
SELECT * FROM "AgencyDigitalSignatureRole" WHERE ("agencydigitalsignaturerole_list"."agencyid" IS NULL OR "agencydigitalsignaturerole_list"."agencyid" <= 0 OR "AgencyID" = "agencydigitalsignaturerole_list"."agencyid");
$$;

CREATE OR REPLACE FUNCTION "agencydigitalsignaturerole_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "agencydigitalsignaturerole" WHERE "id" = "agencydigitalsignaturerole_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoiceitem_add"("agencyinvoiceid" integer DEFAULT NULL, "contractorid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
UPDATE "agencyinvoice" SET "contractorid" = "agencyinvoiceitem_add"."contractorid" WHERE "id" = "agencyinvoiceitem_add"."agencyinvoiceid" AND coalesce("contractorid", 0) = 0;
INSERT INTO "agencyinvoiceitem" ("agencyinvoiceid", "contractorid") VALUES ("agencyinvoiceitem_add"."agencyinvoiceid", "agencyinvoiceitem_add"."contractorid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoiceitem_getidbycontractorpayment"("id" integer DEFAULT NULL, "contractorpaymentid" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
SELECT coalesce((SELECT t."agencyinvoiceitemid" FROM "contractorpayment" p JOIN "timesheet" t ON t."id" = p."timesheetid" WHERE p."id" = "agencyinvoiceitem_getidbycontractorpayment"."contractorpaymentid"), -1);
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_add"("reference" text DEFAULT NULL, "agencyid" integer DEFAULT NULL, "invoicetypeid" integer DEFAULT NULL, "issueddate" timestamp DEFAULT NULL, "detailed" text DEFAULT NULL, "invoiceaddress" text DEFAULT NULL, "currencyid" integer DEFAULT NULL, "debtordays" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
-- ContractorID 0 until an item names the contractor (it stays 0 for direct billing); a currency of 0 (none given)
-- is taken from the first timesheet linked (timesheet_setinvoicestatus); the accounts database link is the agency's.
INSERT INTO "agencyinvoice" ("reference", "agencyid", "invoicetypeid", "issueddate", "detailed", "invoiceaddress", "currencyid", "debtordays", "contractorid", "accountsdatabaselinkid") VALUES ("agencyinvoice_add"."reference", "agencyinvoice_add"."agencyid", "agencyinvoice_add"."invoicetypeid", "agencyinvoice_add"."issueddate", "agencyinvoice_add"."detailed", "agencyinvoice_add"."invoiceaddress", nullif("agencyinvoice_add"."currencyid", 0), "agencyinvoice_add"."debtordays", 0,
    (SELECT "accountsdatabaselinkid" FROM "agency" WHERE "id" = "agencyinvoice_add"."agencyid")) RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "AgencyInvoice" LANGUAGE sql AS $$
SELECT * FROM "AgencyInvoice" WHERE "ID" = "agencyinvoice_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_getcontractbyid"("agencyinvoiceid" integer DEFAULT NULL) RETURNS SETOF "Contract" LANGUAGE sql AS $$
SELECT * FROM "Contract" WHERE "ID" = (SELECT t."contractid" FROM "timesheet" t JOIN "agencyinvoiceitem" i ON i."id" = t."agencyinvoiceitemid" WHERE i."agencyinvoiceid" = "agencyinvoice_getcontractbyid"."agencyinvoiceid" ORDER BY t."id" LIMIT 1);
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_getcostbyid"("id" integer DEFAULT NULL, "cost" numeric DEFAULT NULL) RETURNS TABLE("Cost" numeric) LANGUAGE sql AS $$
SELECT "cost"::numeric FROM "agencyinvoice" WHERE "id" = "agencyinvoice_getcostbyid"."id" LIMIT 1;
$$;

-- The layout of the accounts database link of the invoice, or else of its agency.
CREATE OR REPLACE FUNCTION "agencyinvoice_getinvoicelayout"("agencyinvoiceid" integer DEFAULT NULL) RETURNS TABLE("InvoiceLayout" text) LANGUAGE sql AS $$
SELECT l."invoicelayout" FROM "agencyinvoice" i LEFT JOIN "agency" a ON a."id" = i."agencyid" LEFT JOIN "accountsdatabaselink" l ON l."id" = coalesce(i."accountsdatabaselinkid", a."accountsdatabaselinkid")
WHERE i."id" = "agencyinvoice_getinvoicelayout"."agencyinvoiceid";
$$;

-- The agency invoices with one of the contractor's timesheets.
CREATE OR REPLACE FUNCTION "agencyinvoice_gettotalcountforcontractor"("contractorid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(DISTINCT i."agencyinvoiceid")::integer FROM "agencyinvoiceitem" i JOIN "timesheet" t ON t."agencyinvoiceitemid" = i."id" WHERE t."contractorid" = "agencyinvoice_gettotalcountforcontractor"."contractorid";
$$;

-- The invoices with the reference, agency and pay scheme (of the first timesheet's contract) that the list shows.
CREATE OR REPLACE FUNCTION "agencyinvoice_list"("agencypaymentid" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "status" integer DEFAULT NULL, "onlyshowunallocated" integer DEFAULT NULL, "onlyshowposted" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "Reference" text, "AgencyID" integer, "InvoiceTypeID" integer, "IssuedDate" timestamp, "Detailed" text, "InvoiceAddress" text, "CurrencyID" integer, "DebtorDays" text, "Cost" numeric,
    "ContractorPaymentID" integer, "IsFullyAllocated" boolean, "IsPaymentsCreated" boolean, "IsPosted" boolean, "AgencyInvoiceID" integer, "Name" text, "ContractorID" integer, "SplitAdmin" text, "AccountsDatabaseLinkID" integer, "PaySchemeID" integer, "InvoiceType" text,
    "AdminFee" numeric, "VAT" numeric, "IsCreditNoted" boolean, "ContractorName" text, "InvoiceReference" text, "AgencyName" text, "Structure" text,
    "Date" timestamp, "Invoice Ref." text, "Allocated" numeric) LANGUAGE sql AS $$
SELECT i.*, i."Reference", a."name", s."name", i."IssuedDate", i."Reference", (SELECT coalesce(sum("amount"), 0) FROM "agencypaymentallocation" WHERE "agencyinvoiceid" = i."ID") FROM "AgencyInvoice" i LEFT JOIN "agency" a ON a."id" = i."AgencyID"
LEFT JOIN "contractorpaymentscheme" s ON s."id" = coalesce(i."PaySchemeID", (SELECT k."payschemeid" FROM "timesheet" t JOIN "agencyinvoiceitem" ii ON ii."id" = t."agencyinvoiceitemid" JOIN "contract" k ON k."id" = t."contractid" WHERE ii."agencyinvoiceid" = i."ID" ORDER BY t."id" LIMIT 1))
LEFT JOIN "invoicetype" t ON t."id" = i."InvoiceTypeID"
WHERE ("agencyinvoice_list"."agencyid" IS NULL OR "agencyinvoice_list"."agencyid" <= 0 OR i."AgencyID" = "agencyinvoice_list"."agencyid")
  -- Status: the ordinal of AgencyInvoice.GetStatusOrdinalFromString (0 all, 1 invoiced, 2 allocated, 3 credit note,
  -- 4 direct billing credit note, 5 proforma, -1 unprocessed, i.e. not yet posted).
  AND CASE coalesce("agencyinvoice_list"."status", 0)
      WHEN 0 THEN true
      WHEN 1 THEN coalesce(i."IsPosted", false) AND NOT coalesce(i."IsFullyAllocated", false) AND NOT coalesce(i."IsCreditNoted", false) AND coalesce(i."InvoiceType", t."name", '') NOT IN ('CreditNote', 'DirectBillingCreditNote') AND i."InvoiceTypeID" IS DISTINCT FROM 9
      WHEN 2 THEN coalesce(i."IsFullyAllocated", false) AND NOT coalesce(i."IsCreditNoted", false)
      WHEN 3 THEN coalesce(i."IsCreditNoted", false) OR i."InvoiceType" = 'CreditNote'
      WHEN 4 THEN coalesce(i."InvoiceType", t."name") = 'DirectBillingCreditNote'
      WHEN 5 THEN i."InvoiceTypeID" = 9 OR coalesce(i."InvoiceType", t."name") = 'Proforma'
      ELSE NOT coalesce(i."IsPosted", false) AND NOT coalesce(i."IsCreditNoted", false) END
  -- For a payment's allocation: the posted invoices not yet fully allocated, and those allocated to it.
  AND (coalesce("agencyinvoice_list"."agencypaymentid", -1) <= 0 OR (coalesce(i."IsPosted", false) AND NOT coalesce(i."IsFullyAllocated", false))
      OR i."ID" IN (SELECT "agencyinvoiceid" FROM "agencypaymentallocation" WHERE "agencypaymentid" = "agencyinvoice_list"."agencypaymentid"))
  AND (coalesce("agencyinvoice_list"."onlyshowunallocated", 0) = 0 OR NOT coalesce(i."IsFullyAllocated", false))
  AND (coalesce("agencyinvoice_list"."onlyshowposted", 0) = 0 OR coalesce(i."IsPosted", false))
ORDER BY i."ID";
$$;

-- The payments allocated to the invoice (the ID is the payment's, which a double click opens), with the amount allocated.
CREATE OR REPLACE FUNCTION "agencyinvoice_listallocation"("agencyinvoiceid" integer DEFAULT NULL)
    RETURNS TABLE("ID" integer, "Reference" text, "ReceivedDate" timestamp, "Amount" numeric, "Allocated" numeric) LANGUAGE sql AS $$
SELECT p."ID", p."Reference", p."ReceivedDate", p."Amount", a."Amount" FROM "AgencyPaymentAllocation" a JOIN "AgencyPayment" p ON p."ID" = a."AgencyPaymentID"
WHERE a."AgencyInvoiceID" = "agencyinvoice_listallocation"."agencyinvoiceid" ORDER BY p."ReceivedDate", p."ID";
$$;

-- With each timesheet's units, which the invoice sums for its contractor payment.
CREATE OR REPLACE FUNCTION "agencyinvoice_listtimesheetsbyid"("agencyinvoiceid" integer DEFAULT NULL, "isproforma" boolean DEFAULT NULL) RETURNS TABLE("ID" integer, "AgencyInvoiceItemID" integer, "Period" integer, "EmployeeSS" numeric, "EmployerSS" numeric, "ContractID" integer, "Reference" text, "Status" integer, "ContractorID" integer, "TaxYear" integer, "PayDate" timestamp, "CurrencyID" integer, "BatchID" integer, "AgencyID" integer, "AgencyName" text, "ExRate" numeric, "VATRate" numeric, "TotalUnits" numeric) LANGUAGE sql AS $$
SELECT t.*, (SELECT coalesce(sum(u."units"), 0) FROM "timesheetitem" u WHERE u."timesheetid" = t."ID") FROM "Timesheet" t JOIN "agencyinvoiceitem" i ON i."id" = t."AgencyInvoiceItemID" WHERE i."agencyinvoiceid" = "agencyinvoice_listtimesheetsbyid"."agencyinvoiceid" ORDER BY t."ID";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "agencyinvoice" WHERE "id" = "agencyinvoice_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_setcontractorpayment"("id" integer DEFAULT NULL, "contractorpaymentid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencyinvoice" SET "contractorpaymentid" = "agencyinvoice_setcontractorpayment"."contractorpaymentid" WHERE "id" = "agencyinvoice_setcontractorpayment"."id";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_setfullyallocatedflag"("id" integer DEFAULT NULL, "isfullyallocated" boolean DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencyinvoice" SET "isfullyallocated" = "agencyinvoice_setfullyallocatedflag"."isfullyallocated" WHERE "id" = "agencyinvoice_setfullyallocatedflag"."id";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_setpaymentscreatedflag"("id" integer DEFAULT NULL, "ispaymentscreated" boolean DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencyinvoice" SET "ispaymentscreated" = "agencyinvoice_setpaymentscreatedflag"."ispaymentscreated" WHERE "id" = "agencyinvoice_setpaymentscreatedflag"."id";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoice_setpostedflag"("id" integer DEFAULT NULL, "isposted" boolean DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencyinvoice" SET "isposted" = "agencyinvoice_setpostedflag"."isposted" WHERE "id" = "agencyinvoice_setpostedflag"."id";
$$;

-- The accounts databases an agency is linked to, which its save keeps up to date: the link it names.
CREATE OR REPLACE FUNCTION "agencylink_list"("agencyid" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "AgencyID" integer, "AccountsDatabaseLinkID" integer) LANGUAGE sql AS $$
SELECT l."id", a."id", l."id" FROM "agency" a JOIN "accountsdatabaselink" l ON l."id" = a."accountsdatabaselinkid" WHERE a."id" = "agencylink_list"."agencyid";
$$;

CREATE OR REPLACE FUNCTION "agencypaymentallocation_add"("id" integer DEFAULT NULL, "agencypaymentid" integer DEFAULT NULL, "agencyinvoiceid" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "agencypaymentallocation" ("agencypaymentid", "agencyinvoiceid") VALUES ("agencypaymentallocation_add"."agencypaymentid", "agencypaymentallocation_add"."agencyinvoiceid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "agencypaymentallocation_getamountbyinvoiceid"("agencyinvoiceid" integer DEFAULT NULL, "amount" numeric DEFAULT NULL) RETURNS TABLE("Amount" numeric) LANGUAGE sql AS $$
SELECT sum("amount")::numeric FROM "agencypaymentallocation" WHERE "agencyinvoiceid" = "agencypaymentallocation_getamountbyinvoiceid"."agencyinvoiceid";
$$;

CREATE OR REPLACE FUNCTION "agencypaymentallocation_getamountbypaymentid"("agencypaymentid" integer DEFAULT NULL, "amount" numeric DEFAULT NULL) RETURNS TABLE("Amount" numeric) LANGUAGE sql AS $$
SELECT sum("amount")::numeric FROM "agencypaymentallocation" WHERE "agencypaymentid" = "agencypaymentallocation_getamountbypaymentid"."agencypaymentid";
$$;

CREATE OR REPLACE FUNCTION "agencypaymentallocation_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "AgencyPaymentAllocation" LANGUAGE sql AS $$
SELECT * FROM "AgencyPaymentAllocation" WHERE "ID" = "agencypaymentallocation_getbyid"."id";
$$;

-- With the accounts database link of each allocation's invoice, which AgencyPayment.Remove posts the reversal to.
CREATE OR REPLACE FUNCTION "agencypaymentallocation_getitemsbypaymentid"("agencypaymentid" integer DEFAULT NULL)
    RETURNS TABLE("ID" integer, "AgencyPaymentID" integer, "AgencyInvoiceID" integer, "Amount" numeric, "AccountsDatabaseLinkID" integer) LANGUAGE sql AS $$
SELECT a.*, i."accountsdatabaselinkid" FROM "AgencyPaymentAllocation" a LEFT JOIN "agencyinvoice" i ON i."id" = a."AgencyInvoiceID"
WHERE ("agencypaymentallocation_getitemsbypaymentid"."agencypaymentid" IS NULL OR "agencypaymentallocation_getitemsbypaymentid"."agencypaymentid" <= 0 OR a."AgencyPaymentID" = "agencypaymentallocation_getitemsbypaymentid"."agencypaymentid");
$$;

CREATE OR REPLACE FUNCTION "agencypaymentallocation_listbypaymentid"("agencypaymentid" integer DEFAULT NULL) RETURNS SETOF "AgencyPaymentAllocation" LANGUAGE sql AS $$
SELECT * FROM "AgencyPaymentAllocation" WHERE ("agencypaymentallocation_listbypaymentid"."agencypaymentid" IS NULL OR "agencypaymentallocation_listbypaymentid"."agencypaymentid" <= 0 OR "AgencyPaymentID" = "agencypaymentallocation_listbypaymentid"."agencypaymentid");
$$;

CREATE OR REPLACE FUNCTION "agencypaymentallocation_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "agencypaymentallocation" WHERE "id" = "agencypaymentallocation_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencypaymentallocation_updatebyid"("id" integer DEFAULT NULL, "amount" numeric DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencypaymentallocation" SET "amount" = "agencypaymentallocation_updatebyid"."amount" WHERE "id" = "agencypaymentallocation_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencypayment_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "agencypayment" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "agencypayment_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "AgencyPayment" LANGUAGE sql AS $$
SELECT * FROM "AgencyPayment" WHERE "ID" = "agencypayment_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencypayment_getcountofunallocated"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "agencypayment" WHERE NOT coalesce("isfullyallocated", false);
$$;

-- The filter is the status ordinal the list sends: 0 unallocated, 1 allocated, any other value all.
-- With the agency, date, currency and the amounts allocated and remaining that the payment list and the allocation form show.
CREATE OR REPLACE FUNCTION "agencypayment_list"("onlyshowunallocated" integer DEFAULT NULL)
    RETURNS TABLE("ID" integer, "AgencyID" integer, "Amount" numeric, "ReceivedDate" timestamp, "CurrencyID" integer, "Reference" text, "IsFullyAllocated" boolean,
    "Agency" text, "Date" timestamp, "Currency" text, "Symbol" text, "Allocated" numeric, "Remaining" numeric) LANGUAGE sql AS $$
SELECT p.*, a."name", p."ReceivedDate", c."description", c."symbol", x."allocated", p."Amount" - x."allocated"
FROM "AgencyPayment" p LEFT JOIN "agency" a ON a."id" = p."AgencyID" LEFT JOIN "currency" c ON c."id" = p."CurrencyID"
    CROSS JOIN LATERAL (SELECT coalesce(sum("amount"), 0) AS "allocated" FROM "agencypaymentallocation" WHERE "agencypaymentid" = p."ID") x
WHERE coalesce("agencypayment_list"."onlyshowunallocated", -1) NOT IN (0, 1) OR coalesce(p."IsFullyAllocated", false) = ("agencypayment_list"."onlyshowunallocated" = 1);
$$;

CREATE OR REPLACE FUNCTION "agencypayment_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "agencypayment" WHERE "id" = "agencypayment_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencypayment_setfullyallocatedflag"("id" integer DEFAULT NULL, "isfullyallocated" boolean DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencypayment" SET "isfullyallocated" = "agencypayment_setfullyallocatedflag"."isfullyallocated" WHERE "id" = "agencypayment_setfullyallocatedflag"."id";
$$;

CREATE OR REPLACE FUNCTION "agencypayment_updatebyid"("id" integer DEFAULT NULL, "reference" text DEFAULT NULL, "agencyid" integer DEFAULT NULL, "receiveddate" timestamp DEFAULT NULL, "amount" numeric DEFAULT NULL, "currencyid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencypayment" SET "reference" = "agencypayment_updatebyid"."reference", "agencyid" = "agencypayment_updatebyid"."agencyid", "receiveddate" = "agencypayment_updatebyid"."receiveddate", "amount" = "agencypayment_updatebyid"."amount", "currencyid" = "agencypayment_updatebyid"."currencyid" WHERE "id" = "agencypayment_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agency_add"("name" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "agency" ("name") VALUES ("agency_add"."name") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "agency_getactivecontractorlist"("agencyid" integer DEFAULT NULL, "departmentid" integer DEFAULT NULL, "forenames" text DEFAULT NULL, "surname" text DEFAULT NULL) RETURNS SETOF "ActiveContractor" LANGUAGE sql AS $$
SELECT * FROM "ActiveContractor" WHERE ("agency_getactivecontractorlist"."agencyid" IS NULL OR "agency_getactivecontractorlist"."agencyid" <= 0 OR "AgencyID" = "agency_getactivecontractorlist"."agencyid")
    AND (coalesce("agency_getactivecontractorlist"."departmentid", 0) <= 0 OR "DepartmentID" = "agency_getactivecontractorlist"."departmentid")
    AND coalesce("Forenames", '') ILIKE coalesce("agency_getactivecontractorlist"."forenames", '') || '%' AND coalesce("Surname", '') ILIKE coalesce("agency_getactivecontractorlist"."surname", '') || '%';
$$;

CREATE OR REPLACE FUNCTION "agency_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Agency" LANGUAGE sql AS $$
SELECT * FROM "Agency" WHERE "ID" = "agency_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agency_getcount"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "agency";
$$;

CREATE OR REPLACE FUNCTION "agency_getcurrencybyid"("id" integer DEFAULT NULL) RETURNS SETOF "Currency" LANGUAGE sql AS $$
SELECT * FROM "Currency" WHERE "ID" = coalesce((SELECT "currencyid" FROM "agencyinvoice" WHERE "agencyid" = "agency_getcurrencybyid"."id" ORDER BY "id" DESC LIMIT 1), (SELECT "id" FROM "currency" WHERE "default" ORDER BY "id" LIMIT 1));
$$;

-- A qualification warns from its warning date and has expired at its end date, as ContractorWithNotice's Notice: the counts of agencies
-- and contractors with an expired one, and with a warning but none expired.
CREATE OR REPLACE FUNCTION "agency_getexpiredcount"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "agency" a WHERE EXISTS (SELECT 1 FROM "qualification" q WHERE q."agencyid" = a."id" AND q."enddate" < now());
$$;

CREATE OR REPLACE FUNCTION "agency_getidbyreference"("reference" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
SELECT "id"::integer FROM "agency" WHERE "reference" = "agency_getidbyreference"."reference" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "agency_getinvoiceemailbyid"("id" integer DEFAULT NULL) RETURNS TABLE("InvoiceAddressEmail" text) LANGUAGE sql AS $$
SELECT a."email" FROM "agencyaddresslink" l JOIN "address" a ON a."id" = l."addressid" JOIN "code" c ON c."id" = a."typeid"
WHERE l."agencyid" = "agency_getinvoiceemailbyid"."id" AND upper(c."description") = 'INVOICE' ORDER BY l."id" LIMIT 1;
$$;

-- The contractors whose contracts with the agency run on the pay date (in the currency and payroll, when given)
-- and who have no timesheet in the batch yet.
CREATE OR REPLACE FUNCTION "agency_getquicktimesheetids"("agency" text DEFAULT NULL, "paydate" timestamp DEFAULT NULL, "currencyid" integer DEFAULT NULL, "exrate" numeric DEFAULT NULL, "payrollid" integer DEFAULT NULL, "batchid" integer DEFAULT NULL) RETURNS TABLE("ContractorID" integer) LANGUAGE sql AS $$
SELECT DISTINCT k."contractorid" FROM "contract" k WHERE k."agencyid" = "agency_getquicktimesheetids"."agency"::integer AND coalesce(k."isactive", true)
    AND (k."startdate" IS NULL OR k."startdate" <= "agency_getquicktimesheetids"."paydate") AND (k."enddate" IS NULL OR k."enddate" >= "agency_getquicktimesheetids"."paydate")
    AND (coalesce("agency_getquicktimesheetids"."currencyid", 0) <= 0 OR k."currencyid" = "agency_getquicktimesheetids"."currencyid")
    AND (coalesce("agency_getquicktimesheetids"."payrollid", 0) <= 0 OR k."payrollid" = "agency_getquicktimesheetids"."payrollid")
    AND NOT EXISTS (SELECT 1 FROM "timesheet" t WHERE t."contractorid" = k."contractorid" AND t."batchid" = "agency_getquicktimesheetids"."batchid" AND "agency_getquicktimesheetids"."batchid" > 0);
$$;

CREATE OR REPLACE FUNCTION "agency_getwarningcount"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "agency" a WHERE EXISTS (SELECT 1 FROM "qualification" q WHERE q."agencyid" = a."id" AND q."warningdate" <= now())
    AND NOT EXISTS (SELECT 1 FROM "qualification" q WHERE q."agencyid" = a."id" AND q."enddate" < now());
$$;

-- Status is an Agency.StatusViewTypes name, matched to the agency's status code; an agency with none counts as active.
CREATE OR REPLACE FUNCTION "agency_list"("status" text DEFAULT NULL) RETURNS SETOF "Agency" LANGUAGE sql AS $$
SELECT * FROM "Agency" a WHERE coalesce("agency_list"."status", '') IN ('', 'All') OR (SELECT "description" FROM "code" WHERE "id" = a."StatusID") ILIKE "agency_list"."status"
    OR ("agency_list"."status" = 'Active' AND NOT EXISTS (SELECT 1 FROM "code" WHERE "id" = a."StatusID"));
$$;

CREATE OR REPLACE FUNCTION "agency_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "agency" WHERE "id" = "agency_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agency_updatebyid"("params" jsonb DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agency" SET ("reference", "name", "address", "town", "county", "postcode", "country", "email", "invoicebyemail", "detailed", "splitadmin", "invoicetypeid", "username", "password", "multicurr", "isfunded", "selfbilling", "forcefullyallocatedinvoice", "marinetab", "aviationtab", "paymentnotes", "jurisdiction", "calcbatchinvreportname", "servicesusersort01", "servicesusersort02", "servicesusersort03", "servicesusersort04", "servicesusersort05", "servicesusersort06", "servicesusersort07", "servicesusersort08", "servicesusersort09", "servicesusersort10", "servicesusersort11", "servicesusersort12", "servicesusersort13", "servicesusersort14", "servicesusersort15", "servicesusersort16", "servicesusersort17", "servicesusersort18", "servicesusersort19", "servicesusersort20", "cezanneusername", "cezannepassword", "maltasserbatchcodeid", "maltasseebatchcodeid", "employerss100", "yachtname", "captainname", "yachtphone", "yachtemail", "yachtmobile", "grosstonage", "countryofmanufacture", "imonumber", "ismortgaged", "mortgagelender", "insuranceprovider", "builder", "yearofbuild", "countryofman", "yardofmanufacture", "dateofregistration", "portofmanufacture", "homeport", "vatrateid", "regnumber", "callsign", "mmsinumber", "rediolicence", "length", "waterlength", "breadth", "depth", "nettonage", "yachttype", "imageblob", "flagblob", "flagname", "mesurementunitid", "registrationtype", "vatstatus", "vatnumber", "yachtfax", "owner", "dateofreceipt", "dateofaccept", "accountno", "accountsdatabaselinkid", "senderemail", "invoicefolder", "payslipfolder", "contractfolder", "agencyinvoicefolder", "agencypayslipfolder", "suppressadminfeecheck", "charterratecurrency", "highseasonrate", "lowseasonrate", "statusid", "pandiinsured", "power", "crewcapacity", "aircountryofman", "airdesignation", "airserialno", "airyear", "airclassification", "airnoofengines", "airengineclass", "airmaxtakeoff", "airpassengerno", "aircountryofregistration", "airregistration", "airpreviousreg", "airismortgaged", "airmortgage", "aircomcallsign", "aircomregno", "aircomradiolicence", "airspecrange", "airspeccruise", "airspeccabinheight", "airspeccabinwidth", "airspeccabinlength", "airspecbagcap", "airinsureanceprovider", "airvatstatus", "airvatnumber", "aircraftimageblob", "aircraftflagblob", "airowner", "airname", "airaccountname", "aircaptainname", "airphone", "airfax", "airemail", "airmobile", "dashboardadminemail", "dashboardcc1email", "dashboardcc2email", "dashboardbccemail", "miniismcreation", "miniismdocument", "isadminfeefixedvalue", "adminfee", "notes", "formatnumber", "mlctemplateid", "notificationemail", "notificationemaillimit", "notificationemaillimitamount", "digitalsignaturebrandid", "digitalsignaturebrandname", "digitalsignatureemailsubject", "digitalsignatureemailmessage") = (SELECT r."reference", r."name", r."address", r."town", r."county", r."postcode", r."country", r."email", r."invoicebyemail", r."detailed", r."splitadmin", r."invoicetypeid", r."username", r."password", r."multicurr", r."isfunded", r."selfbilling", r."forcefullyallocatedinvoice", r."marinetab", r."aviationtab", r."paymentnotes", r."jurisdiction", r."calcbatchinvreportname", r."servicesusersort01", r."servicesusersort02", r."servicesusersort03", r."servicesusersort04", r."servicesusersort05", r."servicesusersort06", r."servicesusersort07", r."servicesusersort08", r."servicesusersort09", r."servicesusersort10", r."servicesusersort11", r."servicesusersort12", r."servicesusersort13", r."servicesusersort14", r."servicesusersort15", r."servicesusersort16", r."servicesusersort17", r."servicesusersort18", r."servicesusersort19", r."servicesusersort20", r."cezanneusername", r."cezannepassword", r."maltasserbatchcodeid", r."maltasseebatchcodeid", r."employerss100", r."yachtname", r."captainname", r."yachtphone", r."yachtemail", r."yachtmobile", r."grosstonage", r."countryofmanufacture", r."imonumber", r."ismortgaged", r."mortgagelender", r."insuranceprovider", r."builder", r."yearofbuild", r."countryofman", r."yardofmanufacture", r."dateofregistration", r."portofmanufacture", r."homeport", r."vatrateid", r."regnumber", r."callsign", r."mmsinumber", r."rediolicence", r."length", r."waterlength", r."breadth", r."depth", r."nettonage", r."yachttype", r."imageblob", r."flagblob", r."flagname", r."mesurementunitid", r."registrationtype", r."vatstatus", r."vatnumber", r."yachtfax", r."owner", r."dateofreceipt", r."dateofaccept", r."accountno", r."accountsdatabaselinkid", r."senderemail", r."invoicefolder", r."payslipfolder", r."contractfolder", r."agencyinvoicefolder", r."agencypayslipfolder", r."suppressadminfeecheck", r."charterratecurrency", r."highseasonrate", r."lowseasonrate", r."statusid", r."pandiinsured", r."power", r."crewcapacity", r."aircountryofman", r."airdesignation", r."airserialno", r."airyear", r."airclassification", r."airnoofengines", r."airengineclass", r."airmaxtakeoff", r."airpassengerno", r."aircountryofregistration", r."airregistration", r."airpreviousreg", r."airismortgaged", r."airmortgage", r."aircomcallsign", r."aircomregno", r."aircomradiolicence", r."airspecrange", r."airspeccruise", r."airspeccabinheight", r."airspeccabinwidth", r."airspeccabinlength", r."airspecbagcap", r."airinsureanceprovider", r."airvatstatus", r."airvatnumber", r."aircraftimageblob", r."aircraftflagblob", r."airowner", r."airname", r."airaccountname", r."aircaptainname", r."airphone", r."airfax", r."airemail", r."airmobile", r."dashboardadminemail", r."dashboardcc1email", r."dashboardcc2email", r."dashboardbccemail", r."miniismcreation", r."miniismdocument", r."isadminfeefixedvalue", r."adminfee", r."notes", r."formatnumber", r."mlctemplateid", r."notificationemail", r."notificationemaillimit", r."notificationemaillimitamount", r."digitalsignaturebrandid", r."digitalsignaturebrandname", r."digitalsignatureemailsubject", r."digitalsignatureemailmessage" FROM jsonb_populate_record(NULL::"agency", "agency_updatebyid"."params") r) WHERE "id" = ("agency_updatebyid"."params"->>'id')::int;
$$;

CREATE OR REPLACE FUNCTION "bankaccount_add"("id" integer DEFAULT NULL, "name" text DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "bankaccount" ("name") VALUES ("bankaccount_add"."name") RETURNING "id";
$$;

-- The beneficiary that LinkEbury registers for the bank account: the account, its bank and its contractor.
CREATE OR REPLACE FUNCTION "bankaccount_getbeneficiary"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "BenBAName" text, "BenBANumber" text, "BenBAIBAN" text, "BenBACurrencyID" integer,
    "BenBankSWIFT" text, "BenBankCountry" text, "ContractorAddress" text, "ContractorPostCode" text, "ContractorCountry" text) LANGUAGE sql AS $$
SELECT a."id", a."name", a."number", a."iban", a."currencyid", b."swift", b."country", c."address", c."postcode", c."country"
FROM "bankaccount" a LEFT JOIN "bank" b ON b."id" = a."bankid" LEFT JOIN "contractor" c ON c."id" = a."contractorid" WHERE a."id" = "bankaccount_getbeneficiary"."id";
$$;

CREATE OR REPLACE FUNCTION "bankaccount_getcountbybankid"("bankid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "bankaccount" WHERE "bankid" = "bankaccount_getcountbybankid"."bankid";
$$;

-- The contractor's bank accounts (not deleted), which a new timesheet needs.
CREATE OR REPLACE FUNCTION "bankaccount_getcountforcontractor"("contractorid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "bankaccount" WHERE "contractorid" = "bankaccount_getcountforcontractor"."contractorid" AND NOT coalesce("isdeleted", false);
$$;

CREATE OR REPLACE FUNCTION "bankaccount_getidbynumber"("contractorid" integer DEFAULT NULL, "number" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
SELECT "id"::integer FROM "bankaccount" WHERE "contractorid" = "bankaccount_getidbynumber"."contractorid" AND "number" = "bankaccount_getidbynumber"."number" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "bankaccount_hasbeenused"("id" integer DEFAULT NULL, "result" boolean DEFAULT NULL) RETURNS TABLE("Result" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "bankaccount" WHERE "id" = "bankaccount_hasbeenused"."id");
$$;

CREATE OR REPLACE FUNCTION "bankaccount_list"("id" integer DEFAULT NULL, "bankid" integer DEFAULT NULL, "contractorid" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "name" text DEFAULT NULL, "number" text DEFAULT NULL, "reference" text DEFAULT NULL, "currencyid" integer DEFAULT NULL, "categoryid" integer DEFAULT NULL, "iban" text DEFAULT NULL, "useasdefaultaccount" boolean DEFAULT NULL, "useasoffshoreaccount" boolean DEFAULT NULL, "chapsnextpayment" boolean DEFAULT NULL, "chapsvalue" numeric DEFAULT NULL, "chapspayment" boolean DEFAULT NULL, "fasterpayment" boolean DEFAULT NULL, "customformat" text DEFAULT NULL, "usecustomformatstring" boolean DEFAULT NULL, "formatid" integer DEFAULT NULL, "batchcodeid" integer DEFAULT NULL, "chargepayer" text DEFAULT NULL, "validatedon" timestamp DEFAULT NULL, "custtocust" text DEFAULT NULL, "useintermediarybank" boolean DEFAULT NULL, "intnumberiban" text DEFAULT NULL, "intaddress" text DEFAULT NULL, "intcountry" text DEFAULT NULL, "intbankname" text DEFAULT NULL, "intstate" text DEFAULT NULL, "intswiftsortcode" text DEFAULT NULL, "intzip" text DEFAULT NULL, "paymentprocessingclientcode" text DEFAULT NULL, "paymentprocessingclientsecret" text DEFAULT NULL, "paymentprocessingusername" text DEFAULT NULL, "paymentprocessingbeneficiaryid" text DEFAULT NULL, "editedby" integer DEFAULT NULL, "authenticatedby" integer DEFAULT NULL) RETURNS SETOF "BankAccountList" LANGUAGE sql AS $$
SELECT * FROM "BankAccountList" WHERE ("bankaccount_list"."id" IS NULL OR "bankaccount_list"."id" <= 0 OR "ID" = "bankaccount_list"."id") AND ("bankaccount_list"."bankid" IS NULL OR "bankaccount_list"."bankid" <= 0 OR "BankID" = "bankaccount_list"."bankid") AND ("bankaccount_list"."contractorid" IS NULL OR "bankaccount_list"."contractorid" <= 0 OR "ContractorID" = "bankaccount_list"."contractorid") AND ("bankaccount_list"."agencyid" IS NULL OR "bankaccount_list"."agencyid" <= 0 OR "AgencyID" = "bankaccount_list"."agencyid") AND ("bankaccount_list"."currencyid" IS NULL OR "bankaccount_list"."currencyid" <= 0 OR "CurrencyID" = "bankaccount_list"."currencyid") AND ("bankaccount_list"."categoryid" IS NULL OR "bankaccount_list"."categoryid" <= 0 OR "CategoryID" = "bankaccount_list"."categoryid") AND ("bankaccount_list"."formatid" IS NULL OR "bankaccount_list"."formatid" <= 0 OR "FormatID" = "bankaccount_list"."formatid") AND ("bankaccount_list"."batchcodeid" IS NULL OR "bankaccount_list"."batchcodeid" <= 0 OR "BatchCodeID" = "bankaccount_list"."batchcodeid") AND ("bankaccount_list"."paymentprocessingbeneficiaryid" IS NULL OR "bankaccount_list"."paymentprocessingbeneficiaryid" = '' OR "PaymentProcessingBeneficiaryID" = "bankaccount_list"."paymentprocessingbeneficiaryid");
$$;

CREATE OR REPLACE FUNCTION "bankaccount_listall"("contractorid" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "authenticatedonly" text DEFAULT NULL) RETURNS SETOF "BankAccountList" LANGUAGE sql AS $$
SELECT * FROM "BankAccountList" WHERE ("bankaccount_listall"."contractorid" IS NULL OR "bankaccount_listall"."contractorid" <= 0 OR "ContractorID" = "bankaccount_listall"."contractorid") AND ("bankaccount_listall"."agencyid" IS NULL OR "bankaccount_listall"."agencyid" <= 0 OR "AgencyID" = "bankaccount_listall"."agencyid");
$$;

-- The bank accounts of the active contractors (as contractor_list takes them), with the contractor's name.
CREATE OR REPLACE FUNCTION "bankaccount_listforallcontractors"() RETURNS TABLE("ID" integer, "ContractorID" integer, "ContractorName" text, "Name" text, "BeneficiaryID" text) LANGUAGE sql AS $$
SELECT a."id", a."contractorid", trim(concat(c."Forenames", ' ', c."Surname")), a."name", a."beneficiaryid" FROM "bankaccount" a JOIN "Contractor" c ON c."ID" = a."contractorid"
WHERE coalesce((SELECT "description" FROM "code" WHERE "id" = c."StatusID"), 'Active') = 'Active' ORDER BY 3;
$$;

CREATE OR REPLACE FUNCTION "bankaccount_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "bankaccount" WHERE "id" = "bankaccount_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "bankpaymentfile_add"("documentblob" bytea DEFAULT NULL, "bankaccountid" integer DEFAULT NULL, "contractorpaymentids" text DEFAULT NULL, "creationdate" timestamp DEFAULT NULL, "fileextension" text DEFAULT NULL, "filelocation" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "bankpaymentfile" ("documentblob", "bankaccountid", "contractorpaymentids", "creationdate", "fileextension", "filelocation") VALUES ("bankpaymentfile_add"."documentblob", "bankpaymentfile_add"."bankaccountid", "bankpaymentfile_add"."contractorpaymentids", "bankpaymentfile_add"."creationdate", "bankpaymentfile_add"."fileextension", "bankpaymentfile_add"."filelocation");
$$;

CREATE OR REPLACE FUNCTION "bankpaymentfile_getbyid"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "BankPaymentFile" LANGUAGE sql AS $$
SELECT * FROM "BankPaymentFile" WHERE "ContractorPaymentID" = "bankpaymentfile_getbyid"."contractorpaymentid";
$$;

CREATE OR REPLACE FUNCTION "bank_getidbyname"("name" text DEFAULT NULL, "sortcode" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
SELECT "id"::integer FROM "bank" WHERE "name" = "bank_getidbyname"."name" AND "sortcode" = "bank_getidbyname"."sortcode" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "bank_getidrouting"("routingno" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
SELECT "id"::integer FROM "bank" WHERE "routingno" = "bank_getidrouting"."routingno" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "bank_getidswift"("swift" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
SELECT "id"::integer FROM "bank" WHERE "swift" = "bank_getidswift"."swift" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "bank_getidsortcode"("sortcode" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
SELECT coalesce((SELECT "id" FROM "bank" WHERE replace("sortcode", '-', '') = replace("bank_getidsortcode"."sortcode", '-', '') ORDER BY "id" LIMIT 1), -1);
$$;

CREATE OR REPLACE FUNCTION "bank_list"() RETURNS SETOF "Bank" LANGUAGE sql AS $$
SELECT * FROM "Bank";
$$;

CREATE OR REPLACE FUNCTION "bank_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "bank" WHERE "id" = "bank_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "batchcode_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "batchcode" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "batchcode_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "BatchCode" LANGUAGE sql AS $$
SELECT * FROM "BatchCode" WHERE "ID" = "batchcode_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "batchcode_getidbypaymentvalueid"("id" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT "id"::integer FROM "batchcode" WHERE "id" = "batchcode_getidbypaymentvalueid"."id" LIMIT 1;
$$;

-- The batch codes of a BatchCode.BatchTypes (None: every type); system codes only with showsystem.
CREATE OR REPLACE FUNCTION "batchcode_list"("showsystem" boolean DEFAULT NULL, "batchtype" integer DEFAULT NULL) RETURNS SETOF "BatchCode" LANGUAGE sql AS $$
SELECT * FROM "BatchCode" WHERE (coalesce("batchcode_list"."batchtype", 0) <= 0 OR "BatchTypeID" = "batchcode_list"."batchtype")
    AND (coalesce("batchcode_list"."showsystem", false) OR NOT coalesce("IsSystem", false));
$$;

CREATE OR REPLACE FUNCTION "batchcode_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "batchcode" WHERE "id" = "batchcode_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "batchcode_updatebyid"("id" integer DEFAULT NULL, "code" text DEFAULT NULL, "description" text DEFAULT NULL, "issystem" boolean DEFAULT NULL, "analysiscode" text DEFAULT NULL, "batchtypeid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "batchcode" SET "code" = "batchcode_updatebyid"."code", "description" = "batchcode_updatebyid"."description", "issystem" = "batchcode_updatebyid"."issystem", "analysiscode" = "batchcode_updatebyid"."analysiscode", "batchtypeid" = "batchcode_updatebyid"."batchtypeid" WHERE "id" = "batchcode_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "batchitems_getbyid"("batchid" integer DEFAULT NULL) RETURNS SETOF "BatchItems" LANGUAGE sql AS $$
SELECT * FROM "BatchItems" WHERE "BatchID" = "batchitems_getbyid"."batchid";
$$;

CREATE OR REPLACE FUNCTION "batch_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Batch" LANGUAGE sql AS $$
SELECT * FROM "Batch" WHERE "ID" = "batch_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "batch_listbyagency"("agencyid" integer DEFAULT NULL) RETURNS SETOF "Batch" LANGUAGE sql AS $$
SELECT * FROM "Batch" WHERE "AgencyID" = "batch_listbyagency"."agencyid" ORDER BY "ID";
$$;

CREATE OR REPLACE FUNCTION "cabin_getbyagencyid"("agencyid" integer DEFAULT NULL) RETURNS SETOF "Cabin" LANGUAGE sql AS $$
SELECT * FROM "Cabin" WHERE "AgencyID" = "cabin_getbyagencyid"."agencyid" ORDER BY "Name";
$$;

CREATE OR REPLACE FUNCTION "cabin_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Cabin" LANGUAGE sql AS $$
SELECT * FROM "Cabin" WHERE "ID" = "cabin_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "calendar_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "calendar" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "calendar_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Calendar" LANGUAGE sql AS $$
SELECT * FROM "Calendar" WHERE "ID" = "calendar_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "calendar_getpaymentvalues"("contractorpaymentid" integer DEFAULT NULL) RETURNS TABLE("HolidayAccrued" numeric, "HolidayTaken" numeric) LANGUAGE sql AS $$
SELECT coalesce(p."noofunits", 0) * coalesce(c."holidayaccrual", 0),
    coalesce((SELECT sum(l."units") FROM "calendar" l WHERE l."contractid" = p."contractid" AND l."leaveid" IS NOT NULL
        AND l."startdatetime" <= coalesce(p."valuedate", p."paydate", now())), 0)
    - coalesce((SELECT sum(o."holidaytaken") FROM "contractorpayment" o WHERE o."contractid" = p."contractid" AND o."id" < p."id"), 0)
FROM "contractorpayment" p LEFT JOIN "contract" c ON c."id" = p."contractid" WHERE p."id" = "calendar_getpaymentvalues"."contractorpaymentid";
$$;

CREATE OR REPLACE FUNCTION "calendar_gettotals"("contractid" integer DEFAULT NULL) RETURNS SETOF "Calendar" LANGUAGE sql AS $$
SELECT * FROM "Calendar" WHERE ("calendar_gettotals"."contractid" IS NULL OR "calendar_gettotals"."contractid" <= 0 OR "ContractID" = "calendar_gettotals"."contractid");
$$;

CREATE OR REPLACE FUNCTION "calendar_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "calendar" WHERE "id" = "calendar_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "calendar_updatebyid"("id" integer DEFAULT NULL, "contractid" integer DEFAULT NULL, "startdatetime" timestamp DEFAULT NULL, "enddatetime" timestamp DEFAULT NULL, "leaveid" integer DEFAULT NULL, "description" text DEFAULT NULL, "units" numeric DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "calendar" SET "contractid" = "calendar_updatebyid"."contractid", "startdatetime" = "calendar_updatebyid"."startdatetime", "enddatetime" = "calendar_updatebyid"."enddatetime", "leaveid" = "calendar_updatebyid"."leaveid", "description" = "calendar_updatebyid"."description", "units" = "calendar_updatebyid"."units" WHERE "id" = "calendar_updatebyid"."id";
$$;

-- A contractor chart's rows (ChartCust names the function): the days of the contractor's bookings by booking type.
CREATE OR REPLACE FUNCTION "chart_contractor_daysbybookingtype"("contractorid" integer DEFAULT NULL) RETURNS TABLE("Description" text, "Count" integer) LANGUAGE sql AS $$
SELECT i."name", sum(s."enddate"::date - s."startdate"::date + 1)::integer FROM "schedule" s JOIN "scheduleitem" i ON i."id" = s."scheduleitemid"
WHERE s."contractorid" = "chart_contractor_daysbybookingtype"."contractorid" GROUP BY i."name" ORDER BY i."name";
$$;

-- A contractor chart's rows: the contractor's net pay by month of its pay date (else value date, else its timesheet's pay date).
CREATE OR REPLACE FUNCTION "chart_contractor_netpaybymonth"("contractorid" integer DEFAULT NULL) RETURNS TABLE("Description" text, "Count" integer) LANGUAGE sql AS $$
SELECT to_char(m."month", 'Mon YYYY'), round(sum(p."net"))::integer FROM "contractorpayment" p LEFT JOIN "timesheet" t ON t."id" = p."timesheetid"
CROSS JOIN LATERAL (SELECT date_trunc('month', coalesce(p."paydate", p."valuedate", t."paydate")) AS "month") m
WHERE p."contractorid" = "chart_contractor_netpaybymonth"."contractorid" AND m."month" IS NOT NULL GROUP BY m."month" ORDER BY m."month";
$$;

CREATE OR REPLACE FUNCTION "chartcust_agency_availlist"() RETURNS TABLE("ID" integer, "Name" text) LANGUAGE sql AS $$
SELECT "id", "name" FROM "chartcust" WHERE coalesce("isagency", false) AND NOT coalesce("displayed", false) ORDER BY "id";
$$;

CREATE OR REPLACE FUNCTION "chartcust_agency_displist"() RETURNS TABLE("ID" integer, "Name" text) LANGUAGE sql AS $$
SELECT "id", "name" FROM "chartcust" WHERE coalesce("isagency", false) AND coalesce("displayed", false) ORDER BY "id";
$$;

CREATE OR REPLACE FUNCTION "chartcust_contractor_availlist"() RETURNS TABLE("ID" integer, "Name" text) LANGUAGE sql AS $$
SELECT "id", "name" FROM "chartcust" WHERE NOT coalesce("isagency", false) AND NOT coalesce("displayed", false) ORDER BY "id";
$$;

CREATE OR REPLACE FUNCTION "chartcust_contractor_displist"() RETURNS TABLE("ID" integer, "Name" text) LANGUAGE sql AS $$
SELECT "id", "name" FROM "chartcust" WHERE NOT coalesce("isagency", false) AND coalesce("displayed", false) ORDER BY "id";
$$;

CREATE OR REPLACE FUNCTION "charterguest_add"("charterid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
-- A new guest's passport dates default to the day it is added, as the documents form reads them.
INSERT INTO "charterguest" ("charterid", "passportissuedate", "passportexpirydate") VALUES ("charterguest_add"."charterid", now()::date, now()::date) RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "charterguest_getbycharterid"("charterid" integer DEFAULT NULL) RETURNS SETOF "CharterGuest" LANGUAGE sql AS $$
SELECT * FROM "CharterGuest" WHERE "CharterID" = "charterguest_getbycharterid"."charterid";
$$;

CREATE OR REPLACE FUNCTION "charterguest_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "CharterGuest" LANGUAGE sql AS $$
SELECT * FROM "CharterGuest" WHERE "ID" = "charterguest_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "charterguest_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "charterguest" WHERE "id" = "charterguest_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "charterguest_updatebyid"("id" integer DEFAULT NULL, "name" text DEFAULT NULL, "telephone" text DEFAULT NULL, "notes" text DEFAULT NULL, "email" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "charterguest" SET "name" = "charterguest_updatebyid"."name", "telephone" = "charterguest_updatebyid"."telephone", "notes" = "charterguest_updatebyid"."notes", "email" = "charterguest_updatebyid"."email" WHERE "id" = "charterguest_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "charterguest_updatedocuments"("id" integer DEFAULT NULL, "passportnumber" text DEFAULT NULL, "passportissuingoffice" text DEFAULT NULL, "passportcountryofissue" text DEFAULT NULL, "passportissuedate" timestamp DEFAULT NULL, "passportexpirydate" timestamp DEFAULT NULL, "documentname1" text DEFAULT NULL, "documentname2" text DEFAULT NULL, "documentname3" text DEFAULT NULL, "documentname4" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "charterguest" SET "passportnumber" = "charterguest_updatedocuments"."passportnumber", "passportissuingoffice" = "charterguest_updatedocuments"."passportissuingoffice", "passportcountryofissue" = "charterguest_updatedocuments"."passportcountryofissue", "passportissuedate" = "charterguest_updatedocuments"."passportissuedate", "passportexpirydate" = "charterguest_updatedocuments"."passportexpirydate", "documentname1" = "charterguest_updatedocuments"."documentname1", "documentname2" = "charterguest_updatedocuments"."documentname2", "documentname3" = "charterguest_updatedocuments"."documentname3", "documentname4" = "charterguest_updatedocuments"."documentname4" WHERE "id" = "charterguest_updatedocuments"."id";
$$;

CREATE OR REPLACE FUNCTION "charter_add"("surname" text DEFAULT NULL, "id" integer DEFAULT NULL, "charterer" text DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "charter" ("surname", "charterer") VALUES ("charter_add"."surname", "charter_add"."charterer") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "charter_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Charter" LANGUAGE sql AS $$
SELECT * FROM "Charter" WHERE "ID" = "charter_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "charter_getcountbyname"("surname" text DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "charter" WHERE "surname" ILIKE "charter_getcountbyname"."surname" || '%';
$$;

-- With the agency's name, which the charter list shows.
CREATE OR REPLACE FUNCTION "charter_list"() RETURNS TABLE("ID" integer, "Surname" text, "Charterer" text, "Reference" text, "StartDate" timestamp, "EndDate" timestamp, "AgencyID" integer,
    "Forename" text, "Address" text, "Town" text, "County" text, "Postcode" text, "Country" text, "Agency" text) LANGUAGE sql AS $$
SELECT c.*, a."name" FROM "Charter" c LEFT JOIN "agency" a ON a."id" = c."AgencyID";
$$;

CREATE OR REPLACE FUNCTION "charter_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "charterguest" WHERE "charterid" = "charter_removebyid"."id";
DELETE FROM "charter" WHERE "id" = "charter_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "charter_updatebyid"("id" integer DEFAULT NULL, "reference" text DEFAULT NULL, "surname" text DEFAULT NULL, "forename" text DEFAULT NULL, "address" text DEFAULT NULL, "town" text DEFAULT NULL, "county" text DEFAULT NULL, "postcode" text DEFAULT NULL, "country" text DEFAULT NULL, "startdate" timestamp DEFAULT NULL, "enddate" timestamp DEFAULT NULL, "agencyid" integer DEFAULT NULL, "charterer" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "charter" SET "reference" = "charter_updatebyid"."reference", "surname" = "charter_updatebyid"."surname", "forename" = "charter_updatebyid"."forename", "address" = "charter_updatebyid"."address", "town" = "charter_updatebyid"."town", "county" = "charter_updatebyid"."county", "postcode" = "charter_updatebyid"."postcode", "country" = "charter_updatebyid"."country", "startdate" = "charter_updatebyid"."startdate", "enddate" = "charter_updatebyid"."enddate", "agencyid" = "charter_updatebyid"."agencyid", "charterer" = "charter_updatebyid"."charterer" WHERE "id" = "charter_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "clientcontactlink_add"("contactid" integer DEFAULT NULL, "clientid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "clientcontactlink" ("contactid", "clientid") VALUES ("clientcontactlink_add"."contactid", "clientcontactlink_add"."clientid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "clientcontactlink_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "ClientContactLink" LANGUAGE sql AS $$
SELECT * FROM "ClientContactLink" WHERE "ID" = "clientcontactlink_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "clientcontactlink_iscontactinclient"("contactid" integer DEFAULT NULL, "clientid" integer DEFAULT NULL, "result" boolean DEFAULT NULL) RETURNS TABLE("Result" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "clientcontactlink" WHERE "contactid" = "clientcontactlink_iscontactinclient"."contactid" AND "clientid" = "clientcontactlink_iscontactinclient"."clientid");
$$;

CREATE OR REPLACE FUNCTION "clientcontactlink_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "clientcontactlink" WHERE "id" = "clientcontactlink_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "client_add"("id" integer DEFAULT NULL, "name" text DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "client" ("name") VALUES ("client_add"."name") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "client_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Client" LANGUAGE sql AS $$
SELECT * FROM "Client" WHERE "ID" = "client_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "client_list"() RETURNS SETOF "Client" LANGUAGE sql AS $$
SELECT * FROM "Client";
$$;

CREATE OR REPLACE FUNCTION "client_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "client" WHERE "id" = "client_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "client_updatebyid"("id" integer DEFAULT NULL, "reference" text DEFAULT NULL, "name" text DEFAULT NULL, "address" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "client" SET "reference" = "client_updatebyid"."reference", "name" = "client_updatebyid"."name", "address" = "client_updatebyid"."address" WHERE "id" = "client_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "code_getbankcount"("id" integer DEFAULT NULL, "totalcount" integer DEFAULT NULL) RETURNS TABLE("TotalCount" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractor" WHERE "bankid" = "code_getbankcount"."id";
$$;

CREATE OR REPLACE FUNCTION "code_getbydescription"("type" text DEFAULT NULL, "description" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
-- Codes are saved with the type in capitals and looked up by the CodeTypes name (CRecord): matched ignoring case, as SQL Server compares.
SELECT "id"::integer FROM "code" WHERE upper("type") = upper("code_getbydescription"."type") AND lower("description") = lower("code_getbydescription"."description") ORDER BY "id" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "code_getbysystem"("type" text DEFAULT NULL, "issystem" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
SELECT "id"::integer FROM "code" WHERE upper("type") = upper("code_getbysystem"."type") AND coalesce("issystem", 0) = "code_getbysystem"."issystem"::integer LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "code_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "code" WHERE "id" = "code_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contact_add"("lastname" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "contact" ("lastname") VALUES ("contact_add"."lastname") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "contact_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Contact" LANGUAGE sql AS $$
SELECT * FROM "Contact" WHERE "ID" = "contact_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contact_getidbyname"("lastname" text DEFAULT NULL, "agencyid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
SELECT c."id" FROM "contact" c WHERE c."lastname" = "contact_getidbyname"."lastname"
  AND (coalesce("contact_getidbyname"."agencyid", 0) <= 0 OR EXISTS (SELECT 1 FROM "agencycontactlink" l WHERE l."contactid" = c."id" AND l."agencyid" = "contact_getidbyname"."agencyid")) ORDER BY c."id" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "contact_list"() RETURNS SETOF "Contact" LANGUAGE sql AS $$
SELECT * FROM "Contact";
$$;

-- The agency's contacts, with the role and the town of the address that the agency's contact grid shows.
CREATE OR REPLACE FUNCTION "contact_listbyagency"("agencyid" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "LastName" text, "FirstName" text, "Telephone" text, "Fax" text, "Mobile" text,
    "Email" text, "Branch" text, "Company" text, "AddressID" integer, "RoleID" integer, "Role" text, "Location" text) LANGUAGE sql AS $$
SELECT c.*, r."description", a."town" FROM "Contact" c JOIN "agencycontactlink" l ON l."contactid" = c."ID" LEFT JOIN "code" r ON r."id" = c."RoleID" LEFT JOIN "address" a ON a."id" = c."AddressID"
WHERE l."agencyid" = "contact_listbyagency"."agencyid" ORDER BY c."ID";
$$;

CREATE OR REPLACE FUNCTION "contact_listbyclient"("clientid" integer DEFAULT NULL) RETURNS SETOF "Contact" LANGUAGE sql AS $$
SELECT c.* FROM "Contact" c JOIN "clientcontactlink" l ON l."contactid" = c."ID" WHERE l."clientid" = "contact_listbyclient"."clientid";
$$;

CREATE OR REPLACE FUNCTION "contact_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "contact" WHERE "id" = "contact_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contact_updatebyid"("id" integer DEFAULT NULL, "roleid" integer DEFAULT NULL, "lastname" text DEFAULT NULL, "firstname" text DEFAULT NULL, "telephone" text DEFAULT NULL, "fax" text DEFAULT NULL, "mobile" text DEFAULT NULL, "email" text DEFAULT NULL, "branch" text DEFAULT NULL, "company" text DEFAULT NULL, "addressid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contact" SET "roleid" = "contact_updatebyid"."roleid", "lastname" = "contact_updatebyid"."lastname", "firstname" = "contact_updatebyid"."firstname", "telephone" = "contact_updatebyid"."telephone", "fax" = "contact_updatebyid"."fax", "mobile" = "contact_updatebyid"."mobile", "email" = "contact_updatebyid"."email", "branch" = "contact_updatebyid"."branch", "company" = "contact_updatebyid"."company", "addressid" = "contact_updatebyid"."addressid" WHERE "id" = "contact_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractcustomname_list"() RETURNS SETOF "ContractCustomName" LANGUAGE sql AS $$
SELECT * FROM "ContractCustomName";
$$;

CREATE OR REPLACE FUNCTION "contractcustomname_update"("params" jsonb DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractcustomname" SET ("customtab", "custom01tab", "custom02tab", "custom03tab", "userfield01", "userfield02", "userfield03", "userfield04", "userfield05", "userfield06", "userfield07", "userfield08", "userfield09", "userfield10", "userfield11", "userfield12", "userfield13", "userfield14", "userfield15", "userfield16", "userfield17", "userfield18", "userfield19", "userfield20", "userfield21", "userfield22", "userfield23", "userfield24", "userfield25", "userfield26", "userfield27", "userfield28", "userfield29", "userfield30", "uservalue01", "uservalue02", "uservalue03", "uservalue04", "uservalue05", "uservalue06", "uservalue07", "uservalue08", "uservalue09", "uservalue10", "uservalue11", "uservalue12", "uservalue13", "uservalue14", "uservalue15", "uservalue16", "uservalue17", "uservalue18", "uservalue19", "uservalue20", "uservalue21", "uservalue22", "uservalue23", "uservalue24", "uservalue25", "uservalue26", "uservalue27", "uservalue28", "uservalue29", "uservalue30", "userdate01", "userdate02", "userdate03", "userdate04", "userdate05", "userdate06", "userdate07", "userdate08", "userdate09", "userdate10", "userdate11", "userdate12", "userdate13", "userdate14", "userdate15", "userdate16", "userdate17", "userdate18", "userdate19", "userdate20", "userdate21", "userdate22", "userdate23", "userdate24", "userdate25", "userdate26", "userdate27", "userdate28", "userdate29", "userdate30", "userflag01", "userflag02", "userflag03", "userflag04", "userflag05", "userflag06", "userflag07", "userflag08", "userflag09", "userflag10", "userflag11", "userflag12", "userflag13", "userflag14", "userflag15", "userflag16", "userflag17", "userflag18", "userflag19", "userflag20", "userflag21", "userflag22", "userflag23", "userflag24", "userflag25", "userflag26", "userflag27", "userflag28", "userflag29", "userflag30") = (SELECT r."customtab", r."custom01tab", r."custom02tab", r."custom03tab", r."userfield01", r."userfield02", r."userfield03", r."userfield04", r."userfield05", r."userfield06", r."userfield07", r."userfield08", r."userfield09", r."userfield10", r."userfield11", r."userfield12", r."userfield13", r."userfield14", r."userfield15", r."userfield16", r."userfield17", r."userfield18", r."userfield19", r."userfield20", r."userfield21", r."userfield22", r."userfield23", r."userfield24", r."userfield25", r."userfield26", r."userfield27", r."userfield28", r."userfield29", r."userfield30", r."uservalue01", r."uservalue02", r."uservalue03", r."uservalue04", r."uservalue05", r."uservalue06", r."uservalue07", r."uservalue08", r."uservalue09", r."uservalue10", r."uservalue11", r."uservalue12", r."uservalue13", r."uservalue14", r."uservalue15", r."uservalue16", r."uservalue17", r."uservalue18", r."uservalue19", r."uservalue20", r."uservalue21", r."uservalue22", r."uservalue23", r."uservalue24", r."uservalue25", r."uservalue26", r."uservalue27", r."uservalue28", r."uservalue29", r."uservalue30", r."userdate01", r."userdate02", r."userdate03", r."userdate04", r."userdate05", r."userdate06", r."userdate07", r."userdate08", r."userdate09", r."userdate10", r."userdate11", r."userdate12", r."userdate13", r."userdate14", r."userdate15", r."userdate16", r."userdate17", r."userdate18", r."userdate19", r."userdate20", r."userdate21", r."userdate22", r."userdate23", r."userdate24", r."userdate25", r."userdate26", r."userdate27", r."userdate28", r."userdate29", r."userdate30", r."userflag01", r."userflag02", r."userflag03", r."userflag04", r."userflag05", r."userflag06", r."userflag07", r."userflag08", r."userflag09", r."userflag10", r."userflag11", r."userflag12", r."userflag13", r."userflag14", r."userflag15", r."userflag16", r."userflag17", r."userflag18", r."userflag19", r."userflag20", r."userflag21", r."userflag22", r."userflag23", r."userflag24", r."userflag25", r."userflag26", r."userflag27", r."userflag28", r."userflag29", r."userflag30" FROM jsonb_populate_record(NULL::"contractcustomname", "contractcustomname_update"."params") r);
$$;

-- Leave of one contractor (or of one contract) between two dates, by the scheduler items' accrue and take flags:
-- days accrue at the booking's rate (else the contract's), adjustments count on their start date, flights are counted.
CREATE OR REPLACE FUNCTION "contractorcalendar_computeleave"("contractorid" integer, "contractid" integer, "fromdate" timestamp, "todate" timestamp)
RETURNS TABLE("Accrued" numeric, "Taken" numeric, "Adjustment" numeric, "ShoreAccrued" numeric, "ShoreTaken" numeric, "Flights" numeric) LANGUAGE sql AS $$
SELECT coalesce(sum(d."days" * coalesce(s."holidayaccrualrate", k."holidayaccrual", 0)) FILTER (WHERE i."doesaccrue"), 0),
    coalesce(sum(d."days") FILTER (WHERE i."doestake"), 0),
    coalesce(sum(coalesce(s."holidayadjustment", 0)) FILTER (WHERE (coalesce(i."leaveadjustment", false) OR coalesce(s."isadjustment", false)) AND s."startdate" BETWEEN "contractorcalendar_computeleave"."fromdate" AND "contractorcalendar_computeleave"."todate"), 0),
    coalesce(sum(d."days" * coalesce(s."shoreleaveaccrualrate", k."shoreleaveaccrual", 0)) FILTER (WHERE i."doesaccrueshore"), 0),
    coalesce(sum(d."days") FILTER (WHERE i."doestakeshore"), 0),
    (count(*) FILTER (WHERE i."isflight" AND s."startdate" BETWEEN "contractorcalendar_computeleave"."fromdate" AND "contractorcalendar_computeleave"."todate"))::numeric
FROM "schedule" s LEFT JOIN "scheduleitem" i ON i."id" = s."scheduleitemid"
LEFT JOIN "contract" k ON k."id" = coalesce(s."contractid", "contractorcalendar_computeleave"."contractid", (SELECT max(x."id") FROM "contract" x WHERE x."contractorid" = s."contractorid"))
CROSS JOIN LATERAL (SELECT greatest(0, least(s."enddate", "contractorcalendar_computeleave"."todate")::date - greatest(s."startdate", "contractorcalendar_computeleave"."fromdate")::date + 1)::numeric AS "days") d
WHERE s."contractorid" = "contractorcalendar_computeleave"."contractorid"
  AND ("contractorcalendar_computeleave"."contractid" IS NULL OR s."contractid" IS NULL OR s."contractid" = "contractorcalendar_computeleave"."contractid");
$$;

-- Crew of a rank (any rank when null) booked on the day: contractors of the agency and department with a booking that is no leave.
CREATE OR REPLACE FUNCTION "contractorcalendar_crewonday"("agencyid" integer, "departmentid" integer, "rankid" integer, "day" date) RETURNS integer LANGUAGE sql AS $$
SELECT count(DISTINCT c."id")::integer FROM "schedule" s JOIN "contractor" c ON c."id" = s."contractorid" LEFT JOIN "scheduleitem" i ON i."id" = s."scheduleitemid" LEFT JOIN "rank" r ON r."id" = c."rankid"
WHERE "contractorcalendar_crewonday"."day" BETWEEN s."startdate"::date AND s."enddate"::date AND NOT coalesce(i."doestake", false) AND NOT coalesce(i."doestakeshore", false)
  AND (coalesce("contractorcalendar_crewonday"."agencyid", 0) <= 0 OR coalesce(s."agencyid", c."agencyid") = "contractorcalendar_crewonday"."agencyid")
  AND (coalesce("contractorcalendar_crewonday"."departmentid", 0) <= 0 OR coalesce(c."departmentid", r."departmentid") = "contractorcalendar_crewonday"."departmentid")
  AND ("contractorcalendar_crewonday"."rankid" IS NULL OR c."rankid" = "contractorcalendar_crewonday"."rankid");
$$;

CREATE OR REPLACE FUNCTION "contractpayrate_listcurrentbycontractid"("contractid" integer DEFAULT NULL, "contractorid" integer DEFAULT NULL, "date" timestamp DEFAULT NULL) RETURNS SETOF "ContractPayRate" LANGUAGE sql AS $$
SELECT * FROM "ContractPayRate" WHERE "ContractID" = "contractpayrate_listcurrentbycontractid"."contractid"
    AND ("StartDate" IS NULL OR "contractpayrate_listcurrentbycontractid"."date" IS NULL OR "StartDate" <= "contractpayrate_listcurrentbycontractid"."date");
$$;

CREATE OR REPLACE FUNCTION "contractscheme_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "contractscheme" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "contractscheme_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "ContractScheme" LANGUAGE sql AS $$
SELECT * FROM "ContractScheme" WHERE "ID" = "contractscheme_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractscheme_list"("contractid" integer DEFAULT NULL) RETURNS SETOF "ContractScheme" LANGUAGE sql AS $$
SELECT * FROM "ContractScheme" WHERE ("contractscheme_list"."contractid" IS NULL OR "contractscheme_list"."contractid" <= 0 OR "ContractID" = "contractscheme_list"."contractid");
$$;

CREATE OR REPLACE FUNCTION "contractscheme_listbycontractor"("contractorid" integer DEFAULT NULL) RETURNS SETOF "ContractScheme" LANGUAGE sql AS $$
SELECT s.* FROM "ContractScheme" s JOIN "contract" c ON c."id" = s."ContractID" WHERE c."contractorid" = "contractscheme_listbycontractor"."contractorid";
$$;

CREATE OR REPLACE FUNCTION "contractscheme_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "contractscheme" WHERE "id" = "contractscheme_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractscheme_updatebyid"("id" integer DEFAULT NULL, "contractid" integer DEFAULT NULL, "schemetemplateid" integer DEFAULT NULL, "name" text DEFAULT NULL, "provider" text DEFAULT NULL, "employeecontribution" numeric DEFAULT NULL, "employeecontributionispercentage" boolean DEFAULT NULL, "employercontribution" numeric DEFAULT NULL, "employercontributionispercentage" boolean DEFAULT NULL, "startdate" timestamp DEFAULT NULL, "enddate" timestamp DEFAULT NULL, "employerpaysboth" boolean DEFAULT NULL, "employeebatchcodeid" integer DEFAULT NULL, "employerbatchcodeid" integer DEFAULT NULL, "note" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractscheme" SET "contractid" = "contractscheme_updatebyid"."contractid", "schemetemplateid" = "contractscheme_updatebyid"."schemetemplateid", "name" = "contractscheme_updatebyid"."name", "provider" = "contractscheme_updatebyid"."provider", "employeecontribution" = "contractscheme_updatebyid"."employeecontribution", "employeecontributionispercentage" = "contractscheme_updatebyid"."employeecontributionispercentage", "employercontribution" = "contractscheme_updatebyid"."employercontribution", "employercontributionispercentage" = "contractscheme_updatebyid"."employercontributionispercentage", "startdate" = "contractscheme_updatebyid"."startdate", "enddate" = "contractscheme_updatebyid"."enddate", "employerpaysboth" = "contractscheme_updatebyid"."employerpaysboth", "employeebatchcodeid" = "contractscheme_updatebyid"."employeebatchcodeid", "employerbatchcodeid" = "contractscheme_updatebyid"."employerbatchcodeid", "note" = "contractscheme_updatebyid"."note" WHERE "id" = "contractscheme_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contract_add"("contractorid" integer DEFAULT NULL, "id" integer DEFAULT NULL, "billagency" boolean DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "contract" ("contractorid", "billagency") VALUES ("contract_add"."contractorid", "contract_add"."billagency") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "contract_doesreferenceexist"("id" integer DEFAULT NULL, "reference" text DEFAULT NULL, "result" boolean DEFAULT NULL) RETURNS TABLE("Result" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "contract" WHERE "reference" = "contract_doesreferenceexist"."reference" AND "id" IS DISTINCT FROM "contract_doesreferenceexist"."id");
$$;

CREATE OR REPLACE FUNCTION "contract_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Contract" LANGUAGE sql AS $$
SELECT * FROM "Contract" WHERE "ID" = "contract_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contract_getcountbyagencyid"("agencyid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contract" WHERE "agencyid" = "contract_getcountbyagencyid"."agencyid";
$$;

CREATE OR REPLACE FUNCTION "contract_getcountbyclientid"("clientid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contract" WHERE "clientid" = "contract_getcountbyclientid"."clientid";
$$;

CREATE OR REPLACE FUNCTION "contract_listbycontractor"("contractorid" integer DEFAULT NULL, "hideexpired" boolean DEFAULT NULL, "hidenonactive" boolean DEFAULT NULL) RETURNS SETOF "Contract" LANGUAGE sql AS $$
SELECT * FROM "Contract" WHERE "ContractorID" = "contract_listbycontractor"."contractorid"
  AND (NOT coalesce("contract_listbycontractor"."hideexpired", false) OR "EndDate" IS NULL OR "EndDate" >= now()::date)
  -- A contractor with no status code counts as active.
  AND (NOT coalesce("contract_listbycontractor"."hidenonactive", false)
      OR coalesce((SELECT "description" FROM "code" WHERE "id" = (SELECT "statusid" FROM "contractor" WHERE "id" = "contract_listbycontractor"."contractorid")), 'Active') ILIKE 'Active') ORDER BY "StartDate";
$$;

CREATE OR REPLACE FUNCTION "contract_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "contract" WHERE "id" = "contract_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contract_updatebyid"("params" jsonb DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contract" SET ("reference", "startdate", "enddate", "firstpaydate", "agencyid", "agencycontactid", "clientid", "payschemeid", "payfrequencyid", "role", "exemptfromvat", "payrateschemeid", "adminfee", "isadminfeefixedvalue", "billagency", "currencyid", "calculatedtax", "calculatedni", "calculatednier", "isstudent", "payeamount", "payeamountfixedvalue", "niadmin", "digitalsignatureenvelopeid", "voyagecontract", "portofembarkation", "portofdisembarkation", "disembarkationinstructions", "noticeperoid", "leaveentitlement", "medicalcover", "documentname", "documentblob", "repatriation", "notes", "comments", "contracttypeid", "contractstartdate", "contractenddate", "userfield4", "userfield5", "userfield6", "userfield7", "userfield8", "userfield9", "userfield10", "userdate01", "userdate02", "userdate03", "userdate04", "userdate05", "userdate06", "userdate07", "userdate08", "userdate09", "userdate10", "uservalue01", "uservalue02", "uservalue03", "uservalue04", "uservalue05", "uservalue06", "uservalue07", "uservalue08", "uservalue09", "uservalue10", "userflag01", "userflag02", "userflag03", "userflag04", "userflag05", "userflag06", "userflag07", "userflag08", "userflag09", "userflag10", "usercustflag01", "usercustflag02", "usercustflag03", "usercustflag04", "usercustflag05", "usercustflag06", "usercustflag07", "usercustflag08", "usercustflag09", "usercustflag10", "usercustflag11", "usercustflag12", "usercustflag13", "usercustflag14", "usercustflag15", "usercustflag16", "usercustflag17", "usercustflag18", "usercustflag19", "usercustflag20", "usercustflag21", "usercustflag22", "usercustflag23", "usercustflag24", "usercustflag25", "usercustflag26", "usercustflag27", "usercustflag28", "usercustflag29", "usercustflag30", "usercustfield01", "usercustfield02", "usercustfield03", "usercustfield04", "usercustfield05", "usercustfield06", "usercustfield07", "usercustfield08", "usercustfield09", "usercustfield10", "usercustfield11", "usercustfield12", "usercustfield13", "usercustfield14", "usercustfield15", "usercustfield16", "usercustfield17", "usercustfield18", "usercustfield19", "usercustfield20", "usercustfield21", "usercustfield22", "usercustfield23", "usercustfield24", "usercustfield25", "usercustfield26", "usercustfield27", "usercustfield28", "usercustfield29", "usercustfield30", "usercustdate01", "usercustdate02", "usercustdate03", "usercustdate04", "usercustdate05", "usercustdate06", "usercustdate07", "usercustdate08", "usercustdate09", "usercustdate10", "usercustdate11", "usercustdate12", "usercustdate13", "usercustdate14", "usercustdate15", "usercustdate16", "usercustdate17", "usercustdate18", "usercustdate19", "usercustdate20", "usercustdate21", "usercustdate22", "usercustdate23", "usercustdate24", "usercustdate25", "usercustdate26", "usercustdate27", "usercustdate28", "usercustdate29", "usercustdate30", "usercustvalue01", "usercustvalue02", "usercustvalue03", "usercustvalue04", "usercustvalue05", "usercustvalue06", "usercustvalue07", "usercustvalue08", "usercustvalue09", "usercustvalue10", "usercustvalue11", "usercustvalue12", "usercustvalue13", "usercustvalue14", "usercustvalue15", "usercustvalue16", "usercustvalue17", "usercustvalue18", "usercustvalue19", "usercustvalue20", "usercustvalue21", "usercustvalue22", "usercustvalue23", "usercustvalue24", "usercustvalue25", "usercustvalue26", "usercustvalue27", "usercustvalue28", "usercustvalue29", "usercustvalue30", "payrollid", "holidaydays", "holidayaccrual", "holidayflightdays", "shoreleaveaccrual", "useshoreleave", "benefits", "activecontract", "expectedgrossrevenue", "isactive") = (SELECT r."reference", r."startdate", r."enddate", r."firstpaydate", r."agencyid", r."agencycontactid", r."clientid", r."payschemeid", r."payfrequencyid", r."role", r."exemptfromvat", r."payrateschemeid", r."adminfee", r."isadminfeefixedvalue", r."billagency", r."currencyid", r."calculatedtax", r."calculatedni", r."calculatednier", r."isstudent", r."payeamount", r."payeamountfixedvalue", r."niadmin", r."digitalsignatureenvelopeid", r."voyagecontract", r."portofembarkation", r."portofdisembarkation", r."disembarkationinstructions", r."noticeperoid", r."leaveentitlement", r."medicalcover", r."documentname", r."documentblob", r."repatriation", r."notes", r."comments", r."contracttypeid", r."contractstartdate", r."contractenddate", r."userfield4", r."userfield5", r."userfield6", r."userfield7", r."userfield8", r."userfield9", r."userfield10", r."userdate01", r."userdate02", r."userdate03", r."userdate04", r."userdate05", r."userdate06", r."userdate07", r."userdate08", r."userdate09", r."userdate10", r."uservalue01", r."uservalue02", r."uservalue03", r."uservalue04", r."uservalue05", r."uservalue06", r."uservalue07", r."uservalue08", r."uservalue09", r."uservalue10", r."userflag01", r."userflag02", r."userflag03", r."userflag04", r."userflag05", r."userflag06", r."userflag07", r."userflag08", r."userflag09", r."userflag10", r."usercustflag01", r."usercustflag02", r."usercustflag03", r."usercustflag04", r."usercustflag05", r."usercustflag06", r."usercustflag07", r."usercustflag08", r."usercustflag09", r."usercustflag10", r."usercustflag11", r."usercustflag12", r."usercustflag13", r."usercustflag14", r."usercustflag15", r."usercustflag16", r."usercustflag17", r."usercustflag18", r."usercustflag19", r."usercustflag20", r."usercustflag21", r."usercustflag22", r."usercustflag23", r."usercustflag24", r."usercustflag25", r."usercustflag26", r."usercustflag27", r."usercustflag28", r."usercustflag29", r."usercustflag30", r."usercustfield01", r."usercustfield02", r."usercustfield03", r."usercustfield04", r."usercustfield05", r."usercustfield06", r."usercustfield07", r."usercustfield08", r."usercustfield09", r."usercustfield10", r."usercustfield11", r."usercustfield12", r."usercustfield13", r."usercustfield14", r."usercustfield15", r."usercustfield16", r."usercustfield17", r."usercustfield18", r."usercustfield19", r."usercustfield20", r."usercustfield21", r."usercustfield22", r."usercustfield23", r."usercustfield24", r."usercustfield25", r."usercustfield26", r."usercustfield27", r."usercustfield28", r."usercustfield29", r."usercustfield30", r."usercustdate01", r."usercustdate02", r."usercustdate03", r."usercustdate04", r."usercustdate05", r."usercustdate06", r."usercustdate07", r."usercustdate08", r."usercustdate09", r."usercustdate10", r."usercustdate11", r."usercustdate12", r."usercustdate13", r."usercustdate14", r."usercustdate15", r."usercustdate16", r."usercustdate17", r."usercustdate18", r."usercustdate19", r."usercustdate20", r."usercustdate21", r."usercustdate22", r."usercustdate23", r."usercustdate24", r."usercustdate25", r."usercustdate26", r."usercustdate27", r."usercustdate28", r."usercustdate29", r."usercustdate30", r."usercustvalue01", r."usercustvalue02", r."usercustvalue03", r."usercustvalue04", r."usercustvalue05", r."usercustvalue06", r."usercustvalue07", r."usercustvalue08", r."usercustvalue09", r."usercustvalue10", r."usercustvalue11", r."usercustvalue12", r."usercustvalue13", r."usercustvalue14", r."usercustvalue15", r."usercustvalue16", r."usercustvalue17", r."usercustvalue18", r."usercustvalue19", r."usercustvalue20", r."usercustvalue21", r."usercustvalue22", r."usercustvalue23", r."usercustvalue24", r."usercustvalue25", r."usercustvalue26", r."usercustvalue27", r."usercustvalue28", r."usercustvalue29", r."usercustvalue30", r."payrollid", r."holidaydays", r."holidayaccrual", r."holidayflightdays", r."shoreleaveaccrual", r."useshoreleave", r."benefits", r."activecontract", r."expectedgrossrevenue", r."isactive" FROM jsonb_populate_record(NULL::"contract", (SELECT jsonb_object_agg(key, CASE WHEN value = '""' THEN 'null' ELSE value END) FROM jsonb_each("contract_updatebyid"."params"))) r) WHERE "id" = ("contract_updatebyid"."params"->>'id')::int;
$$;

-- The bookings of the contractors in the comma-separated list, with their item's colour.
CREATE OR REPLACE FUNCTION "contractorcalendar_getbycontractoridlist"("contractorids" text DEFAULT NULL) RETURNS SETOF "ScheduleWithColour" LANGUAGE sql AS $$
SELECT * FROM "ScheduleWithColour" WHERE "ContractorID"::text = ANY (string_to_array("contractorcalendar_getbycontractoridlist"."contractorids", ',')) ORDER BY "StartDate";
$$;

-- Two bookings of one contractor that overlap in the next six months; listofids (comma-separated) limits the contractors.
CREATE OR REPLACE FUNCTION "contractorcalendar_getconflicts"("listofids" text DEFAULT NULL) RETURNS TABLE("ContractorID" integer, "FirstStartDate" timestamp, "FirstEndDate" timestamp, "SecondStartDate" timestamp, "SecondEndDate" timestamp) LANGUAGE sql AS $$
SELECT a."contractorid", a."startdate", a."enddate", b."startdate", b."enddate" FROM "schedule" a JOIN "schedule" b ON b."contractorid" = a."contractorid" AND b."id" > a."id"
WHERE a."startdate"::date <= b."enddate"::date AND b."startdate"::date <= a."enddate"::date
  AND greatest(a."startdate", b."startdate") < now() + interval '6 months' AND least(a."enddate", b."enddate") >= current_date
  AND (coalesce("contractorcalendar_getconflicts"."listofids", '') = '' OR a."contractorid"::text = ANY (string_to_array("contractorcalendar_getconflicts"."listofids", ',')))
ORDER BY a."contractorid", a."startdate";
$$;

-- The crew planner's rows: the agency's own row, then the contractors on its contracts, by department, name start and
-- (days > 0) only those with no booking in the days from startdate.
CREATE OR REPLACE FUNCTION "contractorcalendar_getcontractorsbyagencyid"("agencyid" integer DEFAULT NULL, "departmentid" integer DEFAULT NULL, "forenames" text DEFAULT NULL, "surname" text DEFAULT NULL, "days" integer DEFAULT NULL, "startdate" timestamp DEFAULT NULL)
RETURNS TABLE("ID" integer, "ContractorID" integer, "ContractID" integer, "Forenames" text, "Surname" text, "Rank" text, "DepartmentID" integer, "IsAgency" boolean) LANGUAGE sql AS $$
SELECT a."id", 0, 0, a."name", ''::text, ''::text, 0, true FROM "agency" a WHERE a."id" = "contractorcalendar_getcontractorsbyagencyid"."agencyid"
UNION ALL
SELECT * FROM (SELECT DISTINCT ON (c."id") c."id", c."id", k."id", c."forenames", c."surname", r."name", coalesce(c."departmentid", r."departmentid"), false
    FROM "contractor" c JOIN "contract" k ON k."contractorid" = c."id" LEFT JOIN "rank" r ON r."id" = c."rankid"
    WHERE (coalesce("contractorcalendar_getcontractorsbyagencyid"."agencyid", 0) <= 0 OR k."agencyid" = "contractorcalendar_getcontractorsbyagencyid"."agencyid")
      AND (coalesce("contractorcalendar_getcontractorsbyagencyid"."departmentid", 0) <= 0 OR coalesce(c."departmentid", r."departmentid") = "contractorcalendar_getcontractorsbyagencyid"."departmentid")
      AND c."forenames" ILIKE coalesce("contractorcalendar_getcontractorsbyagencyid"."forenames", '') || '%' AND coalesce(c."surname", '') ILIKE coalesce("contractorcalendar_getcontractorsbyagencyid"."surname", '') || '%'
      AND (coalesce("contractorcalendar_getcontractorsbyagencyid"."days", 0) <= 0 OR NOT EXISTS (SELECT 1 FROM "schedule" s WHERE s."contractorid" = c."id"
          AND s."startdate" < "contractorcalendar_getcontractorsbyagencyid"."startdate" + make_interval(days => "contractorcalendar_getcontractorsbyagencyid"."days") AND s."enddate" >= "contractorcalendar_getcontractorsbyagencyid"."startdate"))
    ORDER BY c."id", k."id" DESC) l;
$$;

-- Leave totals for the summary forms: the month (from its first to the given day), the year to that day, and to date.
CREATE OR REPLACE FUNCTION "contractorcalendar_getleavetotalsbycontractid"("contractid" integer DEFAULT NULL, "day" integer DEFAULT NULL, "month" integer DEFAULT NULL, "year" integer DEFAULT NULL)
RETURNS TABLE("Forenames" text, "Surname" text, "HolidayDays" numeric, "HolidayFlightDays" numeric, "LeaveAdjustment" numeric, "LeaveAccruedToDate" numeric, "LeaveTakenToDate" numeric,
    "LeaveAccruedThisMonth" numeric, "LeaveTakenThisMonth" numeric, "LeaveAdjustmentThisMonth" numeric, "ShoreLeaveAccruedThisMonth" numeric, "ShoreLeaveTakenThisMonth" numeric, "FlightsTakenThisMonth" numeric,
    "LeaveAccruedThisYear" numeric, "LeaveTakenThisYear" numeric, "LeaveAdjustmentThisYear" numeric, "ShoreLeaveAccruedThisYear" numeric, "ShoreLeaveTakenThisYear" numeric, "FlightsTakenThisYear" numeric, "FlightsTakenThisContract" numeric) LANGUAGE sql AS $$
SELECT c."forenames", c."surname", coalesce(k."holidaydays", 0)::numeric, coalesce(k."holidayflightdays", 0)::numeric, t."Adjustment", t."Accrued", t."Taken",
    m."Accrued", m."Taken", m."Adjustment", m."ShoreAccrued", m."ShoreTaken", m."Flights", y."Accrued", y."Taken", y."Adjustment", y."ShoreAccrued", y."ShoreTaken", y."Flights", t."Flights"
FROM "contract" k JOIN "contractor" c ON c."id" = k."contractorid"
CROSS JOIN LATERAL (SELECT make_date("contractorcalendar_getleavetotalsbycontractid"."year", "contractorcalendar_getleavetotalsbycontractid"."month", 1)::timestamp AS "first",
    make_date("contractorcalendar_getleavetotalsbycontractid"."year", "contractorcalendar_getleavetotalsbycontractid"."month", "contractorcalendar_getleavetotalsbycontractid"."day")::timestamp AS "last") p
CROSS JOIN LATERAL "contractorcalendar_computeleave"(c."id", k."id", '-infinity', p."last") t
CROSS JOIN LATERAL "contractorcalendar_computeleave"(c."id", k."id", p."first", p."last") m
CROSS JOIN LATERAL "contractorcalendar_computeleave"(c."id", k."id", date_trunc('year', p."first"), p."last") y
WHERE k."id" = "contractorcalendar_getleavetotalsbycontractid"."contractid";
$$;

-- As by contract, for the contractor's latest contract (its leave from every booking of the contractor).
CREATE OR REPLACE FUNCTION "contractorcalendar_getleavetotalsbycontractorid"("contractorid" integer DEFAULT NULL, "day" integer DEFAULT NULL, "month" integer DEFAULT NULL, "year" integer DEFAULT NULL)
RETURNS TABLE("Forenames" text, "Surname" text, "HolidayDays" numeric, "HolidayFlightDays" numeric, "LeaveAdjustment" numeric, "LeaveAccruedToDate" numeric, "LeaveTakenToDate" numeric,
    "LeaveAccruedThisMonth" numeric, "LeaveTakenThisMonth" numeric, "LeaveAdjustmentThisMonth" numeric, "ShoreLeaveAccruedThisMonth" numeric, "ShoreLeaveTakenThisMonth" numeric, "FlightsTakenThisMonth" numeric,
    "LeaveAccruedThisYear" numeric, "LeaveTakenThisYear" numeric, "LeaveAdjustmentThisYear" numeric, "ShoreLeaveAccruedThisYear" numeric, "ShoreLeaveTakenThisYear" numeric, "FlightsTakenThisYear" numeric, "FlightsTakenThisContract" numeric) LANGUAGE sql AS $$
SELECT c."forenames", c."surname", coalesce(k."holidaydays", 0)::numeric, coalesce(k."holidayflightdays", 0)::numeric, t."Adjustment", t."Accrued", t."Taken",
    m."Accrued", m."Taken", m."Adjustment", m."ShoreAccrued", m."ShoreTaken", m."Flights", y."Accrued", y."Taken", y."Adjustment", y."ShoreAccrued", y."ShoreTaken", y."Flights", t."Flights"
FROM "contractor" c LEFT JOIN "contract" k ON k."id" = (SELECT max(x."id") FROM "contract" x WHERE x."contractorid" = c."id")
CROSS JOIN LATERAL (SELECT make_date("contractorcalendar_getleavetotalsbycontractorid"."year", "contractorcalendar_getleavetotalsbycontractorid"."month", 1)::timestamp AS "first",
    make_date("contractorcalendar_getleavetotalsbycontractorid"."year", "contractorcalendar_getleavetotalsbycontractorid"."month", "contractorcalendar_getleavetotalsbycontractorid"."day")::timestamp AS "last") p
CROSS JOIN LATERAL "contractorcalendar_computeleave"(c."id", NULL, '-infinity', p."last") t
CROSS JOIN LATERAL "contractorcalendar_computeleave"(c."id", NULL, p."first", p."last") m
CROSS JOIN LATERAL "contractorcalendar_computeleave"(c."id", NULL, date_trunc('year', p."first"), p."last") y
WHERE c."id" = "contractorcalendar_getleavetotalsbycontractorid"."contractorid";
$$;

-- The agency's ranks (one agencyrank row per crew member required) with fewer crew of that rank booked on the date.
CREATE OR REPLACE FUNCTION "contractorcalendar_getunfilledranks"("departmentid" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "date" timestamp DEFAULT NULL)
RETURNS TABLE("RankID" integer, "RankName" text, "DepartmentID" integer, "DepartmentName" text, "Required" integer, "OnBoard" integer) LANGUAGE sql AS $$
SELECT * FROM (SELECT r."id", r."name" AS "rankname", r."departmentid", d."name" AS "departmentname", count(*)::integer AS "required",
        "contractorcalendar_crewonday"("contractorcalendar_getunfilledranks"."agencyid", NULL, r."id", "contractorcalendar_getunfilledranks"."date"::date) AS "onboard"
    FROM "agencyrank" ar JOIN "rank" r ON r."id" = ar."rankid" LEFT JOIN "department" d ON d."id" = r."departmentid"
    WHERE ar."agencyid" = "contractorcalendar_getunfilledranks"."agencyid"
      AND (coalesce("contractorcalendar_getunfilledranks"."departmentid", 0) <= 0 OR r."departmentid" = "contractorcalendar_getunfilledranks"."departmentid")
    GROUP BY r."id", r."name", r."departmentid", d."name", r."priority") u
WHERE u."onboard" < u."required" ORDER BY u."departmentid", u."rankname";
$$;

CREATE OR REPLACE FUNCTION "contractorcommaccanalysiscode_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "contractorcommaccanalysiscode" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "contractorcommaccanalysiscode_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "ContractorCommAccAnalysisCode" LANGUAGE sql AS $$
SELECT * FROM "ContractorCommAccAnalysisCode" WHERE "ID" = "contractorcommaccanalysiscode_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorcommaccanalysiscode_getidbycommissionid"("id" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT "id"::integer FROM "contractorcommaccanalysiscode" WHERE "commissionid" = "contractorcommaccanalysiscode_getidbycommissionid"."id" ORDER BY "id" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "contractorcommaccanalysiscode_list"() RETURNS SETOF "ContractorCommAccAnalysisCode" LANGUAGE sql AS $$
SELECT * FROM "ContractorCommAccAnalysisCode";
$$;

CREATE OR REPLACE FUNCTION "contractorcommaccanalysiscode_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "contractorcommaccanalysiscode" WHERE "id" = "contractorcommaccanalysiscode_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorcommaccanalysiscode_updatebyid"("id" integer DEFAULT NULL, "commissionid" integer DEFAULT NULL, "analysiscode" text DEFAULT NULL, "isnegative" boolean DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractorcommaccanalysiscode" SET "commissionid" = "contractorcommaccanalysiscode_updatebyid"."commissionid", "analysiscode" = "contractorcommaccanalysiscode_updatebyid"."analysiscode", "isnegative" = "contractorcommaccanalysiscode_updatebyid"."isnegative" WHERE "id" = "contractorcommaccanalysiscode_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentaccountsanalysiscode_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "contractorpaymentaccountsanalysiscode" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentaccountsanalysiscode_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "ContractorPaymentAccountsAnalysisCode" LANGUAGE sql AS $$
SELECT * FROM "ContractorPaymentAccountsAnalysisCode" WHERE "ID" = "contractorpaymentaccountsanalysiscode_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentaccountsanalysiscode_getidbypaymentvalueid"("id" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT "id"::integer FROM "contractorpaymentaccountsanalysiscode" WHERE "paymentvalueid" = "contractorpaymentaccountsanalysiscode_getidbypaymentvalueid"."id" ORDER BY "id" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentaccountsanalysiscode_list"() RETURNS SETOF "ContractorPaymentAccountsAnalysisCode" LANGUAGE sql AS $$
SELECT * FROM "ContractorPaymentAccountsAnalysisCode";
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentaccountsanalysiscode_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "contractorpaymentaccountsanalysiscode" WHERE "id" = "contractorpaymentaccountsanalysiscode_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentaccountsanalysiscode_updatebyid"("id" integer DEFAULT NULL, "paymentvalueid" integer DEFAULT NULL, "analysiscode" text DEFAULT NULL, "isnegative" boolean DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractorpaymentaccountsanalysiscode" SET "paymentvalueid" = "contractorpaymentaccountsanalysiscode_updatebyid"."paymentvalueid", "analysiscode" = "contractorpaymentaccountsanalysiscode_updatebyid"."analysiscode", "isnegative" = "contractorpaymentaccountsanalysiscode_updatebyid"."isnegative" WHERE "id" = "contractorpaymentaccountsanalysiscode_updatebyid"."id";
$$;

-- An admin edit of a payment: its values before and after, who made it and when, and the payments whose year to date
-- values were run again.
CREATE OR REPLACE FUNCTION "contractorpaymentchangesaudit_add"("id" integer DEFAULT NULL, "grossnew" numeric DEFAULT NULL, "employeeninew" numeric DEFAULT NULL, "employerninew" numeric DEFAULT NULL, "netnew" numeric DEFAULT NULL, "totalsalarynew" text DEFAULT NULL, "nivalueinbasenew" text DEFAULT NULL, "niadmininbasenew" numeric DEFAULT NULL, "niinbasenew" numeric DEFAULT NULL, "grossinbasenew" numeric DEFAULT NULL,
    "grossold" numeric DEFAULT NULL, "employeeniold" numeric DEFAULT NULL, "employerniold" numeric DEFAULT NULL, "netold" numeric DEFAULT NULL, "totalsalaryold" text DEFAULT NULL, "nivalueinbaseold" text DEFAULT NULL, "niadmininbaseold" numeric DEFAULT NULL, "niinbaseold" numeric DEFAULT NULL, "grossinbaseold" numeric DEFAULT NULL,
    "userid" integer DEFAULT NULL, "eventtime" text DEFAULT NULL, "qualificationdocdeleted" boolean DEFAULT NULL, "affectedcontractorpayments" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "contractorpaymentchangesaudit" ("contractorpaymentid", "grossnew", "employeeninew", "employerninew", "netnew", "totalsalarynew", "nivalueinbasenew", "niadmininbasenew", "niinbasenew", "grossinbasenew",
    "grossold", "employeeniold", "employerniold", "netold", "totalsalaryold", "nivalueinbaseold", "niadmininbaseold", "niinbaseold", "grossinbaseold", "userid", "eventtime", "qualificationdocdeleted", "affectedcontractorpayments")
VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23);
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentline_add"("contractorpaymentid" integer DEFAULT NULL, "retainedvalue" numeric DEFAULT NULL, "bankaccountid" integer DEFAULT NULL, "value" numeric DEFAULT NULL, "chapsline" boolean DEFAULT NULL, "fasterline" boolean DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "contractorpaymentline" ("contractorpaymentid", "retainedvalue", "bankaccountid", "value", "chapsline", "fasterline") VALUES ("contractorpaymentline_add"."contractorpaymentid", "contractorpaymentline_add"."retainedvalue", "contractorpaymentline_add"."bankaccountid", "contractorpaymentline_add"."value", "contractorpaymentline_add"."chapsline", "contractorpaymentline_add"."fasterline") RETURNING "id";
$$;

-- Line -1 lists all the payment's lines; a line not yet saved comes back blank (no account, nothing retained).
CREATE OR REPLACE FUNCTION "contractorpaymentline_get"("contractorpaymentid" integer DEFAULT NULL, "line" text DEFAULT NULL) RETURNS SETOF "ContractorPaymentLine" LANGUAGE sql AS $$
SELECT * FROM "ContractorPaymentLine" WHERE "ContractorPaymentID" = "contractorpaymentline_get"."contractorpaymentid" AND ("Line" = "contractorpaymentline_get"."line" OR "contractorpaymentline_get"."line" = '-1')
UNION ALL
SELECT -1, "contractorpaymentline_get"."contractorpaymentid", 0, 0, 0, false, false, "contractorpaymentline_get"."line", NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
WHERE "contractorpaymentline_get"."line" <> '-1' AND NOT EXISTS (SELECT 1 FROM "contractorpaymentline" WHERE "contractorpaymentid" = "contractorpaymentline_get"."contractorpaymentid" AND "line" = "contractorpaymentline_get"."line");
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentline_getfromapireference"("apireference" text DEFAULT NULL) RETURNS SETOF "ContractorPaymentLine" LANGUAGE sql AS $$
SELECT * FROM "ContractorPaymentLine" WHERE "APIReference" = "contractorpaymentline_getfromapireference"."apireference";
$$;

-- An empty list (the payment history) gives every line sent to the API.
CREATE OR REPLACE FUNCTION "contractorpaymentline_getfromapireferencelist"("listofids" text DEFAULT NULL) RETURNS SETOF "ContractorPaymentLineAPIResult" LANGUAGE sql AS $$
SELECT * FROM "ContractorPaymentLineAPIResult" WHERE "APIReference" = ANY (string_to_array("contractorpaymentline_getfromapireferencelist"."listofids", ','))
    OR (coalesce("contractorpaymentline_getfromapireferencelist"."listofids", '') = '' AND coalesce("APIReference", '') <> '') ORDER BY "ID";
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentline_list"() RETURNS SETOF "ContractorPaymentLine" LANGUAGE sql AS $$
SELECT * FROM "ContractorPaymentLine";
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentscheme_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "ContractorPaymentScheme" LANGUAGE sql AS $$
SELECT * FROM "ContractorPaymentScheme" WHERE "ID" = "contractorpaymentscheme_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentscheme_list"() RETURNS SETOF "ContractorPaymentScheme" LANGUAGE sql AS $$
SELECT * FROM "ContractorPaymentScheme";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_add"("id" integer DEFAULT NULL, "agencyinvoiceid" integer DEFAULT NULL, "createdbyuserid" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
-- The NI and base amounts, which the admin edit shows and saves as numbers, start at 0.
INSERT INTO "contractorpayment" ("agencyinvoiceid", "createdbyuserid", "agencyid", "contractorid", "contractid", "currencyid", "invoicecost", "vat", "employeeni", "employerni", "niadmininbase", "niinbase", "grossinbase")
SELECT "contractorpayment_add"."agencyinvoiceid", "contractorpayment_add"."createdbyuserid", i."agencyid", t."contractorid", t."contractid", t."currencyid", i."cost", i."vat", 0, 0, 0, 0, 0
FROM (SELECT 1) one LEFT JOIN "agencyinvoice" i ON i."id" = "contractorpayment_add"."agencyinvoiceid"
LEFT JOIN LATERAL (SELECT t.* FROM "agencyinvoiceitem" ii JOIN "timesheet" t ON t."agencyinvoiceitemid" = ii."id" WHERE ii."agencyinvoiceid" = i."id" ORDER BY t."id" LIMIT 1) t ON true RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_addsunjournalnumber"("listofids" text DEFAULT NULL, "journalnumber" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "contractorpayment" ("listofids", "journalnumber") VALUES ("contractorpayment_addsunjournalnumber"."listofids", "contractorpayment_addsunjournalnumber"."journalnumber");
$$;

-- Puts the payment into today's default payment batch (one whose payments have not been sent to the bank yet; a new
-- one when there is none) and batches it as ContractorPayment.Batch does. With authenticatedonly, only a payment whose
-- contractor has a validated default bank account is batched.
CREATE OR REPLACE FUNCTION "contractorpayment_batchwithdefault"("contractorpaymentid" integer DEFAULT NULL, "id" integer DEFAULT NULL, "authenticatedonly" boolean DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE batch integer;
BEGIN
IF coalesce("contractorpayment_batchwithdefault"."authenticatedonly", false) AND NOT EXISTS (SELECT 1 FROM "bankaccount" a JOIN "contractorpayment" p ON p."contractorid" = a."contractorid"
    WHERE p."id" = "contractorpayment_batchwithdefault"."contractorpaymentid" AND a."useasdefaultaccount" AND a."validatedon" IS NOT NULL) THEN
    RETURN;
END IF;
SELECT "paymentbatchid" INTO batch FROM "paymentbatchitem" WHERE "contractorpaymentid" = "contractorpayment_batchwithdefault"."contractorpaymentid" LIMIT 1;
IF batch IS NULL THEN
    SELECT b."id" INTO batch FROM "paymentbatch" b WHERE b."datestamp"::date = current_date
        AND NOT EXISTS (SELECT 1 FROM "paymentbatchitem" i JOIN "contractorpayment" p ON p."id" = i."contractorpaymentid" WHERE i."paymentbatchid" = b."id" AND coalesce(p."hasexportedbankpayment", false))
        ORDER BY b."id" DESC LIMIT 1;
    IF batch IS NULL THEN
        INSERT INTO "paymentbatch" ("datestamp") VALUES (now()) RETURNING "paymentbatch"."id" INTO batch;
    END IF;
    INSERT INTO "paymentbatchitem" ("paymentbatchid", "contractorpaymentid") VALUES (batch, "contractorpayment_batchwithdefault"."contractorpaymentid");
    PERFORM "contractorpayment_batch"("contractorpayment_batchwithdefault"."contractorpaymentid", -1);
END IF;
"ID" := batch;
RETURN NEXT;
END $$;

-- The deduction items of the payment's timesheets.
CREATE OR REPLACE FUNCTION "contractorpayment_getadminfeedeductions"("contractorpaymentid" integer DEFAULT NULL) RETURNS TABLE("Cost" numeric) LANGUAGE sql AS $$
SELECT coalesce(sum(i."cost"), 0) FROM "timesheetitem" i JOIN "contractpayrate" r ON r."id" = i."contractpayrateid"
WHERE r."isdeduction" AND i."timesheetid" IN (SELECT t."id" FROM "timesheet" t JOIN "agencyinvoiceitem" ii ON ii."id" = t."agencyinvoiceitemid" WHERE ii."contractorpaymentid" = "contractorpayment_getadminfeedeductions"."contractorpaymentid"
    UNION SELECT "timesheetid" FROM "contractorpayment" WHERE "id" = "contractorpayment_getadminfeedeductions"."contractorpaymentid");
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "ContractorPayment" LANGUAGE sql AS $$
SELECT * FROM "ContractorPayment" WHERE "ID" = "contractorpayment_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_getbyidadmin"("id" integer DEFAULT NULL) RETURNS SETOF "ContractorPayment" LANGUAGE sql AS $$
SELECT * FROM "ContractorPayment" WHERE "ID" = "contractorpayment_getbyidadmin"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_getcurrencyfromid"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "Currency" LANGUAGE sql AS $$
SELECT * FROM "Currency" WHERE "ID" = (SELECT "currencyid" FROM "contractorpayment" WHERE "id" = "contractorpayment_getcurrencyfromid"."contractorpaymentid");
$$;

-- The expense items of the payment's timesheets (through its invoice item until the payment holds its timesheet).
CREATE OR REPLACE FUNCTION "contractorpayment_getexpenses"("contractorpaymentid" integer DEFAULT NULL) RETURNS TABLE("Cost" numeric) LANGUAGE sql AS $$
SELECT coalesce(sum(i."cost"), 0) FROM "timesheetitem" i JOIN "contractpayrate" r ON r."id" = i."contractpayrateid"
WHERE r."isexpense" AND i."timesheetid" IN (SELECT t."id" FROM "timesheet" t JOIN "agencyinvoiceitem" ii ON ii."id" = t."agencyinvoiceitemid" WHERE ii."contractorpaymentid" = "contractorpayment_getexpenses"."contractorpaymentid"
    UNION SELECT "timesheetid" FROM "contractorpayment" WHERE "id" = "contractorpayment_getexpenses"."contractorpaymentid");
$$;

-- The payments of the same contractor after the given one.
CREATE OR REPLACE FUNCTION "contractorpayment_getidlist"("id" integer DEFAULT NULL) RETURNS SETOF "ContractorPayment" LANGUAGE sql AS $$
SELECT * FROM "ContractorPayment" WHERE "ContractorID" = (SELECT "contractorid" FROM "contractorpayment" WHERE "id" = "contractorpayment_getidlist"."id") AND "ID" > "contractorpayment_getidlist"."id" ORDER BY "ID";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_getniitems"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "ContractorPayment" LANGUAGE sql AS $$
SELECT * FROM "ContractorPayment";
$$;

-- The payment's contractor's offshore bank account in the payment's currency, which the SS scheme pays its line into.
CREATE OR REPLACE FUNCTION "contractorpayment_getoffshorebank"("contractorpaymentid" integer DEFAULT NULL, "currencyid" integer DEFAULT NULL) RETURNS SETOF "BankAccount" LANGUAGE sql AS $$
SELECT b.* FROM "BankAccount" b JOIN "contractorpayment" p ON p."contractorid" = b."ContractorID" WHERE p."id" = "contractorpayment_getoffshorebank"."contractorpaymentid"
    AND coalesce(b."UseAsOffshoreAccount", false) AND NOT coalesce(b."isDeleted", false) AND (coalesce("contractorpayment_getoffshorebank"."currencyid", 0) <= 0 OR b."CurrencyID" = "contractorpayment_getoffshorebank"."currencyid")
ORDER BY b."ID" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_getrelatedcontractbyid"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "Contract" LANGUAGE sql AS $$
SELECT * FROM "Contract" WHERE "ID" = (SELECT "contractid" FROM "contractorpayment" WHERE "id" = "contractorpayment_getrelatedcontractbyid"."contractorpaymentid");
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_getrelatedcontractorbyid"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "Contractor" LANGUAGE sql AS $$
SELECT * FROM "Contractor" WHERE "ID" = (SELECT "contractorid" FROM "contractorpayment" WHERE "id" = "contractorpayment_getrelatedcontractorbyid"."contractorpaymentid");
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_getsalarybatchcode"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "BatchCode" LANGUAGE sql AS $$
SELECT * FROM "BatchCode";
$$;

-- With the pay rate's salary flag and the batch code fields the batch bank export reads: as in timesheetitem_list, no pay rate or item
-- keeps a batch code, so they are empty and the export keeps its default type.
CREATE OR REPLACE FUNCTION "contractorpayment_gettimesheetitemandpayrate"("contractorpaymentid" integer DEFAULT NULL)
    RETURNS TABLE("ID" integer, "Name" text, "Cost" numeric, "VAT" numeric, "ContractPayRateID" integer, "TimesheetID" integer, "Units" numeric, "PayRateValue" numeric,
    "IsSalary" boolean, "BatchCodeID" integer, "BatchTypeID" integer, "Code" text) LANGUAGE sql AS $$
SELECT i.*, r."issalary", NULL::integer, NULL::integer, NULL::text FROM "TimesheetItem" i JOIN "contractorpayment" p ON p."timesheetid" = i."TimesheetID" LEFT JOIN "contractpayrate" r ON r."id" = i."ContractPayRateID"
WHERE p."id" = "contractorpayment_gettimesheetitemandpayrate"."contractorpaymentid" ORDER BY i."ID";
$$;

-- The list adds the contractor, tax year, scheme (the contract's unless the payment has its own) and currency symbol that the payment list shows.
CREATE OR REPLACE VIEW "ContractorPaymentListItem" AS
SELECT p.*, c."surname" AS "Surname", c."forenames" AS "Forenames", concat_ws(', ', nullif(c."surname", ''), nullif(c."forenames", '')) AS "ContractorName", p."TaxYear" AS "Year", c."reference" AS "Reference", s."name" AS "Structure", y."symbol" AS "Symbol",
    coalesce(p."PaySchemeID", k."payschemeid") AS "PaymentSchemeID"
FROM "ContractorPayment" p LEFT JOIN "contractor" c ON c."id" = p."ContractorID" LEFT JOIN "contract" k ON k."id" = p."ContractID"
LEFT JOIN "contractorpaymentscheme" s ON s."id" = coalesce(p."PaySchemeID", k."payschemeid") LEFT JOIN "currency" y ON y."id" = p."CurrencyID";

-- Status: the ordinal of ContractorPayment.GetStatusOrdinalFromString (0 all, 1 processed, 2 retained, -1 unprocessed);
-- 3 (unbatched) lists the payments, other than retained ones, that no payment batch holds yet.
CREATE OR REPLACE FUNCTION "contractorpayment_list"("status" integer DEFAULT NULL) RETURNS SETOF "ContractorPaymentListItem" LANGUAGE sql AS $$
SELECT * FROM "ContractorPaymentListItem" p WHERE CASE coalesce("contractorpayment_list"."status", 0)
    WHEN 0 THEN true
    WHEN 3 THEN p."Status" IS DISTINCT FROM 2 AND NOT EXISTS (SELECT 1 FROM "paymentbatchitem" b WHERE b."contractorpaymentid" = p."ID")
    WHEN -1 THEN coalesce(p."Status", -1) = -1
    ELSE p."Status" = "contractorpayment_list"."status" END;
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "contractorpayment" WHERE "id" = "contractorpayment_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_setdocumentid"("id" integer DEFAULT NULL, "documentid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractorpayment" SET "documentid" = "contractorpayment_setdocumentid"."documentid" WHERE "id" = "contractorpayment_setdocumentid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_setstatus"("id" integer DEFAULT NULL, "status" integer DEFAULT NULL, "manual" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractorpayment" SET "status" = "contractorpayment_setstatus"."status", "manual" = "contractorpayment_setstatus"."manual" WHERE "id" = "contractorpayment_setstatus"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_setvaluedate"("id" integer DEFAULT NULL, "valuedate" timestamp DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractorpayment" SET "valuedate" = "contractorpayment_setvaluedate"."valuedate" WHERE "id" = "contractorpayment_setvaluedate"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_updatebyid"("id" integer DEFAULT NULL, "agencyinvoiceid" integer DEFAULT NULL, "period" integer DEFAULT NULL, "taxyear" integer DEFAULT NULL, "invoicecost" numeric DEFAULT NULL, "vat" numeric DEFAULT NULL, "gross" numeric DEFAULT NULL, "expenses" numeric DEFAULT NULL, "totalsalary" text DEFAULT NULL, "adminfeepercent" numeric DEFAULT NULL, "adminfee" numeric DEFAULT NULL, "bankcharge" numeric DEFAULT NULL, "sharepurchasecost" numeric DEFAULT NULL, "employeeni" numeric DEFAULT NULL, "employerni" numeric DEFAULT NULL, "tax" numeric DEFAULT NULL, "corporationtaxpercent" numeric DEFAULT NULL, "corporationtax" numeric DEFAULT NULL, "totaldividend" numeric DEFAULT NULL, "taxcreditpercent" numeric DEFAULT NULL, "taxcredit" text DEFAULT NULL, "net" numeric DEFAULT NULL, "totaldeductionpercent" numeric DEFAULT NULL, "noofpayrollrates" integer DEFAULT NULL, "noofunits" numeric DEFAULT NULL, "details" text DEFAULT NULL, "dateofpayment" timestamp DEFAULT NULL, "hasexportedbankpayment" boolean DEFAULT NULL, "hasprintedpayslip" boolean DEFAULT NULL, "hassentemail" boolean DEFAULT NULL, "currencyid" integer DEFAULT NULL, "hassentsms" boolean DEFAULT NULL, "status" integer DEFAULT NULL, "adminexemptdeductions" text DEFAULT NULL, "holidayaccrued" numeric DEFAULT NULL, "holidaytaken" numeric DEFAULT NULL, "nivalueinbase" text DEFAULT NULL, "niadmininbase" numeric DEFAULT NULL, "niinbase" numeric DEFAULT NULL, "grossinbase" numeric DEFAULT NULL, "ratetobase" numeric DEFAULT NULL, "valuedate" timestamp DEFAULT NULL, "contractorid" integer DEFAULT NULL, "contractid" integer DEFAULT NULL, "payschemeid" integer DEFAULT NULL, "agencybankaccountid" integer DEFAULT NULL, "hasbeensenttoapi" boolean DEFAULT NULL, "timesheetid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractorpayment" SET "agencyinvoiceid" = "contractorpayment_updatebyid"."agencyinvoiceid", "period" = "contractorpayment_updatebyid"."period", "taxyear" = "contractorpayment_updatebyid"."taxyear", "invoicecost" = "contractorpayment_updatebyid"."invoicecost", "vat" = "contractorpayment_updatebyid"."vat", "gross" = "contractorpayment_updatebyid"."gross", "expenses" = "contractorpayment_updatebyid"."expenses", "totalsalary" = "contractorpayment_updatebyid"."totalsalary", "adminfeepercent" = "contractorpayment_updatebyid"."adminfeepercent", "adminfee" = "contractorpayment_updatebyid"."adminfee", "bankcharge" = "contractorpayment_updatebyid"."bankcharge", "sharepurchasecost" = "contractorpayment_updatebyid"."sharepurchasecost", "employeeni" = "contractorpayment_updatebyid"."employeeni", "employerni" = "contractorpayment_updatebyid"."employerni", "tax" = "contractorpayment_updatebyid"."tax", "corporationtaxpercent" = "contractorpayment_updatebyid"."corporationtaxpercent", "corporationtax" = "contractorpayment_updatebyid"."corporationtax", "totaldividend" = "contractorpayment_updatebyid"."totaldividend", "taxcreditpercent" = "contractorpayment_updatebyid"."taxcreditpercent", "taxcredit" = "contractorpayment_updatebyid"."taxcredit", "net" = "contractorpayment_updatebyid"."net", "totaldeductionpercent" = "contractorpayment_updatebyid"."totaldeductionpercent", "noofpayrollrates" = "contractorpayment_updatebyid"."noofpayrollrates", "noofunits" = "contractorpayment_updatebyid"."noofunits", "details" = "contractorpayment_updatebyid"."details", "dateofpayment" = "contractorpayment_updatebyid"."dateofpayment", "hasexportedbankpayment" = "contractorpayment_updatebyid"."hasexportedbankpayment", "hasprintedpayslip" = "contractorpayment_updatebyid"."hasprintedpayslip", "hassentemail" = "contractorpayment_updatebyid"."hassentemail", "currencyid" = "contractorpayment_updatebyid"."currencyid", "hassentsms" = "contractorpayment_updatebyid"."hassentsms", "status" = "contractorpayment_updatebyid"."status", "adminexemptdeductions" = "contractorpayment_updatebyid"."adminexemptdeductions", "holidayaccrued" = "contractorpayment_updatebyid"."holidayaccrued", "holidaytaken" = "contractorpayment_updatebyid"."holidaytaken", "nivalueinbase" = "contractorpayment_updatebyid"."nivalueinbase", "niadmininbase" = "contractorpayment_updatebyid"."niadmininbase", "niinbase" = "contractorpayment_updatebyid"."niinbase", "grossinbase" = "contractorpayment_updatebyid"."grossinbase", "ratetobase" = "contractorpayment_updatebyid"."ratetobase", "valuedate" = "contractorpayment_updatebyid"."valuedate", "contractorid" = "contractorpayment_updatebyid"."contractorid", "contractid" = "contractorpayment_updatebyid"."contractid", "payschemeid" = "contractorpayment_updatebyid"."payschemeid", "agencybankaccountid" = "contractorpayment_updatebyid"."agencybankaccountid", "hasbeensenttoapi" = "contractorpayment_updatebyid"."hasbeensenttoapi", "timesheetid" = "contractorpayment_updatebyid"."timesheetid" WHERE "id" = "contractorpayment_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_updatecalendarvalues"("id" integer DEFAULT NULL, "holidayaccrued" numeric DEFAULT NULL, "holidaytaken" numeric DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractorpayment" SET "holidayaccrued" = "contractorpayment_updatecalendarvalues"."holidayaccrued", "holidaytaken" = "contractorpayment_updatecalendarvalues"."holidaytaken" WHERE "id" = "contractorpayment_updatecalendarvalues"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_updatetaskstatus"("id" integer DEFAULT NULL, "hasexportedbankpayment" boolean DEFAULT NULL, "hasprintedpayslip" boolean DEFAULT NULL, "hasbeensenttoapi" boolean DEFAULT NULL, "hassentsms" boolean DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractorpayment" SET "hasexportedbankpayment" = "contractorpayment_updatetaskstatus"."hasexportedbankpayment", "hasprintedpayslip" = "contractorpayment_updatetaskstatus"."hasprintedpayslip", "hasbeensenttoapi" = "contractorpayment_updatetaskstatus"."hasbeensenttoapi", "hassentsms" = "contractorpayment_updatetaskstatus"."hassentsms" WHERE "id" = "contractorpayment_updatetaskstatus"."id";
$$;

CREATE OR REPLACE FUNCTION "contractor_add"("surname" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "contractor" ("surname") VALUES ("contractor_add"."surname") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "contractor_getactivecontractfordate"("contractorid" integer DEFAULT NULL, "date" timestamp DEFAULT NULL) RETURNS SETOF "Contract" LANGUAGE sql AS $$
SELECT * FROM "Contract" WHERE "ContractorID" = "contractor_getactivecontractfordate"."contractorid"
  AND ("StartDate" IS NULL OR "StartDate" <= "contractor_getactivecontractfordate"."date") AND ("EndDate" IS NULL OR "EndDate" >= "contractor_getactivecontractfordate"."date") ORDER BY "StartDate" DESC;
$$;

CREATE OR REPLACE FUNCTION "contractor_getactivecount"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractor" c WHERE coalesce((SELECT "description" FROM "code" WHERE "id" = c."statusid"), 'Active') ILIKE 'Active';
$$;

-- The (default) bank account of the contractor's agency, whose payment API credentials the FX link uses.
CREATE OR REPLACE FUNCTION "contractor_getagencybankaccount"("contractorid" integer DEFAULT NULL) RETURNS SETOF "BankAccount" LANGUAGE sql AS $$
SELECT b.* FROM "BankAccount" b JOIN "contractor" c ON c."agencyid" = b."AgencyID" WHERE c."id" = "contractor_getagencybankaccount"."contractorid" AND NOT coalesce(b."isDeleted", false)
ORDER BY coalesce(b."UseAsDefaultAccount", false) DESC, b."ID" LIMIT 1;
$$;

-- The contractor's agency.
CREATE OR REPLACE FUNCTION "contractor_getagencyid"("contractorid" integer DEFAULT NULL) RETURNS SETOF "Agency" LANGUAGE sql AS $$
SELECT * FROM "Agency" WHERE "ID" = (SELECT "agencyid" FROM "contractor" WHERE "id" = "contractor_getagencyid"."contractorid");
$$;

CREATE OR REPLACE FUNCTION "contractor_getagencynamebyid"("id" integer DEFAULT NULL) RETURNS TABLE("AgencyName" text) LANGUAGE sql AS $$
SELECT "name"::text FROM "agency" WHERE "id" = (SELECT "agencyid" FROM "contractor" WHERE "id" = "contractor_getagencynamebyid"."id");
$$;

CREATE OR REPLACE FUNCTION "contractor_getcalendarbyid"("contractorid" integer DEFAULT NULL) RETURNS SETOF "Calendar" LANGUAGE sql AS $$
SELECT c.* FROM "Calendar" c JOIN "contract" k ON k."id" = c."ContractID" WHERE k."contractorid" = "contractor_getcalendarbyid"."contractorid";
$$;

CREATE OR REPLACE FUNCTION "contractor_getcount"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractor";
$$;

CREATE OR REPLACE FUNCTION "contractor_getcountofactive"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractor" c WHERE coalesce((SELECT "description" FROM "code" WHERE "id" = c."statusid"), 'Active') ILIKE 'Active';
$$;

CREATE OR REPLACE FUNCTION "contractor_getcountofinactive"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractor" c WHERE NOT coalesce((SELECT "description" FROM "code" WHERE "id" = c."statusid"), 'Active') ILIKE 'Active';
$$;

CREATE OR REPLACE FUNCTION "contractor_getexpiredcount"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractor" c WHERE EXISTS (SELECT 1 FROM "qualification" q WHERE q."contractorid" = c."id" AND q."enddate" < now());
$$;

CREATE OR REPLACE FUNCTION "contractor_getidbyreference"("reference" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
SELECT "id"::integer FROM "contractor" WHERE "reference" = "contractor_getidbyreference"."reference" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "contractor_getwarningcount"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractor" c WHERE EXISTS (SELECT 1 FROM "qualification" q WHERE q."contractorid" = c."id" AND q."warningdate" <= now())
    AND NOT EXISTS (SELECT 1 FROM "qualification" q WHERE q."contractorid" = c."id" AND q."enddate" < now());
$$;

CREATE OR REPLACE FUNCTION "contractor_isshareclasstaken"("contractorid" integer DEFAULT NULL, "shareclass" integer DEFAULT NULL, "accountsdatabaselinkid" integer DEFAULT NULL, "result" boolean DEFAULT NULL) RETURNS TABLE("Result" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "contractor" WHERE "id" <> "contractor_isshareclasstaken"."contractorid" AND "shareclass" = "contractor_isshareclasstaken"."shareclass" AND "accountsdatabaselinkid" = "contractor_isshareclasstaken"."accountsdatabaselinkid");
$$;

CREATE OR REPLACE FUNCTION "contractor_list"("status" text DEFAULT NULL, "agencyid" integer DEFAULT NULL, "allcontracts" text DEFAULT NULL, "onlycrew" boolean DEFAULT NULL) RETURNS SETOF "Contractor" LANGUAGE sql AS $$
SELECT * FROM "Contractor" c WHERE ("contractor_list"."agencyid" IS NULL OR "contractor_list"."agencyid" <= 0 OR "AgencyID" = "contractor_list"."agencyid")
    -- Status is a Contractor.StatusViewTypes name, matched to the contractor's status code; a contractor with none counts as active.
    AND (coalesce("contractor_list"."status", '') IN ('', 'All') OR (SELECT "description" FROM "code" WHERE "id" = c."StatusID") ILIKE "contractor_list"."status"
        OR ("contractor_list"."status" = 'Active' AND NOT EXISTS (SELECT 1 FROM "code" WHERE "id" = c."StatusID")))
    AND (NOT coalesce("contractor_list"."onlycrew", false) OR coalesce(c."RankID", 0) > 0);
$$;

-- The share classes the contractors of an accounts database link already use.
CREATE OR REPLACE FUNCTION "contractor_listshareclasses"("accountsdatabaselinkid" integer DEFAULT NULL) RETURNS TABLE("Value" text) LANGUAGE sql AS $$
SELECT DISTINCT "shareclass"::text FROM "contractor" WHERE "accountsdatabaselinkid" = "contractor_listshareclasses"."accountsdatabaselinkid" AND "shareclass" IS NOT NULL ORDER BY 1;
$$;

CREATE OR REPLACE FUNCTION "contractor_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "contractor" WHERE "id" = "contractor_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractor_restrictedlist"("status" text DEFAULT NULL, "agencyid" integer DEFAULT NULL, "allcontracts" text DEFAULT NULL, "onlycrew" boolean DEFAULT NULL, "departmentid" integer DEFAULT NULL) RETURNS SETOF "ContractorWithNotice" LANGUAGE sql AS $$
SELECT n.* FROM "contractor_list"("status", "agencyid", "allcontracts", "onlycrew") l JOIN "ContractorWithNotice" n ON n."ID" = l."ID" WHERE coalesce("contractor_restrictedlist"."departmentid", 0) <= 0 OR coalesce(n."DepartmentID", (SELECT "departmentid" FROM "rank" WHERE "id" = n."RankID")) = "contractor_restrictedlist"."departmentid";
$$;

CREATE OR REPLACE FUNCTION "country_list"() RETURNS SETOF "Country" LANGUAGE sql AS $$
SELECT * FROM "Country" ORDER BY "CountryName";
$$;

CREATE OR REPLACE FUNCTION "currency_add"("id" integer DEFAULT NULL, "symbol" text DEFAULT NULL, "description" text DEFAULT NULL, "isdefault" boolean DEFAULT NULL, "code" text DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "currency" ("symbol", "description", "isdefault", "code") VALUES ("currency_add"."symbol", "currency_add"."description", "currency_add"."isdefault", "currency_add"."code") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "currency_getbyidwithrate"("id" integer DEFAULT NULL, "bymonth" text DEFAULT NULL) RETURNS SETOF "Currency" LANGUAGE sql AS $$
SELECT * FROM "Currency" WHERE ("currency_getbyidwithrate"."id" IS NULL OR "currency_getbyidwithrate"."id" <= 0 OR "ID" = "currency_getbyidwithrate"."id");
$$;

-- How often the currency is used by contracts, bank accounts, timesheets, invoices and payments (Currency.Remove refuses a used one).
CREATE OR REPLACE FUNCTION "currency_getcountbycurrencyid"("currencyid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT ((SELECT count(*) FROM "contract" WHERE "currencyid" = "currency_getcountbycurrencyid"."currencyid") + (SELECT count(*) FROM "bankaccount" WHERE "currencyid" = "currency_getcountbycurrencyid"."currencyid")
    + (SELECT count(*) FROM "timesheet" WHERE "currencyid" = "currency_getcountbycurrencyid"."currencyid") + (SELECT count(*) FROM "agencyinvoice" WHERE "currencyid" = "currency_getcountbycurrencyid"."currencyid")
    + (SELECT count(*) FROM "agencypayment" WHERE "currencyid" = "currency_getcountbycurrencyid"."currencyid") + (SELECT count(*) FROM "contractorpayment" WHERE "currencyid" = "currency_getcountbycurrencyid"."currencyid"))::integer;
$$;

-- The currency's day rate (currency_updatedayratebyid keeps one rate a currency, not one a day): the rate set on or
-- before the date, else 1.
CREATE OR REPLACE FUNCTION "currency_getrateforday"("currencyid" integer DEFAULT NULL, "ratedate" timestamp DEFAULT NULL) RETURNS TABLE("Rate" numeric) LANGUAGE sql AS $$
SELECT coalesce((SELECT nullif("currencydayratevalue", 0) FROM "currency" WHERE "id" = "currency_getrateforday"."currencyid"
    AND coalesce("ratedate"::date, '-infinity') <= coalesce("currency_getrateforday"."ratedate", now())::date), 1);
$$;

CREATE OR REPLACE FUNCTION "currency_getsymbolbyid"("currencyid" integer DEFAULT NULL) RETURNS TABLE("CurrencySymbol" text) LANGUAGE sql AS $$
SELECT "symbol" FROM "currency" WHERE "id" = "currency_getsymbolbyid"."currencyid";
$$;

CREATE OR REPLACE FUNCTION "currency_list"("paymentonly" text DEFAULT NULL) RETURNS SETOF "Currency" LANGUAGE sql AS $$
SELECT * FROM "Currency";
$$;

CREATE OR REPLACE FUNCTION "currency_listdayrates"("bymonth" text DEFAULT NULL) RETURNS TABLE("CurrencyID" integer, "ISOCode" text, "CurrencyDayRateValue" numeric, "CurrencyDayRateID" integer) LANGUAGE sql AS $$
SELECT "id", "isocode", coalesce("currencydayratevalue", 0), "dayrateid" FROM "currency" ORDER BY "id";
$$;

-- The currencies of the agency's contracts and bank accounts.
CREATE OR REPLACE FUNCTION "currency_listforagency"("agencyid" integer DEFAULT NULL) RETURNS SETOF "Currency" LANGUAGE sql AS $$
SELECT * FROM "Currency" WHERE "ID" IN (SELECT "currencyid" FROM "contract" WHERE "agencyid" = "currency_listforagency"."agencyid"
    UNION SELECT "currencyid" FROM "bankaccount" WHERE "agencyid" = "currency_listforagency"."agencyid");
$$;

CREATE OR REPLACE FUNCTION "currency_listprepaid"() RETURNS SETOF "Currency" LANGUAGE sql AS $$
SELECT * FROM "Currency";
$$;

CREATE OR REPLACE FUNCTION "currency_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "currency" WHERE "id" = "currency_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "currency_updatedayratebyid"("dayrateid" integer DEFAULT NULL, "currencyid" integer DEFAULT NULL, "value" numeric DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
UPDATE "currency" SET "currencydayratevalue" = "currency_updatedayratebyid"."value", "ratedate" = now() WHERE "id" = "currency_updatedayratebyid"."currencyid" RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "dashboarduser_add"("id" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "dashboarduser" ("agencyid") VALUES ("dashboarduser_add"."agencyid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "dashboarduser_combinationexists"("id" integer DEFAULT NULL, "reference" text DEFAULT NULL, "username" text DEFAULT NULL, "password" text DEFAULT NULL, "result" boolean DEFAULT NULL) RETURNS TABLE("Result" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "dashboarduser" WHERE "reference" = "dashboarduser_combinationexists"."reference" AND "username" = "dashboarduser_combinationexists"."username" AND "password" = "dashboarduser_combinationexists"."password" AND "id" IS DISTINCT FROM "dashboarduser_combinationexists"."id");
$$;

CREATE OR REPLACE FUNCTION "dashboarduser_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "DashboardUser" LANGUAGE sql AS $$
SELECT * FROM "DashboardUser" WHERE "ID" = "dashboarduser_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "dashboarduser_list"("agencyid" integer DEFAULT NULL) RETURNS SETOF "DashboardUser" LANGUAGE sql AS $$
SELECT * FROM "DashboardUser" WHERE ("dashboarduser_list"."agencyid" IS NULL OR "dashboarduser_list"."agencyid" <= 0 OR "AgencyID" = "dashboarduser_list"."agencyid");
$$;

CREATE OR REPLACE FUNCTION "dashboarduser_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "dashboarduser" WHERE "id" = "dashboarduser_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "dashboarduser_updatebyid"("id" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "reference" text DEFAULT NULL, "username" text DEFAULT NULL, "password" text DEFAULT NULL, "daysback" text DEFAULT NULL, "rangelength" text DEFAULT NULL, "departmentid" integer DEFAULT NULL, "rankid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "dashboarduser" SET "agencyid" = "dashboarduser_updatebyid"."agencyid", "reference" = "dashboarduser_updatebyid"."reference", "username" = "dashboarduser_updatebyid"."username", "password" = "dashboarduser_updatebyid"."password", "daysback" = "dashboarduser_updatebyid"."daysback", "rangelength" = "dashboarduser_updatebyid"."rangelength", "departmentid" = "dashboarduser_updatebyid"."departmentid", "rankid" = "dashboarduser_updatebyid"."rankid" WHERE "id" = "dashboarduser_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "department_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "department" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "department_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Department" LANGUAGE sql AS $$
SELECT * FROM "Department" WHERE "ID" = "department_getbyid"."id";
$$;

-- The department's ranks, by priority, with the rank each reports to (DepartmentTreeControl draws them).
CREATE OR REPLACE FUNCTION "department_gettreediagram"("departmentid" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "rankName" text, "ReportsToID" integer, "Priority" integer) LANGUAGE sql AS $$
SELECT "id", "name", coalesce("reportstoid", 0), coalesce("priority", 0) FROM "rank" WHERE "departmentid" = "department_gettreediagram"."departmentid" ORDER BY "priority", "id";
$$;

CREATE OR REPLACE FUNCTION "department_list"() RETURNS SETOF "Department" LANGUAGE sql AS $$
SELECT * FROM "Department";
$$;

CREATE OR REPLACE FUNCTION "department_listwithactivecrew"() RETURNS SETOF "Department" LANGUAGE sql AS $$
SELECT * FROM "Department";
$$;

CREATE OR REPLACE FUNCTION "department_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "department" WHERE "id" = "department_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "department_updatebyid"("id" integer DEFAULT NULL, "name" text DEFAULT NULL, "agencyid" integer DEFAULT NULL, "colour" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "department" SET "name" = "department_updatebyid"."name", "agencyid" = "department_updatebyid"."agencyid", "colour" = "department_updatebyid"."colour" WHERE "id" = "department_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "directbillingitem_add"("id" integer DEFAULT NULL, "directbillingid" integer DEFAULT NULL, "units" numeric DEFAULT NULL, "cost" numeric DEFAULT NULL, "description" text DEFAULT NULL, "batchcodeid" integer DEFAULT NULL, "vatrate" numeric DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "directbillingitem" ("directbillingid", "units", "cost", "description", "batchcodeid", "vatrate") VALUES ("directbillingitem_add"."directbillingid", "directbillingitem_add"."units", "directbillingitem_add"."cost", "directbillingitem_add"."description", "directbillingitem_add"."batchcodeid", "directbillingitem_add"."vatrate") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "directbillingitem_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "DirectBillingItem" LANGUAGE sql AS $$
SELECT * FROM "DirectBillingItem" WHERE "ID" = "directbillingitem_getbyid"."id";
$$;

-- VAT: the line's VAT amount at its rate in per cent (the credit note adds it to the lines' cost).
CREATE OR REPLACE FUNCTION "directbillingitem_list"("directbillingid" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "DirectBillingID" integer, "Units" numeric, "Cost" numeric, "Description" text, "BatchCodeID" integer, "VatRate" numeric, "SortOrder" integer, "VAT" numeric) LANGUAGE sql AS $$
SELECT *, "Units" * "Cost" * coalesce("VatRate", 0) / 100 FROM "DirectBillingItem" WHERE ("directbillingitem_list"."directbillingid" IS NULL OR "directbillingitem_list"."directbillingid" <= 0 OR "DirectBillingID" = "directbillingitem_list"."directbillingid");
$$;

CREATE OR REPLACE FUNCTION "directbillingitem_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "directbillingitem" WHERE "id" = "directbillingitem_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "directbillingitem_updatebyid"("id" integer DEFAULT NULL, "directbillingid" integer DEFAULT NULL, "units" numeric DEFAULT NULL, "cost" numeric DEFAULT NULL, "description" text DEFAULT NULL, "batchcodeid" integer DEFAULT NULL, "vatrate" numeric DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "directbillingitem" SET "directbillingid" = "directbillingitem_updatebyid"."directbillingid", "units" = "directbillingitem_updatebyid"."units", "cost" = "directbillingitem_updatebyid"."cost", "description" = "directbillingitem_updatebyid"."description", "batchcodeid" = "directbillingitem_updatebyid"."batchcodeid", "vatrate" = "directbillingitem_updatebyid"."vatrate" WHERE "id" = "directbillingitem_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "directbilling_add"("id" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "agencyinvoiceid" integer DEFAULT NULL, "agencypaymentid" integer DEFAULT NULL, "accountslinkid" integer DEFAULT NULL, "currencyid" integer DEFAULT NULL, "bankaccountid" integer DEFAULT NULL, "rate" numeric DEFAULT NULL, "reference" text DEFAULT NULL, "description" text DEFAULT NULL, "address" text DEFAULT NULL, "isinvoice" boolean DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "directbilling" ("agencyid", "agencyinvoiceid", "agencypaymentid", "accountslinkid", "currencyid", "bankaccountid", "rate", "reference", "description", "address", "isinvoice") VALUES ("directbilling_add"."agencyid", "directbilling_add"."agencyinvoiceid", "directbilling_add"."agencypaymentid", "directbilling_add"."accountslinkid", "directbilling_add"."currencyid", "directbilling_add"."bankaccountid", "directbilling_add"."rate", "directbilling_add"."reference", "directbilling_add"."description", "directbilling_add"."address", "directbilling_add"."isinvoice") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "directbilling_getbyagencyinvoiceid"("id" integer DEFAULT NULL) RETURNS SETOF "DirectBilling" LANGUAGE sql AS $$
SELECT * FROM "DirectBilling" WHERE "AgencyInvoiceID" = "directbilling_getbyagencyinvoiceid"."id";
$$;

CREATE OR REPLACE FUNCTION "directbilling_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "DirectBilling" LANGUAGE sql AS $$
SELECT * FROM "DirectBilling" WHERE "ID" = "directbilling_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "directbilling_getitems"("id" integer DEFAULT NULL) RETURNS SETOF "DirectBillingItem" LANGUAGE sql AS $$
SELECT * FROM "DirectBillingItem" WHERE "DirectBillingID" = "directbilling_getitems"."id";
$$;

CREATE OR REPLACE FUNCTION "directbilling_list"("agencyid" integer DEFAULT NULL) RETURNS SETOF "DirectBilling" LANGUAGE sql AS $$
SELECT * FROM "DirectBilling" WHERE ("directbilling_list"."agencyid" IS NULL OR "directbilling_list"."agencyid" <= 0 OR "AgencyID" = "directbilling_list"."agencyid");
$$;

CREATE OR REPLACE FUNCTION "directbilling_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "directbilling" WHERE "id" = "directbilling_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "directbilling_updatebyid"("id" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "agencyinvoiceid" integer DEFAULT NULL, "agencypaymentid" integer DEFAULT NULL, "accountslinkid" integer DEFAULT NULL, "currencyid" integer DEFAULT NULL, "bankaccountid" integer DEFAULT NULL, "rate" numeric DEFAULT NULL, "reference" text DEFAULT NULL, "description" text DEFAULT NULL, "address" text DEFAULT NULL, "isinvoice" boolean DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "directbilling" SET "agencyid" = "directbilling_updatebyid"."agencyid", "agencyinvoiceid" = "directbilling_updatebyid"."agencyinvoiceid", "agencypaymentid" = "directbilling_updatebyid"."agencypaymentid", "accountslinkid" = "directbilling_updatebyid"."accountslinkid", "currencyid" = "directbilling_updatebyid"."currencyid", "bankaccountid" = "directbilling_updatebyid"."bankaccountid", "rate" = "directbilling_updatebyid"."rate", "reference" = "directbilling_updatebyid"."reference", "description" = "directbilling_updatebyid"."description", "address" = "directbilling_updatebyid"."address", "isinvoice" = "directbilling_updatebyid"."isinvoice" WHERE "id" = "directbilling_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "documentsstatus_add"("contractorid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "documentsstatus" ("contractorid") VALUES ("documentsstatus_add"."contractorid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "documentsstatus_getbyid"("contractorid" integer DEFAULT NULL) RETURNS SETOF "DocumentsStatus" LANGUAGE sql AS $$
SELECT * FROM "DocumentsStatus" WHERE "ContractorID" = "documentsstatus_getbyid"."contractorid";
$$;

CREATE OR REPLACE FUNCTION "documentsstatus_iscontractordocsexists"("contractorid" integer DEFAULT NULL, "result" boolean DEFAULT NULL) RETURNS TABLE("Result" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "documentsstatus" WHERE "contractorid" = "documentsstatus_iscontractordocsexists"."contractorid");
$$;

-- The agency's admin fee on an invoice: its fixed value, or its percentage of the charges of the invoice's timesheets.
CREATE OR REPLACE FUNCTION "getagencyinvoiceadminfee"("agencyinvoiceid" integer) RETURNS numeric LANGUAGE sql AS $$
SELECT coalesce((SELECT round(CASE WHEN a."isadminfeefixedvalue" THEN coalesce(a."adminfee", 0) ELSE coalesce(a."adminfee", 0) / 100 *
    coalesce((SELECT sum(ti."cost") FROM "timesheetitem" ti JOIN "timesheet" t ON t."id" = ti."timesheetid" JOIN "agencyinvoiceitem" ii ON ii."id" = t."agencyinvoiceitemid" WHERE ii."agencyinvoiceid" = i."id"), 0) END, 2)
    FROM "agencyinvoice" i JOIN "agency" a ON a."id" = i."agencyid" WHERE i."id" = "getagencyinvoiceadminfee"."agencyinvoiceid"), 0);
$$;

-- The VAT of an invoice: that of its timesheets' items.
CREATE OR REPLACE FUNCTION "getagencyinvoicevat"("agencyinvoiceid" integer) RETURNS numeric LANGUAGE sql AS $$
SELECT coalesce(sum(ti."vat"), 0) FROM "timesheetitem" ti JOIN "timesheet" t ON t."id" = ti."timesheetid" JOIN "agencyinvoiceitem" ii ON ii."id" = t."agencyinvoiceitemid"
WHERE ii."agencyinvoiceid" = "getagencyinvoicevat"."agencyinvoiceid";
$$;

CREATE OR REPLACE FUNCTION "hotfixlist_list"() RETURNS TABLE("object_id" integer, "name" text, "DisplayName" text, "Script" text) LANGUAGE sql AS $$
SELECT "id", "name", "name", "script" FROM "hotfixlist" ORDER BY "name";
$$;

CREATE OR REPLACE FUNCTION "hotfixlist_remove"("id" integer DEFAULT NULL, "name" text DEFAULT NULL) RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
DELETE FROM "hotfixlist" WHERE "hotfixlist"."id" = "hotfixlist_remove"."id";
EXECUTE format('DROP FUNCTION IF EXISTS %I()', lower("hotfixlist_remove"."name"));
EXECUTE format('DROP VIEW IF EXISTS %I', lower("hotfixlist_remove"."name") || '_rows');
END $$;

CREATE OR REPLACE FUNCTION "invoicetype_getnamebyid"("agencyinvoiceid" integer DEFAULT NULL) RETURNS TABLE("NameValue" text) LANGUAGE sql AS $$
SELECT coalesce(i."invoicetype", t."name") FROM "agencyinvoice" i LEFT JOIN "invoicetype" t ON t."id" = i."invoicetypeid" WHERE i."id" = "invoicetype_getnamebyid"."agencyinvoiceid";
$$;

CREATE OR REPLACE FUNCTION "invoicetype_list"() RETURNS SETOF "InvoiceType" LANGUAGE sql AS $$
SELECT * FROM "InvoiceType";
$$;

CREATE OR REPLACE FUNCTION "lock_add"("type" text DEFAULT NULL, "userid" integer DEFAULT NULL, "objectid" integer DEFAULT NULL, "datestamp" timestamp DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "lock" ("type", "userid", "objectid", "datestamp") VALUES ("lock_add"."type", "lock_add"."userid", "lock_add"."objectid", "lock_add"."datestamp") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "lock_doesexistforitem"("type" text DEFAULT NULL, "objectid" integer DEFAULT NULL, "result" boolean DEFAULT NULL) RETURNS TABLE("Result" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "lock" WHERE "type" = "lock_doesexistforitem"."type" AND "objectid" = "lock_doesexistforitem"."objectid");
$$;

CREATE OR REPLACE FUNCTION "lock_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "lock" WHERE "id" = "lock_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "mlcdocument_add"("templatepageid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "mlcdocument" ("templatepageid") VALUES ("mlcdocument_add"."templatepageid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "mlcdocument_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "MLCDocument" LANGUAGE sql AS $$
SELECT * FROM "MLCDocument" WHERE "ID" = "mlcdocument_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "mlcdocument_list"("templatepageid" integer DEFAULT NULL) RETURNS SETOF "MLCDocument" LANGUAGE sql AS $$
SELECT * FROM "MLCDocument" WHERE ("mlcdocument_list"."templatepageid" IS NULL OR "mlcdocument_list"."templatepageid" <= 0 OR "TemplatePageID" = "mlcdocument_list"."templatepageid");
$$;

CREATE OR REPLACE FUNCTION "mlcdocument_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "mlcdocument" WHERE "id" = "mlcdocument_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "mlcdocument_updatebyid"("id" integer DEFAULT NULL, "templatepageid" integer DEFAULT NULL, "name" text DEFAULT NULL, "documentblob" bytea DEFAULT NULL, "fileextension" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "mlcdocument" SET "templatepageid" = "mlcdocument_updatebyid"."templatepageid", "name" = "mlcdocument_updatebyid"."name", "documentblob" = "mlcdocument_updatebyid"."documentblob", "fileextension" = "mlcdocument_updatebyid"."fileextension" WHERE "id" = "mlcdocument_updatebyid"."id";
$$;

-- The agency's text of a template page, one row per page.
CREATE OR REPLACE FUNCTION "mlcpage_updatebyid"("mlctemplatepageid" integer DEFAULT NULL, "company" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "mlcpage" WHERE "mlctemplatepageid" = "mlcpage_updatebyid"."mlctemplatepageid";
INSERT INTO "mlcpage" ("mlctemplatepageid", "company") VALUES ("mlcpage_updatebyid"."mlctemplatepageid", "mlcpage_updatebyid"."company");
$$;

CREATE OR REPLACE FUNCTION "mlctemplateitem_add"("id" integer DEFAULT NULL, "sourceid" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "mlctemplateitem" ("sourceid") VALUES ("mlctemplateitem_add"."sourceid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "mlctemplateitem_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "MLCTemplateItem" LANGUAGE sql AS $$
SELECT * FROM "MLCTemplateItem" WHERE "ID" = "mlctemplateitem_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "mlctemplateitem_list"("templateid" integer DEFAULT NULL) RETURNS SETOF "MLCTemplateItem" LANGUAGE sql AS $$
SELECT * FROM "MLCTemplateItem" WHERE ("mlctemplateitem_list"."templateid" IS NULL OR "mlctemplateitem_list"."templateid" <= 0 OR "TemplateID" = "mlctemplateitem_list"."templateid");
$$;

CREATE OR REPLACE FUNCTION "mlctemplateitem_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "mlctemplateitem" WHERE "id" = "mlctemplateitem_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "mlctemplateitem_updatebyid"("id" integer DEFAULT NULL, "templateid" integer DEFAULT NULL, "documentnumber" integer DEFAULT NULL, "description" text DEFAULT NULL, "text" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "mlctemplateitem" SET "templateid" = "mlctemplateitem_updatebyid"."templateid", "documentnumber" = "mlctemplateitem_updatebyid"."documentnumber", "description" = "mlctemplateitem_updatebyid"."description", "text" = "mlctemplateitem_updatebyid"."text" WHERE "id" = "mlctemplateitem_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "mlctemplatepage_add"("id" integer DEFAULT NULL, "sourceid" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "mlctemplatepage" ("sourceid") VALUES ("mlctemplatepage_add"."sourceid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "mlctemplatepage_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "MLCTemplatePage" LANGUAGE sql AS $$
SELECT * FROM "MLCTemplatePage" WHERE "ID" = "mlctemplatepage_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "mlctemplatepage_list"("templateid" integer DEFAULT NULL) RETURNS SETOF "MLCTemplatePageDetail" LANGUAGE sql AS $$
SELECT * FROM "MLCTemplatePageDetail" WHERE ("mlctemplatepage_list"."templateid" IS NULL OR "mlctemplatepage_list"."templateid" <= 0 OR "TemplateID" = "mlctemplatepage_list"."templateid");
$$;

CREATE OR REPLACE FUNCTION "mlctemplatepage_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "mlctemplatepage" WHERE "id" = "mlctemplatepage_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "mlctemplatepage_updatebyid"("id" integer DEFAULT NULL, "templateid" integer DEFAULT NULL, "documentnumber" integer DEFAULT NULL, "name" text DEFAULT NULL, "company" text DEFAULT NULL, "regulation" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "mlctemplatepage" SET "templateid" = "mlctemplatepage_updatebyid"."templateid", "documentnumber" = "mlctemplatepage_updatebyid"."documentnumber", "name" = "mlctemplatepage_updatebyid"."name", "company" = "mlctemplatepage_updatebyid"."company", "regulation" = "mlctemplatepage_updatebyid"."regulation" WHERE "id" = "mlctemplatepage_updatebyid"."id";
$$;

-- A new template gets the guide items and pages of the template it duplicates, or else the reference items (template 0, seed.sql).
CREATE OR REPLACE FUNCTION "mlctemplate_add"("id" integer DEFAULT NULL, "createdby" text DEFAULT NULL, "duplicateid" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE source integer := CASE WHEN coalesce("mlctemplate_add"."duplicateid", -1) > 0 THEN "mlctemplate_add"."duplicateid" ELSE 0 END;
BEGIN
INSERT INTO "mlctemplate" ("createdby", "duplicateid") VALUES ("mlctemplate_add"."createdby", "mlctemplate_add"."duplicateid") RETURNING "mlctemplate"."id" INTO "ID";
INSERT INTO "mlctemplateitem" ("sourceid", "description", "documentnumber", "templateid", "text")
    SELECT i."id", i."description", i."documentnumber", "ID", i."text" FROM "mlctemplateitem" i WHERE coalesce(i."templateid", 0) = source ORDER BY i."documentnumber";
INSERT INTO "mlctemplatepage" ("sourceid", "company", "regulation", "documentnumber", "templateid", "name")
    SELECT p."id", p."company", p."regulation", p."documentnumber", "ID", p."name" FROM "mlctemplatepage" p WHERE coalesce(p."templateid", 0) = source ORDER BY p."documentnumber";
RETURN NEXT;
END $$;

CREATE OR REPLACE FUNCTION "mlctemplate_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "MLCTemplate" LANGUAGE sql AS $$
SELECT * FROM "MLCTemplate" WHERE "ID" = "mlctemplate_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "mlctemplate_list"() RETURNS SETOF "MLCTemplate" LANGUAGE sql AS $$
SELECT * FROM "MLCTemplate";
$$;

CREATE OR REPLACE FUNCTION "mlctemplate_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "mlctemplate" WHERE "id" = "mlctemplate_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "mlctemplate_updatebyid"("id" integer DEFAULT NULL, "name" text DEFAULT NULL, "flag" text DEFAULT NULL, "version" text DEFAULT NULL, "createdby" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "mlctemplate" SET "name" = "mlctemplate_updatebyid"."name", "flag" = "mlctemplate_updatebyid"."flag", "version" = "mlctemplate_updatebyid"."version", "createdby" = "mlctemplate_updatebyid"."createdby" WHERE "id" = "mlctemplate_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "nationality_list"() RETURNS SETOF "Nationality" LANGUAGE sql AS $$
SELECT * FROM "Nationality";
$$;

CREATE OR REPLACE FUNCTION "newstartercontractorbatch_list"("agencyid" integer DEFAULT NULL, "status" integer DEFAULT NULL) RETURNS SETOF "NewStarterContractorBatch" LANGUAGE sql AS $$
SELECT * FROM "NewStarterContractorBatch" WHERE "AgencyID" = "newstartercontractorbatch_list"."agencyid" AND coalesce("Status", 0) = "newstartercontractorbatch_list"."status";
$$;

CREATE OR REPLACE FUNCTION "newstartercontractorbatch_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "newstartercontractorbatch" WHERE "id" = "newstartercontractorbatch_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "newstartercontractorbatch_updatedocument"("id" integer DEFAULT NULL, "documentblob" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "newstartercontractorbatch" SET "documentblob" = "newstartercontractorbatch_updatedocument"."documentblob" WHERE "id" = "newstartercontractorbatch_updatedocument"."id";
$$;

CREATE OR REPLACE FUNCTION "payfrequency_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "PayFrequency" LANGUAGE sql AS $$
SELECT * FROM "PayFrequency" WHERE "ID" = "payfrequency_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "payratescheme_list"() RETURNS SETOF "PayRateScheme" LANGUAGE sql AS $$
SELECT * FROM "PayRateScheme";
$$;

CREATE OR REPLACE FUNCTION "payrollpayrate_getbynane"("name" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
SELECT "id"::integer FROM "payrollpayrate" WHERE "name" = "payrollpayrate_getbynane"."name" LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "payrollpayrate_list"() RETURNS SETOF "PayrollPayRate" LANGUAGE sql AS $$
SELECT * FROM "PayrollPayRate";
$$;

-- The contractor's prepaid card of the bank account's number, active until it expires.
CREATE OR REPLACE FUNCTION "prepaidcard_getbybankid"("bankaccountid" integer DEFAULT NULL)
    RETURNS TABLE("ID" integer, "Name" text, "Number" text, "ExpiryDate" timestamp, "CurrencyID" integer, "ContractorID" integer, "Amount" numeric, "Active" boolean) LANGUAGE sql AS $$
SELECT p.*, coalesce(p."ExpiryDate" >= current_date, true) FROM "PrepaidCard" p JOIN "bankaccount" b ON b."contractorid" = p."ContractorID" AND b."number" = p."Number"
WHERE b."id" = "prepaidcard_getbybankid"."bankaccountid";
$$;

CREATE OR REPLACE FUNCTION "qualificationdocument_addcharterguest"("charterguestid" integer DEFAULT NULL, "documentnumber" integer DEFAULT NULL, "fileextension" text DEFAULT NULL, "documentblob" bytea DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "qualificationdocument" ("charterguestid", "documentnumber", "fileextension", "documentblob") VALUES ("qualificationdocument_addcharterguest"."charterguestid", "qualificationdocument_addcharterguest"."documentnumber", "qualificationdocument_addcharterguest"."fileextension", "qualificationdocument_addcharterguest"."documentblob") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "qualificationdocument_getbycharterguestid"("charterguestid" integer DEFAULT NULL, "documentnumber" integer DEFAULT NULL) RETURNS SETOF "QualificationDocument" LANGUAGE sql AS $$
SELECT * FROM "QualificationDocument" WHERE "CharterGuestID" = "qualificationdocument_getbycharterguestid"."charterguestid" AND "DocumentNumber" = "qualificationdocument_getbycharterguestid"."documentnumber" ORDER BY "ID" DESC;
$$;

CREATE OR REPLACE FUNCTION "qualificationdocument_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "qualificationdocument" WHERE "id" = "qualificationdocument_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "qualification_getidbyfilename"("documentname" text DEFAULT NULL, "fileextension" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
-- The qualification whose document has the file's name (0 when none has).
SELECT coalesce((SELECT "id" FROM "qualification" WHERE lower("documentname1") IN (lower("qualification_getidbyfilename"."documentname"),
    lower("qualification_getidbyfilename"."documentname" || coalesce("qualification_getidbyfilename"."fileextension", ''))) ORDER BY "id" LIMIT 1), 0);
$$;

-- The qualifications of a contractor, an agency or a contract's contractor, of one type when a filter code is given, with their type's group,
-- their status (as the contractor list's notice) and whether the contractor's rank requires their type.
CREATE OR REPLACE FUNCTION "qualification_list"("contractorid" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "contractid" integer DEFAULT NULL, "filtercodeid" integer DEFAULT NULL, "onlyunrestricted" boolean DEFAULT NULL)
    RETURNS TABLE("ID" integer, "ContractorID" integer, "AgencyID" integer, "TypeID" integer, "Reference" text, "Provider" text, "Detail" text, "StartDate" timestamp, "EndDate" timestamp, "WarningDate" timestamp, "Document1ID" integer, "DocumentName1" text, "Type" text,
    "Group" text, "Status" text, "Required ?" text) LANGUAGE sql AS $$
SELECT q.*, t."description", g."description", CASE WHEN q."EndDate" < now() THEN 'Expired' WHEN q."WarningDate" <= now() THEN 'Warning' ELSE 'Valid' END,
    CASE WHEN EXISTS (SELECT 1 FROM "rankqualification" r JOIN "contractor" c ON c."rankid" = r."rankid" WHERE c."id" = q."ContractorID" AND r."typeid" = q."TypeID") THEN 'Yes' ELSE 'No' END
FROM "Qualification" q LEFT JOIN "code" t ON t."id" = q."TypeID" LEFT JOIN "code" g ON g."id" = t."nestedcodeid"
WHERE (q."ContractorID" = "qualification_list"."contractorid" AND "qualification_list"."contractorid" > 0
    OR q."AgencyID" = "qualification_list"."agencyid" AND "qualification_list"."agencyid" > 0
    OR q."ContractorID" = (SELECT "contractorid" FROM "contract" WHERE "id" = "qualification_list"."contractid"))
AND (coalesce("qualification_list"."filtercodeid", 0) <= 0 OR q."TypeID" = "qualification_list"."filtercodeid");
$$;

-- The qualifications that hold a document, by the document's name (what the Laserfiche export writes).
CREATE OR REPLACE FUNCTION "qualification_listdocs"() RETURNS TABLE("ID" integer, "DocumentName" text) LANGUAGE sql AS $$
SELECT q."id", coalesce(nullif(q."documentname1", ''), d."documentname") FROM "qualification" q JOIN "qualificationdocument" d ON d."id" = q."document1id" ORDER BY q."id";
$$;

-- The qualification types the contractor's rank requires that the contractor holds none of, as Required rows shaped like qualification_list's.
CREATE OR REPLACE FUNCTION "qualification_missinglist"("contractorid" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "contractid" integer DEFAULT NULL, "filtercodeid" integer DEFAULT NULL, "onlyunrestricted" boolean DEFAULT NULL)
    RETURNS TABLE("ID" integer, "ContractorID" integer, "AgencyID" integer, "TypeID" integer, "Reference" text, "Provider" text, "Detail" text, "StartDate" timestamp, "EndDate" timestamp, "WarningDate" timestamp, "Document1ID" integer, "DocumentName1" text, "Type" text, "Group" text, "Status" text, "Required ?" text) LANGUAGE sql AS $$
SELECT -1, c."id", NULL::integer, rq."typeid", rq."name", NULL, NULL, NULL::timestamp, NULL::timestamp, NULL::timestamp, NULL::integer, NULL, t."description", g."description", 'Required', r."description"
FROM "contractor" c JOIN "rankqualification" rq ON rq."rankid" = c."rankid" LEFT JOIN "code" t ON t."id" = rq."typeid" LEFT JOIN "code" g ON g."id" = t."nestedcodeid" LEFT JOIN "code" r ON r."id" = rq."requirementtypeid"
WHERE c."id" = CASE WHEN "qualification_missinglist"."contractorid" > 0 THEN "qualification_missinglist"."contractorid" ELSE (SELECT "contractorid" FROM "contract" WHERE "id" = "qualification_missinglist"."contractid") END
    AND (coalesce("qualification_missinglist"."filtercodeid", 0) <= 0 OR rq."typeid" = "qualification_missinglist"."filtercodeid")
    AND NOT EXISTS (SELECT 1 FROM "qualification" q WHERE q."contractorid" = c."id" AND q."typeid" = rq."typeid");
$$;

CREATE OR REPLACE FUNCTION "rankqualification_add"("rankid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "rankqualification" ("rankid") VALUES ("rankqualification_add"."rankid") RETURNING "id";
$$;

-- The qualification types (CRECORD codes) a requirement of the rank (id) may take: those the rank does not require yet, and its own (typeid).
CREATE OR REPLACE FUNCTION "rankqualification_listavailabletypes"("id" integer DEFAULT NULL, "typeid" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "Description" text) LANGUAGE sql AS $$
SELECT c."id", c."description" FROM "code" c WHERE c."type" = 'CRECORD' AND (c."id" = "rankqualification_listavailabletypes"."typeid"
    OR NOT EXISTS (SELECT 1 FROM "rankqualification" r WHERE r."rankid" = "rankqualification_listavailabletypes"."id" AND r."typeid" = c."id")) ORDER BY c."description";
$$;

CREATE OR REPLACE FUNCTION "rankqualification_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "rankqualification" WHERE "id" = "rankqualification_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "rankqualification_updatebyid"("id" integer DEFAULT NULL, "name" text DEFAULT NULL, "typeid" integer DEFAULT NULL, "rankid" integer DEFAULT NULL, "requirementtypeid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "rankqualification" SET "name" = "rankqualification_updatebyid"."name", "typeid" = "rankqualification_updatebyid"."typeid", "rankid" = "rankqualification_updatebyid"."rankid", "requirementtypeid" = "rankqualification_updatebyid"."requirementtypeid" WHERE "id" = "rankqualification_updatebyid"."id";
$$;

-- The contractors holding the rank.
CREATE OR REPLACE FUNCTION "rank_checkuse"("id" integer DEFAULT NULL, "count" integer DEFAULT NULL) RETURNS TABLE("Count" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "contractor" WHERE "rankid" = "rank_checkuse"."id";
$$;

CREATE OR REPLACE FUNCTION "report_add"("name" text DEFAULT NULL, "file" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "report" ("name", "file") VALUES ("report_add"."name", "report_add"."file");
$$;

CREATE OR REPLACE FUNCTION "report_getbyname"("name" text DEFAULT NULL) RETURNS SETOF "Report" LANGUAGE sql AS $$
SELECT * FROM "Report" WHERE "Name" = "report_getbyname"."name";
$$;

-- Report names are paths (override folder, folder, file, with backslashes): the folder's reports of the override folder, and those of
-- Default\ that it doesn't override.
CREATE OR REPLACE FUNCTION "report_listbyfolder"("folder" text DEFAULT NULL, "overriderfolder" text DEFAULT NULL) RETURNS TABLE("Name" text) LANGUAGE sql AS $$
SELECT r."name" FROM "report" r WHERE left(r."name", length("report_listbyfolder"."overriderfolder" || "report_listbyfolder"."folder")) = "report_listbyfolder"."overriderfolder" || "report_listbyfolder"."folder"
UNION
SELECT d."name" FROM "report" d WHERE left(d."name", length('Default\' || "report_listbyfolder"."folder")) = 'Default\' || "report_listbyfolder"."folder"
    AND NOT EXISTS (SELECT 1 FROM "report" o WHERE o."name" = "report_listbyfolder"."overriderfolder" || substr(d."name", length('Default\') + 1))
ORDER BY 1;
$$;

CREATE OR REPLACE FUNCTION "report_listoverridefolder"() RETURNS TABLE("Name" text) LANGUAGE sql AS $$
SELECT DISTINCT split_part("name", '\', 1) || '\' FROM "report" WHERE "name" LIKE '%\\%' ORDER BY 1;
$$;

CREATE OR REPLACE FUNCTION "scheduleitem_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "scheduleitem" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "scheduleitem_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "ScheduleItem" LANGUAGE sql AS $$
SELECT * FROM "ScheduleItem" WHERE "ID" = "scheduleitem_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "scheduleitem_list"("isagency" boolean DEFAULT NULL) RETURNS SETOF "ScheduleItem" LANGUAGE sql AS $$
SELECT * FROM "ScheduleItem" WHERE "scheduleitem_list"."isagency" IS NULL OR coalesce("IsAgency", false) = "scheduleitem_list"."isagency";
$$;

CREATE OR REPLACE FUNCTION "scheduleitem_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "scheduleitem" WHERE "id" = "scheduleitem_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "scheduleitem_updatebyid"("id" integer DEFAULT NULL, "name" text DEFAULT NULL, "from" boolean DEFAULT NULL, "to" boolean DEFAULT NULL, "operatordetails" boolean DEFAULT NULL, "bookinglocator" boolean DEFAULT NULL, "crewmembernotes" boolean DEFAULT NULL, "location" boolean DEFAULT NULL, "cabin" boolean DEFAULT NULL, "days" boolean DEFAULT NULL, "type" boolean DEFAULT NULL, "contract" boolean DEFAULT NULL, "doesaccrue" boolean DEFAULT NULL, "doestake" boolean DEFAULT NULL, "doesaccrueshore" boolean DEFAULT NULL, "doestakeshore" boolean DEFAULT NULL, "isflight" boolean DEFAULT NULL, "onboard" boolean DEFAULT NULL, "colour" integer DEFAULT NULL, "isagency" boolean DEFAULT NULL, "emailoncreate" boolean DEFAULT NULL, "emailonupdate" boolean DEFAULT NULL, "emailmandatory" boolean DEFAULT NULL, "leaveadjustment" boolean DEFAULT NULL, "shoreadjustment" boolean DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "scheduleitem" SET "name" = "scheduleitem_updatebyid"."name", "from" = "scheduleitem_updatebyid"."from", "to" = "scheduleitem_updatebyid"."to", "operatordetails" = "scheduleitem_updatebyid"."operatordetails", "bookinglocator" = "scheduleitem_updatebyid"."bookinglocator", "crewmembernotes" = "scheduleitem_updatebyid"."crewmembernotes", "location" = "scheduleitem_updatebyid"."location", "cabin" = "scheduleitem_updatebyid"."cabin", "days" = "scheduleitem_updatebyid"."days", "type" = "scheduleitem_updatebyid"."type", "contract" = "scheduleitem_updatebyid"."contract", "doesaccrue" = "scheduleitem_updatebyid"."doesaccrue", "doestake" = "scheduleitem_updatebyid"."doestake", "doesaccrueshore" = "scheduleitem_updatebyid"."doesaccrueshore", "doestakeshore" = "scheduleitem_updatebyid"."doestakeshore", "isflight" = "scheduleitem_updatebyid"."isflight", "onboard" = "scheduleitem_updatebyid"."onboard", "colour" = "scheduleitem_updatebyid"."colour", "isagency" = "scheduleitem_updatebyid"."isagency", "emailoncreate" = "scheduleitem_updatebyid"."emailoncreate", "emailonupdate" = "scheduleitem_updatebyid"."emailonupdate", "emailmandatory" = "scheduleitem_updatebyid"."emailmandatory", "leaveadjustment" = "scheduleitem_updatebyid"."leaveadjustment", "shoreadjustment" = "scheduleitem_updatebyid"."shoreadjustment" WHERE "id" = "scheduleitem_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "schedule_add"("id" integer DEFAULT NULL, "startdate" timestamp DEFAULT NULL, "enddate" timestamp DEFAULT NULL, "contractorid" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
-- A new row carries the column defaults the edit form reads: no days, no flags.
INSERT INTO "schedule" ("startdate", "enddate", "contractorid", "numberofdays", "userflag01", "userflag02", "userflag03", "userflag04", "userflag05", "userflag06", "userflag07", "userflag08", "userflag09", "userflag10")
VALUES ("schedule_add"."startdate", "schedule_add"."enddate", "schedule_add"."contractorid", 0, false, false, false, false, false, false, false, false, false, false) RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "schedule_contractorlist"("contractorid" integer DEFAULT NULL) RETURNS SETOF "Contractor" LANGUAGE sql AS $$
SELECT * FROM "Contractor" WHERE ("schedule_contractorlist"."contractorid" IS NULL OR "schedule_contractorlist"."contractorid" <= 0 OR "ContractorID" = "schedule_contractorlist"."contractorid");
$$;

CREATE OR REPLACE FUNCTION "schedule_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "ScheduleDetail" LANGUAGE sql AS $$
SELECT * FROM "ScheduleDetail" WHERE "ID" = "schedule_getbyid"."id";
$$;

-- Crew booked on each day of the planner's range: the calendar year when year > 0, else from the month Past months
-- back to the month before Future months ahead; AllRanksFilled when no rank of the agency is short that day.
CREATE OR REPLACE FUNCTION "schedule_getcrewcount"("past" integer DEFAULT NULL, "future" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "departmentid" integer DEFAULT NULL, "year" integer DEFAULT NULL)
RETURNS TABLE("Date" timestamp, "CrewCount" integer, "AllRanksFilled" boolean) LANGUAGE sql AS $$
SELECT d, "contractorcalendar_crewonday"("schedule_getcrewcount"."agencyid", "schedule_getcrewcount"."departmentid", NULL, d::date),
    NOT EXISTS (SELECT 1 FROM "contractorcalendar_getunfilledranks"("schedule_getcrewcount"."departmentid", "schedule_getcrewcount"."agencyid", d::timestamp))
FROM generate_series(
    CASE WHEN coalesce("schedule_getcrewcount"."year", -1) > 0 THEN make_date("schedule_getcrewcount"."year", 1, 1)::timestamp ELSE date_trunc('month', now()) - make_interval(months => coalesce("schedule_getcrewcount"."past", 0)) END,
    CASE WHEN coalesce("schedule_getcrewcount"."year", -1) > 0 THEN make_date("schedule_getcrewcount"."year", 12, 31)::timestamp ELSE date_trunc('month', now()) + make_interval(months => coalesce("schedule_getcrewcount"."future", 0)) - interval '1 day' END,
    interval '1 day') d;
$$;

-- The contractor's leave balance on the date: the contract's holiday days, adjustments and accrued less taken leave.
CREATE OR REPLACE FUNCTION "schedule_getleavebalance"("contractorid" integer DEFAULT NULL, "date" timestamp DEFAULT NULL) RETURNS TABLE("Balance" numeric) LANGUAGE sql AS $$
SELECT "HolidayDays" + "LeaveAdjustment" + "LeaveAccruedToDate" - "LeaveTakenToDate"
FROM "contractorcalendar_getleavetotalsbycontractorid"("schedule_getleavebalance"."contractorid", extract(day FROM "schedule_getleavebalance"."date")::integer, extract(month FROM "schedule_getleavebalance"."date")::integer, extract(year FROM "schedule_getleavebalance"."date")::integer);
$$;

-- The scheduler's resources: the contractor (iscontractor) or the crew on the agency's contracts, with rank and department colour.
CREATE OR REPLACE FUNCTION "schedule_getresources"("id" integer DEFAULT NULL, "iscontractor" boolean DEFAULT NULL) RETURNS TABLE("ID" integer, "Forenames" text, "Surname" text, "RankName" text, "Colour" integer) LANGUAGE sql AS $$
SELECT c."id", c."forenames", c."surname", r."name", coalesce(d."colour", (SELECT "defaultcolour" FROM "setting" ORDER BY "id" LIMIT 1), 0)
FROM "contractor" c LEFT JOIN "rank" r ON r."id" = c."rankid" LEFT JOIN "department" d ON d."id" = coalesce(c."departmentid", r."departmentid")
WHERE CASE WHEN "schedule_getresources"."iscontractor" THEN c."id" = "schedule_getresources"."id"
    ELSE EXISTS (SELECT 1 FROM "contract" k WHERE k."contractorid" = c."id" AND k."agencyid" = "schedule_getresources"."id") END
ORDER BY r."priority", c."surname", c."forenames";
$$;

-- The contractor's leave totals as of today.
CREATE OR REPLACE FUNCTION "schedule_gettotals"("contractorid" integer DEFAULT NULL) RETURNS TABLE("Forenames" text, "Surname" text, "HolidayDays" numeric, "HolidayFlightDays" numeric, "LeaveAdjustment" numeric, "LeaveAccruedToDate" numeric, "LeaveTakenToDate" numeric,
    "LeaveAccruedThisMonth" numeric, "LeaveTakenThisMonth" numeric, "LeaveAdjustmentThisMonth" numeric, "ShoreLeaveAccruedThisMonth" numeric, "ShoreLeaveTakenThisMonth" numeric, "FlightsTakenThisMonth" numeric,
    "LeaveAccruedThisYear" numeric, "LeaveTakenThisYear" numeric, "LeaveAdjustmentThisYear" numeric, "ShoreLeaveAccruedThisYear" numeric, "ShoreLeaveTakenThisYear" numeric, "FlightsTakenThisYear" numeric, "FlightsTakenThisContract" numeric) LANGUAGE sql AS $$
SELECT * FROM "contractorcalendar_getleavetotalsbycontractorid"("schedule_gettotals"."contractorid", extract(day FROM now())::integer, extract(month FROM now())::integer, extract(year FROM now())::integer);
$$;

-- Bookings with their item's colour (the setting's default colour without one): a contractor's, or the agency's crew
-- bookings (showcrew) and the agency's own (showagency).
CREATE OR REPLACE FUNCTION "schedule_list"("agencyid" integer DEFAULT NULL, "contractorid" integer DEFAULT NULL, "showcrew" boolean DEFAULT NULL, "showagency" boolean DEFAULT NULL) RETURNS SETOF "ScheduleWithColour" LANGUAGE sql AS $$
SELECT s.* FROM "ScheduleWithColour" s LEFT JOIN "contractor" c ON c."id" = s."ContractorID"
WHERE (coalesce("schedule_list"."contractorid", -1) > 0 AND s."ContractorID" = "schedule_list"."contractorid")
   OR ((coalesce("schedule_list"."agencyid", -1) <= 0 OR coalesce(s."AgencyID", c."agencyid") = "schedule_list"."agencyid")
       AND ((coalesce("schedule_list"."showcrew", false) AND coalesce("schedule_list"."contractorid", -1) <= 0 AND s."ContractorID" IS NOT NULL)
         OR (coalesce("schedule_list"."showagency", false) AND s."ContractorID" IS NULL)));
$$;

CREATE OR REPLACE FUNCTION "schedule_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "schedule" WHERE "id" = "schedule_removebyid"."id";
$$;

-- An entry without a contract (the form sends 0) keeps none.
CREATE OR REPLACE FUNCTION "schedule_updatebyid"("id" integer DEFAULT NULL, "scheduleitemid" integer DEFAULT NULL, "contractorid" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "contractid" integer DEFAULT NULL, "startdate" timestamp DEFAULT NULL, "enddate" timestamp DEFAULT NULL, "numberofdays" integer DEFAULT NULL, "details" text DEFAULT NULL, "isadjustment" boolean DEFAULT NULL, "isopeningbalance" boolean DEFAULT NULL, "holidayaccrualrate" numeric DEFAULT NULL, "holidayadjustment" numeric DEFAULT NULL, "shoreleaveaccrualrate" numeric DEFAULT NULL, "shoreleaveadjustment" numeric DEFAULT NULL, "flightaccrualrate" numeric DEFAULT NULL, "flightadjustment" numeric DEFAULT NULL, "flightfrom" text DEFAULT NULL, "flightto" text DEFAULT NULL, "operatordetails" text DEFAULT NULL, "bookinglocator" text DEFAULT NULL, "crewmembernotes" text DEFAULT NULL, "location" text DEFAULT NULL, "type" text DEFAULT NULL, "qualificationid" integer DEFAULT NULL, "userfield01" text DEFAULT NULL, "userfield02" text DEFAULT NULL, "userfield03" text DEFAULT NULL, "userfield04" text DEFAULT NULL, "userfield05" text DEFAULT NULL, "userfield06" text DEFAULT NULL, "userfield07" text DEFAULT NULL, "userfield08" text DEFAULT NULL, "userfield09" text DEFAULT NULL, "userfield10" text DEFAULT NULL, "userdate01" timestamp DEFAULT NULL, "userdate02" timestamp DEFAULT NULL, "userdate03" timestamp DEFAULT NULL, "userdate04" timestamp DEFAULT NULL, "userdate05" timestamp DEFAULT NULL, "userdate06" timestamp DEFAULT NULL, "userdate07" timestamp DEFAULT NULL, "userdate08" timestamp DEFAULT NULL, "userdate09" timestamp DEFAULT NULL, "userdate10" timestamp DEFAULT NULL, "uservalue01" text DEFAULT NULL, "uservalue02" text DEFAULT NULL, "uservalue03" text DEFAULT NULL, "uservalue04" text DEFAULT NULL, "uservalue05" text DEFAULT NULL, "uservalue06" text DEFAULT NULL, "uservalue07" text DEFAULT NULL, "uservalue08" text DEFAULT NULL, "uservalue09" text DEFAULT NULL, "uservalue10" text DEFAULT NULL, "userflag01" boolean DEFAULT NULL, "userflag02" boolean DEFAULT NULL, "userflag03" boolean DEFAULT NULL, "userflag04" boolean DEFAULT NULL, "userflag05" boolean DEFAULT NULL, "userflag06" boolean DEFAULT NULL, "userflag07" boolean DEFAULT NULL, "userflag08" boolean DEFAULT NULL, "userflag09" boolean DEFAULT NULL, "userflag10" boolean DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "schedule" SET "scheduleitemid" = "schedule_updatebyid"."scheduleitemid", "contractorid" = "schedule_updatebyid"."contractorid", "agencyid" = "schedule_updatebyid"."agencyid", "contractid" = nullif("schedule_updatebyid"."contractid", 0), "startdate" = "schedule_updatebyid"."startdate", "enddate" = "schedule_updatebyid"."enddate", "numberofdays" = "schedule_updatebyid"."numberofdays", "details" = "schedule_updatebyid"."details", "isadjustment" = "schedule_updatebyid"."isadjustment", "isopeningbalance" = "schedule_updatebyid"."isopeningbalance", "holidayaccrualrate" = "schedule_updatebyid"."holidayaccrualrate", "holidayadjustment" = "schedule_updatebyid"."holidayadjustment", "shoreleaveaccrualrate" = "schedule_updatebyid"."shoreleaveaccrualrate", "shoreleaveadjustment" = "schedule_updatebyid"."shoreleaveadjustment", "flightaccrualrate" = "schedule_updatebyid"."flightaccrualrate", "flightadjustment" = "schedule_updatebyid"."flightadjustment", "flightfrom" = "schedule_updatebyid"."flightfrom", "flightto" = "schedule_updatebyid"."flightto", "operatordetails" = "schedule_updatebyid"."operatordetails", "bookinglocator" = "schedule_updatebyid"."bookinglocator", "crewmembernotes" = "schedule_updatebyid"."crewmembernotes", "location" = "schedule_updatebyid"."location", "type" = "schedule_updatebyid"."type", "qualificationid" = "schedule_updatebyid"."qualificationid", "userfield01" = "schedule_updatebyid"."userfield01", "userfield02" = "schedule_updatebyid"."userfield02", "userfield03" = "schedule_updatebyid"."userfield03", "userfield04" = "schedule_updatebyid"."userfield04", "userfield05" = "schedule_updatebyid"."userfield05", "userfield06" = "schedule_updatebyid"."userfield06", "userfield07" = "schedule_updatebyid"."userfield07", "userfield08" = "schedule_updatebyid"."userfield08", "userfield09" = "schedule_updatebyid"."userfield09", "userfield10" = "schedule_updatebyid"."userfield10", "userdate01" = "schedule_updatebyid"."userdate01", "userdate02" = "schedule_updatebyid"."userdate02", "userdate03" = "schedule_updatebyid"."userdate03", "userdate04" = "schedule_updatebyid"."userdate04", "userdate05" = "schedule_updatebyid"."userdate05", "userdate06" = "schedule_updatebyid"."userdate06", "userdate07" = "schedule_updatebyid"."userdate07", "userdate08" = "schedule_updatebyid"."userdate08", "userdate09" = "schedule_updatebyid"."userdate09", "userdate10" = "schedule_updatebyid"."userdate10", "uservalue01" = "schedule_updatebyid"."uservalue01", "uservalue02" = "schedule_updatebyid"."uservalue02", "uservalue03" = "schedule_updatebyid"."uservalue03", "uservalue04" = "schedule_updatebyid"."uservalue04", "uservalue05" = "schedule_updatebyid"."uservalue05", "uservalue06" = "schedule_updatebyid"."uservalue06", "uservalue07" = "schedule_updatebyid"."uservalue07", "uservalue08" = "schedule_updatebyid"."uservalue08", "uservalue09" = "schedule_updatebyid"."uservalue09", "uservalue10" = "schedule_updatebyid"."uservalue10", "userflag01" = "schedule_updatebyid"."userflag01", "userflag02" = "schedule_updatebyid"."userflag02", "userflag03" = "schedule_updatebyid"."userflag03", "userflag04" = "schedule_updatebyid"."userflag04", "userflag05" = "schedule_updatebyid"."userflag05", "userflag06" = "schedule_updatebyid"."userflag06", "userflag07" = "schedule_updatebyid"."userflag07", "userflag08" = "schedule_updatebyid"."userflag08", "userflag09" = "schedule_updatebyid"."userflag09", "userflag10" = "schedule_updatebyid"."userflag10" WHERE "id" = "schedule_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "sunlog_add"("transactionreference" text DEFAULT NULL, "transactiondate" timestamp DEFAULT NULL, "xmlblob" bytea DEFAULT NULL, "methodname" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "sunlog" ("transactionreference", "transactiondate", "xmlblob", "methodname") VALUES ("sunlog_add"."transactionreference", "sunlog_add"."transactiondate", "sunlog_add"."xmlblob", "sunlog_add"."methodname");
$$;

CREATE OR REPLACE FUNCTION "taxaddress_list"() RETURNS SETOF "TaxAddress" LANGUAGE sql AS $$
SELECT * FROM "TaxAddress";
$$;

CREATE OR REPLACE FUNCTION "taxentity_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "taxentity" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "taxentity_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "TaxEntity" LANGUAGE sql AS $$
SELECT * FROM "TaxEntity" WHERE "ID" = "taxentity_getbyid"."id";
$$;

-- With a tax group, the entities on the side (sales, purchase) that the group matches.
CREATE OR REPLACE FUNCTION "taxentity_list"("groupid" integer DEFAULT NULL) RETURNS SETOF "TaxEntity" LANGUAGE sql AS $$
SELECT e.* FROM "TaxEntity" e WHERE coalesce("taxentity_list"."groupid", 0) <= 0
    OR EXISTS (SELECT 1 FROM "taxgroup" g WHERE g."id" = "taxentity_list"."groupid" AND (g."matchsales" AND e."isSales" OR g."matchpurchase" AND e."isPurchase"));
$$;

CREATE OR REPLACE FUNCTION "taxentity_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "taxentity" WHERE "id" = "taxentity_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "taxentity_updatebyid"("id" integer DEFAULT NULL, "issales" boolean DEFAULT NULL, "ispurchase" boolean DEFAULT NULL, "name" text DEFAULT NULL, "address" text DEFAULT NULL, "usersort1" text DEFAULT NULL, "usersort2" text DEFAULT NULL, "usersort3" text DEFAULT NULL, "usersort4" text DEFAULT NULL, "usersort5" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "taxentity" SET "issales" = "taxentity_updatebyid"."issales", "ispurchase" = "taxentity_updatebyid"."ispurchase", "name" = "taxentity_updatebyid"."name", "address" = "taxentity_updatebyid"."address", "usersort1" = "taxentity_updatebyid"."usersort1", "usersort2" = "taxentity_updatebyid"."usersort2", "usersort3" = "taxentity_updatebyid"."usersort3", "usersort4" = "taxentity_updatebyid"."usersort4", "usersort5" = "taxentity_updatebyid"."usersort5" WHERE "id" = "taxentity_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "taxgroup_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "taxgroup" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "taxgroup_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "TaxGroup" LANGUAGE sql AS $$
SELECT * FROM "TaxGroup" WHERE "ID" = "taxgroup_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "taxgroup_list"() RETURNS SETOF "TaxGroup" LANGUAGE sql AS $$
SELECT * FROM "TaxGroup";
$$;

CREATE OR REPLACE FUNCTION "taxgroup_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "taxgroup" WHERE "id" = "taxgroup_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "taxgroup_updatebyid"("id" integer DEFAULT NULL, "matchsales" boolean DEFAULT NULL, "matchpurchase" boolean DEFAULT NULL, "code" text DEFAULT NULL, "desceiption" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "taxgroup" SET "matchsales" = "taxgroup_updatebyid"."matchsales", "matchpurchase" = "taxgroup_updatebyid"."matchpurchase", "code" = "taxgroup_updatebyid"."code", "desceiption" = "taxgroup_updatebyid"."desceiption" WHERE "id" = "taxgroup_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "taxreturn_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "taxreturn" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "taxreturn_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "TaxReturn" LANGUAGE sql AS $$
SELECT * FROM "TaxReturn" WHERE "ID" = "taxreturn_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "taxreturn_list"("agencyid" integer DEFAULT NULL) RETURNS SETOF "TaxReturn" LANGUAGE sql AS $$
SELECT * FROM "TaxReturn" WHERE ("taxreturn_list"."agencyid" IS NULL OR "taxreturn_list"."agencyid" <= 0 OR "AgencyID" = "taxreturn_list"."agencyid");
$$;

CREATE OR REPLACE FUNCTION "taxreturn_listreference"("agencyid" integer DEFAULT NULL) RETURNS SETOF "TaxReturn" LANGUAGE sql AS $$
SELECT * FROM "TaxReturn" WHERE ("taxreturn_listreference"."agencyid" IS NULL OR "taxreturn_listreference"."agencyid" <= 0 OR "AgencyID" = "taxreturn_listreference"."agencyid");
$$;

CREATE OR REPLACE FUNCTION "taxreturn_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "taxreturn" WHERE "id" = "taxreturn_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "taxreturn_updatebyid"("id" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "taxgroupid" integer DEFAULT NULL, "invoiceno" text DEFAULT NULL, "date" timestamp DEFAULT NULL, "nature" text DEFAULT NULL, "entityid" integer DEFAULT NULL, "currencyid" integer DEFAULT NULL, "currencyamount" numeric DEFAULT NULL, "baseamount" numeric DEFAULT NULL, "exchangerate" numeric DEFAULT NULL, "vat" numeric DEFAULT NULL, "total" numeric DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "taxreturn" SET "agencyid" = "taxreturn_updatebyid"."agencyid", "taxgroupid" = "taxreturn_updatebyid"."taxgroupid", "invoiceno" = "taxreturn_updatebyid"."invoiceno", "date" = "taxreturn_updatebyid"."date", "nature" = "taxreturn_updatebyid"."nature", "entityid" = "taxreturn_updatebyid"."entityid", "currencyid" = "taxreturn_updatebyid"."currencyid", "currencyamount" = "taxreturn_updatebyid"."currencyamount", "baseamount" = "taxreturn_updatebyid"."baseamount", "exchangerate" = "taxreturn_updatebyid"."exchangerate", "vat" = "taxreturn_updatebyid"."vat", "total" = "taxreturn_updatebyid"."total" WHERE "id" = "taxreturn_updatebyid"."id";
$$;

-- The admin fee percent of the timesheet's contract, when the contract's fee is a percentage.
CREATE OR REPLACE FUNCTION "timesheetitem_getadminfee"("timesheetid" integer DEFAULT NULL) RETURNS TABLE("AdminFeePercent" numeric) LANGUAGE sql AS $$
SELECT c."adminfee" FROM "timesheet" t JOIN "contract" c ON c."id" = t."contractid" WHERE t."id" = "timesheetitem_getadminfee"."timesheetid" AND NOT coalesce(c."isadminfeefixedvalue", false);
$$;

-- With the admin fee of the timesheet's contract (no item is an admin fee item, so every item counts as a non-admin-fee one).
CREATE OR REPLACE FUNCTION "timesheetitem_gettotalcost"("timesheetid" integer DEFAULT NULL)
    RETURNS TABLE("Cost" numeric, "CostInBase" numeric, "NoOfUnits" numeric, "AdminFee" numeric, "AdminFeeIsFixed" boolean, "NonAdminFeeCount" integer) LANGUAGE sql AS $$
SELECT coalesce(sum(i."cost"), 0), coalesce(sum(i."cost" * coalesce(nullif(t."exrate", 0), 1)), 0), coalesce(sum(i."units"), 0),
    max(c."adminfee"), coalesce(bool_or(c."isadminfeefixedvalue"), false), count(i."id")::integer
FROM "timesheetitem" i JOIN "timesheet" t ON t."id" = i."timesheetid" LEFT JOIN "contract" c ON c."id" = t."contractid" WHERE i."timesheetid" = "timesheetitem_gettotalcost"."timesheetid";
$$;

-- BatchCodeID, which the accounts link reads per item: no pay rate or item keeps a batch code, so it is empty and the link uses the global code.
CREATE OR REPLACE FUNCTION "timesheetitem_list"("status" integer DEFAULT NULL, "timesheetid" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "Name" text, "Cost" numeric, "VAT" numeric, "ContractPayRateID" integer, "TimesheetID" integer, "Units" numeric, "PayRateValue" numeric, "IsDeduction" boolean, "IsExpense" boolean, "IsExpenseBillable" boolean, "BatchCodeID" integer) LANGUAGE sql AS $$
SELECT i.*, r."IsDeduction", r."IsExpense", r."IsExpenseBillable", NULL::integer FROM "TimesheetItem" i LEFT JOIN "ContractPayRate" r ON r."ID" = i."ContractPayRateID" WHERE i."TimesheetID" = "timesheetitem_list"."timesheetid";
$$;

CREATE OR REPLACE FUNCTION "timesheet_existsfordateandagency"("agencyid" integer DEFAULT NULL, "paydate" timestamp DEFAULT NULL, "result" boolean DEFAULT NULL) RETURNS TABLE("Result" boolean) LANGUAGE sql AS $$
SELECT EXISTS (SELECT 1 FROM "timesheet" WHERE "agencyid" = "timesheet_existsfordateandagency"."agencyid" AND "paydate"::date = "timesheet_existsfordateandagency"."paydate"::date);
$$;

-- The timesheet's agency (its own, else its contract's), currency and batch, and the invoice layout of the agency's accounts link.
CREATE OR REPLACE FUNCTION "timesheet_getagencyfromtimesheetid"("timesheetid" integer DEFAULT NULL) RETURNS TABLE("AgencyID" integer, "CurrencyID" integer, "BatchID" integer, "InvoiceLayout" text) LANGUAGE sql AS $$
SELECT a."id", coalesce(t."currencyid", c."currencyid"), t."batchid", l."invoicelayout" FROM "timesheet" t LEFT JOIN "contract" c ON c."id" = t."contractid"
    LEFT JOIN "agency" a ON a."id" = coalesce(t."agencyid", c."agencyid") LEFT JOIN "accountsdatabaselink" l ON l."id" = a."accountsdatabaselinkid"
WHERE t."id" = "timesheet_getagencyfromtimesheetid"."timesheetid";
$$;

CREATE OR REPLACE FUNCTION "timesheet_getcountforcontract"("contractid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "timesheet" WHERE "contractid" = "timesheet_getcountforcontract"."contractid";
$$;

CREATE OR REPLACE FUNCTION "timesheet_getcountforcontracttaxyear"("contractid" integer DEFAULT NULL, "taxyear" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "timesheet" WHERE "contractid" = "timesheet_getcountforcontracttaxyear"."contractid" AND "taxyear" = "timesheet_getcountforcontracttaxyear"."taxyear";
$$;

CREATE OR REPLACE FUNCTION "timesheet_getcountofunprocessed"("result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "timesheet" WHERE "agencyinvoiceitemid" IS NULL;
$$;

CREATE OR REPLACE FUNCTION "timesheet_gettotalcountforcontractor"("contractorid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "timesheet" WHERE "contractorid" = "timesheet_gettotalcountforcontractor"."contractorid";
$$;

-- The list adds the names, scheme and amounts that the timesheet list shows; the control fills the empty text columns.
CREATE OR REPLACE FUNCTION "timesheet_list"("status" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "AgencyInvoiceItemID" integer, "Period" integer, "EmployeeSS" numeric, "EmployerSS" numeric, "ContractID" integer, "Reference" text, "Status" integer, "ContractorID" integer, "TaxYear" integer, "PayDate" timestamp, "CurrencyID" integer, "BatchID" integer, "AgencyID" integer, "AgencyName" text, "ExRate" numeric, "VATRate" numeric,
    "Agency" text, "Surname" text, "Forenames" text, "ContractorName" text, "TimesheetTaxYear" text, "TimesheetStatus" text, "Structure" text, "Charge" numeric, "AdminFee" numeric, "Total" numeric) LANGUAGE sql AS $$
SELECT t.*, coalesce(a."name", t."AgencyName"), c."surname", c."forenames", '', '', '', s."name", f."charge", f."adminfee", f."charge" + f."adminfee"
FROM "Timesheet" t LEFT JOIN "agency" a ON a."id" = t."AgencyID" LEFT JOIN "contractor" c ON c."id" = t."ContractorID"
LEFT JOIN "contract" k ON k."id" = t."ContractID" LEFT JOIN "contractorpaymentscheme" s ON s."id" = k."payschemeid"
CROSS JOIN LATERAL (SELECT coalesce(sum(i."cost"), 0) AS "charge", round(CASE WHEN k."isadminfeefixedvalue" THEN coalesce(k."adminfee", 0) ELSE coalesce(sum(i."cost"), 0) * coalesce(k."adminfee", 0) / 100 END, 2) AS "adminfee"
    FROM "timesheetitem" i WHERE i."timesheetid" = t."ID") f
WHERE coalesce("timesheet_list"."status", 1) NOT IN (2, 3) OR (t."AgencyInvoiceItemID" IS NOT NULL) = ("timesheet_list"."status" = 2);
$$;

CREATE OR REPLACE FUNCTION "user_updateagencyinvoicegrid"("id" integer DEFAULT NULL, "agencyinvoicelist" bytea DEFAULT NULL, "newagencyinvoicelist" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "user" SET "agencyinvoicelist" = "user_updateagencyinvoicegrid"."agencyinvoicelist", "newagencyinvoicelist" = "user_updateagencyinvoicegrid"."newagencyinvoicelist" WHERE "id" = "user_updateagencyinvoicegrid"."id";
$$;

CREATE OR REPLACE FUNCTION "user_updateagencypaymentgrid"("id" integer DEFAULT NULL, "agencypaymentlist" bytea DEFAULT NULL, "newagencypaymentlist" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "user" SET "agencypaymentlist" = "user_updateagencypaymentgrid"."agencypaymentlist", "newagencypaymentlist" = "user_updateagencypaymentgrid"."newagencypaymentlist" WHERE "id" = "user_updateagencypaymentgrid"."id";
$$;

CREATE OR REPLACE FUNCTION "user_updatechartergrid"("id" integer DEFAULT NULL, "charterlist" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "user" SET "charterlist" = "user_updatechartergrid"."charterlist" WHERE "id" = "user_updatechartergrid"."id";
$$;

CREATE OR REPLACE FUNCTION "user_updatecontractorgrid"("id" integer DEFAULT NULL, "contractorlist" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "user" SET "contractorlist" = "user_updatecontractorgrid"."contractorlist" WHERE "id" = "user_updatecontractorgrid"."id";
$$;

CREATE OR REPLACE FUNCTION "user_updatecontractorpaymentgrid"("id" integer DEFAULT NULL, "contractorpaymentlist" bytea DEFAULT NULL, "newcontractorpaymentlist" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "user" SET "contractorpaymentlist" = "user_updatecontractorpaymentgrid"."contractorpaymentlist", "newcontractorpaymentlist" = "user_updatecontractorpaymentgrid"."newcontractorpaymentlist" WHERE "id" = "user_updatecontractorpaymentgrid"."id";
$$;

CREATE OR REPLACE FUNCTION "user_updateflightgrid"("id" integer DEFAULT NULL, "flightlist" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "user" SET "flightlist" = "user_updateflightgrid"."flightlist" WHERE "id" = "user_updateflightgrid"."id";
$$;

CREATE OR REPLACE FUNCTION "user_updatetimesheetgrid"("id" integer DEFAULT NULL, "timesheetlist" bytea DEFAULT NULL, "newtimesheetlist" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "user" SET "timesheetlist" = "user_updatetimesheetgrid"."timesheetlist", "newtimesheetlist" = "user_updatetimesheetgrid"."newtimesheetlist" WHERE "id" = "user_updatetimesheetgrid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractortaxrate_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "contractortaxrate" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "contractortaxrate_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "ContractorTaxRate" LANGUAGE sql AS $$
SELECT * FROM "ContractorTaxRate" WHERE "ID" = "contractortaxrate_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractortaxrate_list"("contractorid" integer DEFAULT NULL) RETURNS SETOF "ContractorTaxRate" LANGUAGE sql AS $$
SELECT * FROM "ContractorTaxRate" WHERE "ContractorID" = "contractortaxrate_list"."contractorid";
$$;

CREATE OR REPLACE FUNCTION "contractortaxrate_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "contractortaxrate" WHERE "id" = "contractortaxrate_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractortaxrate_updatebyid"("id" integer DEFAULT NULL, "contractorid" integer DEFAULT NULL, "year" text DEFAULT NULL, "taxcode" text DEFAULT NULL, "nitable" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractortaxrate" SET "contractorid" = "contractortaxrate_updatebyid"."contractorid", "year" = "contractortaxrate_updatebyid"."year", "taxcode" = "contractortaxrate_updatebyid"."taxcode", "nitable" = "contractortaxrate_updatebyid"."nitable" WHERE "id" = "contractortaxrate_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencyaddresslink_add"("agencyid" integer DEFAULT NULL, "addressid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "agencyaddresslink" ("agencyid", "addressid") VALUES ("agencyaddresslink_add"."agencyid", "agencyaddresslink_add"."addressid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "agencyaddresslink_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "AgencyAddressLink" LANGUAGE sql AS $$
SELECT * FROM "AgencyAddressLink" WHERE "ID" = "agencyaddresslink_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencymlc_getbyagencyid"("agencyid" integer DEFAULT NULL) RETURNS SETOF "AgencyMLC" LANGUAGE sql AS $$
SELECT * FROM "AgencyMLC" WHERE "AgencyID" = "agencymlc_getbyagencyid"."agencyid";
$$;

CREATE OR REPLACE FUNCTION "bankaccountsystem_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "bankaccountsystem" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "bankaccountsystem_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "BankAccountSystem" LANGUAGE sql AS $$
SELECT * FROM "BankAccountSystem" WHERE "ID" = "bankaccountsystem_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "bankaccountsystem_list"() RETURNS SETOF "BankAccountSystem" LANGUAGE sql AS $$
SELECT * FROM "BankAccountSystem";
$$;

CREATE OR REPLACE FUNCTION "bankaccountsystem_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "bankaccountsystem" WHERE "id" = "bankaccountsystem_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "bankaccountsystem_updatebyid"("id" integer DEFAULT NULL, "name" text DEFAULT NULL, "number" text DEFAULT NULL, "reference" text DEFAULT NULL, "iban" text DEFAULT NULL, "swift" text DEFAULT NULL, "salesanalysis" text DEFAULT NULL, "purchaseanalysis" text DEFAULT NULL, "bankid" integer DEFAULT NULL, "currencyid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "bankaccountsystem" SET "name" = "bankaccountsystem_updatebyid"."name", "number" = "bankaccountsystem_updatebyid"."number", "reference" = "bankaccountsystem_updatebyid"."reference", "iban" = "bankaccountsystem_updatebyid"."iban", "swift" = "bankaccountsystem_updatebyid"."swift", "salesanalysis" = "bankaccountsystem_updatebyid"."salesanalysis", "purchaseanalysis" = "bankaccountsystem_updatebyid"."purchaseanalysis", "bankid" = "bankaccountsystem_updatebyid"."bankid", "currencyid" = "bankaccountsystem_updatebyid"."currencyid" WHERE "id" = "bankaccountsystem_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "payrollpayratepaymententry_add"("contractorpaymentid" integer DEFAULT NULL, "payrollpayrateid" integer DEFAULT NULL, "amount" numeric DEFAULT NULL, "units" numeric DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "payrollpayratepaymententry" ("contractorpaymentid", "payrollpayrateid", "amount", "units") VALUES ("payrollpayratepaymententry_add"."contractorpaymentid", "payrollpayratepaymententry_add"."payrollpayrateid", "payrollpayratepaymententry_add"."amount", "payrollpayratepaymententry_add"."units") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "payrollpayratepaymententry_listbycontractorpayment"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "PayrollPayRatePaymentEntry" LANGUAGE sql AS $$
SELECT * FROM "PayrollPayRatePaymentEntry" WHERE "ContractorPaymentID" = "payrollpayratepaymententry_listbycontractorpayment"."contractorpaymentid";
$$;

CREATE OR REPLACE FUNCTION "payrollpayratepaymententry_removebycontractorpayment"("contractorpaymentid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "payrollpayratepaymententry" WHERE "contractorpaymentid" = "payrollpayratepaymententry_removebycontractorpayment"."contractorpaymentid";
$$;

CREATE OR REPLACE FUNCTION "schemetemplate_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "schemetemplate" ("active") VALUES (true) RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "schemetemplate_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "SchemeTemplate" LANGUAGE sql AS $$
SELECT * FROM "SchemeTemplate" WHERE "ID" = "schemetemplate_getbyid"."id";
$$;

-- With Archive (not active), which the template list shows.
CREATE OR REPLACE FUNCTION "schemetemplate_list"() RETURNS TABLE("ID" integer, "Name" text, "Provider" text, "EmployeeContribution" numeric, "EmployeeContributionIsPercentage" boolean,
    "EmployerContribution" numeric, "EmployerContributionIsPercentage" boolean, "Active" boolean, "Archive" boolean) LANGUAGE sql AS $$
SELECT t.*, NOT coalesce(t."Active", false) FROM "SchemeTemplate" t;
$$;

CREATE OR REPLACE FUNCTION "schemetemplate_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "schemetemplate" WHERE "id" = "schemetemplate_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "schemetemplate_updatebyid"("id" integer DEFAULT NULL, "name" text DEFAULT NULL, "provider" text DEFAULT NULL, "employeecontribution" numeric DEFAULT NULL, "employeecontributionispercentage" boolean DEFAULT NULL, "employercontribution" numeric DEFAULT NULL, "employercontributionispercentage" boolean DEFAULT NULL, "active" boolean DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "schemetemplate" SET "name" = "schemetemplate_updatebyid"."name", "provider" = "schemetemplate_updatebyid"."provider", "employeecontribution" = "schemetemplate_updatebyid"."employeecontribution", "employeecontributionispercentage" = "schemetemplate_updatebyid"."employeecontributionispercentage", "employercontribution" = "schemetemplate_updatebyid"."employercontribution", "employercontributionispercentage" = "schemetemplate_updatebyid"."employercontributionispercentage", "active" = "schemetemplate_updatebyid"."active" WHERE "id" = "schemetemplate_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "nationality_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "nationality" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "nationality_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Nationality" LANGUAGE sql AS $$
SELECT * FROM "Nationality" WHERE "ID" = "nationality_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "nationality_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "nationality" WHERE "id" = "nationality_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "payratescheme_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "payratescheme" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "payratescheme_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "PayRateScheme" LANGUAGE sql AS $$
SELECT * FROM "PayRateScheme" WHERE "ID" = "payratescheme_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "payratescheme_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "payratescheme" WHERE "id" = "payratescheme_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "payrollpayrate_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "payrollpayrate" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "payrollpayrate_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "PayrollPayRate" LANGUAGE sql AS $$
SELECT * FROM "PayrollPayRate" WHERE "ID" = "payrollpayrate_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "payrollpayrate_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "payrollpayrate" WHERE "id" = "payrollpayrate_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "prepaidcard_add"("contractorid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "prepaidcard" ("contractorid") VALUES ("prepaidcard_add"."contractorid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "prepaidcard_getbyid"("contractorid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS SETOF "PrepaidCard" LANGUAGE sql AS $$
SELECT * FROM "PrepaidCard" WHERE "ID" = "prepaidcard_getbyid"."id";
$$;

-- With the currency symbol and the contractor's email that the bank account list shows on each card.
CREATE OR REPLACE FUNCTION "prepaidcard_list"("contractorid" integer DEFAULT NULL)
    RETURNS TABLE("ID" integer, "Name" text, "Number" text, "ExpiryDate" timestamp, "CurrencyID" integer, "ContractorID" integer, "Amount" numeric, "CurrencySymbol" text, "Email" text) LANGUAGE sql AS $$
SELECT p.*, y."symbol", c."email" FROM "PrepaidCard" p LEFT JOIN "currency" y ON y."id" = p."CurrencyID" LEFT JOIN "contractor" c ON c."id" = p."ContractorID"
WHERE p."ContractorID" = "prepaidcard_list"."contractorid";
$$;

CREATE OR REPLACE FUNCTION "prepaidcard_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "prepaidcard" WHERE "id" = "prepaidcard_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "prepaidcard_updatebyid"("id" integer DEFAULT NULL, "name" text DEFAULT NULL, "number" text DEFAULT NULL, "expirydate" timestamp DEFAULT NULL, "currencyid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "prepaidcard" SET "name" = "prepaidcard_updatebyid"."name", "number" = "prepaidcard_updatebyid"."number", "expirydate" = "prepaidcard_updatebyid"."expirydate", "currencyid" = "prepaidcard_updatebyid"."currencyid" WHERE "id" = "prepaidcard_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "qualification_add"("contractorid" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "qualification" ("contractorid", "agencyid") VALUES ("qualification_add"."contractorid", "qualification_add"."agencyid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "qualification_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Qualification" LANGUAGE sql AS $$
SELECT * FROM "Qualification" WHERE "ID" = "qualification_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "qualification_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "qualification" WHERE "id" = "qualification_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "qualificationdocument_add"("documentname" text DEFAULT NULL, "fileextension" text DEFAULT NULL, "documentblob" bytea DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "qualificationdocument" ("documentname", "fileextension", "documentblob") VALUES ("qualificationdocument_add"."documentname", "qualificationdocument_add"."fileextension", "qualificationdocument_add"."documentblob") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "qualificationdocument_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "QualificationDocument" LANGUAGE sql AS $$
SELECT * FROM "QualificationDocument" WHERE "ID" = "qualificationdocument_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "qualificationdocument_updatebyid"("id" integer DEFAULT NULL, "documentname" text DEFAULT NULL, "fileextension" text DEFAULT NULL, "documentblob" bytea DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "qualificationdocument" SET "documentname" = "qualificationdocument_updatebyid"."documentname", "fileextension" = "qualificationdocument_updatebyid"."fileextension", "documentblob" = "qualificationdocument_updatebyid"."documentblob" WHERE "id" = "qualificationdocument_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "rank_add"("agencyid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "rank" ("agencyid") VALUES ("rank_add"."agencyid") RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "rank_getbyid"("agencyid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS SETOF "Rank" LANGUAGE sql AS $$
SELECT * FROM "Rank" WHERE "ID" = "rank_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "rank_list"("agencyid" integer DEFAULT NULL, "departmentid" integer DEFAULT NULL) RETURNS SETOF "Rank" LANGUAGE sql AS $$
SELECT * FROM "Rank" WHERE ("rank_list"."agencyid" IS NULL OR "rank_list"."agencyid" <= 0 OR "AgencyID" = "rank_list"."agencyid") AND ("rank_list"."departmentid" IS NULL OR "rank_list"."departmentid" <= 0 OR "DepartmentID" = "rank_list"."departmentid");
$$;

CREATE OR REPLACE FUNCTION "rank_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "rank" WHERE "id" = "rank_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "rank_updatebyid"("id" integer DEFAULT NULL, "name" text DEFAULT NULL, "departmentid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "rank" SET "name" = "rank_updatebyid"."name", "departmentid" = "rank_updatebyid"."departmentid" WHERE "id" = "rank_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "taxaddress_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "taxaddress" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "taxaddress_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "TaxAddress" LANGUAGE sql AS $$
SELECT * FROM "TaxAddress" WHERE "ID" = "taxaddress_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "taxaddress_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "taxaddress" WHERE "id" = "taxaddress_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "userrole_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "userrole" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "userrole_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "UserRole" LANGUAGE sql AS $$
SELECT * FROM "UserRole" WHERE "ID" = "userrole_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "userrole_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "userrole" WHERE "id" = "userrole_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "timesheetitem_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "TimesheetItem" LANGUAGE sql AS $$
SELECT * FROM "TimesheetItem" WHERE "ID" = "timesheetitem_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "timesheetitem_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "timesheetitem" WHERE "id" = "timesheetitem_removebyid"."id";
$$;

-- With the contractor's names, which the invoice screens show.
CREATE OR REPLACE FUNCTION "timesheet_getbyid"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "AgencyInvoiceItemID" integer, "Period" integer, "EmployeeSS" numeric, "EmployerSS" numeric, "ContractID" integer, "Reference" text, "Status" integer, "ContractorID" integer, "TaxYear" integer, "PayDate" timestamp, "CurrencyID" integer, "BatchID" integer, "AgencyID" integer, "AgencyName" text, "ExRate" numeric, "VATRate" numeric,
    "ContractorForenames" text, "ContractorSurname" text) LANGUAGE sql AS $$
SELECT t.*, c."forenames", c."surname" FROM "Timesheet" t LEFT JOIN "contractor" c ON c."id" = t."ContractorID" WHERE t."ID" = "timesheet_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "timesheet_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "timesheetitem" WHERE "timesheetid" = "timesheet_removebyid"."id";
DELETE FROM "timesheet" WHERE "id" = "timesheet_removebyid"."id";
$$;

-- With the agency, the cost and the (empty) tax year and status texts that the contractor's timesheet grid fills in.
CREATE OR REPLACE FUNCTION "timesheet_listbycontractor"("contractorid" integer DEFAULT NULL, "taxyear" integer DEFAULT NULL)
    RETURNS TABLE("ID" integer, "AgencyInvoiceItemID" integer, "Period" integer, "EmployeeSS" numeric, "EmployerSS" numeric, "ContractID" integer, "Reference" text, "Status" integer, "ContractorID" integer, "TaxYear" integer, "PayDate" timestamp, "CurrencyID" integer, "BatchID" integer, "AgencyID" integer, "AgencyName" text, "ExRate" numeric, "VATRate" numeric,
    "Agency" text, "Cost" numeric, "TimesheetTaxYear" text, "TimesheetStatus" text) LANGUAGE sql AS $$
SELECT t.*, coalesce(a."name", t."AgencyName"), (SELECT coalesce(sum(i."cost"), 0) FROM "timesheetitem" i WHERE i."timesheetid" = t."ID"), '', ''
FROM "Timesheet" t LEFT JOIN "agency" a ON a."id" = t."AgencyID"
WHERE t."ContractorID" = "timesheet_listbycontractor"."contractorid" AND ("timesheet_listbycontractor"."taxyear" IS NULL OR "timesheet_listbycontractor"."taxyear" <= 0 OR t."TaxYear" = "timesheet_listbycontractor"."taxyear");
$$;

CREATE OR REPLACE FUNCTION "timesheet_listall"() RETURNS SETOF "Timesheet" LANGUAGE sql AS $$
SELECT * FROM "Timesheet";
$$;

CREATE OR REPLACE FUNCTION "timesheet_listbycontract"("contractid" integer DEFAULT NULL, "taxyear" integer DEFAULT NULL) RETURNS SETOF "Timesheet" LANGUAGE sql AS $$
SELECT * FROM "Timesheet" WHERE "ContractID" = "timesheet_listbycontract"."contractid" AND ("timesheet_listbycontract"."taxyear" IS NULL OR "timesheet_listbycontract"."taxyear" <= 0 OR "TaxYear" = "timesheet_listbycontract"."taxyear");
$$;

-- A new timesheet starts unprocessed (3) in the current tax year.
CREATE OR REPLACE FUNCTION "timesheet_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "timesheet" ("taxyear", "status") VALUES ((SELECT "currenttaxyear" FROM "setting" ORDER BY "id" LIMIT 1), 3) RETURNING "id";
$$;

-- The agency and currency are those of the timesheet's contract.
CREATE OR REPLACE FUNCTION "timesheet_updatebyid"("id" integer DEFAULT NULL, "contractorid" integer DEFAULT NULL, "contractid" integer DEFAULT NULL, "reference" text DEFAULT NULL, "paydate" timestamp DEFAULT NULL, "taxyear" integer DEFAULT NULL, "status" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "timesheet" t SET "contractorid" = "timesheet_updatebyid"."contractorid", "contractid" = "timesheet_updatebyid"."contractid", "reference" = "timesheet_updatebyid"."reference", "paydate" = "timesheet_updatebyid"."paydate", "taxyear" = "timesheet_updatebyid"."taxyear", "status" = "timesheet_updatebyid"."status",
    "agencyid" = coalesce(k."agencyid", t."agencyid"), "agencyname" = coalesce(a."name", t."agencyname"), "currencyid" = coalesce(k."currencyid", t."currencyid")
FROM (SELECT 1) x LEFT JOIN "contract" k ON k."id" = "timesheet_updatebyid"."contractid" LEFT JOIN "agency" a ON a."id" = k."agencyid"
WHERE t."id" = "timesheet_updatebyid"."id";
-- The items carry their timesheet's currency, which the contractor payment takes.
UPDATE "timesheetitem" SET "currencyid" = (SELECT "currencyid" FROM "timesheet" WHERE "id" = "timesheet_updatebyid"."id") WHERE "timesheetid" = "timesheet_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "timesheetitem_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "timesheetitem" DEFAULT VALUES RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "timesheetitem_updatebyid"("id" integer DEFAULT NULL, "timesheetid" integer DEFAULT NULL, "contractpayrateid" integer DEFAULT NULL, "name" text DEFAULT NULL, "units" numeric DEFAULT NULL, "payratevalue" numeric DEFAULT NULL, "cost" numeric DEFAULT NULL, "vat" numeric DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "timesheetitem" SET "timesheetid" = "timesheetitem_updatebyid"."timesheetid", "contractpayrateid" = "timesheetitem_updatebyid"."contractpayrateid", "name" = "timesheetitem_updatebyid"."name", "units" = "timesheetitem_updatebyid"."units", "payratevalue" = "timesheetitem_updatebyid"."payratevalue", "cost" = "timesheetitem_updatebyid"."cost", "vat" = "timesheetitem_updatebyid"."vat",
    "currencyid" = (SELECT "currencyid" FROM "timesheet" WHERE "id" = "timesheetitem_updatebyid"."timesheetid") WHERE "id" = "timesheetitem_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "userrole_updatebyid"("id" integer DEFAULT NULL, "name" text DEFAULT NULL, "permissionvalueforagencies" integer DEFAULT NULL, "permissionvalueforcontractors" integer DEFAULT NULL, "permissionvaluefortimesheets" integer DEFAULT NULL, "permissionvalueforagencyinvoices" integer DEFAULT NULL, "permissionvalueforagencypayments" integer DEFAULT NULL, "permissionvalueforcontractorpayments" integer DEFAULT NULL, "permissionvalueforintroducers" integer DEFAULT NULL, "permissionvalueforsystem" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "userrole" SET "name" = "userrole_updatebyid"."name", "permissionvalueforagencies" = "userrole_updatebyid"."permissionvalueforagencies", "permissionvalueforcontractors" = "userrole_updatebyid"."permissionvalueforcontractors", "permissionvaluefortimesheets" = "userrole_updatebyid"."permissionvaluefortimesheets", "permissionvalueforagencyinvoices" = "userrole_updatebyid"."permissionvalueforagencyinvoices", "permissionvalueforagencypayments" = "userrole_updatebyid"."permissionvalueforagencypayments", "permissionvalueforcontractorpayments" = "userrole_updatebyid"."permissionvalueforcontractorpayments", "permissionvalueforintroducers" = "userrole_updatebyid"."permissionvalueforintroducers", "permissionvalueforsystem" = "userrole_updatebyid"."permissionvalueforsystem" WHERE "id" = "userrole_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "payrollpayrate_updatebyid"("id" integer DEFAULT NULL, "name" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "payrollpayrate" SET "name" = "payrollpayrate_updatebyid"."name" WHERE "id" = "payrollpayrate_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "nationality_updatebyid"("id" integer DEFAULT NULL, "name" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "nationality" SET "name" = "nationality_updatebyid"."name" WHERE "id" = "nationality_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractpayrate_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "ContractPayRate" LANGUAGE sql AS $$
SELECT * FROM "ContractPayRate" WHERE "ID" = "contractpayrate_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractpayrate_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "contractpayrate" WHERE "id" = "contractpayrate_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractpayrate_listall"() RETURNS SETOF "ContractPayRate" LANGUAGE sql AS $$
SELECT * FROM "ContractPayRate";
$$;

CREATE OR REPLACE FUNCTION "contractpayrate_listbycontract"("contractorid" integer DEFAULT NULL, "contractid" integer DEFAULT NULL) RETURNS SETOF "ContractPayRate" LANGUAGE sql AS $$
SELECT * FROM "ContractPayRate" WHERE "ContractID" = "contractpayrate_listbycontract"."contractid";
$$;

CREATE OR REPLACE FUNCTION "contractpayrate_listbycontractid"("contractid" integer DEFAULT NULL, "contractorid" integer DEFAULT NULL) RETURNS SETOF "ContractPayRate" LANGUAGE sql AS $$
SELECT * FROM "ContractPayRate" WHERE "ContractID" = "contractpayrate_listbycontractid"."contractid";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoiceitem_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "AgencyInvoiceItem" LANGUAGE sql AS $$
SELECT * FROM "AgencyInvoiceItem" WHERE "ID" = "agencyinvoiceitem_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentline_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "contractorpaymentline" WHERE "id" = "contractorpaymentline_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "contractor_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "Contractor" LANGUAGE sql AS $$
SELECT * FROM "Contractor" WHERE "ID" = "contractor_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "batchitem_listbybatchid"("batchid" integer DEFAULT NULL) RETURNS SETOF "BatchItems" LANGUAGE sql AS $$
SELECT * FROM "BatchItems" WHERE "BatchID" = "batchitem_listbybatchid"."batchid";
$$;

CREATE OR REPLACE FUNCTION "user_list"() RETURNS SETOF "User" LANGUAGE sql AS $$
SELECT * FROM "User";
$$;

CREATE OR REPLACE FUNCTION "qualification_updatebyid"("id" integer DEFAULT NULL, "contractorid" integer DEFAULT NULL, "agencyid" integer DEFAULT NULL, "typeid" integer DEFAULT NULL, "reference" text DEFAULT NULL, "provider" text DEFAULT NULL, "detail" text DEFAULT NULL, "startdate" timestamp DEFAULT NULL, "enddate" timestamp DEFAULT NULL, "warningdate" timestamp DEFAULT NULL, "document1id" integer DEFAULT NULL, "documentname1" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "qualification" SET "contractorid" = "qualification_updatebyid"."contractorid", "agencyid" = "qualification_updatebyid"."agencyid", "typeid" = "qualification_updatebyid"."typeid", "reference" = "qualification_updatebyid"."reference", "provider" = "qualification_updatebyid"."provider", "detail" = "qualification_updatebyid"."detail", "startdate" = "qualification_updatebyid"."startdate", "enddate" = "qualification_updatebyid"."enddate", "warningdate" = "qualification_updatebyid"."warningdate", "document1id" = "qualification_updatebyid"."document1id", "documentname1" = "qualification_updatebyid"."documentname1" WHERE "id" = "qualification_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "batch_insert"("agencyid" integer DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "batch" ("agencyid", "status") VALUES ("batch_insert"."agencyid", 0) RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "batch_update"("id" integer DEFAULT NULL, "status" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "batch" SET "status" = "batch_update"."status" WHERE "id" = "batch_update"."id";
$$;

CREATE OR REPLACE FUNCTION "batchitem_deletebybatchid"("batchid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "batchitems" WHERE "batchid" = "batchitem_deletebybatchid"."batchid";
$$;

CREATE OR REPLACE FUNCTION "batchitem_listbyagencyid"("agencyid" integer DEFAULT NULL) RETURNS SETOF "BatchItems" LANGUAGE sql AS $$
SELECT i.* FROM "BatchItems" i JOIN "batch" b ON b."id" = i."BatchID" WHERE b."agencyid" = "batchitem_listbyagencyid"."agencyid" ORDER BY i."ID";
$$;

-- The rows an approved batch writes (TableAdapterBase.Update: TABLE_Insert/_Update with a parameter per column).
-- The contractor row comes whole, as Contractor_ListLive filled it (over 100 columns: one jsonb object); the typed table's own columns are written.
CREATE OR REPLACE FUNCTION "contractor_update"("params" jsonb DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractor" SET "reference" = "contractor_update"."params"->>'reference', "timesheetrefseed" = ("contractor_update"."params"->>'timesheetrefseed')::integer WHERE "id" = ("contractor_update"."params"->>'id')::integer;
$$;

-- The timesheet takes the key the batch gave it, and the sequence moves past it; agency and currency are its contract's.
CREATE OR REPLACE FUNCTION "timesheet_insert"("id" integer DEFAULT NULL, "reference" text DEFAULT NULL, "contractorid" integer DEFAULT NULL, "contractid" integer DEFAULT NULL, "taxyear" integer DEFAULT NULL, "paydate" timestamp DEFAULT NULL, "status" integer DEFAULT NULL, "batchid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "timesheet" ("id", "reference", "contractorid", "contractid", "taxyear", "paydate", "status", "batchid", "agencyid", "agencyname", "currencyid")
SELECT "timesheet_insert"."id", "timesheet_insert"."reference", "timesheet_insert"."contractorid", "timesheet_insert"."contractid", "timesheet_insert"."taxyear", "timesheet_insert"."paydate", "timesheet_insert"."status", "timesheet_insert"."batchid", k."agencyid", a."name", k."currencyid"
FROM (SELECT 1) x LEFT JOIN "contract" k ON k."id" = "timesheet_insert"."contractid" LEFT JOIN "agency" a ON a."id" = k."agencyid";
SELECT setval('"timesheet_id_seq"', greatest("timesheet_insert"."id", (SELECT "last_value" FROM "timesheet_id_seq")));
$$;

CREATE OR REPLACE FUNCTION "timesheetitem_insert"("id" integer DEFAULT NULL, "timesheetid" integer DEFAULT NULL, "contractpayrateid" integer DEFAULT NULL, "cost" numeric DEFAULT NULL, "units" numeric DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "timesheetitem" ("timesheetid", "contractpayrateid", "cost", "units", "currencyid")
VALUES ("timesheetitem_insert"."timesheetid", "timesheetitem_insert"."contractpayrateid", "timesheetitem_insert"."cost", "timesheetitem_insert"."units", (SELECT "currencyid" FROM "timesheet" WHERE "id" = "timesheetitem_insert"."timesheetid"));
$$;

-- Invoice-only lists keep the addresses whose type is an invoice address.
CREATE OR REPLACE FUNCTION "agencyaddresslink_listbyagency"("agencyid" integer DEFAULT NULL, "invoiceonly" boolean DEFAULT NULL)
RETURNS TABLE("ID" integer, "AgencyID" integer, "AddressID" integer, "Details" text, "Email" text, "TypeID" integer, "Reference" text, "Town" text, "County" text, "Postcode" text, "Country" text, "Telephone" text, "Fax" text, "Type" text) LANGUAGE sql AS $$
SELECT l."id", l."agencyid", l."addressid", a."details", a."email", a."typeid", a."reference", a."town", a."county", a."postcode", a."country", a."telephone", a."fax", c."description"
FROM "agencyaddresslink" l JOIN "address" a ON a."id" = l."addressid" LEFT JOIN "code" c ON c."id" = a."typeid"
WHERE l."agencyid" = "agencyaddresslink_listbyagency"."agencyid" AND (NOT coalesce("agencyaddresslink_listbyagency"."invoiceonly", false) OR c."description" ILIKE '%invoice%') ORDER BY l."id";
$$;

CREATE OR REPLACE FUNCTION "agencymlc_settemplate"("agencyid" integer DEFAULT NULL, "mlctemplateid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencymlc" SET "mlctemplateid" = "agencymlc_settemplate"."mlctemplateid" WHERE "agencyid" = "agencymlc_settemplate"."agencyid";
INSERT INTO "agencymlc" ("agencyid", "mlctemplateid") SELECT "agencymlc_settemplate"."agencyid", "agencymlc_settemplate"."mlctemplateid"
WHERE NOT EXISTS (SELECT 1 FROM "agencymlc" WHERE "agencyid" = "agencymlc_settemplate"."agencyid");
$$;

CREATE OR REPLACE FUNCTION "agencyrank_add"("agencyid" integer DEFAULT NULL, "rankid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "agencyrank" ("agencyid", "rankid") VALUES ("agencyrank_add"."agencyid", "agencyrank_add"."rankid");
$$;

-- The agency's balance per currency: its invoices (cost plus VAT) less its payments.
CREATE OR REPLACE FUNCTION "agency_getdebtorinfo"("reference" text DEFAULT NULL) RETURNS TABLE("Account" text, "Currency" text, "CreditDays" integer, "CreditLimit" numeric, "Balance" numeric) LANGUAGE sql AS $$
SELECT a."reference", c."isocode", 0, 0::numeric,
    coalesce((SELECT sum(coalesce(i."cost", 0) + coalesce(i."vat", 0)) FROM "agencyinvoice" i WHERE i."agencyid" = a."id" AND i."currencyid" = c."id"), 0)
    - coalesce((SELECT sum(coalesce(p."amount", 0)) FROM "agencypayment" p WHERE p."agencyid" = a."id" AND p."currencyid" = c."id"), 0)
FROM "agency" a CROSS JOIN "currency" c
WHERE a."reference" = "agency_getdebtorinfo"."reference"
  AND (EXISTS (SELECT 1 FROM "agencyinvoice" i WHERE i."agencyid" = a."id" AND i."currencyid" = c."id") OR EXISTS (SELECT 1 FROM "agencypayment" p WHERE p."agencyid" = a."id" AND p."currencyid" = c."id"));
$$;

CREATE OR REPLACE FUNCTION "agency_getdepartmentchartdata"("agencyid" integer DEFAULT NULL) RETURNS TABLE("Description" text, "Count" integer) LANGUAGE sql AS $$
SELECT coalesce(d."name", ''), count(*)::integer FROM "contractor" c LEFT JOIN "department" d ON d."id" = c."departmentid"
WHERE c."agencyid" = "agency_getdepartmentchartdata"."agencyid" GROUP BY d."name" ORDER BY d."name";
$$;

CREATE OR REPLACE FUNCTION "contractordocument_add"("contractorid" integer DEFAULT NULL, "documentid" integer DEFAULT NULL, "documentname" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "contractordocument" ("contractorid", "documentid", "documentname") VALUES ("contractordocument_add"."contractorid", "contractordocument_add"."documentid", "contractordocument_add"."documentname");
$$;

CREATE OR REPLACE FUNCTION "contractordocument_listbycontractorid"("contractorid" integer DEFAULT NULL) RETURNS SETOF "ContractorDocument" LANGUAGE sql AS $$
SELECT * FROM "ContractorDocument" WHERE "ContractorID" = "contractordocument_listbycontractorid"."contractorid" ORDER BY "ID";
$$;

CREATE OR REPLACE FUNCTION "contractordocument_removebydocumentid"("documentid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "contractordocument" WHERE "documentid" = "contractordocument_removebydocumentid"."documentid";
$$;

CREATE OR REPLACE FUNCTION "presettext_add"("description" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "presettext" ("description") VALUES ("presettext_add"."description");
$$;

CREATE OR REPLACE FUNCTION "presettext_list"() RETURNS TABLE("ID" integer, "Name" text, "Description" text) LANGUAGE sql AS $$
SELECT "id", "description", "description" FROM "presettext";
$$;

CREATE OR REPLACE FUNCTION "presettext_removebyid"("id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
DELETE FROM "presettext" WHERE "id" = "presettext_removebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "presettext_updatebyid"("description" text DEFAULT NULL, "id" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "presettext" SET "description" = "presettext_updatebyid"."description" WHERE "id" = "presettext_updatebyid"."id";
$$;

CREATE OR REPLACE FUNCTION "state_getbyid"("id" integer DEFAULT NULL) RETURNS SETOF "State" LANGUAGE sql AS $$
SELECT * FROM "State" WHERE "ID" = "state_getbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "apilog_listsince"("starttime" timestamp DEFAULT NULL) RETURNS SETOF "ApiLog" LANGUAGE sql AS $$
SELECT * FROM "ApiLog" WHERE "DateStamp" >= "apilog_listsince"."starttime" ORDER BY "ID";
$$;

-- A hot fix is a saved script that the program runs by its name, so saving one also makes the function of that name.
CREATE OR REPLACE FUNCTION "hotfixlist_add"("name" text DEFAULT NULL, "script" text DEFAULT NULL) RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
-- A script that selects rows gets a view of its own, and the fix returns the view's rows (HotFixResultsForm shows them).
EXECUTE format('DROP FUNCTION IF EXISTS %I()', lower("hotfixlist_add"."name"));
EXECUTE format('DROP VIEW IF EXISTS %I', lower("hotfixlist_add"."name") || '_rows');
BEGIN
    EXECUTE format('CREATE VIEW %I AS %s', lower("hotfixlist_add"."name") || '_rows', rtrim(trim("hotfixlist_add"."script"), ';'));
    EXECUTE format('CREATE FUNCTION %I() RETURNS SETOF %I LANGUAGE sql AS %L', lower("hotfixlist_add"."name"), lower("hotfixlist_add"."name") || '_rows', 'SELECT * FROM ' || quote_ident(lower("hotfixlist_add"."name") || '_rows'));
EXCEPTION WHEN others THEN
    EXECUTE format('CREATE FUNCTION %I() RETURNS void LANGUAGE sql AS %L', lower("hotfixlist_add"."name"), "hotfixlist_add"."script");
END;
DELETE FROM "hotfixlist" WHERE lower("name") = lower("hotfixlist_add"."name");
INSERT INTO "hotfixlist" ("name", "script") VALUES ("hotfixlist_add"."name", "hotfixlist_add"."script");
END $$;

-- The rate copied with new values, from its start date.
CREATE OR REPLACE FUNCTION "contractpayrate_copy"("id" integer DEFAULT NULL, "contractid" integer DEFAULT NULL, "amount" numeric DEFAULT NULL, "startdate" timestamp DEFAULT NULL, "enddate" timestamp DEFAULT NULL, "payscaleid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "contractpayrate" ("name", "amount", "issalary", "payscaleid", "contractid", "startdate", "contractorid", "payrateid", "enddate", "isactive", "isdeduction", "isexpense", "isexpensebillable", "isvatable")
SELECT "name", "contractpayrate_copy"."amount", "issalary", "contractpayrate_copy"."payscaleid", "contractpayrate_copy"."contractid", "contractpayrate_copy"."startdate", "contractorid", "payrateid", "contractpayrate_copy"."enddate", "isactive", "isdeduction", "isexpense", "isexpensebillable", "isvatable"
FROM "contractpayrate" WHERE "id" = "contractpayrate_copy"."id";
$$;

CREATE OR REPLACE FUNCTION "contractpayrate_listallcurrent"("date" timestamp DEFAULT NULL) RETURNS SETOF "ContractPayRate" LANGUAGE sql AS $$
SELECT * FROM "ContractPayRate" WHERE ("StartDate" IS NULL OR "StartDate" <= "contractpayrate_listallcurrent"."date") AND ("EndDate" IS NULL OR "EndDate" >= "contractpayrate_listallcurrent"."date");
$$;

CREATE OR REPLACE FUNCTION "contract_listlivebyagencyid"("agencyid" integer DEFAULT NULL, "islive" boolean DEFAULT NULL) RETURNS SETOF "Contract" LANGUAGE sql AS $$
SELECT * FROM "Contract" WHERE "AgencyID" = "contract_listlivebyagencyid"."agencyid"
  AND ("contract_listlivebyagencyid"."islive" IS NULL OR ("EndDate" IS NULL OR "EndDate" >= now()::date) = "contract_listlivebyagencyid"."islive");
$$;

CREATE OR REPLACE FUNCTION "contractor_listlive"() RETURNS SETOF "Contractor" LANGUAGE sql AS $$
SELECT * FROM "Contractor" c WHERE EXISTS (SELECT 1 FROM "contract" k WHERE k."contractorid" = c."ID" AND (k."enddate" IS NULL OR k."enddate" >= now()::date));
$$;

CREATE OR REPLACE FUNCTION "contractorpaymentline_updateapivalues"("contractorpaymentid" integer DEFAULT NULL, "linenumber" integer DEFAULT NULL, "amount" numeric DEFAULT NULL, "exchangerate" numeric DEFAULT NULL, "multipaymentid" text DEFAULT NULL, "paymentreference" text DEFAULT NULL, "apierror" text DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "contractorpaymentline" SET "amount" = "contractorpaymentline_updateapivalues"."amount", "exchangerate" = "contractorpaymentline_updateapivalues"."exchangerate", "multipaymentid" = "contractorpaymentline_updateapivalues"."multipaymentid", "apireference" = "contractorpaymentline_updateapivalues"."multipaymentid",
    "paymentreference" = "contractorpaymentline_updateapivalues"."paymentreference", "apierror" = "contractorpaymentline_updateapivalues"."apierror"
WHERE "id" = (SELECT "id" FROM "contractorpaymentline" WHERE "contractorpaymentid" = "contractorpaymentline_updateapivalues"."contractorpaymentid" ORDER BY "id" OFFSET greatest(coalesce("contractorpaymentline_updateapivalues"."linenumber", 1) - 1, 0) LIMIT 1);
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_listbycontractor"("contractorid" integer DEFAULT NULL, "startdate" timestamp DEFAULT NULL, "enddate" timestamp DEFAULT NULL, "taxyear" integer DEFAULT NULL) RETURNS SETOF "ContractorPayment" LANGUAGE sql AS $$
SELECT * FROM "ContractorPayment" WHERE "ContractorID" = "contractorpayment_listbycontractor"."contractorid"
  AND (coalesce("contractorpayment_listbycontractor"."taxyear", 0) <= 0 OR "TaxYear" = "contractorpayment_listbycontractor"."taxyear")
  AND ("contractorpayment_listbycontractor"."startdate" IS NULL OR coalesce("PayDate", "ValueDate", (SELECT "paydate" FROM "timesheet" WHERE "id" = "TimesheetID")) >= "contractorpayment_listbycontractor"."startdate")
  AND ("contractorpayment_listbycontractor"."enddate" IS NULL OR coalesce("PayDate", "ValueDate", (SELECT "paydate" FROM "timesheet" WHERE "id" = "TimesheetID")) < "contractorpayment_listbycontractor"."enddate" + interval '1 day') ORDER BY "PayDate", "ID";
$$;

CREATE OR REPLACE FUNCTION "contractorpayment_listbycontractoranddates"("contractorid" integer DEFAULT NULL, "startdate" timestamp DEFAULT NULL, "enddate" timestamp DEFAULT NULL) RETURNS SETOF "ContractorPayment" LANGUAGE sql AS $$
SELECT * FROM "contractorpayment_listbycontractor"("contractorid" => "contractorpayment_listbycontractoranddates"."contractorid", "startdate" => "contractorpayment_listbycontractoranddates"."startdate", "enddate" => "contractorpayment_listbycontractoranddates"."enddate");
$$;

CREATE OR REPLACE FUNCTION "timesheet_listunprocessedbyagencyid"("agencyid" integer DEFAULT NULL) RETURNS SETOF "Timesheet" LANGUAGE sql AS $$
SELECT * FROM "Timesheet" WHERE "AgencyID" = "timesheet_listunprocessedbyagencyid"."agencyid" AND "AgencyInvoiceItemID" IS NULL ORDER BY "ID";
$$;

CREATE OR REPLACE FUNCTION "timesheet_setinvoicestatus"("id" integer DEFAULT NULL, "agencyinvoiceitemid" integer DEFAULT NULL, "status" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "timesheet" SET "agencyinvoiceitemid" = nullif("timesheet_setinvoicestatus"."agencyinvoiceitemid", -1), "status" = "timesheet_setinvoicestatus"."status" WHERE "id" = "timesheet_setinvoicestatus"."id";
UPDATE "agencyinvoice" i SET "currencyid" = t."currencyid" FROM "timesheet" t JOIN "agencyinvoiceitem" ii ON ii."id" = t."agencyinvoiceitemid"
    WHERE t."id" = "timesheet_setinvoicestatus"."id" AND i."id" = ii."agencyinvoiceid" AND i."currencyid" IS NULL;
$$;

CREATE OR REPLACE FUNCTION "timesheet_getidbyagencyinvoiceitemid"("agencyinvoiceitemid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT coalesce((SELECT min("id") FROM "timesheet" WHERE "agencyinvoiceitemid" = "timesheet_getidbyagencyinvoiceitemid"."agencyinvoiceitemid"), -1);
$$;

CREATE OR REPLACE FUNCTION "timesheetitem_getcountbytimesheetid"("timesheetid" integer DEFAULT NULL, "result" integer DEFAULT NULL) RETURNS TABLE("Result" integer) LANGUAGE sql AS $$
SELECT count(*)::integer FROM "timesheetitem" WHERE "timesheetid" = "timesheetitem_getcountbytimesheetid"."timesheetid";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoiceitem_gettotalsbyid"("id" integer DEFAULT NULL) RETURNS TABLE("Cost" numeric, "VAT" numeric, "Units" numeric) LANGUAGE sql AS $$
SELECT coalesce(sum(i."cost"), 0), coalesce(sum(i."vat"), 0), coalesce(sum(i."units"), 0) FROM "timesheetitem" i JOIN "timesheet" t ON t."id" = i."timesheetid" WHERE t."agencyinvoiceitemid" = "agencyinvoiceitem_gettotalsbyid"."id";
$$;

CREATE OR REPLACE FUNCTION "agencyinvoiceitem_setcontractorpayment"("id" integer DEFAULT NULL, "contractorpaymentid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
UPDATE "agencyinvoiceitem" SET "contractorpaymentid" = "agencyinvoiceitem_setcontractorpayment"."contractorpaymentid" WHERE "id" = "agencyinvoiceitem_setcontractorpayment"."id";
$$;

CREATE OR REPLACE FUNCTION "paymentbatch_listcontractorpayments"("paymentbatchid" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "Amount" numeric, "ShouldProcess" boolean, "HasExportedBankPayment" boolean) LANGUAGE sql AS $$
SELECT p."id", coalesce(p."net", 0), NOT coalesce(p."hasexportedbankpayment", false), coalesce(p."hasexportedbankpayment", false) FROM "contractorpayment" p JOIN "paymentbatchitem" b ON b."contractorpaymentid" = p."id"
WHERE b."paymentbatchid" = "paymentbatch_listcontractorpayments"."paymentbatchid" ORDER BY p."id";
$$;

-- Report data: the payment itself, and the rates or items behind it.
CREATE OR REPLACE FUNCTION "report_contractorpayslip"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "ContractorPayment" LANGUAGE sql AS $$
SELECT * FROM "ContractorPayment" WHERE "ID" = "report_contractorpayslip"."contractorpaymentid";
$$;

CREATE OR REPLACE FUNCTION "report_trustpayslip"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "ContractorPayment" LANGUAGE sql AS $$
SELECT * FROM "ContractorPayment" WHERE "ID" = "report_trustpayslip"."contractorpaymentid";
$$;

CREATE OR REPLACE FUNCTION "report_contractorremittancesummary"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "ContractorPayment" LANGUAGE sql AS $$
SELECT * FROM "ContractorPayment" WHERE "ID" = "report_contractorremittancesummary"."contractorpaymentid";
$$;

CREATE OR REPLACE FUNCTION "report_contractortaxvoucher"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "ContractorPayment" LANGUAGE sql AS $$
SELECT * FROM "ContractorPayment" WHERE "ID" = "report_contractortaxvoucher"."contractorpaymentid";
$$;

CREATE OR REPLACE FUNCTION "report_umbrellapayslip"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "ContractorPayment" LANGUAGE sql AS $$
SELECT * FROM "ContractorPayment" WHERE "ID" = "report_umbrellapayslip"."contractorpaymentid";
$$;

CREATE OR REPLACE FUNCTION "report_contractorpayslippayrates"("contractorpaymentid" integer DEFAULT NULL) RETURNS TABLE("ID" integer, "Name" text, "Amount" numeric, "Units" numeric) LANGUAGE sql AS $$
SELECT e."id", r."name", e."amount", e."units" FROM "payrollpayratepaymententry" e LEFT JOIN "payrollpayrate" r ON r."id" = e."payrollpayrateid"
WHERE e."contractorpaymentid" = "report_contractorpayslippayrates"."contractorpaymentid" ORDER BY e."id";
$$;

CREATE OR REPLACE FUNCTION "report_contractorremittanceitemrates"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "TimesheetItem" LANGUAGE sql AS $$
SELECT i.* FROM "TimesheetItem" i JOIN "contractorpayment" p ON p."timesheetid" = i."TimesheetID" WHERE p."id" = "report_contractorremittanceitemrates"."contractorpaymentid" ORDER BY i."ID";
$$;

CREATE OR REPLACE FUNCTION "report_umbrellapaysliprates"("contractorpaymentid" integer DEFAULT NULL) RETURNS SETOF "TimesheetItem" LANGUAGE sql AS $$
SELECT i.* FROM "TimesheetItem" i JOIN "contractorpayment" p ON p."timesheetid" = i."TimesheetID" WHERE p."id" = "report_umbrellapaysliprates"."contractorpaymentid" ORDER BY i."ID";
$$;

CREATE OR REPLACE FUNCTION "paymentbatch_add"("id" integer DEFAULT NULL) RETURNS TABLE("ID" integer) LANGUAGE sql AS $$
INSERT INTO "paymentbatch" ("datestamp") VALUES (now()) RETURNING "id";
$$;

CREATE OR REPLACE FUNCTION "paymentbatch_addcontractorpayment"("paymentbatchid" integer DEFAULT NULL, "contractorpaymentid" integer DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
INSERT INTO "paymentbatchitem" ("paymentbatchid", "contractorpaymentid") VALUES ("paymentbatch_addcontractorpayment"."paymentbatchid", "paymentbatch_addcontractorpayment"."contractorpaymentid");
$$;
