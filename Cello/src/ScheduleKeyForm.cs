/*
 * Builds a colour key of schedule items when the form is created. It reads ScheduleItem_List with
 * IsAgency set to 0 and skips rows whose IsUsed is false. For each remaining row it adds a colour
 * swatch and a name label to a flow panel.
 */
using System.Drawing; 
using System.Windows.Forms;
using Janus.Windows.ExplorerBar; using Janus.Windows.UI.StatusBar;
using Janus.Windows.UI.CommandBars; using Janus.Windows.UI.Dock;

namespace Cello 
{
	/// <summary>
	/// Shows the colour key of the schedule items in use.
	/// </summary>
	public class ScheduleKeyForm : System.Windows.Forms.Form
	{
		//constructors
		public ScheduleKeyForm() 
		{					
			InitializeComponent();

			using (DataObject d = new DataObject())
			{
				d.AddParameter("IsAgency", 0);
				d.Open("ScheduleItem_List", "ID");
				for(int i=0; i<d.Count; i++)
				{
					if (!d.GetFieldAsBool(i, "IsUsed")) continue;

					// The swatch (15 plus 6 of default margins) and the label (170 plus 6) take up
					// 197 of the panel's 214 pixels, so the next swatch wraps and each item gets a
					// row of its own.
					Panel colourBox = new Panel { Size = new Size(15, 15), BackColor = d.GetFieldAsColor(i, "Colour"), BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
					Label itemName = new Label { Text = d.GetFieldAsString(i, "Name"), TextAlign = ContentAlignment.MiddleLeft, AutoSize = false, Width = 170 };
					KeyLayoutPanel.Controls.Add(colourBox);					
					KeyLayoutPanel.Controls.Add(itemName);					
				}
			}
		}							

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region designer integration
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel KeyLayoutPanel;
		private void InitializeComponent()
		{
			this.KeyLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// KeyLayoutPanel
			// 
			this.KeyLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.KeyLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.KeyLayoutPanel.Name = "KeyLayoutPanel";
			this.KeyLayoutPanel.Size = new System.Drawing.Size(214, 461);
			this.KeyLayoutPanel.TabIndex = 0;
			// 
			// ScheduleKeyForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(214, 461);
			this.Controls.Add(this.KeyLayoutPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScheduleKeyForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Schedule Key";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
