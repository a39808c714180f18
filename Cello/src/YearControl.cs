/*
 * Lets the user pick a year from a drop-down list of 2000 through 2049, or step one year at a time
 * with the arrow buttons. The value is kept as a full DateTime, and every change through the
 * CurrentYear setter raises PropertyChanged. The buttons and ChangeYear set the DateTime first and
 * the combo box text second, so when the selection handler runs it finds the year already equal
 * and changes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    public class YearControl : System.Windows.Forms.UserControl
    {
        #region Properties
        /// <summary>
        /// This starts at the current date and time, so its month and day carry through later
        /// AddYears steps.
        /// </summary>
        private DateTime currentYear = DateTime.Now;
        public DateTime CurrentYear
        {
            get { return currentYear; }
            set
            {
                currentYear = value;
                // The event reports the name "currentYear" in lowercase, and subscribers must
                // match that string.
                RaisePropertyChanged("currentYear");
            }
        }
        #endregion

        #region Initialization
        public YearControl()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            for (int i = 2000; i < 2050; i++)
            {
                YearComboBox.Items.Add(i);
            }

            CurrentYear = DateTime.Now;
            // Centers the combo box horizontally, using the control's width at construction time.
            YearComboBox.Location = new Point((this.Width/2) - (YearComboBox.Width/2), YearComboBox.Location.Y);
            YearComboBox.Text = currentYear.ToString("yyyy");
        }

        #endregion

        #region <<< -- Events, Methods, Private Functions -- >>>      
        private void IncreaseButton_Click(object sender, EventArgs e)
        {
            CurrentYear = currentYear.AddYears(1);
            YearComboBox.Text = currentYear.ToString("yyyy");
        }

        private void DecreaseButton_Click(object sender, EventArgs e)
        {
            CurrentYear = currentYear.AddYears(-1);
            YearComboBox.Text = currentYear.ToString("yyyy");
        }

        public void ChangeYear(DateTime Year)
        {
            CurrentYear = Year;
            YearComboBox.Text = Year.ToString("yyyy");
        }

        private void YearComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int inte;
            if (int.TryParse(YearComboBox.Text, out inte))
            {
                if (CurrentYear.Year != inte)
                {
                    // Shifting by the difference keeps the month and day; from 29 February 2024,
                    // choosing 2023 calls AddYears(-1) and gives 28 February 2023.
                    CurrentYear = currentYear.AddYears(inte - currentYear.Year);
                }
            }
        }
        #endregion

        #region <<< -- Property Change Hooks -- >>>
        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(String Name)
        {
            // The event is raised only when something is subscribed, because invoking a null
            // delegate throws.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(Name));
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private StandardControls.ButtonControl IncreaseButton;
        private StandardControls.ButtonControl DecreaseButton;
        private System.Windows.Forms.ComboBox YearComboBox;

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
            this.IncreaseButton = new Cello.StandardControls.ButtonControl();
            this.DecreaseButton = new Cello.StandardControls.ButtonControl();
            this.YearComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // IncreaseButton
            // 
            this.IncreaseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IncreaseButton.Location = new System.Drawing.Point(127, 1);
            this.IncreaseButton.Name = "IncreaseButton";
            this.IncreaseButton.Size = new System.Drawing.Size(23, 23);
            this.IncreaseButton.TabIndex = 2;
            this.IncreaseButton.Text = ">";
            this.IncreaseButton.UseVisualStyleBackColor = true;
            this.IncreaseButton.Click += new System.EventHandler(this.IncreaseButton_Click);
            // 
            // DecreaseButton
            // 
            this.DecreaseButton.Location = new System.Drawing.Point(5, 1);
            this.DecreaseButton.Name = "DecreaseButton";
            this.DecreaseButton.Size = new System.Drawing.Size(23, 23);
            this.DecreaseButton.TabIndex = 0;
            this.DecreaseButton.Text = "<";
            this.DecreaseButton.UseVisualStyleBackColor = true;
            this.DecreaseButton.Click += new System.EventHandler(this.DecreaseButton_Click);
            // 
            // YearComboBox
            // 
            this.YearComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.YearComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.YearComboBox.FormattingEnabled = true;
            this.YearComboBox.Location = new System.Drawing.Point(33, 2);
            this.YearComboBox.Name = "YearComboBox";
            this.YearComboBox.Size = new System.Drawing.Size(89, 21);
            this.YearComboBox.TabIndex = 1;
            this.YearComboBox.SelectedIndexChanged += new System.EventHandler(this.YearComboBox_SelectedIndexChanged);
            // 
            // YearControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.YearComboBox);
            this.Controls.Add(this.DecreaseButton);
            this.Controls.Add(this.IncreaseButton);
            this.Name = "YearControl";
            this.Size = new System.Drawing.Size(157, 25);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
