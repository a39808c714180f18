using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    partial class TitleControl
    {
        private FlowLayoutPanel DetailsPanel;
        private System.ComponentModel.IContainer components;
        private ButtonControl ResizeButton;
        private Label TitleTextLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ResizeButton = new ButtonControl();
            this.TitleTextLabel = new Label();
            this.SuspendLayout();
            // 
            // ResizeButton
            // 
            this.ResizeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ResizeButton.Location = new System.Drawing.Point(635, 3);
            this.ResizeButton.Name = "ResizeButton";
            this.ResizeButton.Size = new System.Drawing.Size(75, 23);
            this.ResizeButton.TabIndex = 0;
            this.ResizeButton.Text = "Collapse";
            this.ResizeButton.UseVisualStyleBackColor = true;
            this.ResizeButton.Click += new System.EventHandler(this.ResizeButton_Click);
            // 
            // TitleTextLabel
            // 
            this.TitleTextLabel.AutoSize = true;
            this.TitleTextLabel.Location = new System.Drawing.Point(3, 8);
            this.TitleTextLabel.Name = "TitleTextLabel";
            this.TitleTextLabel.Size = new System.Drawing.Size(27, 13);
            this.TitleTextLabel.TabIndex = 1;
            this.TitleTextLabel.Text = "Title";
            // 
            // TitleControl
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.TitleTextLabel);
            this.Controls.Add(this.ResizeButton);
            this.MinimumSize = new System.Drawing.Size(717, 32);
            this.Name = "TitleControl";
            this.Size = new System.Drawing.Size(713, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
