/*
 * Writes payments as text blocks of MT103-style tag lines, one block per payment ending in a dash
 * line, then records the written payments per paying account with SaveBankPayments. The batch
 * overload forwards to the array overload, which first lets CheckForCustomFormatOverride take
 * over, then checks the folder, names the file and writes each block. Its fields set the file name
 * pattern, the closing instruction text and whether address rows and the payer sort code appear,
 * so a subclass can set them before calling it. Any exception stops the export and returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Cello.Helpers;
namespace Cello
{
    public class MT103Base : BankPaymentExport
    {
        public MT103Base()
        {
        }

#pragma warning disable IDE1006 // Naming Styles
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        public const string ERROR_NOBANKACC = "No default bank account specified.";
        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
        public const string ERROR_NOACCNAME = "No bank account name specified.";
        public const string ERROR_NOACCNUM = "No bank account number specified.";
#pragma warning restore IDE1006 // Naming Styles

        public string FILENAME_BANKPAYMENT = "CHAPS @DATE@SUFFIX@REF.txt";
        public string paymentInstructions = "";
        protected bool IncludeAddress = true;
        protected bool IncludePayerSortCode = true;



        /// <summary>
        /// The batch is written through the overload that takes its export values.
        /// </summary>
        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            return CreateFile(filePath, paymentBatchList.GetExportValues(), TransactionDate, PaymentDate, ref errorList);

        }

        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {


            // ExportValues is passed by ref, so the override check can replace the array used
            // below. It receives today's date as its transaction date, and a true result ends the
            // call before the folder is checked.
            if (CheckForCustomFormatOverride(filePath, ref ExportValues, DateTime.Today, PaymentDate, ref errorList))
            {
                return true;
            }

            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(MT103Base.ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }

            var dictionary = new Dictionary<int, List<int>>();

            FileStream fileStream = null;
            StreamWriter writeFile = null;

            try
            {
                if (ExportValues.Length == 0)
                {
                    return true;
                }

                string filename = FILENAME_BANKPAYMENT;
                filename = filename.Replace("@DATE", DateTime.Today.ToLongDateString());
                filename = filePath + "\\" + filename;

                if (ExportValues.Length > 0)
                {
                    // @REF comes from the first record only: with AgencyReference AB1 the name
                    // ends in @SUFFIX AB1.txt before AddSuffixIfNeeded, and with none the token is
                    // simply removed.
                    if (!string.IsNullOrEmpty(ExportValues[0].AgencyReference))
                    {
                        filename = filename.Replace("@REF", " " + ExportValues[0].AgencyReference);
                    }
                    else
                    {
                        filename = filename.Replace("@REF", "");
                    }
                }
                else
                {
                    filename = filename.Replace("@REF", "");
                }
                filename = AddSuffixIfNeeded(filename);

                fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                writeFile = new StreamWriter(fileStream);

                foreach (BankPaymentExportValues record in ExportValues)
                {
                    // The payment is recorded against its paying account before its block is
                    // written; a failed block stops the export before anything is saved.
                    if (!dictionary.ContainsKey(record.PayerAccountID))
                    {
                        dictionary.Add(record.PayerAccountID, new List<int>());
                    }

                    dictionary[record.PayerAccountID].Add(record.ContractorPaymentID);

                    {
                        Helper.DoEvents();
                        //CHAPS is not used.
                        bool isBig = record.Nett > Setting.Global.GetFieldAsDecimal("CHAPSRate");

                        // Barclays required field 20 for batch reference
                        String f20 = record.AgencyYachtName.Replace(" ", "").PadRight(12).Substring(0, 12) + PaymentDate.ToString(" MMM").ToUpper();
                        // f20 is the yacht name with spaces removed, padded or cut to exactly 12
                        // characters, then a space and the upper-case month, so Sea Star gives
                        // SeaStar padded to 12 followed by JUN. The 32A line after it turns the
                        // decimal point of Nett into a comma, so 1250.50 is written 1250,50.
                        writeFile.Write(String.Format(":20:{0}\r\n", f20));

                        // Service code “CRED” always entered.
                        writeFile.Write(":23B:CRED\r\n");

                        //Field 32A, payment Date, currency, amount
                        writeFile.Write(String.Format(":32A:{0}{1}{2}\r\n", PaymentDate.ToString("yyMMdd"), Helper.GetCurrencyISO(record.CurrencyID), record.Nett.ToString().Replace('.', ',')));

                        // Payer bank
                        // Field 50A - SWIFT code, IBAN or Sort code and account number
                        if (String.IsNullOrWhiteSpace(record.PayerSortCode) || String.IsNullOrWhiteSpace(record.PayerAccountNumber))
                        {
                            // When either payer sort code or account number is blank, the SWIFT
                            // code and IBAN are written back to back with no slash or separator.
                            writeFile.Write(String.Format(":50A:{0}{1}\r\n", record.PayerSWIFT, record.PayerIBAN));
                        }
                        else
                        {
                            // With sort code 12-34-56 and account 12345678 this gives
                            // :50A:/12345612345678; with IncludePayerSortCode off it gives
                            // :50A:/12345678.
                            if (this.IncludePayerSortCode)
                                writeFile.Write(String.Format(":50A:/{0}{1}\r\n", record.PayerSortCode.Replace("-", ""), record.PayerAccountNumber));
                            else
                                writeFile.Write(String.Format(":50A:/{0}\r\n", record.PayerAccountNumber));
                        }

                        //Field 57A comprising the SWIFT code of Beneficiary’s Bank
                        writeFile.Write(String.Format(":57A:{0}\r\n", record.AccountSwiftBIC));

                        //creditors bank account
                        // Field 59 containing IBAN, or the account number where the account has none
                        String account = record.AccountIBAN.Trim() != "" ? record.AccountIBAN : record.AccountNumber;

                        // Only an IBAN that is blank after trimming falls back to the account
                        // number. A null AccountIBAN throws at Trim and ends the whole export.
                        writeFile.Write(String.Format(":59:/{0}\r\n", account));

                        // Required field 50K or 59 – Creditor details, row 1
                        writeFile.Write(record.AccountName + "\r\n");
                        //Field 59 Row 2 / Field 50K Row 2
                        if (IncludeAddress)
                        {
                            // Address rows are written only when non-blank and are cut to their
                            // first 35 characters; a blank row is skipped rather than left empty.
                            if (record.BeneficiaryAddress1.Trim() != "")
                                writeFile.Write(record.BeneficiaryAddress1.Substring(0, Math.Min(35, record.BeneficiaryAddress1.Length)) + "\r\n");
                            //Field 59 Row 3 / Field 50K Row 3
                            if (record.BeneficiaryAddress2.Trim() != "")
                                writeFile.Write(record.BeneficiaryAddress2.Substring(0, Math.Min(35, record.BeneficiaryAddress2.Length)) + "\r\n");
                        }

                        // Field 59 Row 4 or Field 50K Row 4
                        String abbrName = record.AgencyName.PadRight(16, ' ').Substring(0, 16).Trim();
                        // Field 70 spans three rows: the yacht name and the word Salary, each
                        // through the SWIFT(34) extension, then the upper-case month.
                        String f70 = record.AgencyYachtName.SWIFT(34) + "\r\n";
                        f70 += "Salary".SWIFT(34) + "\r\n";
                        f70 += PaymentDate.ToString("MMM").ToUpper();
                        // A non-blank reference is padded to 26 and its first 15 characters are
                        // appended, so Bonus becomes Bonus plus ten spaces and a longer reference
                        // is cut at 15.
                        if (record.Reference.Trim().Length > 0)
                            f70 += " " + record.Reference.Trim().PadRight(26, ' ').Substring(0, 15);

                        writeFile.Write(String.Format(":70:{0}\r\n", f70));

                        // Field 71A, charging instructions
                        String charge = "";
                        // Any ChargePayer other than F or X, null included, is written as SHA.
                        if (record.ChargePayer == "F") // Deductions paid by yacht
                            charge = "OUR";
                        else if (record.ChargePayer == "X") // Deductions paid by crew
                            charge = "BEN";
                        else
                            charge = "SHA";
                        writeFile.Write(String.Format(":71A:{0}\r\n", charge));

                        String instructions = this.paymentInstructions;
                        // If either currency is not EUR, SCT in the instructions becomes C/IP, so
                        // :72:/REC/SCT turns into :72:/REC/C/IP; the empty default stays empty.
                        if (Helper.GetCurrencyISO(record.AccountCurrencyID) != "EUR" || Helper.GetCurrencyISO(record.CurrencyID) != "EUR")
                        {
                            instructions = instructions.Replace("SCT", "C/IP");
                        }

                        writeFile.Write(instructions);

                        // Each block ends with a line holding a single dash; with empty
                        // instructions a blank line comes before it.
                        writeFile.Write("\r\n-\r\n");
                    }
                }
                writeFile.Close();

                // Runs only if every block was written, since any exception jumps to the catch
                // below.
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
                // Closes the file on the paths where an exception skipped writeFile.Close.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }

            // Only reached after all blocks were written and saved.
            return true;
        }

    }



}
