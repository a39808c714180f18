using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello.Data
{
    public class TextPromptForm : Form
    {
        public string GetText
        {
            get { return CommentTextControl.Text; }
        }
        

        public TextPromptForm()
        {
            InitializeComponent();
        }

        private void CommentTextControl_TextChanged(object sender, System.EventArgs e)
        {
            SubmitButton.Enabled = !string.IsNullOrWhiteSpace(CommentTextControl.Text);
        }

        private System.ComponentModel.IContainer components = null;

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
            this.CommentTextControl = new Cello.StandardControls.TextControl();
            this.SubmitButton = new Cello.StandardControls.ButtonControl();
            this.CancelTextButton = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            // 
            // CommentTextControl
            // 
            this.CommentTextControl.BackColor = System.Drawing.Color.Transparent;
            this.CommentTextControl.Binding = "";
            this.CommentTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.CommentTextControl.Label = "Comment";
            this.CommentTextControl.Location = new System.Drawing.Point(12, 12);
            this.CommentTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.CommentTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.CommentTextControl.MultiLine = true;
            this.CommentTextControl.Name = "CommentTextControl";
            this.CommentTextControl.Size = new System.Drawing.Size(550, 156);
            this.CommentTextControl.TabIndex = 0;
            this.CommentTextControl.TextChanged += new System.EventHandler(this.CommentTextControl_TextChanged);
            // 
            // SubmitButton
            // 
            this.SubmitButton.BackColor = System.Drawing.Color.GreenYellow;
            this.SubmitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SubmitButton.Enabled = false;
            this.SubmitButton.Location = new System.Drawing.Point(464, 175);
            this.SubmitButton.Name = "SubmitButton";
            this.SubmitButton.Size = new System.Drawing.Size(97, 29);
            this.SubmitButton.TabIndex = 1;
            this.SubmitButton.Text = "Submit";
            // 
            // CancelTextButton
            // 
            this.CancelTextButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelTextButton.Location = new System.Drawing.Point(359, 175);
            this.CancelTextButton.Name = "CancelTextButton";
            this.CancelTextButton.Size = new System.Drawing.Size(97, 29);
            this.CancelTextButton.TabIndex = 2;
            this.CancelTextButton.Text = "Cancel";
            // 
            // TextPromptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 211);
            this.Controls.Add(this.CancelTextButton);
            this.Controls.Add(this.SubmitButton);
            this.Controls.Add(this.CommentTextControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TextPromptForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Audit";
            this.ResumeLayout(false);

        }

        #endregion

        private TextControl CommentTextControl;
        private ButtonControl SubmitButton;
        private ButtonControl CancelTextButton;
    }
}
