/*
 * Shows schedule item types from the database in an owner-drawn list box and lets the user add,
 * edit or remove them, or pick one and close. Initialize binds the list box to the data set of a
 * ScheduleItemList and copies its typed items into Items, which drawing and ToggleRemove read by
 * row index. Add and Edit open ScheduleCustomForm and reload only when it returns OK, while Remove
 * runs a stored procedure and then reloads. SelectedRowID keeps the constructor's ID until Edit or
 * a double-click overwrites it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Dialog listing schedule item types, each drawn in its own colour. Add, edit and remove write
    /// to the database and then reload the list. Double-clicking a row closes the dialog with OK.
    /// </summary>
    public class ScheduleListForm : StandardControls.FormControl
    {
        public int SelectedRowID
        {
            get
            {
                return IDOfSelectedRow;
            }
        }

        bool IsAgency;
        /// <summary>
        /// Holds the ID the caller reads back. It starts as the constructor's scheduleID and is
        /// overwritten by Edit and SelectItem.
        /// </summary>
        int IDOfSelectedRow;

        /// <summary>
        /// Matched to ScheduleListBox rows by index. Drawing and ToggleRemove depend on TypedItems
        /// being in the same order as the bound rows.
        /// </summary>
        List<ScheduleItem> Items = new List<ScheduleItem>();
        /// <summary>
        /// Shared brushes reused on every draw, so they are not created per row.
        /// </summary>
        SolidBrush reportsForegroundBrushSelected = new SolidBrush(Color.White);
        SolidBrush reportsForegroundBrush = new SolidBrush(Color.Black);
        
        SolidBrush reportsBackgroundBrushSelected = new SolidBrush(Color.FromKnownColor(KnownColor.Highlight));

        /// <summary>
        /// scheduleID seeds SelectedRowID, so the caller gets it back if no row is picked.
        /// </summary>
        public ScheduleListForm(int scheduleID, bool isAgency)
        {
            IDOfSelectedRow = scheduleID;
            IsAgency = isAgency;
            // Must run before Initialize, which uses ScheduleListBox, listEmptyLabel and
            // removeButton.
            InitializeComponent();
            Initialize();
        }

        #region Events
        private void addButton_Click(object sender, EventArgs e)
        {
            New();
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            Edit();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            Remove();
        }
        #endregion

        #region Methods
        private void Initialize()
        {
            // Unbinding first resets the list before the reloaded data set is bound.
            ScheduleListBox.DataSource = null;
            ScheduleListBox.Font = Theme.Style.MainFontSmall;
            using (ScheduleItemList li = new ScheduleItemList(IsAgency))
            {
                ScheduleListBox.DataSource = li.DataSet;
                // The display and value members are resolved through the item list rather than
                // hard-coded, so they match whatever column names its data set uses.
                ScheduleListBox.DisplayMember = li.GetDataBindingName("Name");
                ScheduleListBox.ValueMember = li.GetDataBindingName("ID");

                // A fresh list replaces the old one instead of appending, so a reload after add or
                // remove leaves no stale entries to shift the index matching. It is filled inside
                // the using block, before li is disposed.
                Items = new List<ScheduleItem>();
                Items.AddRange(li.TypedItems);
            }

            // The placeholder label is shown only while the list has no rows.
            listEmptyLabel.Visible = (ScheduleListBox.Items.Count == 0);
            // Re-evaluates the Remove button for whatever row is selected after rebinding.
            ToggleRemove();
        }
        private void New()
        {
            // An ID of -1 asks ScheduleCustomForm for a new item rather than an existing one.
            using (ScheduleCustomForm frm = new ScheduleCustomForm(-1, IsAgency))
            {
                // The list reloads only when the dialog returns OK.
                if (frm.ShowDialog() == DialogResult.OK) Initialize();
            }
        }

        private void Edit()
        {
            if (ScheduleListBox.SelectedIndex == -1) return;
            // Storing the edited row's ID here means that closing with the Close button afterwards
            // hands the caller this ID, not the constructor's.
            IDOfSelectedRow = UI.GetIDColumnForBoundList(ScheduleListBox);
            if (IDOfSelectedRow != -1)
            {
                using (ScheduleCustomForm frm = new ScheduleCustomForm(IDOfSelectedRow,IsAgency))
                {
                    if (frm.ShowDialog() == DialogResult.OK) Initialize();
                }
            }
        }

        private void Remove()
        {
            if (ScheduleListBox.SelectedIndex == -1) return;
            // A row with no readable ID (-1) is ignored.
            int removeID = UI.GetIDColumnForBoundList(ScheduleListBox);
            if (removeID != -1)
            {
                // The item is deleted only after the user answers Yes. The list is then reloaded
                // so Items and the rows stay aligned.
                if (UI.ShowQueryDialog("Are you sure you want to remove this item?") == DialogResult.Yes)
                {
                    using (DataObject da = new DataObject())
                    {
                        da.AddParameter("@ID", removeID);
                        da.Execute("ScheduleItem_RemoveByID");
                    }
                    Initialize();
                }
            }
        }


        /// <summary>
        /// If the row has no ID, the dialog stays open. Otherwise it closes with OK and the caller
        /// reads SelectedRowID.
        /// </summary>
        private void SelectItem()
        {
            // Assigned before the check, so a row without an ID leaves SelectedRowID at -1 even
            // though the dialog stays open.
            IDOfSelectedRow = UI.GetIDColumnForBoundList(ScheduleListBox);
            if (IDOfSelectedRow == -1) return;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
        #endregion
        #region <<< -- Paint Colour -- >>>
        private void listBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground(); 
            // State is a flag set, so the Selected bit is masked out rather than compared for
            // equality.
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;

            int index = e.Index;
            // DrawItem can fire with index -1, such as when the list is empty, or while the list is
            // rebound before Items is refilled. Only the default background and focus rectangle
            // are drawn then.
            if (index >= 0 && index < ScheduleListBox.Items.Count && index < Items.Count)
            {
                string text = Items[index].Name;
                Graphics g = e.Graphics;
                // Selected rows use the system highlight colour. Other rows use the item's own
                // colour.
                SolidBrush backgroundBrush = selected ? reportsBackgroundBrushSelected : new SolidBrush(Items[index].Colour);
                g.FillRectangle(backgroundBrush, e.Bounds);
                // Only the per-row brush is disposed, because the selected brush is a shared field
                // that is reused on later draws.
                if (!selected) backgroundBrush.Dispose();
                SolidBrush foregroundBrush = selected ? reportsForegroundBrushSelected : reportsForegroundBrush;
                // Text is drawn at the top-left of the row's rectangle, so it is not clipped or
                // aligned by the owner-draw bounds.
                g.DrawString(text, e.Font, foregroundBrush, ScheduleListBox.GetItemRectangle(index).Location);
            }
            // Runs for every row, including those skipped above, so keyboard focus stays visible.
            e.DrawFocusRectangle();
        }

        #endregion

        private void ScheduleListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToggleRemove();
        }

        /// <summary>
        /// Remove is allowed only for items that are neither system items nor in use. With no
        /// selection, the button keeps its last state.
        /// </summary>
        private void ToggleRemove()
        {
            int index = ScheduleListBox.SelectedIndex;
            // The upper bound guards against a selection made before Items is refilled.
            if (index >= 0 && index < Items.Count)
            {
                ScheduleItem ms = Items[index];
                // For example, an item with IsSystem false and IsUsed true disables the button,
                // and only false and false enables it.
                removeButton.Enabled = !ms.IsSystem && !ms.IsUsed;
            }
        }

        private void ScheduleListBox_DoubleClick(object sender, EventArgs e)
        {
            SelectItem();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.LinkLabel listEmptyLabel;
        private StandardControls.ButtonControl removeButton;
        private StandardControls.ButtonControl editButton;
        private StandardControls.ButtonControl addButton;
        /// <summary>
        /// Its DialogResult of OK closes the dialog with OK whatever is selected, leaving
        /// SelectedRowID unchanged.
        /// </summary>
        private StandardControls.ButtonControl donelButton;
        private System.Windows.Forms.GroupBox divBox;
        /// <summary>
        /// Drawn in OwnerDrawFixed mode, so every row goes through listBox_DrawItem and all rows
        /// share one height.
        /// </summary>
        private System.Windows.Forms.ListBox ScheduleListBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listEmptyLabel = new System.Windows.Forms.LinkLabel();
            this.removeButton = new Cello.StandardControls.ButtonControl();
            this.editButton = new Cello.StandardControls.ButtonControl();
            this.addButton = new Cello.StandardControls.ButtonControl();
            this.donelButton = new Cello.StandardControls.ButtonControl();
            this.divBox = new System.Windows.Forms.GroupBox();
            this.ScheduleListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listEmptyLabel
            // 
            this.listEmptyLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.BackColor = System.Drawing.SystemColors.Window;
            this.listEmptyLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.listEmptyLabel.LinkColor = System.Drawing.SystemColors.ControlDark;
            this.listEmptyLabel.Location = new System.Drawing.Point(19, 15);
            this.listEmptyLabel.Name = "listEmptyLabel";
            this.listEmptyLabel.Size = new System.Drawing.Size(250, 23);
            this.listEmptyLabel.TabIndex = 21;
            this.listEmptyLabel.TabStop = true;
            this.listEmptyLabel.Text = "There are no items to display.";
            this.listEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.listEmptyLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
            // 
            // removeButton
            // 
            this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.removeButton.Location = new System.Drawing.Point(278, 74);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(70, 23);
            this.removeButton.TabIndex = 17;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // editButton
            // 
            this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.editButton.Location = new System.Drawing.Point(278, 44);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(70, 23);
            this.editButton.TabIndex = 16;
            this.editButton.Text = "Edit";
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addButton.Location = new System.Drawing.Point(279, 15);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(70, 23);
            this.addButton.TabIndex = 15;
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // donelButton
            // 
            this.donelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.donelButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.donelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.donelButton.Location = new System.Drawing.Point(279, 267);
            this.donelButton.Name = "donelButton";
            this.donelButton.Size = new System.Drawing.Size(70, 23);
            this.donelButton.TabIndex = 18;
            this.donelButton.Text = "Close";
            // 
            // divBox
            // 
            this.divBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.divBox.Location = new System.Drawing.Point(1, 253);
            this.divBox.Name = "divBox";
            this.divBox.Size = new System.Drawing.Size(357, 8);
            this.divBox.TabIndex = 19;
            this.divBox.TabStop = false;
            // 
            // ScheduleListBox
            // 
            this.ScheduleListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ScheduleListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ScheduleListBox.FormattingEnabled = true;
            this.ScheduleListBox.IntegralHeight = false;
            this.ScheduleListBox.Location = new System.Drawing.Point(17, 12);
            this.ScheduleListBox.Name = "ScheduleListBox";
            this.ScheduleListBox.Size = new System.Drawing.Size(255, 231);
            this.ScheduleListBox.TabIndex = 13;
            this.ScheduleListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
            this.ScheduleListBox.SelectedIndexChanged += new System.EventHandler(this.ScheduleListBox_SelectedIndexChanged);
            this.ScheduleListBox.DoubleClick += new System.EventHandler(this.ScheduleListBox_DoubleClick);
            // 
            // ScheduleListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(360, 302);
            this.ControlBox = false;
            this.Controls.Add(this.listEmptyLabel);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.donelButton);
            this.Controls.Add(this.divBox);
            this.Controls.Add(this.ScheduleListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schedule Item List";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
