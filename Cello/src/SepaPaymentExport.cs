/*
 * Builds an ISO 20022 pain.001.001.03 credit-transfer XML file from bank payment export values and
 * records which payments went into it. The batch-list overload pulls the values and passes them to
 * the array overload. That overload checks the input and the folder, then fills one group header
 * and one payment-information block whose debtor comes from the first value. It adds one
 * transaction per value through CreateLine and groups contractor payment IDs by payer account. It
 * then serializes the file and passes the groups and file name to SaveBankPayments.
 */
using System;
using System.Data.SqlTypes;
using System.IO;
using System.Collections.Generic;
using Cello.PaymentExport.SEPA;
using System.Xml.Serialization;

namespace Cello {
	public class SEPAPaymentExport : BankPaymentExport {


		public const string ERROR_INVALIDPATHFOREXPORTFILE = "The file path folder for the bank payment file is invalid.";
		public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
		public const string ERROR_NOBANKACC = "No default bank account specified.";
		public const string ERROR_NOSORTCODE = "No sort code for bank account specified.";
		public const string ERROR_NOACCNAME = "No bank account name specified.";
		public const string ERROR_NOACCNUM = "No bank account number specified.";

		/// <summary>
		/// This is an instance field rather than a const because it includes a runtime setting,
		/// which is read when each exporter is constructed.
		/// </summary>
		public string ERROR_NOAGENCYBANKACCOUNT = "The is no bank account selected for the " + Setting.Global.AgencyNameSingular + ".";
		public const string FILENAME_BANKPAYMENTFOREIGN = "BOV_{0}_{1}@SUFFIX.scte";
		public const string ERROR_NOPAYERSORTCODE = "There is no sort code selected for the payer.";

		public SEPAPaymentExport() {

		}
		public override bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList) {
			FireLineOutputEvent(0, 100);

			BankPaymentExportValues[] exportValues = paymentBatchList.GetExportValues();

			return CreateFile(filePath, exportValues, TransactionDate, PaymentDate, ref errorList);
		}

