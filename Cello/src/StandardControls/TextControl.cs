/*
 * Wraps a WinForms TextBox as the value control of a BaseControl, and maps multi-line, password,
 * length and drag settings onto it. The control's own TextChanged, DragEnter and DragDrop events
 * replace the inherited ones and are raised again with this control as sender. Focus changes
 * update the control's state and check the value on leaving. The inner text box is padded
 * according to the inline layout and the height. The ShouldSerialize methods let the designer save
 * a property only when it differs from its default.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Cello.StandardControls
{
    public class TextControl : BaseControl
    {
        /// <summary>
        /// Casts the base ValueControl, so the base class must already hold a TextBox by the time
        /// the constructor uses it.
        /// </summary>
        protected System.Windows.Forms.TextBox TypedControl
        {
            get { return (System.Windows.Forms.TextBox)ValueControl; }
            set { ValueControl = value; }
        }

        [Description("Allow more than one text line in the box"), Category("Data")]
        public override bool MultiLine
        {
            get
            {
                return TypedControl.Multiline;
            }
            // The validation pattern is switched between the one-line and multi-line defaults only
            // while it is still one of them, so a custom RegEx survives the change.
            set
            {
                TypedControl.Multiline = value;
                if (this.RegEx == DefaultRegexOneLine || this.RegEx == DefaultRegexMultiLine)
                {
                    this.RegEx = (value == true) ? DefaultRegexMultiLine : DefaultRegexOneLine;
                }

                base.MultiLine = value;
                CheckPositions();
            }
        }

        public override bool ShouldSerializeMultiLine()
        {
            return MultiLine;
        }

        [Description("Hash out the text to hide a password"), Category("Data")]
        public bool IsPassword
        {
            // Reads true only for '*'. Any other password character, including the '\0' that the
            // setter uses to turn masking off, reads false.
            get
            {
                return (TypedControl.PasswordChar == '*');
            }
            set
            {
                TypedControl.PasswordChar = (value == true) ? '*' : '\0';
            }
        }

        public bool ShouldSerializeIsPassword()
        {
            return IsPassword;
        }

        [Description("MaxLength"), Category("Behaviour")]
        public int MaxLength
        {
            get
            {
                return TypedControl.MaxLength;
            }
            set
            {
                TypedControl.MaxLength = value;
            }
        }

        /// <summary>
        /// 32767 is the TextBox default for MaxLength, so only other values are saved.
        /// </summary>
        public bool ShouldSerializeMaxLength()
        {
            return MaxLength != 32767;
        }

        [Description("AllowDrop"), Category("Behaviour")]
        public bool AllowDrop
        {
            get
            {
                return TypedControl.AllowDrop;
            }
            set
            {
                TypedControl.AllowDrop = value;
            }
        }

        public bool ShouldSerializeAllowDrop()
        {
            return AllowDrop;
        }

        /// <summary>
        /// Always reads back as a string: the setter stores value.ToString(), not the object
        /// itself.
        /// </summary>
        public override object Binding
        {
            get
            {
                return TypedControl.Text;
            }
            set
            {
                TypedControl.Text = value.ToString();
            }
        }

        [Browsable(true), Description("TextChanged"), Category("Region")]
        public new event EventHandler TextChanged;

        [Browsable(true), Description("DragDrop"), Category("Region")]
        public new event DragEventHandler DragDrop;

        [Browsable(true), Description("DragEnter"), Category("Region")]
        public new event DragEventHandler DragEnter;


        public TextControl() : base()
        {
            this.TypedControl.Enter += new EventHandler(this.TypedControl_Enter);
            this.TypedControl.Leave += new EventHandler(this.TypedControl_Leave);
            this.TypedControl.TextChanged += new EventHandler(this.TypedControl_TextChanged);
            this.TypedControl.DragDrop += new DragEventHandler(TypedControl_DragDrop);
            this.TypedControl.DragEnter += new DragEventHandler(TypedControl_DragEnter);
            MultiLine  = false;
        }

        /// <summary>
        /// Removes the text box's own border and sets Boarder to 1.
        /// </summary>
        protected override void Initialized()
        {
            TypedControl.BorderStyle = BorderStyle.None;
            Boarder = 1;
        }

        /// <summary>
        /// For single-line inline use, the text is centred vertically by integer division. For
        /// example, height 25 with font height 15 gives (25 - 15) / 2 = 5, and then 4, because
        /// heights under 31 take one pixel off. Height 35 gives 10. Multi-line inline boxes get no
        /// top padding. Non-inline boxes get a top padding of 3 at exactly height 45, and 1
        /// otherwise.
        /// </summary>
        protected override void PositionsChecked()
        {
            if (this.Inline)
            {
                if (TypedControl.Multiline)
                {
                    ValuePanel.Padding = new Padding(3, 0, 3, 3);
                    return;
                }
                int TopPadding = (int)Math.Round((decimal)((this.Height - TextLabel.Font.Height) / 2));
                if (this.Height < 31)
                {
                    ValuePanel.Padding = new Padding(3, TopPadding - 1, 3, 3);
                    return;
                }
                ValuePanel.Padding = new Padding(3, TopPadding, 3, 3);
            }
            else
            {
                ValuePanel.Padding = (this.Height == 45) ? new Padding(3, 3, 3, 3) : new Padding(3, 1, 3, 3);
            }
        }


        private void TypedControl_Enter(object sender, EventArgs e)
        {
            this.ValueControlHasFocus = true;
            this.Refresh();
        }

        private void TypedControl_Leave(object sender, EventArgs e)
        {
            this.ValueControlHasFocus = false;
            CheckValue();
            this.Refresh();
        }

        /// <summary>
        /// The state is set to Focus only while the text box has focus, so text assigned by code
        /// while it is unfocused leaves the state alone. The event is raised either way.
        /// </summary>
        private void TypedControl_TextChanged(object sender, EventArgs e)
        {
            if (this.ValueControlHasFocus)
            {
                SetState(BaseControl.ControlState.Focus);
            }
            TextChanged?.Invoke(this, e);
        }

        private void TypedControl_DragEnter(object sender, DragEventArgs e)
        {
            DragEnter?.Invoke(this, e);
        }

        private void TypedControl_DragDrop(object sender, DragEventArgs e)
        {
            DragDrop?.Invoke(this, e);
        }


        /// <summary>
        /// Reuses an existing value control. Otherwise it creates a new single-line TextBox.
        /// </summary>
        protected override System.Windows.Forms.Control GetValueControl()
        {
            if(this.ValueControl != null)
            {
                return this.ValueControl;
            }

            System.Windows.Forms.TextBox TypedControl = new System.Windows.Forms.TextBox();
            TypedControl.Multiline = false;
            return TypedControl;
        }
    }
}
