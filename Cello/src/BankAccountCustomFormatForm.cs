/*
 * Lets the user build a custom bank payment line and see it rendered against sample data as they
 * type. The constructor builds the designer controls. Initialize then gathers contractor, bank,
 * agency and agency-bank details for the given BankAccount into a BankPaymentExportValues set,
 * using fixed sample amounts. It also stacks one FieldFormatControl per field in the right-hand
 * panel. Clicking a field makes a floating label follow the mouse, and clicking the edit box then
 * drops that field's Output at the caret; double-clicking a field appends it instead. Every edit
 * re-renders the preview through CustomUserBankPaymentExport, and OK and Cancel only set
 * DialogResult, so the caller reads CustomString afterwards.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
     using System;
     using System.ComponentModel;
     using System.Data;
     using System.Drawing;
     using System.Windows.Forms;
     using Cello.StandardControls;

/// <summary>
     /// Represents the form for editing a custom bank payment format
     /// </summary>
     public class BankAccountCustomFormatForm : Cello.StandardControls.FormControl
     {
        #region Constants
        const string TEMPLATE_EQNoneFX = @"";
        const string TEMPLATE_EQFX = @"";
        /// <summary>
        /// A verbatim string, so the line breaks inside it are part of the template; each
        /// placeholder is enclosed in asterisks with its parts separated by semicolons.
        /// </summary>
        const string TEMPLATE_ICEBMT103 =
@":20:*AgencyName;;0;l*
:32A:*PayDate;yyMMdd;0;l**CurrencySymbol;GBP;0;l**Gross;;0;l*
:53A://*AccountSortCode;;0;l*/*AccountNumber;;0;l*
:57A:
";

        const string TEMPLATE_JALRARIABacs =
