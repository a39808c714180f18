using System;

namespace Cello
{
    /// <summary>
    /// Shows how a value is padded into a fixed-width bank file field.
    /// </summary>
    public partial class PaddingTestForm : StandardControls.FormControl
    {
        public PaddingTestForm()
        {
            InitializeComponent();
            LengthNumber.Value = 18;
        }

        private void TestButton_Click(object sender, EventArgs e)
        {
            ResultLabel.Text = "[" + ValueText.Text.SWIFT((int)LengthNumber.Value) + "]";
        }
    }
}
