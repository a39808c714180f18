/*
 * User control that edits the global ForceExchangeRates flag and shows a grid of audited currency
 * rates beside a rate list. Initialize must run before use: it loads the checkbox from global
 * settings, opens the audit list, and initializes the rate list. Save writes back only the
 * checkbox value. The control owns the audit DataObject and disposes it on re-initialization or
 * disposal.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Cello
{
  public class CurrencySettingsControl : UserControl
  {
    private System.ComponentModel.IContainer components;
    private CheckBox forceExchangeRateCheckBox;
    private CurrencyRateControl RateListControl;
    private StandardControls.GridControl AuditListGrid;
    private DataObject auditData;

    /// <summary>
    /// Reads and writes the checkbox directly, so Save persists whatever state the user last left
    /// it in.
    /// </summary>
    public bool ForceExchangeRates
    {
      get { return forceExchangeRateCheckBox.Checked; }
      set { forceExchangeRateCheckBox.Checked = value; }
    }

    public CurrencySettingsControl()
      : base()
    {
      InitializeComponent();
    }

    public void Initialize()
    {
      forceExchangeRateCheckBox.Checked = Setting.Global.GetFieldAsBool("ForceExchangeRates");

      // Disposes the previous audit object, so repeated Initialize calls do not leave earlier ones
      // open.
      if (auditData != null)
      {
        auditData.Dispose();
      }
      auditData = new DataObject();
      auditData.Open("Currency_AuditListRates");
      // The grid keeps a reference to this object, so it stays open until the control is
      // disposed or re-initialized.
      this.AuditListGrid.DataSource = auditData;

      this.RateListControl.Initialize();
    }

    public void Save()
    {
      Setting.Global.SetFieldValue("ForceExchangeRates", this.ForceExchangeRates);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      if (disposing && (auditData != null))
      {
        auditData.Dispose();
        // Clearing the field makes a later Dispose call skip this object rather than dispose it
        // twice.
        auditData = null;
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
      this.forceExchangeRateCheckBox = new System.Windows.Forms.CheckBox();
      this.AuditListGrid = new Cello.StandardControls.GridControl();
      this.RateListControl = new Cello.CurrencyRateControl();
      this.SuspendLayout();
      // 
      // forceExchangeRateCheckBox
      // 
      this.forceExchangeRateCheckBox.AutoSize = true;
      this.forceExchangeRateCheckBox.Location = new System.Drawing.Point(9, 527);
      this.forceExchangeRateCheckBox.Name = "forceExchangeRateCheckBox";
      this.forceExchangeRateCheckBox.Size = new System.Drawing.Size(247, 17);
      this.forceExchangeRateCheckBox.TabIndex = 19;
      this.forceExchangeRateCheckBox.Text = "Force the user to input exchange rates on boot";
      this.forceExchangeRateCheckBox.UseVisualStyleBackColor = true;
      // 
      // AuditListGrid
      // 
      this.AuditListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.AuditListGrid.DataMember = "";
      this.AuditListGrid.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AuditListGrid.Location = new System.Drawing.Point(0, 0);
      this.AuditListGrid.Name = "AuditListGrid";
      this.AuditListGrid.SelectedID = -1;
      this.AuditListGrid.ShowMenuClick1ItemContext = false;
      this.AuditListGrid.ShowMenuClick4ItemContext = false;
      this.AuditListGrid.ShowMenuClick5ItemContext = false;
      this.AuditListGrid.Size = new System.Drawing.Size(500, 506);
      this.AuditListGrid.TabIndex = 21;
      // 
      // RateListControl
      // 
      this.RateListControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.RateListControl.AutoScroll = true;
      this.RateListControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(235)))), ((int)(((byte)(248)))));
      this.RateListControl.Location = new System.Drawing.Point(506, 0);
      this.RateListControl.Name = "RateListControl";
      this.RateListControl.Size = new System.Drawing.Size(218, 506);
      this.RateListControl.TabIndex = 20;
      // 
      // CurrencySettingsControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.AuditListGrid);
      this.Controls.Add(this.RateListControl);
      this.Controls.Add(this.forceExchangeRateCheckBox);
      this.Name = "CurrencySettingsControl";
      this.Size = new System.Drawing.Size(724, 554);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
