namespace Cello
{
    partial class AddressListForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.SimpleListControl ItemsList;
        private Cello.StandardControls.ButtonControl AddButton;
        private Cello.StandardControls.ButtonControl EditButton;
        private Cello.StandardControls.ButtonControl RemoveButton;
        private Cello.StandardControls.ButtonControl OKButton;
        private Cello.StandardControls.ButtonControl cancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ItemsList = new Cello.StandardControls.SimpleListControl();
            this.AddButton = new Cello.StandardControls.ButtonControl();
            this.EditButton = new Cello.StandardControls.ButtonControl();
            this.RemoveButton = new Cello.StandardControls.ButtonControl();
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.ItemsList.Bounds = new System.Drawing.Rectangle(12, 12, 249, 260);
            this.ItemsList.Name = "ItemsList";
            this.ItemsList.TabIndex = 0;
            this.ItemsList.ItemSelected += new System.EventHandler(this.ItemsList_ItemSelected);
            this.AddButton.Text = "Add";
            this.AddButton.Bounds = new System.Drawing.Rectangle(273, 12, 75, 25);
            this.AddButton.Name = "AddButton";
            this.AddButton.TabIndex = 1;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            this.EditButton.Text = "Edit";
            this.EditButton.Bounds = new System.Drawing.Rectangle(273, 43, 75, 25);
            this.EditButton.Name = "EditButton";
            this.EditButton.TabIndex = 2;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.Bounds = new System.Drawing.Rectangle(273, 74, 75, 25);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.TabIndex = 3;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Bounds = new System.Drawing.Rectangle(192, 284, 75, 25);
            this.OKButton.Name = "OKButton";
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "Select";
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Bounds = new System.Drawing.Rectangle(273, 284, 75, 25);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.OKButton.DialogButton;
            this.ClientSize = new System.Drawing.Size(360, 321);
            this.Controls.Add(this.ItemsList);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddressListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Addresses";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
