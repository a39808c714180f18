using System;
using System.IO;

namespace Cello
{
    /// <summary>
    /// Writes a fixed-layout bank payment file holding only the offshore NI payments. A "1" header
    /// line comes first, then one "2" line per payment, then a "9" trailer with the count and
    /// total.
    /// </summary>
    public class EQHMRCBankPaymentExport : BankPaymentExport
    {
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        public const string ERROR_NOBANKACC = "No default bank account specified.";
        public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
        public const string ERROR_NOACCNAME = "No bank account name specified.";
        public const string ERROR_NOACCNUM = "No bank account number specified.";
        public const string FILENAME_BANKPAYMENT = "HMRC Bank payments - @DATE@SUFFIX.txt";

        /// <summary>
        /// This is an instance field, not a const, so the constructor can put in the configured
        /// agency name.
        /// </summary>
        public string ERROR_NOAGENCYBANKACCOUNT = "The is no bank account selected for the yacht.";

        public const string ERROR_NOPAYERSORTCODE = "There is no sort code selected for the payer.";
        /// <summary>
        /// Stays true once any line is written. The instance is not reset between calls to
        /// CreateFile.
        /// </summary>
        public bool HasLine = false;

        private DateTime DateofPayment;
        public EQHMRCBankPaymentExport()
        {
            ERROR_NOAGENCYBANKACCOUNT = "The is no bank account selected for the "+ Setting.Global.AgencyNameSingular + ".";
        }
        
        
        
        /// <summary>
        /// Returns true when the batch is empty, and no file is created. When no OffshoreNI line is
        /// written, the file is deleted after being closed. Errors for single payments go to
        /// errorList and the loop goes on; the method then returns false, as for a failure of
        /// the whole file.
        /// </summary>
        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            // Check if file path is valid...
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }
            DateofPayment = PaymentDate;
            // Setup vars...
            string fileName = string.Empty;
            string line = string.Empty;
            FileStream fileStream = null;
            StreamWriter streamWriter = null;
            decimal TotalValue = default(decimal);
            int TransactionsCount = 0;
            bool lineFailed = false;

            try
            {
                if (paymentBatchList.ListOfContractorPayments.Count == 0)
                    return true;

                // Filename
                fileName = FILENAME_BANKPAYMENT;
                // The long date makes the name depend on the local culture. AddSuffixIfNeeded is
                // then applied so the name is unique.
                fileName = fileName.Replace("@DATE", System.DateTime.Today.ToLongDateString());
                fileName = filePath + "\\" + fileName;
                // Add suffex
                fileName = this.AddSuffixIfNeeded(fileName);

                // Create stream to write to...
                fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                streamWriter = new StreamWriter(fileStream);
                streamWriter.Write(
                    "1Cello Export" + // ORI (INSTRUCTING-CUSTOMER NAME)
                    System.DateTime.Now.ToString("yyyyMMdd") +
                    System.DateTime.Now.ToString("HHmmss") +
                    "\r\n");

                // Write each row...
                ContractorPayment contractorPayment = null;
                // Only rows marked ShouldProcess are read. A failure on one payment is logged to
                // errorList and the loop goes on to the next.
                for (int iIndex = 0; iIndex < paymentBatchList.ListOfContractorPayments.Count; iIndex++)
                {
                    if (paymentBatchList.ListOfContractorPayments.GetFieldAsBool(iIndex, "ShouldProcess"))
                    {
                        try
                        {
                            contractorPayment = new ContractorPayment(paymentBatchList.ListOfContractorPayments.GetFieldAsInt(iIndex, "ID"));
                            if(contractorPayment.GetPaymentSchemeTypeForPayment() == ContractorPaymentScheme.SchemeTypes.OffshoreNI)
                            {
                                // The NI amount in base currency is the value paid, not the
                                // payment total.
                                decimal Amount = contractorPayment.GetFieldAsDecimal("NIInBase");
                                int countBefore = TransactionsCount;
                                AddPaymentLine(ref streamWriter, ref TransactionsCount, Amount,ref contractorPayment, false, ref errorList);
                                // The total is added only when AddPaymentLine writes a line, so the
                                // trailer total matches the lines counted in TransactionsCount.
                                if (TransactionsCount > countBefore)
                                    TotalValue = TotalValue + Amount;  
                                HasLine = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + ex.Message);
                            lineFailed = true;
                        }
                        finally
                        {
                            if (contractorPayment != null)
                                contractorPayment.Dispose();
                        }
                    }
                }

                // Example trailer: 3 lines totalling 1234.5 gives "9" + "00003" +
                // "000000001234.50".
                streamWriter.Write("9" +
                        TransactionsCount.ToString().PadLeft(5, '0') +
                        TotalValue.ToString("#0.00").PadLeft(15, '0') +
                        "\r\n");

                // Close the stream...
                streamWriter.Close();
                
                if(!HasLine)
                {
                    if(File.Exists(fileName))
                        File.Delete(fileName);
                }


            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return false;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }

