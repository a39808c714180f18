// Stands in for DevExpress.XtraTreeList and the scheduler's ResourcesTree: a list of rows with columns, here the scheduler's resources.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList
{
	public enum ScrollVisibility { Auto, Always, Never }
	/// <summary>
	/// Nothing in this stub edits cells, so Editable has no effect, unlike DevExpress, where true
	/// allows in-place editing.
	/// </summary>
	public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; }

	/// <summary>
	/// Unlike the DevExpress TreeList, which shows expandable parent and child nodes, this stub is
	/// a ListView in details view with flat rows only.
	/// </summary>
	public class TreeList : ListView, ISupportInitialize
	{
		public TreeList() { View = View.Details; FullRowSelect = true; HideSelection = false; MultiSelect = false; }
		public new TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public ScrollVisibility VertScrollVisibility { get; set; }
		/// <summary>
		/// Stored only and never applied, so the ListView keeps its own border, whereas DevExpress
		/// draws the chosen border style.
		/// </summary>
		public new BorderStyles BorderStyle { get; set; }
		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>Shows the rows (each a value per column, in column order) with the visible columns.</summary>
		protected void ShowRows(System.Collections.Generic.IEnumerable<object[]> rows)
		{
			var shown = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
			BeginUpdate();
			base.Columns.Clear();
			Items.Clear();
			foreach (var c in shown) base.Columns.Add(c.Caption, c.Width);
			foreach (object[] row in rows)
			{
				var values = shown.Select(c => Convert.ToString(row[Columns.IndexOf(c)])).ToArray();
				Items.Add(new ListViewItem(values.Length > 0 ? values : new[] { "" }) { Tag = row });
			}
			EndUpdate();
		}

		public object GetFocusedRowCellValue(TreeListColumn column)
		{
			var row = (FocusedItem ?? (SelectedItems.Count > 0 ? SelectedItems[0] : null))?.Tag as object[];
			return row == null || column == null ? null : row[Columns.IndexOf(column)];
		}
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		public string Caption { get; set; } = "";
		public string FieldName { get; set; } = "";
		public string Name { get; set; }
		public SortOrder SortOrder { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; } = -1;
		public int Width { get; set; } = 100;
	}
	public class TreeListColumnCollection : Collection<TreeListColumn>
	{
		public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
		public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
	}
}

namespace DevExpress.XtraScheduler.Native
{
	public class ResourceTreeColumn : TreeListColumn { }
}

namespace DevExpress.XtraScheduler.UI
{
	/// <summary>Lists the resources of its scheduler; choosing one makes it the scheduler's selected resource.</summary>
	public class ResourcesTree : TreeList
	{
		SchedulerControl scheduler;
		public SchedulerControl SchedulerControl
		{
			get { return scheduler; }
			set { scheduler = value; if (value != null) { value.ResourcesChanged += (s, e) => Fill(); Fill(); } }
		}

		void Fill()
		{
			var storage = scheduler?.DataStorage;
			if (storage == null) return;
			var resources = storage.Resources.Items;
			var rows = resources.Select(r => Columns.Select(c => storage.Resources.ValueOf(r, c.FieldName)).ToArray());
			var sort = Columns.FirstOrDefault(c => c.SortOrder != SortOrder.None);
			if (sort != null)
			{
				int i = Columns.IndexOf(sort);
				rows = sort.SortOrder == SortOrder.Ascending ? rows.OrderBy(r => r[i]) : rows.OrderByDescending(r => r[i]);
			}
			ShowRows(rows.ToList());
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			var id = GetFocusedRowCellValue(Columns["Id"]);
			var res = scheduler?.DataStorage?.Resources.Items.FirstOrDefault(r => Equals(r.Id, id));
			if (res != null) { scheduler.SelectedResource = res; scheduler.Invalidate(); }
		}
	}
}
