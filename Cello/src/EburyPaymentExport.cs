/*
 * Writes payments to a comma-separated file with 25 quoted columns per payment under a 25-name
 * header, then passes the payments that were written to SaveBankPayments, grouped by paying
 * account. The batch overload extracts the values and forwards them to the array overload, which
 * checks the folder, builds the file name, writes each row and notes failures. GetItemLine maps
 * each payment to trade, beneficiary, bank and remitter fields, converting country names and
 * currency IDs through Helper. A row that fails is reported and left out, the rest are still
 * written, and the result is then false.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Cello.Helpers;
namespace Cello
{
    public class EburyPaymentExport : BankPaymentExport
    {
#pragma warning disable IDE1006 // Naming Styles
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        public const string ERROR_NOBANKACC = "No default bank account specified.";
        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
        public const string ERROR_NOACCNAME = "No bank account name specified.";
        public const string ERROR_NOACCNUM = "No bank account number specified.";

        public const string FILENAME_BANKPAYMENT = "Ebury payments - @DATE@SUFFIX.csv";
#pragma warning restore IDE1006 // Naming Styles

        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, System.DateTime TransactionDate, System.DateTime PaymentDate, ref StringList errorList)
        {

            // The 0 and 100 call happens only on this path, before the values are read.
            FireLineOutputEvent(0, 100);

            BankPaymentExportValues[] ExportValues = paymentBatchList.GetExportValues();

            return this.CreateFile(filePath, ExportValues, TransactionDate, PaymentDate, ref errorList);

        }

        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, System.DateTime TransactionDate, System.DateTime PaymentDate, ref StringList errorList)
        {
            // Checked before the empty test, so an empty batch for a missing folder still returns
            // false.
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(EburyPaymentExport.ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }

            // Maps PayerAccountID to the ContractorPaymentIDs written for it; this is handed to
            // SaveBankPayments with the file name.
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

                // The long date replaces @DATE, while @SUFFIX is left in the name that goes to
                // AddSuffixIfNeeded. FileMode.Create below overwrites any existing file at the
                // resulting path.
                string filename = FILENAME_BANKPAYMENT;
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
                    // The payment is recorded against its account before its line is written; a
                    // row that fails to format is taken out again.
                    if (!dictionary.ContainsKey(record.PayerAccountID))
                    {
                        dictionary.Add(record.PayerAccountID, new List<int>());
                    }

                    dictionary[record.PayerAccountID].Add(record.ContractorPaymentID);

                    try
                    {
                        // GetItemLine builds the full row before anything is written, so a failed
                        // row leaves no partial text.
                        string line = GetItemLine(record, PaymentDate);
                        writeFile.Write(line);

                        writeFile.Write("\r\n");
                    }
                    catch (Exception ex)
                    {
                        errorList.Add("There was an error exporting the payment details to file.\r\n" + ex.Message);
                        // Remove takes out only the first matching ID, so an ID already listed for
                        // this account keeps one copy.
                        dictionary[record.PayerAccountID].Remove(record.ContractorPaymentID);
                        lineFailed = true;
                    }
                }
                // The writer is closed, flushing all rows, before the file is recorded with
                // SaveBankPayments.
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

            // False when any row failed, although the file exists and the other payments were
            // saved.
            return !lineFailed;
        }

        private string GetHeaderLine()
        {
            // The 25 names are joined unquoted. Their order must match the Line array in
            // GetItemLine position by position, since nothing ties a value to its header name.
            string line = Helper.MakeStringFromArray(new string[] {
                                                        "Direction",
                                                        "Product",
                                                        "Beneficiary Name",
                                                        "Beneficiary Address 1",
                                                        "Beneficiary City",
                                                        "Beneficiary Country",
                                                        "Payment Currency",
                                                        "Payment Amount",
                                                        "Settlement Currency",
                                                        "Bank Name",
                                                        "Bank Address 1",
                                                        "Bank City",
                                                        "Bank Country",
                                                        "Account No",
                                                        "IBAN",
                                                        "Swift Code",
                                                        "Beneficiary Reference",
                                                        "Bank Code",
                                                        "Value Date",
                                                        "Remitter Name",
                                                        "Remitter Address Line 1",
                                                        "Remitter Address Line 2",
                                                        "Remitter Account Number",
                                                        "Remitter Country",
                                                        "Reason for trade",

                                                    }, ",");
            return line;
        }

        private string GetItemLine(BankPaymentExportValues ValuesItem, DateTime PaymentDate)
        {
            // Every row is a SELL SPOT trade with the fixed reason Salary Payment.
            string Direction = "SELL";
            string Product = "SPOT";
            string BeneficiaryName = ValuesItem.BeneficiaryName;
            string BeneficiaryAddress1 = ValuesItem.BeneficiaryAddress1;
            // BeneficiaryAddress2 fills the fifth column, headed Beneficiary City; BankAddress2
            // likewise fills Bank City.
            string BeneficiaryAddress2 = ValuesItem.BeneficiaryAddress2;
            // Both country columns come from Helper.GetCountryCodeFromName applied to the stored
            // names, while RemitterCountry below is copied without conversion.
            string BeneficiaryCountry = Helper.GetCountryCodeFromName(ValuesItem.BeneficiaryCountry);
            // Payment currency is the ISO code of AccountCurrencyID and settlement currency the
            // ISO code of CurrencyID, both from Helper.GetCurrencyISO.
            string PaymentCurrency = Helper.GetCurrencyISO(ValuesItem.AccountCurrencyID);
            string PaymentAmount = ValuesItem.Nett.ToString();
            string SettlementCurrency = Helper.GetCurrencyISO(ValuesItem.CurrencyID);
            string BankName = ValuesItem.BankName;
            string BankAddress1 = ValuesItem.BankAddress1;
            string BankCity = ValuesItem.BankAddress2;
            string BankCountry = Helper.GetCountryCodeFromName(ValuesItem.BankCountry);
            string AccountNo = ValuesItem.AccountNumber;
            string IBAN = ValuesItem.AccountIBAN;
            string SwiftCode = ValuesItem.AccountSwiftBIC;
            string BeneficiaryReference = string.IsNullOrWhiteSpace(ValuesItem.BankReference) ? "Salary" : ValuesItem.BankReference;
            // Hyphens are stripped, so 12-34-56 becomes 123456, while 00-00-00 becomes 000000 and
            // is then written empty. A null AccountSortCode throws and fails the row.
            string BankCode = ValuesItem.AccountSortCode.Replace("-", "");
            if (BankCode == "000000")
            {
                BankCode = "";
            }
            // In a custom format the slash stands for the current culture's date separator, so the
            // text follows the culture.
            string ValueDate = PaymentDate.ToString("dd/MM/yyyy");
            // A value date equal to DateTime.Today, time included, is written empty; a PaymentDate
            // for today with a time part other than midnight keeps its date.
            if (PaymentDate == DateTime.Today)
            {
                ValueDate = "";
            }
            string RemitterName = ValuesItem.PayerAccountName;
            string RemitterAddress1 = ValuesItem.PayerAddress1;
            string RemitterAddress2 = ValuesItem.PayerAddress2;
            string RemitterAccountNumber = ValuesItem.PayerAccountNumber;
            string RemitterCountry = ValuesItem.PayerCountry;
            string ReasonforTrade = "Salary Payment";

            String[] Line = new String[]
            {
                Direction,
                Product,
                BeneficiaryName,
                BeneficiaryAddress1,
                BeneficiaryAddress2,
                BeneficiaryCountry,
                PaymentCurrency,
                PaymentAmount,
                SettlementCurrency,
                BankName,
                BankAddress1,
                BankCity,
                BankCountry,
                AccountNo,
                IBAN,
                SwiftCode,
                BeneficiaryReference,
                BankCode,
                ValueDate,
                RemitterName,
                RemitterAddress1,
                RemitterAddress2,
                RemitterAccountNumber,
                RemitterCountry,
                ReasonforTrade
            };

            // Commas become spaces and each value is wrapped in double quotes, so 1 High St, Town
            // is written "1 High St  Town". A null value throws here and the row is counted as
            // failed.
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
