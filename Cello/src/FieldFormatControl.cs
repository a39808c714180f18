/*
 * A bordered label that stands for one field of a bank payment file layout and renders its key,
 * format, length and alignment as a placeholder string.
 */
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// One bank file field that can be clicked or dragged into a custom format; Output is the
    /// placeholder "*Key;Format;Length;l|r*" that CustomUserBankPaymentExport parses.
    /// </summary>
    public class FieldFormatControl : UserControl
    {
        private Label nameLabel;

        public FieldFormatControl()
        {
            nameLabel = new Label { Dock = DockStyle.Fill, Name = "nameLabel", TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            // The label fills the control, so its click and mouse events are passed on as the
            // control's own; without this, handlers attached to the control would never fire.
            nameLabel.Click += (s, e) => OnClick(e);
            nameLabel.MouseDown += (s, e) => OnMouseDown(e);
            nameLabel.MouseMove += (s, e) => OnMouseMove(e);
            nameLabel.MouseUp += (s, e) => OnMouseUp(e);
            nameLabel.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            Controls.Add(nameLabel);
            BorderStyle = BorderStyle.FixedSingle;
        }

        public string FieldKey { get; set; }
        public int FieldLength { get; set; }
        public string FormatString { get; set; }
        public bool RightAlligned { get; set; }

        public string FieldName
        {
            get { return nameLabel.Text; }
            set { nameLabel.Text = value; }
        }

        public string Output
        {
            // For example, key "Amount", format "0.00", length 10 and right alignment give
            // "*Amount;0.00;10;r*". A length of 0 or less leaves the third part empty, as in
            // "*Amount;0.00;;l*" when left-aligned.
            get { return "*" + FieldKey + ";" + FormatString + ";" + (FieldLength > 0 ? FieldLength.ToString() : "") + ";" + (RightAlligned ? "r" : "l") + "*"; }
        }
    }
}
