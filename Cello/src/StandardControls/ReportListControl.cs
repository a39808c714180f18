/*
 * Shows a list of reports that a user opens by double-clicking, which shows a modal preview of the
 * chosen file with the control's ID. The list is filled once, either from the *.rpt files in a
 * folder or from a name-to-path dictionary. Until then it shows only a placeholder line. An
 * optional caption above the list moves the list down when it is visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Cello.StandardControls
{
    public class ReportListControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox ReportListBox;
        private System.Windows.Forms.Label ReportLabel;

        /// <summary>
        /// Setting the text shows or hides the caption and lays out the list again at once, so the
        /// list moves to match.
        /// </summary>
        public string Label { get { return ReportLabel.Text; } set { ReportLabel.Text = value; ReportLabel.Visible = !string.IsNullOrWhiteSpace(ReportLabel.Text); this.ReportListControl_Resize(this, new EventArgs()); } }
        public bool HasItems { get { return this.ReportListBox.Items.Count > 0; } }
        public string Folder { get; set; }
        public int ID { get; set; }
        public bool Initialized { get; set; }

        public ReportListControl()
        {
            InitializeComponent();
            ReportListBox.Items.Add("Path Not set");
        }

        /// <summary>
        /// A missing folder leaves the placeholder and Initialized unchanged, so a later call can
        /// still fill the list. Each entry is keyed by the file name without its extension and maps
        /// to the full path.
        /// </summary>
        public void Initialize(string path)
        {
            if (Directory.Exists(path))
            {
                var nameXPathList = new Dictionary<string, string>();
                string[] ReportPaths = Directory.GetFiles(path, "*.rpt");
                foreach (string NewPath in ReportPaths)
                {
                    string name = System.IO.Path.GetFileNameWithoutExtension(NewPath);
                    nameXPathList.Add(name, NewPath);
                }
                this.Initialize(nameXPathList);
            }
        }

        /// <summary>
        /// Only the first successful call has an effect. Later calls return early, even with
        /// different contents. The first item is selected when the list is not empty.
        /// </summary>
        public void Initialize(Dictionary<string, string> nameXPathList)
        {
            if (Initialized)
            {
                return;
            }
            ReportListBox.Items.Clear();
            List<ComboObject> Options = new List<ComboObject>();
            foreach (var pair in nameXPathList)
            {
                Options.Add(new ComboObject(pair.Key, pair.Value));
            }
            ReportListBox.DisplayMember = "Display";
            ReportListBox.ValueMember = "Value";
            ReportListBox.DataSource = Options;
            if (Options.Count > 0)
            {
                ReportListBox.SelectedIndex = 0;
            }

            Initialized = true;
        }

        /// <summary>
        /// The value bound from the selected ComboObject is the report's file path, which is passed
        /// to the preview along with ID.
        /// </summary>
        private void SelectReport() 
        {
            if (!Initialized) { return;  }
            if (ReportListBox.SelectedItem == null) { return; }
            string filename = ((ComboObject)ReportListBox.SelectedItem).Value.ToString();
            using (ReportPreviewForm RP = new ReportPreviewForm())
            {
                RP.FileName = filename;
                RP.ID = this.ID;
                RP.ShowDialog();
            }
        }

        private void ReportListBox_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SelectReport(); 
        }

        /// <summary>
        /// When the caption is visible, the list starts 20 pixels down and loses 16 pixels of
        /// height. Otherwise it fills the whole control.
        /// </summary>
        private void ReportListControl_Resize(object sender, EventArgs e)
        {
            ReportListBox.Top = (ReportLabel.Visible) ? 20 : 0;
            ReportListBox.Left = 0;
            ReportListBox.Height = this.Height - ((ReportLabel.Visible) ? 16 : 0);
            ReportListBox.Width = this.Width;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the anchored list box and the auto-sized caption, and connects the double-click
        /// and resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReportListBox = new System.Windows.Forms.ListBox();
            this.ReportLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ReportListBox
            // 
            this.ReportListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReportListBox.BackColor = System.Drawing.SystemColors.Window;
            this.ReportListBox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReportListBox.FormattingEnabled = true;
            this.ReportListBox.ItemHeight = 17;
            this.ReportListBox.Location = new System.Drawing.Point(0, 17);
            this.ReportListBox.Name = "ReportListBox";
            this.ReportListBox.Size = new System.Drawing.Size(150, 123);
            this.ReportListBox.TabIndex = 231;
            this.ReportListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ReportListBox_MouseDoubleClick);
            // 
            // ReportLabel
            // 
            this.ReportLabel.AutoSize = true;
            this.ReportLabel.Location = new System.Drawing.Point(3, 1);
            this.ReportLabel.Name = "ReportLabel";
            this.ReportLabel.Size = new System.Drawing.Size(0, 13);
            this.ReportLabel.TabIndex = 235;
            // 
            // ReportListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ReportLabel);
            this.Controls.Add(this.ReportListBox);
            this.Name = "ReportListControl";
            this.Resize += new System.EventHandler(this.ReportListControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
