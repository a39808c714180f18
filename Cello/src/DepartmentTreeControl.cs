/*
 * Draws one department's rank hierarchy as a small org chart made of DepartmentTreeItemControl
 * boxes joined by 2-pixel GroupBox lines. The constructor loads the rows, creates one box per row
 * and groups each box under its parent in subTrees. ArrangeItems then places the root boxes and
 * each parent's children, and draws the connectors through ConnectItems. SetSize shifts everything
 * right if anything ended up left of zero, and records the rightmost edge. ConnectToTop then draws
 * a stem from the top edge down to the roots and publishes its x as ConnectionPoint, which a
 * parent control uses to join several trees.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
	public class DepartmentTreeControl : UserControl
	{
		/// <summary>
		/// Right edge of the rightmost box, set by SetSize; ConnectToTop centres the top stem at
		/// half of it.
		/// </summary>
		private int ActualWidth;

		private IContainer components = null;

		/// <summary>
		/// X of the centre of the top stem in this control's coordinates; set only by ConnectToTop
		/// and stays 0 when the tree is empty.
		/// </summary>
		public int ConnectionPoint { get; private set; }

		/// <summary>
		/// Boxes by ID; ArrangeItems uses it to find parents, and a box whose ReportsToID is absent
		/// here is treated as a root.
		/// </summary>
		Dictionary<int, DepartmentTreeItemControl> IDsList = new Dictionary<int, DepartmentTreeItemControl>();
		public List<DepartmentTreeItemControl> ItemsList = new List<DepartmentTreeItemControl>();
		List<KeyValuePair<DepartmentTreeItemControl, DepartmentTreeItemControl>> ReportsTo = new List<KeyValuePair<DepartmentTreeItemControl, DepartmentTreeItemControl>>();
		/// <summary>
		/// Children of each ID; every loaded ID gets an entry, even if it has no children.
		/// </summary>
		Dictionary<int, List<DepartmentTreeItemControl>> subTrees = new Dictionary<int, List<DepartmentTreeItemControl>>();
		List<DepartmentTreeItemControl> TopMostItems = new List<DepartmentTreeItemControl>();
		/// <summary>
		/// Collects placed boxes and connector lines.
		/// </summary>
		List<Control> AlreadyPositioned = new List<Control>();

		public DepartmentTreeControl()
		{
			InitializeComponent();
		}

		public DepartmentTreeControl(int ID, Color departmentColour)
		{
			InitializeComponent();
			using (DataObject dataObject = new DataObject())
			{
				dataObject.AddParameter("DepartmentID", ID);
				dataObject.Open("Department_GetTreeDiagram");
				for (int i = 0; i < dataObject.Count; i++)
				{
					DepartmentTreeItemControl departmentTreeItemControl = new DepartmentTreeItemControl();
					departmentTreeItemControl.RankName = dataObject.GetFieldAsString(i, "rankName");
					departmentTreeItemControl.ReportsToID = dataObject.GetFieldAsInt(i, "ReportsToID");
					departmentTreeItemControl.ID = dataObject.GetFieldAsInt(i, "ID");
					departmentTreeItemControl.Priority = dataObject.GetFieldAsInt(i, "Priority");
					// Provisional spot: the y used here is kept, since ArrangeItems later puts
					// each child at the same height (Height + 15) * Priority. For example, 54-high
					// boxes at Priority 2 sit at y 138.
					departmentTreeItemControl.Location = new Point(Width / 2 - departmentTreeItemControl.Width / 2, (departmentTreeItemControl.Height + 15) * departmentTreeItemControl.Priority);
					departmentTreeItemControl.BackColor = departmentColour;
					departmentTreeItemControl.BringToFront();
					Controls.Add(departmentTreeItemControl);
					ItemsList.Add(departmentTreeItemControl);
					// Dictionary.Add throws if the procedure returns the same ID twice.
					IDsList.Add(departmentTreeItemControl.ID, departmentTreeItemControl);
					subTrees.Add(departmentTreeItemControl.ID, new List<DepartmentTreeItemControl>());
					// A child is filed under its parent only if the parent's row came earlier,
					// because the parent's list is created when its own row is read.
					if (subTrees.ContainsKey(departmentTreeItemControl.ReportsToID))
					{
						subTrees[departmentTreeItemControl.ReportsToID].Add(departmentTreeItemControl);
					}
				}
			}
			foreach (DepartmentTreeItemControl item in ItemsList)
			{
				foreach (DepartmentTreeItemControl item2 in ItemsList)
				{
					if (item.ID == item2.ReportsToID)
					{
						ReportsTo.Add(new KeyValuePair<DepartmentTreeItemControl, DepartmentTreeItemControl>(item, item2));
					}
				}
			}
			// With no rows nothing is arranged, so ConnectionPoint stays 0 and
			// DepartmentViewControl drops this tree.
			if (ItemsList.Count > 0)
			{
				ArrangeItems();
				Refresh();
			}
		}

		/// <summary>
		/// Finds the leftmost left edge, rightmost right edge and lowest bottom edge over all
		/// boxes. If any box is left of zero, it moves every child control, connectors included,
		/// right by that amount. Then it stores the rightmost box's right edge, read after the
		/// shift, in ActualWidth.
		/// </summary>
		private void SetSize()
		{
			DepartmentTreeItemControl departmentTreeItemControl = new DepartmentTreeItemControl();
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			foreach (DepartmentTreeItemControl item in ItemsList)
			{
				if (item.Location.X < num)
				{
					num = item.Location.X;
				}
				if (item.Location.X + item.Width > num2)
				{
					num2 = item.Location.X + item.Width;
					departmentTreeItemControl = item;
				}
				if (item.Location.Y + item.Height > num3)
				{
					num3 = item.Location.Y + item.Height;
				}
			}
			if (num < 0)
			{
				foreach (Control control in Controls)
				{
					control.Location = new Point(control.Location.X - num, control.Location.Y);
				}
			}
			ActualWidth = departmentTreeItemControl.Location.X + departmentTreeItemControl.Width;
		}

		private void ArrangeItems()
		{
			int num = 0;
			if (ItemsList.Count == 0)
			{
				return;
			}
			// Roots are boxes whose parent ID was not loaded.
			foreach (DepartmentTreeItemControl item in ItemsList)
			{
				if (!IDsList.ContainsKey(item.ReportsToID))
				{
					TopMostItems.Add(item);
				}
			}
			for (int i = 0; i < TopMostItems.Count; i++)
			{
				// Spreads roots around the centre in 10-pixel-spaced slots. With three roots 111
				// wide, the offsets for i - 1 are -121, 0 and +121.
				TopMostItems[i].Location = new Point(Width / 2 + (TopMostItems[i].Width + 10) * (i - TopMostItems.Count / 2), TopMostItems[i].Location.Y);
				AlreadyPositioned.Add(TopMostItems[i]);
			}
			foreach (KeyValuePair<int, List<DepartmentTreeItemControl>> subTree in subTrees)
			{
				// num holds the child count of the previous subtree. If that was more than 2, this
				// parent moves right by whole box widths before its own children are placed. For
				// example, 4 children give 111 * ((4 - 1) / 2) = 111.
				if (num > 2 && subTree.Value.Count > 0)
				{
					IDsList[subTree.Key].Location = new Point(IDsList[subTree.Key].Location.X + IDsList[subTree.Key].Width * ((num - 1) / 2), IDsList[subTree.Key].Location.Y);
				}
				for (int j = 0; j < subTree.Value.Count; j++)
				{
					// Children are centred on the parent's x in the same way as the roots, at a
					// height set only by their own Priority.
					subTree.Value[j].Location = new Point(IDsList[subTree.Key].Location.X + (subTree.Value[j].Width + 10) * (j - subTree.Value.Count / 2), (subTree.Value[j].Height + 15) * subTree.Value[j].Priority);
					AlreadyPositioned.Add(subTree.Value[j]);
				}
				num = subTree.Value.Count;
			}
			// Connectors are drawn only after every box has its final position, because they are
			// built from those coordinates.
			foreach (KeyValuePair<int, List<DepartmentTreeItemControl>> subTree in subTrees)
			{
				for (int k = 0; k < subTree.Value.Count; k++)
				{
					ConnectItems(IDsList[subTree.Key], subTree.Value[k]);
				}
			}
			Refresh();
			// SetSize runs after the connectors are added so its shift moves them along with the
			// boxes, and ConnectToTop needs the ActualWidth it sets.
			SetSize();
			ConnectToTop();
		}

		private bool IsOverlap(DepartmentTreeItemControl control, List<Control> AlreadyPositioned)
		{
			foreach (Control item in Controls)
			{
				if (control.Bounds.IntersectsWith(item.Bounds) && control != item)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Draws an elbow from fromcontrol to tocontrol out of 2-pixel GroupBoxes. If both share an
		/// x, it draws a straight drop from 5 pixels above the parent's bottom. Otherwise it draws
		/// a horizontal bar at the parent's mid-height, from the parent's nearer side to the
		/// child's centre. It adds a drop at the child's centre that starts 5 pixels above the bar
		/// and ends 5 pixels inside the child's top.
		/// </summary>
		private void ConnectItems(Control fromcontrol, Control tocontrol)
		{
			if (fromcontrol.Location.X == tocontrol.Location.X)
			{
				GroupBox groupBox = new GroupBox();
				groupBox.Size = new Size(2, 10 + tocontrol.Location.Y - (fromcontrol.Location.Y + fromcontrol.Height));
				groupBox.Location = new Point(fromcontrol.Location.X + fromcontrol.Width / 2, fromcontrol.Location.Y + fromcontrol.Height - 5);
				Controls.Add(groupBox);
				AlreadyPositioned.Add(groupBox);
				return;
			}
			if (tocontrol.Location.X < fromcontrol.Location.X)
			{
				GroupBox groupBox2 = new GroupBox();
				groupBox2.Size = new Size(fromcontrol.Location.X - (tocontrol.Location.X + tocontrol.Width / 2), 2);
				groupBox2.Location = new Point(tocontrol.Location.X + tocontrol.Width / 2, fromcontrol.Location.Y + fromcontrol.Height / 2);
				GroupBox groupBox3 = new GroupBox();
				// Height 10 + (child top - parent mid-height): the 5 pixels above the bar plus the
				// 5 inside the child.
				groupBox3.Size = new Size(2, 10 + tocontrol.Location.Y - (fromcontrol.Location.Y + fromcontrol.Height / 2));
				groupBox3.Location = new Point(tocontrol.Location.X + tocontrol.Width / 2, fromcontrol.Location.Y + fromcontrol.Height / 2 - 5);
				Controls.Add(groupBox2);
				Controls.Add(groupBox3);
				AlreadyPositioned.Add(groupBox2);
				AlreadyPositioned.Add(groupBox3);
				return;
			}
			GroupBox groupBox4 = new GroupBox();
			groupBox4.Size = new Size(tocontrol.Location.X + tocontrol.Width / 2 - (fromcontrol.Location.X + fromcontrol.Width), 2);
			groupBox4.Location = new Point(fromcontrol.Location.X + fromcontrol.Width, fromcontrol.Location.Y + fromcontrol.Height / 2);
			GroupBox groupBox5 = groupBox4;
			GroupBox groupBox6 = new GroupBox();
			groupBox6.Size = new Size(2, 10 + tocontrol.Location.Y - (fromcontrol.Location.Y + fromcontrol.Height / 2));
			groupBox6.Location = new Point(tocontrol.Location.X + tocontrol.Width / 2, fromcontrol.Location.Y + fromcontrol.Height / 2 - 5);
			GroupBox groupBox7 = groupBox6;
			Controls.Add(groupBox5);
			Controls.Add(groupBox7);
			AlreadyPositioned.Add(groupBox5);
			AlreadyPositioned.Add(groupBox7);
		}

		private void ConnectToTop()
		{
			if (ItemsList.Count == 0)
			{
				return;
			}
			// This panel is never added to Controls. It only serves as a 2×2 anchor at y 75 for
			// ConnectItems, so the root links branch from the bottom of the stem.
			Panel panel = new Panel
			{
				Size = new Size(2, 2),
				Location = new Point(ActualWidth / 2, 75)
			};
			Controls.Add(new GroupBox
			{
				Size = new Size(2, panel.Location.Y),
				Location = new Point(ActualWidth / 2, 0)
			});
			foreach (DepartmentTreeItemControl topMostItem in TopMostItems)
			{
				ConnectItems(panel, topMostItem);
			}
			// +1 points at the middle of the 2-pixel stem.
			ConnectionPoint = panel.Location.X + 1;
		}

		private static int ComparePriority(DepartmentTreeItemControl c1, DepartmentTreeItemControl c2)
		{
			return c1.Priority.CompareTo(c2.Priority);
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
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Name = "DepartmentTreeControl";
			Size = new Size(0, 0);
			ResumeLayout(false);
		}
	}
}
