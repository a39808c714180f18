/*
 * Writes a batch of contractor payments out as bank files. Ticked payments are read line by line:
 * CHAPS lines go to a tagged message file, other bank-account lines go to a fixed-width file, and
 * cheque, 'other' and Faster lines are gathered in memory for a CSV exceptions file. CreateFile
 * drives the work. It calls AddPaymentLine for each non-Faster bank line and BankIsForeign to pick
 * a running total, then CreateExemptionFile writes the CSV from the PaymentList field.
 * DateofPayment must be set before AddPaymentLine runs, because the message lines take their date
 * from it. Bank files left without payment lines are deleted at the end.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;

namespace Cello
{
    /// <summary>
    /// Keeps the payment date and the collected exception lines on the instance, so CreateFile and
    /// its helpers share them rather than passing them as arguments.
    /// </summary>
    public class JalraRiaCombinedBankPaymentExport : BankPaymentExport
    {
        #region Constants
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        /// <summary>
        /// Unlike the constants around it, this is an instance field, because the constructor
        /// rebuilds the text with the configured agency name.
        /// </summary>
        public string ERROR_NOAGENCYBANKACCOUNT = "The is no bank account selected for the yacht.";
        public const string ERROR_NOBANKACC = "No default bank account specified.";
        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
        public const string ERROR_NOACCNAME = "No bank account name specified.";
        public const string ERROR_NOACCNUM = "No bank account number specified.";
        public const string ERROR_NOPAYERSORTCODE = "There is no sort code selected for the payer.";
        #endregion
        #region Data members
        #region Formats
        public const string FILENAME_BANKPAYMENT = "JALRARIA Bank payments - @DATE@SUFFIX.txt";
        public const string FILENAME_BANKPAYMENTFOREIGN = "JALRARIA Foreign Bank payments - @DATE@SUFFIX.txt";
        public const string FILENAME_BANKPAYMENTEXCEPTION = "Exception payments - @DATE@SUFFIX.csv";
        #endregion
        /// <summary>
        /// Set from PaymentDate at the start of CreateFile and read by AddPaymentLine for the date
        /// in each :32A: line.
        /// </summary>
        private DateTime DateofPayment;
        /// <summary>
        /// Holds the cheque, other and Faster lines that CreateFile collects for
        /// CreateExemptionFile. Nothing in this class clears it.
        /// </summary>
        private ArrayList PaymentList = new ArrayList();
        #endregion

        public JalraRiaCombinedBankPaymentExport() : base()
        {
            // Replaces the generic wording with the singular agency name from the global settings.
            ERROR_NOAGENCYBANKACCOUNT = "The is no bank account selected for the " + Setting.Global.AgencyNameSingular + ".";
        }

        /// <summary>
        /// Returns false for a bad folder, for an exception outside the per-payment block, or when
        /// any payment fails. A failing payment is recorded and the loop moves on. An empty batch
        /// returns true before any bank file is made, but the exceptions-file step in the finally
        /// block still runs.
        /// </summary>
        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            // To make sure the file path exists
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }

            // The payment date is kept on the instance. The message file dates its lines from it.
            this.DateofPayment = PaymentDate;

            string sFilename = string.Empty;
            string sFilenameForeign = string.Empty;
            FileStream fileOutput = null;
            FileStream fileOutputForeign = null;
            StreamWriter streamOut = null;
            StreamWriter streamOutForeign = null;
            // Running totals of bank-account line values, split by whether BankIsForeign judged
            // the account's currency to be foreign.
            decimal GBPCount;
            decimal ForeignCount;
            GBPCount = 0;
            ForeignCount = 0;
            int iGBPTransactionCount = 0;
            int iForeignTransactionCount = 0;

            // For no output files scenario
            bool HasGBP = false;
            // AddPaymentLine sets HasGBP when it writes to the fixed-width file and HasForeign
            // when it writes to the message file. After the loop, each file is deleted if its flag
            // stayed false.
            bool HasForeign = false;
            bool lineFailed = false;

            try
            {
                if (paymentBatchList.ListOfContractorPayments.Count == 0)
                {
                    // This is not an actual error and so we
                    // can just return true with out the boolean being set
                    return true;
                }

                // Create the file and associated streams
                sFilename = FILENAME_BANKPAYMENT;
                // @DATE uses today's date, not PaymentDate, so exports on the same day get the
                // same name and FileMode.Create overwrites the earlier file unless the suffix step
                // makes the names differ.
                sFilename = sFilename.Replace("@DATE", DateTime.Today.ToLongDateString());
                sFilename = filePath + "\\" + sFilename;
                sFilename = AddSuffixIfNeeded(sFilename);
                fileOutput = new FileStream(sFilename, FileMode.Create, FileAccess.Write);
                streamOut = new StreamWriter(fileOutput);
                // This second file, named for foreign payments, receives the CHAPS message blocks
                // from AddPaymentLine.
                sFilenameForeign = FILENAME_BANKPAYMENTFOREIGN;
                sFilenameForeign = sFilenameForeign.Replace("@DATE", DateTime.Today.ToLongDateString());
                sFilenameForeign = filePath + "\\" + sFilenameForeign;
                sFilenameForeign = AddSuffixIfNeeded(sFilenameForeign);
                fileOutputForeign = new FileStream(sFilenameForeign, FileMode.Create, FileAccess.Write);
                streamOutForeign = new StreamWriter(fileOutputForeign);

                // A fixed header and two blank lines open the message file before any payment. The
                // file is still deleted later unless a CHAPS line sets HasForeign.
                streamOutForeign.Write("AGENCY PAYMENTS     00001800000000000010302,560\r\n");
                streamOutForeign.Write("\r\n");
                streamOutForeign.Write("\r\n");

                // Write out the relevant data for each contractor (supplier)
                ContractorPayment iceContractorPayment = null;
                for (int iLoop = 0; iLoop < paymentBatchList.ListOfContractorPayments.Count; iLoop++)
                {
                    // Rows with ShouldProcess false are skipped and their export flag is left
                    // unchanged.
                    if (paymentBatchList.ListOfContractorPayments.GetFieldAsBool(iLoop, "ShouldProcess"))
                    {
                        // This is a error handling block
                        // We do not exit out the function in the event of an error
                        // but move to the next payment; the method then returns false
                        try
                        {
                            // To make sure that the the necessary data is available
                            // This function also retrieves the contractors requested
                            // payment method
                            iceContractorPayment = new ContractorPayment(paymentBatchList.ListOfContractorPayments.GetFieldAsInt(iLoop, "ID"));

                            // Opens the ContractorPaymentLine table with this payment's ID as the
                            // parameter. Each row read below has its own value, bank account,
                            // Faster flag and CHAPS flag.
                            using (DataObject iceData = new DataObject())
                            {
                                iceData.AddParameter("@ContractorPaymentID", iceContractorPayment.GetFieldAsInt("ID"));
                                iceData.OpenTable("ContractorPaymentLine");

                                bool PayByCheque = false;
                                bool PayByOther = false;
                                bool bForeign = false;
                                string fullName = string.Empty;

                                using (Contractor iceContractor = iceContractorPayment.GetContractor())
                                {
                                    // The contractor's payment method decides the route for every
                                    // line of this payment: cheque or other takes precedence over
                                    // any bank account on the line.
                                    PayByCheque = iceContractor.GetFieldAsBool("PayByCheque");
                                    PayByOther = iceContractor.GetFieldAsBool("PayByOther");
                                    // Padding to 20 before taking one character keeps an empty
                                    // forename from throwing; an empty forename then gives a
                                    // space. Forename 'Sam' and surname 'Lee' give 'S Lee'.
                                    fullName = iceContractor.GetFieldAsString("Forenames").PadRight(20, ' ').Substring(0, 1)
                                    + " " + iceContractor.GetFieldAsString("Surname");
                                }

                                for (int z = 0; z < iceData.Count; z++)
                                {
                                    z.ToString();
                                    decimal Value = iceData.GetFieldAsDecimal(z, "Value");
                                    bool FasterLine = iceData.GetFieldAsBool(z, "FasterLine");
                                    Value = iceData.GetFieldAsDecimal(z, "Value");

                                    // If Other or Cheque
                                    if (PayByCheque || PayByOther)
                                    {
                                        // Only positive values are listed for cheque or other, so
                                        // zero and negative lines of such contractors are dropped.
                                        // If both flags are set, the line is listed as a cheque.
                                        if (Value > 0)
                                        {
                                            if (PayByCheque)
                                            {
                                                PaymentList.Add(new ChequePaymentLine(fullName, Value));
                                            }
                                            else if (PayByOther)
                                            {
                                                PaymentList.Add(new OtherPaymentLine(fullName, Value));
                                            }
                                        }
                                    }
                                    else if (iceData.GetFieldAsInt(z, "BankAccountID") != 0)
                                    {
                                        // This branch runs only for lines that carry a bank
                                        // account. A line with ID 0 and no cheque or other method
                                        // is neither written nor totalled.
                                        int lBankAccountID = iceData.GetFieldAsInt(z, "BankAccountID");
                                        // bForeign only chooses which running total the value
                                        // joins. AddPaymentLine picks the output file from the
                                        // CHAPS flag, not from this.
                                        bForeign = BankIsForeign(lBankAccountID, iceContractorPayment);

                                        if (!FasterLine)
                                        {
                                            // Non-Faster lines go to a bank file whatever their
                                            // sign. An exception from AddPaymentLine reaches the
                                            // catch below, so the payment is not marked as
                                            // exported, though lines already written for it stay
                                            // in the files.
                                            this.AddPaymentLine(ref streamOut, ref streamOutForeign,
                                                                ref iGBPTransactionCount, ref iForeignTransactionCount,
                                                                iceData.GetFieldAsDecimal(z, "Value"),
                                                                iceData.GetFieldAsInt(z, "BankAccountID"),
                                                                ref iceContractorPayment,
                                                                false,
                                                                iceData.GetFieldAsBool(z, "CHAPSLine"),
                                                                bForeign,
                                                                ref HasForeign, ref HasGBP,
                                                                ref errorList
                                                                );
                                        }
                                        else
                                        {
                                            // Faster lines are written to neither bank file.
                                            // Positive ones are only listed in the exceptions CSV
                                            // with the payee's account details; zero or negative
                                            // ones are dropped.
                                            if (Value > 0)
                                            {
                                                if (FasterLine)
                                                {
                                                    string lName = "";
                                                    string lNumber = "";
                                                    string lSortCode = "";
                                                    string lIBAN = "";
                                                    string lBIC = "";

                                                    // Name, number and IBAN come from the account; the
                                                    // sort code, with its dashes removed, and the SWIFT
                                                    // code come from the account's bank.
                                                    using (BankAccount lBankAccount = new BankAccount(lBankAccountID))
                                                    {
                                                        lName = lBankAccount.GetFieldAsString("Name");
                                                        lNumber = lBankAccount.GetFieldAsString("Number");
                                                        lIBAN = lBankAccount.GetFieldAsString("IBAN");

                                                        using (Bank lBank = lBankAccount.GetBank())
                                                        {
                                                            lSortCode = lBank.GetFieldAsString("SortCode").Replace("-", "");
                                                            lBIC = lBank.GetFieldAsString("SWIFT");
                                                        }
                                                    }
                                                    PaymentList.Add(new FasterPaymentLine(fullName, Value, lName, lNumber, lSortCode, lIBAN, lBIC));
                                                }
                                            }
                                        }
                                        // The totals include every bank-account line, Faster or
                                        // not, and negative values reduce them.
                                        if (bForeign)
                                        {
                                            ForeignCount = ForeignCount + iceData.GetFieldAsDecimal(z, "Value");
                                        }
                                        else
                                        {
                                            GBPCount = GBPCount + iceData.GetFieldAsDecimal(z, "Value");
                                        }
                                    }
                                }
                            }

                            // Mark that the payment file has been exported
                            paymentBatchList.ListOfContractorPayments.SetFieldValue(iLoop, "HasExportedBankPayment", true);
                        }
                        catch (Exception exc)
                        {
                            // The error text is added and lineFailed makes the final result false,
                            // but the loop carries on with the next row.
                            errorList.Add(JalraRiaCombinedBankPaymentExport.ERROR_FAILEDTOEXPORT + "\r\n" + exc.Message);
                            lineFailed = true;
                        }
                        finally
                        {
                            if (iceContractorPayment != null)
                                iceContractorPayment.Dispose();
                        }
                    }
                }

                // Close the streams
                streamOut.Close();
                // Both writers are closed before the deletions below, so their buffers are flushed
                // and the files are no longer held open.
                streamOutForeign.Close();

                // Remove the empty files if there are no transactions
                if (!HasForeign && File.Exists(sFilenameForeign))
                    File.Delete(sFilenameForeign);
                // For example, a batch with only BACS lines sets HasGBP but not HasForeign, so the
                // message file holding just its header is deleted and only the fixed-width file
                // remains.
                if (!HasGBP && File.Exists(sFilename))
                    File.Delete(sFilename);
            }
            catch (Exception exc)
            {
                // Reached for failures outside the per-payment block, such as creating the files.
                // The result is false even if some lines were already written.
                errorList.Add(JalraRiaCombinedBankPaymentExport.ERROR_FAILEDTOEXPORT + "\r\n" + exc.Message);
                Log.AddException(exc);
                return false;
            }
            finally
            {
                // Closes the underlying file streams on every exit path, including the early
                // return for an empty batch.
                if (fileOutput != null)
                    fileOutput.Close();
                if (fileOutputForeign != null)
                    fileOutputForeign.Close();
                try
                {
                    // The exceptions CSV is written on every exit after the folder check,
                    // including the empty-batch return and the error path. If it fails, the error
                    // is logged and added to errorList but the returned value does not change.
                    CreateExemptionFile(filePath);
                }
                catch (Exception excExemption)
                {
                    errorList.Add(JalraRiaCombinedBankPaymentExport.ERROR_FAILEDTOEXPORT + "\r\n" + excExemption.Message);
                    Log.AddException(excExemption);
                }
            }

            return !lineFailed;
        }

        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            throw new Exception("The method or operation is not implemented.");
        }

#region Private functions
        /// <summary>
        /// Base for lines that go into no bank file but are listed in the exceptions CSV.
        /// CreateExemptionFile groups them by their concrete type.
        /// </summary>
        private class ExemptionPaymentLine
        {
            public string ContractorName = "";
            public decimal AmountValue;
        }
        private class ChequePaymentLine : ExemptionPaymentLine
        {
            public ChequePaymentLine(string ContractorNameIn, decimal AmountIn)
            {
                this.ContractorName = ContractorNameIn;
                this.AmountValue = AmountIn;
            }
        }
        private class OtherPaymentLine : ExemptionPaymentLine
        {
            public OtherPaymentLine(string ContractorNameIn, decimal AmountIn)
            {
                this.ContractorName = ContractorNameIn;
                this.AmountValue = AmountIn;
            }
        }
        /// <summary>
        /// Carries the payee details of a Faster line, which is written as one CSV row.
        /// </summary>
        private class FasterPaymentLine : ExemptionPaymentLine
        {
            public string BAccName = "";
            public string BAccNumber = "";
            public string SortCode = "";
            public string IBAN = "";
            public string BIC = "";

            public FasterPaymentLine(string ContractorNameIn, decimal AmountIn, string BAccNameIn,
                string BAccNumberIn, string SortCodeIn, string IBANIn, string BICIn)
            {
                this.ContractorName = ContractorNameIn;
                this.AmountValue = AmountIn;
                this.BAccName = BAccNameIn;
                this.BAccNumber = BAccNumberIn;
                this.SortCode = SortCodeIn;
                this.IBAN = IBANIn;
                this.BIC = BICIn;
            }
            /// <summary>
            /// The order of this array matches the six placeholders of the Faster row in
            /// CreateExemptionFile: contractor, account name, number, sort code, IBAN and amount.
            /// </summary>
            public string[] GetFieldsASArray()
            {
                return new string[] { ContractorName, BAccName, BAccNumber, SortCode , IBAN , AmountValue.ToString() };
            }
        }
        /// <summary>
        /// A CHAPS line goes to the message file and sets HasForeign. Any other line goes to the
        /// fixed-width file and sets HasBacsChaps, which the caller passes as HasGBP. Errors are
        /// added to errorList and thrown again to the caller.
        /// </summary>
        private void AddPaymentLine(ref StreamWriter stream, ref StreamWriter streamForeign, ref int TransactionsCount, ref int TransactionsCountForeign,
            decimal Value, int PaymentLineBankID, ref ContractorPayment contractorPayment, bool IsDebit, bool IsCHAPS, bool IsForeign,
            ref bool HasForeign, ref bool HasBacsChaps, ref StringList errorList)
        {
            try
            {
                Helper.DoEvents();

                #region Args
                string SortCodeValue = string.Empty;
                string AccountNumberValue = string.Empty;
                string TransCodeValue = string.Empty;
                // UserNameValue and SubTotalValue are 18 spaces each and are not changed later, so
                // those two fields of the fixed-width record are always blank.
                string UserNameValue = SortCodeValue.PadRight(18, Convert.ToChar(" "));
                string LumpTotalValue = string.Empty;
                string SubTotalValue = SortCodeValue.PadRight(18, Convert.ToChar(" "));
                string ReferenceValue = string.Empty;
                string SubUserNameValue = string.Empty;

                int lContractorID;
                decimal TotalValue = Value;
                string AgencyName = string.Empty;
                #endregion

                // The bank account comes from the payment line's own ID, not from the contractor's
                // default account.
                using (Contractor iceContractor = contractorPayment.GetContractor())
                {
                    lContractorID = iceContractor.GetFieldAsInt("ID");

                    BankAccount iceBankAccount = new BankAccount(PaymentLineBankID);

                    Bank iceBank = iceBankAccount.GetBank();

                    // The sort code is kept as stored here. Only the fixed-width branch strips
                    // dashes and pads it, so the :57D: line carries it unchanged.
                    SortCodeValue = iceBank.GetFieldAsString("SortCode");
                    AccountNumberValue = iceBankAccount.GetFieldAsString("Number");

                    // Rounding to two places happens once and feeds both output formats.
                    TotalValue = Helper.Round(TotalValue, 2);
                    SubUserNameValue = iceBankAccount.GetFieldAsString("Name");
                    ReferenceValue = iceBankAccount.GetFieldAsString("Reference");

                    if (iceBankAccount != null)
                        iceBankAccount.Dispose();
                    if (iceBank != null)
                        iceBank.Dispose();

                    if (IsCHAPS)
                    {
                        // For CHAPS, the name of the agency on the payment's agency invoice
                        // becomes the :20: field of the block.
                        using (AgencyInvoice iceInv = contractorPayment.GetAgencyInvoice())
                        {
                            using (Agency lAgency = new Agency(iceInv.GetFieldAsInt("AgencyID")))
                            {
                                AgencyName = lAgency.GetFieldAsString("Name");
                            }
                        }
                    }
                }

                if (IsCHAPS)
                {
                    // The flag is set before writing, so the message file is kept even if the
                    // write below fails.
                    if (!HasForeign) HasForeign = true;
                    try
                    {
                        // Each CHAPS payment is one block of tagged lines ending with '-'. The
                        // amount uses a comma as its decimal mark: a rounded value whose text is
                        // 1234.50 appears as GBP1234,50 after the yyMMdd payment date.
                        streamForeign.Write(String.Format(":20:{0}\r\n", AgencyName));
                        streamForeign.Write(String.Format(":32A:{0}GBP{1}\r\n", DateofPayment.ToString("yyMMdd"), TotalValue.ToString().Replace('.', ',')));
                        streamForeign.Write(String.Format(":50:MG\r\n"));
                        streamForeign.Write(String.Format(":53B:/D/12345678901234\r\n"));
                        streamForeign.Write(String.Format(":57D://SC{0}\r\n", SortCodeValue));
                        streamForeign.Write(String.Format(":59:/{0}\r\n", AccountNumberValue));
                        streamForeign.Write(String.Format("{0}\r\n", SubUserNameValue));
                        streamForeign.Write(String.Format(":70:{0}\r\n", ReferenceValue));
                        streamForeign.Write(String.Format("DELIVERY\r\n"));
                        streamForeign.Write(String.Format(":71A:OUR\r\n"));
                        streamForeign.Write(String.Format(":72:/REC/LCC:GB\r\n"));
                        streamForeign.Write(String.Format("-\r\n"));
                    }
                    catch (Exception excChaps)
                    {
                        // Write failures inside this block are only reported here and are not
                        // rethrown, so the caller still marks the payment as exported.
                        errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + excChaps.Message);
                    }
                }
                else
                {
                    // HasBacsChaps is the caller's HasGBP, so any non-CHAPS line keeps the
                    // fixed-width file.
                    if (!HasBacsChaps) HasBacsChaps = true;

                    // Udpate the sortcode accordingly and
                    // reorrmat it to the standard 6 chars, no dashes in between chars
                    SortCodeValue = SortCodeValue.Replace("-", "");
                    // A sort code of 12-34-56 becomes 123456. Shorter values are padded with
                    // spaces and longer ones are cut to six characters.
                    SortCodeValue = SortCodeValue.PadRight(6, Convert.ToChar(" "));
                    SortCodeValue = SortCodeValue.Substring(0, 6);
                    // Account numbers are padded or cut to exactly eight characters.
                    AccountNumberValue = AccountNumberValue.PadRight(8, Convert.ToChar(" "));
                    AccountNumberValue = AccountNumberValue.Substring(0, 8);


                    // To left pad the Transaction code
                    TransCodeValue = " 99";

                    // To get the Lump Total
                    LumpTotalValue = TotalValue.ToString().Replace(".", "");
                    // The amount loses its decimal point and is zero-padded to eleven digits, so
                    // text 123.45 gives 00000012345. The cut to eleven removes the two appended
                    // spaces, and a longer figure loses its rightmost characters.
                    LumpTotalValue = LumpTotalValue.PadLeft(11, Convert.ToChar("0")) + "  ";
                    LumpTotalValue = LumpTotalValue.Substring(0, 11);

                    // To get the reference
                    ReferenceValue = ReferenceValue.PadRight(18, Convert.ToChar(" "));
                    // Reference and name are each padded or cut to eighteen characters.
                    ReferenceValue = ReferenceValue.Substring(0, 18);

                    // To get the name
                    SubUserNameValue = SubUserNameValue.PadRight(18, Convert.ToChar(" "));
                    SubUserNameValue = SubUserNameValue.Substring(0, 18);

                    // Write the necessary text to the output file
                    stream.Write(SortCodeValue + AccountNumberValue + TransCodeValue + UserNameValue + LumpTotalValue + SubTotalValue + ReferenceValue + SubUserNameValue);
                    // Each record is 100 characters: sort code 6, account 8, code 3, blank 18,
                    // amount 11, blank 18, reference 18 and name 18, followed by CRLF.
                    stream.Write("\r\n");
                }
            }
            catch (Exception e)
            {
                // The message is recorded and logged here and the exception is rethrown, so the
                // caller's catch adds a second error entry for the same failure.
                errorList.Add(e.Message);
                Log.AddException(e);
                throw;
            }
        }

        /// <summary>
        /// Decides whether a payee account's currency differs from the default currency.
        /// </summary>
        private bool BankIsForeign(int BankAccountID, ContractorPayment contractorPayment)
        {
            /* If the Payee Bank account is foreign, return true
             * If not, return false
             */
            string sAccountCurrency = "";
            using (BankAccount lBankAccount = new BankAccount(BankAccountID))
            {
                // For an account whose CurrencyID is -1, the payment's currency is used instead of
                // the account's.
                if (lBankAccount.GetFieldAsInt("CurrencyID") == -1)
                {
                    sAccountCurrency = Helper.GetCurrencySymbol(contractorPayment.GetFieldAsInt("CurrencyID"));
                }
                else
                {
                    sAccountCurrency = Helper.GetCurrencySymbol(lBankAccount.GetFieldAsInt("CurrencyID"));
                }
            }

            // The result of GetCurrencySymbol is compared with GetDefaultCurrencyTLA, and any
            // value that differs counts as foreign.
            if (sAccountCurrency == Helper.GetDefaultCurrencyTLA())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the exceptions CSV from PaymentList in three sections, in this order: Faster,
        /// cheques, others. Its exceptions propagate to CreateFile, which catches them.
        /// </summary>
        private void CreateExemptionFile(string filePath)
        {
            /* This function will Create the Exemptions File for 'Other' and 'Cheque'
             * It will also list all Faster Payments that have been made.
            */
            bool LinesHasBeenWritten = false;
            string sFilename = string.Empty;
            StreamWriter streamOut = null;
            int iLineCounter = 0;

            try
            {
                sFilename = FILENAME_BANKPAYMENTEXCEPTION;
                sFilename = sFilename.Replace("@DATE", DateTime.Today.ToLongDateString());
                sFilename = filePath + "\\" + sFilename;
                sFilename = AddSuffixIfNeeded(sFilename);
                // FileMode.Create replaces any file of the same name, and closing the writer in
                // the finally block also closes this stream.
                streamOut = new StreamWriter(new FileStream(sFilename, FileMode.Create, FileAccess.Write));

                // The file is kept whenever PaymentList has at least one line. This is decided
                // before any row is written.
                if (PaymentList.Count > 0)
                    LinesHasBeenWritten = true;

                // To list Faster Payments
                iLineCounter = 0;
                // TrimArrayToOneType is given the type to keep, and the loop casts each item it
                // returns to FasterPaymentLine.
                foreach (FasterPaymentLine Line in Helper.TrimArrayToOneType(PaymentList, typeof(FasterPaymentLine)))
                {
                    // The counter only serves to write the section header once, so a type with no
                    // lines gets no header.
                    if (iLineCounter == 0)
                    {
                        streamOut.Write("Faster Payments, \r\n");
                    }
                    string sLine = "{0},{1},{2},{3},{4},{5}\r\n";
                    sLine = string.Format(sLine, Line.GetFieldsASArray());
                    streamOut.Write(sLine);
                    iLineCounter++;
                }

                // To List Cheques
                iLineCounter = 0;
                foreach (ChequePaymentLine Line in Helper.TrimArrayToOneType(PaymentList, typeof(ChequePaymentLine)))
                {
                    if (iLineCounter == 0)
                    {
                        streamOut.Write("Cheque(s), \r\n");
                    }
                    // Cheque and other rows carry only the contractor name and the amount.
                    string sLine = string.Format("{0},{1}\r\n", Line.ContractorName, Line.AmountValue.ToString());
                    streamOut.Write(sLine);
                    iLineCounter++;
                }

                // To list Others
                iLineCounter = 0;
                foreach (OtherPaymentLine Line in Helper.TrimArrayToOneType(PaymentList, typeof(OtherPaymentLine)))
                {
                    if (iLineCounter == 0)
                    {
                        streamOut.Write("Other(s), \r\n");
                    }
                    string sLine = string.Format("{0},{1}\r\n", Line.ContractorName, Line.AmountValue.ToString());
                    streamOut.Write(sLine);
                    iLineCounter++;
                }
            }
            finally
            {
                if (streamOut != null)
                    streamOut.Close();
                // With an empty PaymentList the freshly created file has no rows, and it is
                // deleted here.
                if (!LinesHasBeenWritten && File.Exists(sFilename))
                    File.Delete(sFilename);
            }
        }

        private void ThrowNewException(string Message)
        {
            throw new Exception(Message);
        }
        #endregion
    }
}
