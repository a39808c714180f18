/*
 * Writes payments to a comma-separated file with a header row and one quoted row per payment, then
 * passes the payments that were written to SaveBankPayments, grouped by paying account. The batch
 * overload extracts the values and forwards them to the array overload. That overload checks the
 * folder, names and writes the file, and tracks failed rows. A failing row is reported and left
 * out while the others still go out, and the result is then false.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Cello.Helpers;
namespace Cello
{
    public class CenttripPaymentExport : BankPaymentExport
    {
#pragma warning disable IDE1006 // Naming Styles
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        public const string ERROR_NOBANKACC = "No default bank account specified.";
        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
        public const string ERROR_NOACCNAME = "No bank account name specified.";
        public const string ERROR_NOACCNUM = "No bank account number specified.";

        public const string FILENAME_BANKPAYMENT = "Centtrip payments - @DATE@SUFFIX.csv";
#pragma warning restore IDE1006 // Naming Styles

        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, System.DateTime TransactionDate, System.DateTime PaymentDate, ref StringList errorList)
        {

            // Called with 0 and 100 before the values are read; callers that use the array
            // overload directly get no such call.
            FireLineOutputEvent(0, 100);

            BankPaymentExportValues[] ExportValues = paymentBatchList.GetExportValues();

            return this.CreateFile(filePath, ExportValues, TransactionDate, PaymentDate, ref errorList);

        }

        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, System.DateTime TransactionDate, System.DateTime PaymentDate, ref StringList errorList)
        {
            // The folder is checked before the empty-array test, so an empty batch aimed at a
            // missing folder still returns false.
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(CenttripPaymentExport.ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }

            // Maps each PayerAccountID to the ContractorPaymentIDs written for it; this is what
            // SaveBankPayments receives along with the file name.
            var dictionary = new Dictionary<int, List<int>>();
            bool lineFailed = false;

            FileStream fileStream = null;
            StreamWriter writeFile = null;

            try
            {
                if (ExportValues.Length == 0)
                {
                    return true;
                }

                string filename = FILENAME_BANKPAYMENT;
                // For a folder C:\Exports the name becomes C:\Exports\Centtrip payments - <long
                // date>@SUFFIX.csv. The @SUFFIX token is not replaced here, and that path goes to
                // AddSuffixIfNeeded.
                filename = filename.Replace("@DATE", DateTime.Today.ToLongDateString());
                filename = filePath + "\\" + filename;
                filename = AddSuffixIfNeeded(filename);

                fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                writeFile = new StreamWriter(fileStream);
                String headerLine = GetHeaderLine();

                writeFile.Write(headerLine);
                writeFile.Write("\r\n");

                foreach (BankPaymentExportValues record in ExportValues)
                {
                    // The payment is recorded against its paying account before its line is
                    // written. A row that then fails to format is taken out of the map again.
                    if (!dictionary.ContainsKey(record.PayerAccountID))
                    {
                        dictionary.Add(record.PayerAccountID, new List<int>());
                    }

                    dictionary[record.PayerAccountID].Add(record.ContractorPaymentID);

                    try
                    {
                        // The whole row is built before the first Write, so a row that fails in
                        // GetItemLine adds no partial text to the file.
                        string line = GetItemLine(record, PaymentDate);
                        writeFile.Write(line);

                        writeFile.Write("\r\n");
                    }
                    catch (Exception ex)
                    {
                        errorList.Add("There was an error exporting the payment details to file.\r\n" + ex.Message);
                        // List.Remove drops only the first matching ID, so if the same
                        // ContractorPaymentID was already listed for this account, one copy stays.
                        dictionary[record.PayerAccountID].Remove(record.ContractorPaymentID);
                        lineFailed = true;
                    }
                }
                writeFile.Close();

                SaveBankPayments(dictionary, filename);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                errorList.Add("There was an error exporting the payment details to file.\r\n" + ex.Message);
                return false;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }

            // False when any row failed, even though the file was written and the other payments
            // were saved.
            return !lineFailed;
        }

        /// <summary>
        /// Header names are joined without quotes, while data rows are quoted; the six names line
        /// up with the six values GetItemLine builds.
        /// </summary>
        private string GetHeaderLine()
        {
            string line = Helper.MakeStringFromArray(new string[] {
                                                        "Receipent",
                                                        "Currency",
                                                        "Amount",
                                                        "Reason",
                                                        "Reference",
                                                        "Card",
                                                    }, ",");
            return line;
        }

        private string GetItemLine(BankPaymentExportValues ValuesItem, DateTime PaymentDate)
        {
            string Receipent = ValuesItem.BeneficiaryName;
            string Currency = Helper.GetCurrencyISO(ValuesItem.CurrencyID);
            string Amount = ValuesItem.Nett.ToString();
            string Reason = "Salary Payment";
            // A null, empty or whitespace BankReference falls back to the text Salary.
            string Reference = string.IsNullOrWhiteSpace(ValuesItem.BankReference) ? "Salary" : ValuesItem.BankReference;
            string Card = ValuesItem.AccountNumber;

            String[] Line = new String[]
            {
                Receipent,
                Currency,
                Amount,
                Reason,
                Reference,
                Card
            };

            // Commas are turned into spaces before quoting, so Flat 2, Harbour Rd is written as
            // "Flat 2  Harbour Rd". A null value makes Replace throw, which the caller's per-row
            // catch reports.
            for (int i = 0; i < Line.Length; i++)
            {
                Line[i] = Line[i].Replace(",", " ");
                Line[i] = "\"" + Line[i] + "\"";
            }

            string line = Helper.MakeStringFromArray(Line, ",");
            return line;
        }

    }
}
