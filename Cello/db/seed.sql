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

-- Bank validation and the FX payment APIs reach their stand-ins (stubs/Services on 127.0.0.1:14340); the user and PIN are the stand-in's.
UPDATE "setting" SET "bankvalukuid" = 10001, "bankvalukpin" = '12345', "bankvalintuid" = 10001, "bankvalintpin" = '12345',
    "paymentprocessingauthurl" = 'http://127.0.0.1:14340/ebury/auth', "paymentprocessingurl" = 'http://127.0.0.1:14340/ebury/',
    "paymentprocessingclientcode" = 'cello', "paymentprocessingclientsecret" = 'cello-secret', "paymentprocessingusername" = 'payments@example.com',
    "paymentprocessingclientid" = 1, "cambridgefxurl" = 'http://127.0.0.1:14340/cambridgefx/';

-- The SMS gateway and HMRC's CIS gateway: the stand-ins of stubs/Services on this machine (default port).
UPDATE "setting" SET "smsgateway" = 'http://127.0.0.1:14340/sms/', "cisgatewayurl" = 'http://127.0.0.1:14340/cis/';
-- The SMS provider that gateway serves (TextAnywhere, SMSMessageFactory) and the bank statement import's format (BBM, the EQ
-- CSV that AgencyPaymentImportListFactory reads); no settings window sets either. For TextAnywhere the SMS settings window
-- fixes the gateway and port, and saves the port as a number: the gateway's port.
UPDATE "setting" SET "smsprovidercode" = 'TEXTANYWHERE', "bankpaymentimportcode" = 'BBM', "smsport" = 14340;

-- The contractor status codes, by the names of Contractor.StatusViewTypes that the contractor lists filter on.
INSERT INTO "code" ("type", "description") VALUES ('STATUS', 'Active'), ('STATUS', 'Dormant'), ('STATUS', 'Inactive'), ('STATUS', 'Closed');

-- The reference MLC guide items (the ten lines MLCTemplateDetailForm numbers) that mlctemplate_add gives a new template.
INSERT INTO "mlctemplateitem" ("templateid", "documentnumber", "description") SELECT 0, n, 'Guide document ' || n FROM generate_series(1, 10) n;
-- The reference MLC template pages (the fourteen matters of the DMLC, one MLCTemplateDetailForm tab each) that mlctemplate_add gives a new template.
INSERT INTO "mlctemplatepage" ("templateid", "documentnumber", "name", "regulation") VALUES (0, 1, 'Minimum age', '1.1'), (0, 2, 'Medical certification', '1.2'),
    (0, 3, 'Qualifications of seafarers', '1.3'), (0, 4, 'Seafarers'' employment agreements', '2.1'), (0, 5, 'Recruitment and placement services', '1.4'),
    (0, 6, 'Hours of work or rest', '2.3'), (0, 7, 'Manning levels for the ship', '2.7'), (0, 8, 'Accommodation', '3.1'), (0, 9, 'On-board recreational facilities', '3.1'),
    (0, 10, 'Food and catering', '3.2'), (0, 11, 'Health and safety and accident prevention', '4.3'), (0, 12, 'On-board medical care', '4.1'),
    (0, 13, 'On-board complaint procedures', '5.1.5'), (0, 14, 'Payment of wages', '2.2');
-- The agency status codes, by the names of Agency.StatusViewTypes that the agency list filters on.
INSERT INTO "code" ("type", "description") VALUES ('ASTATUS', 'Active'), ('ASTATUS', 'Dormant'), ('ASTATUS', 'Inactive'), ('ASTATUS', 'Closed');

-- The shared application folder is Cello/Shared of this checkout (load.sh runs in db/): it holds the Reports folder.
\set shared `cd .. && pwd`/Shared
UPDATE "setting" SET "sharedapplicationfolder" = :'shared';

