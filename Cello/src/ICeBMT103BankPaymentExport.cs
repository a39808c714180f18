/*
 * Builds bank payment files for a payment batch. Rows marked IsForeign are written as blocks of
 * SWIFT MT103 field tags, and all other rows go to ICeBBACSBankPaymentExport. The array overload
 * first checks for a custom format override and checks the folder. It then writes one block per
 * row and collects contractor payment IDs grouped by payer account. After closing the writer it
 * passes those IDs and the file name to SaveBankPayments. FILENAME_BANKPAYMENT is shared instance
 * state that the batch overload switches before it calls the array overload, and every failure is
 * logged, added to errorList and returned as false.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace Cello
{
    public class ICeBMT103BankPaymentExport : BankPaymentExport
    {

        public ICeBMT103BankPaymentExport()
            : base()
        { }

        #region Error Messages

        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        public const string ERROR_NOBANKACC = "No default bank account specified.";
        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
        public const string ERROR_NOACCNAME = "No bank account name specified.";
        public const string ERROR_NOACCNUM = "No bank account number specified.";

        #endregion

        public string FILENAME_BANKPAYMENT = "JALRARIA CHAPS @DATE@SUFFIX.txt";


        /// <summary>
        /// Splits the batch and runs both exports, and errors from either one are appended to the
        /// same errorList. Progress is reported as 0 of 100 before the rows are fetched.
        /// </summary>
        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            FireLineOutputEvent(0, 100);
            var export = paymentBatchList.GetExportValues();

            ArrayList chaps = new ArrayList();
            ArrayList bacs = new ArrayList();
            ArrayList boss = new ArrayList();

            // For example, three rows with IsForeign true, false and true give one BACS row and
            // two MT103 rows.
            foreach (var e in export)
            {
                if (e.IsForeign == true)
                { boss.Add(e); }
                else
                { bacs.Add(e); }
            }

            BankPaymentExportValues[] bacs1;
            BankPaymentExportValues[] boss1;

            // ArrayList.ToArray with an element type returns a typed array, and the cast exposes
            // it as BankPaymentExportValues[] for the array overloads.
            bacs1 = (BankPaymentExportValues[])bacs.ToArray(typeof(BankPaymentExportValues));
            boss1 = (BankPaymentExportValues[])boss.ToArray(typeof(BankPaymentExportValues));

            // The BACS export runs first. The MT103 file is written either way, and the batch
            // succeeds only when both exports do.
            bool bacsExported = true;
            // With no domestic rows no BACS file is attempted and bacsExported stays true, so the
            // result rests on the MT103 export alone.
            if (bacs.Count != 0)
            {
                var bacsexport = new ICeBBACSBankPaymentExport();
                bacsExported = bacsexport.CreateFile(filePath, bacs1, TransactionDate, PaymentDate, ref errorList);
            }

            // Switching the pattern here makes the array overload below name its file with the
            // MT103 pattern instead of the CHAPS default.
            FILENAME_BANKPAYMENT = "JALRARIA MT103 Bank payments - @DATE@SUFFIX.txt";
            // The MT103 call sits to the left of &&, so it is evaluated even when bacsExported is
            // false. With no foreign rows it returns true without creating a file.
            return CreateFile(filePath, boss1, TransactionDate, PaymentDate, ref errorList) && bacsExported;

        }

        /// <summary>
        /// Writes one block of tagged lines per row, each ended by a line holding a single dash.
        /// Returns true with no file when a custom format override handles the rows or when the
        /// array is empty.
        /// </summary>
        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            // When CheckForCustomFormatOverride returns true, the rows are taken as exported by it
            // and nothing further in this method runs.
            if (CheckForCustomFormatOverride(filePath, ref ExportValues, DateTime.Today, PaymentDate, ref errorList)) { return true; }

            // The folder check comes before the empty-array check, so an empty array with a
            // missing folder still fails.
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }

            // Maps each PayerAccountID to the ContractorPaymentIDs written for it. For example,
            // rows (payer 5, payment 10), (5, 11) and (7, 12) give {5: [10, 11], 7: [12]} for
            // SaveBankPayments.
            Dictionary<int, List<int>> processedIDs = new Dictionary<int, List<int>>();
            string filename = string.Empty;
            // Declared outside the try so the finally block can close it on every exit. It stays
            // null when the method returns before the file is opened.
            FileStream fileStream = null;

            StreamWriter sw = null;

            int i = 0;
            try
            {
                if (ExportValues.Length == 0) return true;

                filename = FILENAME_BANKPAYMENT;
                filename = filename.Replace("@DATE", DateTime.Today.ToLongDateString());
                filename = filePath + "\\" + filename;
                filename = AddSuffixIfNeeded(filename);

                // FileMode.Create replaces any existing file of the same name.
                fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fileStream);

                foreach (BankPaymentExportValues s in ExportValues)
                {
                    if (!processedIDs.ContainsKey(s.PayerAccountID))
                    {
                        processedIDs.Add(s.PayerAccountID, new List<int>());
                    }

                    // The ID is recorded before the block is written. If a line throws part way,
                    // the export stops and nothing is saved against this file.
                    processedIDs[s.PayerAccountID].Add(s.ContractorPaymentID);

                    {
                        // Reports progress as rows done out of the total before each row is
                        // written.
                        FireLineOutputEvent(i, ExportValues.Length);
                        i++;
                        // Read again for every row. The amount is taken off Nett only when Nett is
                        // larger: Nett 1000.00 with a setting of 25 becomes 975.00, while Nett
                        // 20.00 stays 20.00. The change is made on the row object itself, so the
                        // caller's array holds the reduced amount afterwards.
                        decimal amount = Setting.Global.GetFieldAsDecimal("CHAPSRate");

                        if (s.Nett > amount)
                            s.Nett = s.Nett - amount;

                        // AgencyName is cut to its first space-separated word, so "Alpha Beta"
                        // becomes "Alpha". The shortened value is also left on the row.
                        if (s.AgencyName.Split(' ').Length != 0)
                        {
                            s.AgencyName = s.AgencyName.Split(' ')[0];
                        }

                        bool foreign = false;

                        // Currency ID 0 is treated as GBP, and any other ID whose symbol is not
                        // "GBP" marks the row foreign, which decides the tags written below. This
                        // flag is separate from the IsForeign split made by the batch overload.
                        string currency = Helper.GetCurrencySymbol(s.CurrencyID);

                        if (s.CurrencyID == 0)
                        {
                            currency = "GBP";
                        }
                        else
                        if (currency != "GBP")
                        {
                            foreign = true;
                        }

                        // Currency holds the value from GetCurrencyTLA that goes into the :32A:
                        // line. In that line the amount's decimal point becomes a comma, so 975.50
                        // is written as 975,50.
                        string Currency = Helper.GetCurrencyTLA(currency);

                        // Customer Reference
                        sw.Write((":20:" + s.AgencyName.Replace("_", " ") + "\r\n").SWIFT());

                        // Caption Date + Amount + Currency
                        sw.Write(":32A:" + PaymentDate.ToString("yyMMdd") + Currency + s.Nett.ToString().Replace('.', ',') + "\r\n");

                        // The ordering account goes under :53B: for GBP rows and :53A: for foreign
                        // rows. It is built as //SC, the payer sort code without dashes, a slash
                        // and the payer account number, so 12-34-56 and 87654321 give
                        // //SC123456/87654321.
                        if (!foreign)
                        {
                            sw.Write(":53B://SC" + s.PayerSortCode.Replace("-", "") + "/" + s.PayerAccountNumber + "\r\n");
                        }

                        if (foreign)
                        {
                            sw.Write(":53A://SC" + s.PayerSortCode.Replace("-", "") + "/" + s.PayerAccountNumber + "\r\n");
                        }

                        // For foreign rows the beneficiary bank comes from the first of BIC
                        // (:57A:), sort code or routing code (:57D:) that is present. When none is
                        // present, no :57 line is written.
                        if (foreign)
                        {
                            if (s.AccountSwiftBIC.Trim() != String.Empty)
                            {
                                //BIC Code specified
                                sw.Write(":57A:" + s.AccountSwiftBIC.SWIFT() + "\r\n");
                            }
                            else
                            {
                                // Removing dashes and zeros means a sort code made only of zeros,
                                // such as 00-00-00, counts as absent, and the routing code is
                                // tried next.
                                if (s.AccountSortCode.Replace("-", "").Replace("0", "").Trim() != String.Empty)
                                {
                                    //Sort Code Specified
                                    sw.Write(":57D://SC" + s.AccountSortCode.Replace("-", "") + "\r\n");
                                }
                                else
                                if (s.AccountRouting.Trim() != String.Empty)
                                {
                                    //Bank Routing Specified
                                    sw.Write(":57D://" + s.AccountRouting.SWIFT() + "\r\n");
                                    // After a routing code, the bank name, two address lines and a
                                    // country code from GetCountryCodeFromName follow on their own
                                    // lines under the same :57D: field.
                                    sw.Write(s.BankName.SWIFT() + "\r\n");
                                    sw.Write(s.BankAddress1.SWIFT() + "\r\n");
                                    sw.Write(s.BankAddress2.SWIFT() + "\r\n");
                                    sw.Write(Helper.GetCountryCodeFromName(s.BankCountry) + "\r\n");
                                }

                            }

                            //Beneficiary Customer
                            //Specify the beneficiary's account number held with the ordering institution in relation to the entry and the beneficiary's full name and complete postal address.If an IBAN is available for the account, this should be included at line 1. Adhering to the SWIFT standards, the Forward Slash is the first character of the line.
                            if (s.AccountIBAN.Trim() != String.Empty)
                            {
                                // Spaces are stripped after SWIFT(), so an IBAN entered in groups
                                // of four is written as one unbroken string.
                                sw.Write(":59:/" + s.AccountIBAN.SWIFT().Replace(" ", "") + "\r\n");
                            }
                            else
                            if (s.AccountNumber.Trim() != String.Empty)
                            {
                                sw.Write(":59:/" + s.AccountNumber.Replace(" ", "") + "\r\n");
                            }
                            else
                            {
                                // With neither an IBAN nor an account number the tag has no line
                                // break, so the beneficiary name below lands on the same line as
                                // :59:.
                                sw.Write(":59:");
                            }

                            // The name and three address lines are written on separate lines even
                            // when they are blank.
                            sw.Write(s.BeneficiaryName.Trim().SWIFT() + "\r\n");
                            sw.Write(s.BeneficiaryAddress1.Trim().SWIFT() + "\r\n");
                            sw.Write(s.BeneficiaryAddress2.Trim().SWIFT() + "\r\n");
                            sw.Write(s.BeneficiaryAddress3.Trim().SWIFT() + "\r\n");



                        }

                        if (!foreign)
                        {
                            // GBP rows use sort code and account number only when both are
                            // present, and otherwise fall back to BIC and IBAN.
                            if (s.AccountSortCode.Trim() != string.Empty && s.AccountNumber.Trim() != string.Empty)
                            {
                                sw.Write(":57D://SC" + s.AccountSortCode.Replace("-", "") + "\r\n");
                                sw.Write(":59:/" + s.AccountNumber + "\r\n");

                            }
                            else
                            {
                                sw.Write(":57A:" + s.AccountSwiftBIC.SWIFT() + "\r\n");
                                sw.Write(":59: /" + s.AccountIBAN.SWIFT().Replace(" ", "") + "\r\n");
                            }
                        }

                        if (!foreign)
                        {
                            // GBP rows add the account name on the line after :59:, in place of
                            // the beneficiary name and address written for foreign rows.
                            sw.Write(s.AccountName + "\r\n");
                        }


                        //Information
                        sw.Write(":70:" + s.Reference + "\r\n");
                        // The fixed text Payroll is the second line of :70: for every row.
                        sw.Write("Payroll\r\n");

                        //Details of Charges
                        //Specify who will bear the charges. Specify BEN if all charges are to be borne by the beneficiary.Specify SHA if all charges are to be shared between the sender and the beneficiary.Specify OUR if all charges are to be borne by the instructing party.
                        if (s.ChargePayer == "X")  // charges
                        {
                            // ChargePayer X gives BEN, L gives SHA, and every other value, blank
                            // included, gives OUR.
                            sw.Write(":71A:BEN" + "\r\n");

                        }
                        else
                        {
                            if (s.ChargePayer == "L")  //client
                            {
                                sw.Write(":71A:SHA" + "\r\n");

                            }
                            else
                            {
                                sw.Write(":71A:OUR" + "\r\n");

                            }
                        }
                        // A line holding a single dash closes each row's block.
                        sw.Write("-" + "\r\n");

                    }
                    ;
                }

                // Closing the writer flushes buffered text, so the file is complete before
                // payments are recorded against its name. If SaveBankPayments throws, the file
                // stays written but the method returns false.
                sw.Close();

                SaveBankPayments(processedIDs, filename);
            }
            catch (Exception exc)
            {
                // Any exception from naming, writing or saving is logged, and its message is
                // appended to ERROR_FAILEDTOEXPORT as one error entry.
                Log.AddException(exc);
                errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + exc.Message);
                return false;
            }
            finally
            {
                // Closes the underlying stream once it has been opened, including after an
                // exception that left the writer unclosed.
                if (fileStream != null)
                { fileStream.Close(); }
            }

            return true;
        }
    }
}
