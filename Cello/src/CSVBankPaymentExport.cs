/*
 * Writes bank payment values as a CSV file with a header row and one line per payment into a
 * folder that is checked first, then passes the IDs of the payments written, grouped by payer
 * account, to SaveBankPayments together with the file name. The batch-list overload flattens the
 * batches with GetExportValues and delegates to the array overload. A line that throws is reported
 * and dropped while the rest are still written, and the method then returns false. Any other error
 * is logged, reported and also returns false.
 */
namespace Cello
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Cello;

    /// <summary>
    /// Exports bank payments to a CSV file.
    /// </summary>
    public class CSVBankPaymentExport : BankPaymentExport
    {
        
        /// <summary>
        /// Error message when the export path is invalid.
        /// </summary>
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";

        /// <summary>
        /// Error message when the export of the file is not successful.
        /// </summary>
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";

        public const string ERROR_NOBANKACC = "No default bank account specified.";

        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";

        public const string ERROR_NOACCNAME = "No bank account name specified.";

        public const string ERROR_NOACCNUM = "No bank account number specified.";

        public const string FILENAME_BANKPAYMENT = "Bank payments - @DATE@SUFFIX.csv";

        public CSVBankPaymentExport()
            : base()
        {
        }

        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            return CreateFile(filePath, paymentBatchList.GetExportValues(), TransactionDate, PaymentDate, ref errorList);
        }

        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }

            // Key is the payer account ID and value is the contractor payment IDs actually written
            // for that account.
            Dictionary<int, List<int>> IDs = new Dictionary<int,List<int>>();
            bool lineFailed = false;

            string FileName = string.Empty;
            FileStream BankFile = null;
            StreamWriter streamWriter = null;
            try
            {
                // An empty array returns true before any file is created or any payment is saved.
                if (ExportValues.Length == 0)
                {
                    return true;
                }

                //Create the filename
                FileName = FILENAME_BANKPAYMENT;
                FileName = FileName.Replace("@DATE", DateTime.Today.ToLongDateString());
                FileName = filePath + @"\" + FileName;
                FileName = AddSuffixIfNeeded(FileName);

                BankFile = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                streamWriter = new StreamWriter(BankFile);

                string HeaderLine = Helper.MakeStringFromArray(new string[] { 
                    "Account Name",
                    "Account Number", 
                    "SortCode", 
                    "Value",
                    "Reference"
                }, ",");

                streamWriter.Write(HeaderLine);
                streamWriter.Write("\r\n");

                //Write the payment details lines
                foreach (BankPaymentExportValues ExportValue in ExportValues)
                {
                    if (!IDs.ContainsKey(ExportValue.PayerAccountID))
                    {
                        IDs.Add(ExportValue.PayerAccountID, new List<int>());
                    }
                    // The ID is recorded before the line is written so the catch below can take it
                    // out again; the payer key stays even if its list ends up empty.
                    IDs[ExportValue.PayerAccountID].Add(ExportValue.ContractorPaymentID);

                    try
                    {
                        string AccountSortCode = ExportValue.AccountSortCode.Trim();
                        string AccountNumber = ExportValue.AccountNumber.Trim();
                        // Two fixed decimals, e.g. 1234.5 becomes 1234.50.
                        string Nett = ExportValue.Nett.ToString("0.00");
                        string Reference = ExportValue.Reference.Trim();
                        string AccountName = ExportValue.AccountName.Trim();

                        string LineToWrite = Helper.MakeStringFromArray(new string[] { 
                            AccountName,  
                            AccountNumber, 
                            AccountSortCode, 
                            Nett,
                            Reference
                            }, ",");

                        streamWriter.Write(LineToWrite);
                        streamWriter.Write("\r\n");
                    }
                    catch (Exception e)
                    {
                        errorList.Add(CSVBankPaymentExport.ERROR_FAILEDTOEXPORT+ "\r\n" + e.Message);
                        // Removing the ID keeps a payment that never reached the file from being
                        // saved as exported.
                        IDs[ExportValue.PayerAccountID].Remove(ExportValue.ContractorPaymentID);
                        lineFailed = true;
                    }
                }

                // Closing the writer flushes and closes the file before SaveBankPayments records
                // it; the finally block only matters when an exception skips this line.
                streamWriter.Close();

                SaveBankPayments(IDs, FileName);
            }
            catch (Exception e)
            {
                Log.AddException(e);
                errorList.Add(CSVBankPaymentExport.ERROR_FAILEDTOEXPORT + "\r\n" + e.Message);
                return false;
            }
            finally
            {
                if (BankFile != null)
                {
                    BankFile.Close();
                }
            }
            // True only when every line was written; a failed line still leaves the file and the
            // saved IDs in place.
            return !lineFailed;
        }
        
    }
}
