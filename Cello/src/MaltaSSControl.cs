/*
 * Builds one number box per FIELDS entry and loads the band for a year, category and birth group
 * through MaltaSS_Get. Each box is bound to the field of the same name, and the edited values are
 * written back by the band's ID through MaltaSS_Update.
 */
using System;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>
    /// One Malta social security band (category A to F, born before or after 1962) for a year:
    /// its weekly wage range, rate and maximum contribution.
    /// </summary>
    public class MaltaSSControl : UserControl
    {
        private string category = "";
        private bool bornBefore;
        private DataObject band;
        private NumberControl[] numbers;
        /// <summary>
        /// numbers[i] belongs to FIELDS[i]. The same names serve as data fields and, with an "@"
        /// prefix, as update parameters, so adding a name here adds a box, a binding and a
        /// parameter.
        /// </summary>
        private static readonly string[] FIELDS = { "WageFrom", "WageTo", "Rate", "MaxContribution" };

        public MaltaSSControl()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            numbers = new NumberControl[FIELDS.Length];
            for (int i = 0; i < FIELDS.Length; i++)
            {
                numbers[i] = new NumberControl { Label = FIELDS[i], Inline = true, LabelWidth = 110, Size = new System.Drawing.Size(220, 31) };
                panel.Controls.Add(numbers[i]);
            }
            Controls.Add(panel);
        }

        public void Initialize(int year, string category, bool bornBefore)
        {
            this.category = category;
            this.bornBefore = bornBefore;
            // Category and birth group are kept in fields so that the one-argument overload can
            // reload another year for the same band.
            Initialize(year);
        }

        /// <summary>
        /// If this is called before the three-argument overload, the query gets an empty category
        /// and BornBefore false.
        /// </summary>
        public void Initialize(int year)
        {
            band = new DataObject();
            band.AddParameter("@Year", year);
            band.AddParameter("@Category", category);
            band.AddParameter("@BornBefore", bornBefore);
            band.Open("MaltaSS_Get");
            for (int i = 0; i < FIELDS.Length; i++)
            {
                UI.BindObjectToControl(band, FIELDS[i], numbers[i]);
            }
        }

        public void Save()
        {
            // Returns quietly until Initialize has loaded a band.
            if (band == null) return;
            using (DataObject data = new DataObject())
            {
                // The ID comes from the row loaded by Initialize, so the update targets that band.
                data.AddParameter("@ID", band.GetFieldAsInt("ID"));
                for (int i = 0; i < FIELDS.Length; i++)
                {
                    data.AddParameter("@" + FIELDS[i], numbers[i].Value);
                }
                data.Execute("MaltaSS_Update");
            }
        }
    }
}
