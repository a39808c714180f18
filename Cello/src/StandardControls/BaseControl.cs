/*
 * Base for labelled input controls: a label, a value control inside a padded panel, and an
 * optional "..." options button, laid out stacked or side by side. Setting layout properties or
 * resizing calls CheckPositions, which places the three children and then calls the
 * PositionsChecked hook for derived classes. Text changes and paints run CheckValue, which matches
 * the value against RegEx, lets ValidateValue handlers veto it, and passes the outcome to
 * SetState. SetState recolours the value area and records the state that Validated reads. Derived
 * classes supply the real editor by overriding GetValueControl, which runs during construction.
 */
using Cello.Theme;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Cello.StandardControls
{
    /// <summary>
    /// Names Binding as the property the designer offers for simple data binding.
    /// </summary>
    [DefaultBindingPropertyAttribute("Binding")]
    public class BaseControl : UserControl
    {
        /// <summary>
        /// Holds the validation message on both the label and the value control, and CheckValue
        /// clears it on each check that passes the regex step. The delays are in milliseconds.
        /// </summary>
        protected ToolTip ErrorToolTip = new ToolTip
        {
            AutoPopDelay = 5000,
            InitialDelay = 100,
            ReshowDelay = 50,
            IsBalloon = true,
            ShowAlways = true
        };
        protected Label TextLabel;
        protected Control ValueControl;
        protected Panel ValuePanel;
        protected Button OptionsButton;
        /// <summary>
        /// Pixel spacing that CheckPositions puts between the label, the value panel and the
        /// options button. A change takes effect on the next layout pass.
        /// </summary>
        public int Gap = 3;

        [Description("The size of the label on the  top when the control is not Inline")]
        [Category("Data")]
        private int _LabelHeight = 20;

        [Description("The size of the label on the left when the control is Inline")]
        [Category("Data")]
        private int _LabelWidth = 110;

        [Description("Float the label to the left of the control to allow the controls to be stacked closely")]
        [Category("Data")]
        private bool _InLine = false;

        [Description("The regular expression string to validate the control value. This gets applied when the control is marked as Required")]
        [Category("Data")]
        private string _RegEx = DefaultRegexOneLine;

        private int _Boarder = 0;

        [Description("Show the edit button to the right of the box")]
        [Category("Data")]
        private bool _ShowButton = false;

        private string _ErrorMessage;

        public enum ControlState
        {
            Focus,
            Inactive,
            Warning,
            ReadOnly
        }

        /// <summary>
        /// Written only by SetState; Validated treats Warning as the one failing state.
        /// </summary>
        private BaseControl.ControlState _State = ControlState.Inactive;

        [Description("Specifies if the control has a minimum size")]
        [Category("Layout")]
        private bool _NoMinimumSize = false;

        /// <summary>
        /// One line of 1 to 200 characters, so empty text fails the match.
        /// </summary>
        protected const string DefaultRegexOneLine = "^.{1,200}$";
        /// <summary>
        /// With no end anchor, any text whose first line has at least one character matches. A
        /// 500-character line passes because only its first 200 characters need to match.
        /// </summary>
        protected const string DefaultRegexMultiLine = "^.{1,200}";

        #region Properties

        /// <summary>
        /// Switching re-runs the layout, and single-line inline mode also caps the height at 31
        /// through MaximumSize.
        /// </summary>
        public bool Inline
        {
            get { return _InLine; }
            set
            {
                _InLine = value;
                CheckPositions();
            }
        }

        /// <summary>
        /// The WinForms designer calls ShouldSerialize&lt;Name&gt; to decide whether to write a
        /// property into generated code. Here only true is written, because false is the default.
        /// </summary>
        public bool ShouldSerializeInline()
        {
            return Inline;
        }

        [Description("Allow more than one text line in the box")]
        [Category("Data")]
        public virtual bool MultiLine
        {
            get;
            set;
        }

        public virtual bool ShouldSerializeMultiLine()
        {
            return MultiLine;
        }

        /// <summary>
        /// The setter goes through SetState, so the colours and the stored state change together.
        /// </summary>
        public BaseControl.ControlState State
        {
            get
            {
                return this._State;
            }
            set
            {
                SetState(value);
            }
        }

        /// <summary>
        /// State is set at runtime and is never written by the designer.
        /// </summary>
        public bool ShouldSerializeState()
        {
            return false;
        }

        protected int Boarder
        {
            get { return _Boarder; }
            set
            {
                _Boarder = value;
                CheckPositions();
            }
        }

        protected bool ValueControlHasFocus
        {
            get;
            set;
        }

        /// <summary>
        /// Besides visibility, the relayout narrows the value panel by Gap plus the button width.
        /// At width 256, inline with LabelWidth 110, the panel is 256 - (110 + 3 + 3 + 25) = 115 px
        /// wide, against 143 px without the button.
        /// </summary>
        public bool ShowButton
        {
            get
            {
                return _ShowButton;
            }
            set
            {
                _ShowButton = value;
                OptionsButton.Visible = value;
                CheckPositions();
            }
        }

        public bool ShouldSerializeShowButton()
        {
            return ShowButton;
        }

        [Description("Show the edit button to the right if the content passes the validation check")]
        [Category("Data")]
        public bool ShowButtonWhenValid
        {
            get;
            set;
        }

        public bool ShouldSerializeShowButtonWhenValid()
        {
            return ShowButtonWhenValid;
        }

        [Description("Highlight this field when it is not active. This can be good as a call to action")]
        [Category("Data")]
        public bool HighlightField
        {
            get;
            set;
        }

        public bool ShouldSerializeHighlightField()
        {
            return HighlightField;
        }

        /// <summary>
        /// Unlike LabelWidth, this setter does not re-run the layout; the new height applies on the
        /// next CheckPositions call, from a resize or another layout property.
        /// </summary>
        public int LabelHeight
        {
            get
            {
                return this._LabelHeight;
            }
            set
            {
                this._LabelHeight = value;
            }
        }

        public bool ShouldSerializeLabelHeight()
        {
            return _LabelHeight != 20;
        }

        public int LabelWidth
        {
            get
            {
                return this._LabelWidth;
            }
            set
            {
                this._LabelWidth = value;
                CheckPositions();
            }
        }

        public bool ShouldSerializeLabelWidth()
        {
            return LabelWidth != 110;
        }

        /// <summary>
        /// Forwards to TextLabel, whose text also builds the fallback ErrorMessage.
        /// </summary>
        public string Label
        {
            get
            {
                return this.TextLabel.Text;
            }
            set
            {
                this.TextLabel.Text = value;
            }
        }

        /// <summary>
        /// Hides the inherited Text and forwards to the value control, so callers read and write
        /// the value and not the caption.
        /// </summary>
        [Description("Text value")]
        [Category("Data")]
        public string Text
        {
            get
            {
                return this.ValueControl.Text;
            }
            set
            {
                this.ValueControl.Text = value;
            }
        }

        public bool ShouldSerializeText()
        {
            return this.Text != "";
        }

        [Description("Is the control enabled")]
        [Category("Data")]
        public new bool Enabled
        {
            get
            {
                return this.TextLabel.Enabled;
            }
            set
            {
                this.TextLabel.Enabled = value;
                this.ValueControl.Enabled = value;
            }
        }

        public bool ShouldSerializeEnabled()
        {
            return !Enabled;
        }

        [Description("Validation flag, this is only used in runtime")]
        [Category("Data")]
        public bool Validated
        {
            get
            {
                return this.State != ControlState.Warning;
            }
        }

        public bool ShouldSerializeValidated()
        {
            return false;
        }

        [Description("Validation error message, this is only used in runtime")]
        [Category("Data")]
        public string ErrorMessage
        {
            // Falls back to a message built from the label when none is set: the label "Name"
            // gives "Name Field cannot be blank."
            get
            {
                if (string.IsNullOrWhiteSpace(this._ErrorMessage))
                {
                    return TextLabel.Text + " Field cannot be blank.";
                }
                return _ErrorMessage;
            }
            set
            {
                _ErrorMessage = value;
            }
        }

        /// <summary>
        /// Skips both an unset message and one equal to the built fallback, because CheckValue
        /// writes the fallback back into ErrorMessage.
        /// </summary>
        public bool ShouldSerializeErrorMessage()
        {
            return !string.IsNullOrWhiteSpace(_ErrorMessage) && _ErrorMessage != TextLabel.Text + " Field cannot be blank.";
        }

        [Description("Specifies the maximum size of the control")]
        [Category("Layout")]
        public new Size MaximumSize
        {
            get
            {
                return base.MaximumSize;
            }
            set
            {
                base.MaximumSize = value;
            }
        }

        /// <summary>
        /// Only single-line inline layout gets the automatic 1000x31 cap from CheckPositions. That
        /// exact value is left out in that mode, and any maximum size is written in the other
        /// modes.
        /// </summary>
        public new bool ShouldSerializeMaximumSize()
        {
            return MultiLine || !_InLine || MaximumSize != new Size(1000, 31);
        }

        public bool NoMinimumSize
        {
            get
            {
                return _NoMinimumSize;
            }
            set
            {
                _NoMinimumSize = value;
                // Only turning this on changes anything: the minimum sizes of the control, the
                // panel and the value control drop to zero. Setting it to false leaves them as
                // they are.
                if (_NoMinimumSize)
                {
                    MinimumSize = new Size(0, 0);
                    ValueControl.MinimumSize = new Size(0, 0);
                    ValuePanel.MinimumSize = new Size(0, 0);
                }
            }
        }

        public bool ShouldSerializeNoMinimumSize()
        {
            return _NoMinimumSize;
        }

        /// <summary>
        /// Affects only blank text. When false, blank text passes even though it fails RegEx;
        /// non-blank text must always match.
        /// </summary>
        [Description("Should the control run RegEx checks")]
        [Category("Data")]
        public bool Required
        {
            get;
            set;
        }

        public bool ShouldSerializeRequired()
        {
            return Required;
        }

        public string RegEx
        {
            get
            {
                return this._RegEx;
            }
            set
            {
                this._RegEx = value;
            }
        }

        /// <summary>
        /// Neither built-in pattern is written; any other pattern is.
        /// </summary>
        public bool ShouldSerializeRegEx()
        {
            return !(_RegEx == DefaultRegexOneLine || _RegEx == DefaultRegexMultiLine);
        }

        public virtual Object Binding
        {
            get;
            set;
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// Handlers start with isValid true and the current ErrorMessage. Setting isValid to false
        /// marks the control invalid, and any change to errorMessage is stored back into
        /// ErrorMessage.
        /// </summary>
        public delegate void ValidateValueHandler(BaseControl sender, ref bool isValid, ref string errorMessage);
        public event ValidateValueHandler ValidateValue;

        public event EventHandler ButtonClicked;

        #endregion Events

        #region Public functions

        /// <summary>
        /// Order matters: the children must exist before Initialized runs, and the final
        /// CheckPositions lays out whatever Initialized changed.
        /// </summary>
        public BaseControl()
        {
            InitializeComponent();
            this.Paint += BaseControl_Paint;
            Initialized();
            CheckPositions();
        }

        //How the control should be handled when it starts
        protected virtual void Initialized()
        {
            //Done once the contorl has been created and initialized. Overwrite to change the layout and value.
        }

        //How the control dimentions should be changed when layout is checked
        protected virtual void PositionsChecked()
        {
            //Done after default positions are set. Overwrite to check dimensions of child controls
        }

        /// <summary>
        /// Called from InitializeComponent inside the base constructor, before any derived
        /// constructor body runs. It falls back to a plain Control when no value control exists
        /// yet.
        /// </summary>
        protected virtual Control GetValueControl()
        {
            if (this.ValueControl != null)
            {
                return this.ValueControl;
            }

            return new Control();
        }

        /// <summary>
        /// Builds the children and subscribes Value_TextChanged, Control_Paint, Control_Resize and
        /// the button click. The value control fills the panel, and the panel's 3 px padding frames
        /// it in the colour SetState gives the panel.
        /// </summary>
        protected void InitializeComponent()
        {
            TextLabel = new Label();
            OptionsButton = new Button();
            this.ValueControl = GetValueControl();
            this.ValuePanel = new Panel();
            SuspendLayout();
            //
            // Label
            //
            TextLabel.Name = "TextLabel";
            TextLabel.Location = new Point(this.Padding.Left, this.Padding.Top);
            TextLabel.Size = new Size(110, 20);
            TextLabel.Text = "Label Text";
            TextLabel.Font = Style.MainFont;
            //
            // ValueControl
            //
            ValueControl.Name = "ValueTextBox";
            ValueControl.TabIndex = 0;
            ValueControl.TextChanged += Value_TextChanged;
            ValueControl.MinimumSize = new Size(23, 23);
            ValueControl.Font = Style.MainFont;
            ValueControl.Dock = DockStyle.Fill;
            //
            // ValuePanel
            //
            ValuePanel.Name = "ValuePanel";
            ValuePanel.MinimumSize = new Size(23, 23);
            ValuePanel.Controls.Add(ValueControl);
            ValuePanel.Padding = new Padding(3);
            ValuePanel.Anchor = AnchorStyles.Bottom;
            ValuePanel.BackColor = Color.Transparent;
            //
            // Button
            //
            OptionsButton.Name = "LinkButton";
            OptionsButton.TabIndex = 1;
            OptionsButton.Size = new Size(25, 25);
            OptionsButton.Location = new Point(5, 5);
            OptionsButton.FlatStyle = FlatStyle.System;
            OptionsButton.Visible = false;
            OptionsButton.Text = "...";
            OptionsButton.Click += OptionsButton_Click;
            //
            // Control
            //
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.Transparent;
            Controls.Add(ValuePanel);
            Controls.Add(TextLabel);
            Controls.Add(OptionsButton);
            MinimumSize = new Size(110, 31);
            Name = "Control";
            Padding = new Padding(1);
            Size = new Size(256, 45);
            Paint += Control_Paint;
            Resize += Control_Resize;
            ResumeLayout(false);
            PerformLayout();
        }

        //Checks the position, size and ancors of all components in the control based on padding, label and input layout
        protected void CheckPositions()
        {
            // Padding is forced to zero, so every Padding term below evaluates to 0.
            Padding = new Padding(0);

            //Text label
            TextLabel.Location = new Point(Padding.Left, Padding.Top);
            // Inline: the label fills the full height on the left at LabelWidth, and the value
            // panel starts at LabelWidth + Gap and takes the remaining width.
            if (_InLine)
            {
                TextLabel.Size = new Size(LabelWidth, Height);
                TextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                TextLabel.TextAlign = MultiLine ? ContentAlignment.TopRight : ContentAlignment.MiddleRight;
                ValuePanel.Location = new Point(LabelWidth + Gap, Padding.Top);
                ValuePanel.Width = Width - (LabelWidth + Gap + Padding.Left + Padding.Right + (ShowButton ? Gap + OptionsButton.Width : 0));
                ValuePanel.Height = Height - (Padding.Top + Padding.Bottom);
                OptionsButton.Location = new Point((Width - (Padding.Right + OptionsButton.Width)), ValueControl.Top);
            }
            else
            {
                // Stacked: the label spans the top at LabelHeight, and the panel sits beneath it
                // across the full width.
                TextLabel.Size = new Size(Width, LabelHeight);
                TextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                TextLabel.TextAlign = ContentAlignment.TopLeft;
                ValuePanel.Location = new Point(Padding.Left, LabelHeight);
                ValuePanel.Width = Width - (Padding.Left + Padding.Right + (ShowButton ? Gap + OptionsButton.Width : 0));
                ValuePanel.Height = (Height - ValuePanel.Top) - (Padding.Bottom);
                OptionsButton.Location = new Point((Width - (Padding.Right + OptionsButton.Width)), ValuePanel.Top);
            }
            //Set the maximum text area height depending on MultiLine value
            if (!MultiLine && _InLine)
            {
                // 1000x31 doubles as a marker. It is set here and cleared below only while it is
                // still exactly that value, so a MaximumSize chosen by the user survives leaving
                // inline mode.
                this.MaximumSize = new Size(1000, 31);
            }
            else if (this.MaximumSize == new Size(1000, 31))
            {
                this.MaximumSize = new Size(0, 0);
            }

            //When in multiline mode we need to manually postition the button
            if (OptionsButton.Top + OptionsButton.Height > this.Height)
            {
                // Pulls the button up when it would extend past the bottom edge.
                OptionsButton.Top = this.Height - OptionsButton.Height;
            }

            //When in multiline mode we need to manually postition the text control
            if (ValueControl.Top + ValueControl.Height > this.Height)
            {
                ValueControl.Top = this.Height - ValueControl.Height;
            }

            //Make any changes to the child controls now the base controll has been set.
            PositionsChecked();
        }

        //Control the display state colours
        public virtual void SetState(BaseControl.ControlState NewState)
        {
            // Later checks override earlier ones. Inactive keeps the base or highlight colour, and
            // every other state replaces it.
            Color newcolour = Style.InActiveColour;
            if (HighlightField)
            {
                newcolour = Style.HighlightInActiveColour;
            }

            if (NewState == ControlState.Focus)
            {
                newcolour = Style.ActiveColour;
            }

            if (NewState == ControlState.Warning)
            {
                newcolour = Style.WarningColour;
            }

            if (NewState == ControlState.ReadOnly)
            {
                newcolour = Style.ReadOnlyColour;
            }

            this.ValueControl.BackColor = newcolour;
            this.ValuePanel.BackColor = newcolour;
            this._State = NewState;
        }

        /// <summary>
        /// Maps a validation result to Inactive or Warning; the last SetState call decides the
        /// stored state and the colour.
        /// </summary>
        protected void SetState(bool Validated)
        {
            if (ValueControlHasFocus)
            {
                SetState(ControlState.Focus);
            }
            SetState(Validated ? ControlState.Inactive : ControlState.Warning);
        }

        protected virtual bool CheckText()
        {
            // The pattern is compiled on every check, and an invalid RegEx throws when the Regex
            // is constructed.
            Regex matcher = new Regex(RegEx);
            return matcher.Match(ValueControl.Text).Success;
        }

        //Test the content of the control based on the control required value, box type and text length/Regular expression text
        protected virtual void CheckValue()
        {
            // The text is valid when it matches RegEx, or when it is blank on a field that is not
            // required. For example, empty text on a required field goes straight to Warning
            // without calling the ValidateValue handlers.
            if (CheckText() || (!Required && string.IsNullOrWhiteSpace(ValueControl.Text)))
            {
                bool isValid = true;
                var errorMessage = this.ErrorMessage;
                this.ValidateValue?.Invoke(this, ref isValid, ref errorMessage);
                ErrorMessage = errorMessage;
                // Earlier tooltips are removed before a new message is attached, so a passing
                // value also clears stale text.
                ErrorToolTip.RemoveAll();
                if (!isValid && !string.IsNullOrWhiteSpace(errorMessage))
                {
                    ErrorToolTip.SetToolTip(TextLabel, errorMessage);
                    ErrorToolTip.SetToolTip(ValueControl, errorMessage);
                }
                SetState(isValid);
            }
            else
            {
                SetState(false);
            }
        }

        /// <summary>
        /// Hook that runs before the ButtonClicked subscribers when the options button is clicked.
        /// </summary>
        protected virtual void Button_Clicked()
        {
        }

        #endregion Public functions

        #region Events

        private void Control_Resize(object sender, EventArgs e)
        {
            // Heights under 40 force inline layout, and the Inline setter already lays out.
            // Nothing here switches back to stacked when the control grows.
            if (this.Height < 40)
            {
                Inline = true;
            }
            CheckPositions();
        }

        private void Value_TextChanged(object sender, EventArgs e)
        {
            CheckValue();
            if (ShowButtonWhenValid)
            {
                // Visibility follows whether the text is non-blank.
                ShowButton = !string.IsNullOrWhiteSpace(Text);
            }
        }

        /// <summary>
        /// Validation also runs on paint, so the state colours stay current after changes that
        /// raise no TextChanged.
        /// </summary>
        private void Control_Paint(object sender, PaintEventArgs e)
        {
            CheckValue();
        }

        private void OptionsButton_Click(object sender, EventArgs e)
        {
            Button_Clicked();
            ButtonClicked?.Invoke(this, EventArgs.Empty);
        }

        private void BaseControl_Paint(object sender, PaintEventArgs e)
        {
            CheckValue();
        }

        #endregion Events
    }
}
