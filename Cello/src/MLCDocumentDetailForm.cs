/*
 * A dialog that edits one document record: its name and, through an upload, its stored file and
 * extension. The constructor fills the controls, then builds an MLCDocument from the ID pair and
 * shows its Name. Load Document stages an uploaded stream on that object, and OK copies the name
 * across and saves it. Messages from a save are shown and keep the dialog open; only a save with
 * no messages sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>
    /// Edits one document attached to a template page. An ID of -1 is what the list form passes
    /// when adding a new one.
    /// </summary>
    public class MLCDocumentDetailForm : FormControl
    {
        /// <summary>
        /// Holds every unsaved edit until Save. Calling Initialize again replaces it, which
        /// discards any staged upload.
        /// </summary>
        private MLCDocument Doc;

        private System.ComponentModel.IContainer components;
        private ButtonControl OkButton;
        private ButtonControl CloseButton;
        private ButtonControl LoadButton;
        private ButtonControl ViewButton;
        private TextControl NameTextControl;

        private int _ID = -1;
        private int _PageID = -1;

        public int ID { get { return _ID; } }
        public int PageID { get { return _PageID; } }

        /// <summary>
        /// Read-only state is read back from LoadButton, so the three setters must stay in step.
        /// ViewButton stays enabled so a read-only user can still open the file.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return !LoadButton.Enabled;
            }
            set
            {
                LoadButton.Enabled = !value;
                OkButton.Enabled = !value;
                NameTextControl.Enabled = !value;
            }
        }

        public MLCDocumentDetailForm(int DocumentID, int TemplatePageID)
        {
            _ID = DocumentID;
            _PageID = TemplatePageID;
            // InitializeComponent must run first, since Initialize writes to NameTextControl.
            InitializeComponent();
            Initialize();
        }

        public void Initialize()
        {
            // The record is loaded using the IDs held from the constructor, so -1 here means a new
            // document.
            Doc = new MLCDocument(ID, PageID);

            NameTextControl.Text = Doc.GetFieldAsString("Name");
        }

        private void Save()
        {
            StringList Comments = new StringList();

            Doc.SetFieldValue("Name", NameTextControl.Text);
            Doc.Save(ref Comments);

            // Any message from Save counts as a failure. DialogResult is left unset, so the user
            // can correct the name and press OK again.
            if (Comments.Count > 0)
            {
                MessageBox.Show(this, Comments.Text, Text);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void LoadButton_Click(object sender, EventArgs e)
        {
            string Name = "";
            string Extension = "";
            // UploadDocument fills Name and Extension through ref, and the form uses them
            // unchanged.
            System.IO.MemoryStream Stream = Helper.UploadDocument(ref Name ,ref Extension);

            // Loading a file replaces any typed name with the uploaded file's name. Blob and
            // extension only reach storage when OK saves.
            NameTextControl.Text = Name;

            Doc.SetFieldValue("DocumentBlob", Stream);
            Doc.SetFieldValue("FileExtension", Extension);
        }

        private void ViewButton_Click(object sender, EventArgs e)
        {
            Doc.View();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            StringList Comments = new StringList();
            // Nothing is saved on this path, so an upload staged on Doc is never written.
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.OkButton = new ButtonControl();
            this.CloseButton = new ButtonControl();
            this.LoadButton = new ButtonControl();
            this.ViewButton = new ButtonControl();
            this.NameTextControl = new TextControl();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(116, 112);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.CloseButton.DialogResult = DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(197, 112);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 1;
            this.CloseButton.Text = "Cancel";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // LoadButton
            // 
            this.LoadButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.LoadButton.Location = new System.Drawing.Point(173, 12);
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.Size = new System.Drawing.Size(99, 23);
            this.LoadButton.TabIndex = 6;
            this.LoadButton.Text = "Load Document";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new EventHandler(this.LoadButton_Click);
            // 
            // ViewButton
            // 
            this.ViewButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ViewButton.Location = new System.Drawing.Point(68, 12);
            this.ViewButton.Name = "ViewButton";
            this.ViewButton.Size = new System.Drawing.Size(99, 23);
            this.ViewButton.TabIndex = 7;
            this.ViewButton.Text = "View Document";
            this.ViewButton.UseVisualStyleBackColor = true;
            this.ViewButton.Click += new EventHandler(this.ViewButton_Click);
            // 
            // NameTextControl
            // 
            this.NameTextControl.BackColor = System.Drawing.Color.Transparent;
            this.NameTextControl.Binding = "";
            this.NameTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.NameTextControl.Label = "Name";
            this.NameTextControl.Location = new System.Drawing.Point(14, 51);
            this.NameTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.NameTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.NameTextControl.Name = "NameTextControl";
            this.NameTextControl.Size = new System.Drawing.Size(257, 45);
            this.NameTextControl.TabIndex = 8;
            // 
            // MLCDocumentDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.CloseButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(284, 147);
            this.ControlBox = false;
            this.Controls.Add(this.NameTextControl);
            this.Controls.Add(this.ViewButton);
            this.Controls.Add(this.LoadButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.OkButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MLCDocumentDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MLC Document";
            this.ResumeLayout(false);
        }
    }
}
