/*
 * Defines a user control that only sets its name, font-based scaling and a fixed 888 by 279 size.
 * It has no child controls, data or behaviour of its own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    public class QualificationsRequiredControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public QualificationsRequiredControl()
        {
            InitializeComponent();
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
            this.SuspendLayout();
            // 
            // QualificationsRequiredControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "QualificationsRequiredControl";
            this.Size = new System.Drawing.Size(888, 279);
            this.ResumeLayout(false);

        }
    }
}
