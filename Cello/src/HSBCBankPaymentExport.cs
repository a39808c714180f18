/*
 * Writes HSBC payment files from prepared export values. HSBCBankPaymentExport writes a fixed
 * heading and then one tagged block per entry. It files each entry's payment ID under its payer
 * bank account, and once the writer is closed it passes that map and the file path to
 * SaveBankPayments. HSBCMT103BankPaymentExport sets the inherited paymentInstructions field and
 * hands the work to MT103Base. Its batch-list overload first turns the batch into export values
 * with GetExportValues.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Cello
{
    /// <summary>
    /// Writes an HSBC SWIFT-style text file, one tagged block per payment ending in a "-" line.
    /// </summary>
    public class HSBCBankPaymentExport : BankPaymentExport
    {
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        public const string ERROR_NOBANKACC = "No default bank account specified.";
        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
        public const string ERROR_NOACCNAME = "No bank account name specified.";
        public const string ERROR_NOACCNUM = "No bank account number specified.";
        public const string FILENAME_BANKPAYMENT = "HSBC @DATE@SUFFIX.txt";

        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Neither TransactionDate nor the passed-in dates other than PaymentDate are read here.
        /// The value date in each block comes from the PaymentDate argument, not from each entry's
        /// own dates.
        /// </summary>
        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }
            Dictionary<int, List<int>> ContractorPaymentIDsPerPayerBankAccount = new Dictionary<int, List<int>>();
            string str = string.Empty;
            FileStream fs = null;
            StreamWriter streamWriter = null;

            try
            {
                // An empty array returns true without creating a file. The finally block still
                // runs and skips the close because fs is still null.
                if (ExportValues.Length == 0)
                {
                    return true;
                }


                str = FILENAME_BANKPAYMENT;
                str = str.Replace("@DATE", System.DateTime.Today.ToLongDateString());
                str = filePath + @"\" + str;
                // The name carries today's date, not PaymentDate, so a second export on the same
                // day needs AddSuffixIfNeeded to get a different name.
                str = AddSuffixIfNeeded(str);


                fs = new FileStream(str, FileMode.Create, FileAccess.Write);
                streamWriter = new StreamWriter(fs);

                // The heading is a fixed literal followed by two blank lines. It does not change
                // with the number of entries or their amounts.
                streamWriter.Write(string.Format("AGENCY PAYMENTS     00001800000000000010302,560\r\n"));
                streamWriter.Write(string.Format("\r\n"));
                streamWriter.Write(string.Format("\r\n"));

                foreach (BankPaymentExportValues BPEV in ExportValues)
                {
                    if (!ContractorPaymentIDsPerPayerBankAccount.ContainsKey(BPEV.PayerAccountID))
                    {
                        ContractorPaymentIDsPerPayerBankAccount.Add(BPEV.PayerAccountID, new List<int>());
                    }
                    // The ID is stored before its block is written, so an entry whose block then
                    // fails is already in the map. That map is never saved, because the failure
                    // returns before SaveBankPayments.
                    ContractorPaymentIDsPerPayerBankAccount[BPEV.PayerAccountID].Add(BPEV.ContractorPaymentID);
                    {
                        try
                        {
                            streamWriter.Write(string.Format(":20:{0}\r\n", BPEV.AgencyName));
                            // The value date is the payment date. The amount is written with a comma
                            // as the decimal separator, in the default decimal ToString form with
                            // no fixed number of decimals.
                            streamWriter.Write(string.Format(":32A:{0}{1}{2}\r\n", PaymentDate.ToString("yyMMdd"), "GBP", BPEV.Nett.ToString().Replace('.', ',')));
                            streamWriter.Write(string.Format(":50:MG\r\n"));
                            streamWriter.Write(string.Format(":53B:/D/40290882756447\r\n"));
                            streamWriter.Write(string.Format(":57D://SC{0}\r\n", BPEV.AccountSortCode));
                            streamWriter.Write(string.Format(":59:/{0}\r\n", BPEV.AccountNumber));
                            // The account name goes on its own line after the :59: account line,
                            // with no tag.
                            streamWriter.Write(string.Format("{0}\r\n", BPEV.AccountName));
                            streamWriter.Write(string.Format(":70:{0}\r\n", BPEV.Reference));
                            streamWriter.Write(string.Format("DELIVERY\r\n"));
                            streamWriter.Write(string.Format(":71A:OUR\r\n"));
                            streamWriter.Write(string.Format(":72:/REC/LCC:GB\r\n"));
                            streamWriter.Write(string.Format("-\r\n"));
                        }
                        catch (Exception exc)
                        {
                            errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + exc.Message);
                            // A failure in one block ends the whole export with false and leaves
                            // the partly written file on disk. Unlike the outer catch, this path
                            // adds the error without logging it.
                            return false;
                        }
                    }
                }
                // The writer is closed, which flushes its buffer, before SaveBankPayments records
                // the file path. The stream is closed again in finally.
                streamWriter.Close();

                SaveBankPayments(ContractorPaymentIDsPerPayerBankAccount, str);

                return true;
            }
            catch (Exception e)
            {
                // Reached when opening the file or writing the heading fails. SaveBankPayments is
                // skipped, so none of the payments are recorded against the file.
                Log.AddException(e);
                errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + e.Message);
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }
    }
    /// <summary>
    /// Uses the MT103Base layout and only changes the field 72 payment instruction text before
    /// delegating to it.
    /// </summary>
    public class HSBCMT103BankPaymentExport : MT103Base
    {
        public HSBCMT103BankPaymentExport()
            : base()
        {
        }
        /// <summary>
        /// Turns the batch into export values so both overloads go through the same array-based
        /// writer.
        /// </summary>
        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            return CreateFile(filePath, paymentBatchList.GetExportValues(), TransactionDate, PaymentDate, ref errorList);
        }

        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            // Assigned on every call, before base.CreateFile runs, so each export through this
            // class uses this field 72 text.
            paymentInstructions = ":72:/REC/LCC-GB";
            return base.CreateFile(filePath, ExportValues, TransactionDate, PaymentDate, ref errorList);
        }
    }
}