-- The contractor charts of the Reports tab (each names the function that gives its rows); the settings' chart list chooses which are displayed.
INSERT INTO "chartcust" ("name", "title", "charttype", "yaxis", "isagency", "displayed") VALUES
    ('Chart_Contractor_DaysByBookingType', 'Days by booking type', 1, 'Days', false, false),
    ('Chart_Contractor_NetPayByMonth', 'Net pay by month', 2, 'Net pay', false, false);

-- The countries the agency and bank forms offer (CountryList), by the English names Helper.GetCountryCodeFromName maps to ISO codes.
INSERT INTO "country" ("countryname") VALUES ('Afghanistan'), ('Albania'), ('Algeria'), ('American Samoa'), ('Andorra'), ('Angola'), ('Anguilla'), ('Antarctica'), ('Antigua and Barbuda'), ('Argentina'),
    ('Armenia'), ('Aruba'), ('Australia'), ('Austria'), ('Azerbaijan'), ('Bahamas'), ('Bahrain'), ('Bangladesh'), ('Barbados'), ('Belarus'), ('Belgium'),
    ('Belize'), ('Benin'), ('Bermuda'), ('Bhutan'), ('Bolivia'), ('Bonaire, Sint Eustatius and Saba'), ('Bosnia & Herzegovina'), ('Botswana'), ('Bouvet Island'),
    ('Brazil'), ('British Indian Ocean Territory'), ('Brunei'), ('Bulgaria'), ('Burkina Faso'), ('Burundi'), ('Cabo Verde'), ('Cambodia'), ('Cameroon'),
    ('Canada'), ('Cayman Islands'), ('Central African Republic'), ('Chad'), ('Chile'), ('China'), ('Christmas Island'), ('Cocos (Keeling) Islands'), ('Colombia'),
    ('Comoros'), ('Congo'), ('Congo - Kinshasa'), ('Cook Islands'), ('Costa Rica'), ('Croatia'), ('Cuba'), ('Curaçao'), ('Cyprus'), ('Czech Republic'),
    ('Côte d’Ivoire'), ('Denmark'), ('Djibouti'), ('Dominica'), ('Dominican Republic'), ('Ecuador'), ('Egypt'), ('El Salvador'), ('Equatorial Guinea'),
    ('Eritrea'), ('Estonia'), ('Eswatini'), ('Ethiopia'), ('Falkland Islands (Malvinas)'), ('Faroe Islands'), ('Fiji'), ('Finland'), ('France'), ('French Guiana'),
    ('French Polynesia'), ('French Southern Territories'), ('Gabon'), ('Gambia'), ('Georgia'), ('Germany'), ('Ghana'), ('Gibraltar'), ('Greece'), ('Greenland'),
    ('Grenada'), ('Guadeloupe'), ('Guam'), ('Guatemala'), ('Guernsey'), ('Guinea'), ('Guinea-Bissau'), ('Guyana'), ('Haiti'),
    ('Heard Island and McDonald Islands'), ('Holy See (Vatican City State)'), ('Honduras'), ('Hong Kong SAR China'), ('Hungary'), ('Iceland'), ('India'),
    ('Indonesia'), ('Iran'), ('Iraq'), ('Ireland'), ('Isle of Man'), ('Israel'), ('Italy'), ('Jamaica'), ('Japan'), ('Jersey'), ('Jordan'), ('Kazakhstan'),
    ('Kenya'), ('Kiribati'), ('Kuwait'), ('Kyrgyzstan'), ('Laos'), ('Latvia'), ('Lebanon'), ('Lesotho'), ('Liberia'), ('Libya'), ('Liechtenstein'), ('Lithuania'),
    ('Luxembourg'), ('Macau SAR China'), ('Macedonia'), ('Madagascar'), ('Malawi'), ('Malaysia'), ('Maldives'), ('Mali'), ('Malta'), ('Marshall Islands'),
    ('Martinique'), ('Mauritania'), ('Mauritius'), ('Mayotte'), ('Mexico'), ('Micronesia, Federated States of'), ('Moldova'), ('Monaco'), ('Mongolia'),
    ('Montenegro'), ('Montserrat'), ('Morocco'), ('Mozambique'), ('Myanmar (Burma)'), ('Namibia'), ('Nauru'), ('Nepal'), ('Netherlands'), ('New Caledonia'),
    ('New Zealand'), ('Nicaragua'), ('Niger'), ('Nigeria'), ('Niue'), ('Norfolk Island'), ('North Korea'), ('Northern Mariana Islands'), ('Norway'), ('Oman'),
    ('Pakistan'), ('Palau'), ('Palestine, State of'), ('Panama'), ('Papua New Guinea'), ('Paraguay'), ('Peru'), ('Philippines'), ('Pitcairn'), ('Poland'),
    ('Portugal'), ('Puerto Rico'), ('Qatar'), ('Romania'), ('Russia'), ('Rwanda'), ('Réunion'), ('Saint Barthélemy'),
    ('Saint Helena, Ascension and Tristan da Cunha'), ('Saint Kitts and Nevis'), ('Saint Lucia'), ('Saint Martin (French part)'), ('Saint Pierre and Miquelon'),
    ('Saint Vincent and the Grenadines'), ('Samoa'), ('San Marino'), ('Sao Tome and Principe'), ('Saudi Arabia'), ('Senegal'), ('Serbia'), ('Seychelles'),
    ('Sierra Leone'), ('Singapore'), ('Sint Maarten (Dutch part)'), ('Slovakia'), ('Slovenia'), ('Solomon Islands'), ('Somalia'), ('South Africa'),
    ('South Georgia and the South Sandwich Islands'), ('South Korea'), ('South Sudan'), ('Spain'), ('Sri Lanka'), ('Sudan'), ('Suriname'),
    ('Svalbard and Jan Mayen'), ('Sweden'), ('Switzerland'), ('Syria'), ('Taiwan'), ('Tajikistan'), ('Tanzania'), ('Thailand'), ('Timor-Leste'), ('Togo'),
    ('Tokelau'), ('Tonga'), ('Trinidad & Tobago'), ('Tunisia'), ('Turkey'), ('Turkmenistan'), ('Turks and Caicos Islands'), ('Tuvalu'), ('Uganda'), ('Ukraine'),
    ('United Arab Emirates'), ('United Kingdom'), ('United States'), ('United States Minor Outlying Islands'), ('Uruguay'), ('Uzbekistan'), ('Vanuatu'),
    ('Venezuela'), ('Vietnam'), ('Virgin Islands, British'), ('Virgin Islands, U.S.'), ('Wallis and Futuna'), ('Western Sahara'), ('Yemen'), ('Zambia'),
    ('Zimbabwe'), ('Åland Islands');

