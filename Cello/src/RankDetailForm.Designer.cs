namespace Cello
{
    partial class RankDetailForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.TextControl NameText;
        private Cello.StandardControls.ComboControl DepartmentCombo;
        private Cello.StandardControls.ButtonControl OKButton;
        private Cello.StandardControls.ButtonControl cancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            UI.ClearDataBindings(this);
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.NameText = new Cello.StandardControls.TextControl();
            this.DepartmentCombo = new Cello.StandardControls.ComboControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.NameText.Label = "Name:";
            this.NameText.Required = true;
            this.NameText.ErrorMessage = "Name Field cannot be blank.";
            this.NameText.Bounds = new System.Drawing.Rectangle(12, 12, 276, 45);
            this.NameText.Name = "NameText";
            this.NameText.TabIndex = 0;
            this.DepartmentCombo.Label = "Department:";
            this.DepartmentCombo.Bounds = new System.Drawing.Rectangle(12, 63, 276, 45);
            this.DepartmentCombo.Name = "DepartmentCombo";
            this.DepartmentCombo.TabIndex = 1;
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(132, 120, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(213, 120, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(300, 157);
            this.Controls.Add(this.NameText);
            this.Controls.Add(this.DepartmentCombo);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RankDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rank";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
