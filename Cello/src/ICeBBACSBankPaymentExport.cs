using System;
using System.IO;
using System.Collections.Generic;


namespace Cello
{
    /// <summary>
    /// Writes one fixed-width line per payment, each 100 characters followed by CRLF: sort code 6,
    /// account number 8, transaction code 3, blank 18, amount 11, blank 18, reference 18, account
    /// name 18.
    /// </summary>
    public class ICeBBACSBankPaymentExport : BankPaymentExport
    {
        /// <summary>
        /// These messages go into the caller's error list; a message followed by CRLF and the
        /// exception text marks a failure on a single payment.
        /// </summary>
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        public const string ERROR_NOBANKACC = "No default bank account specified.";
        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
        public const string ERROR_NOACCNAME = "No bank account name specified.";
        public const string ERROR_NOACCNUM = "No bank account number specified.";

        public const string FILENAME_BANKPAYMENT = "JALRARIA Bank payments - @DATE@SUFFIX@REF.txt";
        public const string FILENAME_TRUSTBANKPAYMENTS = "Trust payments - @DATE@SUFFIX.txt";

        public const string ERROR_NOTRUSTBANKACC = "No trust bank account specified";

        public ICeBBACSBankPaymentExport() : base()
        {
        }

        /// <summary>
        /// Exports the ticked rows of the batch, using each contractor's default bank account. It
        /// returns false for a bad folder, missing bank details, a failure outside the per-payment
        /// block or a payment that fails.
        /// </summary>
        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            // To make sure the file path exists
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }

            string fileName = string.Empty;
            FileStream fileOutput = null;
            FileStream trustFileOutput = null;
            StreamWriter streamOut = null;
            bool lineFailed = false;

