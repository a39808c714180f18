/*
 * Builds request objects for an external HR and payroll service from the application's contractor
 * and contract records. GetUpdateEmployee and GetNewHireEmployee read named fields from a
 * Contractor (and, for a new hire, also a Contract) and format each date they read as a yyyy-MM-dd
 * string. They fill most other fields with an empty string, false, zero or null, so the whole
 * structure is populated before it is returned. GetTimesheetData, GetTimesheetUpload and
 * CreatePayrollData take no input and return fixed client, employee and batch values; the upload
 * also reads its file from a fixed local path. The class has no fields, so the methods share no
 * state and can be called in any order; the session ID the first two copy into their requests must
 * be obtained by the caller beforehand.
 */
using System;
using Cello.Data.FxAPI.PrismHRTypes;
using System.Linq;
using System.IO;

namespace Cello.Data.FxAPI.Converters
{
    /// <summary>
    /// Stateless static class: each method builds and returns a fresh value, and nothing is cached
    /// between calls.
    /// </summary>
    static public class PrismHR
    {
        #region Call Building Functions

        /// <summary>
        /// Builds an employee update for a contractor who already has a service-side employee ID.
        /// The date of birth must be set, because .Value on an empty date throws.
        /// </summary>
        internal static UpdateEmployee GetUpdateEmployee(Contractor contractorDetails, string clientID, string sessionId, CodeList codeList)
        {
            // UpdateEmployee is a struct, so it starts with every string null and every bool
            // false, and the assignments below overwrite them. The value returned is a copy, but
            // the arrays it holds are shared with that copy.
            UpdateEmployee updateEmployee = new UpdateEmployee();
            updateEmployee.sessionId = sessionId;
            updateEmployee.clientId = clientID;
            // The update is keyed on the service-side ID stored on the contractor, not on the
            // contractor's own ID, which goes into clientEmployeeId below.
            updateEmployee.employeeId = contractorDetails.GetFieldAsString("PrismHREmployeeID");
            // The paid-through date comes from the contractor's leaving date and is formatted as
            // yyyy-MM-dd, the same date format every other date in these requests uses; it is ""
            // while the contractor has not left.
            System.Data.SqlTypes.SqlDateTime dateOfLeaving = contractorDetails.GetFieldAsDateTime("DateOfLeaving");
            // Checking IsNull first is what keeps a contractor with no leaving date from throwing
            // here, since reading .Value on a null SqlDateTime throws.
            updateEmployee.paidThruDate = dateOfLeaving.IsNull ? "" : dateOfLeaving.Value.ToString("yyyy-MM-dd");
            updateEmployee.providerNotifiedOn = "";
            updateEmployee.overrideWorkGeocode = "";
            updateEmployee.lastWorkedDate = "";
            updateEmployee.homeLocation = "";
            updateEmployee.homeDivision = "";
            updateEmployee.homeDepartment = "";
            updateEmployee.workShift = "";
            updateEmployee.projCostCenter = "";
            updateEmployee.workGroupCode = "";
            updateEmployee.reportsTo = "";
            updateEmployee.benefitGroup = "";
            updateEmployee.retirementBenefitGroup = "";
            updateEmployee.workPhone = "";
            updateEmployee.workPhoneExt = "";
            updateEmployee.workEmail = "";
            // Links the service record back to this application's row by sending the contractor's
            // own ID as text. For example, ID 1234 is sent as "1234".
            updateEmployee.clientEmployeeId = contractorDetails.ID.ToString();
            updateEmployee.unionCode = "";
            updateEmployee.unionDate = "";
            updateEmployee.clockNum = "";
            updateEmployee.seniorityDate = "";
            updateEmployee.workersCompExempt = false;
            updateEmployee.employee1099 = false;
            updateEmployee.scorpOwner = false;
            updateEmployee.businessOwner = false;
            updateEmployee.workCompOfficer = false;
            updateEmployee.officer = false;
            updateEmployee.onboardingInProgress = false;
            // The background test is always reported as done.
            updateEmployee.backgroundTest = true;
            // Uses today's local date, so each time an update is built it sends the date of that
            // day rather than a stored test date.
            updateEmployee.backgroundTestDate = DateTime.Today.ToString("yyyy-MM-dd");
            updateEmployee.rehireOk = "";
            updateEmployee.termReasonCode = "";
            updateEmployee.termExplanation = "";
            updateEmployee.primaryEmailSource = "";
            updateEmployee.genderDesignation = "";
            updateEmployee.preferredPronoun = "";
            updateEmployee.firstName = contractorDetails.GetFieldAsString("Forenames");
            updateEmployee.lastName = contractorDetails.GetFieldAsString("Surname");
            updateEmployee.nickname = "";
            string middleNames = contractorDetails.GetFieldAsString("MiddleNames");
            // Only the first character of the middle names is kept: "Anne Marie" gives "A". A null
            // or empty value gives "". A value that starts with a space gives " ", because First()
            // does not skip whitespace.
            updateEmployee.middleInitial = string.IsNullOrEmpty(middleNames) ? "" : middleNames.First().ToString();
            updateEmployee.birthDate = contractorDetails.GetFieldAsDateTime("DateOfBirth").Value.ToString("yyyy-MM-dd");
            // Gender and marital status are sent as the text that Code.GetDescription returns for
            // the stored integer IDs, not as the IDs themselves.
            updateEmployee.gender = Code.GetDescription(contractorDetails.GetFieldAsInt("GenderID"));
            updateEmployee.ethnicCode = "";
            updateEmployee.maritalStatus = Code.GetDescription(contractorDetails.GetFieldAsInt("MaritalStatusID"));
            // Home and mobile phones and the email address are copied as stored, with no
            // reformatting.
            updateEmployee.homePhone = contractorDetails.GetFieldAsString("Telephone");
            updateEmployee.mobilePhone = contractorDetails.GetFieldAsString("Mobile");
            updateEmployee.emailAddress = contractorDetails.GetFieldAsString("Email");
            updateEmployee.smoker = "";
            updateEmployee.handicapped = "";
            updateEmployee.blind = "";
            updateEmployee.veteran = "";
            updateEmployee.vietnamVet = "";
            updateEmployee.disabledVet = "";
            updateEmployee.serviceMedalVet = "";
            updateEmployee.recentlySeparatedVet = "";
            updateEmployee.otherProtectedVet = "";
            updateEmployee.activeDutyBadgeVet = "";
            updateEmployee.driverLicenseId = "";
            updateEmployee.driverLicenseExpireDate = "";
            updateEmployee.driverState = "";
            updateEmployee.driverLicenseClass = "";
            updateEmployee.preferredLanguage = "";
            updateEmployee.electronic1095C = "";
            updateEmployee.manager="";
            // Both nested structs are created with all of their string fields null.
            updateEmployee.autoPolicy = new AutoPolicy();
            updateEmployee.vehicleDetails = new VehicleDetails();
            updateEmployee.w2ElecForm = "";
            updateEmployee.schoolDistrict = "";
            // A one-element array whose single LocalTax has all five fields null, rather than an
            // empty array.
            updateEmployee.localTax = new LocalTax[1];
            updateEmployee.perfReviewLastDate = "";
            updateEmployee.perfReviewLastRating = "";
            updateEmployee.perfReviewLastTitle = "";
            updateEmployee.perfReviewNextDate = "";
            updateEmployee.compReviewNextDate = "";
            updateEmployee.perfAgreement = false;
            updateEmployee.taxCreditEmp = false;
          
            return updateEmployee;
        }

