/*
 * Lists saved hotfixes from the HotfixList_List query in a list box. The selected hotfix can be
 * opened in HotFixResultsForm or removed through the HotfixList_Remove procedure. The Remove
 * button is enabled only when the constructor receives exactly 1, and every removal reloads the
 * list from the database.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    public class HotFixSaveList : Cello.StandardControls.FormControl
    {
        private int IDOfSelectedRow = 0;
        /// <summary>
        /// Returns the object_id of the last removed row, or 0 if Remove has not run.
        /// </summary>
        public int SelectedRowID
        {
            get { return IDOfSelectedRow; }
        }
        public HotFixSaveList(int isAdmin)
        {
            InitializeComponent();
            Initialize(isAdmin);
        }
        private void Initialize(int isAdmin)
        {
            // Only the value 1 counts. Values such as 0, 2 or -1 all leave Remove disabled.
            if (isAdmin == 1)
            {
                RemoveButton.Enabled = true;
            }
            else
            {
                RemoveButton.Enabled = false;
            }
            RefreshList();
        }
        private void Open()
        {
            try
            {
                using (DataObject Hotfix = new DataObject())
                {
                    // The hotfix is loaded by the name column of the selected row. Any exception
                    // while loading or showing it is logged, not rethrown.
                    string HotfixName = UI.GetColumnValueForBoundList(HotfixListBox, "name").ToString();
                    Hotfix.Open(HotfixName, "");
                    using (HotFixResultsForm HotfixForm = new HotFixResultsForm(Hotfix))
                    {
                        HotfixForm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                Cello.Log.AddException(ex);
            }
        }
        private void Remove()
        {
            // Both the object_id and the name of the selected row go to the stored procedure. This
            // method catches no exceptions.
            IDOfSelectedRow = Convert.ToInt32(UI.GetColumnValueForBoundList(HotfixListBox, "object_id"));
            string HotfixName = UI.GetColumnValueForBoundList(HotfixListBox, "name").ToString();
            DataObject Hotfix = new DataObject();
            Hotfix.AddParameter("@ID", IDOfSelectedRow);
            Hotfix.AddParameter("@Name", HotfixName);
            Hotfix.Execute("HotfixList_Remove");
            // Rebinding the list makes the removed entry disappear from the box.
            RefreshList();
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            Remove();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OpenButton_Click(object sender, EventArgs e)
        {
            Open();
        }
        private void RefreshList()
        {
            DataObject Hotfix = new DataObject();
            Hotfix.Open("HotfixList_List");
            HotfixListBox.DataSource = Hotfix.DataSet;
            // Each item's value is its Name column, and the text shown is its DisplayName column.
            HotfixListBox.ValueMember = Hotfix.GetDataBindingName("Name");
            HotfixListBox.DisplayMember = Hotfix.GetDataBindingName("DisplayName");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       
        private void InitializeComponent()
        {
            this.RemoveButton = new Cello.StandardControls.ButtonControl();
            this.CloseButton = new Cello.StandardControls.ButtonControl();
            this.HotfixListBox = new System.Windows.Forms.ListBox();
            this.OpenButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            //
            //RemoveButton
            //
            this.RemoveButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.RemoveButton.Enabled = false;
            this.RemoveButton.Location = new System.Drawing.Point(323, 45);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(75, 25);
            this.RemoveButton.TabIndex = 2;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            //
            //CloseButton
            //
            this.CloseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CloseButton.Location = new System.Drawing.Point(323, 78);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 25);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            //
            //HotfixListBox
            //
            this.HotfixListBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.HotfixListBox.FormattingEnabled = true;
            this.HotfixListBox.Location = new System.Drawing.Point(12, 12);
            this.HotfixListBox.Name = "HotfixListBox";
            this.HotfixListBox.Size = new System.Drawing.Size(305, 329);
            this.HotfixListBox.TabIndex = 0;
            //
            //OpenButton
            //
            this.OpenButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.OpenButton.Location = new System.Drawing.Point(323, 12);
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.Size = new System.Drawing.Size(75, 25);
            this.OpenButton.TabIndex = 1;
            this.OpenButton.Text = "Open";
            this.OpenButton.UseVisualStyleBackColor = true;
            this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
            //
            //HotFixSaveList
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(409, 358);
            this.Controls.Add(this.OpenButton);
            this.Controls.Add(this.HotfixListBox);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.RemoveButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(425, 397);
            this.Name = "HotFixSaveList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Reports List";
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private StandardControls.ButtonControl RemoveButton;
        private StandardControls.ButtonControl CloseButton;
        private System.Windows.Forms.ListBox HotfixListBox;
        private StandardControls.ButtonControl OpenButton;
    }
}
