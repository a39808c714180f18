/*
 * Builds export pay-rate lines and a bank payment line for an offshore contractor payment, and
 * calculates the payment's salary and net. CreateExportPayRates first calls CalculateGross, which
 * clears the error list, validates global settings, writes Expenses, BankCharge and AdminFee onto
 * the payment and returns InvoiceCost minus VAT. It then splits that gross into basic and holiday
 * hourly rates, checks the basic rate against the minimum wage and adds both pay-rate entries.
 * After that it reads the contract's NI, admin and PAYE figures, resolves the currency and
 * offshore account, and adds a credit payment line. Calculate separately validates the settings
 * and payment fields, then sets salary to Gross and net to Gross plus expenses.
 */
using System;
using System.Data;

namespace Cello
{
    internal class SSScheme : ContractorPaymentScheme
    {
        /// <summary>
        /// Static, so the contractor plural name is read from the global settings once, when the
        /// type is initialised.
        /// </summary>
        private static string ERROR_NOOFFSHOREBANKACCOUNT =
            "One or more of the " + Setting.Global.ContractorNamePlural +
            " have no offshore bank account set please set the offshore bank accounts before processing this allocation.";
            
        private const string ERROR_NITHRESHOLDINVALIDVALUE = " is not valid value for annual NI threshold.";

        public override ContractorPayment.StatusViewTypes PaymentStatus
        {
            get
            {
                return ContractorPayment.StatusViewTypes.Unbatched;
            }
        }
        public SSScheme()
        {

        }

