/*
 * Configures MT103Base for a SEPA variant and delegates to it: SEPA-prefixed file names, a
 * /REC/SCT instruction line per block, no beneficiary address rows, and field 50A holding the
 * payer account number without the sort code.
 */
using System;
using System.Windows.Forms;
using Cello.Helpers;
namespace Cello
{
    public class BarclaysMT103BankPaymentExport : MT103Base
    {
        public BarclaysMT103BankPaymentExport()
        {
        }

        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            return this.CreateFile(filePath, paymentBatchList.GetExportValues(), TransactionDate, PaymentDate, ref errorList);

        }

        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            if (ExportValues.Length == 0)
            {
                return true;
            }

            // These are instance fields, so the values stay set on this object after the call. An
            // empty array returns earlier and never reaches the base's custom-format check.
            FILENAME_BANKPAYMENT = "SEPA @DATE@SUFFIX@REF.txt";
            this.paymentInstructions = ":72:/REC/SCT";
            this.IncludeAddress = false;
            this.IncludePayerSortCode = false;
            return base.CreateFile(filePath, ExportValues,TransactionDate, PaymentDate, ref errorList);
        }

    }
}
