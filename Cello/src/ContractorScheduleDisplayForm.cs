/*
 * Shows a scheduler overview filling the form above a colour key docked along its bottom. The
 * constructors that take an agency hand it and a department to Initialize, which passes them to
 * the overview control and then fills the key with one coloured swatch and one name label per
 * schedule item marked as used. The parameterless constructor only builds the controls, leaving
 * the overview uninitialised and the key empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    public class ContractorScheduleDisplayForm : FormControl
    {
        private IContainer components;
        private FlowLayoutPanel KeyPanel;
        private SchedulerOverviewControl OverviewControl;

        public ContractorScheduleDisplayForm()
        {
            InitializeComponent();
        }

        public ContractorScheduleDisplayForm(int AgencyID)
        {
            InitializeComponent();

            // The department comes from the DepartmentID field of Security.User rather than from
            // the caller.
            int departmentID = Security.User.GetFieldAsInt("DepartmentID");

            Initialize(AgencyID, departmentID);
        }

        public ContractorScheduleDisplayForm(int AgencyID, int DepartmentID)
        {
            InitializeComponent();
            Initialize(AgencyID, DepartmentID);
        }

        private void Initialize(int AgencyID, int DepartmentID)
        {
            OverviewControl.Initialize(AgencyID, DepartmentID);

            using (ScheduleItemList list = new ScheduleItemList(false))
            {
                // Items whose IsUsed is false get no key entry, and if none are used the key panel
                // stays empty.
                foreach (var item in list.TypedItems.Where(i => i.IsUsed).ToList())
                {
                    Panel p = new Panel()
                    {
                        Size = new Size(15, 15),
                        BackColor = item.Colour,
                        BorderStyle = BorderStyle.FixedSingle
                    };

                    // The label starts fixed at zero width, then AutoSize is switched on so it
                    // takes the width of its text.
                    Label lbl = new Label()
                    {
                        Text = item.Name,
                        TextAlign = ContentAlignment.MiddleLeft,
                        AutoSize = false,
                        Width = 0
                    };
                    lbl.AutoSize = true;

                    // The swatch is added before its label so the flow panel places each colour
                    // directly to the left of its name.
                    KeyPanel.Controls.Add(p);
                    KeyPanel.Controls.Add(lbl);
                }
            }
        }

        private void ContractorScheduleDisplayForm_Resize(object sender, EventArgs e)
        {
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
            this.KeyPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.OverviewControl = new Cello.SchedulerOverviewControl();
            this.SuspendLayout();
            // 
            // KeyPanel
            // 
            this.KeyPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.KeyPanel.Location = new System.Drawing.Point(0, 786);
            this.KeyPanel.Name = "KeyPanel";
            this.KeyPanel.Size = new System.Drawing.Size(1514, 25);
            this.KeyPanel.TabIndex = 34;
            // 
            // OverviewControl
            // 
            this.OverviewControl.AutoScroll = true;
            this.OverviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OverviewControl.Location = new System.Drawing.Point(0, 0);
            this.OverviewControl.Name = "OverviewControl";
            this.OverviewControl.Size = new System.Drawing.Size(1514, 786);
            this.OverviewControl.TabIndex = 35;
            // 
            // ContractorScheduleDisplayForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1514, 811);
            this.Controls.Add(this.OverviewControl);
            this.Controls.Add(this.KeyPanel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1100, 200);
            this.Name = "ContractorScheduleDisplayForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Crew Member Schedule Display";
            this.Resize += new System.EventHandler(this.ContractorScheduleDisplayForm_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