        /// <summary>
        /// Builds a new-hire import that wraps exactly one employee. Personal, address, phone and
        /// emergency-contact details come from the contractor, while the hire dates come from both
        /// records. DateOfBirth and CommencementDate on the contractor and ContractStartDate on the
        /// contract must all be set, because .Value on each throws when it is null.
        /// </summary>
        internal static NewHireEmployeeImport GetNewHireEmployee(Contract contractDetails,Contractor contractorDetails, string clientID, string sessionId, CodeList codeList, RankList rankList)
        {
            NewHireEmployeeImport newHireEmployeeImport = new NewHireEmployeeImport();
            newHireEmployeeImport.sessionId = sessionId;
            newHireEmployeeImport.clientId = clientID;
            newHireEmployeeImport.translationTable = "";
            newHireEmployeeImport.useGlobalNewHire = false;
            newHireEmployeeImport.ignoreNewHireOptionalFields = true;
            // A one-element array that is filled at the end, after every field of the single
            // employee has been set.
            NewHireEmployee[] newHireEmployees = new NewHireEmployee[1];
            NewHireEmployee newHireEmployee = new NewHireEmployee();

            newHireEmployee.firstName = contractorDetails.GetFieldAsString("Forenames");
            newHireEmployee.lastName = contractorDetails.GetFieldAsString("Surname");
            string middleNames = contractorDetails.GetFieldAsString("MiddleNames");
            // Same rule as in GetUpdateEmployee: "Anne Marie" gives "A", and a null or empty value
            // gives "".
            newHireEmployee.middleInitial = string.IsNullOrEmpty(middleNames) ? "" : middleNames.First().ToString();
            // DateOfBirth must be set; .Value throws on a null SqlDateTime.
            newHireEmployee.birthDate = contractorDetails.GetFieldAsDateTime("DateOfBirth").Value.ToString("yyyy-MM-dd");
            // These fixed codes are sent for every new hire whatever the contractor's record
            // holds: employer, status, type, location, job, pay method and pay group.
            newHireEmployee.employerId = "99";
            newHireEmployee.ethnicCode = "";
            newHireEmployee.maritalStatus = Code.GetDescription(contractorDetails.GetFieldAsInt("MaritalStatusID"));
            newHireEmployee.smoker = "";
            newHireEmployee.addressLine1 = contractorDetails.GetFieldAsString("Address");
            newHireEmployee.addressLine2 = contractorDetails.GetFieldAsString("County");
            newHireEmployee.zipCode = contractorDetails.GetFieldAsString("Postcode");
            newHireEmployee.city = contractorDetails.GetFieldAsString("Town");
            // The state is sent as the code that State.GetCode returns for the stored integer
            // StateID.
            newHireEmployee.stateCode = State.GetCode(contractorDetails.GetFieldAsInt("StateID"));
            newHireEmployee.homePhone = contractorDetails.GetFieldAsString("Telephone");
            newHireEmployee.handicapped = "";
            newHireEmployee.blind = "";
            newHireEmployee.vietnamVeteran = "";
            newHireEmployee.disabledVeteran = "";
            newHireEmployee.gender = Code.GetDescription(contractorDetails.GetFieldAsInt("GenderID"));
            newHireEmployee.emergContactName = contractorDetails.GetFieldAsString("EMName");
            newHireEmployee.emergContactPhone = contractorDetails.GetFieldAsString("EMAddressTel");
            newHireEmployee.emergContactRelation = contractorDetails.GetFieldAsString("EMRelation");
            // The ssn field is filled from the contractor's NINumber field.
            newHireEmployee.ssn = contractorDetails.GetFieldAsString("NINumber");
            newHireEmployee.employeeStatusCode = "A";
            newHireEmployee.employeeTypeCode = "F";
            newHireEmployee.workLocationCode = "2";
            newHireEmployee.jobCode = "Crew";
            // The original hire date comes from the contractor's CommencementDate. The next two
            // dates both come from the contract's ContractStartDate, so they are always equal.
            newHireEmployee.origHireDate = contractorDetails.GetFieldAsDateTime("CommencementDate").Value.ToString("yyyy-MM-dd");
            newHireEmployee.lastHireDate = contractDetails.GetFieldAsDateTime("ContractStartDate").Value.ToString("yyyy-MM-dd");
            newHireEmployee.peoStartDate = contractDetails.GetFieldAsDateTime("ContractStartDate").Value.ToString("yyyy-MM-dd");
            newHireEmployee.employeeNumber = "";
            // The work phone is taken from Telephone2, while homePhone above uses Telephone.
            newHireEmployee.workPhone= contractorDetails.GetFieldAsString("Telephone2");
            newHireEmployee.workPhoneExt= "";
            newHireEmployee.mailAddressLine1= "";
            newHireEmployee.mailAddressLine2 = "";
            newHireEmployee.mailCity = "";
            newHireEmployee.mailState = "";
            newHireEmployee.mailZip = "";
            newHireEmployee.shiftCode = "";
            newHireEmployee.payMethod = "S";
            newHireEmployee.payRate = "";
            newHireEmployee.standardHours = "";
            newHireEmployee.eicFileStatus = "";
            newHireEmployee.fedFileStatus = "";
            newHireEmployee.fedAllowances = "";
            newHireEmployee.fedOverrideAmt = "";
            newHireEmployee.hsFileStatus = "";
            newHireEmployee.hsPrimaryAllowance = "";
            newHireEmployee.hsOverrideAmount = "";
            newHireEmployee.wsFileStatus = "";
            newHireEmployee.wsPrimaryAllowance = "";
            newHireEmployee.wsOverrideAmount = "";
            newHireEmployee.officer = false;
            newHireEmployee.defaultDeptCode = "";
            // Unlike most string fields here, the termination date is left null rather than set to
            // "".
            newHireEmployee.terminateDate= null;
            newHireEmployee.terminateReason= "";
            newHireEmployee.emailAddress = "";
            newHireEmployee.benefitsGroup = "";
            newHireEmployee.userField1= "";
            newHireEmployee.userField2 = "";
            newHireEmployee.userField3 = "";
            newHireEmployee.userField4 = "";
            newHireEmployee.userField5 = "";
            newHireEmployee.zipSuffix = "";
            newHireEmployee.hsAlternateCalc = "";
            newHireEmployee.wsAlternateCalc= "";
            newHireEmployee.flag1099 = "";
            newHireEmployee.payGroup= "Monthly";
            newHireEmployee.defaultDivisionCode = "";
            newHireEmployee.defaultProjectCode = "";
            newHireEmployee.autoPay = "";
            newHireEmployee.autoPayHours = "";
            newHireEmployee.hsExemptAmt = "";
            newHireEmployee.hsSecondaryAllowance = "";
            newHireEmployee.hsSupplementalAmt = "";
            newHireEmployee.wsExemptAmt = "";
            newHireEmployee.wsSecondaryAllowance = "";
            newHireEmployee.wsSupplementalAmt = "";
            newHireEmployee.payPeriod = "";
            newHireEmployee.firstPayPeriodHours = "";
            newHireEmployee.veteran = "";
            newHireEmployee.newlySeparatedVeteran = "";
            newHireEmployee.serviceMedalVeteran = "";
            newHireEmployee.otherProtectedVeteran = "";
            newHireEmployee.activeDutyBadgeVet = "";
            newHireEmployee.i9IdentDocTitle = "";
            newHireEmployee.i9IdentDocId = "";
            newHireEmployee.i9IdentIssueAuth = "";
            // Fields declared as DateTime? are set to null, so they carry no date. The
            // preformatted yyyy-MM-dd values go only into the string date fields.
            newHireEmployee.i9IdentExpireDate = null;
            newHireEmployee.i9EligDocTitle = "";
            newHireEmployee.i9EligDocId = "";
            newHireEmployee.i9EligIssueAuth = "";
            newHireEmployee.i9EligExpireDate = null;
            newHireEmployee.alienRegNumber = "";
            newHireEmployee.ficaExempt = "";
            newHireEmployee.workGroupCode = "";
            newHireEmployee.unionCode = "";
            newHireEmployee.supervisor = "";
            newHireEmployee.benefitThruDate = null;
            newHireEmployee.schoolDistrict = "";
            newHireEmployee.agricultureWorker = "";
            newHireEmployee.mobilePhone = "";
            newHireEmployee.altPayRate1 = "";
            newHireEmployee.altPayRate2 = "";
            newHireEmployee.altPayRate3 = "";
            newHireEmployee.altPayRate4 = "";
            newHireEmployee.altPayRate5 = "";
            newHireEmployee.altPayRate6 = "";
            newHireEmployee.altPayRate7 = "";
            newHireEmployee.altPayRate8 = "";
            newHireEmployee.altPayRate9 = "";
            newHireEmployee.altPayRate10 = "";
            newHireEmployee.newHireReportDate = null;
            newHireEmployee.mailCheckHome = false;
            newHireEmployee.w2AddressLine1 = "";
            newHireEmployee.w2AddressLine2 = "";
            newHireEmployee.w2City = "";
            newHireEmployee.w2State = "";
            newHireEmployee.w2ZipCode = "";
            newHireEmployee.licenseNumber = "";
            newHireEmployee.licenseExpireDate = null;
            newHireEmployee.licenseState = "";
            newHireEmployee.scorpPrincipal = false;
            newHireEmployee.electronicPayStub = false;
            newHireEmployee.electronicW2Form = false;
            newHireEmployee.allocLocation1 = "";
            newHireEmployee.allocLocation2 = "";
            newHireEmployee.allocLocation3 = "";
            newHireEmployee.allocLocation4 = "";
            newHireEmployee.allocLocation5 = "";
            newHireEmployee.allocDivision1 = "";
            newHireEmployee.allocDivision2 = "";
            newHireEmployee.allocDivision3 = "";
            newHireEmployee.allocDivision4 = "";
            newHireEmployee.allocDivision5 = "";
            newHireEmployee.allocDepartment1 = "";
            newHireEmployee.allocDepartment2 = "";
            newHireEmployee.allocDepartment3 = "";
            newHireEmployee.allocDepartment4 = "";
            newHireEmployee.allocDepartment5 = "";
            newHireEmployee.allocProject1 = "";
            newHireEmployee.allocProject2 = "";
            newHireEmployee.allocProject3 = "";
            newHireEmployee.allocProject4 = "";
            newHireEmployee.allocProject5 = "";
            newHireEmployee.allocJob1 = "";
            newHireEmployee.allocJob2 = "";
            newHireEmployee.allocJob3 = "";
            newHireEmployee.allocJob4 = "";
            newHireEmployee.allocJob5 = "";
            newHireEmployee.allocPercent1 = "";
            newHireEmployee.allocPercent2 = "";
            newHireEmployee.allocPercent3 = "";
            newHireEmployee.allocPercent4 = "";
            newHireEmployee.allocPercent5 = "";
            newHireEmployee.onboarding = false;
            newHireEmployee.handbookRecvDate = null;
            newHireEmployee.lastReviewDate = null;
            newHireEmployee.nextReviewDate = null;
            newHireEmployee.nickname = "";
            newHireEmployee.workEmail = "";
            newHireEmployee.benefitEmailOptIn = false;
            newHireEmployee.useAddedI9Values = false;
            newHireEmployee.fedW4File = "";
            newHireEmployee.fedW4Year = "";
            newHireEmployee.fedW5File = "";
            newHireEmployee.fedW5Year = "";
            newHireEmployee.formI9Filed = false;
            newHireEmployee.i9FromOnboard = false;
            newHireEmployee.i9RenewDate = null;
            newHireEmployee.i9Startdate = null;
            newHireEmployee.i9LastName = "";
            newHireEmployee.i9FirstName = "";
            newHireEmployee.i9MiddleName = "";
            newHireEmployee.i9OtherName = "";
            newHireEmployee.i9SocSecNum = "";
            newHireEmployee.i9BirthDate = null;
            newHireEmployee.i9Elig2Document = "";
            newHireEmployee.i9Elig2AuthName = "";
            newHireEmployee.i9Elig2DocNum = "";
            newHireEmployee.i9Elig2DocExpDate = null;
            newHireEmployee.i9Elig3Document = "";
            newHireEmployee.i9Elig3AuthName = "";
            newHireEmployee.i9Elig3DocNum = "";
            newHireEmployee.i9Elig3DocExpDate = null;
            newHireEmployee.citizenStatus = "";
            newHireEmployee.foreignPassportNum = "";
            newHireEmployee.foreignPassportCountry = "";
            newHireEmployee.i94AdmissionNum = "";
            newHireEmployee.alienRegExpDate = null;
            newHireEmployee.nonResAlien = false;
            newHireEmployee.handbookMailDate = null;
            newHireEmployee.handbookReceived= null;
            newHireEmployee.backgroudTestDate = null;
            newHireEmployee.backgroudTestDone = false ;
            newHireEmployee.formC112Signed = false;
            newHireEmployee.overrideCodePA = "";
            newHireEmployee.crossCompanyEid = "";
            newHireEmployee.fedMultipleJobs = false;
            // The dependent, other-income and deduction counts for all three tax sets are int
            // fields and are sent as 0.
            newHireEmployee.fedDependents = 0;
            newHireEmployee.fedOtherIncome = 0;
            newHireEmployee.fedDeductions = 0;
            newHireEmployee.wsMultipleJobs = false;
            newHireEmployee.wsDependents = 0;
            newHireEmployee.wsOtherIncome = 0;
            newHireEmployee.wsDeductions = 0;
            newHireEmployee.hsMultipleJobs = false;
            newHireEmployee.hsDependents = 0;
            newHireEmployee.hsOtherIncome = 0;
            newHireEmployee.hsDeductions = 0;
            newHireEmployee.seniorityDate = "";
            newHireEmployee.everify = false;
            // An empty array rather than null, so the questions list is always present with no
            // entries.
            newHireEmployee.newHireQuestions = new NewHireQuestions[0];
            newHireEmployee.genderDesignation = "";
            newHireEmployee.preferredPronoun = "";
            newHireEmployee.okToRehire = "";
            newHireEmployee.retirementBenefitGroup = "";
            newHireEmployee.preferredLanguage = "";

           
            // NewHireEmployee is a struct, so the array stores a copy; any change to
            // newHireEmployee after this line would not reach the request.
            newHireEmployees[0] = newHireEmployee;
            newHireEmployeeImport.newHireEmployee = newHireEmployees;

            return newHireEmployeeImport;
        }

