/*
 * Defines the data shapes exchanged with the HR and payroll service: the request bodies that the
 * converters fill, and result shapes that pair a payload with errorCode, errorMessage and an
 * untyped extension. Each type is a struct of public fields with no behavior, so copying one
 * copies its fields by value, while the arrays, lists and stream it holds stay shared between
 * copies. Dates are mostly yyyy-MM-dd strings, but NewHireEmployee also declares nullable DateTime
 * fields, which the converter leaves null.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace Cello.Data.FxAPI.PrismHRTypes
{
    /// <summary>
    /// Pairs a list of employee IDs with the error fields. As a struct, a default instance has a
    /// null list inside employeeList, not an empty one.
    /// </summary>
    internal struct EmployeeListResult
    {
        public EmployeeList employeeList;
        public int errorCode;
        public string errorMessage;
        public object extension;
    }

    internal struct EmployeeList
    {
        /// <summary>
        /// A reference type inside a struct: copies of EmployeeList share one list, so adding an ID
        /// through one copy shows in all of them.
        /// </summary>
        public List<string> employeeId;
    }

    /// <summary>
    /// Public, unlike most types here. Each date is a plain string, and employee holds one entry
    /// per person in the batch.
    /// </summary>
    public struct PayrollBatch
    {
        public string clientId;
        public string description;
        public string payDate;
        public string batchType;
        public Employee[] employee;
    }

    /// <summary>
    /// One employee's entry in a payroll batch. Only weeksWorked is numeric; every other field,
    /// including the period dates, is a string.
    /// </summary>
    public struct Employee
    {
        public string employeeId;
        public string periodStart;
        public string periodEnd;
        public int weeksWorked;
        public string deductPeriod;
    }

    /// <summary>
    /// Holds a session ID string next to the same error fields used by the other results. The
    /// update, new-hire and timesheet requests each have a sessionId field of the same name.
    /// </summary>
    internal struct Session
    {
        public string sessionId;
        public int errorCode;
        public string errorMessage;
        public object extension;
    }

    /// <summary>
    /// A plain ID and name pair.
    /// </summary>
    internal struct ApiClient
    {
        public int ID;
        public string Name;
   }

    /// <summary>
    /// The full employee update as one flat struct. GetUpdateEmployee assigns every field, mostly
    /// "" or false, and sends dates as yyyy-MM-dd strings. Copying it duplicates the scalar fields
    /// but shares the localTax array.
    /// </summary>
    internal struct UpdateEmployee
    {
        public string sessionId;
        public string clientId;
        public string employeeId;
        public string paidThruDate;
        public string providerNotifiedOn;
        public string overrideWorkGeocode;
        public string lastWorkedDate;
        public string homeLocation;
        public string homeDivision;
        public string homeDepartment;
        public string workShift;
        public string projCostCenter;
        public string workGroupCode;
        public string reportsTo;
        public string benefitGroup;
        public string retirementBenefitGroup;
        public string workPhone;
        public string workPhoneExt;
        public string workEmail;
        public string clientEmployeeId;
        public string unionCode;
        public string unionDate;
        public string clockNum; public string seniorityDate;
        public bool workersCompExempt;
        public bool employee1099;
        public bool scorpOwner;
        public bool businessOwner;
        public bool workCompOfficer; public bool officer;
        public bool onboardingInProgress;
        public bool backgroundTest;
        public string backgroundTestDate;
        public string rehireOk;
        public string termReasonCode; public string termExplanation;
        public string primaryEmailSource;
        public string genderDesignation;
        public string preferredPronoun;
        public string firstName;
        public string lastName;
        public string nickname;
        public string middleInitial;
        public string birthDate;
        public string gender; public string ethnicCode;
        public string maritalStatus;
        public string homePhone;
        public string mobilePhone;
        public string emailAddress; public string smoker;
        public string handicapped;
        public string blind;
        public string veteran;
        public string vietnamVet;
        public string disabledVet;
        public string serviceMedalVet;
        public string recentlySeparatedVet;
        public string otherProtectedVet;
        public string activeDutyBadgeVet; public string driverLicenseId;
        public string driverLicenseExpireDate;
        public string driverState;
        public string driverLicenseClass;
        public string preferredLanguage; public string electronic1095C;
        public string manager;
        /// <summary>
        /// AutoPolicy and VehicleDetails are structs, so they are embedded by value and are never
        /// null, even when left unassigned.
        /// </summary>
        public AutoPolicy autoPolicy;
        public VehicleDetails vehicleDetails;
        public string w2ElecForm;
        public string schoolDistrict;
        /// <summary>
        /// The only array in the update. The converter sends one element whose fields are all null.
        /// </summary>
        public LocalTax[] localTax;
        public string perfReviewLastDate;
        public string perfReviewLastRating;
        public string perfReviewLastTitle;
        public string perfReviewNextDate; public string compReviewNextDate; public bool perfAgreement;
        public bool taxCreditEmp;
    }

    /// <summary>
    /// One local tax entry made of five strings, with no numeric fields.
    /// </summary>
    internal struct LocalTax
    {
        public string authId; public string filingStatus; public string primaryAllowance; public string nonResCert; public string addlWithheld;
    }


    internal struct VehicleDetails
    {
        public string vehicleMake;
        public string vehicleModel; public string vehicleYear; public string vehicleAddDate; public string vehicleRemoveDate; public string vehicleRegNo;
    }

    /// <summary>
    /// Upload request that carries the file content as an in-memory stream rather than a path.
    /// </summary>
    public struct TimesheetUpload
    {
        public string clientId;
        public string templateId;
        public string userId;
        public string[] batchList;
        /// <summary>
        /// Shared by every copy of the struct, so reading through one copy moves the position for
        /// all of them. GetTimesheetUpload hands it over positioned at zero.
        /// </summary>
        public MemoryStream fileData;

    }

    internal struct AutoPolicy
    {
        public string autoInsurancePolicyId;
        public string autoInsuranceCarrierName;
        public string autoInsuranceHolderName;
        public string autoInsurancePolicyStartDate; public string autoInsurancePolicyExpDate;
    }

    #region NewHireStuff

    /// <summary>
    /// Wraps the time entries with a session and import ID. GetTimesheetData leaves sessionId null
    /// and sets importId to "".
    /// </summary>
    internal struct TimesheetData
    {
        public string sessionId;
        public string importId;
        public TimeData[] timeData;
    }

    /// <summary>
    /// One time entry. Every field is a string, including numeric ones such as hoursUnits and
    /// payRate, and chargeDate uses yyyy-MM-dd.
    /// </summary>
    public struct TimeData
    {
        public string clientId;
        public string employeeId;
        public string payGroup;
        public string chargeDate;
        public string payCode;
        public string hoursUnits;
        public string payRate;
        public string locationCode;
        public string positionCode;
        public string divisionCode;
        public string deptCode;
        public string projectCode;
        public string transactionId;
    }

    /// <summary>
    /// Import wrapper whose employee array carries the new hires. GetNewHireEmployee always fills
    /// it with exactly one.
    /// </summary>
    internal struct NewHireEmployeeImport
    {
        public string sessionId;
        public string clientId;
        public string translationTable;
        public bool useGlobalNewHire; public bool ignoreNewHireOptionalFields;
        public NewHireEmployee[] newHireEmployee;
    }

    /// <summary>
    /// The full new-hire record. String fields are set to "" or to values read from the contractor
    /// and contract, while DateTime? fields are left null by GetNewHireEmployee.
    /// </summary>
    internal struct NewHireEmployee
    {
        public string firstName;
        public string lastName;
        public string middleInitial;
        public string birthDate; public string employerId;
        public string ethnicCode;
        public string maritalStatus; public string smoker;
        public string addressLine1;
        public string addressLine2; public string zipCode;
        public string city;
        public string stateCode;
        public string homePhone;
        public string handicapped;
        public string blind;
        public string vietnamVeteran;
        public string disabledVeteran; public string gender;
        public string emergContactName;
        public string emergContactPhone;
        public string emergContactRelation;
        public string ssn;
        public string employeeStatusCode; public string employeeTypeCode;
        public string workLocationCode;
        public string jobCode; public string origHireDate;
        public string lastHireDate; public string peoStartDate;
        public string employeeNumber;
        public string workPhone;
        public string workPhoneExt; public string mailAddressLine1;
        public string mailAddressLine2;
        public string mailCity;
        public string mailState;
        public string mailZip;
        public string shiftCode; public string payMethod; public string payRate;
        public string standardHours; public string eicFileStatus; public string fedFileStatus;
        public string fedAllowances;
        public string fedOverrideAmt;
        public string hsFileStatus;
        public string hsPrimaryAllowance;
        public string hsOverrideAmount; public string wsFileStatus;
        public string wsPrimaryAllowance;
        public string wsOverrideAmount;
        public bool officer;
        public string defaultDeptCode;
        /// <summary>
        /// Declared as a string, not DateTime?, so it cannot hold a date value the way the nullable
        /// fields below can.
        /// </summary>
        public string terminateDate;
        public string terminateReason; public string emailAddress;
        public string benefitsGroup;
        public string userField1; public string userField2; public string userField3; public string userField4; public string userField5;
        public string zipSuffix;
        public string hsAlternateCalc; public string wsAlternateCalc; public string flag1099;
        public string payGroup; public string defaultDivisionCode; public string defaultProjectCode;
        public string autoPay;
        public string autoPayHours;
        public string hsExemptAmt;
        public string hsSecondaryAllowance;
        public string hsSupplementalAmt;
        public string wsExemptAmt;
        public string wsSecondaryAllowance;
        public string wsSupplementalAmt;
        public string payPeriod;
        public string firstPayPeriodHours;
        public string veteran;
        public string newlySeparatedVeteran;
        public string serviceMedalVeteran;
        public string otherProtectedVeteran;
        public string activeDutyBadgeVet;
        /// <summary>
        /// I-9 document titles, IDs and issuers are strings, while their expiry dates are DateTime?
        /// and are null when no date is sent.
        /// </summary>
        public string i9IdentDocTitle; public string i9IdentDocId; public string i9IdentIssueAuth; public DateTime? i9IdentExpireDate; public string i9EligDocTitle; public string i9EligDocId; public string i9EligIssueAuth; public DateTime? i9EligExpireDate;
        public string alienRegNumber;
        public string ficaExempt;
        public string workGroupCode; public string unionCode; public string supervisor; public DateTime? benefitThruDate; public string schoolDistrict; public string agricultureWorker; public string mobilePhone; public string altPayRate1; public string altPayRate2; public string altPayRate3; public string altPayRate4; public string altPayRate5;
        public string altPayRate6;
        public string altPayRate7;
        public string altPayRate8;
        public string altPayRate9;
        public string altPayRate10; public DateTime? newHireReportDate; public bool mailCheckHome; public string w2AddressLine1; public string w2AddressLine2; public string w2City; public string w2State; public string w2ZipCode;
        public string licenseNumber;
        public DateTime? licenseExpireDate; public string licenseState; public bool scorpPrincipal; public bool electronicPayStub; public bool electronicW2Form; public string allocLocation1; public string allocLocation2; public string allocLocation3; public string allocLocation4; public string allocLocation5; public string allocDivision1; public string allocDivision2; public string allocDivision3; public string allocDivision4; public string allocDivision5;
        public string allocDepartment1;
        public string allocDepartment2;
        public string allocDepartment3;
        public string allocDepartment4;
        public string allocDepartment5;
        public string allocProject1;
        public string allocProject2;
        public string allocProject3;
        public string allocProject4;
        public string allocProject5;
        public string allocJob1;
        public string allocJob2;
        public string allocJob3;
        public string allocJob4;
        public string allocJob5;
        public string allocPercent1;
        public string allocPercent2;
        public string allocPercent3;
        public string allocPercent4;
        public string allocPercent5; public bool onboarding; public DateTime? handbookRecvDate; public DateTime? lastReviewDate; public DateTime? nextReviewDate; public string nickname; public string workEmail; public bool benefitEmailOptIn; public bool useAddedI9Values; public string fedW4File; public string fedW4Year; public string fedW5File; public string fedW5Year; public bool formI9Filed; public bool i9FromOnboard; public DateTime? i9RenewDate; public DateTime? i9Startdate; public string i9LastName; public string i9FirstName; public string i9MiddleName; public string i9OtherName; public string i9SocSecNum; public DateTime?
        i9BirthDate;
        public string i9Elig2Document;
        public string i9Elig2AuthName;
        public string i9Elig2DocNum;
        public DateTime? i9Elig2DocExpDate;
        public string i9Elig3Document; public string i9Elig3AuthName; public string i9Elig3DocNum; public DateTime? i9Elig3DocExpDate; public string citizenStatus; public string foreignPassportNum; public string foreignPassportCountry; public string i94AdmissionNum;
        public DateTime? alienRegExpDate;
        public bool nonResAlien;
        public DateTime? handbookMailDate;
        public DateTime? handbookReceived;
        /// <summary>
        /// Names such as backgroudTestDate and backgroudTestDone are used as spelled. The int
        /// dependent, income and deduction fields default to 0 for each tax set.
        /// </summary>
        public DateTime? backgroudTestDate; public bool backgroudTestDone; public bool formC112Signed; public string overrideCodePA; public string crossCompanyEid; public bool fedMultipleJobs; public int fedDependents; public int fedOtherIncome; public int fedDeductions; public bool wsMultipleJobs; public int wsDependents;
        public int wsOtherIncome;
        public int wsDeductions; public bool hsMultipleJobs; public int hsDependents; public int hsOtherIncome; public int hsDeductions; public string seniorityDate; public bool everify; public NewHireQuestions[] newHireQuestions; public string genderDesignation; public string preferredPronoun; public string okToRehire; public string retirementBenefitGroup; public string preferredLanguage;

    }

    /// <summary>
    /// A question ID and answer pair. The converter sends an empty array of these.
    /// </summary>
    internal struct NewHireQuestions
    {
        public string questionId;
        public string answer;
    }

    #endregion


}
