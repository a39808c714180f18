/*
 * Builds one check box per optional feature and binds each box to the settings field of the same
 * name, so ticking a box sets that field.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Tick boxes that switch the program's optional sections on and off.
    /// </summary>
    public class OptionalFeaturesControl : UserControl
    {
        /// <summary>
        /// Each entry is both the box text and the name of the settings field bound to it.
        /// </summary>
        private static readonly string[] FEATURES = { "Aviation", "Marine", "Charter", "CIS", "PAYE", "Trust", "DirectBilling", "Leave", "MLC", "MiniISM", "QuickTimesheet" };
        private FlowLayoutPanel featuresPanel;

        public OptionalFeaturesControl()
        {
            featuresPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true, Name = "featuresPanel" };
            Controls.Add(featuresPanel);
        }

        public void Initialize(DataObject settings)
        {
            // Clearing first keeps a second Initialize call from adding duplicate boxes.
            featuresPanel.Controls.Clear();
            foreach (string feature in FEATURES)
            {
                CheckBox box = new CheckBox { Text = feature, AutoSize = true, Name = feature + "CheckBox" };
                UI.BindObjectToControl(settings, feature, box);
                featuresPanel.Controls.Add(box);
            }
        }
    }
}
