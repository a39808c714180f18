/*
 * Shows one row of a bank-account picker: a bank account, a prepaid card, a retained-amount row, a
 * 'none' row or an empty row, filled from a BankAccountList. LoadAccountList stores the list and
 * index, resets the labels to their designer positions, fills the caption and value texts, then
 * realigns them so each value follows its caption and later columns move right when a value
 * overlaps. New, Empty and Retained all go through HasItem, which toggles which labels are
 * visible. Clicks on the control surface or its six caption labels are re-raised as the Clicked
 * event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Cello
{
    public partial class BankAccountListItemControl : UserControl
    {
        #region Private fields
        /// <summary>
        /// Source list, set only by LoadAccountList; ID reads from it, so ID needs LoadAccountList
        /// to have run first.
        /// </summary>
        private BankAccountList _AccountList;
        private int ItemNumber;
        /// <summary>
        /// TextLabels and ValueLabels are parallel: index i pairs a caption with its value. Indexes
        /// 0 to 2 are the top row (number, name, category) and 3 to 5 the bottom row (IBAN, bank
        /// name, branch); AllignAllLabels depends on this order.
        /// </summary>
        List<Label> TextLabels;
        List<Label> ValueLabels;
        /// <summary>
        /// TextLabels followed by ValueLabels, 12 entries; XCoords and YCoords hold designer
        /// coordinates at the same indexes.
        /// </summary>
        List<Label> AllLabels = new List<Label>();
        List<Int32> XCoords = new List<Int32>();
        List<Int32> YCoords = new List<Int32>();
        private bool _New = false;
        private bool _Empty = false;
        private bool _HasItem = true;
        private bool _Default = false;
        private bool _Retained = false;
        #endregion

        /// <summary>
        /// CreateControlLists needs the labels InitializeComponent creates, and GetInitialPositions
        /// needs AllLabels filled, so the three calls must stay in this order.
        /// </summary>
        public BankAccountListItemControl()
        {
            InitializeComponent();
            CreateControlLists();
            GetInitialPositions();
        }

        #region Public properties
        /// <summary>
        /// Gets the ID of the bank account (-1 if the control is representing 'none selected').
        /// </summary>
        public int ID
        {
            get
            {
                // A -1 ID hides the Default marker; the field is then read again for the return
                // value.
                if (_AccountList.GetFieldAsInt(ItemNumber, "ID") == -1)
                {
                    DefaultLabel.Visible = false;
                }
                return _AccountList.GetFieldAsInt(ItemNumber, "ID");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the control represents a bank account.
        /// </summary>
        public bool HasItem
        {
            get { return _HasItem; }
            // False gives a white bordered row; true does not restore any colour. DefaultLabel
            // becomes visible whenever HasItem is true, whatever Default holds, so set Default
            // after HasItem. NoneSelectLabel always shows the opposite of the other labels.
            set
            {
                _HasItem = value;
                if (!_HasItem)
                {
                    this.BackColor = Color.White;
                    this.BorderStyle = BorderStyle.FixedSingle;
                }
                AccountNumberLabel.Visible = _HasItem;
                AccountNameLabel.Visible = _HasItem;
                AccountIBANLabel.Visible = _HasItem;
                CategoryLabel.Visible = _HasItem;
                BankNameLabel.Visible = _HasItem;
                BankBranchLabel.Visible = _HasItem;

                AccountNumberValueLabel.Visible = _HasItem;
                AccountNameValueLabel.Visible = _HasItem;
                AccountIBANValueLabel.Visible = _HasItem;
                CategoryValueLabel.Visible = _HasItem;
                BankNameValueLabel.Visible = _HasItem;
                BankBranchValueLabel.Visible = _HasItem;
                BankCurrencyValueLabel.Visible = _HasItem;
                DefaultLabel.Visible = _HasItem;

                NoneSelectLabel.Visible = !HasItem;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the control is the 'none selected' option.
        /// </summary>
        public bool New
        {
            get { return _New; }
            // New is the inverse of HasItem; the background turns white for both true and false.
            set
            {
                _New = value;
                HasItem = !_New;
                this.BackColor = Color.White;

                if (_New)
                {
                    NoneSelectLabel.Text = "None";
                }
                else
                {
                    NoneSelectLabel.Text = "Select bank account/prepaid card.";
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the control is an empty option (representing that no bank accounts are available).
        /// </summary>
        public bool Empty
        {
            get { return _Empty; }
            // Empty is the inverse of HasItem; the background turns red for both true and false.
            set
            {
                _Empty = value;
                HasItem = !_Empty;
                this.BackColor = Color.Red;

                if (_Empty)
                {
                    NoneSelectLabel.Text = "No valid bank accounts available";
                }
                else
                {
                    NoneSelectLabel.Text = "Select bank account/prepaid card.";
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the control represents the default bank account.
        /// </summary>
        public bool Default
        {
            get { return _Default; }
            set
            {
                _Default = value;
                if (_Default)
                {
                    DefaultLabel.Visible = true;
                }
                else
                {
                    DefaultLabel.Visible = false;
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the control represents the 'retained amount' option, or if it's just an empty space option.
        /// </summary>
        public bool Retained
        {
            get { return _Retained; }
            // Unlike New and Empty, Retained maps directly onto HasItem: true shows the labels.
            set
            {
                _Retained = value;
                HasItem = _Retained;
            }
        }
        #endregion

        #region Control position lists
        private void CreateControlLists()
        {
            TextLabels = new List<Label>() { this.AccountNumberLabel, this.AccountNameLabel, this.CategoryLabel, this.AccountIBANLabel, this.BankNameLabel, this.BankBranchLabel };
            ValueLabels = new List<Label>() { this.AccountNumberValueLabel, this.AccountNameValueLabel, this.CategoryValueLabel, this.AccountIBANValueLabel, this.BankNameValueLabel, this.BankBranchValueLabel };

            foreach (Label l in TextLabels)
            {
                AllLabels.Add(l);
            }
            foreach (Label l in ValueLabels)
            {
                AllLabels.Add(l);
            }
        }
        private void GetInitialPositions()
        {
            foreach (Label l in AllLabels)
            {
                XCoords.Add(l.Location.X);
                YCoords.Add(l.Location.Y);
            }
        }
        /// <summary>
        /// Restores the designer positions so each load starts from the same layout; without it,
        /// column shifts from an earlier load would carry over. The Default and currency labels are
        /// then pinned 3 pixels from the right edge, e.g. width 678 and label width 41 gives X 634.
        /// </summary>
        private void SetInitialPositions()
        {
            for (int i = 0; i < AllLabels.Count; i++)
            {
                AllLabels[i].Location = new Point(XCoords[i], YCoords[i]);
            }
            this.DefaultLabel.Location = new Point(this.Width - (this.DefaultLabel.Width + 3), this.DefaultLabel.Location.Y);
            this.BankCurrencyValueLabel.Location = new Point(this.Width - (this.BankCurrencyValueLabel.Width + 3), this.BankCurrencyValueLabel.Location.Y);
        }
        /// <summary>
        /// First pass: each value is placed after its caption, then checked against the next
        /// caption in its row. A top-row value (i 0 or 1) pushes captions i+1 and i+4, and a
        /// bottom-row value (i 3 or 4) pushes captions i+1 and i-2, so both rows of a column move
        /// together. Example: number caption at X 3, width 90, puts its value at 96; a value 200
        /// wide ends at 296, past the name caption at 231, so the name and bank-name captions move
        /// to 311. The last column (i 2 and 5) has nothing to its right.
        /// </summary>
        private void AllignAllLabels()
        {
            for (int i = 0; i < 6; i++)
            {
                AllignSameLabels(TextLabels[i], ValueLabels[i]);

                if (i == 2 || i == 5)
                {
                    continue;
                }
                else if (i < 3)
                {
                    AllignDifferentLabels(ValueLabels[i], TextLabels[i + 1], TextLabels[i + 4]);
                }
                else
                {
                    AllignDifferentLabels(ValueLabels[i], TextLabels[i + 1], TextLabels[i - 2]);
                }
            }
            // Second pass, because a bottom-row value can move a top-row caption after that
            // caption's value was already placed.
            for (int i = 0; i < 6; i++)
            {
                AllignSameLabels(TextLabels[i], ValueLabels[i]);
            }
            AdjustDefaulLabel();
        }
        private void AllignSameLabels(Label label1, Label label2)
        {
            // Value sits 3 pixels after the caption on the same Y.
            label2.Location = new Point(label1.Location.X + label1.Width + 3, label1.Location.Y);
        }
        private void AllignDifferentLabels(Label valuelabel1, Label textlabel1, Label textlabel2)
        {
            // Captions only ever move right, with a 15 pixel gap, and both get the same X so the
            // column stays lined up.
            if (valuelabel1.Location.X + valuelabel1.Width > textlabel1.Location.X)
            {
                textlabel1.Location = new Point(valuelabel1.Location.X + valuelabel1.Width + 15, textlabel1.Location.Y);
                textlabel2.Location = new Point(valuelabel1.Location.X + valuelabel1.Width + 15, textlabel2.Location.Y);
            }
        }
        private void AdjustDefaulLabel()
        {
            if (this.CategoryValueLabel.Location.X + this.CategoryValueLabel.Width >= DefaultLabel.Location.X)
            {
                this.DefaultLabel.Location = new Point(this.CategoryValueLabel.Location.X + this.CategoryValueLabel.Width + 15, this.DefaultLabel.Location.Y);
            }
            // Pins both right-side labels 5 pixels from the control's right edge, e.g. width 678
            // and label width 41 gives X 632.
            this.DefaultLabel.Location = new Point(this.Width - (this.DefaultLabel.Width + 5), this.DefaultLabel.Location.Y);
            this.BankCurrencyValueLabel.Location = new Point(this.Width - (this.BankCurrencyValueLabel.Width + 5), this.BankCurrencyValueLabel.Location.Y);
        }
        #endregion

        /// <summary>
        /// Loads information from a bank account list into the control.
        /// </summary>
        /// <param name="AccountList">The bank account list to load from.</param>
        /// <param name="Item">The index of the item to retrieve bank account information from.</param>
        public void LoadAccountList(BankAccountList AccountList, int Item, bool Retained)
        {
            // The Retained parameter does not change the Retained property or HasItem; it only
            // picks the retained layout below.
            _AccountList = AccountList;
            ItemNumber = Item;
            // Positions are reset before the texts change, because AllignAllLabels measures from
            // the current locations.
            SetInitialPositions();

            if (Retained)
            {
                DefaultLabel.Visible = false;
            }

            if (!Retained)
            {
                // Exact string comparison: any other category, including an empty one, is shown as
                // a bank account.
                if (_AccountList.GetFieldAsString(Item, "Category") != "Prepaid Card")
                {
                    this.BackColor = Color.LightGreen;
                    this.BorderStyle = BorderStyle.FixedSingle;

                    AccountNumberLabel.Text = "Account Number:";
                    AccountNumberValueLabel.Text = _AccountList.GetFieldAsString(Item, "Number");
                    AccountNameLabel.Text = "Account Name:";
                    AccountNameValueLabel.Text = AccountList.GetFieldAsString(Item, "Name");
                    CategoryLabel.Text = "Category:";
                    CategoryValueLabel.Text = _AccountList.GetFieldAsString(Item, "Category");
                    AccountIBANLabel.Text = "Account IBAN:";
                    AccountIBANValueLabel.Text = _AccountList.GetFieldAsString(Item, "IBAN");
                    BankNameLabel.Text = "Bank Name:";
                    BankNameValueLabel.Text = _AccountList.GetFieldAsString(Item, "BankName");
                    BankBranchLabel.Text = "Bank Branch:";
                    BankBranchValueLabel.Text = _AccountList.GetFieldAsString(Item, "BankBranch");
                    BankCurrencyValueLabel.Text = _AccountList.GetFieldAsString(Item, "CurrencySymbol");
                    DefaultLabel.Text = "Default";
                    // Taken from the list field rather than the Default property, so _Default is
                    // not updated here.
                    DefaultLabel.Visible = _AccountList.GetFieldAsBool(Item, "UseAsDefaultAccount");
                }
                else
                {
                    this.BackColor = Color.LightSkyBlue;
                    this.BorderStyle = BorderStyle.FixedSingle;

                    AccountNumberLabel.Text = "Card Number:";
                    AccountNumberValueLabel.Text = _AccountList.GetFieldAsString(Item, "Number");
                    AccountNameLabel.Text = "Card Name:";
                    AccountNameValueLabel.Text = _AccountList.GetFieldAsString(Item, "Name");
                    CategoryLabel.Text = "Category:";
                    CategoryValueLabel.Text = _AccountList.GetFieldAsString(Item, "Category");
                    // Bank fields are blanked so the auto-sized labels collapse and do not push
                    // other columns during alignment.
                    AccountIBANLabel.Text = "";
                    AccountIBANValueLabel.Text = "";
                    BankNameLabel.Text = "";
                    BankNameValueLabel.Text = "";
                    BankBranchLabel.Text = "";
                    BankBranchValueLabel.Text = "";
                    BankCurrencyValueLabel.Text = _AccountList.GetFieldAsString(Item, "CurrencySymbol");
                    DefaultLabel.Visible = false;
                }

                this.AllignAllLabels();
            }
            else
            {
                this.AddRetained();
            }
        }

        /// <summary>
        /// Clears every text except the first caption and hides the Default marker, then realigns
        /// so the emptied labels take up no space. Label visibility is not changed here.
        /// </summary>
        public void AddRetained()
        {
            this.BackColor = Color.Tomato;
            this.BorderStyle = BorderStyle.FixedSingle;

            AccountNumberLabel.Text = "Retain Amount";
            AccountNameLabel.Text = "";
            CategoryLabel.Text = "";
            AccountIBANLabel.Text = "";
            BankNameLabel.Text = "";
            BankBranchLabel.Text = "";

            AccountNumberValueLabel.Text = "";
            AccountNameValueLabel.Text = "";
            CategoryValueLabel.Text = "";
            AccountIBANValueLabel.Text = "";
            BankNameValueLabel.Text = "";
            BankBranchValueLabel.Text = "";
            BankCurrencyValueLabel.Text = "";
           
            DefaultLabel.Visible = false;
            
            AllignAllLabels();
        }
        #region Customized events
        public event EventHandler Clicked;
        /// <summary>
        /// Without subscribers this does nothing; otherwise the control itself is passed as sender.
        /// </summary>
        private void RaseClick()
        {
            if (Clicked != null)
            {
                Clicked(this, EventArgs.Empty);
            }
        }
        #endregion
        /// <summary>
        /// Shared handler for the control and its six caption labels; value labels and
        /// NoneSelectLabel are not wired to it.
        /// </summary>
        private void General_Click(object sender, EventArgs e)
        {
            RaseClick();
        }
    }
}
