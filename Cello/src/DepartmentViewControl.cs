/*
 * Shows every department's tree side by side, joined under one shared top box. Initialize builds a
 * DepartmentTreeControl for each Department row and keeps only non-empty trees. It places them
 * with RearrangeControls, then adds a box for a row read from the Rank table opened by Priority.
 * That box is centred over the trees and linked to them by a horizontal bar between the trees'
 * ConnectionPoints and a vertical drop. AutoScroll lets the view scroll when the trees are wider
 * than the control.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
	public class DepartmentViewControl : UserControl
	{
		private IContainer components = null;

		private List<DepartmentTreeControl> TreeList = new List<DepartmentTreeControl>();

		public DepartmentViewControl()
		{
			InitializeComponent();
			Initialize();
		}

		private void Initialize()
		{
			using (DataObject dataObject = new DataObject())
			{
				dataObject.OpenTable("Department");
				for (int i = 0; i < dataObject.Count; i++)
				{
					DepartmentTreeControl departmentTreeControl = new DepartmentTreeControl(dataObject.GetFieldAsInt(i, "ID"), dataObject.GetFieldAsColor(i, "Colour"));
					// Departments with no rows produce an empty tree, which is left out of the
					// layout.
					if (departmentTreeControl.ItemsList.Count > 0)
					{
						TreeList.Add(departmentTreeControl);
					}
				}
			}
			Controls.AddRange(TreeList.ToArray());
			// The trees must be added and placed before the top box is laid out, because its
			// position and connectors are built from their Location, Width and ConnectionPoint.
			RearrangeControls();
			using (DataObject dataObject2 = new DataObject())
			{
				dataObject2.OpenTable("Rank", "Priority");
				if (dataObject2.Count > 0 && TreeList.Count > 0)
				{
					DepartmentTreeItemControl departmentTreeItemControl = new DepartmentTreeItemControl();
					departmentTreeItemControl.RankName = dataObject2.GetFieldAsString("Name");
					departmentTreeItemControl.ReportsToID = dataObject2.GetFieldAsInt("ReportsToID");
					departmentTreeItemControl.ID = dataObject2.GetFieldAsInt("ID");
					departmentTreeItemControl.Priority = dataObject2.GetFieldAsInt("Priority");
					Controls.Add(departmentTreeItemControl);
					DepartmentTreeControl departmentTreeControl2 = TreeList[TreeList.Count - 1];
					DepartmentTreeControl departmentTreeControl3 = TreeList[0];
					// Centres the box over the span from 0 to the last tree's right edge, 5 pixels
					// from the top. For example, a last tree at x 500 that is 300 wide puts the
					// box at 800 / 2 - 111 / 2 = 345.
					departmentTreeItemControl.Location = new Point((departmentTreeControl2.Location.X + departmentTreeControl2.Width) / 2 - departmentTreeItemControl.Width / 2, 5);
					// With several trees, the bar runs from the first tree's connection point to
					// the last's. With one tree, it runs from that tree's connection point to the
					// box's centre.
					if (departmentTreeControl2 != departmentTreeControl3)
					{
						Controls.Add(new GroupBox
						{
							Size = new Size(departmentTreeControl2.Location.X + departmentTreeControl2.ConnectionPoint - (departmentTreeControl3.Location.X + departmentTreeControl3.ConnectionPoint), 2),
							Location = new Point(departmentTreeControl3.Location.X + departmentTreeControl3.ConnectionPoint, departmentTreeControl3.Top + 5)
						});
					}
					else
					{
						Controls.Add(new GroupBox
						{
							Size = new Size(departmentTreeItemControl.Location.X + departmentTreeItemControl.Width / 2 - (departmentTreeControl3.Location.X + departmentTreeControl3.ConnectionPoint), 2),
							Location = new Point(departmentTreeControl3.Location.X + departmentTreeControl3.ConnectionPoint, departmentTreeControl3.Top + 5)
						});
					}
					// Trees were sent to the back in RearrangeControls; bringing each line and the
					// box forward keeps them drawn over the trees.
					Controls[Controls.Count - 1].BringToFront();
					Controls.Add(new GroupBox
					{
						Size = new Size(2, 10 + TreeList[0].Location.Y - (departmentTreeItemControl.Location.Y + departmentTreeItemControl.Height)),
						Location = new Point(departmentTreeItemControl.Location.X + departmentTreeItemControl.Width / 2, departmentTreeItemControl.Location.Y + departmentTreeItemControl.Height - 2)
					});
					Controls[Controls.Count - 1].BringToFront();
					departmentTreeItemControl.BringToFront();
				}
			}
		}

		private void RearrangeControls()
		{
			for (int i = 0; i < TreeList.Count; i++)
			{
				if (i == 0)
				{
					TreeList[i].Location = new Point(10, 100);
				}
				else
				{
					// Each tree starts at the previous tree's right edge with no gap, all at y
					// 100, which leaves room for the top box above.
					TreeList[i].Location = new Point(TreeList[i - 1].Location.X + TreeList[i - 1].Width, 100);
				}
				TreeList[i].SendToBack();
			}
		}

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
			SuspendLayout();
			base.AutoScaleMode = AutoScaleMode.Inherit;
			AutoScroll = true;
			base.Name = "DepartmentViewControl";
			base.Size = new Size(1144, 551);
			ResumeLayout(false);
		}
	}
}
