/*
 * Writes bank payment files in layouts the user defines. Each payment whose bank account has a
 * custom format is given that format's name, header, footer and line template. Payments are then
 * grouped by format name, and one file is written for each group. A file is a header, one line per
 * payment and a footer, and every *type;field;size;align* token in a template is replaced through
 * CreatePaymentTotals or CreatePaymentLine and ParseReplace. After a file is closed, the payment
 * IDs it holds, keyed by payer account, are passed to SaveBankPayments along with the file name.
 */
namespace Cello
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Exports bank payments using the custom formats defined on the bank accounts.
    /// </summary>
    public class CustomUserBankPaymentExport : BankPaymentExport
    {
        /// <summary>
        /// Error message when the export path is invalid.
        /// </summary>
        public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";

        /// <summary>
        /// Error message when the export of the file is not successful.
        /// </summary>
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";

        private string FILENAME_BANKPAYMENT = "@NAME - @DATE@SUFFIX.txt";
        /// <summary>
        /// Maps each payer account ID to the contractor payment IDs written for it. CreateFile
        /// rebuilds it for each file, so SaveBankPayments receives only that file's payments.
        /// </summary>
        private Dictionary<int, List<int>> IDs = new Dictionary<int, List<int>>();
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomUserBankPaymentExport"/> class.
        /// </summary>
        public CustomUserBankPaymentExport()
            : base()
        {
        }

        /// <summary>
        /// Takes its payments from the batch list's export values and writes them the same way as
        /// the overload below.
        /// </summary>
        public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            return CreateFile(filePath, paymentBatchList.GetExportValues(), TransactionDate, PaymentDate, ref errorList);
        }

        public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            ArrayList IDLists = new ArrayList();

            foreach (BankPaymentExportValues Payment in ExportValues)
            {
                int FormatID = 0;
                bool UseCustom = false;
                using (BankAccount BA = new BankAccount(Payment.AccountID))
                {
                    FormatID = BA.GetFieldAsInt("FormatID");
                    UseCustom = BA.GetFieldAsBool("UseCustomFormatString");

                    // Only an account whose format ID is not -1 and whose custom flag is set
                    // copies a name, header, footer and line template onto the payment; for any
                    // other account the payment's format fields are left as they are.
                    if (FormatID != -1 && UseCustom)
                    {
                        DataObject dao = new DataObject();
                        dao.OpenTable("BankFileCustom", FormatID);

                        Payment.UseCustomString = UseCustom;
                        Payment.CustomFormatName = dao.GetFieldAsString("Name");
                        Payment.CustomFormatHeaderString = dao.GetFieldAsString("Header");
                        Payment.CustomFormatFooterString = dao.GetFieldAsString("Footer");
                        Payment.CustomFromatString = BA.GetFieldAsString("CustomFormat");
                    }
                }

                if (!IDs.ContainsKey(Payment.PayerAccountID))
                {
                    IDs.Add(Payment.PayerAccountID, new List<int> ());
                }
                IDs[Payment.PayerAccountID].Add(Payment.ContractorPaymentID);

                // Groups payments by format name, comparing with the first entry of each group. A
                // group is created only when no name matches, so names stay unique across groups.
                bool found = false;
                foreach (ArrayList list in IDLists)
                {
                    if (((BankPaymentExportValues)list[0]).CustomFormatName == Payment.CustomFormatName)
                    {
                        list.Add(Payment);
                        found = true;
                    }
                }

                // A payment whose format name is empty or all spaces joins no group, so it is
                // written to no file.
                if (!found && !string.IsNullOrEmpty(Payment.CustomFormatName.Trim()))
                {
                    ArrayList PaymentList = new ArrayList();
                    PaymentList.Add(Payment);
                    IDLists.Add(PaymentList);
                }
            }

            try
            {
                //For each specified format within the payment details
                foreach (ArrayList IDList in IDLists)
                {
                    string FileName = string.Empty;
                    FileStream BankFile = null;
                    StreamWriter streamWriter = null;

                    FileName = filePath + @"\" + FILENAME_BANKPAYMENT;
                    FileName = FileName.Replace("@NAME", ((BankPaymentExportValues)IDList[0]).CustomFormatName);
                    FileName = AddSuffixIfNeeded(AddDateIfNeeded(FileName));

                    try
                    {
                        BankFile = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                        streamWriter = new StreamWriter(BankFile);

                        BankPaymentExportTotalValues TotalValues = null;

                        //Create the new totals list from values
                        BankPaymentExportValues[] MainExportValues = null;
                        if (IDList.Count > 0)
                        {
                            MainExportValues = new BankPaymentExportValues[IDList.Count];

                            for (int i = 0; i < IDList.Count; i++)
                            {
                                MainExportValues[i] = (BankPaymentExportValues)IDList[i];
                            }

                            // The totals cover every payment in the group and feed both the header
                            // and the footer. Neither the header nor the footer gets a line break
                            // added, unlike the payment lines.
                            TotalValues = new BankPaymentExportTotalValues(MainExportValues);

                            //Create the new header
                            string HeaderLine = MainExportValues[0].CustomFormatHeaderString;
                            streamWriter.Write(this.CreatePaymentTotals(TotalValues, HeaderLine));
                        }

                        IDs = new Dictionary<int, List<int>>();
                        foreach (BankPaymentExportValues ExportValue in IDList)
                        {
                            if (!IDs.ContainsKey(ExportValue.PayerAccountID))
                            {
                                IDs.Add(ExportValue.PayerAccountID, new List<int>());
                            }
                            IDs[ExportValue.PayerAccountID].Add(ExportValue.ContractorPaymentID);

                            //Write the payment details lines
                            string LineToWrite = CreatePaymentLine(ExportValue, ExportValue.CustomFromatString);
                            streamWriter.Write(LineToWrite);
                            streamWriter.Write("\r\n");
                        }

                        //Move to the totals end row and add the Totals entries
                        if (IDList.Count > 0)
                        {
                            string FooterLine = MainExportValues[0].CustomFormatFooterString;
                            streamWriter.Write(this.CreatePaymentTotals(TotalValues, FooterLine));
                        }

                        // The writer is closed before SaveBankPayments, so the file is complete
                        // when the IDs are saved against it.
                        streamWriter.Close();

                        SaveBankPayments(IDs, FileName);
                    }
                    finally
                    {
                        if (BankFile != null)
                        {
                            BankFile.Close();
                        }
                    }
                }

                // An exception in any group is logged and the method returns false; files written
                // and saved for earlier groups stay in place.
                return true;
            }
            catch (Exception e)
            {
                Log.AddException(e);
                return false;
            }
        }

        public string CreatePaymentTotals(BankPaymentExportTotalValues ExportValues, string ParseString)
        {
            try
            {
                // Each token has the form *type;field;size;align* and is matched right to left.
                // string.Replace swaps every copy of an identical token at once. On an exception
                // the error is logged and the partly replaced string is returned.
                MatchCollection FieldList = Regex.Matches(ParseString, @"\*\w*;[0-9a-zA-Z ]*;[0-9]*?;\w\*", RegexOptions.RightToLeft);
                foreach (Match SubString in FieldList)
                {
                    ParseString = ParseString.Replace(SubString.Value, ParseReplace(SubString.Value, ExportValues));
                }
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }

            return ParseString;
        }

        public string CreatePaymentLine(BankPaymentExportValues ExportValues, string ParseString)
        {
            try
            {
                //Need to clean out the account number
                ExportValues = new BankPaymentExportValues(ExportValues.Gross, ExportValues.Fee, ExportValues.Nett, ExportValues.Vat,
                               ExportValues.BankName, ExportValues.AccountNumber, ExportValues.AccountName, ExportValues.AccountSortCode, ExportValues.Reference,
                               ExportValues.AgencyName, ExportValues.DocumentDate, ExportValues.PayDate, ExportValues.Reference);

                // Tokens are resolved against a new BankPaymentExportValues built from the listed
                // values, not against the instance passed in.
                MatchCollection FieldList = Regex.Matches(ParseString, @"\*\w*;[0-9a-zA-Z ]*;[0-9]*?;\w\*", RegexOptions.RightToLeft);
                foreach (Match SubString in FieldList)
                {
                    ParseString = ParseString.Replace(SubString.Value, ParseReplace(SubString.Value, ExportValues));
                }
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }

            return ParseString;
        }

        /// <summary>
        /// Example: *X;Nett;10;r* loses its asterisks and splits into type X, field Nett, size 10
        /// and right alignment. An empty size gives 0, and any last letter other than lowercase r
        /// means left alignment. A token that does not split into exactly four parts becomes empty
        /// text.
        /// </summary>
        private string ParseReplace(string SubString, BankPaymentValueList ExportValues)
        {
            string toParse = SubString.Replace("*", "");
            string[] values = toParse.Split(new char[] { ';' });
            if (values.Length != 4)
            {
                return string.Empty;
            }
            string type = values[0].ToString();
            string field = values[1];
            int size = ParseInt(values[2]);
            bool rightAligned = values[3] == "r";
            
            return ExportValues.GetFormattedValue(type, field, size, rightAligned);
        }

        /// <summary>
        /// Returns 0 for empty or non-numeric text instead of throwing.
        /// </summary>
        private int ParseInt(string Value)
        {
            int result = 0;
            int.TryParse(Value, out result);
            return result;
        }

        /// <summary>
        /// Hands the text to Helper.StripOutInvalidSWIFTCharacter.
        /// </summary>
        private string StripNoneSWIFT(string Text)
        {
            return Helper.StripOutInvalidSWIFTCharacter(Text);
        }
    }
}