-- The CIS message statuses a contractor's return goes through, by Contractor.CISMessageStatus.
INSERT INTO "cismessagestatus" ("id", "type") VALUES (1, 'Not Sent'), (2, 'Sent'), (3, 'Receipt Confirmed'), (4, 'Validated');
-- The contractor's CIS status types, by the IDs CISStatusType.IntToStatusTypes reads (any other ID is a company).
INSERT INTO "cisstatustype" ("id", "type") VALUES (1, 'Sole trader'), (2, 'Partnership'), (3, 'Trust'), (4, 'Company');
-- The CIS tax statuses, by the types TaxStatus.GetStatusTypeFromID reads.
INSERT INTO "cistaxstatus" ("id", "type") VALUES (1, 'Unmatched'), (2, 'Gross'), (3, 'Standard'), (4, 'Higher');

-- The contractor payment values that the accounts link's analysis codes are kept against, by the names of
-- ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.
INSERT INTO "code" ("type", "description", "issystem") VALUES ('PaymentValue', 'BankCharge', 1), ('PaymentValue', 'CorporationTax', 1),
    ('PaymentValue', 'Dividend', 1), ('PaymentValue', 'PAYE', 1), ('PaymentValue', 'Payment', 1), ('PaymentValue', 'Salary', 1), ('PaymentValue', 'ShareValue', 1);
