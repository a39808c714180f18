/*
 * Works out umbrella-contractor pay figures for a ContractorPayment record and hands its payslip
 * to the shared printing code. CalculateGross checks global settings and gets the gross salary
 * left after expenses, fees and employer NI are taken from the net invoice. It also writes the
 * expense, bank charge and admin fee fields. Calculate then checks that gross and the deductions,
 * read back from the record, are valid and writes salary, net and deduction-percent fields. Both
 * methods clear the caller's error list first and fill it with one line per bad value.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

using System.Windows.Forms.DataVisualization.Charting;
using System.Configuration;

using Janus.Data;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using System.Drawing.Printing;

namespace Cello
{
    class UmbrellaScheme : ContractorPaymentScheme
    {
        /// <summary>
        /// Added after the quoted setting value, so a message reads like 'x' followed by this text.
        /// </summary>
        const string ERROR_NITHRESHOLDINVALIDVALUE = " is not valid value for annual NI threshold.";
        public UmbrellaScheme()
        {
            
        }

        /// <summary>
        /// Returns 0 when any global setting fails validation, with messages left in errorList.
        /// Otherwise it also writes the Expenses, BankCharge, AdminFeePercent and AdminFee fields
        /// on the payment as a side effect.
        /// </summary>
        public override decimal CalculateGross(ContractorPayment contractorPayment, ref StringList errorList)
        {
            bool hasError = false;
            string sSettingErrorMessage = string.Empty;
            errorList.Clear();
            // Each setting must parse as a decimal and be at least 1, so zero or fractional values
            // below 1 are rejected.
            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("EmployerNI")) || Setting.Global.GetFieldAsDecimal("EmployerNI") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("EmployerNI") + "' is not valid value for employee NI.\r\n");
                hasError = true;
            }
            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("MinimumWageAmount")) || Setting.Global.GetFieldAsDecimal("MinimumWageAmount") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("MinimumWageAmount") + "' is not valid value for minimum wage amount.\r\n");
                hasError = true;
            }
            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("HolidayRatePercent")) || Setting.Global.GetFieldAsDecimal("HolidayRatePercent") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("HolidayRatePercent") + "'" + ERROR_HOLRATEINVALIDVALUE + "\r\n");
                hasError = true;
            }
            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("NIThreshold")) || Setting.Global.GetFieldAsDecimal("NIThreshold") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("NIThreshold") + "'" + ERROR_NITHRESHOLDINVALIDVALUE + "\r\n");
                hasError = true;
            }
            // All four settings are checked before returning, so the caller sees every bad setting
            // at once.
            if (hasError)
                return 0;

            decimal invoiceNet = contractorPayment.GetFieldAsDecimal("InvoiceCost") - contractorPayment.GetFieldAsDecimal("VAT");
            decimal allowableExpenses = contractorPayment.AllowableExpenses;
            contractorPayment.SetFieldValue("Expenses", allowableExpenses);
            decimal bankCharge = contractorPayment.BankCharge;
            contractorPayment.SetFieldValue("BankCharge", bankCharge);

            decimal dAdminFeePercent = 0;
            bool isPercent = false;
            // CalculateAdminFee reports through isPercent whether its result came from a
            // percentage rule.
            dAdminFeePercent = CalculateAdminFee(contractorPayment, ref isPercent);

            // AdminFeePercent gets the same returned value only in the percentage case, otherwise
            // 0, while AdminFee always gets it.
            if (isPercent)
                contractorPayment.SetFieldValue("AdminFeePercent", dAdminFeePercent);
            else
                contractorPayment.SetFieldValue("AdminFeePercent", 0);
            contractorPayment.SetFieldValue("AdminFee", dAdminFeePercent);
            // From here the variable holds admin fee plus bank charge, and both deduction lines
            // below use this sum.
            dAdminFeePercent += bankCharge;


            decimal grossAmount = invoiceNet - (allowableExpenses + dAdminFeePercent);
            // The NI threshold amount lowers only the base used to extract employer NI. It is not
            // subtracted again from the returned figure.
            decimal totalNI = CalculateNIThreshold(contractorPayment);

            grossAmount = grossAmount - totalNI;

            decimal nI = Setting.Global.GetFieldAsDecimal("EmployerNI") + 100;
            // Treats grossAmount as salary plus employer NI and takes out the NI part. For
            // example, with EmployerNI 12.5, nI is 112.5 and a base of 900 gives 900 - 800 = 100.
            decimal employerNIAmount = grossAmount - ((grossAmount / nI) * 100);

            // Continuing the example, invoice net 1000 less expenses and fees of 80 less employer
            // NI of 100 returns 820.
            return contractorPayment.GetFieldAsDecimal("InvoiceCost") - contractorPayment.GetFieldAsDecimal("VAT") - (allowableExpenses + dAdminFeePercent) -  employerNIAmount;
        }

        /// <summary>
        /// Returns false without writing any field when validation fails. EmployeeNI and Tax are
        /// read as already stored on the payment, not computed here.
        /// </summary>
        public override bool Calculate(ContractorPayment contractorPayment, ref StringList errorList)
        {
            bool hasError = false;
            string sSettingErrorMessage = string.Empty;
            errorList.Clear();


            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("EmployerNI")) || Setting.Global.GetFieldAsDecimal("EmployerNI") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("EmployerNI") + "' is not valid value for employee NI.\r\n");
                hasError = true;
            }
            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("NIThreshold")) || Setting.Global.GetFieldAsDecimal("NIThreshold") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("NIThreshold") + "'" + ERROR_NITHRESHOLDINVALIDVALUE + "\r\n");
                hasError = true;
            }
            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("MinimumWageAmount")) || Setting.Global.GetFieldAsDecimal("MinimumWageAmount") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("MinimumWageAmount") + "' is not valid value for minimum wage amount.\r\n");
                hasError = true;
            }
            if (!Helper.IsValidDecimal(Setting.Global.GetFieldAsDecimal("HolidayRatePercent")) || Setting.Global.GetFieldAsDecimal("HolidayRatePercent") < 1)
            {
                errorList.Add("'" + Setting.Global.GetFieldAsString("HolidayRatePercent") + "'" + ERROR_HOLRATEINVALIDVALUE + "\r\n");
                hasError = true;
            }


            // Gross and InvoiceCost must be at least 1, which also keeps the division by invoice
            // cost below away from zero.
            if (!Helper.IsValidDecimal(contractorPayment.GetFieldAsDecimal("Gross")) || contractorPayment.GetFieldAsDecimal("Gross") < 1)
            {
                errorList.Add("'" + contractorPayment.GetFieldAsString("Gross") + "' is not valid value for gross salary portion.\r\n");
                hasError = true;
            }

            if (!Helper.IsValidDecimal(contractorPayment.GetFieldAsDecimal("InvoiceCost")) || contractorPayment.GetFieldAsDecimal("InvoiceCost") < 1)
            {
                errorList.Add("'" + contractorPayment.GetFieldAsString("InvoiceCost") + "' is not valid value for invoice cost.\r\n");
                hasError = true;
            }

            // Allowable expenses and bank charge are rejected only when invalid or exactly -1, so
            // zero and other negative values pass.
            if (!Helper.IsValidDecimal(contractorPayment.AllowableExpenses) || contractorPayment.AllowableExpenses == -1)
            {
                errorList.Add("'" + contractorPayment.AllowableExpenses.ToString() + "' is not valid value for allowable expenses.\r\n");
                hasError = true;
            }
            if (!Helper.IsValidDecimal(contractorPayment.BankCharge) || contractorPayment.BankCharge == -1)
            {
                errorList.Add("'" + contractorPayment.BankCharge.ToString() + "' is not valid value for bank charge.\r\n");
                hasError = true;
            }
            if (hasError)
                return false;

            decimal invoiceCost = contractorPayment.GetFieldAsDecimal("InvoiceCost");
            decimal gros = contractorPayment.GetFieldAsDecimal("Gross");            
            decimal allowableExpenses = contractorPayment.AllowableExpenses;
            
            decimal employeeNI = contractorPayment.GetFieldAsDecimal("EmployeeNI");
            decimal tax = contractorPayment.GetFieldAsDecimal("Tax");


            decimal totalSalary = gros - (employeeNI + tax);
            contractorPayment.SetFieldValue("TotalSalary", totalSalary);
            // The umbrella scheme pays no dividend or tax credit, so these fields are zeroed on
            // every successful run.
            contractorPayment.SetFieldValue("TotalDividend", 0);
            contractorPayment.SetFieldValue("TaxCreditPercent", 0);
            contractorPayment.SetFieldValue("TaxCredit", 0);


            decimal net = totalSalary + allowableExpenses;
            contractorPayment.SetFieldValue("Net", totalSalary + allowableExpenses);


            // Share of the invoice not reaching the contractor. For example, net 750 on an invoice
            // cost of 1000 gives (1 - 0.75) * 100 = 25.
            decimal totalDeductionPercent = (1 - (net / invoiceCost)) * 100;
            totalDeductionPercent = Helper.Round(totalDeductionPercent, 2);
            contractorPayment.SetFieldValue("TotalDeductionPercent", totalDeductionPercent);          

            return true;


        }



        public override bool PrintPayslip(ContractorPayment contractorPayment, string printerName, bool preview, ref StringList errorList)
        {           
            // Builds the umbrella payslip from the payment's ID and passes it to the base
            // overload, which does the printing or preview.
            return base.PrintPayslip(contractorPayment, new UmbrellaPayslip(contractorPayment.ID), printerName, preview, ref errorList);
        }
        public override string GetReportName()
        {
            // Report file used for this scheme's payslip.
            return "UmbrellaPayslip.rpt";
        }


    }
}
