using System;
using System.Linq;

namespace Cello
{
    /// <summary>
    /// For handling the Licencing of the application
    /// </summary>
    public class Licence
    {

        #region Error Messages

        private const string ERROR_SUPPORT_LICENCE_NEAR_1 = "There is only ";
        private const string ERROR_SUPPORT_LICENCE_NEAR_2 = " Day(s) left on your support licence please contact your supplier for assistance.";

        #endregion

        #region Variables

        private int _AgencyLimit = 0;
        private int _ContractorLimit = 0;
        private int _UserCount = 0;
        private bool _IsLite = false;

        #endregion //Variables

        #region Properties

        /// <summary>
        /// Is the encriped string valid from the info read from the database
        /// </summary>
        public bool IsValid
        {
            get
            {
                // The licence has expired once its end date has passed. An end date that could not
                // be parsed stays at MinValue and is always invalid.
                if (_EndDate < DateTime.Now) { return false; }

                // During the last 30 days, every read of this property shows a warning dialog and
                // still returns true. Reading it from non-interactive code will also show the
                // dialog.
                if (_EndDate.AddDays(-30) < DateTime.Now) //Take 30 day from licence end date to get the 30 day support date
                {
                    TimeSpan ts = _EndDate.Subtract(DateTime.Now);

                    // ts.Days rounds down, so 2 days and 20 hours shows as "2".
                    UI.ShowErrorDialog(ERROR_SUPPORT_LICENCE_NEAR_1 + ts.Days.ToString() + ERROR_SUPPORT_LICENCE_NEAR_2);

                    return true;
                }

                return true;
            }
        }

        /// <summary>
        /// Number of agencies for for application to run
        /// </summary>
        public int AgencyLimit
        {
            get { return _AgencyLimit; }
        }

        /// <summary>
        /// Number of contractors for application to run
        /// </summary>
        public int ContractorLimit
        {
            get { return _ContractorLimit; }
        }

        /// <summary>
        /// Number of users for application to run
        /// </summary>
        public int UserCount
        {
            get { return _UserCount; }
        }

        /// <summary>
        /// End date for this licence
        /// </summary>
        public DateTime EndDate
        {
            get { return _EndDate; }
        }

        /// <summary>
        /// Is a Lite version
        /// </summary>
        public bool IsLite
        {
            get { return _IsLite; }
        }

        /// <summary>
        /// Application name to be displayed for the licence
        /// </summary>
        public string ApplicationName
        {
            get 
            {
                string name = "Cello";

                if(Helper.AllowMarine())
                { name += " Marine"; }

                // Gives names like "Cello", "Cello Marine", "Cello Lite" or "Cello Marine Lite".
                if(IsLite)
                { name += " Lite"; }

                return name; 
            }
        }

        /// <summary>
        /// Text to display for licence details.
        /// </summary>
        public string LicenceText
        {
            get
            {
                try
                {
                    return string.Format("{0} is licensed for {1} users until the {2}", ApplicationName, UserCount, EndDate.ToLongDateString());
                }
                catch
                {
                    return "Error retreving licence information";
                }
            }
        }

        #endregion //Properties


        #region Static Methods

        /// <summary>
        /// Get the licence that is storred for this application.
        /// </summary>
        /// <returns></returns>
        public static Licence GetLicenceFromDB()
        {
            // The whole encrypted licence key is stored in the global setting named "EndDate".
            string key = Setting.Global.GetFieldAsString("EndDate");

            return new Licence(key);
        }

        /// <summary>
        /// Validate the licence that is storred in the database
        /// </summary>
        /// <returns>True if licence is validated</returns>
        public static bool Validate()
        {
            string key = Setting.Global.GetFieldAsString("EndDate");

            return Validate(key);
        }

        /// <summary>
        /// Validate the licence with the stored values
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static bool Validate(string Key)
        {
            Licence l = new Licence(Key);

            //Check for valid end date
            if (l.IsValid) { return true; }

            // An invalid licence opens the licence dialog. The return value then depends on
            // whether the user enters a valid key.
            return AskForNewLicence();
        }


        public static bool AskForNewLicence()
        {
            using (EndDateDetailForm edf = new EndDateDetailForm(true))
            {
                if (edf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // A new key is validated recursively. If that key is also invalid, the dialog
                    // opens again, and it stops when the user cancels.
                    if (Validate(edf.EncriptedEndDate))
                    {
                        // The key is stored only after it validates, and the result of the update
                        // is returned.
                        return Setting.Application.UpdateEndDate(edf.EncriptedEndDate);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    //NO was clicked from error message
                    return false;
                }
            }
        }

        #endregion //Static


        #region Constructors

        private DateTime _EndDate = DateTime.MinValue;

        #endregion //Constructors

        public Licence(string EncriptedEndDate)
        {
            //The encripted string is AN ENCRIPTED STRING USING ### AS THE LINE SEPERATOR
            string decripted = Helper.DecryptString(EncriptedEndDate);

            string endDate = string.Empty;
            string agencyCount = "0", contractorCount = "0";
            string userCount = string.Empty;

            // The decrypted text has either 2 lines (users, end date) or 4 lines (agencies,
            // contractors, users, end date). Any other count returns early with the defaults,
            // which leaves the licence invalid.
            string[] lines = decripted.Replace("###", "\n").Split('\n');

            if (lines.Length == 2)
            {
                userCount = lines[0];
                endDate = lines[1];
            }
            else if(lines.Length == 4)
            {
                agencyCount = lines[0];
                contractorCount = lines[1];
                userCount = lines[2];
                endDate = lines[3];

                // Only the 4-line form sets Lite.
                _IsLite = true;

            } else { return; }

            // The global user limit is set as soon as the user count parses, even if the other
            // values fail later.
            if (Int32.TryParse(userCount, out _UserCount))
            { User._UserLimit = _UserCount; }

            if (!Int32.TryParse(userCount, out _UserCount)
                || !Int32.TryParse(agencyCount, out _AgencyLimit)
                || !Int32.TryParse(contractorCount, out _ContractorLimit)
                || !DateTime.TryParse(endDate, out _EndDate))
            {
                User._UserLimit = _UserCount;
                return;
            }



        }


    }
}
