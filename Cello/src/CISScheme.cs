/*
 * Works out a CIS contractor's payment figures from global settings and the payment's own fields.
 * CalculateGross checks four settings, takes invoice cost less VAT, removes expenses, admin fee,
 * bank charge and the employer NI share above the NI threshold, and returns the gross; it also
 * writes expenses, bank charge and admin fee back to the payment. Calculate then uses the stored
 * Gross, EmployeeNI and Tax to set salary, net and deduction percentage, with dividend and tax
 * credit fields forced to zero. Payslips print with the umbrella payslip and report.
 */
#region Imports


#endregion

namespace Cello
{
    /// <summary>To calculate the salary for the given contractor payment ID using the UmbrellaScheme.
    ///
    /// A class for calculating synthetic salaries based on the percentage of the invoice
    /// </summary>

    class CISScheme : ContractorPaymentScheme
    {
        /// <summary>
        /// Appended after the quoted setting value, so the message reads like "'0' is not valid
        /// value for annual NI threshold."
        /// </summary>
        const string ERROR_NITHRESHOLDINVALIDVALUE = " is not valid value for annual NI threshold.";

        public CISScheme()
            : base()
        { }

        /// <summary>
        /// Returns the gross salary portion, or 0 when any of the EmployerNI, MinimumWageAmount,
        /// HolidayRatePercent or NIThreshold settings fails validation or is below 1; all failing
        /// settings are reported in errorList, not just the first.
        /// </summary>
        public override decimal CalculateGross(ContractorPayment contractorPayment, ref StringList errorList)
        {
            bool invalidValueExist = false;
            // The list is emptied first, so callers see only this call's errors.
            errorList.Clear();

            //Add checking these variables: employer NI, 
            if (
                !Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("EmployerNI"))
                || Setting.Global.GetFieldAsDecimal("EmployerNI") < 1
                )
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("EmployerNI") + "' is not valid value for employee NI.\r\n");
                invalidValueExist = true;
            }

            if (
                !Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("MinimumWageAmount"))
                || Setting.Global.GetFieldAsDecimal("MinimumWageAmount") < 1
                )
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("MinimumWageAmount") + "' is not valid value for minimum wage amount.\r\n");
                invalidValueExist = true;
            }

            if (
                !Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("HolidayRatePercent"))
                || Setting.Global.GetFieldAsDecimal("HolidayRatePercent") < 1
                )
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("HolidayRatePercent") + "'" + ERROR_HOLRATEINVALIDVALUE + "\r\n");
                invalidValueExist = true;
            }

            if (
                !Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("NIThreshold"))
                || Setting.Global.GetFieldAsDecimal("NIThreshold") < 1
                )
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("NIThreshold") + "'" + ERROR_NITHRESHOLDINVALIDVALUE + "\r\n");
                invalidValueExist = true;
            }

            // Nothing is written to the payment when settings are invalid, because the field
            // updates below come after this return.
            if (invalidValueExist)
                return 0M;


            decimal budgetAmount = contractorPayment.GetFieldAsDecimal("InvoiceCost") - contractorPayment.GetFieldAsDecimal("VAT");
            decimal expenses = contractorPayment.AllowableExpenses;
            contractorPayment.SetFieldValue("Expenses", expenses);
            decimal bankCharges = contractorPayment.BankCharge;
            contractorPayment.SetFieldValue("BankCharge", bankCharges);

            //Calculate admin fee which is defined as a rate here
            decimal adminFee = 0;
            bool isAppliedAdminFeePercentage = false;
            // The flag returned by reference tells whether the fee was worked out as a percentage;
            // the same adminFee value goes to AdminFeePercent in that case, otherwise
            // AdminFeePercent is zero.
            adminFee = CalculateAdminFee(contractorPayment, ref isAppliedAdminFeePercentage);

            if (isAppliedAdminFeePercentage)
            {
                contractorPayment.SetFieldValue("AdminFeePercent", adminFee);
            }
            else
            {
                contractorPayment.SetFieldValue("AdminFeePercent", decimal.Zero);
            }
            // AdminFee is stored before the bank charge is added on the next line, so the stored
            // fee excludes the bank charge while the deductions below include it.
            contractorPayment.SetFieldValue("AdminFee", adminFee);
            adminFee = adminFee + bankCharges;

            //Calculate NI Threshold
            //Default formula as UmbrellaScheme
            decimal totalDeductableAmounts = budgetAmount - (expenses + adminFee) - CalculateNIThreshold(contractorPayment);
            // Turns the employer NI percentage into a divisor so the next line splits out the
            // employer NI already contained in the amount: cost = T × NI / (100 + NI).
            decimal employerRate = Setting.Global.GetFieldAsDecimal("EmployerNI") + 100;
            decimal costAfterCompanyNIC = totalDeductableAmounts - ((totalDeductableAmounts / employerRate) * 100);

            // Worked example: InvoiceCost 1200 and VAT 200 give budget 1000; expenses 50, admin
            // fee 30 plus bank charge 20 give 100; with an NI threshold of 100, T = 800; at
            // EmployerNI 25, 800 / 125 × 100 = 640, so the NI cost is 160 and the gross returned
            // is 1000 − 100 − 160 = 740.
            return contractorPayment.GetFieldAsDecimal("InvoiceCost") - contractorPayment.GetFieldAsDecimal("VAT") - (expenses + adminFee) - costAfterCompanyNIC;
        }

        /// <summary>
        /// Validates settings and payment fields, returning false with every problem listed in
        /// errorList; otherwise fills in the salary, net and deduction fields and returns true.
        /// </summary>
        public override bool Calculate(ContractorPayment contractorPayment, ref StringList errorList)
        {
            bool invalidValueExist = false;
            errorList.Clear();

            //Add checking these variables: employer NI, 
            if (
                !Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("EmployerNI"))
                || Setting.Global.GetFieldAsDecimal("EmployerNI") < 1
                )
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("EmployerNI") + "' is not valid value for employee NI.\r\n");
                invalidValueExist = true;
            }

            if (
                !Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("NIThreshold"))
                || Setting.Global.GetFieldAsDecimal("NIThreshold") < 1
              )
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("NIThreshold") + "'" + ERROR_NITHRESHOLDINVALIDVALUE + "\r\n");
                invalidValueExist = true;
            }

            if (
                !Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("MinimumWageAmount"))
                || Setting.Global.GetFieldAsDecimal("MinimumWageAmount") < 1
                )
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("MinimumWageAmount") + "' is not valid value for minimum wage amount.\r\n");
                invalidValueExist = true;
            }

            if (
                !Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("HolidayRatePercent"))
                || Setting.Global.GetFieldAsDecimal("HolidayRatePercent") < 1
                )
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("HolidayRatePercent") + "'" + ERROR_HOLRATEINVALIDVALUE + "\r\n");
                invalidValueExist = true;
            }

            if (
                !Helper.IsValidDecimal(contractorPayment.GetFieldAsDecimal("Gross"))
                || contractorPayment.GetFieldAsDecimal("Gross") < 1
                )
            {
                errorList.Add("'" + contractorPayment.GetFieldAsString("Gross") + "' is not valid value for gross salary portion.\r\n");
                invalidValueExist = true;
            }

            if (
                !Helper.IsValidDecimal(contractorPayment.GetFieldAsDecimal("InvoiceCost"))
                || contractorPayment.GetFieldAsDecimal("InvoiceCost") < 1
                )
            {
                errorList.Add("'" + contractorPayment.GetFieldAsString("InvoiceCost") + "' is not valid value for invoice cost.\r\n");
                invalidValueExist = true;
            }
            // A value of -1 for expenses or bank charge is treated as invalid here, so zero is
            // still accepted.
            if (
                !Helper.IsValidDecimal(contractorPayment.AllowableExpenses)
                || contractorPayment.AllowableExpenses == -1
                )
            {
                errorList.Add("'" + contractorPayment.AllowableExpenses.ToString() + "' is not valid value for allowable expenses.\r\n");
                invalidValueExist = true;
            }

            if (
                !Helper.IsValidDecimal(contractorPayment.BankCharge)
                || contractorPayment.BankCharge == -1
                )
            {
                errorList.Add("'" + contractorPayment.BankCharge.ToString() + "' is not valid value for bank charge.\r\n");
                invalidValueExist = true;
            }


            // No field is changed on failure, since all SetFieldValue calls follow this return.
            if (invalidValueExist)
                return false;

            decimal invoiceCost = contractorPayment.GetFieldAsDecimal("InvoiceCost");

            //Calculate Gross
            decimal grossPortion = contractorPayment.GetFieldAsDecimal("Gross");

            decimal expensesPortion = contractorPayment.AllowableExpenses;

            // EmployeeNI and Tax are read, not calculated, so they must already be set on the
            // payment before this method runs.
            decimal employeeNI = contractorPayment.GetFieldAsDecimal("EmployeeNI");
            decimal tax = contractorPayment.GetFieldAsDecimal("Tax");

            decimal totalSalary = grossPortion - (employeeNI + tax);
            contractorPayment.SetFieldValue("TotalSalary", totalSalary);

            //It should be 0
            contractorPayment.SetFieldValue("TotalDividend", 0M);

            contractorPayment.SetFieldValue("TaxCreditPercent", 0M);
            contractorPayment.SetFieldValue("TaxCredit", 0M);

            // Expenses are added back on top of the take-home salary to give the amount actually
            // paid out.
            decimal net = totalSalary + expensesPortion;
            contractorPayment.SetFieldValue("Net", totalSalary + expensesPortion);

            //Set up so called Total Deduction (%), the value currently is IR>NI>Gross.
            decimal totalDeductionPercent = (1 - (net / invoiceCost)) * 100;
            totalDeductionPercent = Helper.Round(totalDeductionPercent, 2);
            contractorPayment.SetFieldValue("TotalDeductionPercent", totalDeductionPercent);

            return true;
        }

        public override bool PrintPayslip(ContractorPayment contractorPayment, string printerName, bool preview, ref StringList errorList)
        {
            // Builds an UmbrellaPayslip for this payment's ID and passes it to the base overload
            // that does the printing or preview.
            return PrintPayslip(
                contractorPayment,
                new UmbrellaPayslip(contractorPayment.ID),
                printerName,
                preview,
                ref errorList
                );
        }
                
        /// <summary>
        /// Uses the same umbrella payslip report file as the payslip object built in PrintPayslip.
        /// </summary>
        public override string GetReportName()
        {
            return "UmbrellaPayslip.rpt";
        }
    }
}
