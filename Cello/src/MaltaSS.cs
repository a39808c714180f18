/*
 * Validates and calculates a contractor payment under a Malta social security scheme, and prints
 * or exports its payslip. Calculate checks the Gross and InvoiceCost fields, then writes salary,
 * net, the zeroed dividend and tax-credit fields and a deduction percentage back onto the payment.
 * It takes the social security amounts from the payment's timesheet and uses the agency's
 * EmployerSS100 flag to decide whether employee social security comes off net. Export, print and
 * XML save all build an OffshorePayslip from the payment ID.
 */
using System;

namespace Cello
{
    internal class MaltaSS : ContractorPaymentScheme
    {
        private const string ERROR_NITHRESHOLDINVALIDVALUE = " is not valid value for annual NI threshold.";

        /// <summary>
        /// Payments under this scheme report the Unbatched status view.
        /// </summary>
        public override ContractorPayment.StatusViewTypes PaymentStatus
        {
            get
            {
                return ContractorPayment.StatusViewTypes.Unbatched;
            }
        }
        public MaltaSS()
        {

        }

        /// <summary>
        /// Gross validation always passes here; Calculate runs its own checks on Gross and
        /// InvoiceCost.
        /// </summary>
        protected override bool ValidateGross(ref StringList errorList)
        {
            return true;
        }

        /// <summary>
        /// Calculates the payment.  This method should be called before saving a payment BUT after validating it. 
        /// </summary>
        public override bool Calculate(ContractorPayment contractorPayment, ref StringList errorList)
        {
            bool errorFound = false;
            string errorString = string.Empty;

            decimal vat = contractorPayment.GetFieldAsDecimal("VAT");


            // Check if we have empty fields
            errorList.Clear();

            // Each field must be a valid decimal of at least 1. Every failure adds its own
            // message, so all problems are reported together, and the method returns false before
            // any field is written.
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

            if (errorFound)
            {
                return false;
            }

            // Retrieve all values necessary to perform the calculations
            decimal gross = contractorPayment.GetFieldAsDecimal("InvoiceCost");
            // gross holds InvoiceCost and compGross holds the Gross field; the displayed
            // percentage divides by InvoiceCost.
            decimal compGross = contractorPayment.GetFieldAsDecimal("Gross");
            decimal expenses = contractorPayment.AllowableExpenses;
            decimal tax = contractorPayment.GetFieldAsDecimal("Tax");
            decimal bankCharge = contractorPayment.GetFieldAsDecimal("BankCharge");

            // Calculate the admin fee
            decimal adminFee = 0;
            bool calculatedAdminFee = true;
            // The admin fee is used only in the displayed percentage below and is not taken off
            // net.
            adminFee = CalculateAdminFee(contractorPayment, ref calculatedAdminFee);
            contractorPayment.SetFieldValue("AdminExemptDeductions", contractorPayment.GetValueForAdminFeeDeductions());

            // For example, Gross 2000 and Tax 300 give a salary of 1700.
            decimal salary = (compGross) - tax;
            contractorPayment.SetFieldValue("TotalSalary", salary);

            // Default value for Dividend
            contractorPayment.SetFieldValue("TotalDividend", decimal.Zero);

            // No tax credits in Malta payments
            contractorPayment.SetFieldValue("TaxCreditPercent", decimal.Zero); // Tax on employer NI
            contractorPayment.SetFieldValue("TaxCredit", decimal.Zero);
            // Net starts as salary plus allowable expenses, for example 1700 + 100 = 1800.
            decimal net = (salary + expenses);

            // The Timesheet and Agency objects are disposed by their using blocks once the social
            // security values are read.
            using (Timesheet t = new Timesheet(contractorPayment.GetFieldAsInt("TimesheetID")))
            {
                contractorPayment.SetFieldValue("EmployeeNI", t.GetFieldAsDecimal("EmployeeSS"));
                contractorPayment.SetFieldValue("EmployerNI", t.GetFieldAsDecimal("EmployerSS"));

                using (Agency a = contractorPayment.GetAgency())
                {
                    // When EmployerSS100 is false, the timesheet's EmployeeSS comes off net (1800
                    // - 50 = 1750); when true, net is left as it is.
                    if (!a.GetFieldAsBool("EmployerSS100"))
                    {
                        net -= t.GetFieldAsDecimal("EmployeeSS");
                    }
                }
            }

            contractorPayment.SetFieldValue("Net", net);

            // percentage shown on the display
            decimal percentage = (bankCharge + expenses) / gross * 100 +
                                (net != 0 ? (adminFee / net) * 100 : 0);
            percentage = Helper.Round(percentage, 2);
            contractorPayment.SetFieldValue("TotalDeductionPercent", percentage);

            // Status becomes Calculated only after every result field has been written.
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
            return ExportToFile(contractorPayment, new OffshorePayslip(contractorPayment.ID), fileName, exportType, ref errorList);
        }

        /// <summary>
        /// Returns false when the report fails to load or throws. The report is disposed in the
        /// finally block on every path, including the return from the catch.
        /// </summary>
        public bool SaveAsXML(ContractorPayment contractorPayment,
                              string fileName, ref StringList errorList)
        {
            bool error = false;
            OffshorePayslip report = null;
            try
            {
                report = new OffshorePayslip(contractorPayment.ID);

                if (report.Load(errorList))
                {
                    report.SaveAsXML(fileName, ref errorList);
                }
                else
                {
                    error = true;
                }
            }
            catch (Exception ex)
            {
                error = true;
                errorList.Add(ex.Message);
                return false;
            }
            finally
            {
                if (report != null)
                {
                    report.Dispose();
                }
            }

            return !error;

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
