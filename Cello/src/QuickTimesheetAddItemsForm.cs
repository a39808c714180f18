/*
 * Shows a dialog where the user picks a batch and then moves contractors between an available list
 * and a selected list; SelectedIDs and BatchID expose the outcome. The constructor stores the
 * filter values and fills the batch combo box, and its first selection runs RefreshContractorList,
 * which queries the agency and binds both list boxes to two ArrayLists. Each move method edits
 * those ArrayLists, then RefreshLists rebinds them and sets the button states, and ToggleButtons
 * narrows the single-item buttons to the rows currently highlighted.
 */
using Cello.StandardControls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Moves contractors between the available list and the selected list for a quick timesheet. OK
    /// is enabled only while at least one contractor is selected.
    /// </summary>
    public class QuickTimesheetAddItemsForm : FormControl
    {
        #region variables

        /// <summary>
        /// Filter values passed to GetQuickTimesheetIDs on every refresh; the constructor
        /// overwrites the defaults before any query runs.
        /// </summary>
        private Agency agency;
        private decimal currencyRate;
        private DateTime timesheetDate = DateTime.Now;
        private int currencyID = -1;
        private int payrollID = -1;
        /// <summary>
        /// Backing lists for the two list boxes, contractors for the available side and selected
        /// for the chosen side; an item moves by being added to one list and removed from the
        /// other.
        /// </summary>
        private ArrayList contractors = new ArrayList();
        private ArrayList selected = new ArrayList();

        /// <summary>
        /// Comma-joined values of the selected list in display order. For example, IDs 12, 40 and 7
        /// give "12,40,7", and an empty list gives "".
        /// </summary>
        public string SelectedIDs
        {
            get
            {
                string s = "";
                for (int i = 0; i < SelectedListBox.Items.Count;i++)
                {
                    s += ((ComboObject)SelectedListBox.Items[i]).Value;
                    // The comma is skipped after the last item, so a single ID 12 gives "12" with
                    // no trailing separator.
                    if (i != SelectedListBox.Items.Count - 1) s += ",";
                }
                return s;
            }
        }

        /// <summary>
        /// The "New Batch..." entry does not parse as an int, so it yields -1. Existing batches are
        /// stored as ints, whose ToString parses back.
        /// </summary>
        public int BatchID
        {
            get
            {
                int i = -1;
                // SelectedItem is either the "New Batch..." string or a boxed int added by
                // Initialize.
                if (int.TryParse(BatchComboBox.SelectedItem.ToString(), out i))
                {
                    return i;
                }

                return -1;
            }
        }

        #endregion
        #region controls

        private System.ComponentModel.IContainer components = null;
        private ListBox ContractorListBox;
        private ListBox SelectedListBox;
        private ButtonControl AddSelectedButton;
        private ButtonControl AddAllButton;
        private ButtonControl RemoveAllButton;
        private ButtonControl RemoveSelectedButton;
        private ButtonControl OKButton;
        private ButtonControl ExitButton;
        private ComboBox BatchComboBox;
        private Label label1;

        #endregion

        /// <summary>
        /// BatchIDs are added after the "New Batch..." entry, so index 0 always stands for a new
        /// batch.
        /// </summary>
        public QuickTimesheetAddItemsForm(Agency _Agency, DateTime TimesheetDate, int CurrencyID, decimal CurrencyRate, int PayrollID, List<int> BatchIDs)
        {
            InitializeComponent();

            agency = _Agency;
            timesheetDate = TimesheetDate;
            currencyID = CurrencyID;
            currencyRate = CurrencyRate;
            payrollID = PayrollID;

            // agency and the other fields must be set before this. Selecting the first batch item
            // raises SelectedIndexChanged, which calls RefreshContractorList.
            Initialize(BatchIDs);
        }

        private void RefreshContractorList()
        {
            // The available contractors depend on the chosen batch, so changing the batch clears
            // both lists and any selection made so far.
            List<int> IDs = agency.GetQuickTimesheetIDs(timesheetDate, currencyID, currencyRate, payrollID, BatchID);

            // With no IDs both add buttons are switched off; with some IDs, AddSelectedButton
            // keeps its previous state until a list selection changes it.
            if (IDs.Count == 0)
            {
                AddSelectedButton.Enabled = false;
            }

            AddAllButton.Enabled = IDs.Count != 0;
            RemoveSelectedButton.Enabled = false;
            RemoveAllButton.Enabled = false;
            OKButton.Enabled = false;

            contractors.Clear();
            selected.Clear();

            // The DataSource is cleared before it is reassigned because an ArrayList raises no
            // change events. Rebinding is the only way the list boxes pick up changes.
            ContractorListBox.DataSource = null;
            SelectedListBox.DataSource = null;

            foreach (int ID in IDs)
            {
                // Each contractor is loaded by ID only to build its display text from forenames
                // and surname joined by a space, and it is disposed straight after; the ID becomes
                // the item's value.
                using (Contractor o = new Contractor(ID))
                {
                    contractors.Add(new ComboObject(o.GetFieldAsString("Forenames") + " " + o.GetFieldAsString("Surname"),ID));
                }
            }

            // DisplayMember and ValueMember are set before DataSource, so the list boxes show
            // ComboObject's Display property and read its Value from the first binding.
            ContractorListBox.DisplayMember = "Display";
            ContractorListBox.ValueMember = "Value";
            ContractorListBox.DataSource = contractors;
            SelectedListBox.DisplayMember = "Display";
            SelectedListBox.ValueMember = "Value";
            SelectedListBox.DataSource = selected;
        }

        private void Initialize(List<int> BatchIDs)
        {
            BatchComboBox.Items.Add("New Batch...");
            // Selecting this item here, before any batch IDs are added, loads the contractor list
            // for a new batch.
            BatchComboBox.SelectedItem = BatchComboBox.Items[0];

            foreach (int ID in BatchIDs)
            {
                // Adding items does not change the selected index, so these batch IDs trigger no
                // further refresh.
                BatchComboBox.Items.Add(ID);
            }
        }

        /// <summary>
        /// Rebinds both lists and sets every button's state from the list counts.
        /// </summary>
        private void RefreshLists()
        {
            ContractorListBox.DataSource = null;
            SelectedListBox.DataSource = null;
            // The lists' binding managers are told of the new counts, so that an emptied list
            // does not keep the position of a row it no longer has.
            ((CurrencyManager)BindingContext[contractors]).Refresh();
            ((CurrencyManager)BindingContext[selected]).Refresh();

            ContractorListBox.DataSource = contractors;
            SelectedListBox.DataSource = selected;

            // These counts set the coarse state; every caller of RefreshLists then runs
            // ToggleButtons, which narrows the two single-item buttons to the current highlights.
            AddSelectedButton.Enabled = contractors.Count != 0;
            AddAllButton.Enabled = contractors.Count != 0;
            RemoveSelectedButton.Enabled = selected.Count != 0;
            RemoveAllButton.Enabled = selected.Count != 0;
            OKButton.Enabled = selected.Count != 0;
        }

        private void AddSelectedButton_Click(object sender, EventArgs e)
        {
            AddSelected();
        }

        private void RemoveSelectedButton_Click(object sender, EventArgs e)
        {
            RemoveSelected();
        }

        private void AddAllButton_Click(object sender, EventArgs e)
        {
            AddAll();
            // After every contractor is moved, focus goes to OK, which RefreshLists has just
            // enabled because selected is no longer empty.
            OKButton.Select();
        }

        private void RemoveAllButton_Click(object sender, EventArgs e)
        {
            RemoveAll();
        }

        private void AddSelected()
        {
            // Each highlighted row is appended to selected in list-box order and removed from
            // contractors.
            for (int i = 0; i < ContractorListBox.SelectedItems.Count; i++)
            {
                selected.Add(ContractorListBox.SelectedItems[i]);
                contractors.Remove(ContractorListBox.SelectedItems[i]);
            }

            RefreshLists();
            // This follows RefreshLists so that the single-item buttons reflect the selection
            // after rebinding, not just whether the list is empty.
            ToggleButtons();
        }

        private void RemoveSelected()
        {
            for (int i = 0; i < SelectedListBox.SelectedItems.Count; i++)
            {
                contractors.Add(SelectedListBox.SelectedItems[i]);
                selected.Remove(SelectedListBox.SelectedItems[i]);
            }

            RefreshLists();
            ToggleButtons();
        }

        private void AddAll()
        {
            for (int i = 0; i<contractors.Count; i++)
            {
                selected.Add(contractors[i]);

            }

            // contractors is cleared only after the loop, so the index walk over it is not
            // disturbed; items keep their available-list order in selected.
            contractors.Clear();
            RefreshLists();
            ToggleButtons();
        }
        /// <summary>
        /// Moved items are added to the end of the available list, so the original order is not
        /// restored.
        /// </summary>
        private void RemoveAll()
        {
            for (int i = 0; i < selected.Count; i++)
            {
                contractors.Add(selected[i]);
            }

            // selected is cleared only after copying, for the same reason as in AddAll.
            selected.Clear();
            RefreshLists();
            ToggleButtons();
        }

        /// <summary>
        /// Clicking one list clears the selection in the other, so the &gt; and &lt; buttons are
        /// never both driven by stale selections.
        /// </summary>
        private void ContractorListBox_Click(object sender, EventArgs e)
        {
            SelectedListBox.ClearSelected();
        }

        private void SelectedListBox_Click(object sender, EventArgs e)
        {
            ContractorListBox.ClearSelected();
        }

        private void ContractorListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToggleButtons();
        }
        private void SelectedListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToggleButtons();
        }

        private void ToggleButtons()
        {
            // Each single-item button is enabled only while its own list has highlighted rows; for
            // example, three rows highlighted on the left and none on the right enables > and
            // disables <.
            AddSelectedButton.Enabled = (ContractorListBox.SelectedItems.Count > 0);
            RemoveSelectedButton.Enabled = (SelectedListBox.SelectedItems.Count > 0);
        }

        private void BatchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs once from Initialize and again each time the user picks another batch, so
            // any contractors chosen so far are discarded.
            RefreshContractorList();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here only the base disposal does
            // work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two multi-select list boxes, the four move buttons, OK and Cancel with their
        /// dialog results, and a drop-down-only batch list, and wires their events to the handlers
        /// above; the remove buttons and OK start disabled to match an empty selected list.
        /// </summary>
        private void InitializeComponent()
        {
            this.ContractorListBox = new System.Windows.Forms.ListBox();
            this.SelectedListBox = new System.Windows.Forms.ListBox();
            this.AddSelectedButton = new Cello.StandardControls.ButtonControl();
            this.AddAllButton = new Cello.StandardControls.ButtonControl();
            this.RemoveAllButton = new Cello.StandardControls.ButtonControl();
            this.RemoveSelectedButton = new Cello.StandardControls.ButtonControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.ExitButton = new Cello.StandardControls.ButtonControl();
            this.BatchComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ContractorListBox
            // 
            this.ContractorListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ContractorListBox.FormattingEnabled = true;
            this.ContractorListBox.Location = new System.Drawing.Point(12, 12);
            this.ContractorListBox.Name = "ContractorListBox";
            this.ContractorListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ContractorListBox.Size = new System.Drawing.Size(240, 446);
            this.ContractorListBox.TabIndex = 0;
            this.ContractorListBox.Click += new System.EventHandler(this.ContractorListBox_Click);
            this.ContractorListBox.SelectedIndexChanged += new System.EventHandler(this.ContractorListBox_SelectedIndexChanged);
            // 
            // SelectedListBox
            // 
            this.SelectedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectedListBox.FormattingEnabled = true;
            this.SelectedListBox.Location = new System.Drawing.Point(328, 12);
            this.SelectedListBox.Name = "SelectedListBox";
            this.SelectedListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.SelectedListBox.Size = new System.Drawing.Size(240, 446);
            this.SelectedListBox.TabIndex = 1;
            this.SelectedListBox.Click += new System.EventHandler(this.SelectedListBox_Click);
            this.SelectedListBox.SelectedIndexChanged += new System.EventHandler(this.SelectedListBox_SelectedIndexChanged);
            // 
            // AddSelectedButton
            // 
            this.AddSelectedButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.AddSelectedButton.Location = new System.Drawing.Point(263, 166);
            this.AddSelectedButton.Name = "AddSelectedButton";
            this.AddSelectedButton.Size = new System.Drawing.Size(48, 23);
            this.AddSelectedButton.TabIndex = 2;
            this.AddSelectedButton.Text = ">";
            this.AddSelectedButton.UseVisualStyleBackColor = true;
            this.AddSelectedButton.Click += new System.EventHandler(this.AddSelectedButton_Click);
            // 
            // AddAllButton
            // 
            this.AddAllButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.AddAllButton.Location = new System.Drawing.Point(263, 195);
            this.AddAllButton.Name = "AddAllButton";
            this.AddAllButton.Size = new System.Drawing.Size(48, 23);
            this.AddAllButton.TabIndex = 3;
            this.AddAllButton.Text = ">>";
            this.AddAllButton.UseVisualStyleBackColor = true;
            this.AddAllButton.Click += new System.EventHandler(this.AddAllButton_Click);
            // 
            // RemoveAllButton
            // 
            this.RemoveAllButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.RemoveAllButton.Enabled = false;
            this.RemoveAllButton.Location = new System.Drawing.Point(263, 255);
            this.RemoveAllButton.Name = "RemoveAllButton";
            this.RemoveAllButton.Size = new System.Drawing.Size(48, 23);
            this.RemoveAllButton.TabIndex = 5;
            this.RemoveAllButton.Text = "<<";
            this.RemoveAllButton.UseVisualStyleBackColor = true;
            this.RemoveAllButton.Click += new System.EventHandler(this.RemoveAllButton_Click);
            // 
            // RemoveSelectedButton
            // 
            this.RemoveSelectedButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.RemoveSelectedButton.Enabled = false;
            this.RemoveSelectedButton.Location = new System.Drawing.Point(263, 226);
            this.RemoveSelectedButton.Name = "RemoveSelectedButton";
            this.RemoveSelectedButton.Size = new System.Drawing.Size(48, 23);
            this.RemoveSelectedButton.TabIndex = 4;
            this.RemoveSelectedButton.Text = "<";
            this.RemoveSelectedButton.UseVisualStyleBackColor = true;
            this.RemoveSelectedButton.Click += new System.EventHandler(this.RemoveSelectedButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Enabled = false;
            this.OKButton.Location = new System.Drawing.Point(412, 471);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 6;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitButton.Location = new System.Drawing.Point(493, 471);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 7;
            this.ExitButton.Text = "Cancel";
            this.ExitButton.UseVisualStyleBackColor = true;
            // 
            // BatchComboBox
            // 
            this.BatchComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BatchComboBox.FormattingEnabled = true;
            this.BatchComboBox.Location = new System.Drawing.Point(56, 471);
            this.BatchComboBox.Name = "BatchComboBox";
            this.BatchComboBox.Size = new System.Drawing.Size(196, 21);
            this.BatchComboBox.TabIndex = 8;
            this.BatchComboBox.SelectedIndexChanged += new System.EventHandler(this.BatchComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 476);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Batch:";
            // 
            // QuickTimesheetAddItemsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(580, 506);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BatchComboBox);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.RemoveAllButton);
            this.Controls.Add(this.RemoveSelectedButton);
            this.Controls.Add(this.AddAllButton);
            this.Controls.Add(this.AddSelectedButton);
            this.Controls.Add(this.SelectedListBox);
            this.Controls.Add(this.ContractorListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuickTimesheetAddItemsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Items";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
