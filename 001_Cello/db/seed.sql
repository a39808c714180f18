-- What a first start needs: the admin login (also a PostgreSQL role), the global settings row and a role.
DO $$ BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'admin') THEN CREATE ROLE admin LOGIN PASSWORD 'admin'; END IF;
END $$;
GRANT ALL ON SCHEMA public TO admin;
GRANT ALL ON ALL TABLES IN SCHEMA public TO admin;
GRANT ALL ON ALL SEQUENCES IN SCHEMA public TO admin;
GRANT EXECUTE ON ALL FUNCTIONS IN SCHEMA public TO admin;

INSERT INTO "userrole" ("name", "permissionvalueforagencies", "permissionvalueforagencyinvoices", "permissionvalueforagencypayments", "permissionvalueforcontractorpayments",
    "permissionvalueforcontractors", "permissionvalueforintroducers", "permissionvalueforsystem", "permissionvaluefortimesheets")
VALUES ('Administrator', 3, 3, 3, 3, 3, 3, 3, 3);

INSERT INTO "user" ("login", "name", "userroleid", "isadmin", "loggedin",
    "permissionvalueforagencies", "permissionvalueforagencyinvoices", "permissionvalueforagencypayments", "permissionvalueforcontractorpayments",
    "permissionvalueforcontractors", "permissionvalueforintroducers", "permissionvalueforsystem", "permissionvaluefortimesheets",
    "agencyfilterdefault", "contractorfilterdefault", "timesheetfilterdefault", "agencypaymentfilterdefault", "agencyinvoicefilterdefault", "contractorpaymentfilterdefault")
SELECT 'admin', 'Administrator', "id", true, false, 3, 3, 3, 3, 3, 3, 3, 3, 0, 0, 0, 0, 0, 0 FROM "userrole" WHERE "name" = 'Administrator';
-- The administrator sees every tab of the agency and contractor details.
UPDATE "user" SET "contractormain" = true, "contractordetails" = true, "contractorcustom" = true, "contractorcontracts" = true, "contractortimesheets" = true, "contractorpayments" = true, "contractornotes" = true, "contractornotepad" = true, "contractoraudit" = true, "contractorqualification" = true, "contractorschedule" = true, "contractorschedulenotes" = true, "contractortemporarydocuments" = true, "contractorreports" = true,
    "agencydetails" = true, "agencymarine" = true, "agencycontact" = true, "agencyservices" = true, "agencyfinancial" = true, "agencydashboard" = true, "agencydocumentation" = true, "agencynotes" = true, "agencydirectbilling" = true, "agencyquicktimesheets" = true, "agencymlc" = true, "agencycalender" = true, "agencypayratetemplate" = true, "agencyreports" = true
    WHERE "login" = 'admin';

INSERT INTO "setting" ("company", "agencynamesingular", "agencynameplural", "contractornamesingular", "contractornameplural",
    "timesheetnamesingular", "timesheetnameplural", "endclientnamesingular", "endclientnameplural", "vatratepercent", "currenttaxyear",
    "calendarpastmonths", "calendarfuturemonths", "versionnumber", "warningdelay", "accountsappcode")
VALUES ('Cello', 'Agency', 'Agencies', 'Contractor', 'Contractors', 'Timesheet', 'Timesheets', 'Client', 'Clients', 20, 2024, 3, 3, 0, 1000, 'NONE');

INSERT INTO "currency" ("symbol", "description", "code", "isocode", "default", "isdefault") VALUES ('£', 'Pound Sterling', 'GBP', 'GBP', true, true);

-- The payment schemes; their IDs are ContractorPaymentScheme.SchemeTypes.
INSERT INTO "contractorpaymentscheme" ("id", "name") VALUES (1, 'Umbrella'), (2, 'Composite Company'), (3, 'CIS'), (4, 'Internal'),
    (5, 'Offshore'), (6, 'Offshore NI'), (7, 'SS Scheme'), (8, 'Malta SS');
SELECT setval('contractorpaymentscheme_id_seq', 8);

-- The pay frequencies a contract chooses from, by the names Contract.GetPayFrequencyType reads.
INSERT INTO "payfrequency" ("description", "defaultstartdate") VALUES ('Weekly', '2024-04-06'), ('Fortnightly', '2024-04-06'),
    ('4-Weekly', '2024-04-06'), ('Monthly', '2024-04-06'), ('Quarterly', '2024-04-06'), ('Annually', '2024-04-06');

-- The one row of contract custom names that the settings edit.
INSERT INTO "contractcustomname" DEFAULT VALUES;

-- The shared application folder is 001_Cello/Shared of this checkout (load.sh runs in db/): it holds the DMLC part II form.
\set shared `cd .. && pwd`/Shared
UPDATE "setting" SET "sharedapplicationfolder" = :'shared';
