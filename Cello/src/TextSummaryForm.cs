namespace Cello
{
    /// <summary>
    /// Shows a text, or takes one (an SMS message or notes) when editing is allowed.
    /// </summary>
    public partial class TextSummaryForm : StandardControls.FormControl
    {
        public bool AllowEditing { set { SummaryTextBox.ReadOnly = !value; } }
        public int MaximumLength { set { SummaryTextBox.MaxLength = value; } }
        public string WindowText { get { return SummaryTextBox.Text; } }

        public TextSummaryForm(string text)
        {
            InitializeComponent();
            SummaryTextBox.ReadOnly = true;
            SummaryTextBox.Text = text;
        }

        public TextSummaryForm(string text, string caption) : this(text)
        {
            Text = caption;
        }
    }
}
