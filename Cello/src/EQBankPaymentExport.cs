/*
 * Writes a batch of payments to two fixed-width text files in a folder chosen by the caller: one
 * file for sterling lines and one for foreign lines. CreateFile first stores the transaction and
 * payment dates in fields that both line builders read, so those builders depend on running from
 * inside it. Each value is routed by IsForeign to CreateForeignPaymentLine or CreatePaymentLine,
 * counted and totalled, and its contractor payment ID is grouped under its payer account. Each
 * file gets a header and a trailer. A file with no lines is deleted; otherwise its grouped IDs go
 * to SaveBankPayments with the file name.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Cello
{
    /// <summary>
    /// Summary description for BankPaymentExport.
    /// </summary>
    public class EQBankPaymentExport : BankPaymentExport
    {
        #region Constants
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        public const string ERROR_NOBANKACC = "No default bank account specified.";
        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
        public const string ERROR_NOACCNAME = "No bank account name specified.";
        public const string ERROR_NOACCNUM = "No bank account number specified.";
        public const string FILENAME_BANKPAYMENT = "EQ Bank payments - @DATE@SUFFIX.txt";
        public const string FILENAME_BANKPAYMENTFOREIGN = "EQ Foreign Bank payments - @DATE@SUFFIX.txt";
        public const string ERROR_NOPAYERSORTCODE = "There is no sort code selected for the payer.";
        /// <summary>
        /// This is not const because the constructor rebuilds the message with the configured
        /// agency name.
        /// </summary>
        public string ERROR_NOAGENCYBANKACCOUNT = "The is no bank account selected for the yacht.";
        #endregion Constants

        /// <summary>
        /// Set at the start of each CreateFile call and read by both line builders for their date
        /// columns and flags.
        /// </summary>
        private DateTime DateofTransaction;
        private DateTime DateofPayment;
        public EQBankPaymentExport()
        {
            ERROR_NOAGENCYBANKACCOUNT = "The is no bank account selected for the "+ Setting.Global.AgencyNameSingular+ ".";
        }
        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            // Reports progress as 0 of 100 before the export values are gathered; the other
            // overload then reports progress line by line.
            FireLineOutputEvent(0, 100);
            BankPaymentExportValues[] exportValues = paymentBatchList.GetExportValues();
            return CreateFile(filePath, exportValues, TransactionDate, PaymentDate, ref errorList);
        }
        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues,
            DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            // A missing folder is reported through errorList rather than thrown, and nothing is
            // written.
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }
            // Both maps group contractor payment IDs under the payer account ID; the sterling map
            // belongs to the first file and the international map to the second. For example,
            // payments 10 and 11 from payer account 3 give the entry 3 -> [10, 11].
            Dictionary<int, List<int>> IBRAccounts = new Dictionary<int, List<int>>();
            Dictionary<int, List<int>> InterantionalAccounts = new Dictionary<int, List<int>>();
            DateofTransaction = TransactionDate;
            DateofPayment = PaymentDate;
            string filename = string.Empty;
            string filename2 = string.Empty;
            FileStream file = null;
            StreamWriter sw = null;
            StreamWriter sw2 = null;
            decimal totalSterling = 0;
            decimal totalForeign = 0;
            int totalSterlingCount = 0;
            int totalForieignCount = 0;
            int theIndex = 0;
            try
            {
                // An empty batch returns success before either file is created.
                if (ExportValues.Length == 0)
                {
                    return true;	// Carry on - nothing to output
                }
                // The @DATE token becomes today's long date and the folder path is prefixed. The
                // @SUFFIX token is still in the name when it reaches AddSuffixIfNeeded.
                filename = FILENAME_BANKPAYMENT;
                filename = filename.Replace("@DATE", DateTime.Today.ToLongDateString());
                filename = filePath + "\\" + filename;

                filename = this.AddSuffixIfNeeded(filename);
                // FileMode.Create overwrites any existing file with the same name.
                file = new FileStream(filename, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(file);

                filename2 = FILENAME_BANKPAYMENTFOREIGN;
                filename2 = filename2.Replace("@DATE", DateTime.Today.ToLongDateString());
                filename2 = filePath + "\\" + filename2;

                filename2 = this.AddSuffixIfNeeded(filename2);
                FileStream file2 = new FileStream(filename2, FileMode.Create, FileAccess.Write);
                sw2 = new StreamWriter(file2);

                // Output a Header
                string line1 = "1Cello Export" + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.ToString("HHmmss") + "\r\n";
                // Both files start with the same header: the literal "1Cello Export" followed by
                // the current date as yyyyMMdd and the time as HHmmss.
                sw.Write(line1);
                sw2.Write(line1);

                // Each value is grouped, reported and written in one pass, so the lines in each
                // file follow the order of ExportValues.
                foreach (BankPaymentExportValues v in ExportValues)
                {
                    if (v.IsForeign)
                    {
                        if(!InterantionalAccounts.ContainsKey(v.PayerAccountID))
                        {
                            InterantionalAccounts.Add(v.PayerAccountID, new List<int>());
                        }
                        InterantionalAccounts[v.PayerAccountID].Add(v.ContractorPaymentID);
                    }
                    else
                    {
                        if (!IBRAccounts.ContainsKey(v.PayerAccountID))
                        {
                            IBRAccounts.Add(v.PayerAccountID, new List<int>());
                        }
                        IBRAccounts[v.PayerAccountID].Add(v.ContractorPaymentID);
                    }
                    // Progress is raised before the index is incremented, so a batch of 5 reports
                    // 0 through 4 against a total of 5.
                    FireLineOutputEvent(theIndex, ExportValues.Length);
                    theIndex++;
                    string lineOutput = string.Empty;
                    // This stays false, so each sterling line is built with a blank charge-payer
                    // code, its reference column filled and pay method N.
                    bool IsCHAPS = false;
                    if (v.IsForeign)
                    {
                        // A foreign line may come back empty (zero nett), yet its
                        // gross is still added to the totals and the count.
                        lineOutput = CreateForeignPaymentLine(v, ref errorList);
                        sw2.Write(lineOutput);
                        totalForeign += v.Gross;
                        totalForieignCount++;
                    }
                    else
                    {
                        lineOutput = CreatePaymentLine(v, IsCHAPS, ref errorList);
                        sw.Write(lineOutput);
                        // The sterling total sums Nett, while the foreign total sums Gross.
                        totalSterling += v.Nett;
                        totalSterlingCount++;
                    }

                }
                // Output the closing Tailer
                string line5 = "9" + totalSterlingCount.ToString().PadLeft(5, '0') +
                    totalSterling.ToString("#0.00").PadLeft(15, '0') + "\r\n";
                // The trailer is "9", then the line count padded to five digits, then the total
                // with two decimals padded to fifteen characters. For example, 3 lines totalling
                // 1234.5 give "900003000000001234.50".
                sw.Write(line5);
                string line6 = "9" + totalForieignCount.ToString().PadLeft(5, '0') +
                    totalForeign.ToString("#0.00").PadLeft(15, '0') + "\r\n";
                sw2.Write(line6);
                // The writers are closed, which flushes them, before either file is deleted or
                // passed to SaveBankPayments.
                sw.Close();
                sw2.Close();

                // A file with a zero count holds only its header and trailer, so it is removed.
                // Otherwise that file's grouped payment IDs go to SaveBankPayments together with
                // its name.
                if (totalForieignCount == 0)
                {
                    if(File.Exists(filename2))
                        File.Delete(filename2);
                }
                else
                {                   
                    SaveBankPayments(InterantionalAccounts, filename2);
                }
                if (totalSterlingCount == 0)
                {
                    if(File.Exists(filename))
                        File.Delete(filename);
                }
                else
                {
                    SaveBankPayments(IBRAccounts, filename);
                }

                return true;
            }
            catch (Exception err)
            {
                // Any exception during writing is logged and turned into a false result.
                Log.AddException(err);
                return false;
            }
            finally
            {
                if (file != null)
                    file.Close();
            }
        }

        /// <summary>
        /// Builds one sterling line: the record type "2", then fields joined in a set order, ending
        /// in CR LF. Each field's width comes from its SWIFT call, so changing a width or the order
        /// shifts every later column. Blank columns are SWIFT calls on an empty string. Exceptions
        /// are logged and rethrown, so the catch in CreateFile ends the whole export.
        /// </summary>
        private string CreatePaymentLine(BankPaymentExportValues ExportValue, bool IsCHAPS, ref StringList errorList)
        {
            // For IBR
            try
            {
                // This follows the same sort-code rule as the foreign line: a code longer than
                // four characters loses its first two, and a shorter one becomes "0000".
                string PayerSC = ExportValue.PayerSortCode.Replace("-", "").SWIFT();
                if (PayerSC.Length > 4)
                    PayerSC = PayerSC.Substring(2); // only need the last 4 digits of the sort code for the payment file.
                else
                    PayerSC = "0000";
                // The payer column is the shortened sort code, a dash, and the payer account
                // number passed through SWIFT with 8 and '0'.
                string payerAC = PayerSC + "-" + ExportValue.PayerAccountNumber.SWIFT(8, '0');
                string accNo = "".SWIFT(13);
                // The payer account is repeated in this column only when the global charge-payer
                // setting differs from the enum's default value; otherwise the column stays blank.
                if (Setting.Global.ChargePayerAsEnum != default(BankFileFormat.ChargePayerType))
                    accNo = payerAC;
                // A per-payment code is used only if it is exactly one character; otherwise the
                // global setting applies. "L" is written as "F", and for non-CHAPS lines the code
                // is then replaced by a space.
                string chargePayerCode = ExportValue.ChargePayer;
                if (chargePayerCode.Length != 1)
                    chargePayerCode = Setting.Global.ChargePayer;
                if (chargePayerCode == "L")
                    chargePayerCode = "F";
                if (!IsCHAPS)
                    chargePayerCode = " ";
                string sortCode = ExportValue.AccountSortCode.Replace("-", "").SWIFT(6);
                string accountNumber = ExportValue.AccountNumber.SWIFT(12);
                string Nett = ExportValue.Nett.ToFormatString("#0.00", 15, true);
                string paymentDate = "".SWIFT(8);
                string cheque = "Y";// Process wt ch / Faster Payment/ CHAPS / Medcash Y/N/S/M
                // A transaction dated after today sets this flag to N; a date of today or earlier
                // leaves it Y.
                if (DateofTransaction > DateTime.Today)
                    cheque = "N";
                string bacsuat = "N"; // BACS User Affirmation Text
                if (DateofTransaction > DateTime.Today.AddDays(2))
                    bacsuat = "N";
                // The sterling line carries only the payment date; the transaction date only
                // drives the flag above.
                paymentDate = DateofPayment.ToISOString();
                string beneficiaryName = ExportValue.AccountName.ToUpper().SWIFT(18);
                string reference = ExportValue.AgencyReference.Replace("'", "").SWIFT(16);
                string refC = "".SWIFT(16);


                if (!IsCHAPS)
                {
                    refC = ExportValue.Reference.ToUpper().Replace("'", "").SWIFT(16);
                }
                string payMethod = "N";
                if (IsCHAPS)
                    payMethod = "S";
                string fasterPayRef = "".SWIFT(25);
                // A non-empty account number is prefixed with the contractor payment's salary
                // batch code and a space, then fitted to 25 characters. An empty one leaves the
                // column blank.
                string accNumber = ExportValue.AccoountNo;
                if (accNumber.Length > 0)
                {
                    accNumber = ContractorPayment.GetSalaryBatchCode(ExportValue.ContractorPaymentID) + " " + accNumber;
                    accNumber = accNumber.SWIFT(25);
                }
                else
                {
                    accNumber = fasterPayRef;
                }
                string sp1 = "".SWIFT(35);
                string sp2 = "".SWIFT(35);
                string sp3 = "".SWIFT(35);
                string sp4 = "".SWIFT(35);
                string currency = "GBP";
                string sp5 = "".SWIFT(35);
                string sp6 = "".SWIFT(35);
                string sp7 = "".SWIFT(35);
                string sp8 = "".SWIFT(32);
                string sp9 = "".SWIFT(35);
                string sp10 = "".SWIFT(35);
                string sp11 = "".SWIFT(35);
                string sp12a = "".SWIFT(32);
                string benAdd0 = "".SWIFT(25);
                string benAdd1 = "".SWIFT(25);
                string benAdd2 = "".SWIFT(25);
                string benAdd3 = "".SWIFT(25);
                string PayerRef = "N";
                string line = "2" + payerAC + sp1 + sp2 + sp3 + sp4 + accNo + currency + sortCode + accountNumber + Nett + paymentDate + beneficiaryName + reference + refC + payMethod + benAdd0 + benAdd1 + benAdd2 + benAdd3
                    + PayerRef + chargePayerCode + cheque + accNumber + "\r\n";
                return line;

            }
            catch (Exception err)
            {
                Log.AddException(err);
                throw;
            }
        }

        /// <summary>
        /// Builds one foreign line starting with record type "5". A zero Nett returns an empty
        /// string, which CreateFile writes as nothing. The amount columns carry a zero transaction
        /// amount and the Gross as the bank amount, each formatted with two decimals in fifteen
        /// characters.
        /// </summary>
        private string CreateForeignPaymentLine(BankPaymentExportValues ExportValue, ref StringList errorList)
        {
            // For Interantional
            try
            {
                Helper.DoEvents();
                if (ExportValue.Nett == 0)
                    return string.Empty;
                // Dashes are removed, then codes longer than four characters lose their first two:
                // "12-34-56" becomes "123456" and then "3456". A code of four characters or fewer
                // becomes "0000".
                string PayerSC = ExportValue.PayerSortCode.Replace("-", "");
                if (PayerSC.Length > 4)
                    PayerSC = PayerSC.Substring(2); // only need the last 4 digits of the sort code for the payment file.
                else
                    PayerSC = "0000";
                string payerAC = PayerSC + "-" + ExportValue.PayerAccountNumber.SWIFT();
                string accNo = "".SWIFT(13);
                if (Setting.Global.ChargePayerAsEnum != default(BankFileFormat.ChargePayerType))
                    accNo = payerAC;
                // The agency reference and the beneficiary name are joined without a separator
                // before being fitted to 20 characters.
                string agencyRef = ExportValue.AgencyReference + ExportValue.BeneficiaryName;
                agencyRef = agencyRef.SWIFT(20);
                string agency16 = ExportValue.AgencyReference.SWIFT(16);
                string beneficiaryName = (ExportValue.BeneficiaryForename + " " + ExportValue.BeneficiarySurname).ToUpper().SWIFT(18);
                string beneficiaryAddress1 = ExportValue.BeneficiaryAddress1.SWIFT(35);
                string beneficiaryAddress2 = ExportValue.BeneficiaryAddress2.SWIFT(35);
                string beneficiaryAddress3 = ExportValue.BeneficiaryAddress3.SWIFT(35);
                string sp32 = "".SWIFT(32);

                string bankAddress1 = ExportValue.BankAddress1.SWIFT(35);
                string bankAddress2 = ExportValue.BankAddress2.SWIFT(35);
                string bankCountry = ExportValue.BankCountry.SWIFT(35);
                string abaBSB = "".SWIFT(32);
                string AccountIBAN = "".SWIFT(34);
                string abaNumber = ExportValue.AccountNumber;
                // The IBAN column holds the IBAN when one is set; otherwise it holds the plain
                // account number.
                if (ExportValue.AccountIBAN != string.Empty)
                    AccountIBAN = ExportValue.AccountIBAN.SWIFT(34);
                else
                    AccountIBAN = abaNumber.SWIFT(34);

                string accountNumber = abaNumber.SWIFT(12);
                string beneficiaryNameLine3 = ExportValue.BeneficiaryName.SWIFT(34);
                string sortCode = ExportValue.AccountSortCode.Replace("-", "").SWIFT(6);
                string swiftBIC = ExportValue.AccountSwiftBIC.SWIFT(11);
                string benBankName = ExportValue.BankName.SWIFT(35);
                string benBankAddress3 = "".SWIFT(50);
                benBankAddress3 = ExportValue.BankCountry.SWIFT(50);
                int tranCurrency = ExportValue.CurrencyID;
                string curCode = Helper.GetCurrencySymbol(tranCurrency).Trim();
                int bankCurrency = ExportValue.AccountCurrencyID;
                int chargeCurrencyId = ExportValue.ChargeCurrencyID;
                string bankCurCode = string.Empty;


                // A bank currency of -1 labels the bank amount with the transaction currency code.
                if (bankCurrency == -1)
                    bankCurCode = curCode;
                else
                    bankCurCode = Helper.GetCurrencySymbol(bankCurrency).Trim();
                string tranAmount = decimal.Parse("0").ToFormatString("#0.00", 15);
                string bankAmount = ExportValue.Gross.ToFormatString("#0.00", 15);
                string chgsortCode = ExportValue.ChargeSortCode.Replace("-", "").SWIFT(6);
                string chgacctNumber = ExportValue.ChargeAccountNo.SWIFT(8);
                string chgsortAndAccount = ExportValue.ChargeAccountNo.SWIFT(13);
                string ChargeCurrencyNo = Helper.GetCurrencyISO(chargeCurrencyId).SWIFT(3);
                // When the charge account is blank or whitespace after SWIFT(8), the charge
                // columns fall back to the payer's sort code, the payer's account and the
                // transaction currency's ISO code.
                if (string.IsNullOrWhiteSpace(chgacctNumber))
                {
                    chgsortCode = ExportValue.PayerSortCode.Replace("-", "").SWIFT(6);
                    chgacctNumber = ExportValue.PayerAccountNumber.SWIFT(8);
                    ChargeCurrencyNo = Helper.GetCurrencyISO(tranCurrency).SWIFT(3);
                }

                // Unlike the sterling line, any non-empty per-payment code overrides the global
                // one, whatever its length, and L is not mapped to F.
                string chargePayerCode = Setting.Global.ChargePayer;
                if (!string.IsNullOrEmpty(ExportValue.ChargePayer))
                    chargePayerCode = ExportValue.ChargePayer;
                string valueDate = "".SWIFT(8);
                string transactionDate = "".SWIFT(8);
                string cheque = "Y";// Process wt ch Y/N
                string bacsuat = "N";// BACS User Affirmation Text
                transactionDate = DateofTransaction.ToISOString();
                // The dates set two flags. A date after today gives cheque N and bacsuat Y, and a
                // date more than two days after today sets bacsuat back to N. For dates with no
                // time part, with today as day D: D+1 or D+2 gives Y, D+3 gives N, and D or
                // earlier leaves cheque Y and bacsuat N.
                if (DateofTransaction > DateTime.Today)
                {
                    cheque = "N";
                    bacsuat = "Y";
                }
                if (DateofTransaction > DateTime.Today.AddDays(2))
                    bacsuat = "N";
                valueDate = DateofPayment.ToISOString();
                // The DisableEarliestValueDate setting forces cheque to N whatever the dates are.
                if (Setting.Global.GetFieldAsBool("DisableEarliestValueDate"))
                    cheque = "N";

                string refId1 = "".SWIFT(25);
                string refId2 = "".SWIFT(25);
                string refId3 = "".SWIFT(25);
                string refId4 = "".SWIFT(25);
                string[] BenDetails = null;
                // The customer-to-customer text comes from the payment, or from the default
                // BankFileFormat when the payment's text is blank. Carriage returns are stripped
                // and the text is split on line feeds. The first four lines fill refId1 to refId4
                // and any further lines are ignored; two lines A and B fill refId1 and refId2 and
                // leave the other two blank.
                if (string.IsNullOrWhiteSpace(ExportValue.CustToCust))
                {
                    using (BankFileFormat bff = new BankFileFormat())
                    {
                        BenDetails = bff.CustToCust.Replace("\r", "").Split('\n');
                    }
                }
                else
                {
                    BenDetails = ExportValue.CustToCust.Replace("\r", "").Split('\n');
                }
                for (int i = 0; i < BenDetails.Length; i++)
                {
                    if (i == 0)
                        refId1 = BenDetails[i].SWIFT(25);
                    if (i == 1)
                        refId2 = BenDetails[i].SWIFT(25);
                    if (i == 2)
                        refId3 = BenDetails[i].SWIFT(25);
                    if (i == 3)
                        refId4 = BenDetails[i].SWIFT(25);
                }
                string accNumber = "".SWIFT(25);
                string acctNo = ExportValue.AccoountNo;
                // This uses the same batch-code prefix rule as the sterling line; an empty account
                // number leaves the 25-character column blank.
                if (acctNo.Length > 0)
                {
                    accNumber = ContractorPayment.GetSalaryBatchCode(ExportValue.ContractorPaymentID) + " " + acctNo;
                    accNumber = accNumber.SWIFT(25);
                }
                string paymentMethod = "T";
                string PayerRef = "N";
                string casor = "".SWIFT(35);
                string cover = "".SWIFT(35);
                string Inter1 = "".SWIFT(35);
                string Inter2 = "".SWIFT(35);
                string inter3 = "".SWIFT(35);
                string inter4 = "".SWIFT(35);
                string inter5 = "".SWIFT(35);
                string inter6 = "".SWIFT(32);
                string inter7 = "".SWIFT(35);
                string inter8 = "".SWIFT(35);
                string inter9 = "".SWIFT(35);
                string inter10 = "".SWIFT(32);
                string BenRefAdd = "".SWIFT(25);
                string BenRef2Add = "".SWIFT(25);
                string BenRef3Add = "".SWIFT(25);
                string BenRef4Add = "".SWIFT(25);

                // The record type "5" is followed by the columns in this exact order, which is the
                // layout of a foreign line; moving one field moves every column after it.
                string line = "5" + payerAC + casor + cover + Inter1 + Inter2 +

                        paymentMethod + agencyRef + PayerRef + curCode + tranAmount + bankCurCode + bankAmount + valueDate + transactionDate +
                        chargePayerCode + chgsortCode + chgacctNumber + ChargeCurrencyNo + refId1 + refId2 + refId3 + refId4 +
                        beneficiaryAddress1 + beneficiaryAddress2 + beneficiaryAddress3 + 
                        sp32 +
                        bankAddress1 + bankAddress2 + bankCountry + abaBSB + AccountIBAN +
                        beneficiaryNameLine3 + inter7 + inter8 + inter9 + inter10 + inter3 + inter4 + inter5 + inter6 +
                        swiftBIC + benBankName + benBankAddress3 + bacsuat + cheque + accNumber
                         +
                        "\r\n";
                return line;

            }
            catch (Exception err)
            {
                Log.AddException(err);
                throw;
            }
        }
        private void ThrowNewException(string Message)
        {
            throw new Exception(Message);
        }
    }
}
