/*
 * Dialog that asks for an agency and an import date before a timesheet import. On Load it fills
 * the agency combo from the stored procedure named in spGetAgencyList and closes at once, with a
 * message, if the list is empty. OK parses the selected ID and stores the date. It closes with
 * DialogResult.OK only for an ID other than -1, so callers read ImportDate and AgencyID after an
 * OK result.
 */
using System;
using Cello;
using System.Windows.Forms;
using System.Data;

namespace Cello
{
    /// <summary>
    /// Dialog that collects an agency and the date all imported timesheets must carry, and exposes
    /// them through ImportDate and AgencyID.
    /// </summary>
    public class ImportTimesheetsDatePicker : Cello.StandardControls.FormControl
    {
        /// <summary>
        /// Written only by OKbutton_Click; until then it reads as DateTime.MinValue.
        /// </summary>
        private DateTime _dtImportDate;
        /// <summary>
        /// Reads as 0 until a valid agency is confirmed.
        /// </summary>
        private int _AgencyID;
        
        /// <summary>
        /// Shown on Load when the combo ends up with no items.
        /// </summary>
        public string ErrNoAgencies = "There are no " + Setting.Global.AgencyNamePlural + " setup, Import function disabled";
        /// <summary>
        /// This holds the same text as ErrNoAgencies, so picking the -1 entry shows the "no
        /// agencies" message.
        /// </summary>
        public string MsgSelectAgency = "There are no " + Setting.Global.AgencyNamePlural + " setup, Import function disabled";
        /// <summary>
        /// Procedure that returns the agency rows with ID and Name columns.
        /// </summary>
        public const string spGetAgencyList = "Agency_List";
 
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox timesheetsPictureBox;
        private System.Windows.Forms.Label label2;
        private Cello.StandardControls.ButtonControl OKbutton;
        private System.Windows.Forms.ComboBox AgencyComboBox;
        private System.Windows.Forms.Label label3;
        private FastDateControl ImportFastDate;

        public ImportTimesheetsDatePicker()
        {
            InitializeComponent();
            // Overwrites the designer label text with the configured agency and timesheet names.
            label1.Text = "Please specify an " + Setting.Global.AgencyNameSingular + " and " + Setting.Global.TimesheetNameSingular + " import date.  All timesheet records to be imported must have this date.";
            label3.Text = Setting.Global.AgencyNameSingular + ":";
            // The designer marks the date as null, so it starts as today unless something else has
            // set it.
            if (ImportFastDate.IsNullDate)
                ImportFastDate.Value = DateTime.Today;
        }

        public System.DateTime ImportDate
        {
            get { return _dtImportDate; }
        }

        public int AgencyID
        {
            get { return _AgencyID; }
        }
	
		private void OKbutton_Click(object sender, System.EventArgs e)
		{
            // Throws if nothing is selected or the list failed to bind, because SelectedValue is
            // then null or not a number.
            int value = int.Parse(AgencyComboBox.SelectedValue.ToString());
            // Stored before the -1 check, so ImportDate changes even when the dialog stays open.
            _dtImportDate = ImportFastDate.Value;
            // -1 stands for "no agency chosen"; the dialog stays open and AgencyID keeps its old
            // value.
            if (value != -1)
            {
                _AgencyID = value;
                // Set here because the button's designer DialogResult would otherwise close the
                // dialog on a -1 too.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // DialogResult.None keeps the modal dialog open for another choice.
                this.DialogResult = DialogResult.None;
                UI.ShowMessageDialog(MsgSelectAgency);
            }
		}

        private void ImportTimesheetsDatePicker_Load(object sender, EventArgs e)
        {
            this.BindAgencyCombo(ref AgencyComboBox);

            // A failed load gives a null DataSource, so the count is zero and the dialog closes
            // too.
            if (AgencyComboBox.Items.Count < 1)
            {
                UI.ShowMessageDialog(ErrNoAgencies);
                // Closing a modal form while its DialogResult is None yields Cancel, so the caller
                // does not get OK.
                this.Close();
            }           
        }
        /// <summary>
        /// Any exception while binding is swallowed, which leaves the combo empty so that Load
        /// closes the dialog.
        /// </summary>
        private void BindAgencyCombo(ref System.Windows.Forms.ComboBox combobox)
        {
            try
            {
                // GetAgencyList returns null on failure, and assigning null leaves the combo with
                // no items.
                combobox.DataSource = GetAgencyList();
                // The list needs "ID" and "Name" columns; the ID must parse as an int in
                // OKbutton_Click.
                combobox.ValueMember = "ID";
                combobox.DisplayMember = "Name";
            }
            catch
            {
            }
        }
        private DataTable GetAgencyList()
        {
            DataTable result = null;
            try
            {
                // The parameter must be added before Open runs the procedure.
                DataObject dao = new DataObject();
                // "All" asks the procedure for agencies of every status, not only active ones.
                dao.AddParameter("@Status", "All");
                dao.Open(spGetAgencyList);
                // Only the first table of the returned DataSet is used.
                result = ((DataSet)dao.DataSet).Tables[0];
            }
            catch (Exception exc)
            {
                Log.AddException(exc);
            }
            // Null when the query fails; the error is logged, not raised.
            return result;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

	
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportTimesheetsDatePicker));
            this.label1 = new System.Windows.Forms.Label();
            this.timesheetsPictureBox = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.OKbutton = new Cello.StandardControls.ButtonControl();
            this.AgencyComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ImportFastDate = new Cello.FastDateControl();
            ((System.ComponentModel.ISupportInitialize)(this.timesheetsPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(69, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 70);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please specify an Agency and Timesheet import date.  All timesheet records to be i" +
                "mported must have this date.";
            // 
            // timesheetsPictureBox
            // 
            this.timesheetsPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.timesheetsPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.timesheetsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("timesheetsPictureBox.Image")));
            this.timesheetsPictureBox.Location = new System.Drawing.Point(12, 12);
            this.timesheetsPictureBox.Name = "timesheetsPictureBox";
            this.timesheetsPictureBox.Size = new System.Drawing.Size(48, 48);
            this.timesheetsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.timesheetsPictureBox.TabIndex = 6;
            this.timesheetsPictureBox.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Date:";
            // 
            // OKbutton
            // 
            this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbutton.Location = new System.Drawing.Point(72, 162);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 8;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // AgencyComboBox
            // 
            this.AgencyComboBox.FormattingEnabled = true;
            this.AgencyComboBox.Location = new System.Drawing.Point(72, 90);
            this.AgencyComboBox.Name = "AgencyComboBox";
            this.AgencyComboBox.Size = new System.Drawing.Size(193, 21);
            this.AgencyComboBox.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Agency:";
            // 
            // ImportFastDate
            // 
            this.ImportFastDate.Binding = resources.GetObject("ImportFastDate.Binding");
            this.ImportFastDate.IsNullDate = true;
            this.ImportFastDate.Location = new System.Drawing.Point(72, 118);
            this.ImportFastDate.Name = "ImportFastDate";
            this.ImportFastDate.Size = new System.Drawing.Size(118, 21);
            this.ImportFastDate.TabIndex = 11;
            this.ImportFastDate.Value = new System.DateTime(((long)(0)));
            // 
            // ImportTimesheetsDatePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 205);
            this.Controls.Add(this.ImportFastDate);
            this.Controls.Add(this.AgencyComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.timesheetsPictureBox);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportTimesheetsDatePicker";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Timesheet Import Date";
            this.Load += new System.EventHandler(this.ImportTimesheetsDatePicker_Load);
            ((System.ComponentModel.ISupportInitialize)(this.timesheetsPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
