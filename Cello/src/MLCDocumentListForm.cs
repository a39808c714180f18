/*
 * Lists the documents attached to one template page in a list box bound to an MLCDocumentList, and
 * lets the user open, add or remove them. The constructor stores the page ID, builds the controls
 * and then binds the list, so the binding always finds DocListBox created. Double-click, Add and
 * Remove each work on the selected row's ID. After a successful change each of them calls
 * RefreshList so the bound data matches the store. ReadOnly decides whether double-click views or
 * edits, and it disables Add and Remove.
 */
using System;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    public class MLCDocumentListForm : FormControl
    {
        private MLCDocumentList List;

        private System.ComponentModel.IContainer components;
        private ButtonControl CloseButton;
        private ListBox DocListBox;
        private ButtonControl AddButton;
        private ButtonControl RemoveButton;

        private int _PageID = -1;
        private bool _ReadOnly;

        public int PageID { get { return _PageID; } }

        /// <summary>
        /// True only for a positive ID, so the -1 that SelectedRow returns and an ID of 0 both
        /// count as no selection.
        /// </summary>
        public bool ItemSeleted { get { return SelectedRow > 0; } }

        /// <summary>
        /// The setter touches AddButton and RemoveButton, so it must only run after
        /// InitializeComponent; the constructor keeps that order.
        /// </summary>
        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                _ReadOnly = value;
                AddButton.Enabled = !_ReadOnly;
                RemoveButton.Enabled = !_ReadOnly;
            }
        }

        /// <summary>
        /// Returns -1 for an empty list or no selection; otherwise the value
        /// UI.GetIDColumnForBoundList reads from the list box's selected item.
        /// </summary>
        private int SelectedRow
        {
            get
            {
                if (List.Count < 1) { return -1; }
                if (DocListBox.SelectedIndex == -1) { return -1; }

                return UI.GetIDColumnForBoundList(DocListBox);
            }
        }

        /// <summary>
        /// _PageID is set before Initialize because Initialize builds MLCDocumentList from PageID.
        /// </summary>
        public MLCDocumentListForm(int TemplatePageID)
        {
            _PageID = TemplatePageID;
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            List = new MLCDocumentList(PageID);
            DocListBox.DataSource = List.DataSet;
            // The list box displays and returns the "Name" column under whatever binding name the
            // list reports for it.
            DocListBox.ValueMember = List.GetDataBindingName("Name");
        }

        private void RefreshList()
        {
            List.Refresh();
        }

        /// <summary>
        /// In read-only mode the document is only viewed; otherwise the detail dialog opens, and
        /// the list reloads only when that dialog returns OK.
        /// </summary>
        private void DocListBox_DoubleClick(object sender, EventArgs e)
        {
            if (ItemSeleted)
            {
                if (ReadOnly)
                {
                    MLCDocument.View(SelectedRow, PageID);
                }
                else
                {
                    using (MLCDocumentDetailForm Form = new MLCDocumentDetailForm(SelectedRow, PageID))
                    {
                        Form.ReadOnly = ReadOnly;

                        if (Form.ShowDialog() == DialogResult.OK)
                        {
                            RefreshList();
                        }
                    }
                }
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // -1 is passed as the document ID for a new entry, the same value SelectedRow uses for
            // no selection.
            using (MLCDocumentDetailForm Form = new MLCDocumentDetailForm(-1, PageID))
            {
                if (Form.ShowDialog() == DialogResult.OK)
                {
                    RefreshList();
                }
            }
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            if (ItemSeleted)
            {
                using (MLCDocument Doc = new MLCDocument(SelectedRow, PageID))
                {
                    // Remove takes an empty StringList by reference.
                    StringList Comments = new StringList();
                    Doc.Remove(ref Comments);
                    // Refreshes inside the using block, right after the removal, so the removed
                    // row drops out of the bound list.
                    RefreshList();
                }
            }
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
            this.CloseButton = new ButtonControl();
            this.DocListBox = new ListBox();
            this.AddButton = new ButtonControl();
            this.RemoveButton = new ButtonControl();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.CloseButton.DialogResult = DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(259, 248);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // DocListBox
            // 
            this.DocListBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.DocListBox.FormattingEnabled = true;
            this.DocListBox.Location = new System.Drawing.Point(12, 12);
            this.DocListBox.Name = "DocListBox";
            this.DocListBox.Size = new System.Drawing.Size(322, 212);
            this.DocListBox.TabIndex = 1;
            this.DocListBox.DoubleClick += new EventHandler(this.DocListBox_DoubleClick);
            // 
            // AddButton
            // 
            this.AddButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.AddButton.Location = new System.Drawing.Point(97, 248);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(75, 23);
            this.AddButton.TabIndex = 2;
            this.AddButton.Text = "Add";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new EventHandler(this.AddButton_Click);
            // 
            // RemoveButton
            // 
            this.RemoveButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.RemoveButton.Location = new System.Drawing.Point(178, 248);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(75, 23);
            this.RemoveButton.TabIndex = 3;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new EventHandler(this.RemoveButton_Click);
            // 
            // MLCDocumentListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.CloseButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(346, 283);
            this.ControlBox = false;
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.DocListBox);
            this.Controls.Add(this.CloseButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MLCDocumentListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Document List";
            this.ResumeLayout(false);
        }
    }
}