		public override bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList) {

			Dictionary<int, List<int>> paymentDictionary = new Dictionary<int, List<int>>();

			// An empty input succeeds without writing a file or checking the folder.
			if (ExportValues.Length == 0) {
				return true;
			}

			if (!Helper.DoesFolderExist(filePath)) {
				errorList.Add(ERROR_INVALIDPATHFOREXPORTFILE);
				return false;
			}

			try {
				if (ExportValues.Length == 0) {
					return true;
				}



				SEPAData sepaData = new SEPAData();

				sepaData.CstmrCdtTrfInitn.GrpHdr.MsgId = "Cello-" + DateTime.Now.ToISOString().Replace(" ", "-");
				sepaData.CstmrCdtTrfInitn.GrpHdr.CreDtTm = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
				sepaData.CstmrCdtTrfInitn.GrpHdr.NbOfTxs = ExportValues.Length;
				// Both control sums add each amount rounded to 2 places, matching the per-line
				// amounts. For nets of 1.004 and 1.004 the sum is 2.00, not the 2.01 that rounding
				// the raw total would give.
				sepaData.CstmrCdtTrfInitn.GrpHdr.CtrlSum = GetTotal(ExportValues);
				sepaData.CstmrCdtTrfInitn.GrpHdr.InitgPty.Nm = Setting.Global.GetFieldAsString("DebtorName");
				sepaData.CstmrCdtTrfInitn.GrpHdr.InitgPty.Id.OrgId.Othr.Id = Setting.Global.GetFieldAsString("OriginatorID");


				sepaData.CstmrCdtTrfInitn.PmtInf.PmtInfId = "Cello-"  + ExportValues[0].AgencyReference + DateTime.Now.ToISOString().Replace(" ", "-"); ;
				sepaData.CstmrCdtTrfInitn.PmtInf.PmtMtd = "TRF";
				sepaData.CstmrCdtTrfInitn.PmtInf.BtchBookg = true;
				sepaData.CstmrCdtTrfInitn.PmtInf.NbOfTxs = ExportValues.Length;

				sepaData.CstmrCdtTrfInitn.PmtInf.CtrlSum = GetTotal(ExportValues);

				sepaData.CstmrCdtTrfInitn.PmtInf.PmtTpInf.SvcLvl.Cd = "SEPA";

				sepaData.CstmrCdtTrfInitn.PmtInf.ReqdExctnDt = TransactionDate.ToString("yyyy-MM-dd");
				// Debtor name, IBAN, currency and BIC come from the first value only, since the
				// file has a single payment-information block for every transaction.
				sepaData.CstmrCdtTrfInitn.PmtInf.Dbtr.Nm = ExportValues[0].PayerAccountName;
				sepaData.CstmrCdtTrfInitn.PmtInf.DbtrAcct.Id.IBAN = ExportValues[0].PayerIBAN;
				sepaData.CstmrCdtTrfInitn.PmtInf.DbtrAcct.Ccy = Helper.GetCurrencySymbol(ExportValues[0].CurrencyID);
				sepaData.CstmrCdtTrfInitn.PmtInf.DbtrAgt.FinInstnId.BIC = ExportValues[0].PayerSWIFT;



				// The array is sized to the input, and j fills it in input order.
				sepaData.CstmrCdtTrfInitn.PmtInf.CdtTrfTxInf = new _CdtTrfTxInf[ExportValues.Length];

				int j = 0;
				
				foreach(BankPaymentExportValues exportValue in ExportValues){
					// Payment IDs are grouped per payer account so SaveBankPayments can record
					// each payment against the exported file.
					if (!paymentDictionary.ContainsKey(exportValue.PayerAccountID)) {
						paymentDictionary.Add(exportValue.PayerAccountID, new List<int>());
					}

					paymentDictionary[exportValue.PayerAccountID].Add(exportValue.ContractorPaymentID);


					sepaData.CstmrCdtTrfInitn.PmtInf.CdtTrfTxInf[j] = CreateLine(exportValue);
					j++;			
				}


				
				string fileNameToExport = String.Empty;
				
				// In the timestamp the trailing 000 is copied literally, because 0 is not a date
				// format specifier.
				fileNameToExport = String.Format(FILENAME_BANKPAYMENTFOREIGN, DateTime.Now.ToString("yyyy-MM-dd-HHmmss000"), Setting.Global.GetFieldAsString("OriginatorID"));

				fileNameToExport = filePath + "\\" + fileNameToExport;

				fileNameToExport = AddSuffixIfNeeded(fileNameToExport);

				// The pain.001.001.03 URN becomes the default XML namespace of the serialized
				// document.
				XmlSerializer SepaDataSerializer = new XmlSerializer(sepaData.GetType(), @"urn:iso:std:iso:20022:tech:xsd:pain.001.001.03");

				var writer = new System.IO.StreamWriter(fileNameToExport);
				SepaDataSerializer.Serialize(writer, sepaData);
				writer.Dispose();


				// Payments are recorded only after the file has been written.
				SaveBankPayments(paymentDictionary, fileNameToExport);

				return true;
			} catch (Exception e) {
				// Errors are shown in a dialog and the method returns false without adding to
				// errorList.
				UI.ShowMessageDialog(e.Message);
			}
			return false;
		}



		private _CdtTrfTxInf CreateLine(BankPaymentExportValues ExportValue) {

			// The nested initializers set properties on sub-objects that the _CdtTrfTxInf
			// constructor must already have created. Both IDs are
			// AgencyReference-ContractorPaymentID, for example AG1-42. The remittance text pads
			// the month to three digits, so month 3 gives Salary 003 followed by the year.
			_CdtTrfTxInf cdtTrfTxInf = new _CdtTrfTxInf() {
				PmtId = {
					InstrId = ExportValue.AgencyReference + "-" + ExportValue.ContractorPaymentID.ToString(),
					EndToEndId = ExportValue.AgencyReference + "-" + ExportValue.ContractorPaymentID.ToString()
				},
				Amt = {
					InstdAmt = {
						Ccy = Helper.GetCurrencySymbol(ExportValue.CurrencyID),
						value = Helper.Round(ExportValue.Nett, 2)
					} 
				},
				CdtrAgt = {
					FinInstnId = {
						BIC = ExportValue.AccountSwiftBIC
					}
				},
				Cdtr = {
					Nm = ExportValue.AccountName
				},
				CdtrAcct = {
					Id = {
						IBAN = ExportValue.AccountIBAN
					}
				},
				Purp = {
					Cd = "SALA"
				},
				RmtInf = {
					Ustrd = string.Format("Salary {0:000} {1}", ExportValue.PayDate.Month, ExportValue.PayDate.Year)
				}
			};

			return cdtTrfTxInf;
		}

		/// <summary>
		/// Returns 0 for an empty array. Each net is rounded before it is added, for the same total
		/// used in both control sums.
		/// </summary>
		private decimal GetTotal(BankPaymentExportValues[] ExportValues) {
			decimal total;
			total = 0;

			foreach (BankPaymentExportValues exportValue in ExportValues) {
				total += Helper.Round(exportValue.Nett,2);
			}

			return total;
		}

		private void ThrowNewException (string Message) {
			throw new Exception(Message);
		}
	}
}