            try
            {
                // An empty batch succeeds without creating any file.
                if (paymentBatchList.ListOfContractorPayments.Count == 0)
                {
                    // This is not an actual error and so we
                    // can just return true with out the boolean being set
                    return true;
                }

                // Create the file and associated streams
                fileName = FILENAME_BANKPAYMENT;
                // The long date uses the current culture, so the file name changes with the
                // machine's regional settings.
                fileName = fileName.Replace("@DATE", DateTime.Today.ToLongDateString());
                fileName = filePath + "\\" + fileName;
                // The suffix is resolved before @REF is removed. This overload has no agency
                // reference, so @REF always becomes empty.
                fileName = AddSuffixIfNeeded(fileName);
                fileName = fileName.Replace("@REF", "");
                // FileMode.Create overwrites a file of the same name, such as one from an earlier
                // run on the same day.
                fileOutput = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                streamOut = new StreamWriter(fileOutput);

                // Write out the relevant data for each contractor (supplier)
                ContractorPayment iceContractorPayment = null;
                for (int iLoop = 0; iLoop < paymentBatchList.ListOfContractorPayments.Count; iLoop++)
                {
                    // Rows whose ShouldProcess flag is false are skipped and are never marked as
                    // exported.
                    if (paymentBatchList.ListOfContractorPayments.GetFieldAsBool(iLoop, "ShouldProcess"))
                    {
                        // This is a error handling block
                        // We do not exit out the function in the event of an error
                        // but move to the next payment
                        try
                        {
                            string 	SortCodeValue = string.Empty;
                            string 	AccountNumberValue = string.Empty;
                            string 	TransCodeValue = string.Empty;
                            // This is the 18-space blank field that follows the transaction code.
                            string 	UserNameValue = string.Empty.PadRight(18, Convert.ToChar(" "));
                            string 	LumpTotalValue = string.Empty;
                            // SortCodeValue is still empty here, so this is simply 18 spaces for
                            // the blank field after the amount.
                            string 	SubTotalValue = SortCodeValue.PadRight(18, Convert.ToChar(" "));
                            string 	ReferenceValue = string.Empty;
                            string 	SubUserNameValue = string.Empty;

                            // To make sure that the the necessary data is available
                            // This function also retrieves the default bank account
                            // necessary data
                            iceContractorPayment = new ContractorPayment(paymentBatchList.ListOfContractorPayments.GetFieldAsInt(iLoop, "ID"));

                            using (Contractor iceContractor = iceContractorPayment.GetContractor())
                            {

                                BankAccount defaultBankAcc = Cello.BankAccountList.GetDefaultBankAccountForContractor(iceContractor.GetFieldAsInt("ID"));

                                if (defaultBankAcc == null)
                                {
                                    errorList.Add(ERROR_NOBANKACC);
                                    // This return ends the whole export, not just this payment.
                                    // Lines already written stay in the file, and earlier rows
                                    // stay marked as exported.
                                    return false;
                                }

                                // To get the bank
                                Bank iceBank = defaultBankAcc.GetBank();

                                // Get the sort code for the default bank account
                                if (iceBank != null)
                                {
                                    SortCodeValue = iceBank.GetFieldAsString("SortCode");
                                }
                                else
                                {
                                    errorList.Add(ERROR_NOSORTCODE);
                                    return false;
                                }

                                // Udpate the sortcode accordingly and
                                // reorrmat it to the standard 6 chars, no dashes in between chars
                                SortCodeValue = SortCodeValue.Replace("-", "");
                                // Pad, then cut, so the field is always exactly 6 characters.
                                // "12-34-5" becomes "12345 " and "12-34-567" becomes "123456".
                                SortCodeValue = SortCodeValue.PadRight(6, Convert.ToChar(" "));
                                SortCodeValue = SortCodeValue.Substring(0, 6);

                                // To get the account number
                                if (defaultBankAcc.GetFieldAsString("Number") == string.Empty)
                                {
                                    errorList.Add(ERROR_NOACCNUM);
                                    return false;
                                }
                                AccountNumberValue = defaultBankAcc.GetFieldAsString("Number");
                                // The account number is forced to exactly 8 characters. Shorter
                                // values are space-padded on the right and longer ones are cut.
                                AccountNumberValue = AccountNumberValue.PadRight(8, Convert.ToChar(" "));
                                AccountNumberValue = AccountNumberValue.Substring(0, 8);

                                // To left pad the Transaction code
                                TransCodeValue = " 99";

                                // To get the Lump Total
                                decimal nLumpTotalValue = paymentBatchList.ListOfContractorPayments.GetFieldAsDecimal(iLoop, "Amount");
                                // After rounding, the decimal point is removed, so the amount
                                // becomes whole pence. For example 1234.50 becomes "123450", which
                                // is then padded to "00000123450".
                                nLumpTotalValue = Helper.Round(nLumpTotalValue, 2);
                                LumpTotalValue = nLumpTotalValue.ToString().Replace(".", "");
                                // The two appended spaces are always dropped again by Substring(0,
                                // 11). A value longer than 11 characters keeps its leftmost 11.
                                LumpTotalValue = LumpTotalValue.PadLeft(11, Convert.ToChar("0")) + "  ";
                                LumpTotalValue = LumpTotalValue.Substring(0, 11);

                                // To get the reference
                                ReferenceValue = defaultBankAcc.GetFieldAsString("Reference");
                                // A reference longer than 18 characters is cut, and a shorter one
                                // is space-padded.
                                ReferenceValue = ReferenceValue.PadRight(18, Convert.ToChar(" "));
                                ReferenceValue = ReferenceValue.Substring(0, 18);

                                // To get the name
                                if (defaultBankAcc.GetFieldAsString("Name") == string.Empty)
                                {
                                    errorList.Add(ERROR_NOACCNAME);
                                    return false;
                                }
                                SubUserNameValue = defaultBankAcc.GetFieldAsString("Name");
                                SubUserNameValue = SubUserNameValue.PadRight(18, Convert.ToChar(" "));
                                SubUserNameValue = SubUserNameValue.Substring(0, 18);

                                // Dispose off global allocated memory
                                if (defaultBankAcc != null)
                                    defaultBankAcc.Dispose();
                                if (iceBank != null)
                                    iceBank.Dispose();

                            }


                            // Write the necessary text to the output file
                            streamOut.Write(SortCodeValue + AccountNumberValue + TransCodeValue + UserNameValue + LumpTotalValue + SubTotalValue + ReferenceValue + SubUserNameValue);
                            // CRLF ends every record, including the last one.
                            streamOut.Write("\r\n");

                            // Mark that the payment file has been exported
                            paymentBatchList.ListOfContractorPayments.SetFieldValue(iLoop, "HasExportedBankPayment", true);
                        }
                        catch (Exception exc)
                        {
                            // Per-payment failures are collected and the loop continues; the
                            // method then returns false.
                            errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + exc.Message);
                            lineFailed = true;
                        }
                        finally
                        {
                            // The payment is disposed after every ticked row, whether or not the
                            // write succeeded.
                            if (iceContractorPayment != null)
                                iceContractorPayment.Dispose();
                        }
                    }
                }

