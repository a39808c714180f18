/*
 * Shows a fixed dialog listing the required ranks still short on one date. Initialize runs the
 * ContractorCalendar_GetUnfilledRanks procedure with department, agency and date, then adds to a
 * flow panel, for each returned row, the rank name, its required count and its current count taken
 * from the OnBoard column. When departmentID is -1, a full-width department heading is inserted
 * whenever a row's DepartmentID differs from the row before. The constructor only builds the
 * controls, so the list stays empty until Initialize is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    public class RankUnfilledForm : FormControl
    {
        private IContainer components;
        private FlowLayoutPanel rankLayoutPanel;
        private Label HeaderLabel;

        public RankUnfilledForm()
        {
            InitializeComponent();
        }

        public void Initialize(int departmentID, int agencyID, DateTime date)
        {
            // Starts at -1 so the first row opens a heading unless its own DepartmentID is -1.
            int currentDepartmentID = -1;
            HeaderLabel.Text = string.Format("The following required ranks have not been filled for {0:dd MMMM yyyy}", date);

            using (DataObject list = new DataObject())
            {
                list.AddParameter("@DepartmentID",departmentID);
                list.AddParameter("@AgencyID",agencyID);
                list.AddParameter("@Date", date);
                list.Open("ContractorCalendar_GetUnfilledRanks");

                // With no rows the header says everything is filled, and the loop below adds
                // nothing.
                if(list.Count == 0)
                    HeaderLabel.Text = string.Format("All required ranks have been filled for {0:dd MMMM yyyy}", date);

                for (int i = 0; i < list.Count; i++)
                {
                    // Headings appear only in the all-departments case, and only the previous row
                    // is compared, so rows of one department that are split apart in the results
                    // get a heading for each run.
                    if (departmentID == -1 && list.GetFieldAsInt(i, "DepartmentID") != currentDepartmentID)
                    {
                        // At five pixels under the panel width the heading cannot share a line, so
                        // the flow panel puts it on a row of its own.
                        Label lblDepartment = new Label()
                        {
                            AutoSize = false,
                            Width = rankLayoutPanel.Width - 5,
                            BorderStyle = BorderStyle.FixedSingle,
                            BackColor = SystemColors.ControlDark,
                        };

                        lblDepartment.Text = list.GetFieldAsString(i, "DepartmentName");

                        rankLayoutPanel.Controls.Add(lblDepartment);

                        currentDepartmentID = list.GetFieldAsInt(i, "DepartmentID");
                    }

                    // The three row labels are 150, 120 and 100 wide, 370 plus margins, which fits
                    // the 414-pixel panel, so each rank takes one line.
                    Label lbl = new Label()
                    {
                        AutoSize = false,
                        Width = 150
                    };

                    lbl.Text = list.GetFieldAsString(i, "RankName");
                    rankLayoutPanel.Controls.Add(lbl);

                    Label lblRequired = new Label()
                    {
                        AutoSize = false,
                        Width = 120,
                    };
                    lblRequired.Text = string.Format("Required: {0}", list.GetFieldAsInt(i, "Required"));
                    rankLayoutPanel.Controls.Add(lblRequired);

                    Label lblOnboard = new Label()
                    {
                        AutoSize = false,
                        Width = 100
                    };
                    lblOnboard.Text = string.Format("Current: {0}", list.GetFieldAsInt(i, "OnBoard"));
                    rankLayoutPanel.Controls.Add(lblOnboard);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rankLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.HeaderLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rankLayoutPanel
            // 
            this.rankLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rankLayoutPanel.Location = new System.Drawing.Point(12, 39);
            this.rankLayoutPanel.Name = "rankLayoutPanel";
            this.rankLayoutPanel.Size = new System.Drawing.Size(414, 369);
            this.rankLayoutPanel.TabIndex = 0;
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.AutoSize = true;
            this.HeaderLabel.Location = new System.Drawing.Point(12, 9);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new System.Drawing.Size(245, 13);
            this.HeaderLabel.TabIndex = 1;
            this.HeaderLabel.Text = "The following ranks have not been filled for the {0}";
            // 
            // RankUnfilledForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 420);
            this.Controls.Add(this.HeaderLabel);
            this.Controls.Add(this.rankLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RankUnfilledForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Unfilled Ranks";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
