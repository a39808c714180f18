/*
 * Keeps one row of preferences in a table whose columns are declared in the constructor, loaded
 * from and saved to an XML file in the user settings folder. If the file is missing, fails to load
 * or holds no rows, a default row is added, so the properties always have a row to read. The
 * properties read and write fields of that row, and Save writes the table back to the same file.
 */
using System;
using System.Data;

namespace Cello
{
    /// <summary>
    /// Preferences of the windows user (last login, window bounds, paths), kept in
    /// UserSetting.xml in the user settings folder.
    /// </summary>
    public class UserSetting : DataObject
    {
        public const string SCHEMA_USERSETTING = "UserSetting";

        private string XmlFile
        {
            // The path is rebuilt on each use, so the constructor and Save both resolve to the
            // same file name.
            get { return Helper.GetUserSettingsFolder() + @"\UserSetting.xml"; }
        }

        public UserSetting()
        {
            AddTable(SCHEMA_USERSETTING);
            AddColumn("Username", typeof(string));
            AddColumn("Left", typeof(int));
            AddColumn("Top", typeof(int));
            AddColumn("Width", typeof(int));
            AddColumn("Height", typeof(int));
            AddColumn("DefaultView", typeof(string));
            AddColumn("UseWindowsAuthentication", typeof(bool));
            AddColumn("AccessAccountsApp", typeof(string));
            AddColumn("AccessPayrollApp", typeof(string));
            AddColumn("AccessPayrollDataFolder", typeof(string));
            AddColumn("BankImportFilePath", typeof(string));
            AddColumn("ExportFilePath", typeof(string));

            // Evaluation stops at the first true test. A missing file therefore skips OpenFromXML,
            // and a load that fails or yields no rows still falls through to the defaults.
            if (!Helper.DoesFileExist(XmlFile) || !OpenFromXML(XmlFile) || Count == 0)
            {
                DataRow row = NewRow();
                // The defaults put the window at the origin at 1024 by 768, with Windows
                // authentication off; the string fields are left unset.
                row["Left"] = 0;
                row["Top"] = 0;
                row["Width"] = 1024;
                row["Height"] = 768;
                row["UseWindowsAuthentication"] = false;
                AddNewRow(row);
            }
        }

        public string Username { get { return GetFieldAsString("Username"); } set { SetFieldValue("Username", value); } }
        public int Left { get { return GetFieldAsInt("Left"); } set { SetFieldValue("Left", value); } }
        public int Top { get { return GetFieldAsInt("Top"); } set { SetFieldValue("Top", value); } }
        public int Width { get { return GetFieldAsInt("Width"); } set { SetFieldValue("Width", value); } }
        public int Height { get { return GetFieldAsInt("Height"); } set { SetFieldValue("Height", value); } }
        /// <summary>
        /// UseWindowsAuthentication, AccessPayrollApp, AccessPayrollDataFolder and ExportFilePath
        /// have no setter, so these properties only read what the file or the default row holds.
        /// </summary>
        public bool UseWindowsAuthentication { get { return GetFieldAsBool("UseWindowsAuthentication"); } }
        public string AccessAccountsApp { get { return GetFieldAsString("AccessAccountsApp"); } set { SetFieldValue("AccessAccountsApp", value); } }
        public string AccessPayrollApp { get { return GetFieldAsString("AccessPayrollApp"); } }
        public string AccessPayrollDataFolder { get { return GetFieldAsString("AccessPayrollDataFolder"); } }
        public string BankImportFilePath { get { return GetFieldAsString("BankImportFilePath"); } set { SetFieldValue("BankImportFilePath", value); } }
        public string ExportFilePath { get { return GetFieldAsString("ExportFilePath"); } }

        public override bool Save()
        {
            return WriteToXML(XmlFile);
        }
    }
}
