/*
 * Static helpers grouped by concern. Folder helpers create per-user and temp folders on demand,
 * and build report paths from the user's own setting or the shared folder. Feature switches
 * decrypt keys read from AppConfig with a single fixed TripleDES setup. Currency lookups open and
 * dispose Currency or CurrencyList objects on every call. Mail goes out over SMTP using the
 * logged-in user's settings. Grid helpers build layout XML and export rows. Most failures are
 * logged through Log.AddException and returned as false, null or empty; SendMessage is the
 * exception and throws. AgencyId and the TLS protocol set while mailing are process-wide state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace Cello.Helpers
{
}

namespace Cello
{
    /// <summary>
    /// General purpose helpers: files and folders, dates, currencies, mail, feature switches.
    /// </summary>
    public static class Helper
    {
        #region Variables

        /// <summary>
        /// Passphrase that GetCrypt hashes into the TripleDES key. Changing it makes every stored
        /// feature key and every string from EncryptString undecryptable, so each feature would
        /// read as locked.
        /// </summary>
        private const string CRYPT_KEY = "Cello.Crypt";
        /// <summary>
        /// Format used by GetStandarError; {0} takes the message, and the doubled \r puts the
        /// advice on a separate line.
        /// </summary>
        private const string ERROR_STANDARD = "An error occurred: {0}\r\rPlease contact your supplier if the problem persists.";

        /// <summary>
        /// One static value for the whole process, read and written by any caller on any form; it
        /// is not per thread or per window.
        /// </summary>
        public static int AgencyId { get; set; }

        #endregion

        #region Config, folders and files

        /// <summary>
        /// The AppConfig file must exist before login; without one the connection dialog is shown
        /// so that it can be written.
        /// </summary>
        public static bool CheckForConfigFile()
        {
            // An existing file ends the check before any UI appears.
            if (Setting.Application.DoesFileExist())
                return true;

            // The dialog is disposed whatever it returns.
            using (DatabaseConnectionDetailForm detail = new DatabaseConnectionDetailForm())
            {
                // OK alone does not prove the file was written, so the file is checked again;
                // cancelling or a failed save gives false.
                return detail.ShowDialog() == DialogResult.OK && Setting.Application.DoesFileExist();
            }
        }

        /// <summary>
        /// Returns the Cello folder under the roaming application data folder, creating it first if
        /// needed, so callers can write into it at once.
        /// </summary>
        public static string GetUserSettingsFolder()
        {
            // Path.Combine supplies the separator between the two parts.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Cello");
            // CreateDirectory also creates missing parents; a concurrent creation is harmless
            // because it does nothing when the folder exists.
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Delegates to the global setting with no trimming or existence check.
        /// </summary>
        public static string GetSharedFolder()
        {
            return Setting.Global.SharedAppFolder;
        }

        /// <summary>
        /// The user's own ReportsFolder wins; blank or whitespace falls back to the shared folder's
        /// Reports subfolder.
        /// </summary>
        public static string GetReportsFolder()
        {
            // Read from Security.User, so the result can differ between logged-in users.
            string folder = Security.User.GetFieldAsString("ReportsFolder");
            if (string.IsNullOrWhiteSpace(folder))
                folder = GetSharedFolder() + @"\Reports";
            return folder;
        }

        /// <summary>
        /// The Agency, AgencyInvoice and Contractor subfolders are only path strings; none of these
        /// helpers creates them.
        /// </summary>
        public static string GetAgencyReportsFolder()
        {
            return GetReportsFolder() + @"\Agency";
        }

        public static string GetAgencyInvoiceReportsFolder()
        {
            return GetReportsFolder() + @"\AgencyInvoice";
        }

        public static string GetContractorReportsFolder()
        {
            return GetReportsFolder() + @"\Contractor";
        }

        /// <summary>
        /// Each invoice keeps its layouts in the reports folder; the ID is kept for callers that
        /// name one.
        /// </summary>
        public static string GetInvoicePath(int agencyInvoiceID)
        {
            // Every agencyInvoiceID gives the same path as GetReportsFolder.
            return GetReportsFolder();
        }

        /// <summary>
        /// Subfolder of the user's temp path, created on demand.
        /// </summary>
        public static string GetTempDocumentsFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "CelloDocuments");
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            return folder;
        }

        public static string GetLogFilename()
        {
            // Calling this also creates the settings folder, through GetUserSettingsFolder.
            return GetUserSettingsFolder() + @"\" + Log.FILE_APPLOG + ".txt";
        }

        /// <summary>
        /// Null, empty or whitespace names give false without touching the disk; File.Exists is
        /// also false for a directory.
        /// </summary>
        public static bool DoesFileExist(string fileName)
        {
            return !string.IsNullOrWhiteSpace(fileName) && File.Exists(fileName);
        }

        /// <summary>
        /// Same guard as DoesFileExist, for directories.
        /// </summary>
        public static bool DoesFolderExist(string folder)
        {
            return !string.IsNullOrWhiteSpace(folder) && Directory.Exists(folder);
        }

        /// <summary>
        /// Tests by writing, not by reading ACLs: an empty file with a new GUID name is created and
        /// deleted, so the test file cannot clash with an existing one.
        /// </summary>
        public static bool DoesUserHaveWritePermissions(string folder)
        {
            try
            {
                string test = Path.Combine(folder, Guid.NewGuid().ToString());
                File.WriteAllText(test, string.Empty);
                File.Delete(test);
                return true;
            }
            catch
            {
                // Any failure, including a missing folder or a null path, reads as no permission.
                return false;
            }
        }

        /// <summary>
        /// Overwrites an existing target. Failures are logged and returned as false, so callers
        /// must check the result.
        /// </summary>
        public static bool CopyFile(string sourceFile, string targetFile)
        {
            try
            {
                File.Copy(sourceFile, targetFile, true);
                return true;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return false;
            }
        }

        /// <summary>
        /// Splits at the last \ or /. For example, "C:\a\b.txt" gives "C:\a", and a bare "b.txt"
        /// gives an empty string. A null name throws.
        /// </summary>
        public static string GetDirectoryFromFileName(string fileName)
        {
            int pos = fileName.LastIndexOfAny(new char[] { '\\', '/' });
            return pos < 0 ? string.Empty : fileName.Substring(0, pos);
        }

        /// <summary>
        /// When there is no separator, pos is -1, so Substring(0) returns the whole name.
        /// "C:\a\b.txt" gives "b.txt".
        /// </summary>
        public static string GetNameFromFileName(string fileName)
        {
            int pos = fileName.LastIndexOfAny(new char[] { '\\', '/' });
            return fileName.Substring(pos + 1);
        }

        /// <summary>
        /// Hands the name to the shell so a document opens in its associated program. Errors are
        /// logged only, so the caller cannot tell whether it worked.
        /// </summary>
        public static void OpenFile(string fileName)
        {
            try
            {
                Process.Start(fileName);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// Same start as OpenFile, but reports success or failure to the caller.
        /// </summary>
        public static bool RunApp(string fileName)
        {
            try
            {
                Process.Start(fileName);
                return true;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return false;
            }
        }

        /// <summary>
        /// Matches on the file name without folder or extension: "C:\x\App.exe" looks for processes
        /// named "App". Any process with that name counts, wherever it was started from.
        /// </summary>
        public static bool IsAppRunning(string fileName)
        {
            string name = Path.GetFileNameWithoutExtension(GetNameFromFileName(fileName));
            return Process.GetProcessesByName(name).Length > 0;
        }

        /// <summary>
        /// The address string goes straight to OpenFile, so what opens depends on the shell's
        /// handling of that string.
        /// </summary>
        public static void SentEmail(string mailTo)
        {
            OpenFile(mailTo);
        }

        /// <summary>
        /// Asks for a file and returns its content; fileName and contentType return the chosen
        /// file's name and extension.
        /// </summary>
        public static MemoryStream UploadDocument(ref string fileName, ref string contentType)
        {
            // Cancelling returns null and leaves both ref values unchanged.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                return UploadDocument(dialog.FileName, ref fileName, ref contentType);
            }
        }

        /// <summary>
        /// A missing or blank path returns null and leaves the ref values as they were. contentType
        /// receives the extension with its dot, for example ".pdf".
        /// </summary>
        public static MemoryStream UploadDocument(string path, ref string fileName, ref string contentType)
        {
            if (!DoesFileExist(path))
                return null;
            fileName = Path.GetFileName(path);
            contentType = Path.GetExtension(path);
            // The whole file is read into memory, so the returned stream does not keep the file
            // open.
            return new MemoryStream(File.ReadAllBytes(path));
        }

        /// <summary>
        /// Shows an image filter first; "All files" still lets any file through, and a file that is
        /// not an image makes Image.FromStream throw.
        /// </summary>
        public static Image Uploadimage()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png|All files|*.*";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                // The bytes are read first so that no lock stays on the file. The MemoryStream is
                // deliberately not disposed, because GDI+ needs the stream to stay alive for as
                // long as the Image is used.
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(dialog.FileName)));
            }
        }

        /// <summary>
        /// A new PrinterSettings starts on the system default printer, so its PrinterName is that
        /// printer's name.
        /// </summary>
        public static string GeNameOfDefaultPrinter()
        {
            return new System.Drawing.Printing.PrinterSettings().PrinterName;
        }

        /// <summary>
        /// Reads under HKEY_CURRENT_USER. A missing key gives null, and so does a missing value,
        /// through GetValue.
        /// </summary>
        public static object GetRegistryKeyValue(string keyName, string valueName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName))
            {
                return key == null ? null : key.GetValue(valueName);
            }
        }

        /// <summary>
        /// CreateSubKey opens the key, or creates it if missing, for writing; the value is stored
        /// as a string.
        /// </summary>
        public static void SetRegistryKeyValue(string keyName, string valueName, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
            {
                key.SetValue(valueName, value);
            }
        }

        #endregion

        #region Application

        /// <summary>
        /// Uses only the first three version parts; the revision part is dropped.
        /// </summary>
        public static string GetApplicationVersionString()
        {
            Version v = Assembly.GetExecutingAssembly().GetName().Version;
            return v.Major + "." + v.Minor + "." + v.Build;
        }

        /// <summary>
        /// Removes the dots and parses the digits, so 2.10.5 becomes 2105. Two versions only
        /// compare correctly as numbers when their parts have the same digit counts.
        /// </summary>
        public static int GetApplicationVersion()
        {
            return Convert.ToInt32(GetApplicationVersionString().Replace(".", ""));
        }

        public static string GetDatabaseConnectionString()
        {
            return Setting.Application.GetDatabaseConnectionString();
        }

        public static int GetMaxAssignedTimesheetID()
        {
            int id = 0;
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@Result", -1, ParameterDirection.Output);
                data.Open("Timesheet_GetMaxAssignedID", ref id);
            }
            return id;
        }

        /// <summary>
        /// LicenseManager.UsageMode works even inside constructors, where a control's DesignMode
        /// property is not yet set.
        /// </summary>
        public static bool IsInDesignMode()
        {
            return System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;
        }

        /// <summary>
        /// True only when a debugger is attached, whatever the build configuration.
        /// </summary>
        public static bool IsRunningInDebugMode()
        {
            return Debugger.IsAttached;
        }

        /// <summary>
        /// Pumps pending window messages on the calling thread, so it must run on the UI thread.
        /// </summary>
        public static void DoEvents()
        {
            Application.DoEvents();
        }

        public static string GetStandarError(string message)
        {
            return string.Format(ERROR_STANDARD, message);
        }

        #endregion

        #region Features

        /// <summary>
        /// A feature is unlocked by its key in AppConfig: the key must decrypt to the feature's
        /// name.
        /// </summary>
        private static bool IsFeatureUnlocked(string feature)
        {
            // The AppConfig field has the same name as the feature.
            string key = Setting.Application.GetFieldAsString(feature);
            if (string.IsNullOrWhiteSpace(key))
                return false;
            // Decryption failure gives an empty string, which never equals a non-empty feature
            // name, so a corrupt key reads as locked. The key is trimmed first, and the decrypted
            // text is compared ignoring case.
            return string.Equals(DecryptString(key.Trim()), feature, StringComparison.OrdinalIgnoreCase);
        }

        public static bool AllowAviation() { return IsFeatureUnlocked("Aviation"); }
        public static bool AllowCharter() { return IsFeatureUnlocked("Charter"); }
        public static bool AllowCIS() { return IsFeatureUnlocked("CIS"); }
        public static bool AllowDirectBilling() { return IsFeatureUnlocked("DirectBilling"); }
        public static bool AllowLeave() { return IsFeatureUnlocked("Leave"); }
        public static bool AllowMarine() { return IsFeatureUnlocked("Marine"); }
        public static bool AllowMLC() { return IsFeatureUnlocked("MLC"); }
        public static bool AllowPAYE() { return IsFeatureUnlocked("PAYE"); }
        public static bool AllowQuickTimesheet() { return IsFeatureUnlocked("QuickTimesheet"); }

        /// <summary>
        /// True only when Marine is unlocked and CIS, PAYE and Trust are all locked. Trust has no
        /// Allow method of its own and is checked here directly.
        /// </summary>
        public static bool OnlyMarine()
        {
            return AllowMarine() && !AllowCIS() && !AllowPAYE() && !IsFeatureUnlocked("Trust");
        }

        #endregion

        #region Encryption

        /// <summary>
        /// Builds a fresh provider that the caller must dispose. MD5 yields a 16-byte key, which
        /// TripleDES takes as a two-key key. ECB mode needs no IV, so the same text always encrypts
        /// to the same output, which is what lets stored keys be compared.
        /// </summary>
        private static TripleDESCryptoServiceProvider GetCrypt()
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(CRYPT_KEY));
            }
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }

        /// <summary>
        /// The result is Base64 so it can be stored as text in AppConfig. A null text throws from
        /// GetBytes.
        /// </summary>
        public static string EncryptString(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (TripleDESCryptoServiceProvider des = GetCrypt())
            {
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Text that is not an encrypted string gives an empty string.
        /// </summary>
        public static string DecryptString(string text)
        {
            // Only format and cryptographic errors are caught; a null text throws
            // ArgumentNullException.
            try
            {
                // Text that is not Base64 raises FormatException here.
                byte[] data = Convert.FromBase64String(text);
                using (TripleDESCryptoServiceProvider des = GetCrypt())
                {
                    // A wrong key or damaged data usually fails the PKCS7 padding check and raises
                    // CryptographicException.
                    return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
        }

        #endregion

        #region Dates

        // SQL Server's own range, both ends in it: a blank date control gives 1 Jan 1753, which the forms save.
        public static bool IsValidDate(DateTime date)
        {
            // Both bounds are inclusive, so SqlDateTime.MinValue itself counts as valid;
            // DateTime.MinValue does not.
            return date >= (DateTime)SqlDateTime.MinValue && date <= (DateTime)SqlDateTime.MaxValue;
        }

        /// <summary>
        /// A SQL null is not a valid date.
        /// </summary>
        public static bool IsValidDate(SqlDateTime date)
        {
            return !date.IsNull && IsValidDate(date.Value);
        }

        /// <summary>
        /// Three cases count as no date: SQL null, DateTime.MinValue, and SQL Server's minimum.
        /// </summary>
        public static bool IsNullDate(SqlDateTime date)
        {
            return date.IsNull || date.Value == DateTime.MinValue || date.Value == (DateTime)SqlDateTime.MinValue;
        }

        public static bool IsPastDate(SqlDateTime date)
        {
            // Only the date parts are compared, so any time today is neither past nor future; null
            // dates are neither.
            return !IsNullDate(date) && date.Value.Date < DateTime.Today;
        }

        public static bool IsFutureDate(SqlDateTime date)
        {
            return !IsNullDate(date) && date.Value.Date > DateTime.Today;
        }

        /// <summary>
        /// Tax year 2019 is shown as "2019/20".
        /// </summary>
        public static string GetFullTaxYear(int taxYear)
        {
            // The suffix is the next year modulo 100, padded to two digits, so a start year ending
            // in 99 gets the suffix "00".
            return taxYear.ToString() + "/" + ((taxYear + 1) % 100).ToString("00");
        }

        /// <summary>
        /// The tax year that starts on 6 April, counted back the given number of years.
        /// </summary>
        public static string GetTaxYear(int subtractYears)
        {
            // Before 6 April, today belongs to the tax year that began in the previous calendar
            // year; 6 April itself starts the new tax year.
            DateTime today = DateTime.Today;
            int year = (today < new DateTime(today.Year, 4, 6)) ? today.Year - 1 : today.Year;
            // subtractYears 0 gives the current tax year and 1 the one before; a negative value
            // counts forward.
            return GetFullTaxYear(year - subtractYears);
        }

        #endregion

        #region Numbers and strings

        /// <summary>
        /// Returns a boxed int, 1 or 0, not a bool.
        /// </summary>
        public static object BoolToBit(bool value)
        {
            return value ? 1 : 0;
        }

        public static decimal Round(decimal value, int places)
        {
            // Midpoints round away from zero: 2.345 to two places gives 2.35, where the default
            // banker's rounding would give 2.34.
            return Math.Round(value, places, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Null and DBNull are false. Any other value goes through its string form and the current
        /// culture's parse rules, so "1,5" depends on the machine's culture.
        /// </summary>
        public static bool IsValidDecimal(object value)
        {
            decimal result;
            return value != null && value != DBNull.Value && decimal.TryParse(Convert.ToString(value), out result);
        }

        /// <summary>
        /// Same rule as IsValidDecimal; a decimal string such as "1.5" fails.
        /// </summary>
        public static bool IsValidInt(object value)
        {
            int result;
            return value != null && value != DBNull.Value && int.TryParse(Convert.ToString(value), out result);
        }

        /// <summary>
        /// Rounds toward zero to a multiple: (17, 5) gives 15, and (-7, 5) gives -5 because the
        /// remainder keeps the sign of value. A multiple of 0 throws DivideByZeroException.
        /// </summary>
        public static int GetPreviousMultiple(int value, int multiple)
        {
            return value - (value % multiple);
        }

        /// <summary>
        /// Two fixed decimals with group separators; the separators actually shown come from the
        /// current culture.
        /// </summary>
        public static string GetDecimalFormatString()
        {
            return "#,##0.00";
        }

        public static string GetDecimalAsFormattedCurrencyString(decimal value)
        {
            // With a comma and point culture, 1234.5 gives "1,234.50" and -3 gives "-3.00". No
            // currency symbol is added.
            return value.ToString(GetDecimalFormatString());
        }

        /// <summary>
        /// Cuts text to the given length; with addEllipsis the last three characters become "...".
        /// </summary>
        public static string GetTrimmedString(string text, int length, bool addEllipsis)
        {
            // Null and text already short enough come back unchanged.
            if (text == null || text.Length <= length)
                return text;
            // "Hello world" at length 8 with ellipsis gives "Hello...", still 8 characters. A
            // length of 3 or less is cut plainly, because there is no room for the dots.
            if (addEllipsis && length > 3)
                return text.Substring(0, length - 3) + "...";
            return text.Substring(0, length);
        }

        public static string GetFullName(string surname, string forenames, bool surnameFirst)
        {
            // Null parts count as empty, and both parts are trimmed.
            surname = (surname ?? string.Empty).Trim();
            forenames = (forenames ?? string.Empty).Trim();
            if (surname == string.Empty) return forenames;
            if (forenames == string.Empty) return surname;
            // surnameFirst gives "Smith, John"; otherwise "John Smith". When one part is blank the
            // other is returned without a separator.
            return surnameFirst ? surname + ", " + forenames : forenames + " " + surname;
        }

        /// <summary>
        /// Splits "Forename1 Forename2 Surname" (a leading title is dropped).
        /// </summary>
        public static void SplitName(string fullName, string title, ref string surname, ref string forename1, ref string forename2)
        {
            string name = (fullName ?? string.Empty).Trim();
            // The title is only dropped when followed by a space, so title "Mr" leaves "Mrs Smith"
            // intact.
            if (!string.IsNullOrEmpty(title) && name.StartsWith(title + " ", StringComparison.OrdinalIgnoreCase))
                name = name.Substring(title.Length).Trim();
            string[] parts = name.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // With "John Paul Smith": surname is Smith, forename1 is John, forename2 is Paul. A
            // single word becomes the surname only. Repeated spaces are ignored because empty
            // entries are removed.
            surname = parts.Length > 0 ? parts[parts.Length - 1] : string.Empty;
            forename1 = parts.Length > 1 ? parts[0] : string.Empty;
            // Every word between the first and the last goes into forename2, joined by single
            // spaces.
            forename2 = parts.Length > 2 ? string.Join(" ", parts, 1, parts.Length - 2) : string.Empty;
        }

        public static string GetFormattedSortCode(string sortCode, bool withDashes)
        {
            // Keeps only digits, so "12 34 56" or "12-34-56" both become "123456".
            string digits = new string((sortCode ?? string.Empty).Where(char.IsDigit).ToArray());
            // Without dashes, or with a digit count other than 6, the bare digits are returned,
            // for example 5 digits stay as they are.
            if (!withDashes || digits.Length != 6)
                return digits;
            return digits.Substring(0, 2) + "-" + digits.Substring(2, 2) + "-" + digits.Substring(4, 2);
        }

        public static string MakeStringFromArray(string[] items, string separator)
        {
            return string.Join(separator, items);
        }

        public static string MakeStringFromArray(int[] items, string separator)
        {
            return string.Join(separator, items);
        }

        public static string MakeStringFromArray(string[] items, char separator)
        {
            return string.Join(separator.ToString(), items);
        }

        public static int FindStringInArray(string[] items, string value)
        {
            // Returns -1 when not found; the comparison is exact and case-sensitive, and a null
            // array throws.
            return Array.IndexOf(items, value);
        }

        public static bool IsStringInArray(string[] items, string value)
        {
            // Unlike FindStringInArray, a null array gives false instead of throwing.
            return items != null && Array.IndexOf(items, value) >= 0;
        }

        public static IEnumerable TrimArrayToOneType(ArrayList items, Type type)
        {
            // Keeps items whose runtime type is exactly type, so subclasses and nulls are dropped.
            // The filtered copy is a List returned as IEnumerable.
            return items.Cast<object>().Where(i => i != null && i.GetType() == type).ToList();
        }

        public static string ReplaceString(string text, string oldValue, string newValue, StringComparison comparison)
        {
            // Case-insensitive replace when comparison allows it, which string.Replace does not
            // offer here.
            int pos = text.IndexOf(oldValue, comparison);
            while (pos >= 0)
            {
                text = text.Substring(0, pos) + newValue + text.Substring(pos + oldValue.Length);
                // The search resumes after the inserted text, so a newValue that contains oldValue
                // is not replaced again. For example, "aXb" with X to "XX" gives "aXXb".
                pos = text.IndexOf(oldValue, pos + newValue.Length, comparison);
            }
            return text;
        }

        public static string EscapeXMLChars(string text)
        {
            // SecurityElement.Escape turns <, >, &, " and ' into XML entities.
            return System.Security.SecurityElement.Escape(text);
        }

        /// <summary>
        /// SWIFT fields take letters, digits, space and / - ? : ( ) . , ' + only.
        /// </summary>
        public static string StripOutInvalidSWIFTCharacter(string text)
        {
            // Any other character is removed, not replaced, so "café" becomes "caf". Null gives an
            // empty string.
            return Regex.Replace(text ?? string.Empty, @"[^A-Za-z0-9/\-?:().,'+ ]", "");
        }

        public static bool HasProperty(dynamic item, string name)
        {
            // An ExpandoObject implements IDictionary<string, object>, so it is checked by key.
            if (item is IDictionary<string, object>)
                return ((IDictionary<string, object>)item).ContainsKey(name);
            // Other objects are checked for a public property of that name by reflection; a null
            // item throws.
            return item.GetType().GetProperty(name) != null;
        }

        public static bool TryJsonDeserialize(string json, out dynamic result)
        {
            return TryJsonDeserialize(json, out result, false);
        }

        public static bool TryJsonDeserialize(string json, out dynamic result, bool logError)
        {
            try
            {
                // With no target type, Json.NET returns a JObject, JArray or JValue, so callers
                // read members dynamically.
                result = JsonConvert.DeserializeObject(json);
                // JSON that parses to nothing, such as an empty string, gives a null result and
                // false.
                return result != null;
            }
            catch (JsonException ex)
            {
                // Only JsonException is caught; a null json string throws before parsing.
                if (logError)
                    Log.AddException(ex);
                result = null;
                return false;
            }
        }

        public static string JsonPrettify(string json)
        {
            try
            {
                // Parses and reserialises with indentation; property values are kept, but
                // whitespace inside the original is not.
                return JsonConvert.SerializeObject(JsonConvert.DeserializeObject(json), Formatting.Indented);
            }
            catch (JsonException)
            {
                // Text that is not JSON is returned exactly as given.
                return json;
            }
        }

        public static string GetCountryCodeFromName(string countryName)
        {
            // Scans every specific culture and returns the first region whose English name or
            // two-letter code matches, ignoring case. "United Kingdom" and "gb" both give "GB".
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                RegionInfo region = new RegionInfo(culture.Name);
                if (string.Equals(region.EnglishName, countryName, StringComparison.OrdinalIgnoreCase) || string.Equals(region.TwoLetterISORegionName, countryName, StringComparison.OrdinalIgnoreCase))
                    return region.TwoLetterISORegionName;
            }
            // No match gives an empty string, not null.
            return string.Empty;
        }

        #endregion

        #region Validation

        public static bool IsEmail(string email)
        {
            return Regex.IsMatch(email ?? string.Empty, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        public static bool IsStrongPassword(string password)
        {
            // Needs at least 8 characters with an upper-case letter, a lower-case letter and a
            // digit, so "Passw0rd" passes. A null password throws.
            return password.Length >= 8 && password.Any(char.IsUpper) && password.Any(char.IsLower) && password.Any(char.IsDigit);
        }

        public static bool IsValidNINumber(string niNumber)
        {
            // Spaces are removed and letters upper-cased first, so "ab 12 34 56 c" passes. The
            // regex limits which letters each of the two prefix positions may hold, and the
            // trailing letter A to D is optional.
            return Regex.IsMatch((niNumber ?? string.Empty).Replace(" ", "").ToUpper(), @"^[A-CEGHJ-PR-TW-Z][A-CEGHJ-NPR-TW-Z]\d{6}[A-D]?$");
        }

        public static bool IsValidUTR(string utr)
        {
            // Exactly ten digits once spaces are removed; letters or any other length fail.
            return Regex.IsMatch((utr ?? string.Empty).Replace(" ", ""), @"^\d{10}$");
        }

        public static bool IsValidVerificationNumber(string code)
        {
            // A V, ten digits, then up to two letters, ignoring spaces and case.
            return Regex.IsMatch((code ?? string.Empty).Replace(" ", "").ToUpper(), @"^V\d{10}[A-Z]{0,2}$");
        }

        public static bool IsValidPostCode(string postCode)
        {
            return IsValidPostCode(postCode, false);
        }

        /// <summary>
        /// UK post codes; allowBlank lets an empty field pass.
        /// </summary>
        public static bool IsValidPostCode(string postCode, bool allowBlank)
        {
            // Null, empty and whitespace are decided by allowBlank alone.
            if (string.IsNullOrWhiteSpace(postCode))
                return allowBlank;
            // Trimmed and upper-cased first; spaces are allowed only between the outward and
            // inward parts, so "sw1a 1aa" and "SW1A1AA" both pass.
            return Regex.IsMatch(postCode.Trim().ToUpper(), @"^[A-Z]{1,2}\d[A-Z\d]?\s*\d[A-Z]{2}$");
        }

        #endregion

        #region Currency

        /// <summary>
        /// Opens the full currency list and returns the ID of the first row the match accepts, so
        /// when duplicates exist the earlier row wins. The list is disposed on every path.
        /// </summary>
        private static int FindCurrencyID(Func<CurrencyList, int, bool> match)
        {
            using (CurrencyList list = new CurrencyList())
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (match(list, i))
                        return list.GetFieldAsInt(i, "ID");
                }
            }
            // No match gives 0, which opens as a blank currency.
            return 0;
        }

        /// <summary>
        /// Opens the currency through GetCurrency, so -1 reads as blank, then disposes it and
        /// returns the field trimmed.
        /// </summary>
        private static string GetCurrencyField(int currencyID, string fieldName)
        {
            using (Currency currency = GetCurrency(currencyID))
            {
                return currency.GetFieldAsString(fieldName).Trim();
            }
        }

        public static Currency GetCurrency(int currencyID)
        {
            // A currency not set (-1) opens as 0, which reads blank, as Currency(-1) would add a row.
            return new Currency(Math.Max(0, currencyID));
        }

        public static Currency GetCurrency(string code)
        {
            // Stored ISOCode and Symbol are trimmed before comparing; the code argument is not. No
            // match leads to Currency(0).
            return new Currency(FindCurrencyID((l, i) => string.Equals(l.GetFieldAsString(i, "ISOCode").Trim(), code, StringComparison.OrdinalIgnoreCase) || string.Equals(l.GetFieldAsString(i, "Symbol").Trim(), code, StringComparison.OrdinalIgnoreCase)));
        }

        public static int GetDefaultCurrencyID()
        {
            // Takes the first currency flagged Default; with none, the ID is 0.
            return FindCurrencyID((l, i) => l.GetFieldAsBool(i, "Default"));
        }

        public static string GetDefaultCurrency()
        {
            // Returns the default currency's Symbol, or an empty string when no default exists.
            return GetCurrencySymbol(GetDefaultCurrencyID());
        }

        public static string GetDefaultCurrencyTLA()
        {
            // Reads the same Symbol field as GetDefaultCurrency.
            return GetCurrencySymbol(GetDefaultCurrencyID());
        }

        public static string GetCurrencySymbol(int currencyID)
        {
            return GetCurrencyField(currencyID, "Symbol");
        }

        public static string GetCurrencySymbolForAAC(int currencyID)
        {
            // Upper-cases the symbol from GetCurrencySymbol.
            return GetCurrencySymbol(currencyID).ToUpper();
        }

        public static string GetCurrencyISO(int currencyID)
        {
            return GetCurrencyField(currencyID, "ISOCode");
        }

        public static string GetCurrencyTLA(string currency)
        {
            using (Currency c = GetCurrency(currency))
            {
                string symbol = c.GetFieldAsString("Symbol").Trim();
                // When no currency matches, or the match has a blank symbol, the input string
                // itself is returned.
                return symbol == string.Empty ? currency : symbol;
            }
        }

        public static string GetCurrencyAnalysisExtention(int currencyID)
        {
            // Returns the currency's Code field, trimmed.
            return GetCurrencyField(currencyID, "Code");
        }

        public static decimal GetCurrencyRate(int currencyID)
        {
            return Currency.GetRate(currencyID);
        }

        public static decimal GetCurrencyPrepaidCardCharge(int currencyID)
        {
            // The ID goes straight to the Currency constructor, without the Math.Max guard
            // GetCurrency uses.
            using (Currency currency = new Currency(currencyID))
            {
                return currency.GetFieldAsDecimal("PrepaidCardCharge");
            }
        }

        public static decimal GetCurrencyTransactionCharge(int currencyID)
        {
            using (Currency currency = new Currency(currencyID))
            {
                return currency.GetFieldAsDecimal("TransactionCharge");
            }
        }

        /// <summary>
        /// Adds the currencies of every linked accounts database that Cello does not have yet.
        /// </summary>
        public static void LoadCurrenciesFromLinkedDatabases()
        {
            using (DataObject data = new DataObject())
            {
                // The import itself runs inside this stored procedure; nothing is read back.
                data.Execute("Currency_ImportFromLinkedDatabases");
            }
        }

        #endregion

        #region Mail

        public static void SendMessage(string to, string cc, string subject, string body, string from, bool isHtml)
        {
            // No BCC, no attachments, and DateTime.MinValue for dateOverride.
            SendMessage(to, cc, string.Empty, subject, body, from, isHtml, null, DateTime.MinValue);
        }

        /// <summary>
        /// Sends through the SMTP server in the logged-in user's settings.
        /// </summary>
        public static void SendMessage(string to, string cc, string bcc, string subject, string body, string from, bool isHtml, ArrayList attachments, DateTime dateOverride)
        {
            User user = Security.User;
            // A blank from falls back to the user's SMTPFromAddress.
            string fromAddress = string.IsNullOrWhiteSpace(from) ? user.GetFieldAsString("SMTPFromAddress") : from;
            if (!SendEmailSMTP(to, cc, bcc, subject, body, attachments, user.GetFieldAsString("SMTPServer"), user.GetFieldAsString("SMTPUserName"),
                user.GetFieldAsString("SMTPPassword"), fromAddress, user.GetFieldAsInt("SMTPPort"), user.GetFieldAsBool("SMTPSSL"), user.GetFieldAsDecimal("SMTPTLSVersion"), isHtml))
            {
                // Failure details were already logged inside SendEmailSMTP; here only the
                // recipient is named.
                throw new InvalidOperationException("The message to " + to + " could not be sent.");
            }
        }

        public static bool SendEmailSMTP(string to, string cc, string bcc, string subject, string body, ArrayList attachments, string server, string userName, string password, string from, int port, bool useSSL, decimal tlsVersion)
        {
            // Always sends as plain text, because isHtml is fixed to false.
            return SendEmailSMTP(to, cc, bcc, subject, body, attachments, server, userName, password, from, port, useSSL, tlsVersion, false);
        }

        private static bool SendEmailSMTP(string to, string cc, string bcc, string subject, string body, ArrayList attachments, string server, string userName, string password, string from, int port, bool useSSL, decimal tlsVersion, bool isHtml)
        {
            try
            {
                // Sets the TLS protocol for the whole process, not just this message, so later
                // HTTPS calls are affected. A version below 1.1 leaves the current setting
                // untouched.
                if (tlsVersion >= 1.2m)
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                else if (tlsVersion >= 1.1m)
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11;

                using (MailMessage message = new MailMessage())
                using (SmtpClient client = new SmtpClient(server, port > 0 ? port : 25))
                {
                    message.From = new MailAddress(from);
                    // Recipients may be separated by ; or , and blank entries are skipped. Null cc
                    // and bcc are treated as empty.
                    foreach (string a in to.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)) message.To.Add(a.Trim());
                    foreach (string a in (cc ?? "").Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)) message.CC.Add(a.Trim());
                    foreach (string a in (bcc ?? "").Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)) message.Bcc.Add(a.Trim());
                    message.Subject = subject;
                    message.Body = body;
                    message.IsBodyHtml = isHtml;
                    if (attachments != null)
                    {
                        foreach (object a in attachments)
                            message.Attachments.Add(a is Attachment ? (Attachment)a : new Attachment(a.ToString()));
                    }

                    client.EnableSsl = useSSL;
                    // Credentials are set only when a user name is given; otherwise the server is
                    // contacted without logging in.
                    if (!string.IsNullOrWhiteSpace(userName))
                        client.Credentials = new NetworkCredential(userName, password);
                    client.Send(message);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a bad address, an unreachable server or a refused login, is
                // logged and turned into false.
                Log.AddException(ex);
                return false;
            }
        }

        #endregion

        #region Grids

        /// <summary>
        /// Builds a grid layout for the columns of a list. Visible columns are a comma separated
        /// list (blank shows all but the hidden ones); the group column, if any, groups the rows.
        /// </summary>
        public static string BuildGridLayoutString(DataView view, string visibleColumns, string hiddenColumns, string groupColumn)
        {
            // Uses the view's underlying table, so row filters on the view do not matter to the
            // layout.
            return BuildGridLayoutString(view.Table, visibleColumns, hiddenColumns, groupColumn);
        }

        public static string BuildGridLayoutString(DataSet data, string visibleColumns, string hiddenColumns, string groupColumn)
        {
            // Only the first table of the set is used.
            return BuildGridLayoutString(data.Tables[0], visibleColumns, hiddenColumns, groupColumn);
        }

        private static string BuildGridLayoutString(DataTable table, string visibleColumns, string hiddenColumns, string groupColumn)
        {
            // Names are trimmed and empty entries dropped, so "ID, Name," gives two names; a null
            // list throws.
            List<string> visible = visibleColumns.Split(',').Select(c => c.Trim()).Where(c => c != "").ToList();
            List<string> hidden = hiddenColumns.Split(',').Select(c => c.Trim()).Where(c => c != "").ToList();
            StringBuilder layout = new StringBuilder("<GridEXLayoutData><RootTable><Key>" + table.TableName + "</Key><Columns>");
            foreach (DataColumn column in table.Columns)
            {
                // Hidden wins over visible, and names match ignoring case. With columns ID, Name
                // and Total, visible "Name,Total" and hidden "Total", only Name is shown.
                bool show = (visible.Count == 0 || visible.Contains(column.ColumnName, StringComparer.OrdinalIgnoreCase)) && !hidden.Contains(column.ColumnName, StringComparer.OrdinalIgnoreCase);
                // The caption is XML-escaped; the key and data member are written as the raw
                // column name.
                layout.Append("<Column Key=\"" + column.ColumnName + "\"><Caption>" + EscapeXMLChars(column.ColumnName) + "</Caption><DataMember>"
                    + column.ColumnName + "</DataMember><Visible>" + show.ToString() + "</Visible></Column>");
            }
            layout.Append("</Columns>");
            // The group column is written as given, without checking that the table has it.
            if (!string.IsNullOrWhiteSpace(groupColumn))
                layout.Append("<Groups><Group><ColumnKey>" + groupColumn + "</ColumnKey></Group></Groups>");
            layout.Append("</RootTable></GridEXLayoutData>");
            return layout.ToString();
        }

        private static string AskForExportFile(string filter, string extension)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = filter;
                dialog.DefaultExt = extension;
                // Returns null when the user cancels.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Writes the visible columns of a grid to a CSV file that Excel opens.
        /// </summary>
        public static void ExportListToExcel(GridEX grid, ref StringList errorList)
        {
            // Cancelling the save dialog ends the export quietly, without adding an error.
            string file = AskForExportFile("CSV (Excel)|*.csv", "csv");
            if (file == null)
                return;
            try
            {
                // Column order follows the grid's column collection, and hidden columns are
                // skipped.
                List<GridEXColumn> columns = grid.RootTable.Columns.Where(c => c.Visible).ToList();
                StringBuilder csv = new StringBuilder();
                csv.AppendLine(string.Join(",", columns.Select(c => CsvValue(c.Caption))));
                foreach (GridEXRow row in grid.GetRows())
                    csv.AppendLine(string.Join(",", columns.Select(c => CsvValue(Convert.ToString(row.Cells[c.Key].Value)))));
                File.WriteAllText(file, csv.ToString());
            }
            catch (Exception ex)
            {
                // Errors are collected in errorList, not thrown, so the caller must check the
                // list.
                errorList.Add(ex.Message);
            }
        }

        private static string CsvValue(string value)
        {
            // Every value is quoted and inner quotes doubled: He said "hi" becomes "He said
            // ""hi""", which keeps commas and line breaks inside one field.
            return "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        public static void ExportDevExGridToExcel(DevExpress.XtraGrid.Views.Grid.GridView view, ref StringList errorList)
        {
            string file = AskForExportFile("Excel|*.xlsx", "xlsx");
            if (file == null)
                return;
            try
            {
                // DevExpress writes the view as an xlsx workbook; errors go to errorList, as in
                // ExportListToExcel.
                view.GridControl.ExportToXlsx(file);
            }
            catch (Exception ex)
            {
                errorList.Add(ex.Message);
            }
        }

        #endregion
    }
}
