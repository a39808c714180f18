/*
 * Shows one field as two labels side by side in a control 20 pixels high: the name in a 150-pixel
 * strip on the left, and the value filling the rest.
 */
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// One custom field shown as its name beside its value.
    /// </summary>
    public class CustomFieldItemControl : UserControl
    {
        private Label nameLabel;
        private Label valueLabel;

        public CustomFieldItemControl()
        {
            nameLabel = new Label { Dock = DockStyle.Left, Width = 150, Name = "nameLabel" };
            valueLabel = new Label { Dock = DockStyle.Fill, Name = "valueLabel" };
            // The fill label is added first because docking handles the last-added control first,
            // so the name takes its strip and the value gets the remainder.
            Controls.Add(valueLabel);
            Controls.Add(nameLabel);
            Height = 20;
        }

        public string FieldName
        {
            get { return nameLabel.Text; }
            set { nameLabel.Text = value; }
        }

        public string Value
        {
            get { return valueLabel.Text; }
            set { valueLabel.Text = value; }
        }

        /// <summary>
        /// Gives "name: value", for example "Colour: Red".
        /// </summary>
        public override string ToString()
        {
            return FieldName + ": " + Value;
        }
    }
}
