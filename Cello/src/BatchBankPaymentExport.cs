/*
 * Writes a batch of bank payments to a CSV file, one line per contractor payment, in the chosen
 * folder. Each line is built by loading the payment, its contract, currency and agency, and its
 * timesheet pay-rate rows. The first CreateFile overload gets export values from a
 * PaymentBatchList and passes them to the second, which writes the file. Payment IDs are grouped
 * by payer account as lines are written and passed to SaveBankPayments once the file is closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Cello
{

	public class BatchBankPaymentExport : BankPaymentExport
	{
		public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the batch file is invalid.";
		public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        public const string FILENAME_BANKPAYMENT = "Batch - @DATE@SUFFIX.csv";
        
		public BatchBankPaymentExport()
		{
		}
		
		/// <summary>
		/// Fires the progress event with 0 of 100, then hands the batch's export values to the
		/// overload below, which checks the folder again.
		/// </summary>
		public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
		{
			if (Helper.DoesFolderExist(filePath) == false)
			{
				errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
				return false;
			}

			FireLineOutputEvent(0, 100);
			
			var exportValuesArray = paymentBatchList.GetExportValues();
			
			return CreateFile(filePath, exportValuesArray, TransactionDate, PaymentDate, ref errorList);
		}
		
		public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
		{
			if (Helper.DoesFolderExist(filePath) == false)
			{
				errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
				return false;
			}

			//Dictionary of all the Payments grouped by payer account (key ) value - list of cp id
			Dictionary<int, List<int>> ContractorPaymentIDsGroupedByPayerAcc = new Dictionary<int, List<int>>();
			bool lineFailed = false;
			
			string newFileName = String.Empty;
			
			FileStream fs = null;
			StreamWriter sw = null;
			
			try
			{
				// An empty batch counts as success: no file is created and SaveBankPayments is not
				// called.
				if (ExportValues.Length == 0)
					return true;
				
				newFileName = FILENAME_BANKPAYMENT;
                // The name uses today's date, not TransactionDate or PaymentDate, and
                // ToLongDateString follows the current culture. Only @DATE is replaced, so @SUFFIX
                // is still in the name when it reaches AddSuffixIfNeeded.
                newFileName = newFileName.Replace("@DATE", DateTime.Today.ToLongDateString());
                newFileName = filePath + "\\" + newFileName;
                newFileName = AddSuffixIfNeeded(newFileName);

                fs = new FileStream(newFileName, FileMode.Create, FileAccess.Write);
				sw = new StreamWriter(fs);
                
				ContractorPayment oCP = null;

				foreach (BankPaymentExportValues epv in ExportValues)
				{
					if (!ContractorPaymentIDsGroupedByPayerAcc.ContainsKey(epv.PayerAccountID))
					{
						ContractorPaymentIDsGroupedByPayerAcc.Add(epv.PayerAccountID, new List<int>());
					}
					ContractorPaymentIDsGroupedByPayerAcc[epv.PayerAccountID].Add(epv.ContractorPaymentID);
                    
					// A failure on one payment is added to errorList and the loop moves on, so the
					// remaining lines are still written; the method then returns false.
					try
                    {
						int cpID = epv.ContractorPaymentID;
						int tempID = epv.PayerAccountID;
						
						if (!ContractorPaymentIDsGroupedByPayerAcc.ContainsKey(tempID))
						{
							ContractorPaymentIDsGroupedByPayerAcc.Add(tempID, new List<int>());
						}
						if (!ContractorPaymentIDsGroupedByPayerAcc[tempID].Contains(cpID))
							ContractorPaymentIDsGroupedByPayerAcc[tempID].Add(cpID);

						string AgencyBankRef = string.Empty;	//"AgencyBankRef"
						decimal GrossAmount = 0;				//"GrossAmount"
						string IsFor = string.Empty;			//"IsFor"
						decimal Amount = 0;						//"Amount"
						decimal AdminFee = 0;					//"AdminFee"
						decimal NIAmount = 0;					//"NIAmount"
						decimal AdminFeeAtRate = 0;				//"AdminFeeAtRate"
						decimal EBCAmount = 0;					//"EBCAmount"
						string CPCurrSymbol = string.Empty;		//"CPCurrSymbol"
						
                        oCP = new ContractorPayment(cpID);

						// Gross is converted by multiplying the base amount by RateToBase, e.g.
						// 100 × 1.2 gives 120.00; NI and the admin-at-rate amount use the same
						// rate.
						GrossAmount = oCP.GetFieldAsDecimal("GrossInBase") * oCP.GetFieldAsDecimal("RateToBase");

						IsFor = "EPY";
						Amount = oCP.GetFieldAsDecimal("Gross");
						NIAmount = oCP.GetFieldAsDecimal("NIInBase") * oCP.GetFieldAsDecimal("RateToBase");
						AdminFeeAtRate = oCP.GetFieldAsDecimal("NIAdminInBase") * oCP.GetFieldAsDecimal("RateToBase"); 
						// A zero percent on the payment falls back to the contract: either its
						// fixed AdminFee, or that value as a percent of Gross (500 at 2 gives 10).
						// The NI admin amount is then added on top.
						if (oCP.GetFieldAsDecimal("AdminFeePercent") == 0.0M)
						{
                            using (var contract = oCP.GetContract()) {
                                if (contract.GetFieldAsBool("IsAdminFeeFixedValue")) {
                                    AdminFee = contract.GetFieldAsDecimal("AdminFee");
                                }
                                else { AdminFee = (Amount / 100 * contract.GetFieldAsDecimal("AdminFee")); }
                            }
						}
						else { AdminFee = Amount / 100 * oCP.GetFieldAsDecimal("AdminFeePercent"); }
						AdminFee += AdminFeeAtRate;

                        using (Currency cpCurr = new Currency(oCP.GetFieldAsInt("CurrencyID"))) {
                            CPCurrSymbol = cpCurr.GetFieldAsString("Symbol");
                        }

                        using (var agency = oCP.GetAgency()) {
                            AgencyBankRef = agency.GetFieldAsString("AccountNo");
                        }

                        using (var dto = new DataObject()) {
                            dto.AddParameter("@ContractorPaymentID", oCP.GetFieldAsInt("ID"));
                            dto.Open("ContractorPayment_GetTimesheetItemAndPayRate");
                            // Rows with no batch code are skipped. EBC rows are summed, and any
                            // salary row of Revenue or Remuneration type replaces the default
                            // "EPY"; the last such row wins.
                            foreach (var item in dto.Items.Where(i => i.BatchCodeID != null).ToList()) {
                                var type = (BatchCode.BatchTypes)item.BatchTypeID;

                                if (item.Code == "EBC" && item.PayRateValue != null) {
                                    EBCAmount += item.PayRateValue;
                                }
                                else if ((type == BatchCode.BatchTypes.Revenue || type == BatchCode.BatchTypes.Remuneration) && Convert.ToBoolean(item.IsSalary)) {
                                    IsFor = item.Code;
                                }
                            }
                        }

                        //Format amounts
                        string[] values = new string[] {
							AgencyBankRef, 
							IsFor,
							GrossAmount.ToString("0.00"), 
							NIAmount.ToString("0.00"),
							EBCAmount.ToString("0.00"),
							AdminFee.ToString("0.00"),
							CPCurrSymbol,
						};
						
                        // Fields are separated by the fixed markers ENI, EBC and EAD, and each
                        // line ends with a comma, e.g.
                        // "AB123,EPY,120.00,ENI,15.00,EBC,0.00,EAD,10.00,£,".
                        string strLine = string.Format("{0},{1},{2},ENI,{3},EBC,{4},EAD,{5},{6},", values);
                        sw.Write(strLine);
						sw.Write("\r\n");
					}	
					catch (Exception ex)
					{
						// Remove takes out only the first matching ID, so a payment that failed is
						// not passed to SaveBankPayments.
						ContractorPaymentIDsGroupedByPayerAcc[epv.PayerAccountID].Remove(epv.ContractorPaymentID);
						errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + ex.Message);
						lineFailed = true;
					}
					finally {
						if (oCP != null)
							oCP.Dispose();
					}

				}
				// The writer is closed before SaveBankPayments runs, so the file is complete by
				// then; fs is closed again in the finally block.
				sw.Close();

                SaveBankPayments(ContractorPaymentIDsGroupedByPayerAcc, newFileName);
               
			}
            catch (Exception ex)
            {
                // Any error outside a single line, such as creating the file or saving, is logged
                // and the whole export returns false.
                Log.AddException(ex);
				errorList.Add(ERROR_FAILEDTOEXPORT + "\r\n" + ex.Message);
                return false;
            }
			finally
			{
				if (fs != null)
					fs.Close();
			}
			
			// Returns false if any line failed, even though the other lines were written and
			// saved.
			return !lineFailed;
		}
	}
}
