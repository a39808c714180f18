/*
 * Writes a tagged-line BACS payment file: $FN, $FT and $FC header lines, then a $DS section with
 * batch fields F01 to F05, then one $LS to $LE block per payment with fields S01 to S05, and
 * finally $DE. The batch-list overload converts its list with GetExportValues and hands it to the
 * array overload. A custom format override gets first chance to handle the export. After the file
 * is closed, the contractor payment IDs are grouped by payer account and saved with
 * SaveBankPayments.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Cello
{
    public class HSBCBACSBankPaymentExport : BankPaymentExport
    {
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        public const string ERROR_NOBANKACC = "No default bank account specified.";
        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
        public const string ERROR_NOACCNAME = "No bank account name specified.";
        public const string ERROR_NOACCNUM = "No bank account number specified.";
        public const string FILENAME_BANKPAYMENT = "BACS @DATE@SUFFIX @REF.txt";

        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            return CreateFile(filePath, paymentBatchList.GetExportValues(), TransactionDate, PaymentDate, ref errorList);
        }

        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            // It receives today's date, not TransactionDate. When it returns true, the method
            // returns at once, without the folder check or writing this file.
            if (CheckForCustomFormatOverride(filePath, ref ExportValues, System.DateTime.Today, PaymentDate, ref errorList))
            {
                return true;
            }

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
                if (ExportValues.Length == 0)
                {
                    return true;
                }


                str = FILENAME_BANKPAYMENT;
                str = str.Replace("@DATE", System.DateTime.Today.ToLongDateString());
                str = filePath + @"\" + str;

                // @REF comes from the first value's AgencyReference and is removed when that is
                // null or empty.
                if (!string.IsNullOrEmpty(ExportValues[0].AgencyReference))
                {
                    str = str.Replace("@REF", ExportValues[0].AgencyReference);
                }
                else
                {
                    str = str.Replace("@REF", "");
                }
                str = AddSuffixIfNeeded(str);

                fs = new FileStream(str, FileMode.Create, FileAccess.Write);
                streamWriter = new StreamWriter(fs);

                streamWriter.Write(string.Format("$FN:{0}\r\n", "1"));


                // Nett from every value is added, zero amounts included. "#00.00" keeps at least
                // two integer digits, so 5.5 appears as "05.50" in $FT but as "5.50" in F05.
                decimal _totalPayable = 0;
                foreach (BankPaymentExportValues BPEV in ExportValues)
                {
                    _totalPayable += BPEV.Nett;
                }

                streamWriter.Write(string.Format("$FT:{0}\r\n", _totalPayable.ToString("#00.00")));
                streamWriter.Write(string.Format("$FC:GBP\r\n"));
                streamWriter.Write(string.Format("$DS\r\n"));
                // The account, pay date and agency fields for the whole batch come only from the
                // first value.
                streamWriter.Write(string.Format("F01:{0}\r\n", ExportValues[0].PayerAccountNumber));
                streamWriter.Write(string.Format("F02:{0}\r\n", ExportValues[0].PayDate.ToString("ddMMyy")));
                // F03 is the first three characters of the agency name plus the document date; a
                // name shorter than three characters makes Substring throw, which ends the export
                // in the catch below.
                streamWriter.Write(string.Format("F03:{0}\r\n", Helper.StripOutInvalidSWIFTCharacter(ExportValues[0].AgencyName.Substring(0, 3)) + " " + ExportValues[0].DocumentDate.ToString("ddMMyy")));
                // F04 counts every value given, including any with zero Nett.
                streamWriter.Write(string.Format("F04:{0}\r\n", ExportValues.Length.ToString()));
                streamWriter.Write(string.Format("F05:{0}\r\n", _totalPayable.ToString("#0.00")));

                foreach (BankPaymentExportValues BPEV in ExportValues)
                {
                    // IDs are recorded before the lines are written, so every value is saved
                    // against the file.
                    if (!ContractorPaymentIDsPerPayerBankAccount.ContainsKey(BPEV.PayerAccountID))
                    {
                        ContractorPaymentIDsPerPayerBankAccount.Add(BPEV.PayerAccountID, new List<int>());
                    }
                    ContractorPaymentIDsPerPayerBankAccount[BPEV.PayerAccountID].Add(BPEV.ContractorPaymentID);
                    {
                        Helper.DoEvents();
                        streamWriter.Write(string.Format("$LS\r\n"));
                        streamWriter.Write(string.Format("S01:{0}\r\n", BPEV.AccountNumber));
                        streamWriter.Write(string.Format("S02:{0}\r\n", BPEV.AccountSortCode));
                        // Apostrophes are removed and the name is padded to 19 then cut to 18, so
                        // every S03 value is exactly 18 characters long.
                        streamWriter.Write(string.Format("S03:{0}\r\n", BPEV.AccountName.Replace("'", "").PadRight(19, ' ').Substring(0, 18)));
                        streamWriter.Write(string.Format("S04:{0}\r\n", BPEV.Nett.ToString("#00.00")));
                        streamWriter.Write(string.Format("S05:{0}\r\n", BPEV.Reference));
                        streamWriter.Write(string.Format("$LE\r\n"));
                    }
                }
                streamWriter.Write(string.Format("$DE\r\n"));
                streamWriter.Close();

                SaveBankPayments(ContractorPaymentIDsPerPayerBankAccount, str);


                return true;
            }
            catch (Exception e)
            {
                Log.AddException(e);
                // Unlike the EQ export, the exception message is also added to errorList here.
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
}
