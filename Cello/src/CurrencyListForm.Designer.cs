namespace Cello
{
    partial class CurrencyListForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.SimpleListControl ItemsList;
        private Cello.StandardControls.ButtonControl AddButton;
        private Cello.StandardControls.ButtonControl SaveButton;
        private Cello.StandardControls.ButtonControl RemoveButton;
        private Cello.StandardControls.TextControl SymbolText;
        private Cello.StandardControls.TextControl DescriptionText;
        private Cello.StandardControls.ButtonControl closeButton;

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
            this.SymbolText = new Cello.StandardControls.TextControl();
            this.DescriptionText = new Cello.StandardControls.TextControl();
            this.closeButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            this.ItemsList.Bounds = new System.Drawing.Rectangle(12, 12, 249, 200);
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
            this.SymbolText.Label = "Symbol:";
            this.SymbolText.Required = true;
            this.SymbolText.ErrorMessage = "Symbol Field cannot be blank.";
            this.SymbolText.Bounds = new System.Drawing.Rectangle(12, 218, 336, 45);
            this.SymbolText.Name = "SymbolText";
            this.SymbolText.TabIndex = 4;
            this.DescriptionText.Label = "Description:";
            this.DescriptionText.Bounds = new System.Drawing.Rectangle(12, 269, 336, 45);
            this.DescriptionText.Name = "DescriptionText";
            this.DescriptionText.TabIndex = 5;
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Bounds = new System.Drawing.Rectangle(273, 326, 75, 25);
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = "Close";
            this.ClientSize = new System.Drawing.Size(360, 363);
            this.Controls.Add(this.ItemsList);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.SymbolText);
            this.Controls.Add(this.DescriptionText);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CurrencyListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Currencies";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
