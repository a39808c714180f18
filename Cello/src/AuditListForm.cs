/*
 * A Windows form for searching audit records. The constructor builds the controls, then fills the
 * item, user and class dropdowns from the AuditList held in Data. Clicking Search reads the eight
 * filter controls, passes their values to that same AuditList's Search, and binds the grid to it.
 * Data is the one object shared by loading, searching and display.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using Cello.StandardControls;

namespace Cello
{
    public class AuditListForm : FormControl
    {
        private System.Windows.Forms.Button SearchButton;
        private System.Windows.Forms.GroupBox DateGroupBox;
        private System.Windows.Forms.GroupBox FilterGroupBox;
        private ComboControl ItemCombo;
        private TextControl FieldNameText;
        private DateControl FromDate;
        private DateControl ToDate;
        private ComboControl UserCombo;
        private ComboControl ClassCombo;
        private TextControl FromText;
        private TextControl ToText;
        private System.ComponentModel.IContainer components;
        private GridControl ListGrid;

        private AuditList Data = new AuditList();

        public AuditListForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the combos it binds are only created there;
            // swapping the calls would dereference null fields.
            Initialize();
        }

        private void Initialize()
        {
            ItemCombo.ManualBind(this.Data.ItemList.Items.Select(i => new SelectItem()
            {
                Text = i.Reference,
                Value = i.ItemID
            }).ToList(), -1);

            UserCombo.ManualBind(this.Data.UserList.Items.Select(i => new SelectItem()
            {
                Text = i.Name,
                Value = i.ID
            }).ToList(), -1);

            ClassCombo.ManualBind(new List<string>()
            {
                "Agency",
                "Contract",
                "Contractor",
                "Bank",
                "BankAccount"
            });
        }

        public void Search()
        {
            var itemFilter = ItemCombo.SelectedItem;
            var userFilter = UserCombo.SelectedItem;
            // An empty dropdown or a date control without a date is sent as null, meaning no
            // filter. The three text boxes are passed exactly as typed, even when empty.
            this.Data.Search(ClassCombo.Text,
                itemFilter == null ? null : (int?)itemFilter.Value,
                userFilter == null ? null : (int?)userFilter.Value,
                FieldNameText.Text,
                FromText.Text,
                ToText.Text,
                FromDate.HasDate ? FromDate.Value : (DateTime?)null,
                ToDate.HasDate ? ToDate.Value : (DateTime?)null);

            // The grid gets the same AuditList object on every search, so it shows whatever state
            // Data.Search left behind.
            this.ListGrid.DataSource = Data;
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            Search();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditListForm));
            this.SearchButton = new System.Windows.Forms.Button();
            this.DateGroupBox = new System.Windows.Forms.GroupBox();
            this.ToDate = new Cello.StandardControls.DateControl();
            this.FromDate = new Cello.StandardControls.DateControl();
            this.FilterGroupBox = new System.Windows.Forms.GroupBox();
            this.ToText = new Cello.StandardControls.TextControl();
            this.ItemCombo = new Cello.StandardControls.ComboControl();
            this.FromText = new Cello.StandardControls.TextControl();
            this.FieldNameText = new Cello.StandardControls.TextControl();
            this.ClassCombo = new Cello.StandardControls.ComboControl();
            this.UserCombo = new Cello.StandardControls.ComboControl();
            this.ListGrid = new Cello.StandardControls.GridControl();
            this.DateGroupBox.SuspendLayout();
            this.FilterGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SearchButton
            // 
            this.SearchButton.Location = new System.Drawing.Point(950, 134);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(75, 25);
            this.SearchButton.TabIndex = 2;
            this.SearchButton.Text = "Search";
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // DateGroupBox
            // 
            this.DateGroupBox.Controls.Add(this.ToDate);
            this.DateGroupBox.Controls.Add(this.FromDate);
            this.DateGroupBox.Location = new System.Drawing.Point(825, 4);
            this.DateGroupBox.Name = "DateGroupBox";
            this.DateGroupBox.Size = new System.Drawing.Size(200, 124);
            this.DateGroupBox.TabIndex = 1;
            this.DateGroupBox.TabStop = false;
            this.DateGroupBox.Text = "Date range";
            // 
            // ToDate
            // 
            this.ToDate.BackColor = System.Drawing.Color.Transparent;
            this.ToDate.Binding = resources.GetObject("ToDate.Binding");
            this.ToDate.DateFormat = "dd MMMM yyyy";
            this.ToDate.ErrorMessage = "Label Text Field cannot be blank.";
            this.ToDate.HasTime = false;
            this.ToDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.ToDate.IsNullDate = true;
            this.ToDate.Label = "To:";
            this.ToDate.Location = new System.Drawing.Point(16, 67);
            this.ToDate.MaximumSize = new System.Drawing.Size(0, 0);
            this.ToDate.MinimumSize = new System.Drawing.Size(110, 31);
            this.ToDate.Name = "ToDate";
            this.ToDate.Size = new System.Drawing.Size(153, 45);
            this.ToDate.TabIndex = 1;
            this.ToDate.TimeFormat = "dd MMMM yyyy HH:mm";
            this.ToDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // FromDate
            // 
            this.FromDate.BackColor = System.Drawing.Color.Transparent;
            this.FromDate.Binding = resources.GetObject("FromDate.Binding");
            this.FromDate.DateFormat = "dd MMMM yyyy";
            this.FromDate.ErrorMessage = "Label Text Field cannot be blank.";
            this.FromDate.HasTime = false;
            this.FromDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.FromDate.IsNullDate = true;
            this.FromDate.Label = "From:";
            this.FromDate.Location = new System.Drawing.Point(16, 16);
            this.FromDate.MaximumSize = new System.Drawing.Size(0, 0);
            this.FromDate.MinimumSize = new System.Drawing.Size(110, 31);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(153, 45);
            this.FromDate.TabIndex = 0;
            this.FromDate.TimeFormat = "dd MMMM yyyy HH:mm";
            this.FromDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // FilterGroupBox
            // 
            this.FilterGroupBox.Controls.Add(this.ToText);
            this.FilterGroupBox.Controls.Add(this.ItemCombo);
            this.FilterGroupBox.Controls.Add(this.FromText);
            this.FilterGroupBox.Controls.Add(this.FieldNameText);
            this.FilterGroupBox.Controls.Add(this.ClassCombo);
            this.FilterGroupBox.Controls.Add(this.UserCombo);
            this.FilterGroupBox.Location = new System.Drawing.Point(12, 3);
            this.FilterGroupBox.Name = "FilterGroupBox";
            this.FilterGroupBox.Size = new System.Drawing.Size(807, 125);
            this.FilterGroupBox.TabIndex = 0;
            this.FilterGroupBox.TabStop = false;
            this.FilterGroupBox.Text = "Filter";
            // 
            // ToText
            // 
            this.ToText.BackColor = System.Drawing.Color.Transparent;
            this.ToText.Binding = "";
            this.ToText.ErrorMessage = "Label Text Field cannot be blank.";
            this.ToText.Label = "To:";
            this.ToText.Location = new System.Drawing.Point(268, 68);
            this.ToText.MaximumSize = new System.Drawing.Size(0, 0);
            this.ToText.MinimumSize = new System.Drawing.Size(110, 31);
            this.ToText.Name = "ToText";
            this.ToText.Size = new System.Drawing.Size(256, 45);
            this.ToText.TabIndex = 4;
            // 
            // ItemCombo
            // 
            this.ItemCombo.BackColor = System.Drawing.Color.Transparent;
            this.ItemCombo.Binding = "";
            this.ItemCombo.Label = "Item:";
            this.ItemCombo.Location = new System.Drawing.Point(6, 17);
            this.ItemCombo.MaximumSize = new System.Drawing.Size(0, 0);
            this.ItemCombo.MinimumSize = new System.Drawing.Size(110, 31);
            this.ItemCombo.Name = "ItemCombo";
            this.ItemCombo.SelectedValue = null;
            this.ItemCombo.Size = new System.Drawing.Size(256, 45);
            this.ItemCombo.TabIndex = 0;
            // 
            // FromText
            // 
            this.FromText.BackColor = System.Drawing.Color.Transparent;
            this.FromText.Binding = "";
            this.FromText.ErrorMessage = "Label Text Field cannot be blank.";
            this.FromText.Label = "From:";
            this.FromText.Location = new System.Drawing.Point(268, 17);
            this.FromText.MaximumSize = new System.Drawing.Size(0, 0);
            this.FromText.MinimumSize = new System.Drawing.Size(110, 31);
            this.FromText.Name = "FromText";
            this.FromText.Size = new System.Drawing.Size(256, 45);
            this.FromText.TabIndex = 1;
            // 
            // FieldNameText
            // 
            this.FieldNameText.BackColor = System.Drawing.Color.Transparent;
            this.FieldNameText.Binding = "";
            this.FieldNameText.ErrorMessage = "Label Text Field cannot be blank.";
            this.FieldNameText.Label = "Field Name:";
            this.FieldNameText.Location = new System.Drawing.Point(530, 68);
            this.FieldNameText.MaximumSize = new System.Drawing.Size(0, 0);
            this.FieldNameText.MinimumSize = new System.Drawing.Size(110, 31);
            this.FieldNameText.Name = "FieldNameText";
            this.FieldNameText.Size = new System.Drawing.Size(256, 45);
            this.FieldNameText.TabIndex = 5;
            // 
            // ClassCombo
            // 
            this.ClassCombo.BackColor = System.Drawing.Color.Transparent;
            this.ClassCombo.Binding = "";
            this.ClassCombo.Label = "Class:";
            this.ClassCombo.Location = new System.Drawing.Point(530, 17);
            this.ClassCombo.MaximumSize = new System.Drawing.Size(0, 0);
            this.ClassCombo.MinimumSize = new System.Drawing.Size(110, 31);
            this.ClassCombo.Name = "ClassCombo";
            this.ClassCombo.SelectedValue = null;
            this.ClassCombo.Size = new System.Drawing.Size(256, 45);
            this.ClassCombo.TabIndex = 2;
            // 
            // UserCombo
            // 
            this.UserCombo.BackColor = System.Drawing.Color.Transparent;
            this.UserCombo.Binding = "";
            this.UserCombo.Label = "User:";
            this.UserCombo.Location = new System.Drawing.Point(6, 68);
            this.UserCombo.MaximumSize = new System.Drawing.Size(0, 0);
            this.UserCombo.MinimumSize = new System.Drawing.Size(110, 31);
            this.UserCombo.Name = "UserCombo";
            this.UserCombo.SelectedValue = null;
            this.UserCombo.Size = new System.Drawing.Size(256, 45);
            this.UserCombo.TabIndex = 3;
            // 
            // ListGrid
            // 
            this.ListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListGrid.DataMember = "";
            this.ListGrid.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListGrid.Location = new System.Drawing.Point(0, 165);
            this.ListGrid.Name = "ListGrid";
            this.ListGrid.SelectedID = -1;
            this.ListGrid.ShowMenuClick1ItemContext = false;
            this.ListGrid.ShowMenuClick4ItemContext = false;
            this.ListGrid.ShowMenuClick5ItemContext = false;
            this.ListGrid.Size = new System.Drawing.Size(1037, 315);
            this.ListGrid.TabIndex = 22;
            this.ListGrid.TabStop = false;
            // 
            // AuditListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1037, 480);
            this.Controls.Add(this.ListGrid);
            this.Controls.Add(this.FilterGroupBox);
            this.Controls.Add(this.DateGroupBox);
            this.Controls.Add(this.SearchButton);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1053, 519);
            this.Name = "AuditListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Audit";
            this.DateGroupBox.ResumeLayout(false);
            this.FilterGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
