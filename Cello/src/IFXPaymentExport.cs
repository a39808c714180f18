/*
 * Writes a batch of bank payments as a quoted, comma-separated file in a given folder, then
 * records which payments went into it. The batch overload turns the list into an array and hands
 * it to the array overload. That overload checks the folder, builds the file name and writes one
 * header row. It then writes one row per payment from GetItemLine, grouping payment IDs by paying
 * account as it goes. Once the writer is closed, it passes the grouping and file name to
 * SaveBankPayments. GetItemLine numbers its rows from the instance field _LineCount, so row
 * numbering depends on how many rows this instance has already built.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Cello
{
    /// <summary>
    /// Export class for exporting IFX payments to CSV files.
    /// </summary>
    public class IFXPaymentExport : BankPaymentExport
    {
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";

        public const string ERROR_NOBANKACC = "No default bank account specified.";
        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
        public const string ERROR_NOACCNAME = "No bank account name specified.";
        public const string ERROR_NOACCNUM = "No bank account number specified.";

        public const string FILENAME_BANKPAYMENT = "IFX payments - @DATE@SUFFIX.csv";

        /// <summary>
        /// Source of the UniqueReference column; it only ever goes up, so a reused instance
        /// continues numbering from the previous file instead of restarting at 0.
        /// </summary>
        private int _LineCount;

        #region Constructor, Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public IFXPaymentExport()
        {
        }
        #endregion

        #region CreateFile

        /// <summary>
        /// Create the Bank File for this payment batch list
        /// </summary>
        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            FireLineOutputEvent(0, 100);

            BankPaymentExportValues[] exportValues = paymentBatchList.GetExportValues();

            // The array overload does the folder check, the writing and the saving, so both entry
            // points share one result and error path.
            return CreateFile(filePath, exportValues, TransactionDate, PaymentDate, ref errorList);
        }

        /// <summary>
        /// Returns true without writing a file when there are no values, and false when the folder
        /// is missing, the write fails or a row fails; a failing row adds to errorList and the
        /// other rows are still written.
        /// </summary>
        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            // The folder is checked before the empty case, so an empty batch with a bad folder
            // still returns false.
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }

            var allPayingAccountPayments = new Dictionary<int, List<int>>();
            bool lineFailed = false;

            string exportFilename = string.Empty;
            
            FileStream exportStream = null;
            StreamWriter exportWriter = null;
            
            
            try
            {
                // An empty batch writes no file and calls SaveBankPayments with nothing, yet
                // counts as success.
                if (ExportValues.Length == 0)
                {
                    return true;
                }

                exportFilename = FILENAME_BANKPAYMENT;
                // ToLongDateString follows the current culture, so the date text in the file name
                // depends on the machine's settings.
                exportFilename = exportFilename.Replace("@DATE", DateTime.Today.ToLongDateString());

                exportFilename = filePath + @"\" + exportFilename;

                exportFilename = AddSuffixIfNeeded(exportFilename);
                // FileMode.Create replaces any existing file with the final name.
                exportStream = new FileStream(exportFilename, FileMode.Create, FileAccess.Write);

                exportWriter = new StreamWriter(exportStream);

                string LineOut = GetHeaderLine();
                exportWriter.Write(LineOut);
                exportWriter.Write("\r\n");

                foreach (BankPaymentExportValues ValuesItem in ExportValues)
                {
                    // Groups payments by paying account before the row is written; a payment
                    // whose row fails is taken out again.
                    if (!allPayingAccountPayments.ContainsKey(ValuesItem.PayerAccountID))
                    {
                        allPayingAccountPayments.Add(ValuesItem.PayerAccountID, new List<int>());
                    }

                    // Payment IDs are added before the row is built, so the catch below can take
                    // the ID out again when the row fails.
                    allPayingAccountPayments[ValuesItem.PayerAccountID].Add(ValuesItem.ContractorPaymentID);

                    // A failure on one row is logged to errorList and the rest of the batch
                    // continues; the method then returns false.
                    try
                    {
                        LineOut = GetItemLine(ValuesItem, PaymentDate, TransactionDate);
                        
                        exportWriter.Write(LineOut);
                        exportWriter.Write("\r\n");
                    }
                    catch (Exception e1)
                    {
                        errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + e1.Message);
                        // A paying account whose only row failed keeps its key with an empty list
                        // in the dictionary passed to SaveBankPayments.
                        allPayingAccountPayments[ValuesItem.PayerAccountID].Remove(ValuesItem.ContractorPaymentID);
                        lineFailed = true;
                    }
                }

                // Closing the writer flushes its buffer to the file before the payments are saved
                // against that file name.
                exportWriter.Close();

                // This runs even when some rows failed, so the successful payments are recorded
                // while the method still returns false.
                SaveBankPayments(allPayingAccountPayments, exportFilename);
            }
            catch (Exception e)
            {
                // Any failure outside a single row, such as creating the file, writing the header,
                // closing or saving, is logged and returns false whatever lineFailed holds.
                Log.AddException(e);
                errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + e.Message);
                return false;
            }
            finally
            {
                // If an exception skipped the writer's Close, this still releases the file handle.
                if (exportStream != null)
                {
                    exportStream.Close();
                }
            }

            return !lineFailed;
        }
        #endregion

        #region Formatting

        private string GetHeaderLine()
        {
            // Builds 30 unquoted column names joined with commas; GetItemLine must give its values
            // in the same order.
            var str = Helper.MakeStringFromArray(
                new string[]
                {
                    "BeneficiaryName",
                    "UniqueReference",
                    "AccountHolder",
                    "Address1",
                    "Address2",
                    "City",
                    "County",
                    "Postcode",
                    "Country",
                    "PaymentCurrency",
                    "BankName",
                    "BankCountry",
                    "AccountNumber",
                    "SwiftCode",
                    "IbanNumber",
                    "OtherRouting",
                    "BranchCode",
                    "AccountType",
                    "Telephone",
                    "Email",
                    "SettlementCurrency",
                    "Reference",
                    "Amount",
                    "ArriveBy",
                    "TransactionCode",
                    "OwningSide",
                    "Method",
                    "CountryCode",
                    "InvoiceNumber",
                    "InvoiceDate"
                }
            , ",");

            return str;
        }

        /// <summary>
        /// Builds one quoted row whose 30 values match the header by position, reading _LineCount
        /// for UniqueReference and then advancing it.
        /// </summary>
        private string GetItemLine(BankPaymentExportValues ValuesItem, DateTime PaymentDate, DateTime TransactionDate)
        {
            string valName = ValuesItem.BeneficiaryName;
            // The first row an instance builds gets "0", the next "1", and so on.
            string valUniqueRef = _LineCount.ToString();
            string valAccountHolder = ValuesItem.BeneficiaryName;
            string valAddress1 = ValuesItem.BeneficiaryAddress1; 
            string valAddress2 = ValuesItem.BeneficiaryAddress2; 
            string valCity = ValuesItem.BeneficiaryAddress3; 
            string valCounty = "";
            string valPostCode = ValuesItem.BenificiaryPostCode; 
            // The country name is converted twice, here for Country and again for CountryCode, so
            // both columns hold the same value.
            string valCountry = Helper.GetCountryCodeFromName(ValuesItem.BeneficiaryCountry);
            // Payment currency comes from the account's currency, and settlement currency below
            // comes from CurrencyID.
            string valCurrency = Helper.GetCurrencyISO(ValuesItem.AccountCurrencyID);
            string valBankName = ValuesItem.BankName; 
            string valBankCountry = Helper.GetCountryCodeFromName(ValuesItem.BankCountry);
            string valAccountNo = ValuesItem.AccountNumber; 
            string valSwiftCode = ValuesItem.AccountSwiftBIC; 
            string valIBAN = ValuesItem.AccountIBAN; 
            string valOtherRouting = ValuesItem.AccountRouting; 
            // Dashes are removed, so "12-34-56" becomes "123456".
            string valBranchCode = ValuesItem.AccountSortCode.Replace("-", ""); 

            // An all-zero code such as "00-00-00" strips to "000000" and is sent as an empty
            // BranchCode.
            if (valBranchCode == "000000") valBranchCode = "";

            string valDDA = "";
            string valTelephone = "";
            string valEmail = "";
            string valSettCurrency = Helper.GetCurrencyISO(ValuesItem.CurrencyID);
            // A null, empty or whitespace-only reference is sent as "Payroll".
            string valReference = string.IsNullOrWhiteSpace(ValuesItem.BankReference) ? "Payroll" : ValuesItem.BankReference; 
            // Uses the current culture's number format.
            string valAmount = ValuesItem.Nett.ToString(); 
            // Day 5 of month 3 is written as "05/03" followed by the four-digit year.
            string valPaymentDate = PaymentDate.ToString("dd/MM/yyyy"); 
            string valInvoiceNo = "";
            string valTransCode = "BUY";
            string valOwn = "SWIFT"; 

            string valCountryCode = Helper.GetCountryCodeFromName(ValuesItem.BeneficiaryCountry); 

            string valMethod = "";
            string valInvoiceDate = "";

            // valDDA, an empty string, fills the AccountType column.
            string[] items = new string[] {
                valName,
                valUniqueRef,
                valAccountHolder,
                valAddress1,
                valAddress2,
                valCity,
                valCounty,
                valPostCode,
                valCountry,
                valCurrency,
                valBankName,
                valBankCountry,
                valAccountNo,
                valSwiftCode,
                valIBAN,
                valOtherRouting,
                valBranchCode,
                valDDA,
                valTelephone,
                valEmail,
                valSettCurrency,
                valReference,
                valAmount,
                valPaymentDate,
                valTransCode,
                valOwn,
                valMethod,
                valCountryCode,
                valInvoiceNo,
                valInvoiceDate
            };

            // Commas inside a value become spaces before it is quoted, so "Flat 2, High St"
            // becomes "Flat 2  High St" and never adds a column.
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = items[i].Replace(",", " ");
                items[i] = "\"" + items[i] + "\"";
            }

            // This runs only after every value has been built, so a row that throws before here
            // does not use up a reference number.
            _LineCount++;

            string Result = Helper.MakeStringFromArray(items, ",");

            return Result;
        }

        #endregion
    }
}