                // Close the streams
                streamOut.Close();
            }
            catch (Exception exc)
            {
                // Failures outside the per-payment block, such as file creation, are logged and
                // make the method return false.
                Log.AddException(exc);
                errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + exc.Message);
                return false;
            }
            finally
            {
                // The underlying stream is closed here as well, so the file handle is released on
                // early returns too.
                if (streamOut != null)
                    streamOut.Close();
                if (fileOutput != null)
                    fileOutput.Close();
                if (trustFileOutput != null)
                    trustFileOutput.Close();
            }

            return !lineFailed;
        }

        /// <summary>
        /// Exports prepared values instead of batch rows. The record layout is the same as the
        /// other overload.
        /// </summary>
        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            // Before we even start, check that the client doesn't already use a
            // custom implementation for their exports.
            // If they do, use that instead
            if (CheckForCustomFormatOverride(filePath, ref ExportValues, DateTime.Today, PaymentDate, ref errorList)) return true;


            // To make sure the file path exists
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }

            // Groups the exported ContractorPaymentIDs by PayerAccountID so that SaveBankPayments
            // can record them against the file.
            Dictionary<int, List<int>> Contractor_ContractorPaymentIDs = new Dictionary<int, List<int>>();
            bool lineFailed = false;

            string fileName = string.Empty;
            FileStream fileOutput = null;
            StreamWriter streamOut = null;
            try
            {
                // With no values, no file is created and nothing is saved.
                if (ExportValues.Length == 0)
                {
                    // This is not an actual error and so we
                    // can just return true with out the boolean being set
                    return true;
                }

                // Create the file and associated streams
                fileName = FILENAME_BANKPAYMENT;
                fileName = fileName.Replace("@DATE", DateTime.Today.ToLongDateString());
                fileName = filePath + "\\" + fileName;
                // Only the first entry's AgencyReference names the file, even when later entries
                // carry different references.
                if (!string.IsNullOrEmpty(ExportValues[0].AgencyReference))
                {
                    fileName = fileName.Replace("@REF", ExportValues[0].AgencyReference);
                }
                else
                {
                    fileName = fileName.Replace("@REF", "");
                }

                // Check for an import file suffix setting
                fileName = AddSuffixIfNeeded(fileName);
                
                fileOutput = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                streamOut = new StreamWriter(fileOutput);


                // Write out the relevant data for each contractor (supplier)
                foreach (BankPaymentExportValues exportValues in ExportValues)
                {
                    // This is an error handling block
                    // We do not exit out the function in the event of an error
                    // but move to the next payment
                    try
                    {
                        // The sort code has its dashes removed and is forced to 6 characters, as
                        // in the batch overload.
                        string 	SortCodeValue = exportValues.AccountSortCode.Replace("-", "").PadRight(6, ' ').Substring(0, 6);
                        string 	AccountNumberValue = exportValues.AccountNumber.PadRight(8, ' ').Substring(0, 8);
                        string 	TransCodeValue = " 99";
                        string 	UserNameValue = string.Empty.PadRight(18, ' ');
                        // The "0.00" format always gives two decimals. For example 1234.5 becomes
                        // "1234.50", then "123450", then "00000123450".
                        string 	LumpTotalValue = exportValues.Nett.ToString("0.00")
                                                        .Replace(".", "").PadLeft(11, '0').Substring(0, 11);
                        string 	SubTotalValue = string.Empty.PadRight(18, ' ');
                        string 	ReferenceValue = exportValues.Reference.PadRight(18, ' ').Substring(0, 18);
                        string 	SubUserNameValue = exportValues.AccountName.PadRight(18, ' ').Substring(0, 18);

                        // Write the necessary text to the output file
                        streamOut.Write(SortCodeValue + AccountNumberValue + TransCodeValue + UserNameValue + LumpTotalValue + SubTotalValue + ReferenceValue + SubUserNameValue);
                        streamOut.Write("\r\n");

                        // Setup the array of if it hasn't been done already.
                        if (!Contractor_ContractorPaymentIDs.ContainsKey(exportValues.PayerAccountID))
                            Contractor_ContractorPaymentIDs.Add(exportValues.PayerAccountID, new List<int>());

                        // Add the ID to the list of related ContractorPaymentIDs for this ContractorID
                        Contractor_ContractorPaymentIDs[exportValues.PayerAccountID].Add(exportValues.ContractorPaymentID);
                    }
                    catch (Exception exc)
                    {
                        errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + exc.Message);
                        lineFailed = true;
                    }
                }

                // Close the streams
                streamOut.Close(); 

                // Save that the Payment has been exported
                SaveBankPayments(Contractor_ContractorPaymentIDs, fileName);
            }
            catch (Exception exc)
            {
                Log.AddException(exc);
                errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + exc.Message);
                return false;
            }
            finally
            {
                if (fileOutput != null)
                    fileOutput.Close();
            }

            return !lineFailed;
        }
    }
}
