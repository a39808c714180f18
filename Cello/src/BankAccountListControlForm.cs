/*
 * Borderless pop-up list of bank accounts used as a dropdown. LoadAccountList adds one
 * BankAccountListItemControl per account not already chosen elsewhere, skipping inactive prepaid
 * cards. It then appends a New entry, or Empty when the list has no rows, and adds a Retained
 * entry unless the retained function is disabled. Clicking an item or any of its labels sets
 * SelectedID and closes the form with OK: -1 for New or Empty, 0 for Retained, otherwise the
 * account ID. The Load handler moves the form to the screen point given to the constructor.
 */
namespace Cello
{
    using System;
    using System.Drawing;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Represents a bank account control
    /// </summary>
    public class BankAccountListControlForm : Cello.StandardControls.FormControl
    {
        private int ItemWidth
        {
            get
            {
                return Width;
            }
        }

        private ArrayList _Items = new ArrayList();
        /// <summary>
        /// Vertical spacing in pixels between stacked items.
        /// </summary>
        private int ItemHeight = 60;
        private BankAccountList _AccountList;
        /// <summary>
        /// Count of inactive prepaid cards skipped so far. AddNewItem subtracts it so later items
        /// close the gap; it is never reset between loads.
        /// </summary>
        private int Inactive = 0;
        private Point StartLocation;



        /// <summary>
        /// Stays -1 when the form closes without an item being clicked.
        /// </summary>
        public int SelectedID = -1;


        public BankAccountListControlForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Start is a screen point applied in the Load handler.
        /// </summary>
        public BankAccountListControlForm(Point Start)
        {
            InitializeComponent();
            this.StartLocation = Start;
        }
        /// <summary>
        /// Loads a list of banks.
        /// </summary>
        /// <param name="AccountList">The BankAccountList to load.</param>
        public void LoadAccountList(BankAccountList AccountList, List<int> SelectedIDs)
        {
            _AccountList = AccountList;

            // i2 is the 1-based line number, i4 counts rows skipped because they are selected
            // elsewhere, and i3 ends as the last row index. For rows A, B, C with B already
            // chosen, A sits at location 0, C at location 1 and New at location 2.
            int i2 = 0;
            int i3 = 0;
            int i4 = 0;
            this.SuspendLayout();
            for (int i = 0; i < _AccountList.Count; i++)
            {
                i2 = i + 1 - i4;
                i3 = i;
                // SelectedIDs must not be null.
                if (!SelectedIDs.Contains(_AccountList.GetFieldAsInt(i, "ID")))
                {
                    if (_AccountList.GetFieldAsString(i, "Category") == "Prepaid Card")
                    {
                        // Runs one query per prepaid card row to read its Active flag.
                        DataObject t = new DataObject();
                        t.AddParameter("@BankAccountID", _AccountList.GetFieldAsInt(i, "ID"));
                        t.Open("PrepaidCard_GetByBankID");
                        if (t.GetFieldAsBool("Active"))
                        {
                            AddNewItem(i2, i, i - i4, "");
                        }
                        else
                        {
                            Inactive++;

                        }
                    }
                    else
                    {
                        AddNewItem(i2, i, i - i4, "");
                    }
                }
                else
                {
                    i4++;
                }
            }

            if (AccountList.Count == 0)
            {
                AddNewItem(1, i3, i3, "Empty");
            }
            else
            {
                AddNewItem(i2 + 1, i3 + 1, i3 + 1 - i4, "New");
            }

            if (Setting.Global.DisableRetainedFunction == false)
            {
                AddNewItem(i2 + 2, i3 + 2, i3 + 2 - i4, "Retained");
            }

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Adds a new item to the display dropdown
        /// </summary>
        public void AddNewItem(int Line, int i, int location, string Type)
        {
            BankAccountListItemControl NewItem = new BankAccountListItemControl();
            NewItem.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // Top is 3 + 60 × (location − Inactive); for example, location 2 with one inactive
            // card gives 63.
            NewItem.Location = new Point(3, 3 + (ItemHeight * (location - Inactive)));
            NewItem.Name = "Item" + Line.ToString();
            NewItem.Size = new Size(ItemWidth, ItemHeight);

            if (Type == "New")
            {
                NewItem.New = true;
            }
            else if (Type == "Empty")
            {
                NewItem.Empty = true;
            }
            else if (Type == "Retained")
            {
                NewItem.LoadAccountList(_AccountList, i, true);
                NewItem.Retained = true;
            }
            else
            {
                NewItem.LoadAccountList(_AccountList, i, false);
            }

            // Clicks on the item's labels are forwarded as clicks on the item itself, which
            // assumes every child is a Label.
            NewItem.Clicked += new EventHandler(Item_Click);

            foreach (Object o in NewItem.Controls)
            {
                ((Label)o).Click += new EventHandler(Label_Click);
            }

            _Items.Add(NewItem);

            this.Controls.Add(NewItem);
        }

        private void Label_Click(object sender, EventArgs e)
        {
            Item_Click(((Control)sender).Parent, e);
        }

        private void Item_Click(object sender, EventArgs e)
        {
            // Uses an exact type match, so only BankAccountListItemControl senders are handled.
            if (sender.GetType() == typeof(BankAccountListItemControl))
            {
                BankAccountListItemControl Item = (BankAccountListItemControl)sender;
                if (Item.New || Item.Empty)
                {
                    SelectedID = -1;
                }
                else if (Item.Retained)
                {
                    SelectedID = 0;
                }
                else
                {
                    SelectedID = Item.ID;
                }
                // Setting DialogResult closes the modal form and returns OK to ShowDialog.
                DialogResult = DialogResult.OK;
            }
        }

        private void BankAccountListControlForm_Load(object sender, EventArgs e)
        {
            // Applied at Load, so any Location set by the caller before ShowDialog is replaced by
            // the constructor's start point.
            this.SetDesktopLocation(this.StartLocation.X, this.StartLocation.Y);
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BankAccountListControlForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(684, 44);
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankAccountListControlForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.BankAccountListControlForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