        /// <summary>
        /// Invoke this function to create the fixed line pay rates for the payment.
        /// </summary>
        public override bool CreateExportPayRates(ContractorPayment contractorPayment,
            decimal totalUnits,
            ref StringList errorList)
        {
            try
            {
                // CalculateGross clears errorList and fills it when a setting is invalid, in which
                // case gross is 0. A non-empty list stops the method before any entry is added.
                decimal gross = CalculateGross(contractorPayment, ref errorList);
                if (errorList.Count > 0)
                {
                    return false;
                }
                decimal holPercentage = Setting.Global.GetFieldAsDecimal("HolidayRatePercent");
                // vatPortion holds the holiday share of gross: gross minus gross / (100 +
                // holiday%) * 100. For example, 1120 at 12% gives 1120 - 1000 = 120.
                decimal vatPortion = (gross - ((gross / (holPercentage + 100))) * 100);
                // Spread over totalUnits, for example 120 / 40 = 3 per unit. A totalUnits of zero
                // throws DivideByZeroException, since decimal division by zero throws.
                decimal hourlyHolPortion = vatPortion / totalUnits;
                hourlyHolPortion = Helper.Round(hourlyHolPortion, 5);
                // The basic rate is the non-holiday remainder per unit, (1120 - 120) / 40 = 25,
                // rounded to 5 places like the holiday rate.
                decimal hourlyPortion = (gross - vatPortion) / totalUnits;
                hourlyPortion = Helper.Round(hourlyPortion, 5);

                decimal minRate = Setting.Global.GetFieldAsDecimal(
                    "MinimumWageAmount");
                // Only the basic rate is compared with MinimumWageAmount, and a failure returns
                // before any pay-rate entry exists.
                if (hourlyPortion < minRate)
                {
                    errorList.Add(string.Format(ERROR_HOURLYRATEINVALIDVALUE,
                        hourlyPortion, minRate));
                    return false;
                }

                int basicId = PayrollPayRateList.GetByName("Basic");
                // The entries are added before the bank lookup; when that fails they are removed
                // again, so a later run does not add a second pair.
                contractorPayment.ListOfPayrollPayRatePaymentEntries.Add(contractorPayment.ID, basicId, hourlyPortion, totalUnits);
                int holId = PayrollPayRateList.GetByName("Holiday");
                contractorPayment.ListOfPayrollPayRatePaymentEntries.Add(contractorPayment.ID, holId, hourlyHolPortion, totalUnits);

                // this will recalculate the hours.
                contractorPayment.ListOfPayrollPayRatePaymentEntries.Refresh();


                decimal employerNI = 0;
                decimal employeeNI = 0;
                decimal adminFee = 0;
                bool adminFeeFixed = false;
                decimal paye = 0;
                bool payeFixed = false;
                // Reads the related contract's employer and employee NI, admin fee, PAYE amount,
                // and whether admin and PAYE are fixed amounts rather than percentages.
                using (DataObject obj = new DataObject())
                {
                    obj.AddParameter("@ContractorPaymentID", contractorPayment.GetFieldAsInt("ID"));
                    obj.Open("ContractorPayment_GetRelatedContractByID");
                    employerNI = obj.GetFieldAsDecimal("CalculatedNIer");
                    employeeNI = obj.GetFieldAsDecimal("CalculatedNI");
                    adminFee = obj.GetFieldAsDecimal("AdminFee");
                    adminFeeFixed = obj.GetFieldAsBool("IsAdminFeeFixedValue");
                    paye = obj.GetFieldAsDecimal("PAYEAmount");
                    payeFixed = obj.GetFieldAsBool("PAYEAmountFixedValue");
                }

                // Fixed amounts are turned into percentages of gross so both hold percentages from
                // here on. For example, an admin fee of 56 on 1120 becomes 5.
                if (adminFeeFixed)
                {
                    adminFee = adminFee / gross * 100;
                }
                if (payeFixed)
                {
                    paye = paye / gross * 100;
                }
                contractorPayment.SetFieldValue("AdminFeePercent", adminFee);
                contractorPayment.SetFieldValue("EmployerNI", employerNI);
                contractorPayment.SetFieldValue("EmployeeNI", employeeNI);
                contractorPayment.SetFieldValue("Expenses", contractorPayment.Expenses);

                // A CurrencyID of -1 means none is set; the currency is looked up and stored
                // before the bank query, which filters by it.
                if (contractorPayment.GetFieldAsInt("CurrencyID") == -1)
                {
                    using (DataObject obj = new DataObject())
                    {
                        obj.AddParameter("@ContractorPaymentID", contractorPayment.GetFieldAsInt("ID"));
                        obj.Open("ContractorPayment_GetCurrencyFromID");
                        contractorPayment.SetFieldValue("CurrencyID", obj.GetFieldAsInt("CurrencyID"));
                    }
                }

                int accountId = 0;
                try
                {
                    using (DataObject obj = new DataObject())
                    {
                        obj.AddParameter("@ContractorPaymentID", contractorPayment.GetFieldAsInt("ID"));
                        obj.AddParameter("@CurrencyID", contractorPayment.GetFieldAsInt("CurrencyID"));
                        obj.Open("ContractorPayment_GetOffshoreBank");
                        // No row means the contractor has no offshore account in this currency.
                        if (obj.Count == 0)
                        {
                            UI.ShowErrorDialog(ERROR_NOOFFSHOREBANKACCOUNT);
                            contractorPayment.ListOfPayrollPayRatePaymentEntries.Remove();
                            return false;
                        }
                        accountId = obj.GetFieldAsInt("ID");
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the lookup is logged with its stack trace and reported to the
                    // user as a missing offshore account.
                    Log.AddMessage(ex.Message + ex.StackTrace);
                    UI.ShowErrorDialog(ERROR_NOOFFSHOREBANKACCOUNT);
                    contractorPayment.ListOfPayrollPayRatePaymentEntries.Remove();
                    return false;
                }

                decimal taxPercentage = 0;
                decimal invoiceCostForCalcPurposes = contractorPayment.GetFieldAsDecimal("Gross");
                // Despite the name, this is an amount: the part of gross left after the admin and
                // PAYE percentages, less employer NI. For example, gross 1120 with admin 5 and
                // PAYE 10 gives 11.2 * 85 = 952, and 952 - 50 = 902. It becomes the value of the
                // credit line.
                taxPercentage = (gross / 100) * (100 - (adminFee + paye)) - employerNI;
                gross = gross - employerNI;
                // add the payment line for CREDIT
                using (DataObject obj = new DataObject())
                {
                    int result = 0;
                    obj.AddParameter("@ContractorPaymentID", contractorPayment.GetFieldAsInt("ID"));
                    // The credit line goes to the offshore account with no retained value and is
                    // neither a CHAPS nor a Faster line; the new line ID comes back through the
                    // output parameter.
                    obj.AddParameter("@RetainedValue", 0);
                    obj.AddParameter("@BankAccountID", accountId);
                    obj.AddParameter("@Value", taxPercentage);
                    obj.AddParameter("@CHAPSLine", false);
                    obj.AddParameter("@FasterLine", false);
                    obj.AddParameter("@ID", 0, ParameterDirection.Output);
                    obj.Open("ContractorPaymentLine_Add", ref result);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Returns 0 with messages in errorList when any of EmployerNI, MinimumWageAmount,
        /// HolidayRatePercent or NIThreshold is not a valid decimal of at least 1. Otherwise it
        /// writes Expenses, BankCharge and AdminFee onto the payment and returns InvoiceCost minus
        /// VAT, for example 1344 - 224 = 1120.
        /// </summary>
        public override decimal CalculateGross(ContractorPayment contractorPayment, ref StringList errorList)
        {
            bool errorFound = false;
            string errorString = string.Empty;


            // Check if we have empty fields
            errorList.Clear();

            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("EmployerNI")) ||
                Setting.Global.GetFieldAsDecimal("EmployerNI") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("EmployerNI") +
                              "' is not valid value for employee NI.\r\n");
                errorFound = true;
            }

            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("MinimumWageAmount")) ||
                Setting.Global.GetFieldAsDecimal("MinimumWageAmount") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("MinimumWageAmount") +
                              "' is not valid value for minimum wage amount.\r\n");
                errorFound = true;
            }

            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("HolidayRatePercent")) ||
                Setting.Global.GetFieldAsDecimal("HolidayRatePercent") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("HolidayRatePercent") +
                              "'" + ERROR_HOLRATEINVALIDVALUE + "\r\n");
                errorFound = true;
            }

            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("NIThreshold")) ||
                Setting.Global.GetFieldAsDecimal("NIThreshold") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("NIThreshold") +
                              "'" + ERROR_NITHRESHOLDINVALIDVALUE + "\r\n");
                errorFound = true;
            }

            if (errorFound)
            {
                return 0;
            }

            decimal gross = contractorPayment.GetFieldAsDecimal("InvoiceCost") - contractorPayment.GetFieldAsDecimal("VAT");

            decimal allowableExpenses = contractorPayment.AllowableExpenses;

            // make sure the allowable expenses is updated if the variable is not fixed
            allowableExpenses = contractorPayment.Expenses;

            contractorPayment.SetFieldValue("Expenses", allowableExpenses);

            // Bank charge
            decimal bankCharge = contractorPayment.BankCharge;

            contractorPayment.SetFieldValue("BankCharge", bankCharge);

            // Calculate the admin fee
            decimal adminFee = 0;
            bool calculatedAdminFee = false;
            adminFee = CalculateAdminFee(contractorPayment, ref calculatedAdminFee);

            // AdminFeePercent is only filled with the default from settings when the fee was
            // calculated and the percentage is still -1.
            if (calculatedAdminFee)
            {
                contractorPayment.SetFieldValue("AdminFee", adminFee);
                if (contractorPayment.GetFieldAsDecimal("AdminFeePercent") == decimal.MinusOne)
                {
                    contractorPayment.SetFieldValue("AdminFeePercent",
                                                    Setting.Global.GetFieldAsDecimal("DefaultAdminFeePercent"));
                }
            }
            else
            {
                contractorPayment.SetFieldValue("AdminFee", adminFee);
            }

            // From here on, the bank charge counts as part of the admin fee.
            adminFee = adminFee + bankCharge;


            decimal minusVat = gross - (allowableExpenses + adminFee);

            decimal employeeNI = CalculateNIThreshold(contractorPayment);

            decimal minusNI = minusVat - employeeNI;

            decimal percentage = Setting.Global.GetFieldAsDecimal("EmployerNI") + 100;

            // Employer NI is the part of minusNI above minusNI / (100 + rate) * 100. For example,
            // 1000 at 10% gives 1000 - 909.09 = 90.91.
            decimal employerNI = minusNI - (minusNI / percentage) * 100;

            return contractorPayment.GetFieldAsDecimal("InvoiceCost") - contractorPayment.GetFieldAsDecimal("VAT");
        }

        /// <summary>
        /// Calculates the payment.  This method should be called before saving a payment BUT after validating it. 
        /// </summary>
        public override bool Calculate(ContractorPayment contractorPayment, ref StringList errorList)
        {
            bool errorFound = false;
            string errorString = string.Empty;

            // Check if we have empty fields
            errorList.Clear();

            // Unlike CalculateGross, HolidayRatePercent only has to be a valid decimal here, with
            // no lower bound. The payment's own Gross, InvoiceCost, allowable expenses and bank
            // charge are checked as well.
            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("EmployerNI")) ||
                Setting.Global.GetFieldAsDecimal("EmployerNI") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("EmployerNI") +
                              "' is not valid value for employee NI.\r\n");
                errorFound = true;
            }

            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("NIThreshold")) ||
                Setting.Global.GetFieldAsDecimal("NIThreshold") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("NIThreshold") +
                              "'" + ERROR_NITHRESHOLDINVALIDVALUE + "\r\n");
                errorFound = true;
            }

            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("MinimumWageAmount")) ||
                Setting.Global.GetFieldAsDecimal("MinimumWageAmount") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("MinimumWageAmount") +
                              "' is not valid value for minimum wage amount.\r\n");
                errorFound = true;
            }

            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("HolidayRatePercent")))
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("HolidayRatePercent") +
                              "'" + ERROR_HOLRATEINVALIDVALUE + "\r\n");
                errorFound = true;
            }

            if (!Helper.IsValidDecimal(contractorPayment.GetFieldAsDecimal("Gross")) ||
                contractorPayment.GetFieldAsDecimal("Gross") < 1)
            {
                errorList.Add("'" + contractorPayment.GetFieldAsString("Gross") +
                              "' is not valid value for gross salary portion.\r\n");
                errorFound = true;
            }

            if (!Helper.IsValidDecimal(contractorPayment.GetFieldAsDecimal("InvoiceCost")) ||
                contractorPayment.GetFieldAsDecimal("InvoiceCost") < 1)
            {
                errorList.Add("'" + contractorPayment.GetFieldAsString("InvoiceCost") +
                              "' is not valid value for invoice cost.\r\n");
                errorFound = true;
            }

            // A value of -1 marks allowable expenses or bank charge as not set, and either case
            // fails validation.
            if (!Helper.IsValidDecimal(contractorPayment.AllowableExpenses) ||
                contractorPayment.AllowableExpenses == decimal.MinusOne)
            {
                errorList.Add("'" + contractorPayment.AllowableExpenses.ToString() +
                              "' is not valid value for allowable expenses.\r\n");
                errorFound = true;
            }

            if (!Helper.IsValidDecimal(contractorPayment.BankCharge) ||
                contractorPayment.BankCharge == decimal.MinusOne)
            {
                errorList.Add("'" + contractorPayment.BankCharge.ToString() +
                              "' is not valid value for bank charge.\r\n");
                errorFound = true;
            }

            // On any failure, no result field is written and Status is left unchanged.
            if (errorFound)
            {
                return false;
            }

            // Retrieve all values necessary to perform the calculations
            decimal invoiceCost = contractorPayment.GetFieldAsDecimal("InvoiceCost");
            decimal gross = contractorPayment.GetFieldAsDecimal("Gross");
            decimal allowableExpenses = contractorPayment.Expenses;
            decimal employeeNI = contractorPayment.GetFieldAsDecimal("EmployeeNI");
            decimal tax = contractorPayment.GetFieldAsDecimal("Tax");

            // Salary is Gross as it stands, with no tax or NI deducted.
            decimal salary = gross;


            contractorPayment.SetFieldValue("TotalSalary", salary);

            // Default value for Dividend
            contractorPayment.SetFieldValue("TotalDividend", decimal.Zero);

            // No tax credits in Malta payments
            contractorPayment.SetFieldValue("TaxCreditPercent", decimal.Zero); // Tax on employer NI
            contractorPayment.SetFieldValue("TaxCredit", decimal.Zero);
            // Net is salary plus Expenses, for example 1000 + 80 = 1080. Status becomes Calculated
            // once Net is written.
            decimal net = (salary + allowableExpenses);
            contractorPayment.SetFieldValue("Net", net);
            contractorPayment.SetFieldValue("Status", (int)ContractorPayment.StatusViewTypes.Calculated);
            return true;
        }

        /// <summary>
        /// Exports the payment to a pdf/excel/word file
        /// </summary>
        public override bool ExportToFile(ContractorPayment contractorPayment,
                                          string fileName,
                                          Report.ReportExportTypes exportType,
                                          ref StringList errorList)
        {
            // Exports using the same OffshorePayslip report as printing does.
            return ExportToFile(contractorPayment, new OffshorePayslip(contractorPayment.ID), fileName, exportType, ref errorList);
        }

        /// <summary>
        /// Print the payslip
        /// </summary>
        public override bool PrintPayslip(ContractorPayment contractorPayment,
                                          string printerName,
                                          bool preview,
                                          ref StringList errorList)
        {
            return PrintPayslip(contractorPayment, new OffshorePayslip(contractorPayment.ID), printerName, preview, ref errorList);
        }

        /// <summary>
        /// Names the report file that this scheme's payslip uses.
        /// </summary>
        public override string GetReportName()
        {
            return "OffshorePayslip.rpt";
        }
    }
}
