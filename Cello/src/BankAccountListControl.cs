/*
 * Shows the currently chosen bank account as a single item and, when clicked, opens a
 * BankAccountListControlForm dropdown under the cursor so another account can be picked.
 * LoadAccountList stores the list and re-applies SelectedID through SelectID. SelectID copies the
 * matching row's default flag, CHAPS flag and value, and category into this control, and for
 * prepaid cards it also fetches the card amount and sets the charge from the charge currency.
 * Setting SelectedID reloads the display and raises AccountChanged. -1 means no selection and 0
 * means the Retained entry.
 */
namespace Cello
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    
    /// <summary>
    /// Represents a bank account control
    /// </summary>
    public class BankAccountListControl : UserControl
    {
        /// <summary>
        /// The one item control that displays the current choice; clicks on it or on any of its
        /// labels open the dropdown.
        /// </summary>
        private BankAccountListItemControl SelectedItemControl ;
     
        private BankAccountList _AccountList;
        /// <summary>
        /// -1 for no selection, 0 for the Retained entry, otherwise a bank account ID.
        /// </summary>
        private int _SelectedID;
        private decimal _BankCharge;
        private bool _Charge;

        private ArrayList _Items = new ArrayList();
        private string _Category = "";

        private int _Amount;

        private bool ShowDropdown;
        private int StartHeight;

        private int ItemHeight
        {
            get
            {
                return Height - 6;
            }
        }
        private int ItemWidth
        {
            get
            {
                return Width - 6;
            }
        }

        /// <summary>
        /// Last pointer position over SelectedItemControl, recorded so the dropdown can be lined up
        /// with this control's edges.
        /// </summary>
        private Point MouseLocation = new Point(0, 0);

        public event EventHandler AccountChanged;

        /// <summary>
        /// Gets or sets the currency ID used for the prepaid card charge
        /// </summary>
        public int ChargeCurrencyID { get; set; }

        /// <summary>
        /// Gets or sets the Selected ID
        /// </summary>
        public int SelectedID
        {
            // Re-runs selection against the stored list, then raises AccountChanged even when the
            // value is unchanged.
            get
            {
                return _SelectedID;
            }
            set
            {
                _SelectedID = value;
                if (_AccountList != null)
                {
                    LoadAccountList(_AccountList, this.ChargeCurrencyID);
                }
                if (AccountChanged != null)
                {
                    AccountChanged.Invoke(this, EventArgs.Empty);

                }
            }
        }

        /// <summary>
        /// Gets the Other Selected IDs
        /// </summary>
        public List<int> OtherSelectedIDs
        {
            get
            {
                // The parent must be a ContractorPaymentLineControl, otherwise the cast throws.
                return ((ContractorPaymentLineControl)this.Parent).OtherSelectedIDs;
            }
        }

        /// <summary>
        /// Gets or sets the bank charge
        /// </summary>
        public decimal BankCharge
        {
            get
            {
                return _BankCharge;
            }
            set
            {
                _BankCharge = value;
            }
        }

        /// <summary>
        /// Gets or sets the category
        /// </summary>
        public string Category
        {
            get
            {
                return _Category;
            }
            set
            {
                _Category = value;
            }
        }


        /// <summary>
        /// Gets a value indicating whether the selected account is a prepaid card
        /// </summary>
        public bool IsPrepaidCard
        {
            get
            {
                // Exact, case-sensitive comparison with the Category column.
                return (this.Category == "Prepaid Card");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether there will be a switch charge
        /// </summary>
        public bool Charge
        {
            get
            {
                return _Charge;
            }
            set
            {
                _Charge = value;
            }
        }

        /// <summary>
        /// Gets or sets the Amount forthe prepaid card
        /// </summary>
        public int Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                _Amount = value;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether an item has been selected.
        /// </summary>
        public bool ItemSelected
        {
            // When the retained function is disabled, 0 (Retained) is not a valid choice;
            // otherwise only -1 counts as nothing selected.
            get
            {
                if (Setting.Global.DisableRetainedFunction)
                {
                    return _SelectedID != -1 && _SelectedID != 0;
                }
                else
                {
                    return (_SelectedID != -1);
                }
            }
        }



        public BankAccountListControl()
        {
            InitializeComponent();
            Initialize();
        }
        
        /// <summary>
        /// Shows or hides the dropdown area.
        /// </summary>
        public void Grow()
        {
            // Toggles between the saved height and that height plus 200 pixels.
            if (ShowDropdown == false)
            {
                StartHeight = Height;
                Height = Height + 200;
                ShowDropdown = true;
            }
            else
            {
                Height = StartHeight;
                ShowDropdown = false;
            }
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        private void Initialize()
        {
            // Assumes every child of SelectedItemControl is a Label; any other child type throws
            // here.
            foreach (object o in SelectedItemControl.Controls)
            {
                ((Label)o).Click += new EventHandler(BankAccountListControl_Click);
            }
        }

        private void BankAccountListControl_Click(object sender, EventArgs e)
        {
            // The point is the screen position of this control's lower-left corner. For example, a
            // cursor at (500,300), a mouse position of (40,20) and a Height of 49 give (460,329).
            using (BankAccountListControlForm f = new BankAccountListControlForm(new System.Drawing.Point(
                    Cursor.Position.X - this.MouseLocation.X,
                    Cursor.Position.Y + this.Height - this.MouseLocation.Y)))
            {
                f.Width = this.Width;
                // Passes the IDs chosen on other lines so the dropdown leaves those accounts out.
                f.LoadAccountList(_AccountList, this.OtherSelectedIDs);
                // The form's Load handler moves it to the start point afterwards, so this location
                // is overridden.
                f.Location = new Point(0, 0);
                f.ShowDialog(this);
                // If no item was clicked, the form's SelectedID is still -1, which clears the
                // selection here.
                this.SelectedID = f.SelectedID;
            }
        }

        /// <summary>
        /// Selects The supplied account ID
        /// </summary>
        /// <param name="NewID">ID to select</param>
        /// <returns>A true/false value for whether the ID could be selected</returns>
        public bool SelectID(int NewID)
        {
            bool ReturnValue = false;

            // Stored before the search, so an ID with no matching row is still kept as the
            // selected value.
            _SelectedID = NewID;

            // A matching row ends the loop. When NewID is 0 and no row has ID 0, each row is
            // loaded in turn in retained mode, so the last row is the one displayed. An empty list
            // returns false.
            for (int i = 0; i < _AccountList.Count; i++)
            {
                if (_AccountList.GetFieldAsInt(i, "ID") == NewID)
                {
                    SelectedItemControl.LoadAccountList(_AccountList, i, false);
                    SelectedItemControl.HasItem = true;
                    ReturnValue = true;
                    this.SelectedItemControl.Default = _AccountList.GetFieldAsBool(i, "UseAsDefaultAccount");
                    this.Charge = _AccountList.GetFieldAsBool(i, "CHAPSPayment");
                    this.BankCharge = _AccountList.GetFieldAsDecimal(i, "CHAPSValue");
                    this.Category = _AccountList.GetFieldAsString(i, "Category");
                    // For prepaid cards the CHAPSValue is replaced: by the currency's prepaid
                    // charge when CHAPSPayment is set, otherwise by zero.
                    if (this.Category == "Prepaid Card")
                    {
                        DataObject o = new DataObject();

                        o.AddParameter("@BankAccountID", NewID);
                        o.Open("PrepaidCard_GetByBankID");

                        this.Amount = o.GetFieldAsInt("Amount");
                        {
                            if (this.Charge)
                            {
                                this.BankCharge = Helper.GetCurrencyPrepaidCardCharge(this.ChargeCurrencyID);
                            }
                            else
                            {
                                this.BankCharge = 0.0M;
                            }
                        }

                    }
                    break;
                }
                else if (NewID == 0)
                {
                    SelectedItemControl.LoadAccountList(_AccountList, i, true);
                    SelectedItemControl.HasItem = true;
                    ReturnValue = true;
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Loads a list of banks.
        /// </summary>
        /// <param name="AccountList">The BankAccountList to load.</param>
        /// <param name="ChargeCurrencyID">The currency ID used for the prepaid card charge.</param>
        public void LoadAccountList(BankAccountList AccountList, int ChargeCurrencyID)
        {
            _AccountList = AccountList;
            this.ChargeCurrencyID = ChargeCurrencyID;
            // A false result leaves the item control showing no account.
            if (SelectID(SelectedID) == false)
            {
                SelectedItemControl.HasItem = false;
            }
            return;
        }

        /// <summary>
        /// Records where the pointer is within the item for positioning the dropdown in the click
        /// handler.
        /// </summary>
        private void SelectedItemControl_MouseMove(object sender, MouseEventArgs e)
        {
            this.MouseLocation = e.Location;
        }

        #region Component Desiger generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SelectedItemControl = new Cello.BankAccountListItemControl();
           
            this.SuspendLayout();
           
            // 
            // SelectedItemControl
            // 
            this.SelectedItemControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.SelectedItemControl.BackColor = System.Drawing.Color.White;
            this.SelectedItemControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SelectedItemControl.HasItem = true;
            this.SelectedItemControl.Location = new System.Drawing.Point(0, 0);
            this.SelectedItemControl.Name = "SelectedItemControl";
            this.SelectedItemControl.New = false;
            this.SelectedItemControl.Retained = false;
            this.SelectedItemControl.Size = new System.Drawing.Size(713, 46);
            this.SelectedItemControl.TabIndex = 0;
            this.SelectedItemControl.Click += new System.EventHandler(this.BankAccountListControl_Click);
            this.SelectedItemControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelectedItemControl_MouseMove);
           
            // 
            // BankAccountListControl
            // 
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.SelectedItemControl);

            this.Name = "BankAccountListControl";
            this.Size = new System.Drawing.Size(716, 49);
            this.Click += new System.EventHandler(this.BankAccountListControl_Click);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
