namespace Cello {
	partial class ApiLogForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			Janus.Windows.GridEX.GridEXLayout listGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApiLogForm));
            this.listGrid = new Janus.Windows.GridEX.GridEX();
            this.DetailsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.UriLabel = new System.Windows.Forms.Label();
            this.VerbLabel = new System.Windows.Forms.Label();
            this.RequestedOnLabel = new System.Windows.Forms.Label();
            this.ResponseOnLabel = new System.Windows.Forms.Label();
            this.ResponseStatusCodeLabel = new System.Windows.Forms.Label();
            this.RequestBodyLabel = new System.Windows.Forms.Label();
            this.ResponseBodyLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.listGrid)).BeginInit();
            this.DetailsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // listGrid
            // 
            this.listGrid.AllowDrop = true;
            this.listGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.listGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.listGrid.AlternatingColors = true;
            this.listGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.listGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.listGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.listGrid.DataMember = "AgencyInvoiceList";
            listGrid_DesignTimeLayout.LayoutString = resources.GetString("listGrid_DesignTimeLayout.LayoutString");
            this.listGrid.DesignTimeLayout = listGrid_DesignTimeLayout;
            this.listGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.listGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.listGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.None;
            this.listGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.listGrid.GridLines = Janus.Windows.GridEX.GridLines.Both;
            this.listGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.listGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.listGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.listGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
            this.listGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.listGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.listGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.listGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
            this.listGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.listGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.listGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
            this.listGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
            this.listGrid.GroupRowFormatStyle.BlendGradient = 0F;
            this.listGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.listGrid.Hierarchical = true;
            this.listGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this.listGrid.Location = new System.Drawing.Point(0, 0);
            this.listGrid.Name = "listGrid";
            this.listGrid.Size = new System.Drawing.Size(800, 450);
            this.listGrid.TabIndex = 4;
            this.listGrid.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)(((((Janus.Windows.GridEX.ThemedArea.CardCaption | Janus.Windows.GridEX.ThemedArea.TopHeader)
            | Janus.Windows.GridEX.ThemedArea.RootTable)
            | Janus.Windows.GridEX.ThemedArea.FilterRow)
            | Janus.Windows.GridEX.ThemedArea.Caption)));
            this.listGrid.DoubleClick += new System.EventHandler(this.listGrid_DoubleClick);
            // 
            // DetailsPanel
            // 
            this.DetailsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsPanel.AutoScroll = true;
            this.DetailsPanel.Controls.Add(this.UriLabel);
            this.DetailsPanel.Controls.Add(this.VerbLabel);
            this.DetailsPanel.Controls.Add(this.RequestedOnLabel);
            this.DetailsPanel.Controls.Add(this.ResponseOnLabel);
            this.DetailsPanel.Controls.Add(this.ResponseStatusCodeLabel);
            this.DetailsPanel.Controls.Add(this.RequestBodyLabel);
            this.DetailsPanel.Controls.Add(this.ResponseBodyLabel);
            this.DetailsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.DetailsPanel.Location = new System.Drawing.Point(195, 104);
            this.DetailsPanel.Name = "DetailsPanel";
            this.DetailsPanel.Padding = new System.Windows.Forms.Padding(5);
            this.DetailsPanel.Size = new System.Drawing.Size(356, 217);
            this.DetailsPanel.TabIndex = 5;
            this.DetailsPanel.Visible = false;
            this.DetailsPanel.WrapContents = false;
            this.DetailsPanel.DoubleClick += new System.EventHandler(this.DetailsPanel_DoubleClick);
            // 
            // UriLabel
            // 
            this.UriLabel.AutoSize = true;
            this.UriLabel.Location = new System.Drawing.Point(8, 5);
            this.UriLabel.Name = "UriLabel";
            this.UriLabel.Size = new System.Drawing.Size(20, 13);
            this.UriLabel.TabIndex = 0;
            this.UriLabel.Text = "Uri";
            this.UriLabel.DoubleClick += new System.EventHandler(this.DetailsPanel_DoubleClick);
            // 
            // VerbLabel
            // 
            this.VerbLabel.AutoSize = true;
            this.VerbLabel.Location = new System.Drawing.Point(8, 18);
            this.VerbLabel.Name = "VerbLabel";
            this.VerbLabel.Size = new System.Drawing.Size(29, 13);
            this.VerbLabel.TabIndex = 1;
            this.VerbLabel.Text = "Verb";
            this.VerbLabel.DoubleClick += new System.EventHandler(this.DetailsPanel_DoubleClick);
            // 
            // RequestedOnLabel
            // 
            this.RequestedOnLabel.AutoSize = true;
            this.RequestedOnLabel.Location = new System.Drawing.Point(8, 31);
            this.RequestedOnLabel.Name = "RequestedOnLabel";
            this.RequestedOnLabel.Size = new System.Drawing.Size(76, 13);
            this.RequestedOnLabel.TabIndex = 6;
            this.RequestedOnLabel.Text = "Requested On";
            this.RequestedOnLabel.DoubleClick += new System.EventHandler(this.DetailsPanel_DoubleClick);
            // 
            // ResponseOnLabel
            // 
            this.ResponseOnLabel.AutoSize = true;
            this.ResponseOnLabel.Location = new System.Drawing.Point(8, 44);
            this.ResponseOnLabel.Name = "ResponseOnLabel";
            this.ResponseOnLabel.Size = new System.Drawing.Size(72, 13);
            this.ResponseOnLabel.TabIndex = 3;
            this.ResponseOnLabel.Text = "Response On";
            this.ResponseOnLabel.DoubleClick += new System.EventHandler(this.DetailsPanel_DoubleClick);
            // 
            // ResponseStatusCodeLabel
            // 
            this.ResponseStatusCodeLabel.AutoSize = true;
            this.ResponseStatusCodeLabel.Location = new System.Drawing.Point(8, 57);
            this.ResponseStatusCodeLabel.Name = "ResponseStatusCodeLabel";
            this.ResponseStatusCodeLabel.Size = new System.Drawing.Size(116, 13);
            this.ResponseStatusCodeLabel.TabIndex = 4;
            this.ResponseStatusCodeLabel.Text = "Response Status Code";
            this.ResponseStatusCodeLabel.DoubleClick += new System.EventHandler(this.DetailsPanel_DoubleClick);
            // 
            // RequestBodyLabel
            // 
            this.RequestBodyLabel.AutoSize = true;
            this.RequestBodyLabel.Location = new System.Drawing.Point(8, 70);
            this.RequestBodyLabel.Name = "RequestBodyLabel";
            this.RequestBodyLabel.Size = new System.Drawing.Size(74, 13);
            this.RequestBodyLabel.TabIndex = 2;
            this.RequestBodyLabel.Text = "Request Body";
            this.RequestBodyLabel.DoubleClick += new System.EventHandler(this.DetailsPanel_DoubleClick);
            // 
            // ResponseBodyLabel
            // 
            this.ResponseBodyLabel.AutoSize = true;
            this.ResponseBodyLabel.Location = new System.Drawing.Point(8, 83);
            this.ResponseBodyLabel.Name = "ResponseBodyLabel";
            this.ResponseBodyLabel.Size = new System.Drawing.Size(82, 13);
            this.ResponseBodyLabel.TabIndex = 5;
            this.ResponseBodyLabel.Text = "Response Body";
            this.ResponseBodyLabel.DoubleClick += new System.EventHandler(this.DetailsPanel_DoubleClick);
            // 
            // ApiLogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.DetailsPanel);
            this.Controls.Add(this.listGrid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApiLogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ApiLog";
            ((System.ComponentModel.ISupportInitialize)(this.listGrid)).EndInit();
            this.DetailsPanel.ResumeLayout(false);
            this.DetailsPanel.PerformLayout();
            this.ResumeLayout(false);
		}

		#endregion
		private Janus.Windows.GridEX.GridEX listGrid;
        private System.Windows.Forms.FlowLayoutPanel DetailsPanel;
        private System.Windows.Forms.Label UriLabel;
        private System.Windows.Forms.Label VerbLabel;
        private System.Windows.Forms.Label RequestBodyLabel;
        private System.Windows.Forms.Label ResponseOnLabel;
        private System.Windows.Forms.Label ResponseStatusCodeLabel;
        private System.Windows.Forms.Label ResponseBodyLabel;
        private System.Windows.Forms.Label RequestedOnLabel;
    }
}
