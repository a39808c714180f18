namespace Cello
{
    partial class BankAccountListItemControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.AccountNumberLabel = new System.Windows.Forms.Label();
            this.AccountNameLabel = new System.Windows.Forms.Label();
            this.AccountIBANLabel = new System.Windows.Forms.Label();
            this.CategoryLabel = new System.Windows.Forms.Label();
            this.BankNameLabel = new System.Windows.Forms.Label();
            this.BankBranchLabel = new System.Windows.Forms.Label();
            this.NoneSelectLabel = new System.Windows.Forms.Label();
            this.AccountNumberValueLabel = new System.Windows.Forms.Label();
            this.AccountIBANValueLabel = new System.Windows.Forms.Label();
            this.AccountNameValueLabel = new System.Windows.Forms.Label();
            this.BankNameValueLabel = new System.Windows.Forms.Label();
            this.CategoryValueLabel = new System.Windows.Forms.Label();
            this.BankBranchValueLabel = new System.Windows.Forms.Label();
            this.DefaultLabel = new System.Windows.Forms.Label();
            this.BankCurrencyValueLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // AccountNumberLabel
            // 
            this.AccountNumberLabel.AutoSize = true;
            this.AccountNumberLabel.Location = new System.Drawing.Point(3, 5);
            this.AccountNumberLabel.Name = "AccountNumberLabel";
            this.AccountNumberLabel.Size = new System.Drawing.Size(90, 13);
            this.AccountNumberLabel.TabIndex = 0;
            this.AccountNumberLabel.Text = "Account Number:";
            this.AccountNumberLabel.Click += new System.EventHandler(this.General_Click);
            // 
            // AccountNameLabel
            // 
            this.AccountNameLabel.AutoSize = true;
            this.AccountNameLabel.Location = new System.Drawing.Point(231, 5);
            this.AccountNameLabel.Name = "AccountNameLabel";
            this.AccountNameLabel.Size = new System.Drawing.Size(84, 13);
            this.AccountNameLabel.TabIndex = 1;
            this.AccountNameLabel.Text = "Account Name: ";
            this.AccountNameLabel.Click += new System.EventHandler(this.General_Click);
            // 
            // AccountIBANLabel
            // 
            this.AccountIBANLabel.AutoSize = true;
            this.AccountIBANLabel.Location = new System.Drawing.Point(3, 26);
            this.AccountIBANLabel.Name = "AccountIBANLabel";
            this.AccountIBANLabel.Size = new System.Drawing.Size(81, 13);
            this.AccountIBANLabel.TabIndex = 2;
            this.AccountIBANLabel.Text = "Account IBAN: ";
            this.AccountIBANLabel.Click += new System.EventHandler(this.General_Click);
            // 
            // CategoryLabel
            // 
            this.CategoryLabel.AutoSize = true;
            this.CategoryLabel.Location = new System.Drawing.Point(464, 5);
            this.CategoryLabel.Name = "CategoryLabel";
            this.CategoryLabel.Size = new System.Drawing.Size(55, 13);
            this.CategoryLabel.TabIndex = 3;
            this.CategoryLabel.Text = "Category: ";
            this.CategoryLabel.Click += new System.EventHandler(this.General_Click);
            // 
            // BankNameLabel
            // 
            this.BankNameLabel.AutoSize = true;
            this.BankNameLabel.Location = new System.Drawing.Point(231, 26);
            this.BankNameLabel.Name = "BankNameLabel";
            this.BankNameLabel.Size = new System.Drawing.Size(69, 13);
            this.BankNameLabel.TabIndex = 4;
            this.BankNameLabel.Text = "Bank Name: ";
            this.BankNameLabel.Click += new System.EventHandler(this.General_Click);
            // 
            // BankBranchLabel
            // 
            this.BankBranchLabel.AutoSize = true;
            this.BankBranchLabel.Location = new System.Drawing.Point(464, 26);
            this.BankBranchLabel.Name = "BankBranchLabel";
            this.BankBranchLabel.Size = new System.Drawing.Size(72, 13);
            this.BankBranchLabel.TabIndex = 5;
            this.BankBranchLabel.Text = "Bank Branch:";
            this.BankBranchLabel.Click += new System.EventHandler(this.General_Click);
            // 
            // NoneSelectLabel
            // 
            this.NoneSelectLabel.AutoSize = true;
            this.NoneSelectLabel.Location = new System.Drawing.Point(56, 16);
            this.NoneSelectLabel.Name = "NoneSelectLabel";
            this.NoneSelectLabel.Size = new System.Drawing.Size(106, 13);
            this.NoneSelectLabel.TabIndex = 6;
            this.NoneSelectLabel.Text = "Select bank account";
            this.NoneSelectLabel.Visible = false;
            // 
            // AccountNumberValueLabel
            // 
            this.AccountNumberValueLabel.AutoSize = true;
            this.AccountNumberValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccountNumberValueLabel.Location = new System.Drawing.Point(180, 5);
            this.AccountNumberValueLabel.Name = "AccountNumberValueLabel";
            this.AccountNumberValueLabel.Size = new System.Drawing.Size(24, 13);
            this.AccountNumberValueLabel.TabIndex = 7;
            this.AccountNumberValueLabel.Text = "{0}";
            // 
            // AccountIBANValueLabel
            // 
            this.AccountIBANValueLabel.AutoSize = true;
            this.AccountIBANValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccountIBANValueLabel.Location = new System.Drawing.Point(180, 26);
            this.AccountIBANValueLabel.Name = "AccountIBANValueLabel";
            this.AccountIBANValueLabel.Size = new System.Drawing.Size(24, 13);
            this.AccountIBANValueLabel.TabIndex = 8;
            this.AccountIBANValueLabel.Text = "{0}";
            // 
            // AccountNameValueLabel
            // 
            this.AccountNameValueLabel.AutoSize = true;
            this.AccountNameValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccountNameValueLabel.Location = new System.Drawing.Point(386, 6);
            this.AccountNameValueLabel.Name = "AccountNameValueLabel";
            this.AccountNameValueLabel.Size = new System.Drawing.Size(24, 13);
            this.AccountNameValueLabel.TabIndex = 9;
            this.AccountNameValueLabel.Text = "{0}";
            // 
            // BankNameValueLabel
            // 
            this.BankNameValueLabel.AutoSize = true;
            this.BankNameValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BankNameValueLabel.Location = new System.Drawing.Point(386, 26);
            this.BankNameValueLabel.Name = "BankNameValueLabel";
            this.BankNameValueLabel.Size = new System.Drawing.Size(24, 13);
            this.BankNameValueLabel.TabIndex = 10;
            this.BankNameValueLabel.Text = "{0}";
            // 
            // CategoryValueLabel
            // 
            this.CategoryValueLabel.AutoSize = true;
            this.CategoryValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CategoryValueLabel.Location = new System.Drawing.Point(582, 5);
            this.CategoryValueLabel.Name = "CategoryValueLabel";
            this.CategoryValueLabel.Size = new System.Drawing.Size(24, 13);
            this.CategoryValueLabel.TabIndex = 11;
            this.CategoryValueLabel.Text = "{0}";
            // 
            // BankBranchValueLabel
            // 
            this.BankBranchValueLabel.AutoSize = true;
            this.BankBranchValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BankBranchValueLabel.Location = new System.Drawing.Point(584, 26);
            this.BankBranchValueLabel.Name = "BankBranchValueLabel";
            this.BankBranchValueLabel.Size = new System.Drawing.Size(24, 13);
            this.BankBranchValueLabel.TabIndex = 12;
            this.BankBranchValueLabel.Text = "{0}";
            // 
            // DefaultLabel
            // 
            this.DefaultLabel.AutoSize = true;
            this.DefaultLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DefaultLabel.Location = new System.Drawing.Point(618, 5);
            this.DefaultLabel.Name = "DefaultLabel";
            this.DefaultLabel.Size = new System.Drawing.Size(41, 13);
            this.DefaultLabel.TabIndex = 13;
            this.DefaultLabel.Text = "Default";
            this.DefaultLabel.Visible = false;
            // 
            // BankCurrencyValueLabel
            // 
            this.BankCurrencyValueLabel.AutoSize = true;
            this.BankCurrencyValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BankCurrencyValueLabel.Location = new System.Drawing.Point(635, 26);
            this.BankCurrencyValueLabel.Name = "BankCurrencyValueLabel";
            this.BankCurrencyValueLabel.Size = new System.Drawing.Size(24, 13);
            this.BankCurrencyValueLabel.TabIndex = 15;
            this.BankCurrencyValueLabel.Text = "{0}";
            // 
            // BankAccountListItemControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.BankCurrencyValueLabel);
            this.Controls.Add(this.DefaultLabel);
            this.Controls.Add(this.BankBranchValueLabel);
            this.Controls.Add(this.CategoryValueLabel);
            this.Controls.Add(this.BankNameValueLabel);
            this.Controls.Add(this.AccountNameValueLabel);
            this.Controls.Add(this.AccountIBANValueLabel);
            this.Controls.Add(this.AccountNumberValueLabel);
            this.Controls.Add(this.NoneSelectLabel);
            this.Controls.Add(this.BankBranchLabel);
            this.Controls.Add(this.BankNameLabel);
            this.Controls.Add(this.CategoryLabel);
            this.Controls.Add(this.AccountIBANLabel);
            this.Controls.Add(this.AccountNameLabel);
            this.Controls.Add(this.AccountNumberLabel);
            this.Name = "BankAccountListItemControl";
            this.Size = new System.Drawing.Size(678, 48);
            this.Click += new System.EventHandler(this.General_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label AccountNumberLabel;
        private System.Windows.Forms.Label AccountNameLabel;
        private System.Windows.Forms.Label AccountIBANLabel;
        private System.Windows.Forms.Label CategoryLabel;
        private System.Windows.Forms.Label BankNameLabel;
        private System.Windows.Forms.Label BankBranchLabel;
        private System.Windows.Forms.Label NoneSelectLabel;
        private System.Windows.Forms.Label AccountNumberValueLabel;
        private System.Windows.Forms.Label AccountIBANValueLabel;
        private System.Windows.Forms.Label AccountNameValueLabel;
        private System.Windows.Forms.Label BankNameValueLabel;
        private System.Windows.Forms.Label CategoryValueLabel;
        private System.Windows.Forms.Label BankBranchValueLabel;
        private System.Windows.Forms.Label DefaultLabel;
        private System.Windows.Forms.Label BankCurrencyValueLabel;
    }
}
