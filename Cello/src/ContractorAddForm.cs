/*
 * Collects a new contractor's surname, forenames and, when an accounts link exists, an accounts
 * database link, then creates the contractor and opens its detail form. The constructor binds the
 * combo only when AccountsDatabaseLinkListFactory reports a link and the list has rows; otherwise
 * the link ID is -1. Save writes a Contractor built with ID -1, records the ID it receives and
 * sets DialogResult to OK. It then shows ContractorDetailForm for that ID with the CIS message
 * list passed into this form. Errors are logged, not shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrimeTro;


namespace Cello
{
    /// <summary>
    /// This form is used when you add a new Contractor.
    /// It prompts the user for the base details, and then opens the detail 
    /// Contractor to fill in more details about the contractor
    /// </summary>
    public class ContractorAddForm : StandardControls.FormControl
    {
        #region Properties

        /// <summary>
        /// Kept only so that it can be handed to the detail form opened after the contractor is
        /// saved.
        /// </summary>
        private CISMessageList CISList;

        /// <summary>
        /// Stays -1 until Save has stored a contractor, after which it holds that contractor's ID.
        /// </summary>
        private int _IDOfContractor = -1;
        /// <summary>
        /// Get/Sets the ID number of the newly created contractor
        /// </summary>
        public int IDOfContractor
        {
            get{return this._IDOfContractor;}
            set{this._IDOfContractor = value;}
        }

        private int _AccountsDatabaseLinkID = -1;
        /// <summary>
        /// Gets the ID number of the Accounts Database Link chosen by the user.
        /// </summary>
        public int AccountsDatabaseLinkID
        {
            // The value is worked out again on each read from the combo's current selection,
            // overwriting the stored field. For example, a SelectedValue of 7 becomes "7" and
            // parses to 7, while a null or non-numeric value gives -1.
            get 
            {
                if (AccountsDatabaseLinkListFactory.HasAccountsLink)
                {
                    int accountsDatabaseLinkID = -1;

                    if (AccountsDatabaseLinkComboControl.SelectedValue != null)
                    {
                        if(int.TryParse(AccountsDatabaseLinkComboControl.SelectedValue.ToString(), out accountsDatabaseLinkID))
						{
							// Success parsing, set ID
							this.AccountsDatabaseLinkID = accountsDatabaseLinkID;
						}
						else
						{
							this.AccountsDatabaseLinkID = -1;
						}
                    }
                    else
                    {
                        this.AccountsDatabaseLinkID = -1;
                    }
                }
                else
                {
                    // With no accounts link the combo is hidden, so its selection is ignored and
                    // -1 is returned.
                    this._AccountsDatabaseLinkID =-1;
                }
                    
                return this._AccountsDatabaseLinkID; }
            
            set { this._AccountsDatabaseLinkID = value; }
        }

        #endregion

        #region Designer support

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        //Note: these are mainly user controls because they have a bit
        //validation built in (so you no longer need to call validation)
        private StandardControls.TextControl SurnameTextControl;
        private StandardControls.TextControl ForenamesTextControl;
        private StandardControls.ComboControl AccountsDatabaseLinkComboControl;
        private StandardControls.ButtonControl AddButtonControl;
        private StandardControls.ButtonControl CancelButtonControl;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SurnameTextControl = new StandardControls.TextControl();
            this.ForenamesTextControl = new StandardControls.TextControl();
            this.AccountsDatabaseLinkComboControl = new StandardControls.ComboControl();
            this.AddButtonControl = new StandardControls.ButtonControl();
            this.CancelButtonControl = new StandardControls.ButtonControl();
            this.SuspendLayout();
            // 
            // SurnameTextControl
            // 
            this.SurnameTextControl.BackColor = System.Drawing.Color.Transparent;
            this.SurnameTextControl.Binding = "";
            this.SurnameTextControl.ErrorMessage = "Surname cannot be blank.";
            this.SurnameTextControl.Label = "Surname";
            this.SurnameTextControl.Location = new System.Drawing.Point(12, 12);
            this.SurnameTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.SurnameTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.SurnameTextControl.Name = "SurnameTextControl";
            this.SurnameTextControl.Size = new System.Drawing.Size(256, 45);
            this.SurnameTextControl.TabIndex = 11;
            // 
            // ForenamesTextControl
            // 
            this.ForenamesTextControl.BackColor = System.Drawing.Color.Transparent;
            this.ForenamesTextControl.Binding = "";
            this.ForenamesTextControl.ErrorMessage = "Forenames cannot be blank.";
            this.ForenamesTextControl.Label = "Forenames";
            this.ForenamesTextControl.Location = new System.Drawing.Point(12, 63);
            this.ForenamesTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.ForenamesTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.ForenamesTextControl.Name = "ForenamesTextControl";
            this.ForenamesTextControl.Size = new System.Drawing.Size(256, 45);
            this.ForenamesTextControl.TabIndex = 12;
            // 
            // AccountsDatabaseLinkComboControl
            // 
            this.AccountsDatabaseLinkComboControl.BackColor = System.Drawing.Color.Transparent;
            this.AccountsDatabaseLinkComboControl.Binding = "";
            this.AccountsDatabaseLinkComboControl.Label = "Accounts Database Link";
            this.AccountsDatabaseLinkComboControl.Location = new System.Drawing.Point(12, 114);
            this.AccountsDatabaseLinkComboControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.AccountsDatabaseLinkComboControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.AccountsDatabaseLinkComboControl.Name = "AccountsDatabaseLinkComboControl";
            this.AccountsDatabaseLinkComboControl.SelectedValue = null;
            this.AccountsDatabaseLinkComboControl.Size = new System.Drawing.Size(256, 45);
            this.AccountsDatabaseLinkComboControl.TabIndex = 13;
            // 
            // AddButtonControl
            // 
            this.AddButtonControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); ;
            this.AddButtonControl.Location = new System.Drawing.Point(68, 166);
            this.AddButtonControl.Name = "AddButtonControl";
            this.AddButtonControl.Size = new System.Drawing.Size(97, 29);
            this.AddButtonControl.TabIndex = 14;
            this.AddButtonControl.Text = "Create";
            this.AddButtonControl.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // CancelButtonControl
            // 
            this.CancelButtonControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); ;
            this.CancelButtonControl.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButtonControl.Location = new System.Drawing.Point(171, 166);
            this.CancelButtonControl.Name = "CancelButtonControl";
            this.CancelButtonControl.Size = new System.Drawing.Size(97, 29);
            this.CancelButtonControl.TabIndex = 15;
            this.CancelButtonControl.Text = "Cancel";
            // 
            // ContractorAddForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 207);
            this.Controls.Add(this.CancelButtonControl);
            this.Controls.Add(this.AddButtonControl);
            this.Controls.Add(this.AccountsDatabaseLinkComboControl);
            this.Controls.Add(this.ForenamesTextControl);
            this.Controls.Add(this.SurnameTextControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContractorAddForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ContractorAddForm";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Construction and Finalisation

        public ContractorAddForm(CISMessageList CISMessages)
        {
            this.CISList = CISMessages;

            // The controls must exist before the combo can be bound and the colours applied, so
            // InitializeComponent runs first.
            InitializeComponent();

            this.BindListOfLinkedAccountsDatabases();

            this.Text = "Add " + Setting.Global.ContractorNameSingular;

            Setting.Global.ChangeColours(this);
        }


        private void BindListOfLinkedAccountsDatabases()
        {
            //Determines if the form accounts database link combo (selection of linked accounts database for this contractor) should be shown.
            if (AccountsDatabaseLinkListFactory.HasAccountsLink)
            {
                //If the form accounts database link combo is to be shown then load a list of available
                AccountsDatabaseLinkList accountsDatabaseLinkList = AccountsDatabaseLinkListFactory.GetClass();

                // With an empty list the combo stays visible but unbound, so SelectedValue stays
                // null and the getter yields -1.
                if (accountsDatabaseLinkList.Count > 0)
                {
                    this.AccountsDatabaseLinkComboControl.DataSource = accountsDatabaseLinkList.DataSet;
                    this.AccountsDatabaseLinkComboControl.DisplayMember = accountsDatabaseLinkList.GetDataBindingName("DatabaseName");
                    this.AccountsDatabaseLinkComboControl.ValueMember = accountsDatabaseLinkList.GetDataBindingName("ID");
                }
                else
                {
                    AccountsDatabaseLinkID = -1;
                }
            }
            else
            {
                this.AccountsDatabaseLinkComboControl.Visible = false;
                AccountsDatabaseLinkID = -1;
            }
        }

        #endregion

        #region Methods

        private bool Validate()
        {
            return true;
        }

        private void Save()
        {
            if (! Validate())
            {
                return;
            }

            try
            {
                StringList details = new StringList();

                Contractor contractor = new Contractor(-1);
                contractor.SetFieldValue("Surname", this.SurnameTextControl.Text);
                contractor.SetFieldValue("Forenames", this.ForenamesTextControl.Text);
                // This reads the getter, so the value saved is whatever the combo shows at the
                // moment of saving.
                contractor.SetFieldValue("AccountsDatabaseLinkID", this.AccountsDatabaseLinkID);
                // The Contractor is created with ID -1; its ID is read only after this call, which
                // is expected to assign it.
                contractor.Save(ref details);

                int newContractorID = contractor.ID;
                this.IDOfContractor = newContractorID;

                // DialogResult is set before the detail form opens, so this form closes with OK
                // once the detail form is dismissed and the click handler returns, whatever the
                // detail form's result.
                this.DialogResult = DialogResult.OK;

                using(ContractorDetailForm detailForm = new ContractorDetailForm(newContractorID, this.CISList, false))
                {
                    detailForm.ShowDialog();
                }
            }
            catch (Exception e)
            {
                // If saving throws before DialogResult is set, this form stays open and the user
                // is not told.
                Log.AddException(e);
            }
        }

        #endregion

        #region Callbacks

        private void AddButton_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        #endregion
    }
}
