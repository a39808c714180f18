namespace Cello
{
    public class SelectForm : Cello.StandardControls.FormControl
    {
        private Cello.StandardControls.ButtonControl CancelButton;
        private System.Windows.Forms.ListBox SelectListBox;

        #region Properties

        public string SelectedText
        {
            get
            {
                if (SelectListBox.SelectedItem != null)
                    return (SelectListBox.SelectedItem.ToString());
                else
                    return (SelectListBox.Items[0].ToString());
            }
        }

        private string _ItemsList = string.Empty;

        public string ItemsList
        {
            get
            {

                return _ItemsList;
            }
            set
            {
                _ItemsList = value;
                SelectListBox.Items.Clear();

                foreach (string s in _ItemsList.Split((',')))
                {
                    SelectListBox.Items.Add(s);
                }
            }
        }

        private int _LeftStart;
        public int LeftStart
        {
            get
            {
                return _LeftStart;
            }
            set
            {
                _LeftStart = value;
            }

        }

        private int _TopStart;
        public int TopStart
        {
            get
            {
                return _TopStart;
            }
            set
            {
                _TopStart = value;
            }

        }

        private System.Windows.Forms.Form _MainFormReference;
        public System.Windows.Forms.Form MainFormReference
        {
            get
            {
                return _MainFormReference;
            }
            set
            {
                _MainFormReference = value;
            }
        }

        #endregion

        #region class Constructors

        public SelectForm()
        {
            InitializeComponent();
        }
        #endregion

        private void ListBox_DoubleClick(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void SelectListBox_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void SelectForm_Activated(object sender, System.EventArgs e)
        {
            if (MainFormReference != null)
            {
                this.Left = LeftStart;
                this.Top = TopStart;
                int Difference = (Left + Width) - (MainFormReference.Left + MainFormReference.Width);
                if (Difference > 0)
                {
                    Left = Left - Difference;
                }

                Left = Left - 10;
            }
        }

        #region Dispose Method


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CancelButton = new Cello.StandardControls.ButtonControl();
            this.SelectListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton.Location = new System.Drawing.Point(238, 204);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 0;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // SelectListBox
            // 
            this.SelectListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectListBox.FormattingEnabled = true;
            this.SelectListBox.Items.AddRange(new object[] {
            "All",
            "UnProcessed"});
            this.SelectListBox.Location = new System.Drawing.Point(12, 12);
            this.SelectListBox.Name = "SelectListBox";
            this.SelectListBox.Size = new System.Drawing.Size(301, 186);
            this.SelectListBox.TabIndex = 1;
            this.SelectListBox.DoubleClick += new System.EventHandler(this.ListBox_DoubleClick);
            this.SelectListBox.Click += new System.EventHandler(this.SelectListBox_Click);
            // 
            // SelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 239);
            this.ControlBox = false;
            this.Controls.Add(this.SelectListBox);
            this.Controls.Add(this.CancelButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SelectForm";
            this.Activated += new System.EventHandler(this.SelectForm_Activated);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
