/*
 * Writes a fixed-layout text file of admin-fee payments: a "1" header line, one "4" line for each
 * non-zero amount, and a "9" trailer holding the line count and total. One CreateFile overload
 * works from a payment batch list and works out each gross fee from the contractor payment, its
 * contract and its currency. The other takes ready-made export values and, once the file is
 * closed, passes the contractor payment IDs grouped by payer account to SaveBankPayments. Each
 * CreateFile stores its dates in the DateofPayment and DateofTransaction fields before calling its
 * own AddPaymentLine, which reads them, so lines must only be written from inside CreateFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Cello;

namespace Cello
{
	public class EQInternalBankPaymentExport : BankPaymentExport
	{
		public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
		public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
		public const string ERROR_NOBANKACC = "No default bank account specified.";
		public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
		public const string ERROR_NOACCNAME = "No bank account name specified.";
		public const string ERROR_NOACCNUM = "No bank account number specified.";
		public const string FILENAME_BANKPAYMENT = "Internal admin payments - @DATE@SUFFIX.txt";
		public const string ERROR_NOPAYERSORTCODE = "There is no sort code selected for the payer.";

		/// <summary>
		/// Field initializers run before the constructor body, so this replaces the initial message
		/// with one built from the global agency name setting.
		/// </summary>
		public EQInternalBankPaymentExport()
		{
			ERROR_NOAGENCYBANKACCOUNT = "The is no bank account selected for the " + Setting.Global.AgencyNameSingular + ".";
		}

        /// <summary>
        /// Set by both CreateFile overloads and written as the yyyyMMdd settlement date of every
        /// payment line.
        /// </summary>
        DateTime DateofPayment;
		/// <summary>
		/// Set only by the batch-list overload; its AddPaymentLine compares it with today to choose
		/// the indicator flags.
		/// </summary>
		DateTime DateofTransaction;
        public string ERROR_NOAGENCYBANKACCOUNT = "The is no bank account selected for the yacht.";
		
		/// <summary>
		/// Returns true without creating a file when the batch list is empty. A failure inside one
		/// payment is added to errorList and the loop goes on, so the file can still be written
		/// with fewer lines; the method then returns false.
		/// </summary>
		public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
		{
			// The folder is checked before anything else, so an invalid path adds one error and
			// creates no file.
			if (!Helper.DoesFolderExist(filePath))
			{
				errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
				return false;
			}
			DateofTransaction = TransactionDate;
			DateofPayment = PaymentDate;
			string str = string.Empty;
            FileStream fs = null;
            StreamWriter streamWriter = null;
			decimal decExported = 0;
			int TransactionsCount = 0;
			bool lineFailed = false;

			try
			{
				// Returning here still runs the finally block, which does nothing because fs is
				// still null.
				if (paymentBatchList.ListOfContractorPayments.Count == 0)
				{
					return true;
				}

				str = FILENAME_BANKPAYMENT;


				// @DATE becomes today's long date; @SUFFIX is not replaced here, and the path then
				// goes to AddSuffixIfNeeded.
				str = str.Replace("@DATE", System.DateTime.Today.ToLongDateString());
				str = filePath + "\\" + str;
				str = AddSuffixIfNeeded(str);


				// FileMode.Create replaces any existing file at the same path.
				fs = new FileStream(str, FileMode.Create, FileAccess.Write);
				streamWriter = new StreamWriter(fs);

				string str2 = "1";
				str2 += "Cello Export";
				str2 += DateTime.Now.ToString("yyyyMMdd");
				str2 += DateTime.Now.ToString("HHmmss");
				str2 += "\r\n";
				
				streamWriter.Write(str2);
				ContractorPayment ContractorPayment = null;

				for (int i = 0; i < paymentBatchList.ListOfContractorPayments.Count; i++)
				{
					// Rows with ShouldProcess false are skipped and add nothing to the count or
					// the total.
					if (paymentBatchList.ListOfContractorPayments.GetFieldAsBool(i, "ShouldProcess"))
					{
						try
						{
							decimal nett = 0;
							decimal card = 0;
							decimal gross = 0;
							string currencySymbol = string.Empty;
							
							ContractorPayment = new ContractorPayment(paymentBatchList.ListOfContractorPayments.GetFieldAsInt(i, "ID"));
							// Both amounts are converted with RateToBase; for example NIInBase 500
							// at RateToBase 1.2 gives nett 600.
							nett = ContractorPayment.GetFieldAsDecimal("NIInBase")
								* ContractorPayment.GetFieldAsDecimal("RateToBase");
							card = ContractorPayment.GetFieldAsDecimal("NIAdminInBase")
								* ContractorPayment.GetFieldAsDecimal("RateToBase");

							// A zero percentage falls back to the contract's fixed fee or the
							// timesheet fee. Otherwise the fee is a share of nett: nett 600 at 5
							// percent gives 600 / 100 * 5 = 30, and a card amount of 2 makes gross
							// 32.
							if (ContractorPayment.GetFieldAsDecimal("AdminFeePercent") == 0)
							{
								using (Contract C = ContractorPayment.GetContract())
								{
									if (C.GetFieldAsBool("IsAdminFeeFixedValue"))
									{
										gross = C.GetFieldAsDecimal("AdminFee");
									}
									else
									{
										gross = ContractorPayment.GetTimesheetAdminFee();
									}
								}
							}
							else
							{
								gross = nett / 100 * ContractorPayment.GetFieldAsDecimal("AdminFeePercent");
							}

							gross = gross + card;

							using (Currency C = new Currency(ContractorPayment.GetFieldAsInt("CurrencyID")))
							{
								currencySymbol = C.GetFieldAsString("Symbol");
							}
							AddPaymentLine(ref streamWriter, ref TransactionsCount, gross, currencySymbol, false, ref ContractorPayment, ref errorList);
							// Gross is rounded to two decimals through format and parse so the
							// trailer total matches the printed amounts. If AddPaymentLine throws,
							// this line is skipped, so a failed payment stays out of the total.
							decExported += decimal.Parse(gross.ToString("#0.00"));
						}
						catch (Exception exc)
						{
							// The error is recorded and the loop moves on to the next payment.
							errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + exc.Message);
							lineFailed = true;
						}
						finally
						{
							if (ContractorPayment != null)
								ContractorPayment.Dispose();
						}
					}
				}
				// The count is padded to 5 digits and the total to 15 characters, so 3 lines
				// totalling 1234.5 give "900003000000001234.50".
				str2 = "9" + TransactionsCount.ToString().PadLeft(5, '0') + decExported.ToString("#0.00").PadLeft(15, '0') + "\r\n";
				streamWriter.Write(str2);
				streamWriter.Close();
			}
			catch (Exception e)
			{
				// Failures outside the per-payment loop, such as opening the file, are only logged
				// and are not added to errorList.
				Log.AddException(e);
				return false;
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
			// A written file still yields false when any payment line failed.
			return !lineFailed;
		}

		/// <summary>
		/// Writes one fixed-layout "4" line. TransactionsCount is only incremented after a line is
		/// written, so skipped zero values and failed lines are left out of the trailer count.
		/// Exceptions are logged here and passed on to the caller.
		/// </summary>
		private void AddPaymentLine(ref StreamWriter stream,
									ref int TransactionsCount,
									decimal Value,
									string CurrencyCode,
									bool IsDebit,
									ref ContractorPayment contractorPayment,
									ref StringList errorList
			)
		{
			try
			{
				// A zero amount writes no line and is not counted.
				if (Value == 0)
				{
					return;
				}
				AgencyInvoice Inv = contractorPayment.GetAgencyInvoice();
				DataObject dob = new DataObject();
				// The bank account is looked up by the invoice's AgencyID, and its ID is read from
				// the opened BankAccount table.
				dob.AddParameter("@AgencyID",Inv.GetFieldAsInt("AgencyID"));
				dob.OpenTable("BankAccount");
				
				// The thrown message reaches errorList through the caller's catch.
				if (dob.Count == 0)
					ThrowNewException(ERROR_NOAGENCYBANKACCOUNT);

				BankAccount BA = new BankAccount(dob.GetFieldAsInt("ID"));
				Bank B = BA.GetBank();
				// The agency used for references and the originator comes from the contract's
				// AgencyID.
				Agency Y = new Agency(contractorPayment.GetContract().GetFieldAsInt("AgencyID"));

				// Dashes are removed and, when more than four characters remain, the first two are
				// dropped: "12-34-56" becomes "3456", while "12-34" has only four digits left and
				// becomes "0000".
				string sortCode = B.GetFieldAsString("SortCode").Replace("-", "");
				if (sortCode.Length > 4)
				{
					sortCode = sortCode.Substring(2);
				}
				else
				{
					sortCode = "0000";
				}

				string sortCodeAccount = sortCode + "-" + BA.GetFieldAsString("Number");

				// Apostrophes are removed and the value is padded to 20 characters; PadRight does
				// not shorten longer values.
				string PayersRef = Y.GetFieldAsString("Reference").Replace("'", "").PadRight(20, ' ');
				string BenefRef = contractorPayment.GetContractor().GetFieldAsString("Reference").Replace("'", "").PadRight(20, ' ');

				string payerAccountSortCode = "2029-56364258".PadRight(13, ' ');

				int CurrencyID = contractorPayment.GetFieldAsInt("CurrencyID");
				string CurrencyTLA = Helper.GetCurrencySymbol(CurrencyID).Trim();
				string CurrencySymbol2 = CurrencyCode;
				// Both amount fields default to "000000000000.00" and IsDebit picks which one gets
				// the value. Every call shown passes false, so 32 is written as credit
				// "000000000032.00".
				string DebitAmount = decimal.Parse("0").ToString("#0.00").PadLeft(15, '0');
				string CreditAmount = decimal.Parse("0").ToString("#0.00").PadLeft(15, '0');

				if (IsDebit)
				{
					DebitAmount = Value.ToString("#0.00").PadLeft(15, '0');
				}
				else
				{
					CreditAmount = Value.ToString("#0.00").PadLeft(15, '0');
				}

				//Foreign Payment Indicator
				//Either blank, N or Y (N = Payment to same bank/account
				// Y = Foreign Payment to a different bank/account
				string foreignPaymentIndicator = "Y";

				//Debit/Credit Indicator
				//Either blank, N or Y (N = Debit from your Account
				// Y = Credit to your Account)
				string debitCreditIndicator = "N";

				// The times are compared with midnight today. A transaction date today or earlier
				// gives Y/N, one or two days ahead gives N/Y, and more than two days ahead gives
				// N/N. A transaction later today already counts as ahead.
				if (DateofTransaction > System.DateTime.Today)
				{
					foreignPaymentIndicator = "N";
					debitCreditIndicator = "Y";
				}
				if (DateofTransaction > System.DateTime.Today.AddDays(2))
				{
					debitCreditIndicator = "N";
				}

				string SettlementDate = DateofPayment.ToString("yyyyMMdd");

				// Without an agency AccountNo the field is 25 spaces; otherwise it is "EAD " plus
				// the number, padded to 25.
				string originatorOfPayment = "".PadRight(25, ' ');
				string originatorAccountNumber = Y.GetFieldAsString("AccountNo");
				if (originatorAccountNumber.Length > 0)
				{
					originatorOfPayment = "EAD " + originatorAccountNumber;
					originatorOfPayment = originatorOfPayment.PadRight(25, ' ');
				}

				stream.Write("4" +
					sortCodeAccount +
					CurrencyTLA +
					payerAccountSortCode +
					CurrencySymbol2 +
					DebitAmount +
					CreditAmount +
					SettlementDate +
					PayersRef +
					BenefRef +
					debitCreditIndicator +
					foreignPaymentIndicator +
					originatorOfPayment +
					"\r\n"
					);

				TransactionsCount++;
			}
			catch (Exception exc)
			{
				Log.AddException(exc);
				throw;
			}
		}


		/// <summary>
		/// Writes every value given, with no ShouldProcess filter, and returns false when any line
		/// failed.
		/// </summary>
		public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
		{
			if (!Helper.DoesFolderExist(filePath))
			{
				errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
				return false;
			}
			// TransactionDate is not read by this overload or its AddPaymentLine.
			DateofPayment = PaymentDate;
			// Maps each PayerAccountID to the contractor payment IDs whose lines went into the
			// file.
			Dictionary<int, List<int>> ContractorPaymentIDsPerPayerBankAccount = new Dictionary<int, List<int>>();
			string str = string.Empty;
			FileStream fs = null;
            StreamWriter streamWriter = null;
			decimal decExported = 0;
			int TransactionsCount = 0;
			bool lineFailed = false;

			try
			{
				// An empty array returns true with no file created and nothing saved.
				if (ExportValues.Length == 0)
				{
					return true;
				}

				str = FILENAME_BANKPAYMENT;

				str = str.Replace("@DATE", System.DateTime.Today.ToLongDateString());
				str = filePath + "\\" + str;
				str = AddSuffixIfNeeded(str);


				fs = new FileStream(str, FileMode.Create, FileAccess.Write);

				streamWriter = new StreamWriter(fs);

				string str2 = "1";
				str2 += "Cello Export";
				str2 += DateTime.Now.ToString("yyyyMMdd");
				str2 += DateTime.Now.ToString("HHmmss");
				str2 += "\r\n";

				streamWriter.Write(str2);

				foreach (BankPaymentExportValues BPEV in ExportValues)
				{
					try
					{
						using (Currency C = new Currency(BPEV.CurrencyID))
						{
							AddPaymentLine(ref streamWriter, ref TransactionsCount, BPEV.Gross, C.GetFieldAsString("Symbol"), false, BPEV, ref errorList);
						}
						decExported += decimal.Parse(BPEV.Gross.ToString("#0.00"));
						// IDs are recorded after the line is written or skipped as zero, so a
						// payment whose line fails is not saved against the file.
						if (!ContractorPaymentIDsPerPayerBankAccount.ContainsKey(BPEV.PayerAccountID))
						{
							ContractorPaymentIDsPerPayerBankAccount.Add(BPEV.PayerAccountID, new List<int>());
						}
						ContractorPaymentIDsPerPayerBankAccount[BPEV.PayerAccountID].Add(BPEV.ContractorPaymentID);
					}
					catch (Exception exc)
					{
						errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + exc.Message);
						lineFailed = true;
					}
				}
				// decExported holds the sum of the two-decimal amounts written in the lines.
				str2 = "9" + TransactionsCount.ToString().PadLeft(5, '0') + decExported.ToString("#0.00").PadLeft(15, '0') + "\r\n";
				streamWriter.Write(str2);
				streamWriter.Close();

				// Runs after the writer is closed, using the final path including any suffix; an
				// exception before this point means nothing is saved.
				SaveBankPayments(ContractorPaymentIDsPerPayerBankAccount, str);

				return !lineFailed;
			}
			catch (Exception e)
			{
				Log.AddException(e);
				return false;
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
		}

		private void AddPaymentLine(ref StreamWriter stream,
									ref int TransactionsCount,
									decimal Value,
									string CurrencyCode,
									bool IsDebit,
									BankPaymentExportValues ExportValues,
									ref StringList errorList
			)
		{
			try
			{
				if (Value == 0)
				{
					return;
				}
				// Both reference fields in the line come from Reference, so it appears twice, each
				// padded to 20 characters.
				string PayersReference = ExportValues.Reference.PadRight(20, ' ');


				// Uses the same sort-code rule as the batch overload: dashes removed, the first
				// two characters dropped when more than four remain, otherwise "0000".
				string sortCode = ExportValues.AccountSortCode.Replace("-", "");
				if (sortCode.Length > 4)
				{
					sortCode = sortCode.Substring(2);
				}
				else
				{
					sortCode = "0000";
				}

				string sortCodeAccount = sortCode + "-" + ExportValues.AccountNumber;

				string PayersRef = ExportValues.Reference.PadRight(20, ' ');

				string PayerAccountSortCode = "2029-56364258".PadRight(13, ' ');
				string PayerAccountName = "2029-56364258".PadRight(13, ' ');			
                PayerAccountSortCode = PayerAccountName.PadRight(13, ' ');

				int CurrencyID = ExportValues.CurrencyID;
				string CurrencyTLA = Helper.GetCurrencySymbol(CurrencyID).Trim();
				// A "£" symbol is written as "GBP" in both currency fields; other symbols are used
				// as they are, with only CurrencyTLA trimmed.
				if (CurrencyTLA.Trim() == "£")
				{
					CurrencyTLA = "GBP";
				}
				string CurrencySymbol2 = CurrencyCode;
				if (CurrencySymbol2.Trim() == "£")
				{
					CurrencySymbol2 = "GBP";
				}
				string DebitAmount = decimal.Parse("0").ToString("#0.00").PadLeft(15, '0');
				string CreditAmount = decimal.Parse("0").ToString("#0.00").PadLeft(15, '0');

				if (IsDebit)
				{
					DebitAmount = Value.ToString("#0.00").PadLeft(15, '0');
				}
				else
				{
					CreditAmount = Value.ToString("#0.00").PadLeft(15, '0');
				}

				//Foreign Payment Indicator
				//Either blank, N or Y (N = Payment to same bank/account
				// Y = Foreign Payment to a different bank/account
				string foreignPaymentIndicator = "Y";

				//Debit/Credit Indicator
				//Either blank, N or Y (N = Debit from your Account
				// Y = Credit to your Account)
				string debitCreditIndicator = "N";

				string SettlementDate = DateofPayment.ToString("yyyyMMdd");

				
                // Unlike the batch overload, these flags do not depend on any date: this overload
                // always writes Y then N.
                foreignPaymentIndicator = "N";
                debitCreditIndicator = "Y";

				string originatorOfPayment = "".PadRight(25, ' ');
				// The originator is the payee account number with no prefix, padded to 25
				// characters.
				string originatorAccountNumber = ExportValues.AccountNumber;
				if (originatorAccountNumber.Length > 0)
				{
					originatorOfPayment = originatorAccountNumber;
					originatorOfPayment = originatorOfPayment.PadRight(25, ' ');
				}

				stream.Write("4" +
					sortCodeAccount +
					CurrencyTLA +
					PayerAccountSortCode +
					CurrencySymbol2 +
					DebitAmount +
					CreditAmount +
					SettlementDate +
					PayersRef +
					PayersReference +
					debitCreditIndicator +
					foreignPaymentIndicator +
					originatorOfPayment +
					"\r\n"
					);
					TransactionsCount++;
			}
			catch (Exception exc)
			{
				Log.AddException(exc);
				throw;
			}
		}

		/// <summary>
		/// Uses the bank account's currency, or the payment's currency when the account's
		/// CurrencyID is -1, and returns false only when its symbol equals the default currency
		/// TLA.
		/// </summary>
		private bool BankIsForeign(int BankAccountID, ContractorPayment contractorPayment)
		{
			string currencySymbol = "";

			using (BankAccount B = new BankAccount(BankAccountID))
			{
				if (B.GetFieldAsInt("CurrencyID") == -1)
					currencySymbol = Helper.GetCurrencySymbol(contractorPayment.GetFieldAsInt("CurrencyID"));
				else
					currencySymbol = Helper.GetCurrencySymbol(B.GetFieldAsInt("CurrencyID"));
			}
			if (currencySymbol == Helper.GetDefaultCurrencyTLA())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Wraps the message in a plain Exception so it reaches errorList through the caller's
		/// catch.
		/// </summary>
		private void ThrowNewException(string Message)
		{
			throw new Exception(Message);
		}
		/// <summary>
		/// Passes the text to Helper.StripOutInvalidSWIFTCharacter.
		/// </summary>
		private string StripNoneSWIFT(string Text)
		{
			return Helper.StripOutInvalidSWIFTCharacter(Text);
		}
	}
}
