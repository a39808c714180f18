/*
 * Lists payment-processor balances as one blue label per entry inside a scrolling flow panel.
 * Initialize fetches the balances only when the bank file format's API type is EWealth and splits
 * them into matching key and value lists. It then builds one label per key and adds every label to
 * the panel.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PaymentProcesser = Cello.FxAPI.LinkEwealth;
namespace Cello
{
    public class EWealthBalanceListControl : UserControl
    {
        #region "Fields"
        /// <summary>
        /// Filled by populatelabels; info and info2 hold its keys and values in matching order,
        /// because a Dictionary enumerates Keys and Values in the same order.
        /// </summary>
        public Dictionary<string, string> balanceDictionary = new Dictionary<string, string>();
        public List<string> info = new List<string>();
        public List<string> info2 = new List<string>();
        public List<System.Windows.Forms.Label> labels = new List<System.Windows.Forms.Label>();
        private BankFileFormat BankFile = new BankFileFormat();
        #endregion
        public EWealthBalanceListControl()
        {
            InitializeComponent();
        }
        public void Initialize(int AgencyIDInput)
        {
            // For any other API type info stays empty, so no labels are built and the panel stays
            // blank.
            if (BankFile.PaymentProcessingAPIType == BankFileFormat.APIType.EWealth)
            {
                populatelabels(AgencyIDInput);
            }
            for (int i = 0; i < info.Count; i++)
            {
                // Each label reads key, a space, then value; its name is "lbl", the index, then
                // "1", so index 2 gives "lbl21".
                labels.Add(new System.Windows.Forms.Label()
                {
                    Name = "lbl" + i.ToString() + 1.ToString(),
                    Text = info[i] + " " + info2[i],
                    Font = new Font("Segoe UI", 9.0f),
                    ForeColor = Color.Blue,
                    BackColor = Color.Transparent,
                });

            }
            placelabels();
        }
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        private void populatelabels(int AgencyIdInput = 0)
        {
            balanceDictionary = PaymentProcesser.GetBalances(AgencyIdInput);
            info = balanceDictionary.Keys.ToList();
            info2 = balanceDictionary.Values.ToList();
        }
        private void placelabels()
        {
            // Adds every label in the list, including any built by an earlier Initialize call,
            // because this class does not clear labels.
            foreach (Label a in labels)
            {
                this.flowLayoutPanel1.Controls.Add(a);
            }
        }

        #region "Windows Form Designer generated code"
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "EWealth Balance";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 19);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(189, 135);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // EWealthBalanceListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.label1);
            this.Name = "EWealthBalanceListControl";
            this.Size = new System.Drawing.Size(196, 157);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
