/*
 * Shows a colour as a flat button that fills the control. Clicking it opens the standard colour
 * dialog, and SelectedColor is the button's back colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// A colour swatch; clicking it opens the colour dialog.
    /// </summary>
    public class ColorSelectControl : UserControl
    {
        private Button colourButton;

        public ColorSelectControl()
        {
            colourButton = new Button();
            colourButton.Dock = DockStyle.Fill;
            colourButton.FlatStyle = FlatStyle.Flat;
            colourButton.Name = "colourButton";
            colourButton.Click += colourButton_Click;
            Controls.Add(colourButton);
            Size = new Size(60, 25);
        }

        /// <summary>
        /// Only stored here; this control never reads it.
        /// </summary>
        public int ControlID { get; set; }

        public Color SelectedColor
        {
            get { return colourButton.BackColor; }
            set { colourButton.BackColor = value; }
        }

        private void colourButton_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                // The dialog opens on the current colour. Cancelling leaves SelectedColor
                // unchanged.
                dialog.Color = SelectedColor;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    SelectedColor = dialog.Color;
                }
            }
        }
    }
}
