/*
 * Shows a read-only detail view whose label pairs are built at run time; only bank accounts are
 * handled. The constructor opens the BankAccount row by ID, then the Bank and Code rows it points
 * to. It calls AddField for each column, and the labels stack top to bottom in call order.
 * AddField shares the LabelTop cursor and the two parallel label arrays, so the calls must come in
 * display order.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    public class ItemPreviewDetailForm : Cello.StandardControls.FormControl
    {
        /// <summary>
        /// Holds the record ID passed to the constructor.
        /// </summary>
        public int ID;
        public enum DetailItem
        {
            BankAccount,
        }
        public ItemPreviewDetailForm(DetailItem ItemToDetail, int IDIn)
        {
            InitializeComponent();
            ID = IDIn;

            if (ItemToDetail == DetailItem.BankAccount)
            {
                Text = "Bank Account Details";
                // BankID and CategoryID are read before the first DataObject is disposed, because
                // the next two lookups need them.
                int BankID;
                int CategoryID;
                using (DataObject BankAccount = new DataObject())
                {
                    BankAccount.OpenTable("BankAccount", ID);
                    BankID = BankAccount.GetFieldAsInt("BankID");
                    CategoryID = BankAccount.GetFieldAsInt("CategoryID");
                    AddField("Account Name", "Name", BankAccount);
                    AddField("Reference", "Reference", BankAccount);
                    AddField("Number", "Number", BankAccount);
                    AddField("IBAN", "IBAN", BankAccount);
                }
                using (DataObject Bank = new DataObject())
                {
                    Bank.OpenTable("Bank", BankID);
                    AddField("Bank Name", "Name", Bank);
                    AddField("Branch", "Branch", Bank);
                    AddField("SortCode", "SortCode", Bank);
                    AddField("BACS", "BACS", Bank);
                    AddField("Bank Reference", "Reference", Bank);
                    AddField("RoutingNo", "RoutingNo", Bank);
                    AddField("SWIFT", "SWIFT", Bank);
                    AddField("Address", "Address", Bank);
                    AddField("Country", "Country", Bank);
                }

                using (DataObject Category = new DataObject())
                {
                    Category.OpenTable("Code", CategoryID);
                    AddField("Category", "Description", Category);
                }

            }
            // Lays out the panel once, after every label has been added.
            DetailsPanel.PerformLayout();
        }

        /// <summary>
        /// Holds the Y position of the next row, starting 5 px from the top. Each field that is
        /// shown moves it down.
        /// </summary>
        private int LabelTop = 5;
        /// <summary>
        /// There are 23 slots, and the bank account case uses at most 14 of them (4 + 9 + 1). If
        /// every slot is full, a call adds no labels but still moves LabelTop down by 18.
        /// </summary>
        private Label[] LableDescriptionList = new Label[23];
        private Label[] LableList = new Label[23];

        private void AddField(string Description, string FieldName, DataObject TableObject)
        {
            // An empty value adds neither labels nor spacing.
            if (TableObject.GetFieldAsString(FieldName).Length == 0)
                return;
            int Height = 13;
            int Buffer = 5;

            // Fills the first free index, using the same index in both arrays.
            for (int i = 0; i < LableList.Length; i++)
                if (LableList[i] == null)
                {
                    LableDescriptionList[i] = new Label();
                    LableDescriptionList[i].AutoSize = false;
                    LableDescriptionList[i].Location = new System.Drawing.Point(5, LabelTop);
                    LableDescriptionList[i].Name = "Label1";
                    LableDescriptionList[i].Size = new System.Drawing.Size(100, Height);
                    LableDescriptionList[i].Text = Description + ": ";
                    LableDescriptionList[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    DetailsPanel.Controls.Add(LableDescriptionList[i]);


                    LableList[i] = new Label();
                    LableList[i].AutoSize = true;
                    LableList[i].Location = new System.Drawing.Point(110, LabelTop);
                    LableList[i].Name = "Label1";
                    LableList[i].Size = new System.Drawing.Size(50, Height);
                    string test = TableObject.GetFieldAsString(FieldName);
                    LableList[i].Text = test;
                    DetailsPanel.Controls.Add(LableList[i]);

                    // The row height grows with the number of lines, and "\r\n" and "\n" each
                    // count as one break. For example, a three-line address gives 13 × 3 = 39, so
                    // the next row starts 44 px lower.
                    Height *= test.Replace("\r\n", "\n").Split('\n').Length;
                    break;
                }
            // A single-line field moves the cursor down by 13 + 5 = 18 px.
            LabelTop += Height + Buffer;
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            // This is the form's only exit, and it always returns Cancel.
            DialogResult = DialogResult.Cancel;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DetailsPanel = new System.Windows.Forms.Panel();
            this.ExitButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            //
            // DetailsPanel
            //
            this.DetailsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsPanel.Location = new System.Drawing.Point(12, 12);
            this.DetailsPanel.Name = "DetailsPanel";
            this.DetailsPanel.Size = new System.Drawing.Size(386, 277);
            this.DetailsPanel.TabIndex = 0;
            //
            // ExitButton
            //
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.Location = new System.Drawing.Point(323, 295);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 0;
            this.ExitButton.Text = "Close";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            //
            // ItemPreviewDetailForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 330);
            this.ControlBox = false;
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.DetailsPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemPreviewDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "ItemPreviewDetailForm";
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel DetailsPanel;
        private StandardControls.ButtonControl ExitButton;
    }
}
