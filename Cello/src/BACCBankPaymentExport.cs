/*
 * Writes contractor payments to a fixed-width text file for the bank, with one 100-character line
 * and a CRLF for each payment, in the target folder under a name built from today's date. Two
 * CreateFile overrides share that line layout. The first takes a payment batch, loads each
 * selected payment's contractor, default bank account and bank from the database, and marks each
 * written row as exported. The second takes ready-made export values and, after closing the file,
 * passes the written payments, grouped by payer account, to SaveBankPayments. Both add messages to
 * errorList and return false on any error.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Cello{
	public class BACCBankPaymentExport: BankPaymentExport
	{
		public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
		public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
		
		public const string ERROR_NOBANKACC = "No default bank account specified.";
		public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
		public const string ERROR_NOACCNAME = "No bank account name specified.";
		public const string ERROR_NOACCNUM = "No bank account number specified.";
		
		public const String FILENAME_BANKPAYMENT = "Bank payments - @DATE@SUFFIX.txt";
		public const String FILENAME_TRUSTBANKPAYMENTS = "Trust payments - @DATE@SUFFIX.txt";
		public const string ERROR_NOTRUSTBANKACC = "No trust bank account specified";

		//Constructors
		public BACCBankPaymentExport()
		{				
		}
		//Methods
		public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList){
			// A missing folder stops the export before any file is created, and the message goes
			// into the caller's list.
			if(!Helper.DoesFolderExist(filePath)){
				errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
				return false;
			}
			
			string FileName = string.Empty;
			// Allocate the memory stream to write to
			FileStream StreamToDisk = null;
			FileStream StreamToDisk_Errors = null;
			
			StreamWriter Writer = null;
			bool lineFailed = false;
		
			try{
				// An empty batch returns true before a file name is built, so no file is created.
				// A batch in which every row has ShouldProcess false still produces an empty file.
				if(paymentBatchList.ListOfContractorPayments.Count == 0){
					return true;
				}
				//Create the filename.				
				FileName = FILENAME_BANKPAYMENT;
				// The file name comes from today's long date, not from TransactionDate or
				// PaymentDate; a suffix is added when the name is already taken.
				FileName = FileName.Replace("@DATE", DateTime.Today.ToLongDateString());
				FileName = filePath + "\\" + FileName;				
				FileName = AddSuffixIfNeeded(FileName);
				
				// FileMode.Create overwrites any existing file at the final path.
				StreamToDisk = new FileStream(FileName, FileMode.Create, FileAccess.Write);
				Writer = new StreamWriter(StreamToDisk);
				ContractorPayment oContractorPayment = null;
				for(int i = 0; i < paymentBatchList.ListOfContractorPayments.Count; i++){
					// Only rows flagged ShouldProcess are written; the others are skipped and are
					// not marked as exported.
					if(paymentBatchList.ListOfContractorPayments.GetFieldAsBool(i, "ShouldProcess")){										
						try{
							
							string sortCode = string.Empty; //c1-18
							string accNumber = string.Empty;
							string tranCode = " 99";
							
							// sortCode is still empty at this point, so blankNum and blankNum2 are
							// each 18 spaces; they fill the two unused 18-character fields of the
							// line.
							string blankNum = sortCode.PadRight(18, Convert.ToChar(" "));
							string amountTobe = string.Empty;
							string blankNum2 = sortCode.PadRight(18, Convert.ToChar(" "));
							string paymentRef = string.Empty;
							string accName = string.Empty;

							// The finally block below disposes this payment object after each row,
							// whether the row succeeds or fails.
							oContractorPayment = new ContractorPayment(paymentBatchList.ListOfContractorPayments.GetFieldAsInt(i,"ID"));
							
							using(Contractor oContractor = oContractorPayment.GetContractor()){
								// The account is looked up by the contractor's ID, not by anything
								// stored on the payment row.
								BankAccount oBankAccount = BankAccountList.GetDefaultBankAccountForContractor(oContractor.GetFieldAsInt("ID"));
								
								if(oBankAccount == null){
									errorList.Add(ERROR_NOBANKACC);
									// A missing account aborts the whole export; the lines
									// already written stay in the file.
									return false;
								}

								Bank oBank = oBankAccount.GetBank();
								if(oBankAccount == null){
									errorList.Add(ERROR_NOBANKACC);
									return false;
								}
								else{
									if(oBank != null){
										sortCode = oBank.GetFieldAsString("SortCode");
									}
									else{
										errorList.Add(ERROR_NOSORTCODE);
										return false;
									}
									// The sort code field is 6 characters wide: "12-34-56" loses
									// its hyphens to become "123456", a shorter code is padded
									// with spaces, and a longer one is cut to 6 characters.
									sortCode = sortCode.Replace("-", "");
									sortCode = sortCode.PadRight(6, Convert.ToChar(" "));
									sortCode = sortCode.Substring(0, 6);
								}
								if(oBankAccount.GetFieldAsString("Number") == string.Empty){
									errorList.Add(ERROR_NOACCNUM);
									return false;
								}
								else{
									accNumber = oBankAccount.GetFieldAsString("Number");
									// The account number field is 8 characters wide, padded with
									// trailing spaces or truncated.
									accNumber = accNumber.PadRight(8, Convert.ToChar(" "));
									accNumber = accNumber.Substring(0, 8);
								}
								
								tranCode = " 99";
								
								decimal amount = paymentBatchList.ListOfContractorPayments.GetFieldAsDecimal(i, "Amount");
								// Worked example: 1234.5 rounds to 1234.50, prints as "1234.50",
								// becomes "123450" without the point, and is left-padded to
								// "00000123450". Substring(0, 11) then removes the two spaces
								// appended just before it.
								amount = Helper.Round(amount, 2);
								amountTobe = amount.ToString("0.00").Replace(".", "");
								amountTobe = amountTobe.PadLeft(11, Convert.ToChar("0")) + "  ";
								amountTobe = amountTobe.Substring(0, 11);
								
								// The reference comes from the bank account record, not from the
								// payment, and fills an 18-character field.
								paymentRef = oBankAccount.GetFieldAsString("Reference");
								paymentRef = paymentRef.PadRight(18, Convert.ToChar(" "));
								paymentRef = paymentRef.Substring(0, 18);
								
								if(oBankAccount.GetFieldAsString("Name") ==  string.Empty){
									errorList.Add(ERROR_NOACCNAME);
									return false;
								}
								else{
									accName = oBankAccount.GetFieldAsString("Name");
									accName = accName.PadRight(18, Convert.ToChar(" "));
									accName = accName.Substring(0, 18);
								}

								// The account and the bank are disposed here only when every check
								// has passed; each early return above skips this step.
								if(oBankAccount != null){
									oBankAccount.Dispose();
								}

								if(oBank != null){
									oBank.Dispose();
								}
							}
							
							// Line layout: sort code 6 + account number 8 + " 99" 3 + blanks 18 +
							// amount 11 + blanks 18 + reference 18 + name 18 = 100 characters.
							Writer.Write(sortCode + accNumber + tranCode + blankNum + amountTobe + blankNum2 + paymentRef + accName);
							Writer.Write("\r\n");
							// The exported flag is set only after the line has been written, so a
							// row that throws keeps its previous flag.
							paymentBatchList.ListOfContractorPayments.SetFieldValue(i, "HasExportedBankPayment", true);
						}
						catch(Exception ex){
							// A failure on one row is recorded and the loop moves on to the next
							// payment; the export then returns false.
							errorList.Add("There was an error exporting the payment details to file." + "\r\n" + ex.Message);
							lineFailed = true;
						}
						finally{
							if(oContractorPayment != null){
								oContractorPayment.Dispose();
							}
						}
					}
				}
				Writer.Close();
				
			}
			catch(Exception ex){
				Log.AddException(ex);
				// Errors outside a single row, such as failing to create the file, are logged as
				// well as listed, and the method returns false at once.
				errorList.Add("There was an error exporting the payment details to file." + "\r\n" + ex.Message);
				return false;
			}
			finally{
				// Closing the writer writes out the lines it still holds, also when a payment
				// stops the export.
				if(Writer != null){
					Writer.Close();
				}
				if(StreamToDisk != null){
					StreamToDisk.Close();
				}
				
				if(StreamToDisk_Errors != null){
					StreamToDisk_Errors.Close();
				}
			}
			
			// Returns true only when no row threw an exception; missing account data has already
			// returned false above.
			return !lineFailed;
		}
		
		public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList){
			if(!Helper.DoesFolderExist(filePath)){
				errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
				return false;
			}
			
			// Maps each PayerAccountID to the ContractorPaymentIDs whose lines were written; this
			// map and the file name are passed to SaveBankPayments.
			var groupedDictionry = new Dictionary<int,List<int>>();
			bool lineFailed = false;
			
			string FileName = string.Empty;
			
			FileStream StreamToDisk = null;
			
			StreamWriter Writer = null;
		
			
			// This overload has no empty-input check: an empty ExportValues array still creates an
			// empty file and calls SaveBankPayments with an empty map.
			try{
				
				//Create the filename.
				FileName = FILENAME_BANKPAYMENT;
				FileName = FileName.Replace("@DATE", DateTime.Today.ToLongDateString());
				FileName = filePath + "\\" + FileName;
				// A suffix may be added when the name is already taken.
				FileName = AddSuffixIfNeeded(FileName);
				
				StreamToDisk = new FileStream(FileName, FileMode.Create, FileAccess.Write);
				Writer = new StreamWriter(StreamToDisk);
				foreach (BankPaymentExportValues exportValue in ExportValues) {
					// Payments are grouped by PayerAccountID for SaveBankPayments. A payment whose
					// line fails is taken out again.
					if (!groupedDictionry.ContainsKey(exportValue.PayerAccountID)) {
						groupedDictionry.Add(exportValue.PayerAccountID, new List<int>());
					}
					groupedDictionry[exportValue.PayerAccountID].Add(exportValue.ContractorPaymentID);
					try
					{
						// generate each value
						var sortCode = exportValue.AccountSortCode.Replace("-", "").PadRight(6, ' ').Substring(0, 6); //c1-18
						var accNumber = exportValue.AccountNumber.PadRight(8, ' ').Substring(0, 8);
						string tranCode = " 99";
						var blankNum = string.Empty.PadRight(18, ' ');
						// The "0.00" format always gives the pence, so 50 becomes "00000005000".
						var amountTobe = exportValue.Nett.ToString("0.00").Replace(".", "").PadLeft(11, '0').Substring(0, 11);
						var blankNum2 = string.Empty.PadRight(18, ' ');
						var paymentRef = exportValue.Reference.PadRight(18, ' ').Substring(0, 18);
						var accName = exportValue.AccountName.PadRight(18, ' ').Substring(0, 18);

						Writer.Write(sortCode + accNumber + tranCode + blankNum + amountTobe + blankNum2 + paymentRef + accName);
						Writer.Write("\r\n");
					}
					catch(Exception ex){
						errorList.Add("There was an error exporting the payment details to file." + "\r\n" + ex.Message);
						groupedDictionry[exportValue.PayerAccountID].Remove(exportValue.ContractorPaymentID);
						lineFailed = true;
					}
				}
				// The writer is closed before SaveBankPayments runs, so every line is in the file
				// whose name it receives. If SaveBankPayments throws, the outer catch returns
				// false even though the file already exists.
				Writer.Close();
				SaveBankPayments(groupedDictionry, FileName);
			}
			catch(Exception ex){
				Log.AddException(ex);
				errorList.Add("There was an error exporting the payment details to file." + "\r\n" + ex.Message);
				return false;
			}
			finally
			{
				if(StreamToDisk != null){
					StreamToDisk.Close();
				}
			}
			
			return !lineFailed;
		}
	}
}
