using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Cello
{
    public class SelectControl : System.Windows.Forms.UserControl	
    {
        public delegate void SelectionChangedHandler(object sender, System.EventArgs e);

        #region Event Declarations

        public event System.EventHandler SelectionChanged;
        
        #endregion

        private Form MainFormReference;
        private SelectForm Form = new SelectForm();
        private string _FormHeader = String.Empty;
        private Janus.Windows.EditControls.UIButton SelectuiButton;


        public string ButtonText
        {
            set { SelectuiButton.Text = value; }
            get { return SelectuiButton.Text; }
        }

        public string FormHeader
        {
            get {

                if (Form == null)
                    Form = new SelectForm();
                   
                return _FormHeader; }
            set
            {
                if (Form != null)
                    Form.Text = value;
                _FormHeader = value;
                
            }
        }

        private string _ItemsList = "";
        public string ItemsList
        {
            get
            {

                if (Form == null)
                    Form = new SelectForm();

                return _ItemsList;
            }
            set
            {
                if (Form != null)
                    Form.ItemsList = value;
                _ItemsList = value;

            }
        }


        // Constructor
        public SelectControl()
        {
            InitializeComponent();
            Form.ItemsList = _ItemsList;
  
        }

        public void OnSelectionChanged(System.EventArgs e)
        {
            if (SelectionChanged != null)
               SelectionChanged(this, e);
          
        }

        private int GetTop(Control Item )
        {
            if (Item.Parent == null)
            {
                MainFormReference = (Form) Item;
                return Item.Top;
            } 
            return Item.Top + GetTop(Item.Parent);
        }

        private int GetLeft(Control Item)
        {
            if (Item.Parent == null)
            {
                return Item.Left;
            }
            return Item.Left + GetLeft(Item.Parent);
        }

        private void SelectuiButton_Click(object sender, System.EventArgs e)
        {
            Form.TopStart = GetTop(this);
            Form.LeftStart = GetLeft(this);
            Form.MainFormReference = MainFormReference;
            if (Form.ShowDialog() == DialogResult.OK)
            {
                SelectuiButton.Text = Form.SelectedText;
                OnSelectionChanged(EventArgs.Empty);
            }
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
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SelectuiButton = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            // 
            // SelectuiButton
            // 
            this.SelectuiButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectuiButton.Location = new System.Drawing.Point(0, 0);
            this.SelectuiButton.Name = "SelectuiButton";
            this.SelectuiButton.Size = new System.Drawing.Size(171, 23);
            this.SelectuiButton.TabIndex = 261;
            this.SelectuiButton.Text = "Not Set";
            this.SelectuiButton.Click += new System.EventHandler(this.SelectuiButton_Click);
            // 
            // SelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SelectuiButton);
            this.Name = "SelectControl";
            this.Size = new System.Drawing.Size(171, 23);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