@"*AccountSortCode;;0;l**AccountNumber;;0;l* 99        *Nett;0;11;r*                                             Payment                       *AccountName;;18;l*";

        /// <summary>
        /// Shared by ButtonTemplate_Click and BankFormatButton_Click, and asked only when the edit
        /// box holds non-blank text.
        /// </summary>
        private const string OVERWRITETEMPLATE = @"There is currently a template loaded do you want to overwrite?";

        #endregion

        private StandardControls.ButtonControl ExitButton;
        private StandardControls.ButtonControl OkButton;
        private TextBox EditTextBox;
        private Panel DisplayPanel;
        private TextBox PreviewTextBox;
        private Label EditLabel;
        private Label PreviewLabel;
        private Label DragIconLabel;
        private Panel FieldsPanel;

        private int AccountID = 0;
        /// <summary>
        /// Sample data built once in Initialize; GetPreview renders every edit against it, so it
        /// must exist before EditTextBox.Text is first changed.
        /// </summary>
        private BankPaymentExportValues Values;
        /// <summary>
        /// One control per entry of Values.FieldArray, in the same order; stays null when
        /// FieldArray is empty.
        /// </summary>
        private FieldFormatControl[] FieldControls;
        private Label fileFormatLabel;
        /// <summary>
        /// Initialize reads this account's fields, and BankFormatButton_Click writes the chosen
        /// FormatID into it; nothing reverts that write when the form is cancelled.
        /// </summary>
        private BankAccount bankAccount;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Returns the edit text exactly as typed, without trimming.
        /// </summary>
        public string CustomString
        {
          get
          {
            return EditTextBox.Text;
          }
        }
      
        /// <summary>
        /// False for empty or whitespace-only text, so "  \r\n" counts as no custom string.
        /// </summary>
        public bool HasCustomString
        {
          get
          {
            return !string.IsNullOrEmpty(EditTextBox.Text.Trim()); 
          }
        }
      private ButtonControl BankFormatButton;


        /// <summary>
        /// Holds the format record's name loaded in Initialize, or the name picked in
        /// BankFormatButton_Click.
        /// </summary>
        public string FormatName
        {
          get
          {
            return this.BankFormatButton.Text; 
          }
        }
        public BankAccountCustomFormatForm(
            int BankAccountID,
            string CustomStringIn,
            ref BankAccount bankAccountIn)
        {
            // Must be assigned before Initialize, which reads ContractorID, BankID, FormatID and
            // the other fields from it.
            bankAccount = bankAccountIn;
            InitializeComponent();

            AccountID = BankAccountID;

            // Values has to be built before the text is set below, because setting the text runs
            // EditTextBox_TextChanged, which uses it.
            Initialize();

            // Setting Text raises TextChanged only when the value differs from the empty initial
            // text, so a null or empty CustomStringIn leaves the preview blank.
            EditTextBox.Text = CustomStringIn;
        }

        private void Initialize()
        {
            // Fixed sample amounts used only for the preview; Gross equals Tax plus Nett (25 +
            // 1000 = 1025), and Chapes is zero.
            decimal Gross = 1025;
            decimal Tax = 25;
            decimal Nett = 1000;
            decimal Chapes = 0;

            int ContractorID = bankAccount.GetFieldAsInt("ContractorID");
            int BankID = bankAccount.GetFieldAsInt("BankID");
            string CustAccountName = bankAccount.GetFieldAsString("Name");

            string CustNumber = bankAccount.GetFieldAsString("Number");
            int CurrencyID = bankAccount.GetFieldAsInt("CurrencyID");
            // -1 means the account has no currency, so the preview falls back to the default
            // currency.
            if (CurrencyID == -1)
            {
              CurrencyID = Helper.GetDefaultCurrencyID();
            }


            // Looks up the account's format record by FormatID so its name can be shown on
            // BankFormatButton.
            using (DataObject o = new DataObject())
            {
              
              o.OpenTable("BankFileCustom", bankAccount.GetFieldAsInt("FormatID"));
              this.BankFormatButton.Text = o.GetFieldAsString("Name");
              
            }

            string BankName = string.Empty;
            string BankSortCode = string.Empty;
            string BankRoutingNo = string.Empty;
            string BankAddressLine1 = string.Empty;
            string BankAddressLine2 = string.Empty;
            using (Bank b = new Bank(BankID))
            {
                BankName = b.GetFieldAsString("Name");
                BankSortCode = b.GetFieldAsString("SortCode");
                BankRoutingNo = b.GetFieldAsString("RoutingNo");
                string[] Address = b.GetFieldAsString("Address").Replace("\r\n", "¬").Split('¬');
                if (Address.Length > 0)
                {
                    BankAddressLine1 = Address[0];
                }
                if (Address.Length > 1)
                {
                    BankAddressLine2 = Address[1];
                }
            }

            string ContractorName = string.Empty;
            string ContractorAddressLine1 = string.Empty;
            string ContractorAddressLine2 = string.Empty;
            string ContractorAddressCountry = string.Empty;
            using (Contractor c = new Contractor(ContractorID))
            {
                // Built as "Surname Forenames" with a single space between them.
                ContractorName = c.GetFieldAsString("Surname") + " " + c.GetFieldAsString("Forenames");
                string[] Address = c.GetFieldAsString("Address").Replace("\r\n", "¬").Split('¬');
                if (Address.Length > 0)
                {
                    ContractorAddressLine1 = Address[0];
                }
                if (Address.Length > 1)
                {
                    ContractorAddressLine2 = Address[1];
                }
                ContractorAddressCountry = c.GetFieldAsString("Country");
            }


            int ID = 0;

            // The stored procedure returns the contractor's first contract through the output
            // parameter into ID; 0 is treated below as no contract.
            using (DataObject o = new DataObject())
            {
                o.AddParameter("@ContractorID", ContractorID);
                o.AddParameter("@Result", -1, ParameterDirection.Output);
                o.Open("Contract_FirstAsExampleFromContractorID", ref ID);
            }

            string AgencyName = string.Empty;
            int AgencyID = bankAccount.GetFieldAsInt("AgencyID");
            // The agency is taken from the first contract only when the account has none (-1) and
            // a contract exists. An account with its own AgencyID keeps an empty AgencyName.
            if (AgencyID == -1 && ID != 0)
            {
                using (Contract c = new Contract(ID))
                {
                    AgencyID = c.GetFieldAsInt("AgencyID");
                    using (Agency a = new Agency(AgencyID))
                    {
                        AgencyName = a.GetFieldAsString("Name");
                    }
                }
            }

            // Reference, both dates and Remittance stay blank or DateTime.MinValue in the sample
            // data.
            string Reference = string.Empty;
            DateTime PayDate = DateTime.MinValue;
            DateTime PeriodStarts = DateTime.MinValue;
            string Remittance = string.Empty;
            int CustAgencyBankID = 0;
            // Loads an account through AgencyID only to learn the agency's BankID, whose details
            // fill the agency-bank fields below.
            using (BankAccount c = new BankAccount(false, AgencyID))
            {
                CustAgencyBankID = c.GetFieldAsInt("BankID");
            }

            string AgencyBankName = string.Empty;
            string AgencyBankAddressLine1 = string.Empty;
            string AgencyBankAddressLine2 = string.Empty;
            string AgencyBankAddressCountry = string.Empty;
            using (Bank b = new Bank(CustAgencyBankID))
            {
                AgencyBankName = b.GetFieldAsString("Name");
                string[] Address = b.GetFieldAsString("Address").Replace("\r\n", "¬").Split('¬');
                if (Address.Length > 0)
                {
                    AgencyBankAddressLine1 = Address[0];
                }
                if (Address.Length > 1)
                {
                    AgencyBankAddressLine2 = Address[1];
                }
                AgencyBankAddressCountry = b.GetFieldAsString("Country");
            }

            // Arguments are positional, so their order must match the BankPaymentExportValues
            // constructor exactly.
            Values = new BankPaymentExportValues(
            Gross,
             Tax,
             Nett,
             Chapes,
             BankName,
             CustNumber,
             CustAccountName,
             BankSortCode,
             BankRoutingNo,
             BankAddressLine1,
             BankAddressLine2,
             Reference,
             AgencyName,
             AgencyID,
             PayDate,
             PeriodStarts,
             Remittance,
             CurrencyID,
             ContractorName,
             ContractorAddressLine1,
             ContractorAddressLine2,
             ContractorAddressCountry,
             AgencyBankName,
             AgencyBankAddressLine1,
             AgencyBankAddressLine2,
             AgencyBankAddressCountry);

            // With no fields, FieldControls stays null and the panel stays empty.
            if (Values.FieldArray.Count > 0)
            {
                FieldControls = new FieldFormatControl[Values.FieldArray.Count];
                int i = 0;
                // Controls stack downward from (10,10) with a 10-pixel gap; with a height of 25
                // the tops run 10, 45, 80 and so on.
                int top = 10;
                int left = 10;
                int padding = 10;

                foreach (BankPaymentExportValue v in Values.FieldArray)
                {
                    FieldControls[i] = new FieldFormatControl();
                    FieldsPanel.Controls.Add(FieldControls[i]);

                    FieldControls[i].AllowDrop = true;
                    FieldControls[i].FieldLength = 0;
                    FieldControls[i].FieldName = v.FriendlyName;
                    FieldControls[i].FieldKey = v.Name;
                    FieldControls[i].FormatString = v.DefaultFormatString;
                    FieldControls[i].Location = new System.Drawing.Point(left, top);
                    // The index suffix keeps each control's Name unique within the panel.
                    FieldControls[i].Name = "fieldFormatControl" + i.ToString();
                    FieldControls[i].RightAlligned = false;
                    FieldControls[i].Size = new System.Drawing.Size(FieldsPanel.Width - 30, 25);
                    // A single click arms the drag label, a double click appends the field
                    // directly, and mouse moves keep the drag label under the cursor.
                    FieldControls[i].Click += new EventHandler(this.fieldFormatControl_Click);

                    FieldControls[i].MouseMove += new MouseEventHandler(MouseMove_ForDrag);
                    FieldControls[i].MouseDoubleClick += new MouseEventHandler(fieldFormatControl_MouseDoubleClick);

                    FieldControls[i].MouseDown += new MouseEventHandler(fieldFormatControl_MouseDown);
                    FieldControls[i].MouseUp += new MouseEventHandler(MouseUp_ForDrag);

                    top += FieldControls[i].Height + padding;

                    i++;
                }

            }
            
        }

        /// <summary>
        /// Adds each Top offset up the parent chain to get the control's Y position in form client
        /// coordinates, where DragIconLabel lives. Item must be this form or one of its
        /// descendants, because the recursion stops only at the form. For example, a field at Top
        /// 45 inside FieldsPanel at Top 37 gives 82.
        /// </summary>
        private int GetTop(Control Item)
        {
            if (Item == this)
            {
                return 0;
            }
            else
            {
                return Item.Top + GetTop(Item.Parent);
            }
            
        }
        private int GetLeft(Control Item)
        {
            if (Item == this)
            {
                return 0;
            }
            else
            {
                return Item.Left + GetLeft(Item.Parent);
            }
        }

        /// <summary>
        /// Renders EditValue against the sample Values with a new exporter each call, so it
        /// reflects the latest text.
        /// </summary>
        private string GetPreview(string EditValue)
        {
            CustomUserBankPaymentExport export = new CustomUserBankPaymentExport();
            return export.CreatePaymentLine(Values, EditValue);

        }


        /// <summary>
        /// Setting DialogResult closes the modal form; nothing is saved here, and the caller reads
        /// CustomString afterwards.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
      


        /// <summary>
        /// Regenerates the whole preview on every change, including each keystroke.
        /// </summary>
        private void EditTextBox_TextChanged(object sender, EventArgs e)
        {
            PreviewTextBox.Text = GetPreview(EditTextBox.Text);
        }

        private void fieldFormatControl_MouseDown(object sender, MouseEventArgs e)
        {
           
        }
        /// <summary>
        /// The label follows the cursor 10 pixels right and down. e is relative to sender, so the
        /// sender's offset in the form is added. For example, a field at Left 10 in FieldsPanel at
        /// Left 538, with e.X 5, gives 548 + 5 + 10 = 563.
        /// </summary>
        private void MouseMove_ForDrag(object sender, MouseEventArgs e)
        {
            if (DragIconLabel.Visible)
            {
                DragIconLabel.Left = GetLeft(((Control)sender)) + e.X + 10;
                DragIconLabel.Top = GetTop(((Control)sender)) + e.Y + 10; 
            }
        }
        private void MouseUp_ForDrag(object sender, MouseEventArgs e)
        {
           
        }

        /// <summary>
        /// Appends to the end of the text regardless of the caret position.
        /// </summary>
        private void fieldFormatControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditTextBox.Text += ((FieldFormatControl)sender).Output;
        }

        /// <summary>
        /// Inserts the armed field at the caret, replacing any selection; Tag holds the
        /// FieldFormatControl stored by fieldFormatControl_Click.
        /// </summary>
        private void EditTextBox_Click(object sender, EventArgs e)
        {
            if (DragIconLabel.Visible)
            {
                DragIconLabel.Visible = false;
                EditTextBox.SelectedText = ((FieldFormatControl)DragIconLabel.Tag).Output;
            }
        }
        /// <summary>
        /// Arms the floating label for the clicked field and stores the control in Tag for
        /// EditTextBox_Click. BringToFront keeps the label drawn above the panels, and if the cast
        /// fails the label is hidden instead.
        /// </summary>
        private void fieldFormatControl_Click(object sender, EventArgs e)
        {
            try
            {
                DragIconLabel.Visible = true;
                DragIconLabel.Text = ((FieldFormatControl)sender).FieldName;
                DragIconLabel.Tag = sender;
                DragIconLabel.BringToFront();
            }
            catch
            {
                DragIconLabel.Visible = false;
            }
            
        }

        /// <summary>
        /// Prompts for confirmation only when the edit box holds non-blank text.
        /// </summary>
        private void ButtonTemplate_Click(object sender, EventArgs e)
        {

            bool doTemplate = false;

            if (EditTextBox.Text.Trim() == string.Empty)
            {
                doTemplate = true;
            }
            else
            {
                if (UI.ShowQueryDialog(OVERWRITETEMPLATE) == DialogResult.Yes)
                {
                    doTemplate = true;
                }
            }
            
        }

      /// <summary>
      /// A confirmed pick updates the button text and the account's FormatID. The edit text is
      /// replaced by the format's Line only if it is blank or the user agrees; short-circuiting
      /// skips the prompt when it is blank.
      /// </summary>
      private void BankFormatButton_Click(object sender, EventArgs e)
      {
        using (BankFileCustomFormatListForm f = new BankFileCustomFormatListForm())
        {
          if (f.ShowDialog() == DialogResult.OK)
          {
            this.BankFormatButton.Text = f.SelectedName;
            bankAccount.SetFieldValue("FormatID", f.SelectedID);
            if (EditTextBox.Text.Trim() == string.Empty || UI.ShowQueryDialog(OVERWRITETEMPLATE) == DialogResult.Yes)
            {
              this.EditTextBox.Text = f.Line; 
            }
          }
        }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
     protected override void Dispose(bool disposing)
     {
       if (disposing && (components != null))
       {
         components.Dispose();
       }
       base.Dispose(disposing);
     }

      #region Designer
      /// <summary>
       /// Required method for Designer support - do not modify
       /// the contents of this method with the code editor.
       /// </summary>
     private void InitializeComponent()
     {
        this.ExitButton = new Cello.StandardControls.ButtonControl();
        this.OkButton = new Cello.StandardControls.ButtonControl();
        this.EditTextBox = new System.Windows.Forms.TextBox();
        this.DisplayPanel = new System.Windows.Forms.Panel();
        this.PreviewTextBox = new System.Windows.Forms.TextBox();
        this.EditLabel = new System.Windows.Forms.Label();
        this.PreviewLabel = new System.Windows.Forms.Label();
        this.DragIconLabel = new System.Windows.Forms.Label();
        this.FieldsPanel = new System.Windows.Forms.Panel();
        this.fileFormatLabel = new System.Windows.Forms.Label();
        this.BankFormatButton = new StandardControls.ButtonControl();
        this.DisplayPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // ExitButton
        // 
        this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.ExitButton.Location = new System.Drawing.Point(921, 378);
        this.ExitButton.Name = "ExitButton";
        this.ExitButton.Size = new System.Drawing.Size(75, 23);
        this.ExitButton.TabIndex = 0;
        this.ExitButton.Text = "Cancel";
        this.ExitButton.UseVisualStyleBackColor = true;
        this.ExitButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_ForDrag);
        this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
        // 
        // OkButton
        // 
        this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.OkButton.Location = new System.Drawing.Point(840, 378);
        this.OkButton.Name = "OkButton";
        this.OkButton.Size = new System.Drawing.Size(75, 23);
        this.OkButton.TabIndex = 1;
        this.OkButton.Text = "OK";
        this.OkButton.UseVisualStyleBackColor = true;
        this.OkButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_ForDrag);
        this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // EditTextBox
        // 
        this.EditTextBox.AllowDrop = true;
        this.EditTextBox.Dock = System.Windows.Forms.DockStyle.Top;
        this.EditTextBox.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.EditTextBox.Location = new System.Drawing.Point(0, 0);
        this.EditTextBox.Multiline = true;
        this.EditTextBox.Name = "EditTextBox";
        this.EditTextBox.Size = new System.Drawing.Size(472, 196);
        this.EditTextBox.TabIndex = 2;
        this.EditTextBox.TextChanged += new System.EventHandler(this.EditTextBox_TextChanged);
        this.EditTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_ForDrag);
        this.EditTextBox.Click += new System.EventHandler(this.EditTextBox_Click);
        // 
        // DisplayPanel
        // 
        this.DisplayPanel.AllowDrop = true;
        this.DisplayPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.DisplayPanel.Controls.Add(this.PreviewTextBox);
        this.DisplayPanel.Controls.Add(this.EditTextBox);
        this.DisplayPanel.Location = new System.Drawing.Point(57, 12);
        this.DisplayPanel.Name = "DisplayPanel";
        this.DisplayPanel.Size = new System.Drawing.Size(472, 360);
        this.DisplayPanel.TabIndex = 4;
        this.DisplayPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_ForDrag);
        this.DisplayPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUp_ForDrag);
        // 
        // PreviewTextBox
        // 
        this.PreviewTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.PreviewTextBox.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.PreviewTextBox.Location = new System.Drawing.Point(0, 196);
        this.PreviewTextBox.Multiline = true;
        this.PreviewTextBox.Name = "PreviewTextBox";
        this.PreviewTextBox.Size = new System.Drawing.Size(472, 164);
        this.PreviewTextBox.TabIndex = 3;
        this.PreviewTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_ForDrag);
        // 
        // EditLabel
        // 
        this.EditLabel.Location = new System.Drawing.Point(5, 15);
        this.EditLabel.Name = "EditLabel";
        this.EditLabel.Size = new System.Drawing.Size(46, 23);
        this.EditLabel.TabIndex = 5;
        this.EditLabel.Text = "Edit";
        this.EditLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.EditLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_ForDrag);
        // 
        // PreviewLabel
        // 
        this.PreviewLabel.Location = new System.Drawing.Point(2, 211);
        this.PreviewLabel.Name = "PreviewLabel";
        this.PreviewLabel.Size = new System.Drawing.Size(49, 23);
        this.PreviewLabel.TabIndex = 6;
        this.PreviewLabel.Text = "Preview";
        this.PreviewLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.PreviewLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_ForDrag);
        // 
        // DragIconLabel
        // 
        this.DragIconLabel.AutoSize = true;
        this.DragIconLabel.Location = new System.Drawing.Point(762, 383);
        this.DragIconLabel.Name = "DragIconLabel";
        this.DragIconLabel.Size = new System.Drawing.Size(72, 13);
        this.DragIconLabel.TabIndex = 11;
        this.DragIconLabel.Text = "<Field Name>";
        this.DragIconLabel.Visible = false;
        this.DragIconLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_ForDrag);
        // 
        // FieldsPanel
        // 
        this.FieldsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.FieldsPanel.AutoScroll = true;
        this.FieldsPanel.Location = new System.Drawing.Point(538, 37);
        this.FieldsPanel.Name = "FieldsPanel";
        this.FieldsPanel.Size = new System.Drawing.Size(460, 335);
        this.FieldsPanel.TabIndex = 12;
        this.FieldsPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_ForDrag);
        // 
        // fileFormatLabel
        // 
        this.fileFormatLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.fileFormatLabel.BackColor = System.Drawing.Color.Transparent;
        this.fileFormatLabel.Location = new System.Drawing.Point(749, 13);
        this.fileFormatLabel.Name = "fileFormatLabel";
        this.fileFormatLabel.Size = new System.Drawing.Size(108, 13);
        this.fileFormatLabel.TabIndex = 235;
        this.fileFormatLabel.Text = "File Name:";
        this.fileFormatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // BankFormatButton
        // 
        this.BankFormatButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.BankFormatButton.Location = new System.Drawing.Point(863, 8);
        this.BankFormatButton.Name = "BankFormatButton";
        this.BankFormatButton.Size = new System.Drawing.Size(133, 23);
        this.BankFormatButton.TabIndex = 239;
        this.BankFormatButton.Text = "Format";
        this.BankFormatButton.UseVisualStyleBackColor = true;
        this.BankFormatButton.Click += new System.EventHandler(this.BankFormatButton_Click);
        // 
        // BankAccountCustomFormatForm
        // 
        this.AllowDrop = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1008, 413);
        this.ControlBox = false;
        this.Controls.Add(this.BankFormatButton);
        this.Controls.Add(this.FieldsPanel);
        this.Controls.Add(this.DragIconLabel);
        this.Controls.Add(this.PreviewLabel);
        this.Controls.Add(this.EditLabel);
        this.Controls.Add(this.DisplayPanel);
        this.Controls.Add(this.OkButton);
        this.Controls.Add(this.ExitButton);
        this.Controls.Add(this.fileFormatLabel);
        this.Name = "BankAccountCustomFormatForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Custom Format";
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUp_ForDrag);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_ForDrag);
        this.DisplayPanel.ResumeLayout(false);
        this.DisplayPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

      }
      #endregion

    }
}
