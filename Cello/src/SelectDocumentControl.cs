/*
 * A WinForms user control for picking one file: the path shows in a read-only text box, and a
 * "..." button opens a file dialog. Initialize sets the starting path and the dialog filter.
 * BrowseForUpload writes a confirmed choice back through filePath, which keeps the backing field
 * and the text box in step. Callers read the full path from filePath or just the name from
 * FileName.
 */
namespace Cello
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    public class SelectDocumentControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private Cello.StandardControls.ButtonControl BrowseForUploadButton;
        private System.Windows.Forms.TextBox uploadFileTextBox;

        /// <summary>
        /// Empty until Initialize runs; it uses the OpenFileDialog "description|pattern" format,
        /// with pairs joined by "|".
        /// </summary>
        private string Filter = "";
        private string FilePath = "";
        /// <summary>
        /// Setting the path also updates the read-only text box so the two never differ.
        /// </summary>
        public string filePath
        {
            get { return FilePath; }
            set
            {
                FilePath = value;
                uploadFileTextBox.Text = value;
            }
        }
       

        public string FileName
        {
            // Keeps only the last path segment, so "C:\docs\a.pdf" gives "a.pdf".
            get { return Path.GetFileName(FilePath); }
        }

        public SelectDocumentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With no arguments the path is cleared and only PDF files are offered.
        /// </summary>
        public void Initialize(string Path = "", string filter = "Portable document format (*.pdf)|*.pdf")
        {
            filePath = Path;
            Filter = filter;
        }

        private void BrowseForUpload()
        {
            using (OpenFileDialog op = new OpenFileDialog())
            {

                op.Filter = Filter;

                // The dialog opens in the folder of the current file; with nothing selected the
                // dialog's default folder is used.
                if (!string.IsNullOrWhiteSpace(uploadFileTextBox.Text))
                {
                    // The text box always mirrors FilePath, so this is the folder of the current
                    // selection.
                    op.InitialDirectory = Path.GetDirectoryName(uploadFileTextBox.Text);
                }

                // Cancelling leaves the previous path unchanged.
                if (op.ShowDialog() == DialogResult.OK)
                {
                    filePath = op.FileName;
                }

            }


        }

        
        /// <summary>
        /// Wired to the button's Click event in InitializeComponent.
        /// </summary>
        private void BrowseForUploadButton_Click(object sender, EventArgs e)
        {
           
            BrowseForUpload();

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
            this.BrowseForUploadButton = new Cello.StandardControls.ButtonControl();
            this.uploadFileTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // BrowseForUploadButton
            // 
            this.BrowseForUploadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseForUploadButton.Location = new System.Drawing.Point(382, 7);
            this.BrowseForUploadButton.Name = "BrowseForUploadButton";
            this.BrowseForUploadButton.Size = new System.Drawing.Size(30, 23);
            this.BrowseForUploadButton.TabIndex = 332;
            this.BrowseForUploadButton.Text = "...";
            this.BrowseForUploadButton.UseVisualStyleBackColor = true;
            this.BrowseForUploadButton.Click += new System.EventHandler(this.BrowseForUploadButton_Click);
            // 
            // uploadFileTextBox
            // 
            this.uploadFileTextBox.Location = new System.Drawing.Point(3, 9);
            this.uploadFileTextBox.Name = "uploadFileTextBox";
            this.uploadFileTextBox.ReadOnly = true;
            this.uploadFileTextBox.Size = new System.Drawing.Size(373, 20);
            this.uploadFileTextBox.TabIndex = 331;
            // 
            // SelectDocumentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BrowseForUploadButton);
            this.Controls.Add(this.uploadFileTextBox);
            this.Name = "SelectDocumentControl";
            this.Size = new System.Drawing.Size(425, 36);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