        /// <summary>
        /// Builds a one-entry timesheet with fixed client, employee, pay, location and position
        /// codes. sessionId is never assigned and stays null.
        /// </summary>
        internal static TimesheetData GetTimesheetData()
        {
            TimesheetData timesheetData = new TimesheetData();
            timesheetData.importId = "";
            TimeData[] timeDatas = new TimeData[1];

            TimeData timeData = new TimeData();
            timeData.clientId = "000100";
            timeData.employeeId = "U00427";
            timeData.payGroup = "Monthly";
            // DateTime.Now includes the time of day, but the format drops it. The charge date is
            // always tomorrow's date by the local clock, even when the method runs just before
            // midnight.
            DateTime today = DateTime.Now;
            today = today.AddDays(1);
            timeData.chargeDate = today.ToString("yyyy-MM-dd");
            timeData.payCode = "Salary";
            // Hours and rate are sent as strings, so "1" and "5" are passed through unparsed.
            timeData.hoursUnits = "1";
            timeData.payRate = "5";
            timeData.locationCode = "2";
            timeData.positionCode = "capt";
            timeData.divisionCode = "";
            timeData.deptCode = "";
            timeData.projectCode = "";
            timeData.transactionId = "20232";         
            timeDatas[0] = timeData;

            timesheetData.timeData = timeDatas;

            return timesheetData;
        }

