/*
 * Shows five read-only grids stacked in equal-height rows of a one-column table. They are filled
 * from a LinkEbury instance with payments, beneficiaries, trades, beneficiary metadata and
 * currency metadata. The constructor lays out the controls first and binds the data second, so
 * every grid exists before its DataSource is set.
 */
using Cello.FxAPI;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Cello
{
    public class EburyTestingForm : Cello.StandardControls.FormControl
    {
        private System.ComponentModel.IContainer components;
        private Janus.Windows.GridEX.GridEX PaymentGrid;
        private Janus.Windows.GridEX.GridEX BeneficiaryGrid;
        private Janus.Windows.GridEX.GridEX TradeGrid;
        private Janus.Windows.GridEX.GridEX BeneficiaryMetadata;
        private Janus.Windows.GridEX.GridEX CurrencyMetadata;
        private TableLayoutPanel tableLayoutPanel1;

        public EburyTestingForm()
        {
            var hello = new StringList();
            this.InitializeComponent();

            // All five lookups run inside the constructor, so an exception from any of them
            // escapes construction and no form is returned.
            var link = new LinkEbury();
            PaymentGrid.DataSource = link.GetPayments();
            BeneficiaryGrid.DataSource = link.GetBeneficiaries();
            TradeGrid.DataSource = link.GetTrades();
            BeneficiaryMetadata.DataSource = link.GetBeneficiaryMetaData();
            CurrencyMetadata.DataSource = link.GetCurrencyMetaData();
        }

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

        /// <summary>// 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout PaymentGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cello.EburyTestingForm));
            Janus.Windows.GridEX.GridEXLayout BeneficiaryGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout TradeGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout BeneficiaryMetadata_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout CurrencyMetadata_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.PaymentGrid = new Janus.Windows.GridEX.GridEX();
            this.BeneficiaryGrid = new Janus.Windows.GridEX.GridEX();
            this.TradeGrid = new Janus.Windows.GridEX.GridEX();
            this.BeneficiaryMetadata = new Janus.Windows.GridEX.GridEX();
            this.CurrencyMetadata = new Janus.Windows.GridEX.GridEX();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.PaymentGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BeneficiaryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TradeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BeneficiaryMetadata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrencyMetadata)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PaymentGrid
            // 
            this.PaymentGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.PaymentGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.PaymentGrid.ColumnSetNavigation = Janus.Windows.GridEX.ColumnSetNavigation.IndividualColumn;
            PaymentGrid_DesignTimeLayout.LayoutString = resources.GetString("PaymentGrid_DesignTimeLayout.LayoutString");
            this.PaymentGrid.DesignTimeLayout = PaymentGrid_DesignTimeLayout;
            this.PaymentGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.PaymentGrid.GroupByBoxVisible = false;
            this.PaymentGrid.Location = new System.Drawing.Point(3, 137);
            this.PaymentGrid.Name = "PaymentGrid";
            this.PaymentGrid.Size = new System.Drawing.Size(1007, 128);
            this.PaymentGrid.TabIndex = 23;
            // 
            // BeneficiaryGrid
            // 
            this.BeneficiaryGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.BeneficiaryGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.BeneficiaryGrid.ColumnSetNavigation = Janus.Windows.GridEX.ColumnSetNavigation.IndividualColumn;
            BeneficiaryGrid_DesignTimeLayout.LayoutString = resources.GetString("BeneficiaryGrid_DesignTimeLayout.LayoutString");
            this.BeneficiaryGrid.DesignTimeLayout = BeneficiaryGrid_DesignTimeLayout;
            this.BeneficiaryGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.BeneficiaryGrid.GroupByBoxVisible = false;
            this.BeneficiaryGrid.Location = new System.Drawing.Point(3, 3);
            this.BeneficiaryGrid.Name = "BeneficiaryGrid";
            this.BeneficiaryGrid.Size = new System.Drawing.Size(1007, 128);
            this.BeneficiaryGrid.TabIndex = 24;
            // 
            // TradeGrid
            // 
            this.TradeGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.TradeGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.TradeGrid.ColumnSetNavigation = Janus.Windows.GridEX.ColumnSetNavigation.IndividualColumn;
            TradeGrid_DesignTimeLayout.LayoutString = resources.GetString("TradeGrid_DesignTimeLayout.LayoutString");
            this.TradeGrid.DesignTimeLayout = TradeGrid_DesignTimeLayout;
            this.TradeGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.TradeGrid.GroupByBoxVisible = false;
            this.TradeGrid.Location = new System.Drawing.Point(3, 271);
            this.TradeGrid.Name = "TradeGrid";
            this.TradeGrid.Size = new System.Drawing.Size(1007, 128);
            this.TradeGrid.TabIndex = 25;
            // 
            // BeneficiaryMetadata
            // 
            this.BeneficiaryMetadata.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.BeneficiaryMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.BeneficiaryMetadata.ColumnSetNavigation = Janus.Windows.GridEX.ColumnSetNavigation.IndividualColumn;
            BeneficiaryMetadata_DesignTimeLayout.LayoutString = resources.GetString("BeneficiaryMetadata_DesignTimeLayout.LayoutString");
            this.BeneficiaryMetadata.DesignTimeLayout = BeneficiaryMetadata_DesignTimeLayout;
            this.BeneficiaryMetadata.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.BeneficiaryMetadata.GroupByBoxVisible = false;
            this.BeneficiaryMetadata.Location = new System.Drawing.Point(3, 405);
            this.BeneficiaryMetadata.Name = "BeneficiaryMetadata";
            this.BeneficiaryMetadata.Size = new System.Drawing.Size(1007, 128);
            this.BeneficiaryMetadata.TabIndex = 26;
            // 
            // CurrencyMetadata
            // 
            this.CurrencyMetadata.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.CurrencyMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.CurrencyMetadata.ColumnSetNavigation = Janus.Windows.GridEX.ColumnSetNavigation.IndividualColumn;
            CurrencyMetadata_DesignTimeLayout.LayoutString = resources.GetString("CurrencyMetadata_DesignTimeLayout.LayoutString");
            this.CurrencyMetadata.DesignTimeLayout = CurrencyMetadata_DesignTimeLayout;
            this.CurrencyMetadata.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.CurrencyMetadata.GroupByBoxVisible = false;
            this.CurrencyMetadata.Location = new System.Drawing.Point(3, 539);
            this.CurrencyMetadata.Name = "CurrencyMetadata";
            this.CurrencyMetadata.Size = new System.Drawing.Size(1007, 128);
            this.CurrencyMetadata.TabIndex = 27;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(this.BeneficiaryGrid, 0, 0);
            tableLayoutPanel1.Controls.Add(this.PaymentGrid, 0, 1);
            tableLayoutPanel1.Controls.Add(this.TradeGrid, 0, 2);
            tableLayoutPanel1.Controls.Add(this.BeneficiaryMetadata, 0, 3);
            tableLayoutPanel1.Controls.Add(this.CurrencyMetadata, 0, 4);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F)); ;
            tableLayoutPanel1.Size = new System.Drawing.Size(1013, 670);
            tableLayoutPanel1.TabIndex = 28;
            // 
            // EburyTestingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 670);
            this.Controls.Add(tableLayoutPanel1);
            this.Name = "EburyTestingForm";
            this.Text = "EburyTestingForm";
            ((System.ComponentModel.ISupportInitialize)(this.PaymentGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BeneficiaryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TradeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BeneficiaryMetadata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrencyMetadata)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
