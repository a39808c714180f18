/*
 * Holds connection and feature settings read from AppConfig.xml in the user settings folder, and
 * builds the SQL Server connection string. Open creates the AppConfig table and its columns, then
 * loads the given file or, when it is absent, adds one default row. The parameterless Save writes
 * the row back and restarts the program. The connection string takes its server and database names
 * from the global Setting.Application object and its authentication mode from Setting.User, not
 * from this instance; the static UserName and Password supply SQL Server credentials. Further
 * methods read and update the version and end date kept in the database through stored procedures.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace Cello
{
    public class AppConfig : DataObject
    {
        public const string SCHEMA_APPCONFIG = "AppConfig";
        public string DatabaseConnectionString
        {
            get { return this.GetDatabaseConnectionString(); }
        }
        /// <summary>
        /// Falls back to "Cello" when this row's DatabaseName is blank or whitespace. Unlike
        /// GetDatabaseName, it reads this instance rather than Setting.Application.
        /// </summary>
        public string DatabaseName
        {
            get {
                if (string.IsNullOrWhiteSpace(GetFieldAsString("DatabaseName")))
                {
                    return "Cello";
                }
                return GetFieldAsString("DatabaseName");

            }
        }
        /// <summary>
        /// Static, so shared by every AppConfig. Used only when Setting.User does not ask for
        /// Windows authentication; if never set, the connection string carries empty credentials.
        /// </summary>
        public static string UserName = string.Empty;
        public static string Password = string.Empty;

        // AppConfig was updated from a newer version in shared directory
        private const string APPCONFIG_REPLACED = "The AppConfig file has been replaced by a newer version from the shared directory";


        public AppConfig(string xmlFile)
        {
            Open(xmlFile);
        }



        /// <summary>
        /// The table and columns are created before any data is read, so the default row has
        /// columns to fill.
        /// </summary>
        public bool Open(string xmlFile)
        {
            AddTable(SCHEMA_APPCONFIG.ToString());
            BuildDataSchema();

            if (Helper.DoesFileExist(xmlFile))
            {
                if (OpenFromXML(xmlFile))
                    return true;

                // A file that exists but cannot be read is an error and is not a reason to fall
                // back to defaults.
                throw Log.InvalidOperationException(GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "xmlFile", nameOfQuery);
            }

            // Only a missing file leads here.
            return OpenWithDefaults();
        }


        public bool OpenWithDefaults()
        {
            // Fills only the server, database name and the two update flags; the other columns of
            // the new row are left unset.
            DataRow newRow = NewRow();

            newRow["ServerName"] = "(local)";
            newRow["DatabaseName"] = "Cello";
            newRow["RunUpdates"] = true;
            newRow["AllowFileUpdate"] = false;

            this.AddNewRow(newRow);

            return true;
        }

        private void BuildDataSchema()
        {
            // Database Information
            AddColumn("ServerName", typeof(string));
            AddColumn("DatabaseName", typeof(string));
            // Outside services: DocuSign's REST address (blank: the live or demo host), Cezanne HR's live and test addresses
            AddColumn("DocuSignURL", typeof(string));
            AddColumn("CezanneURL", typeof(string));
            AddColumn("CezanneTestURL", typeof(string));
            // Crewing
            AddColumn("Trust", typeof(string));
            AddColumn("CIS", typeof(string));
            AddColumn("PAYE", typeof(string));
            AddColumn("Marine", typeof(string));
            AddColumn("Aviation", typeof(string));
            AddColumn("MiniISM", typeof(string));
            AddColumn("MLC", typeof(string));
            AddColumn("Charter", typeof(string));
            AddColumn("DirectBilling", typeof(string));
            AddColumn("QuickTimesheet", typeof(string));
            AddColumn("Leave", typeof(string));
            AddColumn("TaxReturn", typeof(string));
            // Application Settings
            AddColumn("RunUpdates", typeof(bool));
            // OpenWithDefaults starts RunUpdates at true and AllowFileUpdate at false.
            AddColumn("AllowFileUpdate", typeof(bool));
        }

        public bool DoesFileExist()
        {
            // Checks the same path that Save(ref) writes, not the file passed to Open.
            return Helper.DoesFileExist(Helper.GetUserSettingsFolder() + @"\AppConfig.xml");
        }

        /// <summary>
        /// Returns Setting.Application's database name, or "Cello" when that is blank or
        /// whitespace.
        /// </summary>
        public string GetDatabaseName()
        {
            if (!(string.IsNullOrWhiteSpace(Setting.Application.DatabaseName)))
            {
                return Setting.Application.DatabaseName;
            };
            return "Cello";
        }

        /// <summary>
        /// Get a database connection string
        /// </summary>
        /// <returns></returns>
        public string GetDatabaseConnectionString()
        {
            string databaseName = GetDatabaseName();
            return GetDatabaseConnectionString(databaseName);
        }

        /// <summary>
        /// A blank or whitespace-only name raises the logged ArgumentNullException before any
        /// string is built.
        /// </summary>
        public string GetDatabaseConnectionString(string databaseName)
        {
            // Validate
            if (databaseName.Trim() == string.Empty)
                throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "databaseName");

            try
            {
                // Build the connection string from AppConfig
                string serverName = Setting.Application.GetFieldAsString("ServerName");
                string conString = "";

                // Example: server "(local)", database "Cello" and SQL Server authentication give
                // "data source=(local);initial catalog=Cello;User
                // ID=x;Password=y;Encrypt=True;TrustServerCertificate=True", with x and y taken
                // from the static UserName and Password.
                if (Setting.User.UseWindowsAuthentication)
                {
                    // Using Windows Authentication of the current user
                    conString = "integrated security=SSPI;";
                }
                else
                {
                    // Using SQL Server Authentication
                    conString = string.Format("User ID={0};Password={1}", UserName, Password);
                }

                // Return the connection string
                return "data source=" + serverName + ";initial catalog=" + databaseName + ";" + conString + ";Encrypt=True;TrustServerCertificate=True";
            }
            catch (Exception excep)
            {
                throw excep;
            }
        }

        /// <summary>
        /// Get the database server.
        /// </summary>
        /// <returns></returns>
        public string GetServerName()
        {
            return Setting.Application.GetFieldAsString("ServerName");
        }

        /// <summary>
        /// Get the version number of the application from the database.
        /// </summary>
        /// <returns></returns>
        public int GetDatabaseVersion()
        {
            DataObject dao = new DataObject();

            try
            {
                // Execute and get parms
                int version = -1;
                // The stored procedure's @Result output arrives in version. If it has fewer than
                // four characters it is right-padded with zeros to four, so 52 becomes "520000",
                // is cut to "5200" and returns 5200; longer values pass unchanged.
                dao.AddParameter("@Result", - 1, ParameterDirection.Output);
                dao.Open("Setting_GetVersionNumber", ref version);

                // Allow for production data only
                if (version.ToString().Length < 4)
                    version = Convert.ToInt32((version.ToString() + "0000").Substring(0, 4));

                return version;
            }
            finally
            {
                // Disposed even when the call throws; the exception still reaches the caller.
                dao.Dispose();
            }
        }

        /// <summary>
        /// Compare the app version to the database version, if ApplicationVersion is greater than DatabaseVersion return true.
        /// </summary>
        /// <returns></returns>
        public bool IsAppVersionGreaterThanDatabase()
        {
            // Strictly greater: equal versions return false.
            if (Helper.GetApplicationVersion() > GetDatabaseVersion())
                return true;

            return false;
        }

        /// <summary>
        /// Update the database version information.
        /// </summary>
        /// <param name="majorNumber"></param>
        /// <param name="minorNumber"></param>
        /// <param name="buildNumber"></param>
        /// <returns></returns>
        public bool UpdateDatabaseVersion(int majorNumber, int minorNumber, int buildNumber)
        {
            // Any exception from the parameters or the stored procedure is caught and reported as
            // false; the DataObject is disposed in finally either way.
            DataObject dao = new DataObject();

            try
            {
                // Execute
                dao.AddParameter("@MajorNumber", majorNumber, ParameterDirection.Input);
                dao.AddParameter("@MinorNumber", minorNumber, ParameterDirection.Input);
                dao.AddParameter("@BuildNumber", buildNumber, ParameterDirection.Input);
                dao.Execute("Setting_UpdateVersionNumber");

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                dao.Dispose();
            }
        }

        /// <summary>
        /// Update the End Date in the db.
        /// </summary>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public bool UpdateEndDate(string EndDate)
        {
            // EndDate is sent as the given string; any failure returns false, and the DataObject
            // is disposed in finally.
            DataObject dao = new DataObject();

            try
            {
                // Execute
                dao.AddParameter("@EndDate", EndDate, ParameterDirection.Input);
                dao.Execute("Setting_UpdateEndDate");

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                dao.Dispose();
            }
        }

        #region Validation & Persistence

        /// <summary>
        /// Only ServerName is checked. errorList is cleared first, so it holds just this call's
        /// messages, and isValidated records the outcome.
        /// </summary>
        public override bool Validate(ref StringList errorList)
        {
            // Housekeeping
            errorList.Clear();
            bool valid = true;

            if (GetFieldAsString("ServerName") == string.Empty)
            {
                errorList.Add("Server Name: Field cannot be blank.");
                valid = false;
            }

            // Update flag and return
            isValidated = valid;
            return valid;
        }

        /// <summary>
        /// Writes the settings, then exits the application and starts Cello.exe. The start sits in
        /// finally, so it runs even if Exit throws.
        /// </summary>
        public bool Save()
        {
            // Need the errorList...
            StringList errorList = new StringList();
            this.Save(ref errorList);

            // Restart the app
            try
            {
                Application.Exit();
            }
            finally
            {
                Process.Start("Cello.exe");
            }

            return true;
        }

        /// <summary>
        /// Writes to AppConfig.xml in the user settings folder, the path DoesFileExist checks;
        /// errorList is not filled here.
        /// </summary>
        public override bool Save(ref StringList errorList)
        {
            // Define file
            string xmlFile = Helper.GetUserSettingsFolder() + @"\AppConfig.xml";

            // Save to disk
            return WriteToXML(xmlFile);
        }

        #endregion
    }
}
