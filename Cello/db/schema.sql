-- Tables (lower-case names, so the program's own SQL batches find them) and one view per table
-- with the column names as the program reads them.

-- The program's own UPDATE and INSERT scripts write bit values as 1 and 0, as SQL Server takes them.
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;

CREATE TABLE "accountsdatabaselink" (
    "id" serial PRIMARY KEY,
    "description" text,
    "databasename" text,
    "companyniref" text,
    "companypayeref" text,
    "companyno" text,
    "payrolldatabasename" text,
    "invoicelayout" text,
    "payrollpaymentcode" text,
    "adminfeecode" text,
    "admincostscode" text
);
CREATE VIEW "AccountsDatabaseLink" AS SELECT "id" AS "ID", "description" AS "Description", "databasename" AS "DatabaseName", "companyniref" AS "CompanyNIRef", "companypayeref" AS "CompanyPAYERef", "companyno" AS "CompanyNo", "payrolldatabasename" AS "PayrollDatabaseName", "invoicelayout" AS "InvoiceLayout", "payrollpaymentcode" AS "PayrollPaymentCode", "adminfeecode" AS "AdminFeeCode", "admincostscode" AS "AdminCostsCode" FROM "accountsdatabaselink";

CREATE TABLE "address" (
    "id" serial PRIMARY KEY,
    "details" text,
    "email" text,
    "typeid" integer,
    "reference" text,
    "town" text,
    "county" text,
    "postcode" text,
    "country" text,
    "cc1email" text,
    "cc2email" text,
    "telephone" text,
    "fax" text
);
CREATE VIEW "Address" AS SELECT "id" AS "ID", "details" AS "Details", "email" AS "Email", "typeid" AS "TypeID", "reference" AS "Reference", "town" AS "Town", "county" AS "County", "postcode" AS "Postcode", "country" AS "Country", "cc1email" AS "CC1Email", "cc2email" AS "CC2Email", "telephone" AS "Telephone", "fax" AS "Fax" FROM "address";

CREATE TABLE "admin" (
    "id" serial PRIMARY KEY
);
CREATE VIEW "Admin" AS SELECT "id" AS "ID" FROM "admin";

CREATE TABLE "admincost" (
    "id" serial PRIMARY KEY,
    "agencyid" integer,
    "description" text,
    "agencyinvoiceid" integer,
    "batchcodeid" integer,
    "value" numeric,
    "units" numeric,
    "save" boolean,
    "notes" text
);
CREATE VIEW "AdminCost" AS SELECT "id" AS "ID", "agencyid" AS "AgencyID", "description" AS "Description", "agencyinvoiceid" AS "AgencyInvoiceID", "batchcodeid" AS "BatchCodeID", "value" AS "Value", "units" AS "Units", "save" AS "Save", "notes" AS "Notes" FROM "admincost";

CREATE TABLE "agency" (
    "id" serial PRIMARY KEY,
    "name" text,
    "contractorid" integer,
    "multicurr" boolean,
    "invoicebyemail" boolean,
    "cezanneusername" text,
    "cezannepassword" text,
    "reference" text,
    "dateofreceipt" timestamp,
    "dateofaccept" timestamp,
    "email" text,
    "agencyid" integer,
    "remitterid" integer,
    "address" text,
    "town" text,
    "county" text,
    "postcode" text,
    "country" text,
    "detailed" text,
    "splitadmin" text,
    "invoicetypeid" integer,
    "username" text,
    "password" text,
    "isfunded" boolean,
    "selfbilling" text,
    "forcefullyallocatedinvoice" boolean,
    "marinetab" text,
    "aviationtab" text,
    "paymentnotes" text,
    "jurisdiction" text,
    "calcbatchinvreportname" text,
    "servicesusersort01" text,
    "servicesusersort02" text,
    "servicesusersort03" text,
    "servicesusersort04" text,
    "servicesusersort05" text,
    "servicesusersort06" text,
    "servicesusersort07" text,
    "servicesusersort08" text,
    "servicesusersort09" text,
    "servicesusersort10" text,
    "servicesusersort11" text,
    "servicesusersort12" text,
    "servicesusersort13" text,
    "servicesusersort14" text,
    "servicesusersort15" text,
    "servicesusersort16" text,
    "servicesusersort17" text,
    "servicesusersort18" text,
    "servicesusersort19" text,
    "servicesusersort20" text,
    "maltasserbatchcodeid" integer,
    "maltasseebatchcodeid" integer,
    "employerss100" boolean,
    "yachtname" text,
    "captainname" text,
    "yachtphone" text,
    "yachtemail" text,
    "yachtmobile" text,
    "grosstonage" text,
    "countryofmanufacture" text,
    "imonumber" integer,
    "ismortgaged" boolean,
    "mortgagelender" text,
    "insuranceprovider" text,
    "builder" text,
    "yearofbuild" text,
    "countryofman" text,
    "yardofmanufacture" text,
    "dateofregistration" timestamp,
    "portofmanufacture" text,
    "homeport" integer,
    "vatrateid" integer,
    "regnumber" integer,
    "callsign" text,
    "mmsinumber" integer,
    "rediolicence" text,
    "length" text,
    "waterlength" text,
    "breadth" text,
    "depth" text,
    "nettonage" text,
    "yachttype" integer,
    "imageblob" bytea,
    "flagblob" bytea,
    "flagname" text,
    "mesurementunitid" integer,
    "registrationtype" text,
    "vatstatus" text,
    "vatnumber" integer,
    "yachtfax" text,
    "owner" text,
    "accountno" text,
    "accountsdatabaselinkid" integer,
    "senderemail" text,
    "invoicefolder" text,
    "payslipfolder" text,
    "contractfolder" text,
    "agencyinvoicefolder" text,
    "agencypayslipfolder" text,
    "suppressadminfeecheck" text,
    "charterratecurrency" text,
    "highseasonrate" numeric,
    "lowseasonrate" numeric,
    "statusid" integer,
    "pandiinsured" text,
    "power" text,
    "crewcapacity" text,
    "aircountryofman" text,
    "airdesignation" text,
    "airserialno" text,
    "airyear" integer,
    "airclassification" text,
    "airnoofengines" text,
    "airengineclass" text,
    "airmaxtakeoff" text,
    "airpassengerno" text,
    "aircountryofregistration" text,
    "airregistration" text,
    "airpreviousreg" text,
    "airismortgaged" text,
    "airmortgage" text,
    "aircomcallsign" text,
    "aircomregno" text,
    "aircomradiolicence" text,
    "airspecrange" text,
    "airspeccruise" text,
    "airspeccabinheight" text,
    "airspeccabinwidth" text,
    "airspeccabinlength" text,
    "airspecbagcap" text,
    "airinsureanceprovider" text,
    "airvatstatus" text,
    "airvatnumber" integer,
    "aircraftimageblob" bytea,
    "aircraftflagblob" bytea,
    "airowner" text,
    "airname" text,
    "airaccountname" text,
    "aircaptainname" text,
    "airphone" text,
    "airfax" text,
    "airemail" text,
    "airmobile" text,
    "dashboardadminemail" text,
    "dashboardcc1email" text,
    "dashboardcc2email" text,
    "dashboardbccemail" text,
    "miniismcreation" text,
    "miniismdocument" text,
    "isadminfeefixedvalue" boolean,
    "adminfee" numeric,
    "notes" text,
    "formatnumber" integer,
    "mlctemplateid" integer,
    "notificationemail" text,
    "notificationemaillimit" boolean,
    "notificationemaillimitamount" integer,
    "digitalsignaturebrandid" text,
    "digitalsignaturebrandname" text,
    "digitalsignatureemailsubject" text,
    "digitalsignatureemailmessage" text,
    "agencyinvoicerefseed" integer DEFAULT 0,
    "agencypaymentrefseed" integer DEFAULT 0
);

CREATE TABLE "agencyaddresslink" (
    "id" serial PRIMARY KEY,
    "agencyid" integer,
    "addressid" integer
);
CREATE VIEW "AgencyAddressLink" AS SELECT "id" AS "ID", "agencyid" AS "AgencyID", "addressid" AS "AddressID" FROM "agencyaddresslink";

CREATE TABLE "agencycontactlink" (
    "id" serial PRIMARY KEY,
    "contactid" integer,
    "agencyid" integer
);
CREATE VIEW "AgencyContactLink" AS SELECT "id" AS "ID", "contactid" AS "ContactID", "agencyid" AS "AgencyID" FROM "agencycontactlink";

CREATE TABLE "agencydigitalsignaturedocument" (
    "id" serial PRIMARY KEY,
    "agencyid" integer,
    "filepath" text,
    "filename" text,
    "automatic" boolean
);
CREATE VIEW "AgencyDigitalSignatureDocument" AS SELECT "id" AS "ID", "agencyid" AS "AgencyID", "filepath" AS "FilePath", "filename" AS "FileName", "automatic" AS "Automatic" FROM "agencydigitalsignaturedocument";

CREATE TABLE "agencydigitalsignaturerole" (
    "id" serial PRIMARY KEY,
    "rolename" text,
    "email" text,
    "name" text,
    "filepath" text,
    "automatic" boolean,
    "agencyid" integer
);
CREATE VIEW "AgencyDigitalSignatureRole" AS SELECT "id" AS "ID", "rolename" AS "RoleName", "email" AS "Email", "name" AS "Name", "filepath" AS "FilePath", "automatic" AS "Automatic", "agencyid" AS "AgencyID" FROM "agencydigitalsignaturerole";

CREATE TABLE "agencyinvoice" (
    "id" serial PRIMARY KEY,
    "reference" text,
    "agencyid" integer,
    "invoicetypeid" integer,
    "issueddate" timestamp,
    "detailed" text,
    "invoiceaddress" text,
    "currencyid" integer,
    "debtordays" text,
    "cost" numeric,
    "contractorpaymentid" integer,
    "isfullyallocated" boolean,
    "ispaymentscreated" boolean,
    "isposted" boolean,
    "agencyinvoiceid" integer,
    "name" text,
    "contractorid" integer,
    "splitadmin" text,
    "accountsdatabaselinkid" integer,
    "payschemeid" integer,
    "invoicetype" text,
    "adminfee" numeric,
    "vat" numeric,
    "iscreditnoted" boolean,
    "contractorname" text
);
CREATE VIEW "AgencyInvoice" AS SELECT "id" AS "ID", "reference" AS "Reference", "agencyid" AS "AgencyID", "invoicetypeid" AS "InvoiceTypeID", "issueddate" AS "IssuedDate", "detailed" AS "Detailed", "invoiceaddress" AS "InvoiceAddress", "currencyid" AS "CurrencyID", "debtordays" AS "DebtorDays", "cost" AS "Cost", "contractorpaymentid" AS "ContractorPaymentID", "isfullyallocated" AS "IsFullyAllocated", "ispaymentscreated" AS "IsPaymentsCreated", "isposted" AS "IsPosted", "agencyinvoiceid" AS "AgencyInvoiceID", "name" AS "Name", "contractorid" AS "ContractorID", "splitadmin" AS "SplitAdmin", "accountsdatabaselinkid" AS "AccountsDatabaseLinkID", "payschemeid" AS "PaySchemeID", "invoicetype" AS "InvoiceType", "adminfee" AS "AdminFee", "vat" AS "VAT", "iscreditnoted" AS "IsCreditNoted", "contractorname" AS "ContractorName" FROM "agencyinvoice";
CREATE VIEW "Agency" AS SELECT "id" AS "ID", "name" AS "Name", "contractorid" AS "ContractorID", "multicurr" AS "MultiCurr", "invoicebyemail" AS "InvoiceByEmail", "cezanneusername" AS "CezanneUserName", "cezannepassword" AS "CezannePassword", "reference" AS "Reference", "dateofreceipt" AS "DateOfReceipt", "dateofaccept" AS "DateOfAccept", "email" AS "Email", "agencyid" AS "AgencyID", "remitterid" AS "RemitterID", "address" AS "Address", "town" AS "Town", "county" AS "County", "postcode" AS "Postcode", "country" AS "Country", "detailed" AS "Detailed", "splitadmin" AS "SplitAdmin", "invoicetypeid" AS "InvoiceTypeID", "username" AS "UserName", "password" AS "Password", "isfunded" AS "IsFunded", "selfbilling" AS "SelfBilling", "forcefullyallocatedinvoice" AS "ForceFullyAllocatedInvoice", "marinetab" AS "MarineTab", "aviationtab" AS "AviationTab", "paymentnotes" AS "PaymentNotes", "jurisdiction" AS "Jurisdiction", "calcbatchinvreportname" AS "CalcBatchInvReportName", "servicesusersort01" AS "ServicesUserSort01", "servicesusersort02" AS "ServicesUserSort02", "servicesusersort03" AS "ServicesUserSort03", "servicesusersort04" AS "ServicesUserSort04", "servicesusersort05" AS "ServicesUserSort05", "servicesusersort06" AS "ServicesUserSort06", "servicesusersort07" AS "ServicesUserSort07", "servicesusersort08" AS "ServicesUserSort08", "servicesusersort09" AS "ServicesUserSort09", "servicesusersort10" AS "ServicesUserSort10", "servicesusersort11" AS "ServicesUserSort11", "servicesusersort12" AS "ServicesUserSort12", "servicesusersort13" AS "ServicesUserSort13", "servicesusersort14" AS "ServicesUserSort14", "servicesusersort15" AS "ServicesUserSort15", "servicesusersort16" AS "ServicesUserSort16", "servicesusersort17" AS "ServicesUserSort17", "servicesusersort18" AS "ServicesUserSort18", "servicesusersort19" AS "ServicesUserSort19", "servicesusersort20" AS "ServicesUserSort20", "maltasserbatchcodeid" AS "MaltaSSerBatchCodeID", "maltasseebatchcodeid" AS "MaltaSSeeBatchCodeID", "employerss100" AS "EmployerSS100", "yachtname" AS "YachtName", "captainname" AS "CaptainName", "yachtphone" AS "YachtPhone", "yachtemail" AS "YachtEmail", "yachtmobile" AS "yachtMobile", "grosstonage" AS "GrossTonage", "countryofmanufacture" AS "CountryOfManufacture", "imonumber" AS "IMONumber", "ismortgaged" AS "IsMortgaged", "mortgagelender" AS "MortgageLender", "insuranceprovider" AS "InsuranceProvider", "builder" AS "Builder", "yearofbuild" AS "YearOfBuild", "countryofman" AS "CountryOfMan", "yardofmanufacture" AS "YardOfManufacture", "dateofregistration" AS "DateOfRegistration", "portofmanufacture" AS "PortOfManufacture", "homeport" AS "HomePort", "vatrateid" AS "VatRateID", "regnumber" AS "RegNumber", "callsign" AS "CallSign", "mmsinumber" AS "MMSINumber", "rediolicence" AS "RedioLicence", "length" AS "Length", "waterlength" AS "WaterLength", "breadth" AS "Breadth", "depth" AS "Depth", "nettonage" AS "NetTonage", "yachttype" AS "YachtType", "imageblob" AS "ImageBlob", "flagblob" AS "FlagBlob", "flagname" AS "FlagName", "mesurementunitid" AS "MesurementUnitID", "registrationtype" AS "RegistrationType", "vatstatus" AS "VATStatus", "vatnumber" AS "VATNumber", "yachtfax" AS "YachtFax", "owner" AS "Owner", "accountno" AS "AccountNo", "accountsdatabaselinkid" AS "AccountsDatabaseLinkID", "senderemail" AS "SenderEmail", "invoicefolder" AS "InvoiceFolder", "payslipfolder" AS "PayslipFolder", "contractfolder" AS "ContractFolder", "agencyinvoicefolder" AS "AgencyInvoiceFolder", "agencypayslipfolder" AS "AgencyPayslipFolder", "suppressadminfeecheck" AS "SuppressAdminFeeCheck", "charterratecurrency" AS "CharterRateCurrency", "highseasonrate" AS "HighSeasonRate", "lowseasonrate" AS "LowSeasonRate", "statusid" AS "StatusID", "pandiinsured" AS "PandIInsured", "power" AS "Power", "crewcapacity" AS "CrewCapacity", "aircountryofman" AS "AirCountryOfMan", "airdesignation" AS "AirDesignation", "airserialno" AS "AirSerialNo", "airyear" AS "AirYear", "airclassification" AS "AirClassification", "airnoofengines" AS "AirNoOfEngines", "airengineclass" AS "AirEngineClass", "airmaxtakeoff" AS "AirMaxTakeOff", "airpassengerno" AS "AirPassengerNo", "aircountryofregistration" AS "AirCountryofRegistration", "airregistration" AS "AirRegistration", "airpreviousreg" AS "AirPreviousReg", "airismortgaged" AS "AirIsMortgaged", "airmortgage" AS "AirMortgage", "aircomcallsign" AS "AirComCallSign", "aircomregno" AS "AirComRegNo", "aircomradiolicence" AS "AirComRadioLicence", "airspecrange" AS "AirSpecRange", "airspeccruise" AS "AirSpecCruise", "airspeccabinheight" AS "AirSpecCabinHeight", "airspeccabinwidth" AS "AirSpecCabinWidth", "airspeccabinlength" AS "AirSpecCabinLength", "airspecbagcap" AS "AirSpecBagCap", "airinsureanceprovider" AS "AirInsureanceProvider", "airvatstatus" AS "AirVatStatus", "airvatnumber" AS "AirVatNumber", "aircraftimageblob" AS "AircraftImageBlob", "aircraftflagblob" AS "AircraftFlagBlob", "airowner" AS "AirOwner", "airname" AS "AirName", "airaccountname" AS "AirAccountName", "aircaptainname" AS "AirCaptainName", "airphone" AS "AirPhone", "airfax" AS "AirFax", "airemail" AS "AirEmail", "airmobile" AS "AirMobile", "dashboardadminemail" AS "DashboardAdminEmail", "dashboardcc1email" AS "DashboardCC1Email", "dashboardcc2email" AS "DashboardCC2Email", "dashboardbccemail" AS "DashboardBCCEmail", "miniismcreation" AS "MiniISMCreation", "miniismdocument" AS "MiniISMDocument", "isadminfeefixedvalue" AS "IsAdminFeeFixedValue", "adminfee" AS "AdminFee", "notes" AS "Notes", "formatnumber" AS "FormatNumber", "mlctemplateid" AS "MLCTemplateID", "notificationemail" AS "NotificationEmail", "notificationemaillimit" AS "NotificationEmailLimit", "notificationemaillimitamount" AS "NotificationEmailLimitAmount", "digitalsignaturebrandid" AS "DigitalSignatureBrandID", "digitalsignaturebrandname" AS "DigitalSignatureBrandName", "digitalsignatureemailsubject" AS "DigitalSignatureEmailSubject", "digitalsignatureemailmessage" AS "DigitalSignatureEmailMessage", "agencyinvoicerefseed" AS "AgencyInvoiceRefSeed", "agencypaymentrefseed" AS "AgencyPaymentRefSeed", EXISTS (SELECT 1 FROM "agencyinvoice" WHERE "agencyinvoice"."agencyid" = "agency"."id") AS "ReferenceUsed" FROM "agency";

CREATE TABLE "agencyinvoiceitem" (
    "id" serial PRIMARY KEY,
    "agencyinvoiceid" integer,
    "contractorid" integer,
    "contractorpaymentid" integer
);
CREATE VIEW "AgencyInvoiceItem" AS SELECT "id" AS "ID", "agencyinvoiceid" AS "AgencyInvoiceID", "contractorid" AS "ContractorID", "contractorpaymentid" AS "ContractorPaymentID" FROM "agencyinvoiceitem";

CREATE TABLE "agencyinvoicereference" (
    "id" serial PRIMARY KEY
);
CREATE VIEW "AgencyInvoiceReference" AS SELECT "id" AS "ID" FROM "agencyinvoicereference";

CREATE TABLE "agencylink" (
    "id" serial PRIMARY KEY,
    "agencyid" integer,
    "accountsdatabaselinkid" integer
);
CREATE VIEW "AgencyLink" AS SELECT "id" AS "ID", "agencyid" AS "AgencyID", "accountsdatabaselinkid" AS "AccountsDatabaseLinkID" FROM "agencylink";

CREATE TABLE "agencymlc" (
    "id" serial PRIMARY KEY,
    "mlctemplateid" integer,
    "agencyid" integer
);
CREATE VIEW "AgencyMLC" AS SELECT "id" AS "ID", "mlctemplateid" AS "MLCTemplateID", "agencyid" AS "AgencyID" FROM "agencymlc";

CREATE TABLE "agencypayment" (
    "id" serial PRIMARY KEY,
    "agencyid" integer,
    "amount" numeric,
    "receiveddate" timestamp,
    "currencyid" integer,
    "reference" text,
    "isfullyallocated" boolean
);
CREATE VIEW "AgencyPayment" AS SELECT "id" AS "ID", "agencyid" AS "AgencyID", "amount" AS "Amount", "receiveddate" AS "ReceivedDate", "currencyid" AS "CurrencyID", "reference" AS "Reference", "isfullyallocated" AS "IsFullyAllocated" FROM "agencypayment";

CREATE TABLE "agencypaymentallocation" (
    "id" serial PRIMARY KEY,
    "agencypaymentid" integer,
    "agencyinvoiceid" integer,
    "amount" numeric
);
CREATE VIEW "AgencyPaymentAllocation" AS SELECT "id" AS "ID", "agencypaymentid" AS "AgencyPaymentID", "agencyinvoiceid" AS "AgencyInvoiceID", "amount" AS "Amount" FROM "agencypaymentallocation";

CREATE TABLE "agencyrank" (
    "id" serial PRIMARY KEY,
    "agencyid" integer,
    "rankid" integer
);
CREATE VIEW "AgencyRank" AS SELECT "id" AS "ID", "agencyid" AS "AgencyID", "rankid" AS "RankID" FROM "agencyrank";

CREATE TABLE "apilog" (
    "id" serial PRIMARY KEY,
    "datestamp" timestamp,
    "message" text
);
CREATE VIEW "ApiLog" AS SELECT "id" AS "ID", "datestamp" AS "DateStamp", "message" AS "Message" FROM "apilog";

CREATE TABLE "auditlog" (
    "id" serial PRIMARY KEY,
    "username" text,
    "datestamp" timestamp,
    "changelist" text,
    "class" text,
    "itemid" integer,
    "userid" integer
);
CREATE VIEW "AuditLog" AS SELECT "id" AS "ID", "username" AS "UserName", "datestamp" AS "DateStamp", "changelist" AS "ChangeList", "class" AS "Class", "itemid" AS "ItemID", "userid" AS "UserID" FROM "auditlog";

CREATE TABLE "bank" (
    "id" serial PRIMARY KEY,
    "name" text,
    "regulatoryfields" text,
    "fileformattype" integer,
    "branch" text,
    "sortcode" text,
    "bacs" text,
    "reference" text,
    "routingno" text,
    "swift" text,
    "address" text,
    "county" text,
    "postcode" text,
    "city" text,
    "country" text,
    "validatedon" timestamp,
    "currencyid" integer
);
CREATE VIEW "Bank" AS SELECT "id" AS "ID", "name" AS "Name", "regulatoryfields" AS "RegulatoryFields", "fileformattype" AS "FileFormatType", "branch" AS "Branch", "sortcode" AS "SortCode", "bacs" AS "BACS", "reference" AS "Reference", "routingno" AS "RoutingNo", "swift" AS "SWIFT", "address" AS "Address", "county" AS "County", "postcode" AS "Postcode", "city" AS "City", "country" AS "Country", "validatedon" AS "ValidatedOn", "currencyid" AS "CurrencyID" FROM "bank";

CREATE TABLE "bankaccount" (
    "id" serial PRIMARY KEY,
    "name" text,
    "sort" text,
    "contractorname" text,
    "bankaccountid" integer,
    "beneficiaryid" text,
    "accountid" integer,
    "chapspayment" boolean,
    "chapsnextpayment" boolean,
    "currencyid" integer,
    "useasdefaultaccount" boolean,
    "useasoffshoreaccount" boolean,
    "bankid" integer,
    "number" text,
    "iban" text,
    "categoryid" integer,
    "contractorid" integer,
    "agencyid" integer,
    "reference" text,
    "chapsvalue" numeric,
    "fasterpayment" boolean,
    "customformat" text,
    "usecustomformatstring" boolean,
    "formatid" integer,
    "batchcodeid" integer,
    "chargepayer" text,
    "validatedon" timestamp,
    "custtocust" text,
    "useintermediarybank" boolean,
    "intnumberiban" text,
    "intaddress" text,
    "intcountry" text,
    "intbankname" text,
    "intstate" text,
    "intswiftsortcode" text,
    "intzip" text,
    "paymentprocessingclientcode" text,
    "paymentprocessingclientsecret" text,
    "paymentprocessingusername" text,
    "paymentprocessingbeneficiaryid" text,
    "authenticatedby" integer,
    "editedby" integer,
    "bacs" text,
    "useastrustaccount" boolean,
    "isdeleted" boolean
);
CREATE VIEW "BankAccount" AS SELECT "id" AS "ID", "name" AS "Name", "sort" AS "Sort", "contractorname" AS "ContractorName", "bankaccountid" AS "BankAccountID", "beneficiaryid" AS "BeneficiaryID", "accountid" AS "AccountID", "chapspayment" AS "CHAPSPayment", "chapsnextpayment" AS "CHAPSNextPayment", "currencyid" AS "CurrencyID", "useasdefaultaccount" AS "UseAsDefaultAccount", "useasoffshoreaccount" AS "UseAsOffshoreAccount", "bankid" AS "BankID", "number" AS "Number", "iban" AS "IBAN", "categoryid" AS "CategoryID", "contractorid" AS "ContractorID", "agencyid" AS "AgencyID", "reference" AS "Reference", "chapsvalue" AS "CHAPSValue", "fasterpayment" AS "FasterPayment", "customformat" AS "CustomFormat", "usecustomformatstring" AS "UseCustomFormatString", "formatid" AS "FormatID", "batchcodeid" AS "BatchCodeID", "chargepayer" AS "ChargePayer", "validatedon" AS "ValidatedOn", "custtocust" AS "CustToCust", "useintermediarybank" AS "UseIntermediaryBank", "intnumberiban" AS "IntNumberIban", "intaddress" AS "IntAddress", "intcountry" AS "IntCountry", "intbankname" AS "IntBankName", "intstate" AS "IntState", "intswiftsortcode" AS "IntSWIFTSortCode", "intzip" AS "IntZip", "paymentprocessingclientcode" AS "PaymentProcessingClientCode", "paymentprocessingclientsecret" AS "PaymentProcessingClientSecret", "paymentprocessingusername" AS "PaymentProcessingUserName", "paymentprocessingbeneficiaryid" AS "PaymentProcessingBeneficiaryID", "authenticatedby" AS "AuthenticatedBy", "editedby" AS "EditedBy", "bacs" AS "BACS", "useastrustaccount" AS "UseAsTrustAccount", "isdeleted" AS "isDeleted" FROM "bankaccount";

CREATE TABLE "bankfilecustom" (
    "id" serial PRIMARY KEY,
    "name" text,
    "header" text,
    "line" text,
    "footer" text
);
CREATE VIEW "BankFileCustom" AS SELECT "id" AS "ID", "name" AS "Name", "header" AS "Header", "line" AS "Line", "footer" AS "Footer" FROM "bankfilecustom";

CREATE TABLE "bankpaymentfile" (
    "id" serial PRIMARY KEY,
    "documentblob" bytea,
    "bankaccountid" integer,
    "contractorpaymentids" text,
    "creationdate" timestamp,
    "fileextension" text,
    "filelocation" text,
    "contractorpaymentid" integer
);
CREATE VIEW "BankPaymentFile" AS SELECT "id" AS "ID", "documentblob" AS "DocumentBlob", "bankaccountid" AS "BankAccountID", "contractorpaymentids" AS "ContractorPaymentIDs", "creationdate" AS "CreationDate", "fileextension" AS "FileExtension", "filelocation" AS "FileLocation", "contractorpaymentid" AS "ContractorPaymentID" FROM "bankpaymentfile";

CREATE TABLE "bankval" (
    "id" serial PRIMARY KEY
);
CREATE VIEW "BankVal" AS SELECT "id" AS "ID" FROM "bankval";

CREATE TABLE "batch" (
    "id" serial PRIMARY KEY,
    "agencyid" integer,
    "status" integer
);
CREATE VIEW "Batch" AS SELECT "id" AS "ID", "agencyid" AS "AgencyID", "status" AS "Status" FROM "batch";

CREATE TABLE "batchcode" (
    "id" serial PRIMARY KEY,
    "description" text,
    "code" text,
    "issystem" boolean,
    "analysiscode" text,
    "batchtypeid" integer
);
CREATE VIEW "BatchCode" AS SELECT "id" AS "ID", "description" AS "Description", "code" AS "Code", "issystem" AS "IsSystem", "analysiscode" AS "AnalysisCode", "batchtypeid" AS "BatchTypeID" FROM "batchcode";

CREATE TABLE "batchitems" (
    "id" serial PRIMARY KEY,
    "batchid" integer,
    "contractorid" integer,
    "contractid" integer,
    "contractpayrateid" integer,
    "date" timestamp,
    "units" numeric,
    "cost" numeric
);
CREATE VIEW "BatchItems" AS SELECT "id" AS "ID", "batchid" AS "BatchID", "contractorid" AS "ContractorID", "contractid" AS "ContractID", "contractpayrateid" AS "ContractPayRateID", "date" AS "Date", "units" AS "Units", "cost" AS "Cost" FROM "batchitems";

CREATE TABLE "cismessagestatus" (
    "id" integer PRIMARY KEY,
    "type" text
);
CREATE VIEW "CISMessageStatus" AS SELECT "id" AS "ID", "type" AS "Type" FROM "cismessagestatus";

CREATE TABLE "cisstatustype" (
    "id" serial PRIMARY KEY,
    "type" text
);
CREATE VIEW "CISStatusType" AS SELECT "id" AS "ID", "type" AS "Type" FROM "cisstatustype";

CREATE TABLE "cistaxstatus" (
    "id" serial PRIMARY KEY,
    "type" text
);
CREATE VIEW "CISTaxStatus" AS SELECT "id" AS "ID", "type" AS "Type" FROM "cistaxstatus";

CREATE TABLE "cabin" (
    "id" serial PRIMARY KEY,
    "name" text,
    "maxcrew" text,
    "agencyid" integer
);
CREATE VIEW "Cabin" AS SELECT "id" AS "ID", "name" AS "Name", "maxcrew" AS "MaxCrew", "agencyid" AS "AgencyID" FROM "cabin";

CREATE TABLE "calendar" (
    "id" serial PRIMARY KEY,
    "contractid" integer,
    "startdatetime" timestamp,
    "enddatetime" timestamp,
    "units" numeric,
    "leaveid" integer,
    "description" text
);
CREATE VIEW "Calendar" AS SELECT "id" AS "ID", "contractid" AS "ContractID", "startdatetime" AS "StartDateTime", "enddatetime" AS "EndDateTime", "units" AS "Units", "leaveid" AS "LeaveID", "description" AS "Description" FROM "calendar";

CREATE TABLE "chartcust" (
    "id" serial PRIMARY KEY,
    "diff" text,
    "name" text,
    "title" text,
    "charttype" integer,
    "yaxis" text,
    "isagency" boolean,
    "displayed" boolean
);
CREATE VIEW "ChartCust" AS SELECT "id" AS "ID", "diff" AS "Diff", "name" AS "Name", "title" AS "Title", "charttype" AS "ChartType", "yaxis" AS "YAxis", "isagency" AS "IsAgency", "displayed" AS "Displayed" FROM "chartcust";

CREATE TABLE "charter" (
    "id" serial PRIMARY KEY,
    "surname" text,
    "charterer" text,
    "reference" text,
    "startdate" timestamp,
    "enddate" timestamp,
    "agencyid" integer,
    "forename" text,
    "address" text,
    "town" text,
    "county" text,
    "postcode" text,
    "country" text
);
CREATE VIEW "Charter" AS SELECT "id" AS "ID", "surname" AS "Surname", "charterer" AS "Charterer", "reference" AS "Reference", "startdate" AS "StartDate", "enddate" AS "EndDate", "agencyid" AS "AgencyID", "forename" AS "Forename", "address" AS "Address", "town" AS "Town", "county" AS "County", "postcode" AS "Postcode", "country" AS "Country" FROM "charter";

CREATE TABLE "charterguest" (
    "id" serial PRIMARY KEY,
    "charterid" integer,
    "passportnumber" text,
    "passportissuingoffice" text,
    "passportcountryofissue" text,
    "passportissuedate" timestamp,
    "passportexpirydate" timestamp,
    "documentname1" text,
    "documentname2" text,
    "documentname3" text,
    "documentname4" text,
    "name" text,
    "telephone" text,
    "email" text,
    "notes" text
);
CREATE VIEW "CharterGuest" AS SELECT "id" AS "ID", "charterid" AS "CharterID", "passportnumber" AS "PassportNumber", "passportissuingoffice" AS "PassportIssuingOffice", "passportcountryofissue" AS "PassportCountryOfIssue", "passportissuedate" AS "PassportIssueDate", "passportexpirydate" AS "PassportExpiryDate", "documentname1" AS "DocumentName1", "documentname2" AS "DocumentName2", "documentname3" AS "DocumentName3", "documentname4" AS "DocumentName4", "name" AS "Name", "telephone" AS "Telephone", "email" AS "Email", "notes" AS "Notes" FROM "charterguest";

CREATE TABLE "client" (
    "id" serial PRIMARY KEY,
    "name" text,
    "reference" text,
    "address" text
);
CREATE VIEW "Client" AS SELECT "id" AS "ID", "name" AS "Name", "reference" AS "Reference", "address" AS "Address" FROM "client";

CREATE TABLE "clientcontactlink" (
    "id" serial PRIMARY KEY,
    "contactid" integer,
    "clientid" integer
);
CREATE VIEW "ClientContactLink" AS SELECT "id" AS "ID", "contactid" AS "ContactID", "clientid" AS "ClientID" FROM "clientcontactlink";

CREATE TABLE "code" (
    "id" serial PRIMARY KEY,
    "type" text,
    "description" text,
    "nestedcodeid" integer,
    "issystem" integer DEFAULT 0
);
CREATE VIEW "Code" AS SELECT "id" AS "ID", "type" AS "Type", "description" AS "Description", "nestedcodeid" AS "NestedCodeID", "issystem" AS "IsSystem" FROM "code";

CREATE TABLE "contact" (
    "id" serial PRIMARY KEY,
    "lastname" text,
    "firstname" text,
    "telephone" text,
    "fax" text,
    "mobile" text,
    "email" text,
    "branch" text,
    "company" text,
    "addressid" integer,
    "roleid" integer
);
CREATE VIEW "Contact" AS SELECT "id" AS "ID", "lastname" AS "LastName", "firstname" AS "FirstName", "telephone" AS "Telephone", "fax" AS "Fax", "mobile" AS "Mobile", "email" AS "Email", "branch" AS "Branch", "company" AS "Company", "addressid" AS "AddressID", "roleid" AS "RoleID" FROM "contact";

CREATE TABLE "contract" (
    "id" serial PRIMARY KEY,
    "contractorid" integer,
    "billagency" boolean,
    "currencyid" integer,
    "agencyid" integer,
    "clientid" integer,
    "payschemeid" integer,
    "startdate" timestamp,
    "enddate" timestamp,
    "contractenddate" timestamp,
    "contractstartdate" timestamp,
    "firstpaydate" timestamp,
    "role" text,
    "reference" text,
    "agencycontactid" integer,
    "payfrequencyid" integer,
    "exemptfromvat" boolean,
    "payrateschemeid" integer,
    "calculatedtax" numeric,
    "calculatedni" numeric,
    "calculatednier" numeric,
    "isstudent" boolean,
    "payeamount" numeric,
    "payeamountfixedvalue" boolean,
    "niadmin" numeric,
    "digitalsignatureenvelopeid" text,
    "voyagecontract" text,
    "portofembarkation" text,
    "portofdisembarkation" text,
    "disembarkationinstructions" text,
    "noticeperoid" text,
    "leaveentitlement" text,
    "medicalcover" text,
    "documentname" text,
    "documentblob" bytea,
    "repatriation" text,
    "notes" text,
    "comments" text,
    "contracttypeid" integer,
    "expectedgrossrevenue" numeric,
    "adminfee" numeric,
    "isadminfeefixedvalue" boolean,
    "userfield4" text,
    "userfield5" text,
    "userfield6" text,
    "userfield7" text,
    "userfield8" text,
    "userfield9" text,
    "userfield10" text,
    "userdate01" timestamp,
    "userdate02" timestamp,
    "userdate03" timestamp,
    "userdate04" timestamp,
    "userdate05" timestamp,
    "userdate06" timestamp,
    "userdate07" timestamp,
    "userdate08" timestamp,
    "userdate09" timestamp,
    "userdate10" timestamp,
    "uservalue01" text,
    "uservalue02" text,
    "uservalue03" text,
    "uservalue04" text,
    "uservalue05" text,
    "uservalue06" text,
    "uservalue07" text,
    "uservalue08" text,
    "uservalue09" text,
    "uservalue10" text,
    "userflag01" boolean,
    "userflag02" boolean,
    "userflag03" boolean,
    "userflag04" boolean,
    "userflag05" boolean,
    "userflag06" boolean,
    "userflag07" boolean,
    "userflag08" boolean,
    "userflag09" boolean,
    "userflag10" boolean,
    "usercustflag01" text,
    "usercustflag02" text,
    "usercustflag03" text,
    "usercustflag04" text,
    "usercustflag05" text,
    "usercustflag06" text,
    "usercustflag07" text,
    "usercustflag08" text,
    "usercustflag09" text,
    "usercustflag10" text,
    "usercustflag11" text,
    "usercustflag12" text,
    "usercustflag13" text,
    "usercustflag14" text,
    "usercustflag15" text,
    "usercustflag16" text,
    "usercustflag17" text,
    "usercustflag18" text,
    "usercustflag19" text,
    "usercustflag20" text,
    "usercustflag21" text,
    "usercustflag22" text,
    "usercustflag23" text,
    "usercustflag24" text,
    "usercustflag25" text,
    "usercustflag26" text,
    "usercustflag27" text,
    "usercustflag28" text,
    "usercustflag29" text,
    "usercustflag30" text,
    "usercustfield01" text,
    "usercustfield02" text,
    "usercustfield03" text,
    "usercustfield04" text,
    "usercustfield05" text,
    "usercustfield06" text,
    "usercustfield07" text,
    "usercustfield08" text,
    "usercustfield09" text,
    "usercustfield10" text,
    "usercustfield11" text,
    "usercustfield12" text,
    "usercustfield13" text,
    "usercustfield14" text,
    "usercustfield15" text,
    "usercustfield16" text,
    "usercustfield17" text,
    "usercustfield18" text,
    "usercustfield19" text,
    "usercustfield20" text,
    "usercustfield21" text,
    "usercustfield22" text,
    "usercustfield23" text,
    "usercustfield24" text,
    "usercustfield25" text,
    "usercustfield26" text,
    "usercustfield27" text,
    "usercustfield28" text,
    "usercustfield29" text,
    "usercustfield30" text,
    "usercustdate01" timestamp,
    "usercustdate02" timestamp,
    "usercustdate03" timestamp,
    "usercustdate04" timestamp,
    "usercustdate05" timestamp,
    "usercustdate06" timestamp,
    "usercustdate07" timestamp,
    "usercustdate08" timestamp,
    "usercustdate09" timestamp,
    "usercustdate10" timestamp,
    "usercustdate11" timestamp,
    "usercustdate12" timestamp,
    "usercustdate13" timestamp,
    "usercustdate14" timestamp,
    "usercustdate15" timestamp,
    "usercustdate16" timestamp,
    "usercustdate17" timestamp,
    "usercustdate18" timestamp,
    "usercustdate19" timestamp,
    "usercustdate20" timestamp,
    "usercustdate21" timestamp,
    "usercustdate22" timestamp,
    "usercustdate23" timestamp,
    "usercustdate24" timestamp,
    "usercustdate25" timestamp,
    "usercustdate26" timestamp,
    "usercustdate27" timestamp,
    "usercustdate28" timestamp,
    "usercustdate29" timestamp,
    "usercustdate30" timestamp,
    "usercustvalue01" text,
    "usercustvalue02" text,
    "usercustvalue03" text,
    "usercustvalue04" text,
    "usercustvalue05" text,
    "usercustvalue06" text,
    "usercustvalue07" text,
    "usercustvalue08" text,
    "usercustvalue09" text,
    "usercustvalue10" text,
    "usercustvalue11" text,
    "usercustvalue12" text,
    "usercustvalue13" text,
    "usercustvalue14" text,
    "usercustvalue15" text,
    "usercustvalue16" text,
    "usercustvalue17" text,
    "usercustvalue18" text,
    "usercustvalue19" text,
    "usercustvalue20" text,
    "usercustvalue21" text,
    "usercustvalue22" text,
    "usercustvalue23" text,
    "usercustvalue24" text,
    "usercustvalue25" text,
    "usercustvalue26" text,
    "usercustvalue27" text,
    "usercustvalue28" text,
    "usercustvalue29" text,
    "usercustvalue30" text,
    "payrollid" integer,
    "holidaydays" numeric,
    "holidayaccrual" numeric,
    "holidayflightdays" numeric,
    "shoreleaveaccrual" numeric,
    "useshoreleave" boolean,
    "benefits" text,
    "activecontract" text,
    "isactive" boolean,
    "symbol" text
);

CREATE TABLE "contractcustomname" (
    "id" serial PRIMARY KEY,
    "customtab" text,
    "custom01tab" text,
    "custom02tab" text,
    "custom03tab" text,
    "userfield01" text,
    "userfield02" text,
    "userfield03" text,
    "userfield04" text,
    "userfield05" text,
    "userfield06" text,
    "userfield07" text,
    "userfield08" text,
    "userfield09" text,
    "userfield10" text,
    "userfield11" text,
    "userfield12" text,
    "userfield13" text,
    "userfield14" text,
    "userfield15" text,
    "userfield16" text,
    "userfield17" text,
    "userfield18" text,
    "userfield19" text,
    "userfield20" text,
    "userfield21" text,
    "userfield22" text,
    "userfield23" text,
    "userfield24" text,
    "userfield25" text,
    "userfield26" text,
    "userfield27" text,
    "userfield28" text,
    "userfield29" text,
    "userfield30" text,
    "uservalue01" text,
    "uservalue02" text,
    "uservalue03" text,
    "uservalue04" text,
    "uservalue05" text,
    "uservalue06" text,
    "uservalue07" text,
    "uservalue08" text,
    "uservalue09" text,
    "uservalue10" text,
    "uservalue11" text,
    "uservalue12" text,
    "uservalue13" text,
    "uservalue14" text,
    "uservalue15" text,
    "uservalue16" text,
    "uservalue17" text,
    "uservalue18" text,
    "uservalue19" text,
    "uservalue20" text,
    "uservalue21" text,
    "uservalue22" text,
    "uservalue23" text,
    "uservalue24" text,
    "uservalue25" text,
    "uservalue26" text,
    "uservalue27" text,
    "uservalue28" text,
    "uservalue29" text,
    "uservalue30" text,
    "userdate01" timestamp,
    "userdate02" timestamp,
    "userdate03" timestamp,
    "userdate04" timestamp,
    "userdate05" timestamp,
    "userdate06" timestamp,
    "userdate07" timestamp,
    "userdate08" timestamp,
    "userdate09" timestamp,
    "userdate10" timestamp,
    "userdate11" text,
    "userdate12" text,
    "userdate13" text,
    "userdate14" text,
    "userdate15" text,
    "userdate16" text,
    "userdate17" text,
    "userdate18" text,
    "userdate19" text,
    "userdate20" text,
    "userdate21" text,
    "userdate22" text,
    "userdate23" text,
    "userdate24" text,
    "userdate25" text,
    "userdate26" text,
    "userdate27" text,
    "userdate28" text,
    "userdate29" text,
    "userdate30" text,
    "userflag01" boolean,
    "userflag02" boolean,
    "userflag03" boolean,
    "userflag04" boolean,
    "userflag05" boolean,
    "userflag06" boolean,
    "userflag07" boolean,
    "userflag08" boolean,
    "userflag09" boolean,
    "userflag10" boolean,
    "userflag11" text,
    "userflag12" text,
    "userflag13" text,
    "userflag14" text,
    "userflag15" text,
    "userflag16" text,
    "userflag17" text,
    "userflag18" text,
    "userflag19" text,
    "userflag20" text,
    "userflag21" text,
    "userflag22" text,
    "userflag23" text,
    "userflag24" text,
    "userflag25" text,
    "userflag26" text,
    "userflag27" text,
    "userflag28" text,
    "userflag29" text,
    "userflag30" text,
    "userfield31" text,
    "userfield32" text,
    "userfield33" text,
    "userfield34" text,
    "userfield35" text,
    "userfield36" text,
    "userfield37" text,
    "userfield38" text,
    "userfield39" text,
    "userfield40" text,
    "userdate31" text,
    "userdate32" text,
    "userdate33" text,
    "userdate34" text,
    "userdate35" text,
    "userdate36" text,
    "userdate37" text,
    "userdate38" text,
    "userdate39" text,
    "userdate40" text,
    "uservalue31" text,
    "uservalue32" text,
    "uservalue33" text,
    "uservalue34" text,
    "uservalue35" text,
    "uservalue36" text,
    "uservalue37" text,
    "uservalue38" text,
    "uservalue39" text,
    "uservalue40" text,
    "userflag31" text,
    "userflag32" text,
    "userflag33" text,
    "userflag34" text,
    "userflag35" text,
    "userflag36" text,
    "userflag37" text,
    "userflag38" text,
    "userflag39" text,
    "userflag40" text
);
CREATE VIEW "ContractCustomName" AS SELECT "id" AS "ID", "customtab" AS "CustomTab", "custom01tab" AS "Custom01Tab", "custom02tab" AS "Custom02Tab", "custom03tab" AS "Custom03Tab", "userfield01" AS "UserField01", "userfield02" AS "UserField02", "userfield03" AS "UserField03", "userfield04" AS "UserField04", "userfield05" AS "UserField05", "userfield06" AS "UserField06", "userfield07" AS "UserField07", "userfield08" AS "UserField08", "userfield09" AS "UserField09", "userfield10" AS "UserField10", "userfield11" AS "UserField11", "userfield12" AS "UserField12", "userfield13" AS "UserField13", "userfield14" AS "UserField14", "userfield15" AS "UserField15", "userfield16" AS "UserField16", "userfield17" AS "UserField17", "userfield18" AS "UserField18", "userfield19" AS "UserField19", "userfield20" AS "UserField20", "userfield21" AS "UserField21", "userfield22" AS "UserField22", "userfield23" AS "UserField23", "userfield24" AS "UserField24", "userfield25" AS "UserField25", "userfield26" AS "UserField26", "userfield27" AS "UserField27", "userfield28" AS "UserField28", "userfield29" AS "UserField29", "userfield30" AS "UserField30", "uservalue01" AS "UserValue01", "uservalue02" AS "UserValue02", "uservalue03" AS "UserValue03", "uservalue04" AS "UserValue04", "uservalue05" AS "UserValue05", "uservalue06" AS "UserValue06", "uservalue07" AS "UserValue07", "uservalue08" AS "UserValue08", "uservalue09" AS "UserValue09", "uservalue10" AS "UserValue10", "uservalue11" AS "UserValue11", "uservalue12" AS "UserValue12", "uservalue13" AS "UserValue13", "uservalue14" AS "UserValue14", "uservalue15" AS "UserValue15", "uservalue16" AS "UserValue16", "uservalue17" AS "UserValue17", "uservalue18" AS "UserValue18", "uservalue19" AS "UserValue19", "uservalue20" AS "UserValue20", "uservalue21" AS "UserValue21", "uservalue22" AS "UserValue22", "uservalue23" AS "UserValue23", "uservalue24" AS "UserValue24", "uservalue25" AS "UserValue25", "uservalue26" AS "UserValue26", "uservalue27" AS "UserValue27", "uservalue28" AS "UserValue28", "uservalue29" AS "UserValue29", "uservalue30" AS "UserValue30", "userdate01" AS "UserDate01", "userdate02" AS "UserDate02", "userdate03" AS "UserDate03", "userdate04" AS "UserDate04", "userdate05" AS "UserDate05", "userdate06" AS "UserDate06", "userdate07" AS "UserDate07", "userdate08" AS "UserDate08", "userdate09" AS "UserDate09", "userdate10" AS "UserDate10", "userdate11" AS "UserDate11", "userdate12" AS "UserDate12", "userdate13" AS "UserDate13", "userdate14" AS "UserDate14", "userdate15" AS "UserDate15", "userdate16" AS "UserDate16", "userdate17" AS "UserDate17", "userdate18" AS "UserDate18", "userdate19" AS "UserDate19", "userdate20" AS "UserDate20", "userdate21" AS "UserDate21", "userdate22" AS "UserDate22", "userdate23" AS "UserDate23", "userdate24" AS "UserDate24", "userdate25" AS "UserDate25", "userdate26" AS "UserDate26", "userdate27" AS "UserDate27", "userdate28" AS "UserDate28", "userdate29" AS "UserDate29", "userdate30" AS "UserDate30", "userflag01" AS "UserFlag01", "userflag02" AS "UserFlag02", "userflag03" AS "UserFlag03", "userflag04" AS "UserFlag04", "userflag05" AS "UserFlag05", "userflag06" AS "UserFlag06", "userflag07" AS "UserFlag07", "userflag08" AS "UserFlag08", "userflag09" AS "UserFlag09", "userflag10" AS "UserFlag10", "userflag11" AS "UserFlag11", "userflag12" AS "UserFlag12", "userflag13" AS "UserFlag13", "userflag14" AS "UserFlag14", "userflag15" AS "UserFlag15", "userflag16" AS "UserFlag16", "userflag17" AS "UserFlag17", "userflag18" AS "UserFlag18", "userflag19" AS "UserFlag19", "userflag20" AS "UserFlag20", "userflag21" AS "UserFlag21", "userflag22" AS "UserFlag22", "userflag23" AS "UserFlag23", "userflag24" AS "UserFlag24", "userflag25" AS "UserFlag25", "userflag26" AS "UserFlag26", "userflag27" AS "UserFlag27", "userflag28" AS "UserFlag28", "userflag29" AS "UserFlag29", "userflag30" AS "UserFlag30", "userfield31" AS "UserField31", "userfield32" AS "UserField32", "userfield33" AS "UserField33", "userfield34" AS "UserField34", "userfield35" AS "UserField35", "userfield36" AS "UserField36", "userfield37" AS "UserField37", "userfield38" AS "UserField38", "userfield39" AS "UserField39", "userfield40" AS "UserField40", "userdate31" AS "UserDate31", "userdate32" AS "UserDate32", "userdate33" AS "UserDate33", "userdate34" AS "UserDate34", "userdate35" AS "UserDate35", "userdate36" AS "UserDate36", "userdate37" AS "UserDate37", "userdate38" AS "UserDate38", "userdate39" AS "UserDate39", "userdate40" AS "UserDate40", "uservalue31" AS "UserValue31", "uservalue32" AS "UserValue32", "uservalue33" AS "UserValue33", "uservalue34" AS "UserValue34", "uservalue35" AS "UserValue35", "uservalue36" AS "UserValue36", "uservalue37" AS "UserValue37", "uservalue38" AS "UserValue38", "uservalue39" AS "UserValue39", "uservalue40" AS "UserValue40", "userflag31" AS "UserFlag31", "userflag32" AS "UserFlag32", "userflag33" AS "UserFlag33", "userflag34" AS "UserFlag34", "userflag35" AS "UserFlag35", "userflag36" AS "UserFlag36", "userflag37" AS "UserFlag37", "userflag38" AS "UserFlag38", "userflag39" AS "UserFlag39", "userflag40" AS "UserFlag40" FROM "contractcustomname";

CREATE TABLE "contractordocument" (
    "id" serial PRIMARY KEY,
    "contractorid" integer,
    "documentid" integer,
    "documentname" text
);
CREATE VIEW "ContractorDocument" AS SELECT "id" AS "ID", "contractorid" AS "ContractorID", "documentid" AS "DocumentID", "documentname" AS "DocumentName" FROM "contractordocument";

CREATE TABLE "contractortaxrate" (
    "id" serial PRIMARY KEY,
    "year" text,
    "taxcode" text,
    "contractorid" integer,
    "nitable" text
);
CREATE VIEW "ContractorTaxRate" AS SELECT "id" AS "ID", "year" AS "Year", "taxcode" AS "TaxCode", "contractorid" AS "ContractorID", "nitable" AS "NITable" FROM "contractortaxrate";

CREATE TABLE "contractpayrate" (
    "id" serial PRIMARY KEY,
    "name" text,
    "amount" numeric,
    "issalary" boolean,
    "payscaleid" integer,
    "contractid" integer,
    "startdate" timestamp,
    "contractorid" integer,
    "payrateid" integer,
    "enddate" timestamp,
    "isactive" boolean,
    "isdeduction" boolean,
    "isexpense" boolean,
    "isexpensebillable" boolean,
    "isvatable" boolean
);
CREATE VIEW "ContractPayRate" AS SELECT "id" AS "ID", "name" AS "Name", "amount" AS "Amount", "issalary" AS "IsSalary", "payscaleid" AS "PayScaleID", "contractid" AS "ContractID", "startdate" AS "StartDate", "contractorid" AS "ContractorID", "payrateid" AS "PayRateID", "enddate" AS "EndDate", "isactive" AS "IsActive", "isdeduction" AS "IsDeduction", "isexpense" AS "IsExpense", "isexpensebillable" AS "IsExpenseBillable", "isvatable" AS "IsVATable" FROM "contractpayrate";

CREATE TABLE "contractscheme" (
    "id" serial PRIMARY KEY,
    "contractid" integer,
    "schemetemplateid" integer,
    "name" text,
    "provider" text,
    "employeecontribution" numeric,
    "employeecontributionispercentage" boolean,
    "employercontribution" numeric,
    "employercontributionispercentage" boolean,
    "startdate" timestamp,
    "enddate" timestamp,
    "employerpaysboth" boolean,
    "employeebatchcodeid" integer,
    "employerbatchcodeid" integer,
    "note" text
);
CREATE VIEW "ContractScheme" AS SELECT "id" AS "ID", "contractid" AS "ContractID", "schemetemplateid" AS "SchemeTemplateID", "name" AS "Name", "provider" AS "Provider", "employeecontribution" AS "EmployeeContribution", "employeecontributionispercentage" AS "EmployeeContributionIsPercentage", "employercontribution" AS "EmployerContribution", "employercontributionispercentage" AS "EmployerContributionIsPercentage", "startdate" AS "StartDate", "enddate" AS "EndDate", "employerpaysboth" AS "EmployerPaysBoth", "employeebatchcodeid" AS "EmployeeBatchCodeID", "employerbatchcodeid" AS "EmployerBatchCodeID", "note" AS "Note" FROM "contractscheme";

CREATE TABLE "contractor" (
    "id" serial PRIMARY KEY,
    "surname" text,
    "startdate" timestamp,
    "contractorid" integer,
    "messagestauts" text,
    "addcc" boolean,
    "password" text,
    "notes" text,
    "statusid" integer,
    "forenames" text,
    "accountsdatabaselinkid" integer,
    "shareclass" integer,
    "cisstatustypeid" integer,
    "cisutr" text,
    "cispartnerutr" text,
    "cispartnerpostcode" text,
    "ninumber" text,
    "cisverificationcode" text,
    "ciscontractagreed" boolean,
    "cis333checked" boolean,
    "reference" text,
    "usersort1" text,
    "agencyid" integer,
    "middlenames" text,
    "onboard" boolean,
    "titleid" integer,
    "dateofbirth" timestamp,
    "genderid" integer,
    "maritalstatusid" integer,
    "occupationid" integer,
    "industryid" integer,
    "nationalityid" integer,
    "nationalitycodeid" integer,
    "contractorcategoryid" integer,
    "partnershipid" integer,
    "vatregnumber" text,
    "taxrefnumber" text,
    "registeredname" text,
    "entitledukworker" boolean,
    "selfemployedregistered" boolean,
    "dateofleaving" timestamp,
    "dateofp45" timestamp,
    "usersort2" text,
    "usersort3" text,
    "usersort4" text,
    "usersort5" text,
    "usersort6" text,
    "usersort7" text,
    "usersort8" text,
    "usersort9" text,
    "usersort10" text,
    "airport" text,
    "port" text,
    "countryofwork" text,
    "multicurr" boolean,
    "paybycheque" boolean,
    "paybyother" boolean,
    "placeofbirth" text,
    "invoicenotes" text,
    "userfield01" text,
    "userfield02" text,
    "userfield03" text,
    "userfield04" text,
    "userfield05" text,
    "userfield06" text,
    "userfield07" text,
    "userfield08" text,
    "userfield09" text,
    "userfield10" text,
    "userdate01" timestamp,
    "userdate02" timestamp,
    "userdate03" timestamp,
    "userdate04" timestamp,
    "userdate05" timestamp,
    "userdate06" timestamp,
    "userdate07" timestamp,
    "userdate08" timestamp,
    "userdate09" timestamp,
    "userdate10" timestamp,
    "uservalue01" text,
    "uservalue02" text,
    "uservalue03" text,
    "uservalue04" text,
    "uservalue05" text,
    "uservalue06" text,
    "uservalue07" text,
    "uservalue08" text,
    "uservalue09" text,
    "uservalue10" text,
    "userflag01" boolean,
    "userflag02" boolean,
    "userflag03" boolean,
    "userflag04" boolean,
    "userflag05" boolean,
    "userflag06" boolean,
    "userflag07" boolean,
    "userflag08" boolean,
    "userflag09" boolean,
    "userflag10" boolean,
    "p46infoid" integer,
    "p45date" text,
    "taxdistrict" text,
    "taxcode" text,
    "leavingdate" text,
    "payeperiod" text,
    "totalpay" text,
    "totaltax" text,
    "dateofreceipt" timestamp,
    "dateofaccept" timestamp,
    "cissuppliercode" text,
    "ciscompanyregno" text,
    "cis300name" text,
    "cisdatemached" timestamp,
    "cispartnername" text,
    "cispartneraddress" text,
    "cistaxstatusid" integer,
    "cisreadyforreturn" text,
    "cismessagestatusid" integer,
    "telephone" text,
    "telephone2" text,
    "mobile" text,
    "dontsendtext" boolean,
    "fax" text,
    "email" text,
    "workemail" text,
    "address" text,
    "town" text,
    "county" text,
    "postcode" text,
    "country" text,
    "addtelephone" text,
    "addmobile" text,
    "addemail" text,
    "nokname" text,
    "nokaddress" text,
    "noktown" text,
    "nokcounty" text,
    "nokpostcode" text,
    "nokcountry" text,
    "nokaddresstel" text,
    "nokaddressmobile" text,
    "nokaddressemail" text,
    "nokrelation" text,
    "emname" text,
    "emaddress" text,
    "emtown" text,
    "emcounty" text,
    "empostcode" text,
    "emcountry" text,
    "emaddresstel" text,
    "emaddressmobile" text,
    "emaddressemail" text,
    "emrelation" text,
    "workemailpayslip" boolean,
    "emailpayslip" boolean,
    "paymentsnotes" text,
    "payslippassword" text,
    "introducer" text,
    "notepad" text,
    "documentnotes" text,
    "bccemail" text,
    "addbcc" boolean,
    "schedulernotes" text,
    "rankid" integer,
    "qualificationid" integer,
    "passportnumber" text,
    "passportexpirydate" timestamp,
    "passportissuingoffice" text,
    "passportcountryofissue" text,
    "secondpassportnumber" text,
    "secondpassportexpirydate" timestamp,
    "secondpassportissuingoffice" text,
    "secondpassportcountryofissue" text,
    "experiencerank" text,
    "experiencelastvessel" text,
    "experiencecontractexpired" timestamp,
    "photo" text,
    "issharepurchased" boolean,
    "annualcontractedpayment" text,
    "ccemail" text,
    "passportissuedate" timestamp,
    "secondpassportissuedate" timestamp,
    "taxaddressid" integer,
    "contractid" integer,
    "batchreference" integer,
    "bankid" integer,
    "adminfee" numeric,
    "isadminfeefixedvalue" boolean,
    "prismhremployeeid" integer,
    "stateid" integer,
    "commencementdate" timestamp,
    "timesheetrefseed" integer,
    "sharepurchased" boolean,
    "synchedwithaccounts" boolean,
    "departmentid" integer,
    "companyaddressid" integer,
    "moneyretained" numeric
);
CREATE VIEW "Contractor" AS SELECT "id" AS "ID", "surname" AS "Surname", "startdate" AS "StartDate", "contractorid" AS "ContractorID", "messagestauts" AS "MessageStauts", "addcc" AS "AddCc", "password" AS "Password", "notes" AS "Notes", "statusid" AS "StatusID", "forenames" AS "Forenames", "accountsdatabaselinkid" AS "AccountsDatabaseLinkID", "shareclass" AS "ShareClass", "cisstatustypeid" AS "CISStatusTypeID", "cisutr" AS "CISUTR", "cispartnerutr" AS "CISPartnerUTR", "cispartnerpostcode" AS "CISPartnerPostCode", "ninumber" AS "NINumber", "cisverificationcode" AS "CISVerificationCode", "ciscontractagreed" AS "CISContractAgreed", "cis333checked" AS "CIS333Checked", "reference" AS "Reference", "usersort1" AS "UserSort1", "agencyid" AS "AgencyID", "middlenames" AS "MiddleNames", "onboard" AS "OnBoard", "titleid" AS "TitleID", "dateofbirth" AS "DateOfBirth", "genderid" AS "GenderID", "maritalstatusid" AS "MaritalStatusID", "occupationid" AS "OccupationID", "industryid" AS "IndustryID", "nationalityid" AS "NationalityID", "nationalitycodeid" AS "NationalityCodeID", "contractorcategoryid" AS "ContractorCategoryID", "partnershipid" AS "PartnershipID", "vatregnumber" AS "VATRegNumber", "taxrefnumber" AS "TaxRefNumber", "registeredname" AS "RegisteredName", "entitledukworker" AS "EntitledUKWorker", "selfemployedregistered" AS "SelfEmployedRegistered", "dateofleaving" AS "DateOfLeaving", "dateofp45" AS "DateOfP45", "usersort2" AS "UserSort2", "usersort3" AS "UserSort3", "usersort4" AS "UserSort4", "usersort5" AS "UserSort5", "usersort6" AS "UserSort6", "usersort7" AS "UserSort7", "usersort8" AS "UserSort8", "usersort9" AS "UserSort9", "usersort10" AS "UserSort10", "airport" AS "Airport", "port" AS "Port", "countryofwork" AS "CountryOfWork", "multicurr" AS "MultiCurr", "paybycheque" AS "PayByCheque", "paybyother" AS "PayByOther", "placeofbirth" AS "PlaceOfBirth", "invoicenotes" AS "InvoiceNotes", "userfield01" AS "UserField01", "userfield02" AS "UserField02", "userfield03" AS "UserField03", "userfield04" AS "UserField04", "userfield05" AS "UserField05", "userfield06" AS "UserField06", "userfield07" AS "UserField07", "userfield08" AS "UserField08", "userfield09" AS "UserField09", "userfield10" AS "UserField10", "userdate01" AS "UserDate01", "userdate02" AS "UserDate02", "userdate03" AS "UserDate03", "userdate04" AS "UserDate04", "userdate05" AS "UserDate05", "userdate06" AS "UserDate06", "userdate07" AS "UserDate07", "userdate08" AS "UserDate08", "userdate09" AS "UserDate09", "userdate10" AS "UserDate10", "uservalue01" AS "UserValue01", "uservalue02" AS "UserValue02", "uservalue03" AS "UserValue03", "uservalue04" AS "UserValue04", "uservalue05" AS "UserValue05", "uservalue06" AS "UserValue06", "uservalue07" AS "UserValue07", "uservalue08" AS "UserValue08", "uservalue09" AS "UserValue09", "uservalue10" AS "UserValue10", "userflag01" AS "UserFlag01", "userflag02" AS "UserFlag02", "userflag03" AS "UserFlag03", "userflag04" AS "UserFlag04", "userflag05" AS "UserFlag05", "userflag06" AS "UserFlag06", "userflag07" AS "UserFlag07", "userflag08" AS "UserFlag08", "userflag09" AS "UserFlag09", "userflag10" AS "UserFlag10", "p46infoid" AS "P46InfoID", "p45date" AS "p45Date", "taxdistrict" AS "TaxDistrict", "taxcode" AS "TaxCode", "leavingdate" AS "LeavingDate", "payeperiod" AS "PAYEPeriod", "totalpay" AS "TotalPay", "totaltax" AS "TotalTax", "dateofreceipt" AS "DateOfReceipt", "dateofaccept" AS "DateOfAccept", "cissuppliercode" AS "CISSupplierCode", "ciscompanyregno" AS "CISCompanyRegNo", "cis300name" AS "CIS300Name", "cisdatemached" AS "CISDateMached", "cispartnername" AS "CISPartnerName", "cispartneraddress" AS "CISPartnerAddress", "cistaxstatusid" AS "CISTaxStatusID", "cisreadyforreturn" AS "CISReadyForReturn", "cismessagestatusid" AS "CISMessageStatusID", "telephone" AS "Telephone", "telephone2" AS "Telephone2", "mobile" AS "Mobile", "dontsendtext" AS "DontSendText", "fax" AS "Fax", "email" AS "Email", "workemail" AS "WorkEmail", "address" AS "Address", "town" AS "Town", "county" AS "County", "postcode" AS "Postcode", "country" AS "Country", "addtelephone" AS "AddTelephone", "addmobile" AS "AddMobile", "addemail" AS "AddEmail", "nokname" AS "NOKName", "nokaddress" AS "NOKAddress", "noktown" AS "NOKTown", "nokcounty" AS "NOKCounty", "nokpostcode" AS "NOKPostcode", "nokcountry" AS "NOKCountry", "nokaddresstel" AS "NOKAddressTel", "nokaddressmobile" AS "NOKAddressMobile", "nokaddressemail" AS "NOKAddressEmail", "nokrelation" AS "NOKRelation", "emname" AS "EMName", "emaddress" AS "EMAddress", "emtown" AS "EMTown", "emcounty" AS "EMCounty", "empostcode" AS "EMPostcode", "emcountry" AS "EMCountry", "emaddresstel" AS "EMAddressTel", "emaddressmobile" AS "EMAddressMobile", "emaddressemail" AS "EMAddressEmail", "emrelation" AS "EMRelation", "workemailpayslip" AS "WorkEmailPayslip", "emailpayslip" AS "EmailPayslip", "paymentsnotes" AS "PaymentsNotes", "payslippassword" AS "PayslipPassword", "introducer" AS "Introducer", "notepad" AS "NotePad", "documentnotes" AS "DocumentNotes", "bccemail" AS "BccEmail", "addbcc" AS "AddBcc", "schedulernotes" AS "SchedulerNotes", "rankid" AS "RankID", "qualificationid" AS "QualificationID", "passportnumber" AS "PassPortNumber", "passportexpirydate" AS "PassPortExpiryDate", "passportissuingoffice" AS "PassPortIssuingOffice", "passportcountryofissue" AS "PassPortCountryOfIssue", "secondpassportnumber" AS "SecondPassPortNumber", "secondpassportexpirydate" AS "SecondPassPortExpiryDate", "secondpassportissuingoffice" AS "SecondPassPortIssuingOffice", "secondpassportcountryofissue" AS "SecondPassPortCountryOfIssue", "experiencerank" AS "ExperienceRank", "experiencelastvessel" AS "ExperienceLastVessel", "experiencecontractexpired" AS "ExperienceContractExpired", "photo" AS "Photo", "issharepurchased" AS "IsSharePurchased", "annualcontractedpayment" AS "AnnualContractedPayment", "ccemail" AS "CcEmail", "passportissuedate" AS "PassPortIssueDate", "secondpassportissuedate" AS "SecondPassPortIssueDate", "taxaddressid" AS "TaxAddressID", "contractid" AS "ContractID", "batchreference" AS "BatchReference", "bankid" AS "BankID", "adminfee" AS "AdminFee", "isadminfeefixedvalue" AS "IsAdminFeeFixedValue", "prismhremployeeid" AS "PrismHREmployeeID", "stateid" AS "StateID", "commencementdate" AS "CommencementDate", "timesheetrefseed" AS "TimesheetRefSeed", "sharepurchased" AS "SharePurchased", "synchedwithaccounts" AS "SynchedWithAccounts", "departmentid" AS "DepartmentID", "companyaddressid" AS "CompanyAddressID", "moneyretained" AS "MoneyRetained" FROM "contractor";
CREATE VIEW "Contract" AS SELECT "id" AS "ID", "contractorid" AS "ContractorID", "billagency" AS "BillAgency", "currencyid" AS "CurrencyID", "agencyid" AS "AgencyID", "clientid" AS "ClientID", "payschemeid" AS "PaySchemeID", "startdate" AS "StartDate", "enddate" AS "EndDate", "contractenddate" AS "ContractEndDate", "contractstartdate" AS "ContractStartDate", "firstpaydate" AS "FirstPayDate", "role" AS "Role", "reference" AS "Reference", "agencycontactid" AS "AgencyContactID", "payfrequencyid" AS "PayFrequencyID", "exemptfromvat" AS "ExemptFromVAT", "payrateschemeid" AS "PayRateSchemeID", "calculatedtax" AS "CalculatedTax", "calculatedni" AS "CalculatedNI", "calculatednier" AS "CalculatedNIer", "isstudent" AS "IsStudent", "payeamount" AS "PAYEAmount", "payeamountfixedvalue" AS "PAYEAmountFixedValue", "niadmin" AS "NIAdmin", "digitalsignatureenvelopeid" AS "DigitalSignatureEnvelopeID", "voyagecontract" AS "VoyageContract", "portofembarkation" AS "PortOfEmbarkation", "portofdisembarkation" AS "PortOfDisembarkation", "disembarkationinstructions" AS "DisembarkationInstructions", "noticeperoid" AS "NoticePeroid", "leaveentitlement" AS "LeaveEntitlement", "medicalcover" AS "MedicalCover", "documentname" AS "DocumentName", "documentblob" AS "DocumentBlob", "repatriation" AS "Repatriation", "notes" AS "Notes", "comments" AS "Comments", "contracttypeid" AS "ContractTypeID", "expectedgrossrevenue" AS "ExpectedGrossRevenue", "adminfee" AS "AdminFee", "isadminfeefixedvalue" AS "IsAdminFeeFixedValue", "userfield4" AS "UserField4", "userfield5" AS "UserField5", "userfield6" AS "UserField6", "userfield7" AS "UserField7", "userfield8" AS "UserField8", "userfield9" AS "UserField9", "userfield10" AS "UserField10", "userdate01" AS "UserDate01", "userdate02" AS "UserDate02", "userdate03" AS "UserDate03", "userdate04" AS "UserDate04", "userdate05" AS "UserDate05", "userdate06" AS "UserDate06", "userdate07" AS "UserDate07", "userdate08" AS "UserDate08", "userdate09" AS "UserDate09", "userdate10" AS "UserDate10", "uservalue01" AS "UserValue01", "uservalue02" AS "UserValue02", "uservalue03" AS "UserValue03", "uservalue04" AS "UserValue04", "uservalue05" AS "UserValue05", "uservalue06" AS "UserValue06", "uservalue07" AS "UserValue07", "uservalue08" AS "UserValue08", "uservalue09" AS "UserValue09", "uservalue10" AS "UserValue10", "userflag01" AS "UserFlag01", "userflag02" AS "UserFlag02", "userflag03" AS "UserFlag03", "userflag04" AS "UserFlag04", "userflag05" AS "UserFlag05", "userflag06" AS "UserFlag06", "userflag07" AS "UserFlag07", "userflag08" AS "UserFlag08", "userflag09" AS "UserFlag09", "userflag10" AS "UserFlag10", "usercustflag01" AS "UserCustFlag01", "usercustflag02" AS "UserCustFlag02", "usercustflag03" AS "UserCustFlag03", "usercustflag04" AS "UserCustFlag04", "usercustflag05" AS "UserCustFlag05", "usercustflag06" AS "UserCustFlag06", "usercustflag07" AS "UserCustFlag07", "usercustflag08" AS "UserCustFlag08", "usercustflag09" AS "UserCustFlag09", "usercustflag10" AS "UserCustFlag10", "usercustflag11" AS "UserCustFlag11", "usercustflag12" AS "UserCustFlag12", "usercustflag13" AS "UserCustFlag13", "usercustflag14" AS "UserCustFlag14", "usercustflag15" AS "UserCustFlag15", "usercustflag16" AS "UserCustFlag16", "usercustflag17" AS "UserCustFlag17", "usercustflag18" AS "UserCustFlag18", "usercustflag19" AS "UserCustFlag19", "usercustflag20" AS "UserCustFlag20", "usercustflag21" AS "UserCustFlag21", "usercustflag22" AS "UserCustFlag22", "usercustflag23" AS "UserCustFlag23", "usercustflag24" AS "UserCustFlag24", "usercustflag25" AS "UserCustFlag25", "usercustflag26" AS "UserCustFlag26", "usercustflag27" AS "UserCustFlag27", "usercustflag28" AS "UserCustFlag28", "usercustflag29" AS "UserCustFlag29", "usercustflag30" AS "UserCustFlag30", "usercustfield01" AS "UserCustField01", "usercustfield02" AS "UserCustField02", "usercustfield03" AS "UserCustField03", "usercustfield04" AS "UserCustField04", "usercustfield05" AS "UserCustField05", "usercustfield06" AS "UserCustField06", "usercustfield07" AS "UserCustField07", "usercustfield08" AS "UserCustField08", "usercustfield09" AS "UserCustField09", "usercustfield10" AS "UserCustField10", "usercustfield11" AS "UserCustField11", "usercustfield12" AS "UserCustField12", "usercustfield13" AS "UserCustField13", "usercustfield14" AS "UserCustField14", "usercustfield15" AS "UserCustField15", "usercustfield16" AS "UserCustField16", "usercustfield17" AS "UserCustField17", "usercustfield18" AS "UserCustField18", "usercustfield19" AS "UserCustField19", "usercustfield20" AS "UserCustField20", "usercustfield21" AS "UserCustField21", "usercustfield22" AS "UserCustField22", "usercustfield23" AS "UserCustField23", "usercustfield24" AS "UserCustField24", "usercustfield25" AS "UserCustField25", "usercustfield26" AS "UserCustField26", "usercustfield27" AS "UserCustField27", "usercustfield28" AS "UserCustField28", "usercustfield29" AS "UserCustField29", "usercustfield30" AS "UserCustField30", "usercustdate01" AS "UserCustDate01", "usercustdate02" AS "UserCustDate02", "usercustdate03" AS "UserCustDate03", "usercustdate04" AS "UserCustDate04", "usercustdate05" AS "UserCustDate05", "usercustdate06" AS "UserCustDate06", "usercustdate07" AS "UserCustDate07", "usercustdate08" AS "UserCustDate08", "usercustdate09" AS "UserCustDate09", "usercustdate10" AS "UserCustDate10", "usercustdate11" AS "UserCustDate11", "usercustdate12" AS "UserCustDate12", "usercustdate13" AS "UserCustDate13", "usercustdate14" AS "UserCustDate14", "usercustdate15" AS "UserCustDate15", "usercustdate16" AS "UserCustDate16", "usercustdate17" AS "UserCustDate17", "usercustdate18" AS "UserCustDate18", "usercustdate19" AS "UserCustDate19", "usercustdate20" AS "UserCustDate20", "usercustdate21" AS "UserCustDate21", "usercustdate22" AS "UserCustDate22", "usercustdate23" AS "UserCustDate23", "usercustdate24" AS "UserCustDate24", "usercustdate25" AS "UserCustDate25", "usercustdate26" AS "UserCustDate26", "usercustdate27" AS "UserCustDate27", "usercustdate28" AS "UserCustDate28", "usercustdate29" AS "UserCustDate29", "usercustdate30" AS "UserCustDate30", "usercustvalue01" AS "UserCustValue01", "usercustvalue02" AS "UserCustValue02", "usercustvalue03" AS "UserCustValue03", "usercustvalue04" AS "UserCustValue04", "usercustvalue05" AS "UserCustValue05", "usercustvalue06" AS "UserCustValue06", "usercustvalue07" AS "UserCustValue07", "usercustvalue08" AS "UserCustValue08", "usercustvalue09" AS "UserCustValue09", "usercustvalue10" AS "UserCustValue10", "usercustvalue11" AS "UserCustValue11", "usercustvalue12" AS "UserCustValue12", "usercustvalue13" AS "UserCustValue13", "usercustvalue14" AS "UserCustValue14", "usercustvalue15" AS "UserCustValue15", "usercustvalue16" AS "UserCustValue16", "usercustvalue17" AS "UserCustValue17", "usercustvalue18" AS "UserCustValue18", "usercustvalue19" AS "UserCustValue19", "usercustvalue20" AS "UserCustValue20", "usercustvalue21" AS "UserCustValue21", "usercustvalue22" AS "UserCustValue22", "usercustvalue23" AS "UserCustValue23", "usercustvalue24" AS "UserCustValue24", "usercustvalue25" AS "UserCustValue25", "usercustvalue26" AS "UserCustValue26", "usercustvalue27" AS "UserCustValue27", "usercustvalue28" AS "UserCustValue28", "usercustvalue29" AS "UserCustValue29", "usercustvalue30" AS "UserCustValue30", "payrollid" AS "PayrollID", "holidaydays" AS "HolidayDays", "holidayaccrual" AS "HolidayAccrual", "holidayflightdays" AS "HolidayFlightDays", "shoreleaveaccrual" AS "ShoreLeaveAccrual", "useshoreleave" AS "UseShoreLeave", "benefits" AS "Benefits", "activecontract" AS "ActiveContract", "isactive" AS "IsActive", "symbol" AS "Symbol", (SELECT "forenames" FROM "contractor" WHERE "contractor"."id" = "contract"."contractorid") AS "ContractorForenames", (SELECT "surname" FROM "contractor" WHERE "contractor"."id" = "contract"."contractorid") AS "ContractorSurname" FROM "contract";

CREATE TABLE "contractoraudit" (
    "id" serial PRIMARY KEY,
    "contractorid" integer,
    "userid" integer,
    "eventtime" timestamp,
    "fields" text,
    "from" text,
    "to" text,
    "sms" boolean
);
CREATE VIEW "ContractorAudit" AS SELECT "id" AS "ID", "contractorid" AS "ContractorID", "userid" AS "UserID", "eventtime" AS "EventTime", "fields" AS "Fields", "from" AS "From", "to" AS "To", "sms" AS "SMS" FROM "contractoraudit";

CREATE TABLE "contractorcalendar" (
    "id" serial PRIMARY KEY
);
CREATE VIEW "ContractorCalendar" AS SELECT "id" AS "ID" FROM "contractorcalendar";

CREATE TABLE "contractorcommaccanalysiscode" (
    "id" serial PRIMARY KEY,
    "commissionid" integer,
    "analysiscode" text,
    "description" text,
    "isnegative" boolean
);
CREATE VIEW "ContractorCommAccAnalysisCode" AS SELECT "id" AS "ID", "commissionid" AS "CommissionID", "analysiscode" AS "AnalysisCode", "description" AS "Description", "isnegative" AS "IsNegative" FROM "contractorcommaccanalysiscode";

CREATE TABLE "contractorpayment" (
    "id" serial PRIMARY KEY,
    "agencyinvoiceid" integer,
    "createdbyuserid" integer,
    "listofids" text,
    "journalnumber" integer,
    "status" integer,
    "hasexportedbankpayment" boolean,
    "hasprintedpayslip" boolean,
    "hassentsms" boolean,
    "hassentemail" boolean,
    "currencyid" integer,
    "net" numeric,
    "gross" numeric,
    "tax" numeric,
    "employeeni" numeric,
    "employerni" numeric,
    "isfullyallocated" boolean,
    "agencyid" integer,
    "agencypayslipfolder" text,
    "contractorid" integer,
    "contractid" integer,
    "timesheetid" integer,
    "adminfee" numeric,
    "name" text,
    "yachtname" text,
    "documentid" integer,
    "manual" text,
    "valuedate" timestamp,
    "period" integer,
    "taxyear" integer,
    "invoicecost" numeric,
    "vat" numeric,
    "expenses" numeric,
    "totalsalary" text,
    "adminfeepercent" numeric,
    "bankcharge" numeric,
    "sharepurchasecost" numeric,
    "corporationtaxpercent" numeric,
    "corporationtax" numeric,
    "totaldividend" numeric,
    "taxcreditpercent" numeric,
    "taxcredit" text,
    "totaldeductionpercent" numeric,
    "noofpayrollrates" integer,
    "noofunits" numeric,
    "details" text,
    "dateofpayment" timestamp,
    "adminexemptdeductions" text,
    "holidayaccrued" numeric,
    "holidaytaken" numeric,
    "nivalueinbase" text,
    "niadmininbase" numeric,
    "niinbase" numeric,
    "grossinbase" numeric,
    "ratetobase" numeric,
    "payschemeid" integer,
    "agencybankaccountid" integer,
    "hasbeensenttoapi" boolean,
    "seed" text,
    "paydate" timestamp,
    "payslipfolder" text
);
CREATE VIEW "ContractorPayment" AS SELECT "id" AS "ID", "agencyinvoiceid" AS "AgencyInvoiceID", "createdbyuserid" AS "CreatedByUserID", "listofids" AS "ListOfIDs", "journalnumber" AS "JournalNumber", "status" AS "Status", "hasexportedbankpayment" AS "HasExportedBankPayment", "hasprintedpayslip" AS "HasPrintedPayslip", "hassentsms" AS "HasSentSMS", "hassentemail" AS "HasSentEmail", "currencyid" AS "CurrencyID", "net" AS "Net", "gross" AS "Gross", "tax" AS "Tax", "employeeni" AS "EmployeeNI", "employerni" AS "EmployerNI", "isfullyallocated" AS "IsFullyAllocated", "agencyid" AS "AgencyID", "agencypayslipfolder" AS "AgencyPayslipFolder", "contractorid" AS "ContractorID", "contractid" AS "ContractID", "timesheetid" AS "TimesheetID", "adminfee" AS "AdminFee", "name" AS "Name", "yachtname" AS "YachtName", "documentid" AS "DocumentID", "manual" AS "Manual", "valuedate" AS "ValueDate", "period" AS "Period", "taxyear" AS "TaxYear", "invoicecost" AS "InvoiceCost", "vat" AS "VAT", "expenses" AS "Expenses", "totalsalary" AS "TotalSalary", "adminfeepercent" AS "AdminFeePercent", "bankcharge" AS "BankCharge", "sharepurchasecost" AS "SharePurchaseCost", "corporationtaxpercent" AS "CorporationTaxPercent", "corporationtax" AS "CorporationTax", "totaldividend" AS "TotalDividend", "taxcreditpercent" AS "TaxCreditPercent", "taxcredit" AS "TaxCredit", "totaldeductionpercent" AS "TotalDeductionPercent", "noofpayrollrates" AS "NoOfPayrollRates", "noofunits" AS "NoOfUnits", "details" AS "Details", "dateofpayment" AS "DateOfPayment", "adminexemptdeductions" AS "AdminExemptDeductions", "holidayaccrued" AS "HolidayAccrued", "holidaytaken" AS "HolidayTaken", "nivalueinbase" AS "NIValueInBase", "niadmininbase" AS "NIAdminInBase", "niinbase" AS "NIInBase", "grossinbase" AS "GrossInBase", "ratetobase" AS "RateToBase", "payschemeid" AS "PaySchemeID", "agencybankaccountid" AS "AgencyBankAccountID", "hasbeensenttoapi" AS "HasBeenSentToAPI", "seed" AS "Seed", "paydate" AS "PayDate", "payslipfolder" AS "PayslipFolder" FROM "contractorpayment";

CREATE TABLE "contractorpaymentaccountsanalysiscode" (
    "id" serial PRIMARY KEY,
    "paymentvalueid" integer,
    "analysiscode" text,
    "description" text,
    "isnegative" boolean
);
CREATE VIEW "ContractorPaymentAccountsAnalysisCode" AS SELECT "id" AS "ID", "paymentvalueid" AS "PaymentValueID", "analysiscode" AS "AnalysisCode", "description" AS "Description", "isnegative" AS "IsNegative" FROM "contractorpaymentaccountsanalysiscode";

CREATE TABLE "contractorpaymentchangesaudit" (
    "id" serial PRIMARY KEY,
    "contractorpaymentid" integer,
    "grossnew" numeric,
    "employeeninew" numeric,
    "employerninew" numeric,
    "netnew" numeric,
    "totalsalarynew" text,
    "nivalueinbasenew" text,
    "niadmininbasenew" numeric,
    "niinbasenew" numeric,
    "grossinbasenew" numeric,
    "grossold" numeric,
    "employeeniold" numeric,
    "employerniold" numeric,
    "netold" numeric,
    "totalsalaryold" text,
    "nivalueinbaseold" text,
    "niadmininbaseold" numeric,
    "niinbaseold" numeric,
    "grossinbaseold" numeric,
    "userid" integer,
    "eventtime" text,
    "qualificationdocdeleted" boolean,
    "affectedcontractorpayments" text
);
CREATE VIEW "ContractorPaymentChangesAudit" AS SELECT "id" AS "ID", "contractorpaymentid" AS "ContractorPaymentID", "grossnew" AS "GrossNew", "employeeninew" AS "EmployeeNINew", "employerninew" AS "EmployerNINew", "netnew" AS "NetNew", "totalsalarynew" AS "TotalSalaryNew", "nivalueinbasenew" AS "NIValueInBaseNew", "niadmininbasenew" AS "NIAdminInBaseNew", "niinbasenew" AS "NIInBaseNew", "grossinbasenew" AS "GrossInBaseNew", "grossold" AS "GrossOld", "employeeniold" AS "EmployeeNIOld", "employerniold" AS "EmployerNIOld", "netold" AS "NetOld", "totalsalaryold" AS "TotalSalaryOld", "nivalueinbaseold" AS "NIValueInBaseOld", "niadmininbaseold" AS "NIAdminInBaseOld", "niinbaseold" AS "NIInBaseOld", "grossinbaseold" AS "GrossInBaseOld", "userid" AS "UserID", "eventtime" AS "EventTime", "qualificationdocdeleted" AS "QualificationDocDeleted", "affectedcontractorpayments" AS "AffectedContractorPayments" FROM "contractorpaymentchangesaudit";

CREATE TABLE "contractorpaymentline" (
    "id" serial PRIMARY KEY,
    "contractorpaymentid" integer,
    "retainedvalue" numeric,
    "bankaccountid" integer,
    "value" numeric,
    "chapsline" boolean,
    "fasterline" boolean,
    "line" text,
    "senttoapi" text,
    "apierror" text,
    "apireference" text,
    "amount" numeric,
    "exchangerate" numeric,
    "multipaymentid" text,
    "paymentreference" text
);
CREATE VIEW "ContractorPaymentLine" AS SELECT "id" AS "ID", "contractorpaymentid" AS "ContractorPaymentID", "retainedvalue" AS "RetainedValue", "bankaccountid" AS "BankAccountID", "value" AS "Value", "chapsline" AS "CHAPSLine", "fasterline" AS "FasterLine", "line" AS "Line", "senttoapi" AS "SentToAPI", "apierror" AS "APIError", "apireference" AS "APIReference", "amount" AS "Amount", "exchangerate" AS "ExchangeRate", "multipaymentid" AS "MultipaymentID", "paymentreference" AS "PaymentReference", "exchangerate" AS "APIRate" FROM "contractorpaymentline";

CREATE TABLE "contractorpaymentscheme" (
    "id" serial PRIMARY KEY,
    "multicurrency" boolean,
    "name" text
);
CREATE VIEW "ContractorPaymentScheme" AS SELECT "id" AS "ID", "multicurrency" AS "MultiCurrency", "name" AS "Name" FROM "contractorpaymentscheme";

CREATE TABLE "contractortimesheetreference" (
    "id" serial PRIMARY KEY
);
CREATE VIEW "ContractorTimesheetReference" AS SELECT "id" AS "ID" FROM "contractortimesheetreference";

CREATE TABLE "country" (
    "id" serial PRIMARY KEY,
    "countryname" text
);
CREATE VIEW "Country" AS SELECT "id" AS "ID", "countryname" AS "CountryName" FROM "country";

CREATE TABLE "currency" (
    "id" serial PRIMARY KEY,
    "symbol" text,
    "description" text,
    "isdefault" boolean,
    "code" text,
    "bymonth" text,
    "currencycode" text,
    "default" boolean,
    "currencydayratevalue" numeric,
    "dayrateid" integer,
    "currencyid" integer,
    "value" numeric,
    "isocode" text,
    "accountsdatabaselinkid" integer,
    "payschemeid" integer,
    "ratedate" timestamp,
    "prepaidcardcharge" numeric,
    "transactioncharge" numeric,
    "analysiscodeextension" text
);
CREATE VIEW "Currency" AS SELECT "id" AS "ID", "symbol" AS "Symbol", "description" AS "Description", "isdefault" AS "IsDefault", "code" AS "Code", "bymonth" AS "ByMonth", "currencycode" AS "CurrencyCode", "default" AS "Default", "currencydayratevalue" AS "CurrencyDayRateValue", "dayrateid" AS "DayRateID", "currencyid" AS "CurrencyID", "value" AS "Value", "isocode" AS "ISOCode", "accountsdatabaselinkid" AS "AccountsDatabaseLinkID", "payschemeid" AS "PaySchemeID", "ratedate" AS "RateDate", "prepaidcardcharge" AS "PrepaidCardCharge", "transactioncharge" AS "TransactionCharge", "analysiscodeextension" AS "AnalysisCodeExtension" FROM "currency";

CREATE TABLE "bankaccountsystem" (
    "id" serial PRIMARY KEY,
    "name" text,
    "number" text,
    "reference" text,
    "iban" text,
    "swift" text,
    "salesanalysis" text,
    "purchaseanalysis" text,
    "bankid" integer,
    "currencyid" integer
);
CREATE VIEW "BankAccountSystem" AS SELECT "id" AS "ID", "name" AS "Name", "number" AS "Number", "reference" AS "Reference", "iban" AS "IBAN", "swift" AS "SWIFT", "salesanalysis" AS "SalesAnalysis", "purchaseanalysis" AS "PurchaseAnalysis", "bankid" AS "BankID", "currencyid" AS "CurrencyID", (SELECT c."symbol" FROM "currency" c WHERE c."id" = "currencyid") AS "Symbol" FROM "bankaccountsystem";

CREATE TABLE "dashboarduser" (
    "id" serial PRIMARY KEY,
    "agencyid" integer,
    "username" text,
    "password" text,
    "reference" text,
    "daysback" text,
    "rangelength" text,
    "departmentid" integer,
    "rankid" integer
);
CREATE VIEW "DashboardUser" AS SELECT "id" AS "ID", "agencyid" AS "AgencyID", "username" AS "UserName", "password" AS "Password", "reference" AS "Reference", "daysback" AS "DaysBack", "rangelength" AS "RangeLength", "departmentid" AS "DepartmentID", "rankid" AS "RankID" FROM "dashboarduser";

CREATE TABLE "department" (
    "id" serial PRIMARY KEY,
    "name" text,
    "agencyid" integer,
    "colour" integer
);
CREATE VIEW "Department" AS SELECT "id" AS "ID", "name" AS "Name", "agencyid" AS "AgencyID", "colour" AS "Colour" FROM "department";

CREATE TABLE "directbilling" (
    "id" serial PRIMARY KEY,
    "agencyid" integer,
    "agencyinvoiceid" integer,
    "agencypaymentid" integer,
    "accountslinkid" integer,
    "currencyid" integer,
    "bankaccountid" integer,
    "rate" numeric,
    "reference" text,
    "description" text,
    "address" text,
    "isinvoice" boolean
);
CREATE VIEW "DirectBilling" AS SELECT "id" AS "ID", "agencyid" AS "AgencyID", "agencyinvoiceid" AS "AgencyInvoiceID", "agencypaymentid" AS "AgencyPaymentID", "accountslinkid" AS "AccountsLinkID", "currencyid" AS "CurrencyID", "bankaccountid" AS "BankAccountID", "rate" AS "Rate", "reference" AS "Reference", "description" AS "Description", "address" AS "Address", "isinvoice" AS "IsInvoice" FROM "directbilling";

CREATE TABLE "directbillingitem" (
    "id" serial PRIMARY KEY,
    "directbillingid" integer,
    "units" numeric,
    "cost" numeric,
    "description" text,
    "batchcodeid" integer,
    "vatrate" numeric,
    "sortorder" integer
);
CREATE VIEW "DirectBillingItem" AS SELECT "id" AS "ID", "directbillingid" AS "DirectBillingID", "units" AS "Units", "cost" AS "Cost", "description" AS "Description", "batchcodeid" AS "BatchCodeID", "vatrate" AS "VatRate", "sortorder" AS "SortOrder" FROM "directbillingitem";

CREATE TABLE "documentsstatus" (
    "id" serial PRIMARY KEY,
    "contractorid" integer,
    "receivedtrustdoc" boolean,
    "receivedtrustdocdate" timestamp,
    "signedtrustdoc" boolean,
    "signedtrustdocdate" timestamp,
    "witnessedtrustdoc" boolean,
    "witnessedtrustdocdate" timestamp,
    "originalreturnedtrustdoc" boolean,
    "originalreturnedtrustdocdate" timestamp,
    "originalplacedtrustdoc" boolean,
    "originalplacedtrustdocdate" timestamp,
    "requiredpartnershipdoc" boolean,
    "requiredpartnershipdocdate" timestamp,
    "signedbyagency" boolean,
    "signedbyagencydate" timestamp,
    "signedbycontractor" boolean,
    "signedbycontractordate" timestamp,
    "originalreturnedpartnership" boolean,
    "originalreturnedpartnershipdate" timestamp,
    "originalplacedpartnership" boolean,
    "originalplacedpartnershipdate" timestamp,
    "receivedantimoneylaundering" boolean,
    "receivedantimoneylaunderingdate" timestamp,
    "signedantimoneylaundering" boolean,
    "signedantimoneylaunderingdate" timestamp,
    "witnessedantimoneylaundering" boolean,
    "witnessedantimoneylaunderingdate" timestamp,
    "datedantimoneylaundering" boolean,
    "datedantimoneylaunderingdate" timestamp,
    "receivedtrustdeed" boolean,
    "receivedtrustdeeddate" timestamp,
    "signedtrustdeed" boolean,
    "signedtrustdeeddate" timestamp,
    "witnessedtrustdeed" boolean,
    "witnessedtrustdeeddate" timestamp,
    "originalreturnedtrustdeed" boolean,
    "originalreturnedtrustdeeddate" timestamp,
    "originalplacedtrustdeed" boolean,
    "originalplacedtrustdeeddate" timestamp,
    "receivedidentifdoc" boolean,
    "receivedidentifdocdate" timestamp,
    "signedidentifdoc" boolean,
    "signedidentifdocdate" timestamp,
    "indateidentifdoc" boolean,
    "indateidentifdocdate" timestamp,
    "certifiedidentifdoc" boolean,
    "certifiedidentifdocdate" timestamp,
    "certificationsigned" boolean,
    "certificationsigneddate" timestamp,
    "certificationdated" boolean,
    "certificationdateddate" timestamp,
    "matchsignature" boolean,
    "matchsignaturedate" timestamp,
    "receivedtaxdoc" boolean,
    "receivedtaxdocdate" timestamp,
    "signedtaxdoc" boolean,
    "signedtaxdocdate" timestamp,
    "datedtaxdoc" boolean,
    "datedtaxdocdate" timestamp,
    "deliveredtaxdoc" boolean,
    "deliveredtaxdocdate" timestamp,
    "copyplacedtaxdoc" boolean,
    "copyplacedtaxdocdate" timestamp,
    "revenuetaxdoc" boolean,
    "revenuetaxdocdate" timestamp,
    "originaladdressverif1" boolean,
    "originaladdressverif1date" timestamp,
    "copyaddressverif1" boolean,
    "copyaddressverif1date" timestamp,
    "signedaddressverif1" boolean,
    "signedaddressverif1date" timestamp,
    "datedaddressverif1" boolean,
    "datedaddressverif1date" timestamp,
    "originaladdressverif2" boolean,
    "originaladdressverif2date" timestamp,
    "copyaddressverif2" boolean,
    "copyaddressverif2date" timestamp,
    "signedaddressverif2" boolean,
    "signedaddressverif2date" timestamp,
    "datedaddressverif2" boolean,
    "datedaddressverif2date" timestamp,
    "indateaddressverif" boolean,
    "indateaddressverifdate" timestamp,
    "matchedaddressverif" boolean,
    "matchedaddressverifdate" timestamp,
    "complementvalidation" boolean,
    "complementvalidationdate" timestamp,
    "cv" boolean,
    "cvdate" timestamp,
    "personaldetails" boolean,
    "personaldetailsdate" timestamp,
    "taxofficedetails" boolean,
    "taxofficedetailsdate" timestamp
);
CREATE VIEW "DocumentsStatus" AS SELECT "id" AS "ID", "contractorid" AS "ContractorID", "receivedtrustdoc" AS "ReceivedTrustDoc", "receivedtrustdocdate" AS "ReceivedTrustDocDate", "signedtrustdoc" AS "SignedTrustDoc", "signedtrustdocdate" AS "SignedTrustDocDate", "witnessedtrustdoc" AS "WitnessedTrustDoc", "witnessedtrustdocdate" AS "WitnessedTrustDocDate", "originalreturnedtrustdoc" AS "OriginalReturnedTrustDoc", "originalreturnedtrustdocdate" AS "OriginalReturnedTrustDocDate", "originalplacedtrustdoc" AS "OriginalPlacedTrustDoc", "originalplacedtrustdocdate" AS "OriginalPlacedTrustDocDate", "requiredpartnershipdoc" AS "RequiredPartnershipDoc", "requiredpartnershipdocdate" AS "RequiredPartnershipDocDate", "signedbyagency" AS "SignedByAgency", "signedbyagencydate" AS "SignedByAgencyDate", "signedbycontractor" AS "SignedByContractor", "signedbycontractordate" AS "SignedByContractorDate", "originalreturnedpartnership" AS "OriginalReturnedPartnership", "originalreturnedpartnershipdate" AS "OriginalReturnedPartnershipDate", "originalplacedpartnership" AS "OriginalPlacedPartnership", "originalplacedpartnershipdate" AS "OriginalPlacedPartnershipDate", "receivedantimoneylaundering" AS "ReceivedAntiMoneyLaundering", "receivedantimoneylaunderingdate" AS "ReceivedAntiMoneyLaunderingDate", "signedantimoneylaundering" AS "SignedAntiMoneyLaundering", "signedantimoneylaunderingdate" AS "SignedAntiMoneyLaunderingDate", "witnessedantimoneylaundering" AS "WitnessedAntiMoneyLaundering", "witnessedantimoneylaunderingdate" AS "WitnessedAntiMoneyLaunderingDate", "datedantimoneylaundering" AS "DatedAntiMoneyLaundering", "datedantimoneylaunderingdate" AS "DatedAntiMoneyLaunderingDate", "receivedtrustdeed" AS "ReceivedTrustDeed", "receivedtrustdeeddate" AS "ReceivedTrustDeedDate", "signedtrustdeed" AS "SignedTrustDeed", "signedtrustdeeddate" AS "SignedTrustDeedDate", "witnessedtrustdeed" AS "WitnessedTrustDeed", "witnessedtrustdeeddate" AS "WitnessedTrustDeedDate", "originalreturnedtrustdeed" AS "OriginalReturnedTrustDeed", "originalreturnedtrustdeeddate" AS "OriginalReturnedTrustDeedDate", "originalplacedtrustdeed" AS "OriginalPlacedTrustDeed", "originalplacedtrustdeeddate" AS "OriginalPlacedTrustDeedDate", "receivedidentifdoc" AS "ReceivedIdentifDoc", "receivedidentifdocdate" AS "ReceivedIdentifDocDate", "signedidentifdoc" AS "SignedIdentifDoc", "signedidentifdocdate" AS "SignedIdentifDocDate", "indateidentifdoc" AS "InDateIdentifDoc", "indateidentifdocdate" AS "InDateIdentifDocDate", "certifiedidentifdoc" AS "CertifiedIdentifDoc", "certifiedidentifdocdate" AS "CertifiedIdentifDocDate", "certificationsigned" AS "CertificationSigned", "certificationsigneddate" AS "CertificationSignedDate", "certificationdated" AS "CertificationDated", "certificationdateddate" AS "CertificationDatedDate", "matchsignature" AS "MatchSignature", "matchsignaturedate" AS "MatchSignatureDate", "receivedtaxdoc" AS "ReceivedTaxDoc", "receivedtaxdocdate" AS "ReceivedTaxDocDate", "signedtaxdoc" AS "SignedTaxDoc", "signedtaxdocdate" AS "SignedTaxDocDate", "datedtaxdoc" AS "DatedTaxDoc", "datedtaxdocdate" AS "DatedTaxDocDate", "deliveredtaxdoc" AS "DeliveredTaxDoc", "deliveredtaxdocdate" AS "DeliveredTaxDocDate", "copyplacedtaxdoc" AS "CopyPlacedTaxDoc", "copyplacedtaxdocdate" AS "CopyPlacedTaxDocDate", "revenuetaxdoc" AS "RevenueTaxDoc", "revenuetaxdocdate" AS "RevenueTaxDocDate", "originaladdressverif1" AS "OriginalAddressVerif1", "originaladdressverif1date" AS "OriginalAddressVerif1Date", "copyaddressverif1" AS "CopyAddressVerif1", "copyaddressverif1date" AS "CopyAddressVerif1Date", "signedaddressverif1" AS "SignedAddressVerif1", "signedaddressverif1date" AS "SignedAddressVerif1Date", "datedaddressverif1" AS "DatedAddressVerif1", "datedaddressverif1date" AS "DatedAddressVerif1Date", "originaladdressverif2" AS "OriginalAddressVerif2", "originaladdressverif2date" AS "OriginalAddressVerif2Date", "copyaddressverif2" AS "CopyAddressVerif2", "copyaddressverif2date" AS "CopyAddressVerif2Date", "signedaddressverif2" AS "SignedAddressVerif2", "signedaddressverif2date" AS "SignedAddressVerif2Date", "datedaddressverif2" AS "DatedAddressVerif2", "datedaddressverif2date" AS "DatedAddressVerif2Date", "indateaddressverif" AS "InDateAddressVerif", "indateaddressverifdate" AS "InDateAddressVerifDate", "matchedaddressverif" AS "MatchedAddressVerif", "matchedaddressverifdate" AS "MatchedAddressVerifDate", "complementvalidation" AS "ComplementValidation", "complementvalidationdate" AS "ComplementValidationDate", "cv" AS "CV", "cvdate" AS "CVDate", "personaldetails" AS "PersonalDetails", "personaldetailsdate" AS "PersonalDetailsDate", "taxofficedetails" AS "TaxOfficeDetails", "taxofficedetailsdate" AS "TaxOfficeDetailsDate" FROM "documentsstatus";

CREATE TABLE "gridlayout" (
    "id" serial PRIMARY KEY,
    "userid" integer,
    "gridname" text,
    "layout" bytea
);
CREATE VIEW "GridLayout" AS SELECT "id" AS "ID", "userid" AS "UserID", "gridname" AS "GridName", "layout" AS "Layout" FROM "gridlayout";

CREATE TABLE "hotfixlist" (
    "id" serial PRIMARY KEY,
    "name" text,
    "script" text
);
CREATE VIEW "HotfixList" AS SELECT "id" AS "ID", "name" AS "Name", "script" AS "Script" FROM "hotfixlist";

CREATE TABLE "invoicetype" (
    "id" serial PRIMARY KEY,
    "type" boolean,
    "name" text
);
CREATE VIEW "InvoiceType" AS SELECT "id" AS "ID", "type" AS "Type", "name" AS "Name" FROM "invoicetype";

CREATE TABLE "lock" (
    "id" serial PRIMARY KEY,
    "type" text,
    "userid" integer,
    "objectid" integer,
    "datestamp" timestamp,
    "name" text
);
CREATE VIEW "Lock" AS SELECT "id" AS "ID", "type" AS "Type", "userid" AS "UserID", "objectid" AS "ObjectID", "datestamp" AS "DateStamp", "name" AS "Name" FROM "lock";

CREATE TABLE "maltass" (
    "id" serial PRIMARY KEY,
    "year" integer,
    "category" text,
    "bornbefore" boolean,
    "wagefrom" numeric,
    "wageto" numeric,
    "rate" numeric,
    "maxcontribution" numeric
);
CREATE VIEW "MaltaSS" AS SELECT "id" AS "ID", "year" AS "Year", "category" AS "Category", "bornbefore" AS "BornBefore", "wagefrom" AS "WageFrom", "wageto" AS "WageTo", "rate" AS "Rate", "maxcontribution" AS "MaxContribution" FROM "maltass";

CREATE TABLE "mlcdocument" (
    "id" serial PRIMARY KEY,
    "templatepageid" integer,
    "name" text,
    "fileextension" text,
    "documentblob" bytea
);
CREATE VIEW "MLCDocument" AS SELECT "id" AS "ID", "templatepageid" AS "TemplatePageID", "name" AS "Name", "fileextension" AS "FileExtension", "documentblob" AS "DocumentBlob" FROM "mlcdocument";

CREATE TABLE "mlcpage" (
    "id" serial PRIMARY KEY,
    "mlctemplatepageid" integer,
    "company" bytea
);
CREATE VIEW "MLCPage" AS SELECT "id" AS "ID", "mlctemplatepageid" AS "MLCTemplatePageID", "company" AS "Company" FROM "mlcpage";

CREATE TABLE "mlctemplate" (
    "id" serial PRIMARY KEY,
    "createdby" text,
    "duplicateid" integer,
    "name" text,
    "flag" text,
    "version" text
);
CREATE VIEW "MLCTemplate" AS SELECT "id" AS "ID", "createdby" AS "CreatedBy", "duplicateid" AS "DuplicateID", "name" AS "Name", "flag" AS "Flag", "version" AS "Version" FROM "mlctemplate";

CREATE TABLE "mlctemplateitem" (
    "id" serial PRIMARY KEY,
    "sourceid" integer,
    "description" text,
    "documentnumber" integer,
    "templateid" integer,
    "text" bytea
);
CREATE VIEW "MLCTemplateItem" AS SELECT "id" AS "ID", "sourceid" AS "SourceID", "description" AS "Description", "documentnumber" AS "DocumentNumber", "templateid" AS "TemplateID", "text" AS "Text" FROM "mlctemplateitem";

CREATE TABLE "mlctemplatepage" (
    "id" serial PRIMARY KEY,
    "sourceid" integer,
    "company" text,
    "regulation" text,
    "documentnumber" integer,
    "templateid" integer,
    "name" text
);
CREATE VIEW "MLCTemplatePage" AS SELECT "id" AS "ID", "sourceid" AS "SourceID", "company" AS "Company", "regulation" AS "Regulation", "documentnumber" AS "DocumentNumber", "templateid" AS "TemplateID", "name" AS "Name" FROM "mlctemplatepage";

CREATE TABLE "nationality" (
    "id" serial PRIMARY KEY,
    "name" text
);
CREATE VIEW "Nationality" AS SELECT "id" AS "ID", "name" AS "Name" FROM "nationality";

CREATE TABLE "newstartercontractorbatch" (
    "id" serial PRIMARY KEY,
    "documentblob" bytea,
    "forenames" text,
    "middlenames" text,
    "surname" text,
    "title" text,
    "dateofbirth" timestamp,
    "placeofbirth" text,
    "nationality" text,
    "address" text,
    "town" text,
    "county" text,
    "country" text,
    "postcode" text,
    "taxcountry" text,
    "mobilenumber" text,
    "email" text,
    "passportnumber" text,
    "passportissuedate" timestamp,
    "passportexpirydate" timestamp,
    "notextadvice" boolean,
    "nokname" text,
    "nokrelation" text,
    "nokaddress" text,
    "noktown" text,
    "nokcounty" text,
    "nokcountry" text,
    "nokpostcode" text,
    "nokaddresstel" text,
    "nokaddressemail" text,
    "startdate" timestamp,
    "enddate" timestamp,
    "port" text,
    "rankname" text,
    "currency" text,
    "agencyid" integer,
    "status" integer DEFAULT 0
);
CREATE VIEW "NewStarterContractorBatch" AS SELECT "id" AS "ID", "documentblob" AS "DocumentBlob", "forenames" AS "Forenames", "middlenames" AS "MiddleNames", "surname" AS "Surname", "title" AS "Title", "dateofbirth" AS "DateOfBirth", "placeofbirth" AS "PlaceOfBirth", "nationality" AS "Nationality", "address" AS "Address", "town" AS "Town", "county" AS "County", "country" AS "Country", "postcode" AS "PostCode", "taxcountry" AS "TaxCountry", "mobilenumber" AS "MobileNumber", "email" AS "Email", "passportnumber" AS "PassPortNumber", "passportissuedate" AS "PassportIssueDate", "passportexpirydate" AS "PassportExpiryDate", "notextadvice" AS "NoTextAdvice", "nokname" AS "NOKName", "nokrelation" AS "NOKRelation", "nokaddress" AS "NOKAddress", "noktown" AS "NOKTown", "nokcounty" AS "NOKCounty", "nokcountry" AS "NOKCountry", "nokpostcode" AS "NOKPostCode", "nokaddresstel" AS "NOKAddressTel", "nokaddressemail" AS "NOKAddressEmail", "startdate" AS "StartDate", "enddate" AS "EndDate", "port" AS "Port", "rankname" AS "RankName", "currency" AS "Currency", "agencyid" AS "AgencyID", "status" AS "Status" FROM "newstartercontractorbatch";

CREATE TABLE "payfrequency" (
    "id" serial PRIMARY KEY,
    "description" text,
    "defaultstartdate" timestamp
);
CREATE VIEW "PayFrequency" AS SELECT "id" AS "ID", "description" AS "Description", "defaultstartdate" AS "DefaultStartDate" FROM "payfrequency";

CREATE TABLE "paymentbatch" (
    "id" serial PRIMARY KEY,
    "datestamp" timestamp
);
CREATE VIEW "PaymentBatch" AS SELECT "id" AS "ID", "datestamp" AS "DateStamp" FROM "paymentbatch";

CREATE TABLE "paymentbatchitem" (
    "id" serial PRIMARY KEY,
    "paymentbatchid" integer,
    "contractorpaymentid" integer
);
CREATE VIEW "PaymentBatchItem" AS SELECT "id" AS "ID", "paymentbatchid" AS "PaymentBatchID", "contractorpaymentid" AS "ContractorPaymentID" FROM "paymentbatchitem";

CREATE TABLE "payratescheme" (
    "id" serial PRIMARY KEY,
    "name" text
);
CREATE VIEW "PayRateScheme" AS SELECT "id" AS "ID", "name" AS "Name" FROM "payratescheme";

CREATE TABLE "payratetemplate" (
    "id" serial PRIMARY KEY,
    "agencyid" integer,
    "name" text,
    "amount" numeric,
    "issalary" boolean,
    "payscaleid" integer
);
CREATE VIEW "PayRateTemplate" AS SELECT "id" AS "ID", "agencyid" AS "AgencyID", "name" AS "Name", "amount" AS "Amount", "issalary" AS "IsSalary", "payscaleid" AS "PayScaleID" FROM "payratetemplate";

CREATE TABLE "payrollpayrate" (
    "id" serial PRIMARY KEY,
    "name" text,
    "amount" numeric,
    "isactive" boolean,
    "isexpense" boolean
);
CREATE VIEW "PayrollPayRate" AS SELECT "id" AS "ID", "name" AS "Name", "amount" AS "Amount", "isactive" AS "IsActive", "isexpense" AS "IsExpense" FROM "payrollpayrate";

CREATE TABLE "payrollpayratepaymententry" (
    "id" serial PRIMARY KEY,
    "contractorpaymentid" integer,
    "payrollpayrateid" integer,
    "amount" numeric,
    "units" numeric
);
CREATE VIEW "PayrollPayRatePaymentEntry" AS SELECT e."id" AS "ID", e."contractorpaymentid" AS "ContractorPaymentID", e."payrollpayrateid" AS "PayrollPayRateID", e."amount" AS "Amount", e."units" AS "Units", r."name" AS "Name", r."isexpense" AS "IsExpense" FROM "payrollpayratepaymententry" e LEFT JOIN "payrollpayrate" r ON r."id" = e."payrollpayrateid";

CREATE TABLE "prepaidcard" (
    "id" serial PRIMARY KEY,
    "name" text,
    "number" text,
    "expirydate" timestamp,
    "currencyid" integer,
    "contractorid" integer,
    "amount" numeric
);
CREATE VIEW "PrepaidCard" AS SELECT "id" AS "ID", "name" AS "Name", "number" AS "Number", "expirydate" AS "ExpiryDate", "currencyid" AS "CurrencyID", "contractorid" AS "ContractorID", "amount" AS "Amount" FROM "prepaidcard";

CREATE TABLE "presettext" (
    "id" serial PRIMARY KEY,
    "description" text
);
CREATE VIEW "PresetText" AS SELECT "id" AS "ID", "description" AS "Description" FROM "presettext";

CREATE TABLE "qualification" (
    "id" serial PRIMARY KEY,
    "contractorid" integer,
    "agencyid" integer,
    "typeid" integer,
    "reference" text,
    "provider" text,
    "detail" text,
    "startdate" timestamp,
    "enddate" timestamp,
    "warningdate" timestamp,
    "document1id" integer,
    "documentname1" text
);
CREATE VIEW "Qualification" AS SELECT "id" AS "ID", "contractorid" AS "ContractorID", "agencyid" AS "AgencyID", "typeid" AS "TypeID", "reference" AS "Reference", "provider" AS "Provider", "detail" AS "Detail", "startdate" AS "StartDate", "enddate" AS "EndDate", "warningdate" AS "WarningDate", "document1id" AS "Document1ID", "documentname1" AS "DocumentName1" FROM "qualification";

CREATE TABLE "qualificationdocument" (
    "id" serial PRIMARY KEY,
    "charterguestid" integer,
    "documentnumber" integer,
    "fileextension" text,
    "documentblob" bytea,
    "documentname" text
);
CREATE VIEW "QualificationDocument" AS SELECT "id" AS "ID", "charterguestid" AS "CharterGuestID", "documentnumber" AS "DocumentNumber", "fileextension" AS "FileExtension", "documentblob" AS "DocumentBlob", "documentname" AS "DocumentName" FROM "qualificationdocument";

CREATE TABLE "rank" (
    "id" serial PRIMARY KEY,
    "name" text,
    "departmentid" integer,
    "agencyid" integer,
    "priority" integer,
    "reportstoid" integer
);
CREATE VIEW "Rank" AS SELECT "id" AS "ID", "name" AS "Name", "departmentid" AS "DepartmentID", "agencyid" AS "AgencyID", "priority" AS "Priority", "reportstoid" AS "ReportsToID" FROM "rank";

CREATE TABLE "rankqualification" (
    "id" serial PRIMARY KEY,
    "rankid" integer,
    "name" text,
    "typeid" integer,
    "requirementtypeid" integer
);
CREATE VIEW "RankQualification" AS SELECT "id" AS "ID", "rankid" AS "RankID", "name" AS "Name", "typeid" AS "TypeID", "requirementtypeid" AS "RequirementTypeID" FROM "rankqualification";

CREATE TABLE "report" (
    "id" serial PRIMARY KEY,
    "name" text,
    "file" bytea
);
CREATE VIEW "Report" AS SELECT "id" AS "ID", "name" AS "Name", "file" AS "File" FROM "report";

CREATE TABLE "reportarchive" (
    "id" serial PRIMARY KEY,
    "name" text,
    "file" bytea,
    "archiveddate" timestamp
);
CREATE VIEW "ReportArchive" AS SELECT "id" AS "ID", "name" AS "Name", "file" AS "File", "archiveddate" AS "ArchivedDate" FROM "reportarchive";

CREATE TABLE "schedule" (
    "id" serial PRIMARY KEY,
    "startdate" timestamp,
    "enddate" timestamp,
    "contractorid" integer,
    "isadjustment" boolean,
    "scheduleitemid" integer,
    "numberofdays" integer,
    "holidayadjustment" numeric,
    "shoreleaveadjustment" numeric,
    "agencyid" integer,
    "contractid" integer,
    "details" text,
    "isopeningbalance" boolean,
    "holidayaccrualrate" numeric,
    "shoreleaveaccrualrate" numeric,
    "flightaccrualrate" numeric,
    "flightadjustment" numeric,
    "flightfrom" text,
    "flightto" text,
    "operatordetails" text,
    "bookinglocator" text,
    "crewmembernotes" text,
    "location" text,
    "type" text,
    "qualificationid" integer,
    "userfield01" text,
    "userfield02" text,
    "userfield03" text,
    "userfield04" text,
    "userfield05" text,
    "userfield06" text,
    "userfield07" text,
    "userfield08" text,
    "userfield09" text,
    "userfield10" text,
    "userdate01" timestamp,
    "userdate02" timestamp,
    "userdate03" timestamp,
    "userdate04" timestamp,
    "userdate05" timestamp,
    "userdate06" timestamp,
    "userdate07" timestamp,
    "userdate08" timestamp,
    "userdate09" timestamp,
    "userdate10" timestamp,
    "uservalue01" text,
    "uservalue02" text,
    "uservalue03" text,
    "uservalue04" text,
    "uservalue05" text,
    "uservalue06" text,
    "uservalue07" text,
    "uservalue08" text,
    "uservalue09" text,
    "uservalue10" text,
    "userflag01" boolean,
    "userflag02" boolean,
    "userflag03" boolean,
    "userflag04" boolean,
    "userflag05" boolean,
    "userflag06" boolean,
    "userflag07" boolean,
    "userflag08" boolean,
    "userflag09" boolean,
    "userflag10" boolean
);

CREATE TABLE "scheduleitem" (
    "id" serial PRIMARY KEY,
    "doesaccrue" boolean DEFAULT false,
    "doesaccrueshore" boolean DEFAULT false,
    "leaveadjustment" boolean DEFAULT false,
    "shoreadjustment" boolean DEFAULT false,
    "doestake" boolean DEFAULT false,
    "doestakeshore" boolean DEFAULT false,
    "name" text,
    "from" boolean DEFAULT false,
    "to" boolean DEFAULT false,
    "operatordetails" boolean DEFAULT false,
    "bookinglocator" boolean DEFAULT false,
    "crewmembernotes" boolean DEFAULT false,
    "location" boolean DEFAULT false,
    "cabin" boolean DEFAULT false,
    "days" boolean DEFAULT false,
    "type" boolean DEFAULT false,
    "contract" boolean DEFAULT false,
    "isflight" boolean DEFAULT false,
    "onboard" boolean DEFAULT false,
    "colour" integer,
    "emailoncreate" boolean DEFAULT false,
    "emailonupdate" boolean DEFAULT false,
    "emailmandatory" boolean DEFAULT false,
    "issystem" boolean DEFAULT false,
    "isused" boolean DEFAULT false,
    "isagency" boolean DEFAULT false
);
CREATE VIEW "ScheduleItem" AS SELECT "id" AS "ID", "doesaccrue" AS "DoesAccrue", "doesaccrueshore" AS "DoesAccrueShore", "leaveadjustment" AS "LeaveAdjustment", "shoreadjustment" AS "ShoreAdjustment", "doestake" AS "DoesTake", "doestakeshore" AS "DoesTakeShore", "name" AS "Name", "from" AS "From", "to" AS "To", "operatordetails" AS "OperatorDetails", "bookinglocator" AS "BookingLocator", "crewmembernotes" AS "CrewMemberNotes", "location" AS "Location", "cabin" AS "Cabin", "days" AS "Days", "type" AS "Type", "contract" AS "Contract", "isflight" AS "IsFlight", "onboard" AS "Onboard", "colour" AS "Colour", "emailoncreate" AS "EmailOnCreate", "emailonupdate" AS "EmailOnUpdate", "emailmandatory" AS "EmailMandatory", "issystem" AS "IsSystem", EXISTS (SELECT 1 FROM "schedule" WHERE "schedule"."scheduleitemid" = "scheduleitem"."id") AS "IsUsed", "isagency" AS "IsAgency" FROM "scheduleitem";
CREATE VIEW "Schedule" AS SELECT "id" AS "ID", "startdate" AS "StartDate", "enddate" AS "EndDate", "contractorid" AS "ContractorID", "isadjustment" AS "IsAdjustment", "scheduleitemid" AS "ScheduleItemID", "numberofdays" AS "NumberOfDays", "holidayadjustment" AS "HolidayAdjustment", "shoreleaveadjustment" AS "ShoreLeaveAdjustment", "agencyid" AS "AgencyID", "contractid" AS "ContractID", "details" AS "Details", "isopeningbalance" AS "IsOpeningBalance", "holidayaccrualrate" AS "HolidayAccrualRate", "shoreleaveaccrualrate" AS "ShoreLeaveAccrualRate", "flightaccrualrate" AS "FlightAccrualRate", "flightadjustment" AS "FlightAdjustment", "flightfrom" AS "FlightFrom", "flightto" AS "FlightTo", "operatordetails" AS "OperatorDetails", "bookinglocator" AS "BookingLocator", "crewmembernotes" AS "CrewMemberNotes", "location" AS "Location", "type" AS "Type", "qualificationid" AS "QualificationID", "userfield01" AS "UserField01", "userfield02" AS "UserField02", "userfield03" AS "UserField03", "userfield04" AS "UserField04", "userfield05" AS "UserField05", "userfield06" AS "UserField06", "userfield07" AS "UserField07", "userfield08" AS "UserField08", "userfield09" AS "UserField09", "userfield10" AS "UserField10", "userdate01" AS "UserDate01", "userdate02" AS "UserDate02", "userdate03" AS "UserDate03", "userdate04" AS "UserDate04", "userdate05" AS "UserDate05", "userdate06" AS "UserDate06", "userdate07" AS "UserDate07", "userdate08" AS "UserDate08", "userdate09" AS "UserDate09", "userdate10" AS "UserDate10", "uservalue01" AS "UserValue01", "uservalue02" AS "UserValue02", "uservalue03" AS "UserValue03", "uservalue04" AS "UserValue04", "uservalue05" AS "UserValue05", "uservalue06" AS "UserValue06", "uservalue07" AS "UserValue07", "uservalue08" AS "UserValue08", "uservalue09" AS "UserValue09", "uservalue10" AS "UserValue10", "userflag01" AS "UserFlag01", "userflag02" AS "UserFlag02", "userflag03" AS "UserFlag03", "userflag04" AS "UserFlag04", "userflag05" AS "UserFlag05", "userflag06" AS "UserFlag06", "userflag07" AS "UserFlag07", "userflag08" AS "UserFlag08", "userflag09" AS "UserFlag09", "userflag10" AS "UserFlag10", (SELECT "name" FROM "scheduleitem" WHERE "scheduleitem"."id" = "schedule"."scheduleitemid") AS "ItemDescription", (SELECT CASE WHEN "leaveadjustment" THEN "schedule"."holidayadjustment" END FROM "scheduleitem" WHERE "scheduleitem"."id" = "schedule"."scheduleitemid") AS "ScheduleItemLeaveAdjustment", (SELECT CASE WHEN "shoreadjustment" THEN "schedule"."shoreleaveadjustment" END FROM "scheduleitem" WHERE "scheduleitem"."id" = "schedule"."scheduleitemid") AS "ScheduleItemShoreAdjustment" FROM "schedule";

CREATE TABLE "schemetemplate" (
    "id" serial PRIMARY KEY,
    "name" text,
    "provider" text,
    "employeecontribution" numeric,
    "employeecontributionispercentage" boolean,
    "employercontribution" numeric,
    "employercontributionispercentage" boolean,
    "active" boolean
);
CREATE VIEW "SchemeTemplate" AS SELECT "id" AS "ID", "name" AS "Name", "provider" AS "Provider", "employeecontribution" AS "EmployeeContribution", "employeecontributionispercentage" AS "EmployeeContributionIsPercentage", "employercontribution" AS "EmployerContribution", "employercontributionispercentage" AS "EmployerContributionIsPercentage", "active" AS "Active" FROM "schemetemplate";

CREATE TABLE "setting" (
    "id" serial PRIMARY KEY,
    "enddate" text,
    "majornumber" integer,
    "minornumber" integer,
    "buildnumber" integer,
    "defaultcolour" integer,
    "calendarpastmonths" integer,
    "calendarfuturemonths" integer,
    "enableminimumsafemanning" boolean,
    "disableearliestvaluedate" boolean,
    "niadmin" numeric,
    "userfield1" text,
    "userfield2" text,
    "userfield3" text,
    "userfield4" text,
    "userfield5" text,
    "userfield6" text,
    "userfield7" text,
    "userfield8" text,
    "userfield9" text,
    "userfield10" text,
    "userdate01" timestamp,
    "userdate02" timestamp,
    "userdate03" timestamp,
    "userdate04" timestamp,
    "userdate05" timestamp,
    "userdate06" timestamp,
    "userdate07" timestamp,
    "userdate08" timestamp,
    "userdate09" timestamp,
    "userdate10" timestamp,
    "uservalue01" text,
    "uservalue02" text,
    "uservalue03" text,
    "uservalue04" text,
    "uservalue05" text,
    "uservalue06" text,
    "uservalue07" text,
    "uservalue08" text,
    "uservalue09" text,
    "uservalue10" text,
    "userflag01" boolean,
    "userflag02" boolean,
    "userflag03" boolean,
    "userflag04" boolean,
    "userflag05" boolean,
    "userflag06" boolean,
    "userflag07" boolean,
    "userflag08" boolean,
    "userflag09" boolean,
    "userflag10" boolean,
    "enableshoreleave" boolean,
    "reportsupdateurl" text,
    "reportsupdatepath" text,
    "reportsupdateusername" text,
    "reportsupdatepassword" text,
    "integratedreports" boolean,
    "employerni" numeric,
    "minimumwageamount" numeric,
    "holidayratepercent" numeric,
    "nithreshold" numeric,
    "tpcode" text,
    "aviationcode" text,
    "chargepayertype" text,
    "payrollappcode" text,
    "nameofcustomer" text,
    "defaultadminfeepercent" numeric,
    "minadminfeeamount" numeric,
    "savepaymentdocuments" boolean,
    "bankpaymentimportcode" text,
    "vatratepercent" numeric,
    "corporationtaxperent" numeric,
    "accessvatcode" integer,
    "accesszerovatcode" integer,
    "batchpaymentsoncreation" boolean,
    "customsubject" boolean,
    "emailsubject" text,
    "customname" boolean,
    "payslipname" text,
    "chapsrate" numeric,
    "usetwofactorbankauthentication" boolean,
    "debtorname" text,
    "originatorid" text,
    "accountsappcode" text,
    "hrtest" boolean,
    "fileformattype" integer,
    "smsprovidercode" text,
    "hmrcaccountnumber" text,
    "hmrcaccountname" text,
    "hmrcsortcode" text,
    "forceexchangerates" boolean,
    "scheduleuserfield1" text,
    "scheduleuserfield2" text,
    "scheduleuserfield3" text,
    "scheduleuserfield4" text,
    "scheduleuserfield5" text,
    "scheduleuserfield6" text,
    "scheduleuserfield7" text,
    "scheduleuserfield8" text,
    "scheduleuserfield9" text,
    "scheduleuserfield10" text,
    "scheduleuserdate1" text,
    "scheduleuserdate2" text,
    "scheduleuserdate3" text,
    "scheduleuserdate4" text,
    "scheduleuserdate5" text,
    "scheduleuserdate6" text,
    "scheduleuserdate7" text,
    "scheduleuserdate8" text,
    "scheduleuserdate9" text,
    "scheduleuserdate10" text,
    "scheduleuservalue1" text,
    "scheduleuservalue2" text,
    "scheduleuservalue3" text,
    "scheduleuservalue4" text,
    "scheduleuservalue5" text,
    "scheduleuservalue6" text,
    "scheduleuservalue7" text,
    "scheduleuservalue8" text,
    "scheduleuservalue9" text,
    "scheduleuservalue10" text,
    "scheduleuserflag1" text,
    "scheduleuserflag2" text,
    "scheduleuserflag3" text,
    "scheduleuserflag4" text,
    "scheduleuserflag5" text,
    "scheduleuserflag6" text,
    "scheduleuserflag7" text,
    "scheduleuserflag8" text,
    "scheduleuserflag9" text,
    "scheduleuserflag10" text,
    "usersort1" text,
    "usersort2" text,
    "usersort3" text,
    "accessnominalcode" text,
    "bankchargeamount" numeric,
    "sharepurchaseamount" numeric,
    "smsusername" text,
    "smspassword" text,
    "smsoriginator" text,
    "smsgateway" text,
    "smsport" integer,
    "sharedapplicationfolder" text,
    "sideimage" bytea,
    "digitalsignaturelive" boolean,
    "digitalsignatureintegratorkey" text,
    "currenttaxyear" integer,
    "usersort4" text,
    "usersort5" text,
    "usersort6" text,
    "usersort7" text,
    "usersort8" text,
    "usersort9" text,
    "usersort10" text,
    "laserfichewatchfolder" text,
    "company" text,
    "smspaymenttext" text,
    "bankvalukvalidcount" integer,
    "bankvalukinvalidcount" integer,
    "bankvalintvalidcount" integer,
    "bankvalintinvalidcount" integer,
    "miniismcolour" integer,
    "hmrcaddress" text,
    "disabletaxyear" integer,
    "paymentprocessingauthurl" text,
    "paymentprocessingurl" text,
    "paymentprocessingclientsecret" text,
    "paymentprocessingclientcode" text,
    "paymentprocessingusername" text,
    "paymentprocessingclientid" integer,
    "digitalsignaturecode" text,
    "versionnumber" integer,
    "agencynameplural" text,
    "agencynamesingular" text,
    "contractornameplural" text,
    "contractornamesingular" text,
    "charteringnameplural" text,
    "companynamesingular" text,
    "endclientnameplural" text,
    "endclientnamesingular" text,
    "payslipnamesingular" text,
    "qualificationnameplural" text,
    "timesheetnameplural" text,
    "timesheetnamesingular" text,
    "yachtqualificationnameplural" text,
    "bankvalintpin" text,
    "bankvalintuid" integer,
    "bankvalukpin" text,
    "bankvalukuid" integer,
    "chargepayer" text,
    "paymentapiclientcode" text,
    "paymentapiclientsecret" text,
    "mailmessagenote" text,
    "payslipmailmessage" text,
    "contractoroverlimitmessage" text,
    "disablewarningdelay" boolean,
    "disableretainedfunction" boolean,
    "enableagencyrank" boolean,
    "resourcenominalledger" boolean,
    "savepayslipstodb" boolean,
    "outputinternal" boolean,
    "blockcrew" boolean,
    "extendexchangetimeout" boolean,
    "adminmode" boolean,
    "paymentprocessingapitype" integer,
    "warningdelay" integer,
    "contractorlimit" integer,
    "contractorpaymentrefseed" integer,
    "agencyusersort1" text,
    "agencyusersort2" text,
    "agencyusersort3" text,
    "agencyusersort4" text,
    "agencyusersort5" text,
    "agencyusersort6" text,
    "agencyusersort7" text,
    "agencyusersort8" text,
    "agencyusersort9" text,
    "agencyusersort10" text,
    "agencyusersort11" text,
    "agencyusersort12" text,
    "agencyusersort13" text,
    "agencyusersort14" text,
    "agencyusersort15" text,
    "agencyusersort16" text,
    "agencyusersort17" text,
    "agencyusersort18" text,
    "agencyusersort19" text,
    "agencyusersort20" text,
    "cvnameplural" text,
    "cvnamesingular" text,
    "charteringnamesingular" text,
    "companynameplural" text,
    "contractoruserdate01" text,
    "contractoruserdate02" text,
    "contractoruserdate03" text,
    "contractoruserdate04" text,
    "contractoruserdate05" text,
    "contractoruserdate06" text,
    "contractoruserdate07" text,
    "contractoruserdate08" text,
    "contractoruserdate09" text,
    "contractoruserdate10" text,
    "contractoruserfield01" text,
    "contractoruserfield02" text,
    "contractoruserfield03" text,
    "contractoruserfield04" text,
    "contractoruserfield05" text,
    "contractoruserfield06" text,
    "contractoruserfield07" text,
    "contractoruserfield08" text,
    "contractoruserfield09" text,
    "contractoruserfield10" text,
    "contractoruserflag01" text,
    "contractoruserflag02" text,
    "contractoruserflag03" text,
    "contractoruserflag04" text,
    "contractoruserflag05" text,
    "contractoruserflag06" text,
    "contractoruserflag07" text,
    "contractoruserflag08" text,
    "contractoruserflag09" text,
    "contractoruserflag10" text,
    "contractoruservalue01" text,
    "contractoruservalue02" text,
    "contractoruservalue03" text,
    "contractoruservalue04" text,
    "contractoruservalue05" text,
    "contractoruservalue06" text,
    "contractoruservalue07" text,
    "contractoruservalue08" text,
    "contractoruservalue09" text,
    "contractoruservalue10" text,
    "emergencyname" text,
    "holidaynameplural" text,
    "holidaynamesingular" text,
    "nextofkinname" text,
    "payslipnameplural" text,
    "qualificationnamesingular" text,
    "yachtqualificationnamesingular" text,
    "cisgatewayurl" text,
    "blockcrewwithoutbanks" boolean,
    "splashimage" bytea,
    "wordviewcontractid" integer,
    "wordviewcontractorid" integer,
    "usebankvalidation" boolean DEFAULT false,
    "servicesusersort01" text,
    "servicesusersort02" text,
    "servicesusersort03" text,
    "servicesusersort04" text,
    "servicesusersort05" text,
    "servicesusersort06" text,
    "servicesusersort07" text,
    "servicesusersort08" text,
    "servicesusersort09" text,
    "servicesusersort10" text,
    "servicesusersort11" text,
    "servicesusersort12" text,
    "servicesusersort13" text,
    "servicesusersort14" text,
    "servicesusersort15" text,
    "servicesusersort16" text,
    "servicesusersort17" text,
    "servicesusersort18" text,
    "servicesusersort19" text,
    "servicesusersort20" text,
    "custtocust" text,
    "feeinaccountcurrency" boolean,
    "feecurrencyid" integer,
    "cambridgefxpartnerkey" text,
    "cambridgefxurl" text,
    "cambridgefxclientsecret" text,
    "cambridgefxclientcode" integer,
    "accountsofficereference" text,
    "accrueleaveperpayperiod" boolean,
    "applypartialpayments" boolean,
    "chapsminimum" numeric,
    "dashboardlink" text,
    "disablecontractinvoiceoption" boolean,
    "etpercent" numeric,
    "emaildelayhours" integer,
    "exportpayments" boolean,
    "filterdocumentswithoutgroup" boolean,
    "hidecashadvanceinytd" boolean,
    "lelpercent" numeric,
    "limitcontractorpayments" boolean,
    "monthlyet" numeric,
    "monthlylel" numeric,
    "monthlyuap" numeric,
    "monthlyuel" numeric,
    "niyearstart" timestamp,
    "outputbatch" boolean,
    "outputtoapi" boolean,
    "printpayslips" boolean,
    "salarymonthdays" integer,
    "sendemail" boolean,
    "sendhtmlemail" boolean,
    "sendsms" boolean,
    "uappercent" numeric,
    "uelpercent" numeric,
    "usebeneficiary" boolean,
    "useword" boolean,
    "weeklyet" numeric,
    "weeklylel" numeric,
    "weeklyuap" numeric,
    "weeklyuel" numeric,
    "yearlyet" numeric,
    "yearlylel" numeric,
    "yearlyuap" numeric,
    "yearlyuel" numeric
);
CREATE VIEW "Setting" AS SELECT "id" AS "ID", "enddate" AS "EndDate", "majornumber" AS "MajorNumber", "minornumber" AS "MinorNumber", "buildnumber" AS "BuildNumber", "defaultcolour" AS "DefaultColour", "calendarpastmonths" AS "CalendarPastMonths", "calendarfuturemonths" AS "CalendarFutureMonths", "enableminimumsafemanning" AS "EnableMinimumSafeManning", "disableearliestvaluedate" AS "DisableEarliestValueDate", "niadmin" AS "NIAdmin", "userfield1" AS "UserField1", "userfield2" AS "UserField2", "userfield3" AS "UserField3", "userfield4" AS "UserField4", "userfield5" AS "UserField5", "userfield6" AS "UserField6", "userfield7" AS "UserField7", "userfield8" AS "UserField8", "userfield9" AS "UserField9", "userfield10" AS "UserField10", "userdate01" AS "UserDate01", "userdate02" AS "UserDate02", "userdate03" AS "UserDate03", "userdate04" AS "UserDate04", "userdate05" AS "UserDate05", "userdate06" AS "UserDate06", "userdate07" AS "UserDate07", "userdate08" AS "UserDate08", "userdate09" AS "UserDate09", "userdate10" AS "UserDate10", "uservalue01" AS "UserValue01", "uservalue02" AS "UserValue02", "uservalue03" AS "UserValue03", "uservalue04" AS "UserValue04", "uservalue05" AS "UserValue05", "uservalue06" AS "UserValue06", "uservalue07" AS "UserValue07", "uservalue08" AS "UserValue08", "uservalue09" AS "UserValue09", "uservalue10" AS "UserValue10", "userflag01" AS "UserFlag01", "userflag02" AS "UserFlag02", "userflag03" AS "UserFlag03", "userflag04" AS "UserFlag04", "userflag05" AS "UserFlag05", "userflag06" AS "UserFlag06", "userflag07" AS "UserFlag07", "userflag08" AS "UserFlag08", "userflag09" AS "UserFlag09", "userflag10" AS "UserFlag10", "enableshoreleave" AS "EnableShoreLeave", "reportsupdateurl" AS "ReportsUpdateUrl", "reportsupdatepath" AS "ReportsUpdatePath", "reportsupdateusername" AS "ReportsUpdateUsername", "reportsupdatepassword" AS "ReportsUpdatePassword", "integratedreports" AS "IntegratedReports", "employerni" AS "EmployerNI", "minimumwageamount" AS "MinimumWageAmount", "holidayratepercent" AS "HolidayRatePercent", "nithreshold" AS "NIThreshold", "tpcode" AS "TPCode", "aviationcode" AS "AviationCode", "chargepayertype" AS "ChargePayerType", "payrollappcode" AS "PayrollAppCode", "nameofcustomer" AS "NameOfCustomer", "defaultadminfeepercent" AS "DefaultAdminFeePercent", "minadminfeeamount" AS "MinAdminFeeAmount", "savepaymentdocuments" AS "SavePaymentDocuments", "bankpaymentimportcode" AS "BankPaymentImportCode", "vatratepercent" AS "VATRatePercent", "corporationtaxperent" AS "CorporationTaxPerent", "accessvatcode" AS "AccessVATCode", "accesszerovatcode" AS "AccessZeroVATCode", "batchpaymentsoncreation" AS "BatchPaymentsOnCreation", "customsubject" AS "CustomSubject", "emailsubject" AS "EmailSubject", "customname" AS "CustomName", "payslipname" AS "PayslipName", "chapsrate" AS "CHAPSRate", "usetwofactorbankauthentication" AS "UseTwoFactorBankAuthentication", "debtorname" AS "DebtorName", "originatorid" AS "OriginatorID", "accountsappcode" AS "AccountsAppCode", "hrtest" AS "HRTest", "fileformattype" AS "FileFormatType", "smsprovidercode" AS "SMSProviderCode", "hmrcaccountnumber" AS "HMRCAccountNumber", "hmrcaccountname" AS "HMRCAccountName", "hmrcsortcode" AS "HMRCSortCode", "forceexchangerates" AS "ForceExchangeRates", "scheduleuserfield1" AS "ScheduleUserField1", "scheduleuserfield2" AS "ScheduleUserField2", "scheduleuserfield3" AS "ScheduleUserField3", "scheduleuserfield4" AS "ScheduleUserField4", "scheduleuserfield5" AS "ScheduleUserField5", "scheduleuserfield6" AS "ScheduleUserField6", "scheduleuserfield7" AS "ScheduleUserField7", "scheduleuserfield8" AS "ScheduleUserField8", "scheduleuserfield9" AS "ScheduleUserField9", "scheduleuserfield10" AS "ScheduleUserField10", "scheduleuserdate1" AS "ScheduleUserDate1", "scheduleuserdate2" AS "ScheduleUserDate2", "scheduleuserdate3" AS "ScheduleUserDate3", "scheduleuserdate4" AS "ScheduleUserDate4", "scheduleuserdate5" AS "ScheduleUserDate5", "scheduleuserdate6" AS "ScheduleUserDate6", "scheduleuserdate7" AS "ScheduleUserDate7", "scheduleuserdate8" AS "ScheduleUserDate8", "scheduleuserdate9" AS "ScheduleUserDate9", "scheduleuserdate10" AS "ScheduleUserDate10", "scheduleuservalue1" AS "ScheduleUserValue1", "scheduleuservalue2" AS "ScheduleUserValue2", "scheduleuservalue3" AS "ScheduleUserValue3", "scheduleuservalue4" AS "ScheduleUserValue4", "scheduleuservalue5" AS "ScheduleUserValue5", "scheduleuservalue6" AS "ScheduleUserValue6", "scheduleuservalue7" AS "ScheduleUserValue7", "scheduleuservalue8" AS "ScheduleUserValue8", "scheduleuservalue9" AS "ScheduleUserValue9", "scheduleuservalue10" AS "ScheduleUserValue10", "scheduleuserflag1" AS "ScheduleUserFlag1", "scheduleuserflag2" AS "ScheduleUserFlag2", "scheduleuserflag3" AS "ScheduleUserFlag3", "scheduleuserflag4" AS "ScheduleUserFlag4", "scheduleuserflag5" AS "ScheduleUserFlag5", "scheduleuserflag6" AS "ScheduleUserFlag6", "scheduleuserflag7" AS "ScheduleUserFlag7", "scheduleuserflag8" AS "ScheduleUserFlag8", "scheduleuserflag9" AS "ScheduleUserFlag9", "scheduleuserflag10" AS "ScheduleUserFlag10", "usersort1" AS "UserSort1", "usersort2" AS "UserSort2", "usersort3" AS "UserSort3", "accessnominalcode" AS "AccessNominalCode", "bankchargeamount" AS "BankChargeAmount", "sharepurchaseamount" AS "SharePurchaseAmount", "smsusername" AS "SMSUsername", "smspassword" AS "SMSPassword", "smsoriginator" AS "SMSOriginator", "smsgateway" AS "SMSGateway", "smsport" AS "SMSPort", "sharedapplicationfolder" AS "SharedApplicationFolder", "sideimage" AS "SideImage", "digitalsignaturelive" AS "DigitalSignatureLive", "digitalsignatureintegratorkey" AS "DigitalSignatureIntegratorKey", "currenttaxyear" AS "CurrentTaxYear", "usersort4" AS "UserSort4", "usersort5" AS "UserSort5", "usersort6" AS "UserSort6", "usersort7" AS "UserSort7", "usersort8" AS "UserSort8", "usersort9" AS "UserSort9", "usersort10" AS "UserSort10", "laserfichewatchfolder" AS "LaserficheWatchFolder", "company" AS "Company", "smspaymenttext" AS "SMSPaymentText", "bankvalukvalidcount" AS "BankValUKValidCount", "bankvalukinvalidcount" AS "BankValUKInvalidCount", "bankvalintvalidcount" AS "BankValIntValidCount", "bankvalintinvalidcount" AS "BankValIntInvalidCount", "miniismcolour" AS "MiniISMColour", "hmrcaddress" AS "HMRCAddress", "disabletaxyear" AS "DisableTaxYear", "paymentprocessingauthurl" AS "PaymentProcessingAuthURL", "paymentprocessingurl" AS "PaymentProcessingURL", "paymentprocessingclientsecret" AS "PaymentProcessingClientSecret", "paymentprocessingclientcode" AS "PaymentProcessingClientCode", "paymentprocessingusername" AS "PaymentProcessingUserName", "paymentprocessingclientid" AS "PaymentProcessingClientID", "digitalsignaturecode" AS "DigitalSignatureCode", "versionnumber" AS "VersionNumber", "agencynameplural" AS "AgencyNamePlural", "agencynamesingular" AS "AgencyNameSingular", "contractornameplural" AS "ContractorNamePlural", "contractornamesingular" AS "ContractorNameSingular", "charteringnameplural" AS "CharteringNamePlural", "companynamesingular" AS "CompanyNameSingular", "endclientnameplural" AS "EndClientNamePlural", "endclientnamesingular" AS "EndClientNameSingular", "payslipnamesingular" AS "PayslipNameSingular", "qualificationnameplural" AS "QualificationNamePlural", "timesheetnameplural" AS "TimesheetNamePlural", "timesheetnamesingular" AS "TimesheetNameSingular", "yachtqualificationnameplural" AS "YachtQualificationNamePlural", "bankvalintpin" AS "BankValIntPin", "bankvalintuid" AS "BankValIntUID", "bankvalukpin" AS "BankValUKPin", "bankvalukuid" AS "BankValUKUID", "chargepayer" AS "ChargePayer", "paymentapiclientcode" AS "PaymentAPIClientCode", "paymentapiclientsecret" AS "PaymentAPIClientSecret", "mailmessagenote" AS "MailMessageNote", "payslipmailmessage" AS "PayslipMailMessage", "contractoroverlimitmessage" AS "ContractorOverLimitMessage", "disablewarningdelay" AS "DisableWarningDelay", "disableretainedfunction" AS "DisableRetainedFunction", "enableagencyrank" AS "EnableAgencyRank", "resourcenominalledger" AS "ResourceNominalLedger", "savepayslipstodb" AS "SavePayslipsToDB", "outputinternal" AS "OutputInternal", "blockcrew" AS "BlockCrew", "extendexchangetimeout" AS "ExtendExchangeTimeout", "adminmode" AS "AdminMode", "paymentprocessingapitype" AS "PaymentProcessingAPIType", "warningdelay" AS "WarningDelay", "contractorlimit" AS "ContractorLimit", "contractorpaymentrefseed" AS "ContractorPaymentRefSeed", "agencyusersort1" AS "AgencyUserSort1", "agencyusersort2" AS "AgencyUserSort2", "agencyusersort3" AS "AgencyUserSort3", "agencyusersort4" AS "AgencyUserSort4", "agencyusersort5" AS "AgencyUserSort5", "agencyusersort6" AS "AgencyUserSort6", "agencyusersort7" AS "AgencyUserSort7", "agencyusersort8" AS "AgencyUserSort8", "agencyusersort9" AS "AgencyUserSort9", "agencyusersort10" AS "AgencyUserSort10", "agencyusersort11" AS "AgencyUserSort11", "agencyusersort12" AS "AgencyUserSort12", "agencyusersort13" AS "AgencyUserSort13", "agencyusersort14" AS "AgencyUserSort14", "agencyusersort15" AS "AgencyUserSort15", "agencyusersort16" AS "AgencyUserSort16", "agencyusersort17" AS "AgencyUserSort17", "agencyusersort18" AS "AgencyUserSort18", "agencyusersort19" AS "AgencyUserSort19", "agencyusersort20" AS "AgencyUserSort20", "cvnameplural" AS "CVNamePlural", "cvnamesingular" AS "CVNameSingular", "charteringnamesingular" AS "CharteringNameSingular", "companynameplural" AS "CompanyNamePlural", "contractoruserdate01" AS "ContractorUserDate01", "contractoruserdate02" AS "ContractorUserDate02", "contractoruserdate03" AS "ContractorUserDate03", "contractoruserdate04" AS "ContractorUserDate04", "contractoruserdate05" AS "ContractorUserDate05", "contractoruserdate06" AS "ContractorUserDate06", "contractoruserdate07" AS "ContractorUserDate07", "contractoruserdate08" AS "ContractorUserDate08", "contractoruserdate09" AS "ContractorUserDate09", "contractoruserdate10" AS "ContractorUserDate10", "contractoruserfield01" AS "ContractorUserField01", "contractoruserfield02" AS "ContractorUserField02", "contractoruserfield03" AS "ContractorUserField03", "contractoruserfield04" AS "ContractorUserField04", "contractoruserfield05" AS "ContractorUserField05", "contractoruserfield06" AS "ContractorUserField06", "contractoruserfield07" AS "ContractorUserField07", "contractoruserfield08" AS "ContractorUserField08", "contractoruserfield09" AS "ContractorUserField09", "contractoruserfield10" AS "ContractorUserField10", "contractoruserflag01" AS "ContractorUserFlag01", "contractoruserflag02" AS "ContractorUserFlag02", "contractoruserflag03" AS "ContractorUserFlag03", "contractoruserflag04" AS "ContractorUserFlag04", "contractoruserflag05" AS "ContractorUserFlag05", "contractoruserflag06" AS "ContractorUserFlag06", "contractoruserflag07" AS "ContractorUserFlag07", "contractoruserflag08" AS "ContractorUserFlag08", "contractoruserflag09" AS "ContractorUserFlag09", "contractoruserflag10" AS "ContractorUserFlag10", "contractoruservalue01" AS "ContractorUserValue01", "contractoruservalue02" AS "ContractorUserValue02", "contractoruservalue03" AS "ContractorUserValue03", "contractoruservalue04" AS "ContractorUserValue04", "contractoruservalue05" AS "ContractorUserValue05", "contractoruservalue06" AS "ContractorUserValue06", "contractoruservalue07" AS "ContractorUserValue07", "contractoruservalue08" AS "ContractorUserValue08", "contractoruservalue09" AS "ContractorUserValue09", "contractoruservalue10" AS "ContractorUserValue10", "emergencyname" AS "EmergencyName", "holidaynameplural" AS "HolidayNamePlural", "holidaynamesingular" AS "HolidayNameSingular", "nextofkinname" AS "NextOfKinName", "payslipnameplural" AS "PayslipNamePlural", "qualificationnamesingular" AS "QualificationNameSingular", "yachtqualificationnamesingular" AS "YachtQualificationNameSingular", "cisgatewayurl" AS "CISGatewayURL", "blockcrewwithoutbanks" AS "BlockCrewWithoutBanks", "splashimage" AS "SplashImage", "wordviewcontractid" AS "WordViewContractID", "wordviewcontractorid" AS "WordViewContractorID", "usebankvalidation" AS "UseBankValidation", "servicesusersort01" AS "ServicesUserSort01", "servicesusersort02" AS "ServicesUserSort02", "servicesusersort03" AS "ServicesUserSort03", "servicesusersort04" AS "ServicesUserSort04", "servicesusersort05" AS "ServicesUserSort05", "servicesusersort06" AS "ServicesUserSort06", "servicesusersort07" AS "ServicesUserSort07", "servicesusersort08" AS "ServicesUserSort08", "servicesusersort09" AS "ServicesUserSort09", "servicesusersort10" AS "ServicesUserSort10", "servicesusersort11" AS "ServicesUserSort11", "servicesusersort12" AS "ServicesUserSort12", "servicesusersort13" AS "ServicesUserSort13", "servicesusersort14" AS "ServicesUserSort14", "servicesusersort15" AS "ServicesUserSort15", "servicesusersort16" AS "ServicesUserSort16", "servicesusersort17" AS "ServicesUserSort17", "servicesusersort18" AS "ServicesUserSort18", "servicesusersort19" AS "ServicesUserSort19", "servicesusersort20" AS "ServicesUserSort20", "custtocust" AS "CustToCust", "feeinaccountcurrency" AS "FeeInAccountCurrency", "feecurrencyid" AS "FeeCurrencyID", "cambridgefxpartnerkey" AS "CambridgeFXPartnerKey", "cambridgefxurl" AS "CambridgeFXURL", "cambridgefxclientsecret" AS "CambridgeFXClientSecret", "cambridgefxclientcode" AS "CambridgeFXClientCode", "accountsofficereference" AS "AccountsOfficeReference", "accrueleaveperpayperiod" AS "AccrueLeavePerPayPeriod", "applypartialpayments" AS "ApplyPartialPayments", "chapsminimum" AS "CHAPSMinimum", "dashboardlink" AS "DashboardLink", "disablecontractinvoiceoption" AS "DisableContractInvoiceOption", "etpercent" AS "ETPercent", "emaildelayhours" AS "EmailDelayHours", "exportpayments" AS "ExportPayments", "filterdocumentswithoutgroup" AS "FilterDocumentsWithoutGroup", "hidecashadvanceinytd" AS "HideCashAdvanceInYTD", "lelpercent" AS "LELPercent", "limitcontractorpayments" AS "LimitContractorPayments", "monthlyet" AS "MonthlyET", "monthlylel" AS "MonthlyLEL", "monthlyuap" AS "MonthlyUAP", "monthlyuel" AS "MonthlyUEL", "niyearstart" AS "NIYearStart", "outputbatch" AS "OutputBatch", "outputtoapi" AS "OutputToAPI", "printpayslips" AS "PrintPayslips", "salarymonthdays" AS "SalaryMonthDays", "sendemail" AS "SendEmail", "sendhtmlemail" AS "SendHTMLEmail", "sendsms" AS "SendSMS", "uappercent" AS "UAPPercent", "uelpercent" AS "UELPercent", "usebeneficiary" AS "UseBeneficiary", "useword" AS "UseWord", "weeklyet" AS "WeeklyET", "weeklylel" AS "WeeklyLEL", "weeklyuap" AS "WeeklyUAP", "weeklyuel" AS "WeeklyUEL", "yearlyet" AS "YearlyET", "yearlylel" AS "YearlyLEL", "yearlyuap" AS "YearlyUAP", "yearlyuel" AS "YearlyUEL" FROM "setting";

CREATE TABLE "state" (
    "id" serial PRIMARY KEY,
    "code" text,
    "name" text
);
CREATE VIEW "State" AS SELECT "id" AS "ID", "code" AS "Code", "name" AS "Name" FROM "state";

CREATE TABLE "summary" (
    "id" serial PRIMARY KEY
);
CREATE VIEW "Summary" AS SELECT "id" AS "ID" FROM "summary";

CREATE TABLE "sunlog" (
    "id" serial PRIMARY KEY,
    "transactionreference" text,
    "transactiondate" timestamp,
    "xmlblob" bytea,
    "methodname" text
);
CREATE VIEW "SunLog" AS SELECT "id" AS "ID", "transactionreference" AS "TransactionReference", "transactiondate" AS "TransactionDate", "xmlblob" AS "XmlBlob", "methodname" AS "MethodName" FROM "sunlog";

CREATE TABLE "taxaddress" (
    "id" serial PRIMARY KEY,
    "name" text
);
CREATE VIEW "TaxAddress" AS SELECT "id" AS "ID", "name" AS "Name" FROM "taxaddress";

CREATE TABLE "taxentity" (
    "id" serial PRIMARY KEY,
    "name" text,
    "issales" boolean,
    "ispurchase" boolean,
    "address" text,
    "usersort1" text,
    "usersort2" text,
    "usersort3" text,
    "usersort4" text,
    "usersort5" text
);
CREATE VIEW "TaxEntity" AS SELECT "id" AS "ID", "name" AS "Name", "issales" AS "isSales", "ispurchase" AS "isPurchase", "address" AS "Address", "usersort1" AS "UserSort1", "usersort2" AS "UserSort2", "usersort3" AS "UserSort3", "usersort4" AS "UserSort4", "usersort5" AS "UserSort5" FROM "taxentity";

CREATE TABLE "taxgroup" (
    "id" serial PRIMARY KEY,
    "matchsales" boolean,
    "matchpurchase" boolean,
    "code" text,
    "desceiption" text
);
CREATE VIEW "TaxGroup" AS SELECT "id" AS "ID", "matchsales" AS "MatchSales", "matchpurchase" AS "MatchPurchase", "code" AS "Code", "desceiption" AS "Desceiption" FROM "taxgroup";

CREATE TABLE "taxreturn" (
    "id" serial PRIMARY KEY,
    "agencyid" integer,
    "taxgroupid" integer,
    "invoiceno" text,
    "date" timestamp,
    "nature" text,
    "entityid" integer,
    "currencyid" integer,
    "currencyamount" numeric,
    "baseamount" numeric,
    "exchangerate" numeric,
    "vat" numeric,
    "total" numeric,
    "name" text,
    "reference" text
);
CREATE VIEW "TaxReturn" AS SELECT "id" AS "ID", "agencyid" AS "AgencyID", "taxgroupid" AS "TaxGroupID", "invoiceno" AS "InvoiceNo", "date" AS "Date", "nature" AS "Nature", "entityid" AS "EntityID", "currencyid" AS "CurrencyID", "currencyamount" AS "CurrencyAmount", "baseamount" AS "BaseAmount", "exchangerate" AS "ExchangeRate", "vat" AS "Vat", "total" AS "Total", "name" AS "Name", "reference" AS "Reference" FROM "taxreturn";

CREATE TABLE "timesheet" (
    "id" serial PRIMARY KEY,
    "agencyinvoiceitemid" integer,
    "period" integer,
    "employeess" numeric,
    "employerss" numeric,
    "contractid" integer,
    "reference" text,
    "status" integer,
    "contractorid" integer,
    "taxyear" integer,
    "paydate" timestamp,
    "currencyid" integer,
    "batchid" integer,
    "agencyid" integer,
    "agencyname" text,
    "exrate" numeric,
    "vatrate" numeric
);
CREATE VIEW "Timesheet" AS SELECT "id" AS "ID", "agencyinvoiceitemid" AS "AgencyInvoiceItemID", "period" AS "Period", "employeess" AS "EmployeeSS", "employerss" AS "EmployerSS", "contractid" AS "ContractID", "reference" AS "Reference", "status" AS "Status", "contractorid" AS "ContractorID", "taxyear" AS "TaxYear", "paydate" AS "PayDate", "currencyid" AS "CurrencyID", "batchid" AS "BatchID", "agencyid" AS "AgencyID", "agencyname" AS "AgencyName", "exrate" AS "ExRate", "vatrate" AS "VATRate" FROM "timesheet";

CREATE TABLE "timesheetitem" (
    "id" serial PRIMARY KEY,
    "name" text,
    "cost" numeric,
    "vat" numeric,
    "contractpayrateid" integer,
    "timesheetid" integer,
    "units" numeric,
    "payratevalue" numeric,
    "currencyid" integer
);
CREATE VIEW "TimesheetItem" AS SELECT "id" AS "ID", "name" AS "Name", "cost" AS "Cost", "vat" AS "VAT", "contractpayrateid" AS "ContractPayRateID", "timesheetid" AS "TimesheetID", "units" AS "Units", "payratevalue" AS "PayRateValue" FROM "timesheetitem";

CREATE TABLE "user" (
    "id" serial PRIMARY KEY,
    "agencyinvoicelist" bytea,
    "agencypaymentlist" bytea,
    "charterlist" bytea,
    "contractorlist" bytea,
    "contractorpaymentlist" bytea,
    "flightlist" bytea,
    "timesheetlist" bytea,
    "departmentid" integer,
    "contractoronlycrew" boolean,
    "payslipmailaddress" text,
    "emailsubjecttextbox" text,
    "contractormain" boolean,
    "contractordetails" boolean,
    "contractorcustom" boolean,
    "contractorcontracts" boolean,
    "contractortimesheets" boolean,
    "contractorpayments" boolean,
    "contractornotes" boolean,
    "contractornotepad" boolean,
    "contractoraudit" boolean,
    "contractorqualification" boolean,
    "contractorschedule" boolean,
    "contractorschedulenotes" boolean,
    "contractortemporarydocuments" boolean,
    "contractorreports" boolean,
    "agencydetails" boolean,
    "agencymarine" boolean,
    "agencycontact" boolean,
    "agencyservices" boolean,
    "agencyfinancial" boolean,
    "agencydashboard" boolean,
    "agencydocumentation" boolean,
    "agencynotes" boolean,
    "agencydirectbilling" boolean,
    "agencyquicktimesheets" boolean,
    "agencymlc" boolean,
    "agencycalender" boolean,
    "agencypayratetemplate" boolean,
    "agencyreports" boolean,
    "agencyfilterdefault" integer,
    "contractorfilterdefault" integer,
    "timesheetfilterdefault" integer,
    "agencypaymentfilterdefault" integer,
    "agencyinvoicefilterdefault" integer,
    "contractorpaymentfilterdefault" integer,
    "login" text,
    "loggedin" boolean,
    "name" text,
    "digitalsignatureusername" text,
    "digitalsignaturepromptpassword" boolean,
    "digitalsignaturepassword" text,
    "smtptlsversion" numeric,
    "reportsfolder" text,
    "password" text,
    "userroleid" integer,
    "usesmtpserver" boolean,
    "smtpserver" text,
    "smtpusername" text,
    "smtppassword" text,
    "smtpfromaddress" text,
    "smtpport" integer,
    "smtpssl" boolean,
    "isadmin" boolean,
    "permissionvalueforagencies" integer,
    "permissionvalueforagencyinvoices" integer,
    "permissionvalueforagencypayments" integer,
    "permissionvalueforcontractorpayments" integer,
    "permissionvalueforcontractors" integer,
    "permissionvalueforintroducers" integer,
    "permissionvalueforsystem" integer,
    "permissionvaluefortimesheets" integer,
    "newagencyinvoicelist" bytea,
    "newagencypaymentlist" bytea,
    "newcontractorlist" bytea,
    "newcontractorpaymentlist" bytea,
    "newtimesheetlist" bytea,
    "contractorrestrictedlist" bytea,
    "windowsuser" boolean
);
CREATE VIEW "User" AS SELECT "id" AS "ID", "agencyinvoicelist" AS "AgencyInvoiceList", "agencypaymentlist" AS "AgencyPaymentList", "charterlist" AS "CharterList", "contractorlist" AS "ContractorList", "contractorpaymentlist" AS "ContractorPaymentList", "flightlist" AS "FlightList", "timesheetlist" AS "TimesheetList", "departmentid" AS "DepartmentID", "contractoronlycrew" AS "ContractorOnlyCrew", "payslipmailaddress" AS "PayslipMailAddress", "emailsubjecttextbox" AS "emailSubjectTextBox", "contractormain" AS "ContractorMain", "contractordetails" AS "ContractorDetails", "contractorcustom" AS "ContractorCustom", "contractorcontracts" AS "ContractorContracts", "contractortimesheets" AS "ContractorTimesheets", "contractorpayments" AS "ContractorPayments", "contractornotes" AS "ContractorNotes", "contractornotepad" AS "ContractorNotePad", "contractoraudit" AS "ContractorAudit", "contractorqualification" AS "ContractorQualification", "contractorschedule" AS "ContractorSchedule", "contractorschedulenotes" AS "ContractorScheduleNotes", "contractortemporarydocuments" AS "ContractorTemporaryDocuments", "contractorreports" AS "ContractorReports", "agencydetails" AS "AgencyDetails", "agencymarine" AS "AgencyMarine", "agencycontact" AS "AgencyContact", "agencyservices" AS "AgencyServices", "agencyfinancial" AS "AgencyFinancial", "agencydashboard" AS "AgencyDashboard", "agencydocumentation" AS "AgencyDocumentation", "agencynotes" AS "AgencyNotes", "agencydirectbilling" AS "AgencyDirectBilling", "agencyquicktimesheets" AS "AgencyQuickTimesheets", "agencymlc" AS "AgencyMLC", "agencycalender" AS "AgencyCalender", "agencypayratetemplate" AS "AgencyPayRateTemplate", "agencyreports" AS "AgencyReports", "agencyfilterdefault" AS "AgencyFilterDefault", "contractorfilterdefault" AS "ContractorFilterDefault", "timesheetfilterdefault" AS "TimesheetFilterDefault", "agencypaymentfilterdefault" AS "AgencyPaymentFilterDefault", "agencyinvoicefilterdefault" AS "AgencyInvoiceFilterDefault", "contractorpaymentfilterdefault" AS "ContractorPaymentFilterDefault", "login" AS "Login", "loggedin" AS "LoggedIn", "name" AS "Name", "digitalsignatureusername" AS "DigitalSignatureUsername", "digitalsignaturepromptpassword" AS "DigitalSignaturePromptPassword", "digitalsignaturepassword" AS "DigitalSignaturePassword", "smtptlsversion" AS "SMTPTLSVersion", "reportsfolder" AS "ReportsFolder", "password" AS "Password", "userroleid" AS "UserRoleID", "usesmtpserver" AS "UseSMTPServer", "smtpserver" AS "SMTPServer", "smtpusername" AS "SMTPUserName", "smtppassword" AS "SMTPPassword", "smtpfromaddress" AS "SMTPFromAddress", "smtpport" AS "SMTPPort", "smtpssl" AS "SMTPSSL", "isadmin" AS "IsAdmin", "permissionvalueforagencies" AS "PermissionValueForAgencies", "permissionvalueforagencyinvoices" AS "PermissionValueForAgencyInvoices", "permissionvalueforagencypayments" AS "PermissionValueForAgencyPayments", "permissionvalueforcontractorpayments" AS "PermissionValueForContractorPayments", "permissionvalueforcontractors" AS "PermissionValueForContractors", "permissionvalueforintroducers" AS "PermissionValueForIntroducers", "permissionvalueforsystem" AS "PermissionValueForSystem", "permissionvaluefortimesheets" AS "PermissionValueForTimesheets", "newagencyinvoicelist" AS "NewAgencyInvoiceList", "newagencypaymentlist" AS "NewAgencyPaymentList", "newcontractorlist" AS "NewContractorList", "newcontractorpaymentlist" AS "NewContractorPaymentList", "newtimesheetlist" AS "NewTimesheetList", "contractorrestrictedlist" AS "ContractorRestrictedList", "windowsuser" AS "WindowsUser" FROM "user";

CREATE TABLE "userrole" (
    "id" serial PRIMARY KEY,
    "name" text,
    "permissionvalueforagencies" integer,
    "permissionvalueforagencyinvoices" integer,
    "permissionvalueforagencypayments" integer,
    "permissionvalueforcontractorpayments" integer,
    "permissionvalueforcontractors" integer,
    "permissionvalueforintroducers" integer,
    "permissionvalueforsystem" integer,
    "permissionvaluefortimesheets" integer
);
CREATE VIEW "UserRole" AS SELECT "id" AS "ID", "name" AS "Name", "permissionvalueforagencies" AS "PermissionValueForAgencies", "permissionvalueforagencyinvoices" AS "PermissionValueForAgencyInvoices", "permissionvalueforagencypayments" AS "PermissionValueForAgencyPayments", "permissionvalueforcontractorpayments" AS "PermissionValueForContractorPayments", "permissionvalueforcontractors" AS "PermissionValueForContractors", "permissionvalueforintroducers" AS "PermissionValueForIntroducers", "permissionvalueforsystem" AS "PermissionValueForSystem", "permissionvaluefortimesheets" AS "PermissionValueForTimesheets" FROM "userrole";


-- Views that the program reads by name with its own SQL (MLC pages; Word merges of the contract or contractor last chosen).
CREATE VIEW "mlcpage_viewcontractorages" AS SELECT c."id", c."agencyid", trim(concat(c."forenames", ' ', c."surname")) AS "name", c."dateofbirth", date_part('year', age(c."dateofbirth"))::integer AS "age" FROM "contractor" c;
CREATE VIEW "mlcpage_viewcontractorqualification" AS SELECT q."id", c."agencyid", trim(concat(c."forenames", ' ', c."surname")) AS "name", t."description" AS "qualification", q."startdate", q."enddate"
    FROM "qualification" q JOIN "contractor" c ON c."id" = q."contractorid" LEFT JOIN "code" t ON t."id" = q."typeid";
CREATE VIEW "mlcpage_viewcontractormedicalcert" AS SELECT * FROM "mlcpage_viewcontractorqualification" WHERE "qualification" ILIKE '%medical%';
CREATE VIEW "mlcpage_viewcontractorcontract" AS SELECT k."id", k."agencyid", trim(concat(c."forenames", ' ', c."surname")) AS "name", k."reference", k."startdate", k."enddate" FROM "contract" k JOIN "contractor" c ON c."id" = k."contractorid";
CREATE VIEW "mlcpage_viewcontractorwithpayslips" AS SELECT p."id", p."agencyid", trim(concat(c."forenames", ' ', c."surname")) AS "name", p."paydate", p."net" FROM "contractorpayment" p JOIN "contractor" c ON c."id" = p."contractorid";
CREATE VIEW "contract_viewwordwithid" AS SELECT k.* FROM "Contract" k WHERE k."ID" = (SELECT "wordviewcontractid" FROM "setting" ORDER BY "id" LIMIT 1);
CREATE VIEW "contractor_viewwordwithid" AS SELECT c.* FROM "Contractor" c WHERE c."ID" = (SELECT "wordviewcontractorid" FROM "setting" ORDER BY "id" LIMIT 1);
-- The restricted contractor list colours each row by the worst state of the contractor's qualifications (Qualification.StatusTypes).
CREATE VIEW "ContractorWithNotice" AS SELECT c.*, (SELECT CASE WHEN bool_or(q."enddate" < now()) THEN 'Expired' WHEN bool_or(q."warningdate" <= now()) THEN 'Warning' ELSE 'Valid' END FROM "qualification" q WHERE q."contractorid" = c."ID") AS "Notice", (SELECT "name" FROM "rank" WHERE "id" = c."RankID") AS "Rank", (SELECT "name" FROM "department" WHERE "id" = c."DepartmentID") AS "Department" FROM "Contractor" c;
-- Bookings as the calendars draw them: with the colour of their scheduler item, else the setting's default colour.
CREATE VIEW "ScheduleWithColour" AS SELECT s.*, coalesce(i."colour", (SELECT "defaultcolour" FROM "setting" ORDER BY "id" LIMIT 1), 0) AS "Colour" FROM "Schedule" s LEFT JOIN "scheduleitem" i ON i."id" = s."ScheduleItemID";
-- The flights summary: each flight with its crew member's name and whether they are on board (the grid's first columns).
CREATE VIEW "FlightSummary" AS SELECT s.*, c."surname" AS "Surname", c."forenames" AS "Forenames", c."onboard" AS "On Board" FROM "ScheduleWithColour" s LEFT JOIN "contractor" c ON c."id" = s."ContractorID";
