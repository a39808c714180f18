/*
 * Shows a dialog that loads the SQL Server instance, database name, a set of unlock keys and two
 * update flags from Setting.Application, lets the user edit them, and writes them back on OK. The
 * constructor lays out the controls, then Open fills them and the Shrink property collapses the
 * keys panel. Save runs form-level checks, copies every control into Setting.Application,
 * validates and saves it, and sets DialogResult to None on any failure so the dialog stays open.
 * The expand button toggles Shrink, which resizes the form by the panel's height and flips the
 * panel's visibility.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Cello
{
  /// <summary>
  /// The Database Connection Dialog Box.
  /// Obtains information from the user to connect to a database
  /// </summary>
  public class DatabaseConnectionDetailForm : StandardControls.FormControl
  {
    /// <summary>
    /// InitializeComponent never assigns this container, so it stays null here and the null check
    /// in Dispose skips it.
    /// </summary>
    private System.ComponentModel.Container components;

    private System.Windows.Forms.PictureBox headerPictureBox;
    private System.Windows.Forms.Label headerLabel;
    private System.Windows.Forms.Label sqlServerlabel;
    private StandardControls.ButtonControl okButton;
    private StandardControls.ButtonControl cancelButton;
    private System.Windows.Forms.GroupBox divBox2;
    private GroupBox divBox4;
    private System.Windows.Forms.Label label3;
    private CheckBox RunUpdatesCheckBox;
    private CheckBox AllowFileUpdateCheckBox;
    private StandardControls.ButtonControl expandButton;
    private Panel KeysPanel;
    private StandardControls.TextControl instanceControl;
    private StandardControls.TextControl databaseControl;
    private StandardControls.TextControl trustUnlockKeyControl;
    private StandardControls.TextControl cisUnlockKeyControl;
    private StandardControls.TextControl payeUnlockKeyControl;
    private StandardControls.TextControl marineUnlockKeyControl;
    private StandardControls.TextControl directBillingUnlockKeyControl;
    private StandardControls.TextControl mlcUnlockKeyControl;
    private StandardControls.TextControl charterUnlockKeyControl;
    private StandardControls.TextControl miniISMUnlockKeyControl;
    private StandardControls.TextControl leaveUnlockKeyControl;
    private StandardControls.TextControl quickTimesheetUnlockKeyControl;
    private StandardControls.TextControl aviationUnlockKeyControl;
    /// <summary>
    /// Starts false, which matches the designer layout: KeysPanel is visible and the form is at
    /// full height.
    /// </summary>
    private bool _Shrink;

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
        // Only explicit disposal clears the bindings; finalizer-driven calls go straight to the
        // base class.
        UI.ClearDataBindings(this);
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// KeysPanel holds the eleven unlock-key fields and both check boxes, so collapsing it hides
    /// the update flags as well as the keys.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(DatabaseConnectionDetailForm));
      this.headerPictureBox = new System.Windows.Forms.PictureBox();
      this.headerLabel = new System.Windows.Forms.Label();
      this.sqlServerlabel = new System.Windows.Forms.Label();
      this.okButton = new Cello.StandardControls.ButtonControl();
      this.cancelButton = new Cello.StandardControls.ButtonControl();
      this.divBox2 = new System.Windows.Forms.GroupBox();
      this.divBox4 = new System.Windows.Forms.GroupBox();
      this.label3 = new System.Windows.Forms.Label();
      this.RunUpdatesCheckBox = new System.Windows.Forms.CheckBox();
      this.AllowFileUpdateCheckBox = new System.Windows.Forms.CheckBox();
      this.expandButton = new Cello.StandardControls.ButtonControl();
      this.KeysPanel = new System.Windows.Forms.Panel();
      this.charterUnlockKeyControl = new Cello.StandardControls.TextControl();
      this.miniISMUnlockKeyControl = new Cello.StandardControls.TextControl();
      this.leaveUnlockKeyControl = new Cello.StandardControls.TextControl();
      this.quickTimesheetUnlockKeyControl = new Cello.StandardControls.TextControl();
      this.aviationUnlockKeyControl = new Cello.StandardControls.TextControl();
      this.mlcUnlockKeyControl = new Cello.StandardControls.TextControl();
      this.directBillingUnlockKeyControl = new Cello.StandardControls.TextControl();
      this.marineUnlockKeyControl = new Cello.StandardControls.TextControl();
      this.payeUnlockKeyControl = new Cello.StandardControls.TextControl();
      this.cisUnlockKeyControl = new Cello.StandardControls.TextControl();
      this.trustUnlockKeyControl = new Cello.StandardControls.TextControl();
      this.databaseControl = new Cello.StandardControls.TextControl();
      this.instanceControl = new Cello.StandardControls.TextControl();
      ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
      this.KeysPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // headerPictureBox
      // 
      this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
      this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
      this.headerPictureBox.Name = "headerPictureBox";
      this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
      this.headerPictureBox.TabIndex = 1;
      this.headerPictureBox.TabStop = false;
      // 
      // headerLabel
      // 
      this.headerLabel.Location = new System.Drawing.Point(60, 17);
      this.headerLabel.Name = "headerLabel";
      this.headerLabel.Size = new System.Drawing.Size(526, 26);
      this.headerLabel.TabIndex = 0;
      this.headerLabel.Text = "Enter the details needed to connect to the application database.";
      // 
      // sqlServerlabel
      // 
      this.sqlServerlabel.Location = new System.Drawing.Point(16, 54);
      this.sqlServerlabel.Name = "sqlServerlabel";
      this.sqlServerlabel.Size = new System.Drawing.Size(74, 18);
      this.sqlServerlabel.TabIndex = 1;
      this.sqlServerlabel.Text = "SQL Server";
      // 
      // okButton
      // 
      this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.okButton.Location = new System.Drawing.Point(465, 574);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(75, 23);
      this.okButton.TabIndex = 8;
      this.okButton.Text = "OK";
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // cancelButton
      // 
      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.cancelButton.Location = new System.Drawing.Point(548, 574);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 9;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // divBox2
      // 
      this.divBox2.Location = new System.Drawing.Point(110, 60);
      this.divBox2.Name = "divBox2";
      this.divBox2.Size = new System.Drawing.Size(486, 3);
      this.divBox2.TabIndex = 11;
      this.divBox2.TabStop = false;
      // 
      // divBox4
      // 
      this.divBox4.Location = new System.Drawing.Point(96, 150);
      this.divBox4.Name = "divBox4";
      this.divBox4.Size = new System.Drawing.Size(472, 8);
      this.divBox4.TabIndex = 5;
      this.divBox4.TabStop = false;
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(16, 149);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(96, 18);
      this.label3.TabIndex = 4;
      this.label3.Text = "Unlock Keys";
      // 
      // RunUpdatesCheckBox
      // 
      this.RunUpdatesCheckBox.AutoSize = true;
      this.RunUpdatesCheckBox.Location = new System.Drawing.Point(47, 349);
      this.RunUpdatesCheckBox.Name = "RunUpdatesCheckBox";
      this.RunUpdatesCheckBox.Size = new System.Drawing.Size(156, 17);
      this.RunUpdatesCheckBox.TabIndex = 11;
      this.RunUpdatesCheckBox.Text = "Run Database Updates";
      this.RunUpdatesCheckBox.UseVisualStyleBackColor = true;
      // 
      // AllowFileUpdateCheckBox
      // 
      this.AllowFileUpdateCheckBox.AutoSize = true;
      this.AllowFileUpdateCheckBox.Location = new System.Drawing.Point(304, 349);
      this.AllowFileUpdateCheckBox.Name = "AllowFileUpdateCheckBox";
      this.AllowFileUpdateCheckBox.Size = new System.Drawing.Size(129, 17);
      this.AllowFileUpdateCheckBox.TabIndex = 12;
      this.AllowFileUpdateCheckBox.Text = "Allow File Updates";
      this.AllowFileUpdateCheckBox.UseVisualStyleBackColor = true;
      // 
      // expandButton
      // 
      this.expandButton.Location = new System.Drawing.Point(574, 144);
      this.expandButton.Name = "expandButton";
      this.expandButton.Size = new System.Drawing.Size(28, 23);
      this.expandButton.TabIndex = 6;
      this.expandButton.Text = "+";
      this.expandButton.UseVisualStyleBackColor = true;
      this.expandButton.Click += new System.EventHandler(this.expandButton_Click);
      // 
      // KeysPanel
      // 
      this.KeysPanel.Controls.Add(this.charterUnlockKeyControl);
      this.KeysPanel.Controls.Add(this.miniISMUnlockKeyControl);
      this.KeysPanel.Controls.Add(this.leaveUnlockKeyControl);
      this.KeysPanel.Controls.Add(this.quickTimesheetUnlockKeyControl);
      this.KeysPanel.Controls.Add(this.aviationUnlockKeyControl);
      this.KeysPanel.Controls.Add(this.mlcUnlockKeyControl);
      this.KeysPanel.Controls.Add(this.directBillingUnlockKeyControl);
      this.KeysPanel.Controls.Add(this.marineUnlockKeyControl);
      this.KeysPanel.Controls.Add(this.payeUnlockKeyControl);
      this.KeysPanel.Controls.Add(this.cisUnlockKeyControl);
      this.KeysPanel.Controls.Add(this.trustUnlockKeyControl);
      this.KeysPanel.Controls.Add(this.AllowFileUpdateCheckBox);
      this.KeysPanel.Controls.Add(this.RunUpdatesCheckBox);
      this.KeysPanel.Location = new System.Drawing.Point(37, 170);
      this.KeysPanel.Name = "KeysPanel";
      this.KeysPanel.Size = new System.Drawing.Size(549, 377);
      this.KeysPanel.TabIndex = 7;
      // 
      // charterUnlockKeyControl
      // 
      this.charterUnlockKeyControl.BackColor = System.Drawing.Color.Transparent;
      this.charterUnlockKeyControl.Binding = "";
      this.charterUnlockKeyControl.Label = "Charter Unlock Key:";
      this.charterUnlockKeyControl.Location = new System.Drawing.Point(304, 242);
      this.charterUnlockKeyControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.charterUnlockKeyControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.charterUnlockKeyControl.Name = "charterUnlockKeyControl";
      this.charterUnlockKeyControl.Size = new System.Drawing.Size(200, 40);
      this.charterUnlockKeyControl.TabIndex = 10;
      // 
      // miniISMUnlockKeyControl
      // 
      this.miniISMUnlockKeyControl.BackColor = System.Drawing.Color.Transparent;
      this.miniISMUnlockKeyControl.Binding = "";
      this.miniISMUnlockKeyControl.Label = "Mini ISM Unlock Key:";
      this.miniISMUnlockKeyControl.Location = new System.Drawing.Point(303, 183);
      this.miniISMUnlockKeyControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.miniISMUnlockKeyControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.miniISMUnlockKeyControl.Name = "miniISMUnlockKeyControl";
      this.miniISMUnlockKeyControl.Size = new System.Drawing.Size(200, 40);
      this.miniISMUnlockKeyControl.TabIndex = 9;
      // 
      // leaveUnlockKeyControl
      // 
      this.leaveUnlockKeyControl.BackColor = System.Drawing.Color.Transparent;
      this.leaveUnlockKeyControl.Binding = "";
      this.leaveUnlockKeyControl.Label = "Leave Unlock Key:";
      this.leaveUnlockKeyControl.Location = new System.Drawing.Point(303, 124);
      this.leaveUnlockKeyControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.leaveUnlockKeyControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.leaveUnlockKeyControl.Name = "leaveUnlockKeyControl";
      this.leaveUnlockKeyControl.Size = new System.Drawing.Size(200, 40);
      this.leaveUnlockKeyControl.TabIndex = 8;
      // 
      // quickTimesheetUnlockKeyControl
      // 
      this.quickTimesheetUnlockKeyControl.BackColor = System.Drawing.Color.Transparent;
      this.quickTimesheetUnlockKeyControl.Binding = "";
      this.quickTimesheetUnlockKeyControl.Label = "Quick Timesheet Unlock Key:";
      this.quickTimesheetUnlockKeyControl.Location = new System.Drawing.Point(304, 62);
      this.quickTimesheetUnlockKeyControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.quickTimesheetUnlockKeyControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.quickTimesheetUnlockKeyControl.Name = "quickTimesheetUnlockKeyControl";
      this.quickTimesheetUnlockKeyControl.Size = new System.Drawing.Size(200, 40);
      this.quickTimesheetUnlockKeyControl.TabIndex = 7;
      // 
      // aviationUnlockKeyControl
      // 
      this.aviationUnlockKeyControl.BackColor = System.Drawing.Color.Transparent;
      this.aviationUnlockKeyControl.Binding = "";
      this.aviationUnlockKeyControl.Label = "Aviation Unlock Key:";
      this.aviationUnlockKeyControl.Location = new System.Drawing.Point(303, 9);
      this.aviationUnlockKeyControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.aviationUnlockKeyControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.aviationUnlockKeyControl.Name = "aviationUnlockKeyControl";
      this.aviationUnlockKeyControl.Size = new System.Drawing.Size(200, 40);
      this.aviationUnlockKeyControl.TabIndex = 6;
      // 
      // mlcUnlockKeyControl
      // 
      this.mlcUnlockKeyControl.BackColor = System.Drawing.Color.Transparent;
      this.mlcUnlockKeyControl.Binding = "";
      this.mlcUnlockKeyControl.Label = "MLC Unlock Key:";
      this.mlcUnlockKeyControl.Location = new System.Drawing.Point(43, 300);
      this.mlcUnlockKeyControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.mlcUnlockKeyControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.mlcUnlockKeyControl.Name = "mlcUnlockKeyControl";
      this.mlcUnlockKeyControl.Size = new System.Drawing.Size(200, 40);
      this.mlcUnlockKeyControl.TabIndex = 5;
      // 
      // directBillingUnlockKeyControl
      // 
      this.directBillingUnlockKeyControl.BackColor = System.Drawing.Color.Transparent;
      this.directBillingUnlockKeyControl.Binding = "";
      this.directBillingUnlockKeyControl.Label = "Direct Billing Unlock Key:";
      this.directBillingUnlockKeyControl.Location = new System.Drawing.Point(44, 242);
      this.directBillingUnlockKeyControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.directBillingUnlockKeyControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.directBillingUnlockKeyControl.Name = "directBillingUnlockKeyControl";
      this.directBillingUnlockKeyControl.Size = new System.Drawing.Size(200, 40);
      this.directBillingUnlockKeyControl.TabIndex = 4;
      // 
      // marineUnlockKeyControl
      // 
      this.marineUnlockKeyControl.BackColor = System.Drawing.Color.Transparent;
      this.marineUnlockKeyControl.Binding = "";
      this.marineUnlockKeyControl.Label = "Marine Unlock Key:";
      this.marineUnlockKeyControl.Location = new System.Drawing.Point(43, 183);
      this.marineUnlockKeyControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.marineUnlockKeyControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.marineUnlockKeyControl.Name = "marineUnlockKeyControl";
      this.marineUnlockKeyControl.Size = new System.Drawing.Size(200, 40);
      this.marineUnlockKeyControl.TabIndex = 3;
      // 
      // payeUnlockKeyControl
      // 
      this.payeUnlockKeyControl.BackColor = System.Drawing.Color.Transparent;
      this.payeUnlockKeyControl.Binding = "";
      this.payeUnlockKeyControl.Label = "PAYE Unlock Key:";
      this.payeUnlockKeyControl.Location = new System.Drawing.Point(43, 124);
      this.payeUnlockKeyControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.payeUnlockKeyControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.payeUnlockKeyControl.Name = "payeUnlockKeyControl";
      this.payeUnlockKeyControl.Size = new System.Drawing.Size(200, 40);
      this.payeUnlockKeyControl.TabIndex = 2;
      // 
      // cisUnlockKeyControl
      // 
      this.cisUnlockKeyControl.BackColor = System.Drawing.Color.Transparent;
      this.cisUnlockKeyControl.Binding = "";
      this.cisUnlockKeyControl.Label = "CIS Unlock Key:";
      this.cisUnlockKeyControl.Location = new System.Drawing.Point(44, 62);
      this.cisUnlockKeyControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.cisUnlockKeyControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.cisUnlockKeyControl.Name = "cisUnlockKeyControl";
      this.cisUnlockKeyControl.Size = new System.Drawing.Size(200, 40);
      this.cisUnlockKeyControl.TabIndex = 1;
      // 
      // trustUnlockKeyControl
      // 
      this.trustUnlockKeyControl.BackColor = System.Drawing.Color.Transparent;
      this.trustUnlockKeyControl.Binding = "";
      this.trustUnlockKeyControl.Label = "Trust Unlock Key:";
      this.trustUnlockKeyControl.Location = new System.Drawing.Point(44, 9);
      this.trustUnlockKeyControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.trustUnlockKeyControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.trustUnlockKeyControl.Name = "trustUnlockKeyControl";
      this.trustUnlockKeyControl.Size = new System.Drawing.Size(200, 40);
      this.trustUnlockKeyControl.TabIndex = 0;
      // 
      // databaseControl
      // 
      this.databaseControl.BackColor = System.Drawing.Color.Transparent;
      this.databaseControl.Binding = "";
      this.databaseControl.Label = "Database:";
      this.databaseControl.Location = new System.Drawing.Point(340, 74);
      this.databaseControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.databaseControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.databaseControl.Name = "databaseControl";
      this.databaseControl.Size = new System.Drawing.Size(200, 40);
      this.databaseControl.TabIndex = 3;
      // 
      // instanceControl
      // 
      this.instanceControl.BackColor = System.Drawing.Color.Transparent;
      this.instanceControl.Binding = "";
      this.instanceControl.Label = "Instance:";
      this.instanceControl.Location = new System.Drawing.Point(81, 74);
      this.instanceControl.MaximumSize = new System.Drawing.Size(0, 0);
      this.instanceControl.MinimumSize = new System.Drawing.Size(110, 31);
      this.instanceControl.Name = "instanceControl";
      this.instanceControl.Size = new System.Drawing.Size(200, 40);
      this.instanceControl.TabIndex = 2;
      // 
      // DatabaseConnectionDetailForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.ClientSize = new System.Drawing.Size(635, 612);
      this.Controls.Add(this.databaseControl);
      this.Controls.Add(this.instanceControl);
      this.Controls.Add(this.expandButton);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.divBox4);
      this.Controls.Add(this.divBox2);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.sqlServerlabel);
      this.Controls.Add(this.headerLabel);
      this.Controls.Add(this.headerPictureBox);
      this.Controls.Add(this.KeysPanel);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DatabaseConnectionDetailForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
      this.KeysPanel.ResumeLayout(false);
      this.KeysPanel.PerformLayout();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// True hides KeysPanel and shortens the form by its height; false shows it and restores the
    /// height. The size change runs only when the value actually changes.
    /// </summary>
    private bool Shrink
    {
      get { return _Shrink; }
      set 
      {
        if(_Shrink != value)
        {
          // Tests the old value: leaving the shrunk state grows the form, entering it shrinks the
          // form.
          if(_Shrink == true)
          {
            Height += KeysPanel.Height;
            // The button shows "-" while expanded and "+" while collapsed, so the designer's "+"
            // stays correct for the first silent collapse.
            expandButton.Text = "-";
          }
          else
          {
            // KeysPanel is 377 high in the designer, so collapsing takes 377 off Height. OK and
            // Cancel are anchored bottom-right, so they move up with the bottom edge.
            Height -= KeysPanel.Height;
            expandButton.Text = "+";
          }
        }
        
        // Stored and applied to visibility even when unchanged, so setting true on a fresh form
        // hides the panel without resizing it.
        _Shrink = value;
      
        // Visibility always follows the value, so the panel and the height cannot drift apart
        // after the first collapse.
        KeysPanel.Visible = !value;
      }
    }

    public DatabaseConnectionDetailForm()
    {
      InitializeComponent();
      // Loads the settings and collapses the key panel right after the designer layout, before the
      // dialog is shown.
      Initialize();
    }

    private void windowsLoginRadioButton_Click(object sender, EventArgs e)
    {
    }

    private void passwordTextBox_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // Enter saves with the same validation as the OK button.
        Save();
      }
    }

    /// <summary>
    /// Default OK button handler
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
      // OK carries DialogResult.OK from the designer, so Save resets it to None on failure to keep
      // the dialog open.
      Save();
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
      // The button's DialogResult.Cancel closes the dialog, and Cancel has no body, so no setting
      // is written.
      Cancel();
    }

    private void Initialize()
    {
      Text = "Database Connection Details...";
      
      // Open runs before Shrink, and Shrink leaves the field values alone, so the loaded values
      // are in place even though the panel is hidden.
      Open();

      // The dialog opens collapsed, and the key fields stay hidden until the user presses the
      // expand button.
      Shrink = true;
    }

    private void Open()
    {
      // Each key string here must match the one used in Save. If they differ, a value is read from
      // one setting and written to another.
      instanceControl.Text = Setting.Application.GetFieldAsString("ServerName");
      databaseControl.Text = Setting.Application.GetFieldAsString("DatabaseName");
      trustUnlockKeyControl.Text = Setting.Application.GetFieldAsString("Trust");
      cisUnlockKeyControl.Text = Setting.Application.GetFieldAsString("CIS");
      payeUnlockKeyControl.Text = Setting.Application.GetFieldAsString("PAYE");
      marineUnlockKeyControl.Text = Setting.Application.GetFieldAsString("Marine");
      aviationUnlockKeyControl.Text = Setting.Application.GetFieldAsString("Aviation");
      directBillingUnlockKeyControl.Text = Setting.Application.GetFieldAsString("DirectBilling");
      quickTimesheetUnlockKeyControl.Text = Setting.Application.GetFieldAsString("QuickTimesheet");
      leaveUnlockKeyControl.Text = Setting.Application.GetFieldAsString("Leave");
      miniISMUnlockKeyControl.Text = Setting.Application.GetFieldAsString("MiniISM");
      mlcUnlockKeyControl.Text = Setting.Application.GetFieldAsString("MLC");
      charterUnlockKeyControl.Text = Setting.Application.GetFieldAsString("Charter");
      // The flags use the bool accessors, while every other field is read as a string.
      RunUpdatesCheckBox.Checked = Setting.Application.GetFieldAsBool("RunUpdates");
      AllowFileUpdateCheckBox.Checked = Setting.Application.GetFieldAsBool("AllowFileUpdate");
      
      // A blank or whitespace database name falls back to "Cello", and Save persists that unless
      // the user changes it.
      if (string.IsNullOrWhiteSpace(databaseControl.Text))
      {
        databaseControl.Text = "Cello";
      }
    }

    /// <summary>
    /// Save the details
    /// </summary>
    private void Save()
    {
      // HasErrors is read from the base form straight after this call, which reports the form's
      // own validation messages.
      ShowValidateMessagesIfAny();

      // Stops before any field is written, so form-level errors leave the settings untouched.
      if(HasErrors != false)
      {
        // Returning here also keeps the dialog open when Save was reached through Enter rather
        // than the OK button.
        DialogResult = DialogResult.None;
        return;
      }

      Setting.Application.SetFieldValue("ServerName", instanceControl.Text);
      Setting.Application.SetFieldValue("DatabaseName", databaseControl.Text);
      Setting.Application.SetFieldValue("Trust", trustUnlockKeyControl.Text);
      Setting.Application.SetFieldValue("CIS", cisUnlockKeyControl.Text);
      Setting.Application.SetFieldValue("PAYE", payeUnlockKeyControl.Text);
      Setting.Application.SetFieldValue("Marine", marineUnlockKeyControl.Text);
      Setting.Application.SetFieldValue("Aviation", aviationUnlockKeyControl.Text);
      Setting.Application.SetFieldValue("DirectBilling", directBillingUnlockKeyControl.Text);
      Setting.Application.SetFieldValue("QuickTimesheet", quickTimesheetUnlockKeyControl.Text);
      Setting.Application.SetFieldValue("Leave", leaveUnlockKeyControl.Text);
      Setting.Application.SetFieldValue("MiniISM", miniISMUnlockKeyControl.Text);
      Setting.Application.SetFieldValue("MLC", mlcUnlockKeyControl.Text);
      Setting.Application.SetFieldValue("Charter", charterUnlockKeyControl.Text);
      Setting.Application.SetFieldValue("RunUpdates", RunUpdatesCheckBox.Checked);
      Setting.Application.SetFieldValue("AllowFileUpdate", AllowFileUpdateCheckBox.Checked);

      // Values are already assigned to Setting.Application before this check, so a failed
      // validation leaves them changed in memory though not saved.
      StringList Errors = new StringList();
      // Validate fills Errors by reference, and its Text is appended after two carriage returns in
      // the message.
      if(Setting.Application.Validate(ref Errors) == false)
      {
        UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + Errors.Text);
        
        // None cancels the close that the OK button would otherwise trigger.
        DialogResult = DialogResult.None;
      }
      else
      {
        // Errors returned by Save are not checked; the dialog closes with OK regardless.
        Setting.Application.Save(ref Errors);
        DialogResult = DialogResult.OK;
      }
    }

    private void Cancel()
    {
    }

    private void expandButton_Click(object sender, System.EventArgs e)
    {
      // For example, from the collapsed state (true), this sets false, so Height grows by 377, the
      // button reads "-" and the panel appears.
      Shrink = !Shrink;
    }
  }
}
