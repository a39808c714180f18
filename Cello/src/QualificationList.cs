/*
 * Loads qualification rows for a contractor, an agency or a contract, with an optional filter code
 * and optional exclusion of restricted entries. The Required flag switches from the full list to
 * the missing-items procedure. A static method reads a watch-folder setting, confirms that the
 * folder exists, and queries every qualification document. It then maps each document's path in
 * that folder to its qualification ID and returns an empty or partial dictionary when a step
 * fails.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Cello
{
    public class QualificationList : DataObject
    {
        /// <summary>
        /// ID fields that a constructor leaves unset stay 0 but are still sent as parameters by
        /// Open.
        /// </summary>
        private int ContractorID;
        private int AgencyID;
        private int ContractID;
        private int CodeID;
        private bool OnlyUnrestricted;

        public QualificationList()
        {
            Open();
        }

        public QualificationList(int IDIn, bool IsContractor, int FilterCodeID, bool Required, bool FilterRestricted)
        {
            // IsContractor decides whether IDIn goes into ContractorID or AgencyID, and the other
            // field stays 0.
            if (IsContractor == true)
                ContractorID = IDIn;
            else
                AgencyID = IDIn;

            CodeID = FilterCodeID;
            // The flag is inverted, so FilterRestricted true sends @OnlyUnrestricted false.
            OnlyUnrestricted = !FilterRestricted;
            Open(Required);
        }

        public QualificationList(int contractID, bool FilterRestricted)
        {
            ContractID = contractID;
            OnlyUnrestricted = !FilterRestricted;
            // Contract lookups always use the full list and never the missing list.
            Open(false);
        }

        public bool Open(bool Required)
        {
            AddParameter("@ContractorID", ContractorID);
            AddParameter("@AgencyID", AgencyID);
            AddParameter("@ContractID", ContractID);
            AddParameter("@FilterCodeID", CodeID);
            AddParameter("@OnlyUnrestricted", OnlyUnrestricted);

            if (Required)
                return Open("Qualification_MissingList");
            else
                return Open("Qualification_List");
        }
        public override bool Refresh()
        {
            return base.Refresh();
        }

        public bool Remove(int ID, ref StringList errorList)
        {
            using (Qualification obj = new Qualification(ID))
            {
                return obj.Remove(ref errorList);
            }
        }

        public System.Data.DataTable GetDataTable()
        {
            // This assumes Open has already filled dataSet, which every constructor does.
            return dataSet.Tables[0];
        }


        /// <summary>
        /// Maps the full list of Qualification documents to file paths in the set directory used by the Laserfiche 
        /// document management.
        /// </summary>
        /// <returns>Dictionary with a key of the file path and value of the QualificationID used to process any changes.</returns>
        public static Dictionary<string, int> OutputFullListToLaserfiche()
        {
            var processedFiles = new Dictionary<string, int>();

            try
            {
                //Check if we have a path to output to
                var path = Setting.Global.GetFieldAsString("LaserficheWatchFolder");
                if (string.IsNullOrWhiteSpace(path))
                {
                    // When no folder is configured, the method returns an empty dictionary without
                    // logging anything.
                    return processedFiles;
                }

                //Check to make sure network connection can be reached.
                if (!Directory.Exists(path))
                {
                    Log.AddMessage("Cello was unable to access the Laserfiche sync folder.");
                    return processedFiles;
                }

                var clientName = Setting.Global.GetFieldAsString("NameOfCustomer");

                //Get the list of files from the server.
                DataObject dO = new DataObject();
                dO.Open("Qualification_ListDocs");
                if (dO.Count == 0)
                {
                    return processedFiles;
                }

                foreach (DataRow row in dO.DataTable.Rows)
                {
                    // If int.Parse throws here, the catch logs the exception and the entries added
                    // from earlier rows are still returned.
                    var qualificationID = int.Parse(row["ID"].ToString());
                    var documentName = row["DocumentName"].ToString();
                    // For example, folder "D:\Docs" and document "a.pdf" give "D:\Docs\a.pdf"
                    // before FilePath is applied.
                    var outputFileName = StringExtensions.FilePath(string.Format("{0}\\{1}", path, documentName));

                    // When two rows produce the same path, the first row's ID is kept and the
                    // later rows are skipped instead of making Add throw.
                    if (!processedFiles.ContainsKey(outputFileName))
                    {
                        processedFiles.Add(outputFileName, qualificationID);
                    }
                }
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }

            return processedFiles;

        }
    }
}
