namespace Cello
{
    partial class DigitalSignatureWorkflowControl
    {
        private System.ComponentModel.IContainer components = null;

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
            Janus.Windows.GridEX.GridEXLayout workflowStatusGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalSignatureWorkflowControl));
            this.workflowStatusGrid = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.workflowStatusGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // workflowStatusGrid
            // 
            this.workflowStatusGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.workflowStatusGrid.AlternatingColors = true;
            workflowStatusGrid_DesignTimeLayout.LayoutString = resources.GetString("workflowStatusGrid_DesignTimeLayout.LayoutString");
            this.workflowStatusGrid.DesignTimeLayout = workflowStatusGrid_DesignTimeLayout;
            this.workflowStatusGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workflowStatusGrid.EmptyRows = true;
            this.workflowStatusGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.workflowStatusGrid.GroupByBoxVisible = false;
            this.workflowStatusGrid.Location = new System.Drawing.Point(0, 0);
            this.workflowStatusGrid.Name = "workflowStatusGrid";
            this.workflowStatusGrid.Size = new System.Drawing.Size(892, 468);
            this.workflowStatusGrid.TabIndex = 281;
            // 
            // DigitalSignatureWorkflowControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.workflowStatusGrid);
            this.Name = "DigitalSignatureWorkflowControl";
            this.Size = new System.Drawing.Size(892, 468);
            ((System.ComponentModel.ISupportInitialize)(this.workflowStatusGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private Janus.Windows.GridEX.GridEX workflowStatusGrid;
    }
}
