using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    public class SectionIconControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label TextLabel;

        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                RefreshImage();
            }
        }

        public bool Selected
        {
            get { return _Selected; }
            set
            {
                _Selected = value;
                RefreshImage();
            }
        }

        public bool Accessible
        {
            get { return _Accessible; }
            set
            {
                TextLabel.Enabled = value;
                _Accessible = value;
                RefreshImage();
            }
        }

        public Image ActiveImage
        {
            get { return _ActiveImage; }
            set { _ActiveImage = value; }
        }

        public Image InactiveImage
        {
            get { return _InactiveImage; }
            set { _InactiveImage = value; }
        }

        public Image SelectedImage
        {
            get { return _SelectedImage; }
            set { _SelectedImage = value; }
        }
        public String Text
        {
            get { return TextLabel.Text; }
            set { TextLabel.Text = value; }
        }

        private Boolean _Active = true;
        private Boolean _Accessible = true;
        private Boolean _Selected = false;
        private Image _ActiveImage = null;
        private Image _InactiveImage = null;
        private Image _SelectedImage = null;

        public SectionIconControl()
        {
            InitializeComponent();
        }

        private void RefreshImage()
        {
            if (_Selected)
            {
                TextLabel.Image = _SelectedImage;
                return;
            }
            if (_Active)
            {
                TextLabel.Image = _ActiveImage;
                return;
            }
            TextLabel.Image = _InactiveImage;
        }

        private void All_MouseEnter(object sender, EventArgs e)
        {
            Active = true;
            this.Invalidate();
        }

        private void All_MouseLeave(object sender, EventArgs e)
        {
            Active = false;
            this.Invalidate();
        }

        private void All_Click(object sender, EventArgs e)
        {
            this.OnClick (e);
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TextLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TextLabel
            // 
            this.TextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TextLabel.Location = new System.Drawing.Point(0, 0);
            this.TextLabel.Name = "TextLabel";
            this.TextLabel.Size = new System.Drawing.Size(152, 92);
            this.TextLabel.TabIndex = 3;
            this.TextLabel.Text = "Not Set";
            this.TextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TextLabel.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            this.TextLabel.Click += new System.EventHandler(this.All_Click);
            this.TextLabel.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            // 
            // SectionIconControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.TextLabel);
            this.Name = "SectionIconControl";
            this.Size = new System.Drawing.Size(152, 92);
            this.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            this.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