            return !lineFailed;
        }      
        /// <summary>
        /// Only the batch-list overload is supported. This overload always throws.
        /// </summary>
        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Builds and writes one "2" record. A zero value writes nothing. Any exception is logged
        /// and passed on to the caller, so the line is skipped without TransactionsCount being
        /// increased.
        /// </summary>
        void AddPaymentLine(ref StreamWriter stream, ref int TransactionsCount, decimal Value, ref ContractorPayment contractorPayment, 
                                    bool IsCHAPS, ref StringList errorList)
        {
            try
            {
                if (Value == 0)
                    return;

                // Get contractor/invoice for contractor Payment
                Contractor contractor = contractorPayment.GetContractor();
                AgencyInvoice agencyInvoice = contractorPayment.GetAgencyInvoice();

                DataObject dObj = new DataObject();
                dObj.AddParameter("@AgencyID",agencyInvoice.GetFieldAsInt("AgencyID"));
                dObj.OpenTable("BankAccount");
                // The payer's account is the first bank account found for the invoice's agency.
                // Having no account throws, and the line is then skipped.
                if(dObj.Count == 0)
                {
                    this.ThrowNewException(ERROR_NOAGENCYBANKACCOUNT);
                }

                // Get agencies bank details...
                BankAccount agencyBankAccount = new BankAccount(dObj.GetFieldAsInt("ID"));
                Bank agencyBank = agencyBankAccount.GetBank();
                Agency agency = new Agency(contractorPayment.GetContract().GetFieldAsInt("AgencyID"));

                // R1, sort code without hyphens
                string agencySortCode = agencyBank.GetFieldAsString("SortCode").Replace("-", "");
                // If sort code is longer than four chars drop its first two chars, else use zeros
                if (agencySortCode.Length > 4)
                    agencySortCode = agencySortCode.Substring(2);
                else
                    agencySortCode = "0000";

                // R3, hyphen between the 'sort code' and the 'account number'
                string agencyAccountNumber = agencySortCode + "-" + agencyBankAccount.GetFieldAsString("Number");

                // R13, Payer's details. Should be set if payer gets charged and not ben, conditional on 'charge payer option'
                string payersAccountNumber = "".PadRight(13, ' ');
                // If not charging bank, then chrage Agency using agency's sortcode and account number
                if (Setting.Global.ChargePayerAsEnum != BankFileFormat.ChargePayerType.BenPaysAll)
                    payersAccountNumber = agencySortCode + "-" + agencyBankAccount.GetFieldAsString("Number");

                AccessAccountsDatabaseLink contractorsAccountsLink = new AccessAccountsDatabaseLink( contractor.GetFieldAsInt("AccountsDatabaseLinkID"));
                // R14
                string contractorsRef = contractorsAccountsLink.GetFieldAsString("CompanyNIRef");
                contractorsRef.PadRight(20, ' ');
                // R5, only 16 chars in length, formatted with spaces at end
                string custRefInfo = contractorsRef.PadRight(16, ' ');
 
                string field1to18notused = "".PadRight(18, ' ');
                string f1to16AccNameNotPaymentSubType = "".PadRight(16, ' ');
                
                // R6a - Account name of the beneficiary
                if (!IsCHAPS)
                    // Contractor reference
                    f1to16AccNameNotPaymentSubType = contractor.GetFieldAsString("Reference").PadRight(16, ' ');

               // R6b, address
                string[] contractorAddress = contractor.GetFieldAsString("Address").Replace("\r\n", "¬").Split('¬');
                // R6b - address line 1
                "".PadRight(35, ' ');
                // R6b - address line 2
                "".PadRight(35, ' ');
                // R6b - address line 3
                "".PadRight(35, ' ');
                "".PadRight(32,' ');

                // Setup row 21
                if (contractorAddress.Length > 0)
                    StripNoneSWIFT(contractorAddress[0]).PadRight(35, ' ');

                // Setup row 22...
                if (contractorAddress.Length > 1)
                    StripNoneSWIFT(contractorAddress[1]).PadRight(35, ' ');
                else if(contractor.GetFieldAsString("Town").Trim() != string.Empty)
                    StripNoneSWIFT(contractor.GetFieldAsString("Town")).PadRight(35, ' ');
                else
                    StripNoneSWIFT(contractor.GetFieldAsString("Country")).PadRight(35, ' ');

                // Setup row 23
                if (contractorAddress.Length > 2)
                    StripNoneSWIFT(contractorAddress[2]).PadRight(35, ' ');

                // R7, fix at 34
                "".PadRight(34, ' ');

                // R10, field padded to spec at 34
                string accountNumberToDebitNotUsed = Setting.Global.GetFieldAsString("HMRCAccountNumber");
                accountNumberToDebitNotUsed.PadRight(34, ' ');                
                // R10, only uses 12 from 34
                string accountNumberToDebit = accountNumberToDebitNotUsed.PadRight(12, ' ');
                string accountNameToDebit = Setting.Global.GetFieldAsString("HMRCAccountName");
                // R11, sort code of hmrc set in settings
                string debitSortCode = Setting.Global.GetFieldAsString("HMRCSortCode");

                int contractorCurrencyID = contractorPayment.GetFieldAsInt("CurrencyID");
                string tempSymbol = Helper.GetCurrencySymbol(contractorCurrencyID).Trim();
#pragma warning disable CS0219 // The variable 'amount' is assigned but its value is never used
                string amount = decimal.Parse("0").ToString("#0.00").PadLeft(15, '0');
#pragma warning restore CS0219 // The variable 'amount' is assigned but its value is never used
                string amountToBePaid = Value.ToString("#0.00").PadLeft(15, '0');
                
                // R2, 6 digit bank sort code
                string beneficiaryBankSortCodeNotUsed = "".PadRight(6, ' ');
                // R3, 8 digit bank account number
                string beneficiaryAccountNumberNotUsed = "".PadRight(8, ' ');
                // Field 10, 13 chars in length, unused
                string notUsedF10 = "".PadRight(13, ' ');

                // R18, currency symbol
                string currency = Helper.GetCurrencySymbol(contractorCurrencyID).Trim();
                // Pound symbol is written as its code
                if(currency.Trim() == "£")
                {
                    currency = "GBP";
                }

                // R1
                string contactorsBankSortCodeNotUsed =  string.Empty;
                // R3, 8 digit bank account number
                string contractorBankAccountNumberNotUsed = string.Empty;

                // If not charging the bank then set bank account string to that of the agency
                if (Setting.Global.ChargePayerAsEnum != BankFileFormat.ChargePayerType.BenPaysAll)
                {
                    contactorsBankSortCodeNotUsed = agencyBank.GetFieldAsString("SortCode").Replace("-", "").PadRight(6, ' ');
                    contractorBankAccountNumberNotUsed = agencyBankAccount.GetFieldAsString("Number").PadRight(8, ' ');
                }

                // 19a - payer's bank charges
                string chargePayersBank = Setting.Global.ChargePayer;
                // Ben is charged from all banks...
                string chargeBenFromAllBanks = "N";
                // ...unless it's a CHAPS payment...
                if (IsCHAPS)
                    chargeBenFromAllBanks = "S";
                // ...else, nothing is payed by us
                else
                    chargePayersBank = "".PadRight(1, ' '); ;

                // R20, date on which payment is to be executed
                string paymentExecutionDateF20 = "".PadRight(8, ' ');
                // R21, maturity date
                "".PadRight(8, ' ');
                    
                // R22, whether valo should be applied
                string validateAccountInformation = "Y";
                DateTime dtToday = DateofPayment;
                // The execution date is always the chosen payment date, and account validation is
                // always "N".
                paymentExecutionDateF20 = DateofPayment.ToString("yyyyMMdd");
                DateTime.Now.ToString("yyyyMMdd");
                validateAccountInformation = "N";

                // Payee reference

                string f23paymentref1To25 = "".PadRight(25, ' ');
                // Payee reference

                string f24paymentref26To50 = "".PadRight(25, ' ');
                // Payee reference

                string f25paymentref51To75 = "".PadRight(25, ' ');
                // Payee reference

                string f26paymentref76To100 = "".PadRight(25, ' ');

                // Payment purpose ref, starting with narrative tag           
                using (BankFileFormat bankFileFormat = new BankFileFormat())
                {                    
                    // Get and parse the custToCust info
                    string[] custToCust = bankFileFormat.CustToCust.Replace("\r", "").Split('\n');
                    for (int iIndex = 0; iIndex < custToCust.Length; iIndex++)
                    {
                        if (iIndex == 0)
                            custToCust[iIndex].PadRight(25, ' ').Substring(0, 25);
                        if (iIndex == 1)
                            custToCust[iIndex].PadRight(25, ' ').Substring(0, 25);
                        if (iIndex == 2)
                            custToCust[iIndex].PadRight(25, ' ').Substring(0, 25);
                        if (iIndex == 3)
                            custToCust[iIndex].PadRight(25, ' ').Substring(0, 25);
                    }       
                }

                // User ref
                string f27UserRef = "".PadRight(25, ' ');
                string userRef = agency.GetFieldAsString("AccountNo");
                // Example: account number "A123" gives "ENI A123", padded to 25 characters.
                if (userRef.Length > 0)
                {
                    f27UserRef = "ENI " + userRef;
                    f27UserRef = f27UserRef.PadRight(25, ' ');
                }

                // Field 28 - Purpose of the payments    
                string f28PurposeLineOne = "".PadRight(35, ' ');
                string f28PurposeLineTwo = "".PadRight(35, ' ');
                string f28PurposeLineThree = "".PadRight(35, ' ');
                string f28PurposeLineFour = "".PadRight(35, ' ');

                // Field 29 - Contractor Payee
                "".PadRight(35, ' ');
                "".PadRight(35, ' ');
                "".PadRight(35, ' ');
                "".PadRight(32, ' ');

                // Field 30 - Finally some fot not used fields
                "".PadRight(35, ' ');
                "".PadRight(35, ' ');
                "".PadRight(35, ' ');
                "".PadRight(32, ' ');


                string field29Line1 = "".PadRight(25, ' '); ;
                string field29Line2 = "".PadRight(25, ' '); ;
                string field29Line3 = "".PadRight(25, ' '); ;
                string field29Line4 = "".PadRight(25, ' '); ;

                string chapsRoutingRequired = "N";

                // The order of fields here is the record layout, so it must not be changed. Each
                // field must keep its fixed width for the later fields to line up.
                stream.Write("2" + 
                        agencyAccountNumber +
                        f28PurposeLineOne +
                        f28PurposeLineTwo +
                        f28PurposeLineThree +
                        f28PurposeLineFour +
                        payersAccountNumber +
                        currency +
                        debitSortCode +
                        accountNumberToDebit +
                        amountToBePaid +
                        paymentExecutionDateF20 + 
                        field1to18notused +
                        custRefInfo +
                        f1to16AccNameNotPaymentSubType +
                        chargeBenFromAllBanks +
                        field29Line1 +
                        field29Line2 +
                        field29Line3 +
                        field29Line4 +
                        chapsRoutingRequired +
                        chargePayersBank +
                        validateAccountInformation +
                        f27UserRef + "\r\n");


                TransactionsCount++;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                throw;
            }
        }
        /// <summary>
        /// A bank account with no currency (-1) falls back to the payment's currency. The account
        /// is foreign when that symbol differs from the default currency code.
        /// </summary>
        bool BankIsForeign(int BankAccountID, ContractorPayment contractorPayment)
        {
            string bcurrency = "";
            using (BankAccount bankAccount = new BankAccount(BankAccountID))
            {
                if (bankAccount.GetFieldAsInt("CurrencyID") == -1)
                    bcurrency = Helper.GetCurrencySymbol(contractorPayment.GetFieldAsInt("CurrencyID"));
                else
                    bcurrency = Helper.GetCurrencySymbol(bankAccount.GetFieldAsInt("CurrencyID"));
            }

            if (bcurrency == Helper.GetDefaultCurrencyTLA())
                return false;
            else
                return true;
        }
        void ThrowNewException(string Message)
        {
            throw new Exception(Message);
        }
        private string StripNoneSWIFT(string Text)
        {
            return Helper.StripOutInvalidSWIFTCharacter(Text);
        }
    }

    
}
