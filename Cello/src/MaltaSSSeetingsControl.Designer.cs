namespace Cello
{
    partial class MaltaSSSeetingsControl
    {

        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.WeeklyRateLabel = new System.Windows.Forms.Label();
            this.BasicWeeklyWageLabel = new System.Windows.Forms.Label();
            this.AfterPanel = new System.Windows.Forms.GroupBox();
            this.AfterFMaltaSS = new Cello.MaltaSSControl();
            this.AfterEMaltaSS = new Cello.MaltaSSControl();
            this.AfterDMaltaSS = new Cello.MaltaSSControl();
            this.AfterCMaltaSS = new Cello.MaltaSSControl();
            this.FromFromLabel = new System.Windows.Forms.Label();
            this.FromToLabel = new System.Windows.Forms.Label();
            this.FromEmployerLabel = new System.Windows.Forms.Label();
            this.FromEmployeeLabel = new System.Windows.Forms.Label();
            this.BeforePanel = new System.Windows.Forms.GroupBox();
            this.BeforeDMaltaSS = new Cello.MaltaSSControl();
            this.BeforeCMaltaSS = new Cello.MaltaSSControl();
            this.BeforeFromLabel = new System.Windows.Forms.Label();
            this.BeforeToLabel = new System.Windows.Forms.Label();
            this.BeforeEmployerLabel = new System.Windows.Forms.Label();
            this.BeforeEmployeeLabel = new System.Windows.Forms.Label();
            this.ABPanel = new System.Windows.Forms.GroupBox();
            this.ABBMaltaSS = new Cello.MaltaSSControl();
            this.ABAMaltaSS = new Cello.MaltaSSControl();
            this.FromLabel = new System.Windows.Forms.Label();
            this.ToLabel = new System.Windows.Forms.Label();
            this.EmployerLabel = new System.Windows.Forms.Label();
            this.EmployeeLabel = new System.Windows.Forms.Label();
            this.MaltaYearCombo = new Cello.StandardControls.ComboControl();
            this.AfterPanel.SuspendLayout();
            this.BeforePanel.SuspendLayout();
            this.ABPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // WeeklyRateLabel
            // 
            this.WeeklyRateLabel.AutoSize = true;
            this.WeeklyRateLabel.Location = new System.Drawing.Point(411, 6);
            this.WeeklyRateLabel.Name = "WeeklyRateLabel";
            this.WeeklyRateLabel.Size = new System.Drawing.Size(125, 13);
            this.WeeklyRateLabel.TabIndex = 17;
            this.WeeklyRateLabel.Text = "Weekly Rate Payable (€)";
            // 
            // BasicWeeklyWageLabel
            // 
            this.BasicWeeklyWageLabel.AutoSize = true;
            this.BasicWeeklyWageLabel.Location = new System.Drawing.Point(84, 6);
            this.BasicWeeklyWageLabel.Name = "BasicWeeklyWageLabel";
            this.BasicWeeklyWageLabel.Size = new System.Drawing.Size(119, 13);
            this.BasicWeeklyWageLabel.TabIndex = 16;
            this.BasicWeeklyWageLabel.Text = "Basic Weekly Wage (€)";
            // 
            // AfterPanel
            // 
            this.AfterPanel.Controls.Add(this.AfterFMaltaSS);
            this.AfterPanel.Controls.Add(this.AfterEMaltaSS);
            this.AfterPanel.Controls.Add(this.AfterDMaltaSS);
            this.AfterPanel.Controls.Add(this.AfterCMaltaSS);
            this.AfterPanel.Controls.Add(this.FromFromLabel);
            this.AfterPanel.Controls.Add(this.FromToLabel);
            this.AfterPanel.Controls.Add(this.FromEmployerLabel);
            this.AfterPanel.Controls.Add(this.FromEmployeeLabel);
            this.AfterPanel.Location = new System.Drawing.Point(6, 343);
            this.AfterPanel.Name = "AfterPanel";
            this.AfterPanel.Size = new System.Drawing.Size(712, 208);
            this.AfterPanel.TabIndex = 14;
            this.AfterPanel.TabStop = false;
            this.AfterPanel.Text = "Persons born from 1st January 1962 onwards";
            // 
            // AfterFMaltaSS
            // 
            this.AfterFMaltaSS.Location = new System.Drawing.Point(15, 164);
            this.AfterFMaltaSS.Name = "AfterFMaltaSS";
            this.AfterFMaltaSS.Size = new System.Drawing.Size(617, 33);
            this.AfterFMaltaSS.TabIndex = 9;
            // 
            // AfterEMaltaSS
            // 
            this.AfterEMaltaSS.Location = new System.Drawing.Point(15, 125);
            this.AfterEMaltaSS.Name = "AfterEMaltaSS";
            this.AfterEMaltaSS.Size = new System.Drawing.Size(617, 33);
            this.AfterEMaltaSS.TabIndex = 8;
            // 
            // AfterDMaltaSS
            // 
            this.AfterDMaltaSS.Location = new System.Drawing.Point(15, 86);
            this.AfterDMaltaSS.Name = "AfterDMaltaSS";
            this.AfterDMaltaSS.Size = new System.Drawing.Size(617, 33);
            this.AfterDMaltaSS.TabIndex = 7;
            // 
            // AfterCMaltaSS
            // 
            this.AfterCMaltaSS.Location = new System.Drawing.Point(15, 47);
            this.AfterCMaltaSS.Name = "AfterCMaltaSS";
            this.AfterCMaltaSS.Size = new System.Drawing.Size(617, 33);
            this.AfterCMaltaSS.TabIndex = 6;
            // 
            // FromFromLabel
            // 
            this.FromFromLabel.AutoSize = true;
            this.FromFromLabel.Location = new System.Drawing.Point(78, 31);
            this.FromFromLabel.Name = "FromFromLabel";
            this.FromFromLabel.Size = new System.Drawing.Size(30, 13);
            this.FromFromLabel.TabIndex = 0;
            this.FromFromLabel.Text = "From";
            // 
            // FromToLabel
            // 
            this.FromToLabel.AutoSize = true;
            this.FromToLabel.Location = new System.Drawing.Point(180, 31);
            this.FromToLabel.Name = "FromToLabel";
            this.FromToLabel.Size = new System.Drawing.Size(20, 13);
            this.FromToLabel.TabIndex = 1;
            this.FromToLabel.Text = "To";
            // 
            // FromEmployerLabel
            // 
            this.FromEmployerLabel.AutoSize = true;
            this.FromEmployerLabel.Location = new System.Drawing.Point(558, 31);
            this.FromEmployerLabel.Name = "FromEmployerLabel";
            this.FromEmployerLabel.Size = new System.Drawing.Size(65, 13);
            this.FromEmployerLabel.TabIndex = 3;
            this.FromEmployerLabel.Text = "By Employer";
            // 
            // FromEmployeeLabel
            // 
            this.FromEmployeeLabel.AutoSize = true;
            this.FromEmployeeLabel.Location = new System.Drawing.Point(351, 31);
            this.FromEmployeeLabel.Name = "FromEmployeeLabel";
            this.FromEmployeeLabel.Size = new System.Drawing.Size(68, 13);
            this.FromEmployeeLabel.TabIndex = 2;
            this.FromEmployeeLabel.Text = "By Employee";
            // 
            // BeforePanel
            // 
            this.BeforePanel.Controls.Add(this.BeforeDMaltaSS);
            this.BeforePanel.Controls.Add(this.BeforeCMaltaSS);
            this.BeforePanel.Controls.Add(this.BeforeFromLabel);
            this.BeforePanel.Controls.Add(this.BeforeToLabel);
            this.BeforePanel.Controls.Add(this.BeforeEmployerLabel);
            this.BeforePanel.Controls.Add(this.BeforeEmployeeLabel);
            this.BeforePanel.Location = new System.Drawing.Point(6, 183);
            this.BeforePanel.Name = "BeforePanel";
            this.BeforePanel.Size = new System.Drawing.Size(712, 154);
            this.BeforePanel.TabIndex = 13;
            this.BeforePanel.TabStop = false;
            this.BeforePanel.Text = "Persons born up to 31st December 1961";
            // 
            // BeforeDMaltaSS
            // 
            this.BeforeDMaltaSS.Location = new System.Drawing.Point(15, 84);
            this.BeforeDMaltaSS.Name = "BeforeDMaltaSS";
            this.BeforeDMaltaSS.Size = new System.Drawing.Size(617, 33);
            this.BeforeDMaltaSS.TabIndex = 7;
            // 
            // BeforeCMaltaSS
            // 
            this.BeforeCMaltaSS.Location = new System.Drawing.Point(15, 45);
            this.BeforeCMaltaSS.Name = "BeforeCMaltaSS";
            this.BeforeCMaltaSS.Size = new System.Drawing.Size(617, 33);
            this.BeforeCMaltaSS.TabIndex = 6;
            // 
            // BeforeFromLabel
            // 
            this.BeforeFromLabel.AutoSize = true;
            this.BeforeFromLabel.Location = new System.Drawing.Point(78, 29);
            this.BeforeFromLabel.Name = "BeforeFromLabel";
            this.BeforeFromLabel.Size = new System.Drawing.Size(30, 13);
            this.BeforeFromLabel.TabIndex = 0;
            this.BeforeFromLabel.Text = "From";
            // 
            // BeforeToLabel
            // 
            this.BeforeToLabel.AutoSize = true;
            this.BeforeToLabel.Location = new System.Drawing.Point(180, 29);
            this.BeforeToLabel.Name = "BeforeToLabel";
            this.BeforeToLabel.Size = new System.Drawing.Size(20, 13);
            this.BeforeToLabel.TabIndex = 1;
            this.BeforeToLabel.Text = "To";
            // 
            // BeforeEmployerLabel
            // 
            this.BeforeEmployerLabel.AutoSize = true;
            this.BeforeEmployerLabel.Location = new System.Drawing.Point(558, 29);
            this.BeforeEmployerLabel.Name = "BeforeEmployerLabel";
            this.BeforeEmployerLabel.Size = new System.Drawing.Size(65, 13);
            this.BeforeEmployerLabel.TabIndex = 3;
            this.BeforeEmployerLabel.Text = "By Employer";
            // 
            // BeforeEmployeeLabel
            // 
            this.BeforeEmployeeLabel.AutoSize = true;
            this.BeforeEmployeeLabel.Location = new System.Drawing.Point(351, 29);
            this.BeforeEmployeeLabel.Name = "BeforeEmployeeLabel";
            this.BeforeEmployeeLabel.Size = new System.Drawing.Size(68, 13);
            this.BeforeEmployeeLabel.TabIndex = 2;
            this.BeforeEmployeeLabel.Text = "By Employee";
            // 
            // ABPanel
            // 
            this.ABPanel.Controls.Add(this.ABBMaltaSS);
            this.ABPanel.Controls.Add(this.ABAMaltaSS);
            this.ABPanel.Controls.Add(this.FromLabel);
            this.ABPanel.Controls.Add(this.ToLabel);
            this.ABPanel.Controls.Add(this.EmployerLabel);
            this.ABPanel.Controls.Add(this.EmployeeLabel);
            this.ABPanel.Location = new System.Drawing.Point(6, 40);
            this.ABPanel.Name = "ABPanel";
            this.ABPanel.Size = new System.Drawing.Size(712, 127);
            this.ABPanel.TabIndex = 12;
            this.ABPanel.TabStop = false;
            this.ABPanel.Text = "Persons earning not more than the indicated amount";
            // 
            // ABBMaltaSS
            // 
            this.ABBMaltaSS.Location = new System.Drawing.Point(15, 84);
            this.ABBMaltaSS.Name = "ABBMaltaSS";
            this.ABBMaltaSS.Size = new System.Drawing.Size(617, 33);
            this.ABBMaltaSS.TabIndex = 5;
            // 
            // ABAMaltaSS
            // 
            this.ABAMaltaSS.Location = new System.Drawing.Point(15, 45);
            this.ABAMaltaSS.Name = "ABAMaltaSS";
            this.ABAMaltaSS.Size = new System.Drawing.Size(617, 33);
            this.ABAMaltaSS.TabIndex = 4;
            // 
            // FromLabel
            // 
            this.FromLabel.AutoSize = true;
            this.FromLabel.Location = new System.Drawing.Point(78, 29);
            this.FromLabel.Name = "FromLabel";
            this.FromLabel.Size = new System.Drawing.Size(30, 13);
            this.FromLabel.TabIndex = 0;
            this.FromLabel.Text = "From";
            // 
            // ToLabel
            // 
            this.ToLabel.AutoSize = true;
            this.ToLabel.Location = new System.Drawing.Point(180, 29);
            this.ToLabel.Name = "ToLabel";
            this.ToLabel.Size = new System.Drawing.Size(20, 13);
            this.ToLabel.TabIndex = 1;
            this.ToLabel.Text = "To";
            // 
            // EmployerLabel
            // 
            this.EmployerLabel.AutoSize = true;
            this.EmployerLabel.Location = new System.Drawing.Point(558, 29);
            this.EmployerLabel.Name = "EmployerLabel";
            this.EmployerLabel.Size = new System.Drawing.Size(65, 13);
            this.EmployerLabel.TabIndex = 3;
            this.EmployerLabel.Text = "By Employer";
            // 
            // EmployeeLabel
            // 
            this.EmployeeLabel.AutoSize = true;
            this.EmployeeLabel.Location = new System.Drawing.Point(351, 29);
            this.EmployeeLabel.Name = "EmployeeLabel";
            this.EmployeeLabel.Size = new System.Drawing.Size(68, 13);
            this.EmployeeLabel.TabIndex = 2;
            this.EmployeeLabel.Text = "By Employee";
            // 
            // MaltaYearCombo
            // 
            this.MaltaYearCombo.BackColor = System.Drawing.Color.Transparent;
            this.MaltaYearCombo.Binding = "";
            this.MaltaYearCombo.Inline = true;
            this.MaltaYearCombo.Label = "Year:";
            this.MaltaYearCombo.LabelWidth = 40;
            this.MaltaYearCombo.Location = new System.Drawing.Point(562, 3);
            this.MaltaYearCombo.MinimumSize = new System.Drawing.Size(110, 31);
            this.MaltaYearCombo.Name = "MaltaYearCombo";
            this.MaltaYearCombo.SelectedValue = null;
            this.MaltaYearCombo.Size = new System.Drawing.Size(159, 31);
            this.MaltaYearCombo.SuppressEvents = false;
            this.MaltaYearCombo.TabIndex = 6;
            this.MaltaYearCombo.SelectionChanged += new System.EventHandler(this.MaltaYearCombo_SelectionChanged);
            // 
            // MaltaSSSeetingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.MaltaYearCombo);
            this.Controls.Add(this.WeeklyRateLabel);
            this.Controls.Add(this.BasicWeeklyWageLabel);
            this.Controls.Add(this.AfterPanel);
            this.Controls.Add(this.BeforePanel);
            this.Controls.Add(this.ABPanel);
            this.Name = "MaltaSSSeetingsControl";
            this.Size = new System.Drawing.Size(724, 554);
            this.AfterPanel.ResumeLayout(false);
            this.AfterPanel.PerformLayout();
            this.BeforePanel.ResumeLayout(false);
            this.BeforePanel.PerformLayout();
            this.ABPanel.ResumeLayout(false);
            this.ABPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label WeeklyRateLabel;
        private System.Windows.Forms.Label BasicWeeklyWageLabel;
        private System.Windows.Forms.GroupBox AfterPanel;
        private System.Windows.Forms.Label FromFromLabel;
        private System.Windows.Forms.Label FromToLabel;
        private System.Windows.Forms.Label FromEmployerLabel;
        private System.Windows.Forms.Label FromEmployeeLabel;
        private System.Windows.Forms.GroupBox BeforePanel;
        private System.Windows.Forms.Label BeforeFromLabel;
        private System.Windows.Forms.Label BeforeToLabel;
        private System.Windows.Forms.Label BeforeEmployerLabel;
        private System.Windows.Forms.Label BeforeEmployeeLabel;
        private System.Windows.Forms.GroupBox ABPanel;
        private System.Windows.Forms.Label FromLabel;
        private System.Windows.Forms.Label ToLabel;
        private System.Windows.Forms.Label EmployerLabel;
        private System.Windows.Forms.Label EmployeeLabel;
        private MaltaSSControl ABBMaltaSS;
        private MaltaSSControl ABAMaltaSS;
        private MaltaSSControl AfterDMaltaSS;
        private MaltaSSControl AfterCMaltaSS;
        private MaltaSSControl BeforeDMaltaSS;
        private MaltaSSControl BeforeCMaltaSS;
        private MaltaSSControl AfterFMaltaSS;
        private MaltaSSControl AfterEMaltaSS;
        private StandardControls.ComboControl MaltaYearCombo;
    }
}
