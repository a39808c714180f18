/*
 * Shows a dialog for choosing which agency charts and which contractor charts are displayed. On
 * construction four stored procedures are read, each into two name lists: an untouched snapshot
 * and a working copy that is bound to a list box. The arrow buttons move names between the
 * Available and Displayed working copies. Save compares the available working copies against their
 * snapshots and writes that difference through one procedure. It then writes the full agency and
 * contractor display lists separately through another procedure before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows;

using Cello.StandardControls;
using Cello;
using DevExpress.XtraCharts;
using System.Data.SqlClient;
using System.Configuration;

namespace Cello
{
    public class ChartCustomEditList : FormControl
    {
        private string _StoredProcName;

        private System.ComponentModel.IContainer components;
        private ButtonControl CloseButton;
        public string StoredProcName
        {
            get { return _StoredProcName; }
        }

        /// <summary>
        /// For each of the four groups below, the DifListof list keeps the names exactly as loaded,
        /// and the ListofX list is the working copy that the arrow buttons edit. The Save handler
        /// compares one against the other.
        /// </summary>
        private DataObject Available = new DataObject();
        List<string> ListofAvailable = new List<string>();
        List<string> DifListofAvailable = new List<string>();
        /// <summary>
        /// Collects, at save time, the available names of both the agency and contractor groups, so
        /// they are written in one call.
        /// </summary>
        List<string> FinalAvailable = new List<string>();
        private System.Windows.Forms.BindingSource AvailableBinding = new System.Windows.Forms.BindingSource();

        private DataObject Displayed = new DataObject();
        List<string> ListofDisplay = new List<string>();
        List<string> DifListofDisplay = new List<string>();
        List<string> Agency_FinalDisplay = new List<string>();
        private System.Windows.Forms.BindingSource DisplayedBinding = new System.Windows.Forms.BindingSource();

        /// <summary>
        /// The Con_ fields mirror the agency fields above for the contractor charts.
        /// </summary>
        private DataObject Con_Available = new DataObject();
        List<string> Con_ListofAvailable = new List<string>();
        List<string> Con_DifListofAvailable = new List<string>();
        private System.Windows.Forms.BindingSource Con_AvailableBinding = new System.Windows.Forms.BindingSource();

        private DataObject Con_Displayed = new DataObject();
        List<string> Con_ListofDisplay = new List<string>();
        List<string> Con_DifListofDisplay = new List<string>();
        List<string> Contractor_FinalDisplay = new List<string>();
        private System.Windows.Forms.BindingSource Con_DisplayBinding = new System.Windows.Forms.BindingSource();

        private ListBox AgencyAvailListBox;
        private Label AgencyChartsListLabel;
        private ListBox AgencyDisplayListBox;
        private Label AgencyChartAvailLabel;
        private Label AgencyChartDispLabel;
        private ButtonControl AgencyMakeDispButton;
        private ButtonControl AgencyMakeAvailButton;
        private ButtonControl ContractorMakeAvailButton;
        private ButtonControl ContractorMakeDispButton;
        private Label label1;
        private Label label2;
        private ListBox ContractorDisplayListBox;
        private Label label3;
        private ListBox ContractorAvailListBox;


        public ChartCustomEditList()
        {
            InitializeComponent();

            // The snapshot and the working copy are filled from the same rows, so they start
            // equal. Any later difference comes only from button clicks.
            Available.Open("ChartCust_Agency_AvailList");
            for (int i = 0; i < Available.Count; i++)
            {
                DifListofAvailable.Add(Available.GetFieldAsString(i, "Name"));
                ListofAvailable.Add(Available.GetFieldAsString(i, "Name"));
            }
            // The list box is bound through a BindingSource rather than the List directly, so the
            // click handlers can refresh it with ResetBindings.
            AvailableBinding.DataSource = ListofAvailable;
            AgencyAvailListBox.DataSource = AvailableBinding;

            Displayed.Open("ChartCust_Agency_DispList");
            for (int j = 0; j < Displayed.Count; j++)
            {
                DifListofDisplay.Add(Displayed.GetFieldAsString(j, "Name"));
                ListofDisplay.Add(Displayed.GetFieldAsString(j, "Name"));
            }
            DisplayedBinding.DataSource = ListofDisplay;
            AgencyDisplayListBox.DataSource = DisplayedBinding;

            Con_Available.Open("ChartCust_Contractor_AvailList");
            for (int i = 0; i < Con_Available.Count; i++)
            {
                Con_DifListofAvailable.Add(Con_Available.GetFieldAsString(i, "Name"));
                Con_ListofAvailable.Add(Con_Available.GetFieldAsString(i, "Name"));
            }
            Con_AvailableBinding.DataSource = Con_ListofAvailable;
            ContractorAvailListBox.DataSource = Con_AvailableBinding;

            Con_Displayed.Open("ChartCust_Contractor_DispList");
            for (int j = 0; j < Con_Displayed.Count; j++)
            {
                Con_DifListofDisplay.Add(Con_Displayed.GetFieldAsString(j, "Name"));
                Con_ListofDisplay.Add(Con_Displayed.GetFieldAsString(j, "Name"));
            }
            Con_DisplayBinding.DataSource = Con_ListofDisplay;
            ContractorDisplayListBox.DataSource = Con_DisplayBinding;


        }
        private void CloseButton_Click(object sender, EventArgs e)
        {

            // Except keeps names in the working list that were not in the loaded list, and also
            // drops duplicates. These are the names moved back to Available during this session.
            // For example, loaded {A,B} and working {A,B,C} give {C}. Names moved out of Available
            // do not appear here.
            FinalAvailable.AddRange(ListofAvailable.Except(DifListofAvailable).ToList());
            FinalAvailable.AddRange(Con_ListofAvailable.Except(Con_DifListofAvailable).ToList());

            // The agency names come before the contractor names in the joined string. If nothing
            // moved back, an empty string is sent.
            string avail_final = String.Join(",", FinalAvailable);

            DataObject Update_Avail = new DataObject();
            Update_Avail.AddParameter("@Diff", avail_final);
            Update_Avail.Execute("ChartCust_UpdateAvail");

            // Unlike the available side, the display lists are sent whole rather than as a
            // difference, so each call carries the full display set for its kind.
            Agency_FinalDisplay.AddRange(ListofDisplay.ToList());
            Contractor_FinalDisplay.AddRange(Con_ListofDisplay.ToList());

            string ag_disp_final = String.Join(",", Agency_FinalDisplay);
            string con_disp_final = String.Join(",", Contractor_FinalDisplay);


            DataObject Update_Agency_Disp = new DataObject();
            Update_Agency_Disp.AddParameter("@Diff", ag_disp_final);
            // Agency and contractor display lists go to the same procedure in two separate calls,
            // agency first.
            Update_Agency_Disp.Execute("ChartCust_UpdateDisp");

            DataObject Update_Controctor_Disp = new DataObject();
            Update_Controctor_Disp.AddParameter("@Diff", con_disp_final);
            Update_Controctor_Disp.Execute("ChartCust_UpdateDisp");

            Close();

        }
        private void AgencyMakeDispButton_Click(object sender, EventArgs e)
        {
            if (AgencyAvailListBox.SelectedItem != null)
            {
                // The count is checked before adding, so adding is allowed at counts 0, 1 or 2.
                // The agency display list therefore tops out at three names, and further clicks do
                // nothing.
                if (AgencyDisplayListBox.Items.Count <= 2)
                {
                    // 1. Gets the selected Item from the Available ListBox
                    string temp_name = AgencyAvailListBox.SelectedItem.ToString();
                    // 2. Adds it to the Display ListBox
                    ListofDisplay.Add(temp_name);
                    // 3. Removes the item from the Available List
                    ListofAvailable.Remove(temp_name);
                    // List<string> raises no change notifications, so both bindings are reset to
                    // make the list boxes reread their lists. Without this the boxes would keep
                    // showing the old items.
                    DisplayedBinding.ResetBindings(false);
                    AvailableBinding.ResetBindings(false);
                }
            }
        } 
        // moves Name from Displayed to Available
        private void AgencyMakeAvailButton_Click(object sender, EventArgs e)
        {
            // Moving back to Available has no limit. Only a selected item is required.
            if (AgencyDisplayListBox.SelectedItem != null)
            {
                // 1. Gets the selected Item from the Display ListBox
                string temp_name = AgencyDisplayListBox.SelectedItem.ToString();
                // 2. Adds it to the Available ListBox
                ListofAvailable.Add(temp_name);
                // 3. Removes the item from the Display List
                ListofDisplay.Remove(temp_name);
                DisplayedBinding.ResetBindings(false);
                AvailableBinding.ResetBindings(false);
            }
        } 
        // moves Name from Available to Displayed
        #region CONTRACTOR_CHART_BUTTONS
        private void ContractorMakeDispButton_Click(object sender, EventArgs e)
        {
            if (ContractorAvailListBox.SelectedItem != null)
            {
                // With the check at 1 or less, the contractor display list tops out at two names.
                if (ContractorDisplayListBox.Items.Count <= 1)
                {
                    // 1. Gets the selected Item from the Available ListBox
                    string temp_name = ContractorAvailListBox.SelectedItem.ToString();
                    // 2. Adds it to the Display ListBox
                    Con_ListofDisplay.Add(temp_name);
                    // List.Remove deletes only the first matching name, so a duplicate name would
                    // stay in the list once.
                    Con_ListofAvailable.Remove(temp_name);
                    // Both list boxes are refreshed because the underlying lists changed without
                    // notification.
                    Con_DisplayBinding.ResetBindings(false);
                    Con_AvailableBinding.ResetBindings(false);
                }
            }
        } 
        // moves Name from Displayed to Available
        private void ContractorMakeAvailButton_Click(object sender, EventArgs e)
        {
            // As for agency charts, moving a contractor chart back to Available has no count
            // limit.
            if (ContractorDisplayListBox.SelectedItem != null)
            {
                // 1. Gets the selected Item from the Display ListBox
                string temp_name = ContractorDisplayListBox.SelectedItem.ToString();
                // 2. Adds it to the Available ListBox
                Con_ListofAvailable.Add(temp_name);
                // 3. Removes the item from the Display List
                Con_ListofDisplay.Remove(temp_name);
                Con_DisplayBinding.ResetBindings(false);
                Con_AvailableBinding.ResetBindings(false);
            }
        }
        #endregion

        #region Windows Form Designer generated code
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
        /// <summary>
        /// The two section headings are built from Setting.Global at run time. The minimum and
        /// maximum sizes are equal, so together with the fixed dialog border the window cannot be
        /// resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.CloseButton = new ButtonControl();
            this.AgencyAvailListBox = new System.Windows.Forms.ListBox();
            this.AgencyChartsListLabel = new System.Windows.Forms.Label();
            this.AgencyDisplayListBox = new System.Windows.Forms.ListBox();
            this.AgencyChartAvailLabel = new System.Windows.Forms.Label();
            this.AgencyChartDispLabel = new System.Windows.Forms.Label();
            this.AgencyMakeDispButton = new Cello.StandardControls.ButtonControl();
            this.AgencyMakeAvailButton = new Cello.StandardControls.ButtonControl();
            this.ContractorMakeAvailButton = new Cello.StandardControls.ButtonControl();
            this.ContractorMakeDispButton = new Cello.StandardControls.ButtonControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ContractorDisplayListBox = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ContractorAvailListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.Location = new System.Drawing.Point(583, 397);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Save";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // AgencyAvailListBox
            // 
            this.AgencyAvailListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.AgencyAvailListBox.FormattingEnabled = true;
            this.AgencyAvailListBox.Location = new System.Drawing.Point(29, 68);
            this.AgencyAvailListBox.Name = "AgencyAvailListBox";
            this.AgencyAvailListBox.Size = new System.Drawing.Size(238, 121);
            this.AgencyAvailListBox.TabIndex = 0;
            // 
            // AgencyChartsListLabel
            // 
            this.AgencyChartsListLabel.AutoSize = true;
            this.AgencyChartsListLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AgencyChartsListLabel.Location = new System.Drawing.Point(13, 12);
            this.AgencyChartsListLabel.Name = "AgencyChartsListLabel";
            this.AgencyChartsListLabel.Size = new System.Drawing.Size(126, 20);
            this.AgencyChartsListLabel.TabIndex = 4;
            this.AgencyChartsListLabel.Text = Setting.Global.AgencyNameSingular + " Charts";
            // 
            // AgencyDisplayListBox
            // 
            this.AgencyDisplayListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.AgencyDisplayListBox.FormattingEnabled = true;
            this.AgencyDisplayListBox.Location = new System.Drawing.Point(387, 68);
            this.AgencyDisplayListBox.Name = "AgencyDisplayListBox";
            this.AgencyDisplayListBox.Size = new System.Drawing.Size(238, 121);
            this.AgencyDisplayListBox.TabIndex = 5;
            // 
            // AgencyChartAvailLabel
            // 
            this.AgencyChartAvailLabel.AutoSize = true;
            this.AgencyChartAvailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AgencyChartAvailLabel.Location = new System.Drawing.Point(113, 46);
            this.AgencyChartAvailLabel.Name = "AgencyChartAvailLabel";
            this.AgencyChartAvailLabel.Size = new System.Drawing.Size(74, 16);
            this.AgencyChartAvailLabel.TabIndex = 6;
            this.AgencyChartAvailLabel.Text = "Available";
            // 
            // AgencyChartDispLabel
            // 
            this.AgencyChartDispLabel.AutoSize = true;
            this.AgencyChartDispLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AgencyChartDispLabel.Location = new System.Drawing.Point(466, 46);
            this.AgencyChartDispLabel.Name = "AgencyChartDispLabel";
            this.AgencyChartDispLabel.Size = new System.Drawing.Size(79, 16);
            this.AgencyChartDispLabel.TabIndex = 7;
            this.AgencyChartDispLabel.Text = "Displayed";
            // 
            // AgencyMakeDispButton
            // 
            this.AgencyMakeDispButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AgencyMakeDispButton.Location = new System.Drawing.Point(289, 75);
            this.AgencyMakeDispButton.Name = "AgencyMakeDispButton";
            this.AgencyMakeDispButton.Size = new System.Drawing.Size(75, 35);
            this.AgencyMakeDispButton.TabIndex = 8;
            this.AgencyMakeDispButton.Text = "→";
            this.AgencyMakeDispButton.UseVisualStyleBackColor = true;
            this.AgencyMakeDispButton.Click += new System.EventHandler(this.AgencyMakeDispButton_Click);
            // 
            // AgencyMakeAvailButton
            // 
            this.AgencyMakeAvailButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AgencyMakeAvailButton.Location = new System.Drawing.Point(289, 141);
            this.AgencyMakeAvailButton.Name = "AgencyMakeAvailButton";
            this.AgencyMakeAvailButton.Size = new System.Drawing.Size(75, 34);
            this.AgencyMakeAvailButton.TabIndex = 9;
            this.AgencyMakeAvailButton.Tag = "←";
            this.AgencyMakeAvailButton.Text = "←";
            this.AgencyMakeAvailButton.UseVisualStyleBackColor = true;
            this.AgencyMakeAvailButton.Click += new System.EventHandler(this.AgencyMakeAvailButton_Click);
            // 
            // ContractorMakeAvailButton
            // 
            this.ContractorMakeAvailButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContractorMakeAvailButton.Location = new System.Drawing.Point(289, 331);
            this.ContractorMakeAvailButton.Name = "ContractorMakeAvailButton";
            this.ContractorMakeAvailButton.Size = new System.Drawing.Size(75, 34);
            this.ContractorMakeAvailButton.TabIndex = 16;
            this.ContractorMakeAvailButton.Tag = "←";
            this.ContractorMakeAvailButton.Text = "←";
            this.ContractorMakeAvailButton.UseVisualStyleBackColor = true;
            this.ContractorMakeAvailButton.Click += new System.EventHandler(this.ContractorMakeAvailButton_Click);
            // 
            // ContractorMakeDispButton
            // 
            this.ContractorMakeDispButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContractorMakeDispButton.Location = new System.Drawing.Point(289, 264);
            this.ContractorMakeDispButton.Name = "ContractorMakeDispButton";
            this.ContractorMakeDispButton.Size = new System.Drawing.Size(75, 35);
            this.ContractorMakeDispButton.TabIndex = 15;
            this.ContractorMakeDispButton.Text = "→";
            this.ContractorMakeDispButton.UseVisualStyleBackColor = true;
            this.ContractorMakeDispButton.Click += new System.EventHandler(this.ContractorMakeDispButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(466, 235);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 16);
            this.label1.TabIndex = 14;
            this.label1.Text = "Displayed";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(113, 235);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "Available";
            // 
            // ContractorDisplayListBox
            // 
            this.ContractorDisplayListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ContractorDisplayListBox.FormattingEnabled = true;
            this.ContractorDisplayListBox.Location = new System.Drawing.Point(387, 257);
            this.ContractorDisplayListBox.Name = "ContractorDisplayListBox";
            this.ContractorDisplayListBox.Size = new System.Drawing.Size(238, 121);
            this.ContractorDisplayListBox.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(13, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 20);
            this.label3.TabIndex = 11;
            this.label3.Text = Setting.Global.ContractorNameSingular + " Charts";
            // 
            // ContractorAvailListBox
            // 
            this.ContractorAvailListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ContractorAvailListBox.FormattingEnabled = true;
            this.ContractorAvailListBox.Location = new System.Drawing.Point(29, 257);
            this.ContractorAvailListBox.Name = "ContractorAvailListBox";
            this.ContractorAvailListBox.Size = new System.Drawing.Size(238, 121);
            this.ContractorAvailListBox.TabIndex = 10;
            // 
            // ChartCustomEditList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(670, 431);
            this.Controls.Add(this.ContractorMakeAvailButton);
            this.Controls.Add(this.ContractorMakeDispButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ContractorDisplayListBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ContractorAvailListBox);
            this.Controls.Add(this.AgencyMakeAvailButton);
            this.Controls.Add(this.AgencyMakeDispButton);
            this.Controls.Add(this.AgencyChartDispLabel);
            this.Controls.Add(this.AgencyChartAvailLabel);
            this.Controls.Add(this.AgencyDisplayListBox);
            this.Controls.Add(this.AgencyChartsListLabel);
            this.Controls.Add(this.AgencyAvailListBox);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(686, 470);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(686, 470);
            this.Name = "ChartCustomEditList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Charts List";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
