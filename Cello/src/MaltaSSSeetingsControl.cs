/*
 * Shows eight Malta social-security rate rows, grouped by earnings and birth-date bands, and one
 * year selector that switches all of them together. Call Initialize once after construction. It
 * fills the year list, sets up each row with its letter code and band flag, and then selects the
 * current year. Changing the year re-initializes every row for that year, and Save asks every row
 * to store its values.
 */
using DevExpress.XtraPrinting.Native;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cello
{
    public partial class MaltaSSSeetingsControl : UserControl
    {
        public MaltaSSSeetingsControl()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            CreateMaltaControls();
        }

        public void Save()
        {
            ABAMaltaSS.Save();
            ABBMaltaSS.Save();
            BeforeCMaltaSS.Save();
            BeforeDMaltaSS.Save();
            AfterCMaltaSS.Save();
            AfterDMaltaSS.Save();
            AfterEMaltaSS.Save();
            AfterFMaltaSS.Save();
        }

        #region Private Methods
        private void CreateMaltaControls()
        {

            int StartYear, EndYear;
            List<string> yearlist = new List<string>();

            StartYear = DateTime.Now.AddYears(-5).Year;
            EndYear = DateTime.Now.AddYears(5).Year;

            // With the current year Y, StartYear is Y-5 and the loop stops before Y+5, so it gives
            // ten entries, Y-5 through Y+4.
            for (int i = StartYear; i < EndYear; i++)
            {
                yearlist.Add(i.ToString());
            }

            MaltaYearCombo.ManualBind(yearlist);

            ABAMaltaSS.Initialize(StartYear, "A", false);
            ABBMaltaSS.Initialize(StartYear, "B", false);
            // Only the two rows in the born-before panel pass true; letters C and D appear again
            // in the later panel with false.
            BeforeCMaltaSS.Initialize(StartYear, "C", true);
            BeforeDMaltaSS.Initialize(StartYear, "D", true);
            AfterCMaltaSS.Initialize(StartYear, "C", false);
            AfterDMaltaSS.Initialize(StartYear, "D", false);
            AfterEMaltaSS.Initialize(StartYear, "E", false);
            AfterFMaltaSS.Initialize(StartYear, "F", false);

            MaltaYearCombo.Text = DateTime.Now.Year.ToString();
        }

        private void UpdateYear(int Year)
        {
            ABAMaltaSS.Initialize(Year);
            ABBMaltaSS.Initialize(Year);
            BeforeCMaltaSS.Initialize(Year);
            BeforeDMaltaSS.Initialize(Year);
            AfterCMaltaSS.Initialize(Year);
            AfterDMaltaSS.Initialize(Year);
            AfterEMaltaSS.Initialize(Year);
            AfterFMaltaSS.Initialize(Year);
        }

        private void MaltaYearCombo_SelectionChanged(object sender, EventArgs e)
        {
            int Year;
            // Text that is not a whole number is ignored, so the rows stay on their previous year.
            if(int.TryParse(MaltaYearCombo.Text, out Year))
            {
                UpdateYear(Year);
            }
        }

        #endregion

    }
}
