namespace Cello
{
    partial class DashboardUserListForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.SimpleListControl ItemsList;
        private Cello.StandardControls.ButtonControl AddButton;
        private Cello.StandardControls.ButtonControl SaveButton;
        private Cello.StandardControls.ButtonControl RemoveButton;
        private Cello.StandardControls.TextControl UserNameText;
        private Cello.StandardControls.TextControl PasswordText;
        private Cello.StandardControls.ComboControl DepartmentCombo;
        private Cello.StandardControls.ComboControl RankCombo;
        private Cello.StandardControls.TextControl DaysBackText;
        private Cello.StandardControls.TextControl RangeLengthText;
        private Cello.StandardControls.ButtonControl CloseButton;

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
            this.ItemsList = new Cello.StandardControls.SimpleListControl();
            this.AddButton = new Cello.StandardControls.ButtonControl();
            this.SaveButton = new Cello.StandardControls.ButtonControl();
            this.RemoveButton = new Cello.StandardControls.ButtonControl();
            this.UserNameText = new Cello.StandardControls.TextControl();
            this.PasswordText = new Cello.StandardControls.TextControl();
            this.DepartmentCombo = new Cello.StandardControls.ComboControl();
            this.RankCombo = new Cello.StandardControls.ComboControl();
            this.DaysBackText = new Cello.StandardControls.TextControl();
            this.RangeLengthText = new Cello.StandardControls.TextControl();
            this.CloseButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.ItemsList.Bounds = new System.Drawing.Rectangle(12, 12, 249, 160);
            this.ItemsList.Name = "ItemsList";
            this.ItemsList.TabIndex = 0;
            this.ItemsList.SelectedItemChanged += new System.EventHandler(this.ItemsList_SelectedItemChanged);
            this.AddButton.Text = "Add";
            this.AddButton.Bounds = new System.Drawing.Rectangle(273, 12, 75, 25);
            this.AddButton.Name = "AddButton";
            this.AddButton.TabIndex = 1;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            this.SaveButton.Text = "Save";
            this.SaveButton.Bounds = new System.Drawing.Rectangle(273, 43, 75, 25);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.TabIndex = 2;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.Bounds = new System.Drawing.Rectangle(273, 74, 75, 25);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.TabIndex = 3;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            this.UserNameText.Label = "User name:";
            this.UserNameText.Required = true;
            this.UserNameText.ErrorMessage = "User name Field cannot be blank.";
            this.UserNameText.Bounds = new System.Drawing.Rectangle(12, 178, 336, 45);
            this.UserNameText.Name = "UserNameText";
            this.UserNameText.TabIndex = 4;
            this.PasswordText.Label = "Password:";
            this.PasswordText.IsPassword = true;
            this.PasswordText.Bounds = new System.Drawing.Rectangle(12, 229, 336, 45);
            this.PasswordText.Name = "PasswordText";
            this.PasswordText.TabIndex = 5;
            this.DepartmentCombo.Label = "Department:";
            this.DepartmentCombo.Bounds = new System.Drawing.Rectangle(12, 280, 336, 45);
            this.DepartmentCombo.Name = "DepartmentCombo";
            this.DepartmentCombo.TabIndex = 6;
            this.RankCombo.Label = "Rank:";
            this.RankCombo.Bounds = new System.Drawing.Rectangle(12, 331, 336, 45);
            this.RankCombo.Name = "RankCombo";
            this.RankCombo.TabIndex = 7;
            this.DaysBackText.Label = "Days back:";
            this.DaysBackText.Bounds = new System.Drawing.Rectangle(12, 382, 336, 45);
            this.DaysBackText.Name = "DaysBackText";
            this.DaysBackText.TabIndex = 8;
            this.RangeLengthText.Label = "Range length:";
            this.RangeLengthText.Bounds = new System.Drawing.Rectangle(12, 433, 336, 45);
            this.RangeLengthText.Name = "RangeLengthText";
            this.RangeLengthText.TabIndex = 9;
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Bounds = new System.Drawing.Rectangle(273, 490, 75, 25);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.TabIndex = 10;
            this.CloseButton.Text = "Close";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.ClientSize = new System.Drawing.Size(360, 527);
            this.Controls.Add(this.ItemsList);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.UserNameText);
            this.Controls.Add(this.PasswordText);
            this.Controls.Add(this.DepartmentCombo);
            this.Controls.Add(this.RankCombo);
            this.Controls.Add(this.DaysBackText);
            this.Controls.Add(this.RangeLengthText);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DashboardUserListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dashboard Users";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
