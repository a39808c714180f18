/*
 * Writes one comma-separated payment file for a list of payment records and then passes the IDs of
 * the lines written, grouped by payer account, to SaveBankPayments. The batch overload flattens
 * its batch list and calls the array overload. The file name is built from a template using
 * today's date and the first record's agency reference. A record that fails is reported and
 * skipped, but the other records are still written and saved.
 */
namespace Cello
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Windows.Forms;

    public class BarclaysBusinessMasterBankPaymentExport : BankPaymentExport
    {
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        public const string ERROR_NOBANKACC = "No default bank account specified.";
        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
        public const string ERROR_NOACCNAME = "No bank account name specified.";
        public const string ERROR_NOACCNUM = "No bank account number specified.";
        public const string FILENAME_BANKPAYMENT = "Bank payments - @DATE@SUFFIX@REF.txt";

        public BarclaysBusinessMasterBankPaymentExport()
        {
        }

        /// <summary>
        /// GetExportValues turns the batch list into the same array the overload below takes.
        /// </summary>
        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            return CreateFile(filePath, paymentBatchList.GetExportValues(), TransactionDate, PaymentDate, ref errorList);
        }

        /// <summary>
        /// Returns false if the folder check fails, if the file or save step throws, or if any
        /// single line fails; an empty array returns true before any file is created.
        /// </summary>
        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add("The file path folder for the bank payment file is invalid.");
                return false;
            }
            // Maps each payer account ID to the contractor payment IDs whose lines were written,
            // for SaveBankPayments.
            Dictionary<int, List<int>> ContractorPaymentIDList = new Dictionary<int, List<int>>();
            bool lineFailed = false;
            String FullFilename = string.Empty;
            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                if (ExportValues.Length == 0) { return true; }

                // The date uses the current culture's long date format; the @SUFFIX placeholder is
                // left for AddSuffixIfNeeded.
                FullFilename = FILENAME_BANKPAYMENT;
                FullFilename = FullFilename.Replace("@DATE", DateTime.Today.ToLongDateString());
                FullFilename = filePath + @"\" + FullFilename;
                // Only the first record's agency reference names the file: folder "C:\Out" and
                // reference "ABC" give "C:\Out\Bank payments - <long date>@SUFFIX ABC.txt" before
                // AddSuffixIfNeeded.
                if (!string.IsNullOrEmpty(ExportValues[0].AgencyReference))
                {
                    FullFilename = FullFilename.Replace("@REF", " " + ExportValues[0].AgencyReference);
                }
                else
                {
                    FullFilename = FullFilename.Replace("@REF", "");
                }
                FullFilename = AddSuffixIfNeeded(FullFilename);

                // FileMode.Create replaces any existing file at this path.
                fs = new FileStream(FullFilename, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs);

                foreach (BankPaymentExportValues BPEV in ExportValues)
                {
                    // The payment ID is recorded before its line is built and taken out again if
                    // its line fails, so only written lines reach SaveBankPayments.
                    if (!ContractorPaymentIDList.ContainsKey(BPEV.PayerAccountID))
                    {
                        ContractorPaymentIDList.Add(BPEV.PayerAccountID, new List<int>());
                    }
                    ContractorPaymentIDList[BPEV.PayerAccountID].Add(BPEV.ContractorPaymentID);

                    // A failing record, such as one with a null field reaching Trim, adds an error
                    // and the loop moves on. The method then returns false.
                    try
                    {
                        // Dashes are stripped, so "12-34-56" becomes "123456".
                        string sortCode = BPEV.AccountSortCode.Replace("-", "").Trim();
                        string accountNumber = BPEV.AccountNumber.Trim();
                        string paymentType = "99";
                        // The amount uses the current culture's default number formatting.
                        string amount = BPEV.Nett.ToString();
                        string reference = BPEV.Reference.Trim();
                        if (string.IsNullOrWhiteSpace(reference))
                        {
                            reference = "Payment";
                        }
                        string accountName = BPEV.AccountName.Trim();

                        // Field order is sort code, account name, account number, amount,
                        // reference, the fixed type "99", then "/".
                        var line = Helper.MakeStringFromArray(new[] { sortCode, accountName, accountNumber, amount, reference, paymentType, "/" }, ",");

                        sw.Write(line);
                        sw.Write("\r\n");
                    }
                    catch (Exception ex)
                    {
                        errorList.Add("There was an error exporting the payment details to file.\r\n" + ex.Message);
                        ContractorPaymentIDList[BPEV.PayerAccountID].Remove(BPEV.ContractorPaymentID);
                        lineFailed = true;
                    }
                }
                // Closing the writer flushes the file before SaveBankPayments receives its name.
                sw.Close();
                SaveBankPayments(ContractorPaymentIDList, FullFilename);

            }
            catch (Exception ex)
            {
                // Catches failures in naming, opening or closing the file and in SaveBankPayments;
                // per-line errors are caught inside the loop.
                Log.AddException(ex);
                errorList.Add("There was an error exporting the payment details to file.\r\n" + ex.Message);
                return false;
            }
            finally
            {
                // Closes the stream on every path, including when an exception is thrown before
                // the writer is closed.
                if (fs != null) { fs.Close(); }
            }
            // A file and saved payments can exist even when this returns false.
            return !lineFailed;
        }
    }
}
