/*
 * Icon-only button built on ButtonControl: choosing an Icons value loads the matching resource
 * image into the inner button's background. Construction applies the add icon and the borderless
 * 21x21 ImageButton layout, and Text always reads as empty.
 */
using System.ComponentModel;

namespace Cello.StandardControls
{
    public class ButtonIconControl : ButtonControl
    {
        private System.ComponentModel.IContainer components;

        public enum Icons
        {
            InlineAdd,
            InlineRemove,
            InlineRefresh,
            InlineSave,
            InlineEdit,
            InlineUp,
            InlineDown,
            InlineInfoBlack
        }

        private Icons _Icon;

        public Icons Icon
        {
            get
            {
                return _Icon;
            }
            set
            {
                _Icon = value;
                // Each enum value has its own branch; a value outside the enum leaves the previous
                // image in place.
                if (_Icon == Icons.InlineAdd)
                {
                    this.Image = Properties.Resources.Add_Colour;
                }
                else if (_Icon == Icons.InlineRemove)
                {
                    Image = Properties.Resources.Remove_Colour;
                }
                else if (_Icon == Icons.InlineSave)
                {
                    Image = Properties.Resources.Save_Colour;
                }
                else if (_Icon == Icons.InlineEdit)
                {
                    Image = Properties.Resources.Edit_Colour;
                }
                else if (_Icon == Icons.InlineRefresh)
                {
                    Image = Properties.Resources.cached_grey_48dp;
                }
                else if (_Icon == Icons.InlineUp)
                {
                    Image = Properties.Resources.Up_Colour;
                }
                else if (_Icon == Icons.InlineDown)
                {
                    Image = Properties.Resources.Down_Colour;
                }
                else if (_Icon == Icons.InlineInfoBlack)
                {
                    Image = Properties.Resources.Info_Colour;
                }
            }
        }


        #region Not Supported

        /// <summary>
        /// Only the getter is overridden, so assignments still reach the inner button through
        /// ButtonControl's setter while reads return empty.
        /// </summary>
        public override string Text
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Text is never written by the designer.
        /// </summary>
        public new bool ShouldSerializeText()
        {
            return false;
        }

        #endregion Not Supported

        #region Generated Code

        public ButtonIconControl()
        {
            base.Text = string.Empty;
            InitializeComponent();
            Initialized();
        }

        /// <summary>
        /// Declared here rather than overridden, and run once from the constructor after
        /// InitializeComponent.
        /// </summary>
        protected void Initialized()
        {
            Icon = Icons.InlineAdd;
            this.ImageButton();
        }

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
            this.SuspendLayout();
            //
            // ButtonIconControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "ButtonIconControl";
            Text = "";
            this.ResumeLayout(false);
        }

        #endregion Generated Code
    }
}
