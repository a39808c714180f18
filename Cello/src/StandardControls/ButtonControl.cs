/*
 * Wraps one Button that fills the control, so the control can carry theme defaults and re-raise
 * the inner button's events. The constructor applies the font and colours from Style before
 * InitializeComponent, and the ShouldSerialize methods compare against those same theme values, so
 * the designer writes only deviations. Click, MouseEnter, MouseLeave, KeyDown, KeyUp and KeyPress
 * are redeclared with new and raised from the inner button's handlers, with this control as
 * sender. InnerButton_Click also passes DialogResult on to the containing form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cello.StandardControls
{
    public class ButtonControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button InnerButton;

        /// <summary>
        /// Subscribers to these receive what the inner button forwards, not the inherited Control
        /// events they hide.
        /// </summary>
        public event EventHandler Click;
        public event EventHandler MouseLeave;
        public event EventHandler MouseEnter;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;

        #region Props

        /// <summary>
        /// Forwards to the inner button; the attributes keep it visible, serialized and bindable in
        /// the designer.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), EditorBrowsable(EditorBrowsableState.Always), Bindable(true)]
        public override String Text
        {
            get { return this.InnerButton.Text; }
            set { this.InnerButton.Text = value; }
        }

        [Description("The background color")]
        [Category("Appearance")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        public new bool ShouldSerializeBackColor()
        {
            // The theme colour is the default, so only other colours are written.
            return BackColor != Theme.Style.MainColor;
        }

        [Description("The Font")]
        [Category("Appearance")]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        public new bool ShouldSerializeFont()
        {
            // Compares name, size and style separately; a difference in any one of them marks the
            // font as changed.
            return (Font.Name != Theme.Style.MainFont.Name || Font.Size != Theme.Style.MainFont.Size || Font.Style != Theme.Style.MainFont.Style);
        }

        [Description("The text color")]
        [Category("Appearance")]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        public new bool ShouldSerializeForeColor()
        {
            return ForeColor != Theme.Style.MainForeColor;
        }

        [Description("Specifies the space between this control and another control’s margin.")]
        [Category("Layout")]
        public new Padding Margin
        {
            get { return base.Margin; }
            set { base.Margin = value; }
        }

        public new bool ShouldSerializeMargin()
        {
            // Serialized only when it differs from 3, 4, 3, 4.
            return Margin != new Padding(3, 4, 3, 4);
        }

        public System.Drawing.ContentAlignment TextAlign
        {
            get
            {
                return InnerButton.TextAlign;
            }
            set
            {
                InnerButton.TextAlign = value;
            }
        }

        public bool ShouldSerializeTextAlign()
        {
            return InnerButton.TextAlign != ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Kept here rather than on the inner button, and given to the form by InnerButton_Click.
        /// </summary>
        [Description("DialogResult")]
        [Category("Misc")]
        public System.Windows.Forms.DialogResult DialogResult { get; set; }

        public bool ShouldSerializeDialogResult()
        {
            return DialogResult != System.Windows.Forms.DialogResult.None;
        }

        /// <summary>
        /// Returns the inner Button itself rather than this wrapper.
        /// </summary>
        public Button DialogButton
        {
            get
            {
                return InnerButton;
            }
        }

        [Description("Image")]
        [Category("Misc")]
        public System.Drawing.Image Image
        {
            get
            {
                return InnerButton.BackgroundImage;
            }
            set
            {
                InnerButton.BackgroundImage = value;
            }
        }

        public bool ShouldSerializeImage()
        {
            return InnerButton.BackgroundImage != null;
        }

        public System.Drawing.ContentAlignment ImageAlign
        {
            get
            {
                return InnerButton.ImageAlign;
            }
            set
            {
                InnerButton.ImageAlign = value;
            }
        }

        public bool ShouldSerializeImageAlign()
        {
            return InnerButton.ImageAlign != ContentAlignment.MiddleCenter;
        }

        [Description("FlatAppearance")]
        [Category("Misc")]
        public System.Windows.Forms.FlatButtonAppearance FlatAppearance
        {
            get
            {
                return InnerButton.FlatAppearance;
            }
        }

        public bool ShouldSerializeFlatAppearance()
        {
            return false;
        }

        [Description("FlatStyle")]
        [Category("Misc")]
        public System.Windows.Forms.FlatStyle FlatStyle
        {
            get;
            set;
        }

        public bool ShouldSerializeFlatStyle()
        {
            return FlatStyle == System.Windows.Forms.FlatStyle.System;
        }

        public bool UseVisualStyleBackColor
        {
            get;
            set;
        }

        public bool ShouldSerializeUseVisualStyleBackColor()
        {
            return UseVisualStyleBackColor;
        }

        #endregion Props

        /// <summary>
        /// Theme values are set before InitializeComponent. KeyUp and KeyPress are forwarded here,
        /// and the other events through handlers attached in InitializeComponent.
        /// </summary>
        public ButtonControl()
        {
            Font = Theme.Style.MainFont;
            ForeColor = Theme.Style.MainForeColor;
            BackColor = Theme.Style.MainColor;
            InitializeComponent();
            InnerButton.KeyUp += (object sender, KeyEventArgs e) =>
            {
                this.KeyUp?.Invoke(this, e);
            };
            InnerButton.KeyPress += (object sender, KeyPressEventArgs e) =>
            {
                this.KeyPress?.Invoke(this, e);
            };
        }

        /// <summary>
        /// Turns the button into a borderless 21x21 icon with a zoomed background image, flat style
        /// and no text.
        /// </summary>
        protected void ImageButton()
        {
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.InnerButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.InnerButton.FlatAppearance.BorderSize = 0;
            this.InnerButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InnerButton.Text = string.Empty;
            this.Size = new System.Drawing.Size(21, 21);
        }

        #region Events

        /// <summary>
        /// The form's DialogResult is set before the Click handlers, which may set it back to None
        /// to keep the dialog open. Windows closes the dialog after the handlers; Mono closes it as
        /// soon as the DialogResult is set, so there the handlers run while it closes, and None
        /// cancels the close.
        /// </summary>
        private void InnerButton_Click(object sender, EventArgs e)
        {
            // form is null when the control is not on a form; the result is then not passed on,
            // and Click runs directly.
            Form form = FindForm();
            // If assigning form.DialogResult raises FormClosing synchronously, the handler below
            // runs Click during the close and sets clicked. Otherwise clicked stays false and
            // Click runs at the end, so subscribers see exactly one Click.
            bool clicked = false;
            FormClosingEventHandler closing = (s, c) =>
            {
                clicked = true;
                Click?.Invoke(this, e);
                // |= keeps a cancel that other FormClosing handlers already set. Example:
                // DialogResult is OK and a Click handler sets form.DialogResult back to None, so
                // the close is cancelled and the form stays open.
                c.Cancel |= form.DialogResult == System.Windows.Forms.DialogResult.None;
            };
            if (form != null && DialogResult != System.Windows.Forms.DialogResult.None)
            {
                form.FormClosing += closing;
                form.DialogResult = DialogResult;
                // Detached right away, so later closes of the form do not raise Click.
                form.FormClosing -= closing;
            }
            if (!clicked)
            {
                Click?.Invoke(this, e);
            }
        }

        private void InnerButton_MouseLeave(object sender, EventArgs e)
        {
            MouseLeave?.Invoke(this, e);
        }

        private void InnerButton_MouseEnter(object sender, EventArgs e)
        {
            MouseEnter?.Invoke(this, e);
        }

        private void InnerButton_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }

        #endregion Events

        #region Generated Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.InnerButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // InnerButton
            //
            this.InnerButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InnerButton.Location = new System.Drawing.Point(0, 0);
            this.InnerButton.Name = "InnerButton";
            this.InnerButton.Size = new System.Drawing.Size(83, 22);
            this.InnerButton.TabIndex = 0;
            this.InnerButton.UseVisualStyleBackColor = true;
            this.InnerButton.Click += new System.EventHandler(this.InnerButton_Click);
            this.InnerButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InnerButton_KeyDown);
            this.InnerButton.MouseEnter += new System.EventHandler(this.InnerButton_MouseEnter);
            this.InnerButton.MouseLeave += new System.EventHandler(this.InnerButton_MouseLeave);
            //
            // ButtonControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.InnerButton);
            this.Name = "ButtonControl";
            this.Size = new System.Drawing.Size(83, 22);
            this.ResumeLayout(false);
        }

        #endregion Generated Code
    }
}
