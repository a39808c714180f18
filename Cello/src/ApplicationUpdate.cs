using System;
using System.Data;
using System.IO;

namespace Cello
{
    public class ApplicationUpdate : DataObject
    {
        // Xml file
        private const string SCHEMA_APPVERSION = "CelloVersion";

        // Utilities
        private const string FILENAME_CELLOUPDATE = "CelloUpdater.exe";

        // Meta-data
        public const string QUERY_RUNUPDATE = "A newer version of the software is available, would you like to update now?";
        public const string ERROR_UPDATE = "The update has not completed succesfully, because of the following reasons:";
        private const string ERROR_SOURCEMISSING = "The source update program, '{0}', could not be located.";
        private const string ERROR_COPYFAILED = "Failed to make a copy of the source update program.";
        private const string ERROR_DESTINATIONMISSING = "The copy of the update program, '{0}', could not be located.";
        private const string ERROR_UPDATEMISSING = "The update program, '{0}', could not be located.";
        private const string ERROR_FAILEDTORUN = "Could not run the update program, '{0}'.";

        public ApplicationUpdate()
        {
            Open();
        }

        public override bool Open()
        {
            AddTable(SCHEMA_APPVERSION.ToString());
            BuildDataSchema();

            string xmlFile = Helper.GetSharedFolder() + @"\CelloVersion.xml";

            if (Helper.DoesFileExist(xmlFile))
            {
                if (OpenFromXML(xmlFile))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        private void BuildDataSchema()
        {
            AddColumn("Version", typeof(string));
        }

        public bool DoesSharedFolderExist()
        {
            if (!Helper.DoesFolderExist(Helper.GetSharedFolder()))
                return false;
            return true;
        }

        /// <summary>
        /// This method copies the utility program, 'CelloUpdater.exe',
        /// from the shared folder to the user's local 'Temp' folder.
        /// </summary>
        /// <param name="errorList"></param>
        /// <returns></returns>
        public bool CopyUpdate(ref StringList errorList)
        {
            // Check the the source update file exists
            string sourceFile = Helper.GetSharedFolder() + @"\" + FILENAME_CELLOUPDATE;

            if (!Helper.DoesFileExist(sourceFile))
            {
                errorList.Add(string.Format(ERROR_SOURCEMISSING, sourceFile));
                return false;
            }

            // Copy it to the local temp location - ok to overwrite
            string targetFile = Path.GetTempPath() + @"\" + FILENAME_CELLOUPDATE;
            bool copySuccess = Helper.CopyFile(sourceFile, targetFile);

            // Confirm the copy was successful
            if (copySuccess)
            {
                if (!Helper.DoesFileExist(targetFile))
                {
                    errorList.Add(string.Format(ERROR_DESTINATIONMISSING, targetFile));
                    return false;
                }
                else
                    return true;
            }
            else
                errorList.Add(ERROR_COPYFAILED);
            return false;
        }

        public bool RunUpdate(ref StringList errorList)
        {
            // Check to see if the copy file exists
            string filePath = Path.GetTempPath() + @"\" + FILENAME_CELLOUPDATE;

            if (Helper.DoesFileExist(filePath))
            {
                // Run the update...
                if (!(Helper.RunApp(filePath)))
                {
                    errorList.Add(string.Format(ERROR_FAILEDTORUN, filePath));
                    return false;
                }

                return true;
            }
            else
            {
                errorList.Add(string.Format(ERROR_UPDATEMISSING, filePath));
                return false;
            }
        }

        /// <summary>
        /// This method check to see if an update is available.
        /// </summary>
        /// <returns></returns>
        public bool IsUpdateAvailable()
        {
            // Get version numbers to compare
            int newVersion = GetVersionNumber();
            if (newVersion < 0)
                return false;

            if (CompareVersions(GetFieldAsString("Version"), Helper.GetApplicationVersionString()) > 0)
                return true;

            return false;
        }

        private static int CompareVersions(string first, string second)
        {
            string[] a = first.Split('.');
            string[] b = second.Split('.');
            for (int i = 0; i < Math.Max(a.Length, b.Length); i++)
            {
                int x = (i < a.Length && a[i].Trim().Length > 0) ? Convert.ToInt32(a[i]) : 0;
                int y = (i < b.Length && b[i].Trim().Length > 0) ? Convert.ToInt32(b[i]) : 0;
                if (x != y)
                    return x.CompareTo(y);
            }
            return 0;
        }

        /// <summary>
        /// This method returns the version number from the xml file, as an integer.
        /// 
        /// The method will trim any '.' from version string, if no conversion can take
        /// place, the value -1 is returned.
        /// </summary>
        /// <returns></returns>
        public int GetVersionNumber()
        {
            if (DataSet == null)
                return -1;

            // Confirm there is a record
            if (Count < 1)
                return -1;

            // Get the version number
            string versionString = GetFieldAsString("Version");
            versionString = versionString.Replace(".", "");

            // Convert to integer
            try
            {
                return Convert.ToInt32(versionString);
            }
            catch
            {
                return -1;
            }
        }
    }
}
