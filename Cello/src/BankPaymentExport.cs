using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace Cello
{
	/// <summary>
	/// Abstract class for the export classes which allow saving the payment from the system to Bank files.
	/// </summary>
	public abstract class BankPaymentExport
	{
		public enum ExportTypes
		{
			BACS,

			CHAPS,

			LineSpecified
		}

		public delegate void OnLineOutputDelegate(int index, int count);

		public event OnLineOutputDelegate LineOutput;
        
        /// <summary>
        /// Fires an event when a record has been output
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="Count"></param>
		protected void FireLineOutputEvent(int Index, int Count)
		{
			if (LineOutput != null)
			{
				LineOutput(Index, Count);
			}
		}
		
        /// <summary>
        /// Adds the date to the file name if it has been chosen as a suffix operation
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
		protected string AddDateIfNeeded(string FileName)
		{
			// Every "@DATE" placeholder is replaced with today's long date in the current culture.
			return FileName.Replace("@DATE",DateTime.Today.ToLongDateString());
		}
		
        /// <summary>
        /// Adds a numeric suffix to the file name if there is already an existing file with the same name
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
		protected string AddSuffixIfNeeded(string FileName)
		{
			int suffix = 1;
			
			string CurrentFilPath = FileName.Replace("@SUFFIX","");
			
			if (File.Exists(CurrentFilPath))
			{
				string BlankSfx = FileName.Replace("@SUFFIX"," " + suffix.ToString());
				
				while (File.Exists(BlankSfx))
				{
					suffix++;
					BlankSfx = FileName.Replace("@SUFFIX"," " + suffix.ToString());
				}
				return BlankSfx;
			}
			return CurrentFilPath;
		}




		
		/// <summary>
		/// Create an Export File that can be read by a Bank
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="paymentBatchList"></param>
		/// <param name="TransactionDate"></param>
		/// <param name="PaymentDate"></param>
		/// <param name="errorList"></param>
		/// <returns></returns>
        public abstract bool CreateFile(string filePath, PaymentBatchList paymentBatchList, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList);

        public abstract bool CreateFile(string filePath, BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList);

        /// <summary>
        /// Checks whether the selected bank format has a custom format and reformats the export values to suit the requirement.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="ExportValues"></param>
        /// <param name="TransactionDate"></param>
        /// <param name="PaymentDate"></param>
        /// <param name="errorList"></param>
        /// <returns></returns>
        public bool CheckForCustomFormatOverride(string filePath, ref BankPaymentExportValues[] ExportValues, DateTime TransactionDate, DateTime PaymentDate, ref StringList errorList)
        {
            CustomUserBankPaymentExport CustomPayment = new CustomUserBankPaymentExport();
            try
            {
                // The custom export writes its own file first. The entries that use a custom
                // string are then dropped, so the caller's own format only writes the rest.
                CustomPayment.CreateFile(filePath, ExportValues, TransactionDate, PaymentDate, ref errorList);
            }
            finally
            {
                CustomPayment = null;
            }

            ArrayList arrTemp = new ArrayList();
            foreach (BankPaymentExportValues var in ExportValues)
            {
                if (!var.UseCustomString)
                {
                    arrTemp.Add(var);
                }
            }

            ExportValues = new BankPaymentExportValues[arrTemp.Count];
            int Counter = 0;
            foreach (BankPaymentExportValues var in arrTemp)
            {
                ExportValues[Counter] = var;
                ++Counter;
            }

        // Always returns false. The only effect the caller gets is the filtered ExportValues
        // array.
        return false;
        }


        
        /// <summary>
        /// One file record is written for each bank account key, holding a comma-separated list of
        /// its payment IDs, for example "12,15,20". All of the records point to the same file.
        /// </summary>
        public void SaveBankPayments(Dictionary<int, List<int>> IDs, string fileName)
        {
            string str = "";

            foreach (KeyValuePair<int, List<int>> var in IDs)
            {
                str = "";

                foreach (int ID in var.Value)
                {
                    if (str != "")
                    {
                        str += ",";
                    }

                    str += ID.ToString();
                }

                using (DataObject Entry = new DataObject())
                {
                    // The file bytes are read again for every bank account key. With saving turned
                    // off, DBNull is stored as the blob.
                    if (Setting.Global.GetFieldAsBool("SavePaymentDocuments"))
                    {
                        MemoryStream BlobData = new MemoryStream();
                        
                        using (FileStream FileData = File.OpenRead(fileName))
                        {
                            BlobData.SetLength(FileData.Length);
                            // The whole file is read in one Read call, cast to int, so files are
                            // limited to 2 GB. A short read would leave zero bytes at the end of
                            // the blob.
                            FileData.Read(BlobData.GetBuffer(), 0, (int)FileData.Length);
                            BlobData.Flush();
                            FileData.Close();
                        }

                        Entry.AddParameter("@DocumentBlob", BlobData.ToArray(), ParameterDirection.Input, DbType.Binary);

                    }
                    else
                    {

                        Entry.AddParameter("@DocumentBlob", DBNull.Value, ParameterDirection.Input, DbType.Binary);

                    }


                    Entry.AddParameter("@BankAccountID", var.Key);
                    Entry.AddParameter("ContractorPaymentIDs", str);
                    Entry.AddParameter("@CreationDate", DateTime.Now);
                    Entry.AddParameter("@FileExtension", ".txt");
                    Entry.AddParameter("@FileLocation", fileName);
                    Entry.Execute("BankPaymentFile_Add");
                }               
            }
        }
        
    }
}
