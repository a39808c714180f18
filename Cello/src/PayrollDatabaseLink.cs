using System;
using System.Data.OleDb;

using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Abstract base class for interfacing with external payroll systems
    /// </summary>
    public abstract class PayrollDatabaseLink

    {
        public const String ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the export file is invalid.";
        /// <summary>
        /// An instance field rather than a const, because the text is built from the agency name
        /// setting each time a link is created.
        /// </summary>
        public String ERROR_NOAGENCYINVOICESTOBEPAID = "No " + Setting.Global.AgencyNameSingular + " invoices have been selected to be paid.";

        // Methods
        public abstract StringList GetListOfPayrollDatabaseNames();
        /// <summary>
        /// filePath is passed by reference so the implementation can hand back the path it actually
        /// wrote. Errors are added to errorList rather than thrown.
        /// </summary>
        public abstract bool ExportPaymentDetails(ref string filePath, ref StringList errorList);
        public abstract bool ImportPaymentDetails(ref StringList errorList);
        public abstract bool SetDefaultPayrollDatabase(int IDOfContractor);
        public abstract int GetCurrenntPayrollPeriodForContractor(ref StringList errorList, string contractorReference);

        public abstract bool RunPayrollApplication();

    }

    /// <summary>
    /// Static factory for creating payroll links.
    /// </summary>
    public static class PayrollDatabaseLinkFactory
    {
        //------------------------------------------------------------------------------
        /// <summary>
        /// Creates an instance of the <see cref="PayrollDatabaseLink"/> class for the payroll system set in the global settings.
        /// </summary>
        /// <param name="contractorPayment">The contractor payment the link works on</param>
        /// <returns>An instance of the <see cref="PayrollDatabaseLink"/> class, or null if no payroll system is matched.</returns>
        public static PayrollDatabaseLink GetClass(ContractorPayment contractorPayment)
        {
            // Only the "ACCESS" code maps to a link, and the compare is case-sensitive.
            if (Setting.Global.GetFieldAsString("PayrollAppCode") == "ACCESS")
            {
                return new AccessPayrollDatabaseLink(contractorPayment);
            }
            else
            {
                // Any other or empty code gives null, so callers must check for null before using
                // the link.
                return null;
            }
        }
    }
}