        /// <summary>
        /// Reads a whole local CSV file into memory and wraps it in a TimesheetUpload with fixed
        /// client, template, user and batch values. The returned struct carries the MemoryStream,
        /// and nothing here disposes it, so whoever consumes fileData owns it.
        /// </summary>
        internal static TimesheetUpload GetTimesheetUpload()
        {
            MemoryStream stream = new MemoryStream();
            using (FileStream fileStream = File.OpenRead("C:\\Users\\SampleUser\\Documents\\PrismImpor.csv"))
            {
                // SetLength grows the stream to the file's size, so GetBuffer returns an array
                // large enough for the file to be read straight into it without a second copy.
                stream.SetLength(fileStream.Length);
                fileStream.Read(stream.GetBuffer(), 0, (int)fileStream.Length);
                stream.Flush();
                fileStream.Close();
                // Leaves the stream at its start, so a reader of fileData sees the file from byte
                // zero.
                stream.Position = 0;
            }
            // The batch list holds a single batch ID, and the template ID names the import layout
            // the uploaded file is expected to follow.
            return new PrismHRTypes.TimesheetUpload { clientId = "000100", templateId = "CELLO", userId="SampleUser", batchList = new string[] { "20233" }, fileData = stream };
        }

        /// <summary>
        /// Builds a payroll batch for one fixed employee, with fixed pay and period dates written
        /// as yyyy-MM-dd strings.
        /// </summary>
        internal static PayrollBatch CreatePayrollData()
        {
            PayrollBatch payrollBatch = new PayrollBatch()
            {
                clientId = "000100",
                description = "test",
                payDate = "2023-10-31",
                batchType = "M",
                employee = new Employee[]
                {
                    new Employee
                    {
                        // The period covers one month while weeksWorked is 1; the two values are
                        // set independently and not derived from each other.
                        employeeId="U00427",
                        periodStart = "2023-10-01",
                        periodEnd = "2023-10-31",
                        weeksWorked = 1,
                        deductPeriod = ""
                    }
                }
            };
            return payrollBatch;

        }

        #endregion
    }
}
