namespace Cello
{
	partial class EburyResultsForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout resultsListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EburyResultsForm));
			this.resultsListGrid = new Janus.Windows.GridEX.GridEX();
			this.OutputButton = new Cello.StandardControls.ButtonControl();
			this.OkButton = new Cello.StandardControls.ButtonControl();
			((System.ComponentModel.ISupportInitialize)(this.resultsListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// resultsListGrid
			// 
			this.resultsListGrid.AllowDrop = true;
			this.resultsListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.resultsListGrid.AlternatingColors = true;
			this.resultsListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
			this.resultsListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.resultsListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.resultsListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.resultsListGrid.ColumnAutoResize = true;
			this.resultsListGrid.ColumnSetNavigation = Janus.Windows.GridEX.ColumnSetNavigation.CellType;
			resultsListGrid_DesignTimeLayout.LayoutString = resources.GetString("resultsListGrid_DesignTimeLayout.LayoutString");
			this.resultsListGrid.DesignTimeLayout = resultsListGrid_DesignTimeLayout;
			this.resultsListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.resultsListGrid.EmptyRows = true;
			this.resultsListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.resultsListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.resultsListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.resultsListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.resultsListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.resultsListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
			this.resultsListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
			this.resultsListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
			this.resultsListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
			this.resultsListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
			this.resultsListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
			this.resultsListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
			this.resultsListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
			this.resultsListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.resultsListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.resultsListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(240)))));
			this.resultsListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(237)))), ((int)(((byte)(222)))));
			this.resultsListGrid.GroupRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.resultsListGrid.GroupRowFormatStyle.BlendGradient = 0F;
			this.resultsListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.resultsListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
			this.resultsListGrid.Location = new System.Drawing.Point(12, 12);
			this.resultsListGrid.Name = "resultsListGrid";
			this.resultsListGrid.Size = new System.Drawing.Size(1012, 558);
			this.resultsListGrid.TabIndex = 21;
			this.resultsListGrid.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)((((Janus.Windows.GridEX.ThemedArea.ColumnHeaders | Janus.Windows.GridEX.ThemedArea.GroupByBox) 
            | Janus.Windows.GridEX.ThemedArea.GroupRow) 
            | Janus.Windows.GridEX.ThemedArea.TableHeaders)));
			// 
			// OutputButton
			// 
			this.OutputButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OutputButton.Location = new System.Drawing.Point(846, 576);
			this.OutputButton.Name = "OutputButton";
			this.OutputButton.Size = new System.Drawing.Size(97, 23);
			this.OutputButton.TabIndex = 23;
			this.OutputButton.Text = "Output to Excel";
			this.OutputButton.UseVisualStyleBackColor = true;
			this.OutputButton.Click += new System.EventHandler(this.OutputButton_Click);
			// 
			// OkButton
			// 
			this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OkButton.Location = new System.Drawing.Point(949, 576);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 22;
			this.OkButton.Text = "OK";
			this.OkButton.UseVisualStyleBackColor = true;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// EburyResultsForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(1036, 611);
			this.Controls.Add(this.OutputButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.resultsListGrid);
			this.Name = "EburyResultsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "EburyResultsForm";
			((System.ComponentModel.ISupportInitialize)(this.resultsListGrid)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Janus.Windows.GridEX.GridEX resultsListGrid;
		private StandardControls.ButtonControl OutputButton;
		private StandardControls.ButtonControl OkButton;
	}
}
