// Stands in for the Janus library (Janus.Windows.GridEX): tables, columns, rows, cells, layouts and filters of the grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Janus.Windows.GridEX
{
	/// <summary>
	/// Holds one root table's columns, the rows' cells and the filter conditions in memory. Column
	/// and collection setters notify the owning grid: a change to Key, ColumnType, ActAsSelector or
	/// the column list calls ColumnsChanged, any other column property calls ColumnChanged, and a
	/// new filter calls DataChanged, while a column or table with no grid notifies nothing. Cells
	/// are made on first lookup by key, ignoring case, and read the bound item's value until a
	/// value is set on the cell. Filters compare each value as current-culture text, ignoring case,
	/// and a condition with no column matches only when all its added conditions do. Reading a
	/// layout detaches the grid while it clears and re-adds the columns, so the rebuild sends no
	/// notices.
	/// </summary>
	public class GridEXColumn
	{
		string key, caption, dataMember, formatString;
		bool visible = true, actAsSelector;
		int width = 100;
		ColumnType columnType;
		internal GridEXTable Table;

		public GridEXColumn() { }
		public GridEXColumn(string key) { this.key = key; }
		public GridEXColumn(string key, ColumnType columnType) { this.key = key; this.columnType = columnType; }

		public string Key { get { return key; } set { key = value; Changed(true); } }
		public string Caption { get { return caption ?? key; } set { caption = value; Changed(false); } }
		public string DataMember { get { return dataMember ?? (actAsSelector ? null : key); } set { dataMember = value; Changed(false); } }
		public bool Visible { get { return visible; } set { visible = value; Changed(false); } }
		public int Width { get { return width; } set { width = value; Changed(false); } }
		public string FormatString { get { return formatString; } set { formatString = value; Changed(false); } }
		public ColumnType ColumnType { get { return columnType; } set { columnType = value; Changed(true); } }
		public bool ActAsSelector { get { return actAsSelector; } set { actAsSelector = value; Changed(true); } }
		public EditType EditType { get; set; }
		public int LeftMargin { get; set; }
		public int Position { get { return Table == null ? -1 : Table.Columns.IndexOf(this); } }

		void Changed(bool structure)
		{
			if (Table == null || Table.Grid == null) return;
			if (structure) Table.Grid.ColumnsChanged();
			else Table.Grid.ColumnChanged(this);
		}
	}

	public class GridEXColumnCollection : IEnumerable<GridEXColumn>, IList
	{
		readonly List<GridEXColumn> list = new List<GridEXColumn>();
		readonly GridEXTable table;

		internal GridEXColumnCollection(GridEXTable table) { this.table = table; }

		public int Count { get { return list.Count; } }
		public GridEXColumn this[int index] { get { return list[index]; } }
		public GridEXColumn this[string key] { get { return list.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); } }

		public bool Contains(string key) { return this[key] != null; }
		public int IndexOf(GridEXColumn column) { return list.IndexOf(column); }

		public GridEXColumn Add(GridEXColumn column) { Insert(list.Count, column); return column; }

		public GridEXColumn Add(string key, ColumnType columnType, EditType editType)
		{
			return Add(new GridEXColumn(key, columnType) { EditType = editType });
		}

		public void Insert(int index, GridEXColumn column)
		{
			column.Table = table;
			list.Insert(index, column);
			Changed();
		}

		public void Remove(string key)
		{
			GridEXColumn column = this[key];
			if (column == null) return;
			list.Remove(column);
			column.Table = null;
			Changed();
		}

		public void Clear() { list.Clear(); Changed(); }

		internal void Move(GridEXColumn column, int index)
		{
			list.Remove(column);
			list.Insert(Math.Min(index, list.Count), column);
		}

		void Changed()
		{
			if (table.Grid != null) table.Grid.ColumnsChanged();
		}

		public IEnumerator<GridEXColumn> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }

		object IList.this[int index] { get { return list[index]; } set { throw new NotSupportedException(); } }
		bool IList.IsReadOnly { get { return false; } }
		bool IList.IsFixedSize { get { return false; } }
		object ICollection.SyncRoot { get { return list; } }
		bool ICollection.IsSynchronized { get { return false; } }
		int IList.Add(object value) { Add((GridEXColumn)value); return list.Count - 1; }
		bool IList.Contains(object value) { return list.Contains(value as GridEXColumn); }
		int IList.IndexOf(object value) { return list.IndexOf(value as GridEXColumn); }
		void IList.Insert(int index, object value) { Insert(index, (GridEXColumn)value); }
		void IList.Remove(object value) { GridEXColumn c = value as GridEXColumn; if (c != null) Remove(c.Key); }
		void IList.RemoveAt(int index) { Remove(list[index].Key); }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
	}

	public class GridEXTable
	{
		GridEXFilterCondition filterCondition;
		internal GridEX Grid;

		internal GridEXTable(GridEX grid) { Grid = grid; Columns = new GridEXColumnCollection(this); }

		public GridEXColumnCollection Columns { get; private set; }
		public GroupMode GroupMode { get; set; }

		public GridEXFilterCondition FilterCondition
		{
			get { return filterCondition; }
			set { filterCondition = value; if (Grid != null) Grid.DataChanged(); }
		}

		public void RemoveFilter() { FilterCondition = null; }
	}

	public class GridEXTableCollection
	{
		readonly GridEX grid;
		internal GridEXTableCollection(GridEX grid) { this.grid = grid; }
		public int Count { get { return 1; } }
		public GridEXTable this[int index] { get { if (index != 0) throw new ArgumentOutOfRangeException("index"); return grid.RootTable; } }
	}

	/// <summary>A filter: one column condition, or (with no column) all of its added conditions.</summary>
	public class GridEXFilterCondition
	{
		readonly List<GridEXFilterCondition> conditions = new List<GridEXFilterCondition>();

		public GridEXFilterCondition() { }

		public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, string value1)
		{
			Column = column;
			ConditionOperator = conditionOperator;
			Value1 = value1;
		}

		public GridEXColumn Column { get; set; }
		public ConditionOperator ConditionOperator { get; set; }
		public string Value1 { get; set; }

		public void AddCondition(GridEXFilterCondition condition) { conditions.Add(condition); }

		internal bool Matches(Func<GridEXColumn, object> valueOf)
		{
			if (Column != null && !Test(valueOf(Column), ConditionOperator, Value1)) return false;
			return conditions.TrueForAll(c => c.Matches(valueOf));
		}

		internal static bool Test(object value, ConditionOperator op, string pattern)
		{
			string text = value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
			pattern = pattern ?? string.Empty;
			switch (op)
			{
				case ConditionOperator.Equal: return string.Equals(text, pattern, StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.NotEqual: return !string.Equals(text, pattern, StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.BeginsWith: return text.StartsWith(pattern, StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.Contains: return text.IndexOf(pattern, StringComparison.CurrentCultureIgnoreCase) >= 0;
				default:
					// Like: '*' and '%' match any run of characters, '?' and '_' one character; no wildcard means "contains".
					if (pattern.IndexOfAny(new[] { '*', '%', '?', '_' }) < 0) return text.IndexOf(pattern, StringComparison.CurrentCultureIgnoreCase) >= 0;
					string regex = "^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace("%", ".*").Replace(@"\?", ".").Replace("_", ".") + "$";
					return Regex.IsMatch(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
			}
		}
	}

	/// <summary>
	/// A grid layout. LayoutString is XML: &lt;GridEXLayoutData&gt;&lt;RootTable&gt;&lt;Columns&gt; with one element per
	/// column, whose attributes or child elements are Key, Caption, DataMember, Visible, Width, FormatString, ColumnType
	/// and ActAsSelector.
	/// </summary>
	public class GridEXLayout
	{
		public string LayoutString { get; set; }

		internal static string Write(GridEXTable table)
		{
			var columns = new XElement("Columns");
			foreach (GridEXColumn c in table.Columns)
			{
				var e = new XElement("Column", new XAttribute("Key", c.Key ?? string.Empty), new XAttribute("Caption", c.Caption ?? string.Empty),
					new XAttribute("Visible", c.Visible), new XAttribute("Width", c.Width), new XAttribute("ColumnType", c.ColumnType));
				if (c.DataMember != null) e.Add(new XAttribute("DataMember", c.DataMember));
				if (c.FormatString != null) e.Add(new XAttribute("FormatString", c.FormatString));
				if (c.ActAsSelector) e.Add(new XAttribute("ActAsSelector", true));
				columns.Add(e);
			}
			return new XElement("GridEXLayoutData", new XElement("RootTable", columns)).ToString(SaveOptions.DisableFormatting);
		}

		internal static void Read(string layoutString, GridEXTable table)
		{
			var columns = new List<GridEXColumn>();
			if (!string.IsNullOrEmpty(layoutString))
			{
				XElement root = XElement.Parse(layoutString);
				if (root.Name.LocalName != "GridEXLayoutData") throw new InvalidDataException("The data is not a grid layout.");
				XElement list = root.Element("RootTable") == null ? null : root.Element("RootTable").Element("Columns");
				foreach (XElement e in list == null ? new XElement[0] : list.Elements())
				{
					Func<string, string> get = name => (string)e.Attribute(name) ?? (string)e.Element(name);
					var column = new GridEXColumn(get("Key") ?? get("ID") ?? get("DataMember"));
					if (get("Caption") != null) column.Caption = get("Caption");
					if (get("DataMember") != null) column.DataMember = get("DataMember");
					if (get("Visible") != null) column.Visible = bool.Parse(get("Visible"));
					if (get("Width") != null) column.Width = int.Parse(get("Width"), CultureInfo.InvariantCulture);
					if (get("FormatString") != null) column.FormatString = get("FormatString");
					if (get("ColumnType") != null) column.ColumnType = (ColumnType)Enum.Parse(typeof(ColumnType), get("ColumnType"));
					if (get("ActAsSelector") != null) column.ActAsSelector = bool.Parse(get("ActAsSelector"));
					columns.Add(column);
				}
			}
			GridEX grid = table.Grid;
			table.Grid = null;
			table.Columns.Clear();
			columns.ForEach(c => table.Columns.Add(c));
			table.Grid = grid;
		}
	}

	public class GridEXRow
	{
		readonly GridEX grid;
		RowCheckState checkState;
		GridEXFormatStyle rowStyle;
		internal readonly object Item;

		internal GridEXRow(GridEX grid, object item)
		{
			this.grid = grid;
			Item = item;
			Cells = new GridEXCellCollection(this);
		}

		internal GridEX Grid { get { return grid; } }

		/// <summary>The bound item: a DataRowView for tables and views, else the list item.</summary>
		public object DataRow { get { return Item; } }
		public GridEXCellCollection Cells { get; private set; }
		/// <summary>
		/// RowType is always Record in this stub, unlike Janus, where rows of the grid can also be
		/// group headers, total rows and other kinds.
		/// </summary>
		public RowType RowType { get { return RowType.Record; } }
		public int Position { get { return grid.IndexOfItem(Item); } }
		public int RowIndex { get { return Position; } }

		public RowCheckState CheckState
		{
			get { return checkState; }
			set { checkState = value; grid.InvalidateGrid(); }
		}

		public bool IsChecked
		{
			get { return checkState == RowCheckState.Checked; }
			set { CheckState = value ? RowCheckState.Checked : RowCheckState.Unchecked; }
		}

		public GridEXFormatStyle RowStyle
		{
			get { return rowStyle; }
			set { rowStyle = value; grid.InvalidateGrid(); }
		}

		/// <summary>The number of child rows through the relations of the row's table.</summary>
		public int Children
		{
			get
			{
				DataRowView view = Item as DataRowView;
				if (view == null) return 0;
				int count = 0;
				foreach (DataRelation relation in view.Row.Table.ChildRelations) count += view.Row.GetChildRows(relation).Length;
				return count;
			}
		}
	}

	public class GridEXCellCollection
	{
		readonly Dictionary<string, GridEXCell> cells = new Dictionary<string, GridEXCell>(StringComparer.OrdinalIgnoreCase);
		readonly GridEXRow row;

		internal GridEXCellCollection(GridEXRow row) { this.row = row; }

		public GridEXCell this[string key]
		{
			get
			{
				GridEXCell cell;
				if (!cells.TryGetValue(key, out cell)) cells[key] = cell = new GridEXCell(row, key);
				return cell;
			}
		}

		public GridEXCell this[GridEXColumn column] { get { return this[column.Key]; } }
	}

	/// <summary>A cell: its value comes from the bound item unless it was set on the row; its text is the formatted value unless set.</summary>
	public class GridEXCell
	{
		readonly GridEXRow row;
		readonly string key;
		object value;
		string text;
		bool valueSet;

		internal GridEXCell(GridEXRow row, string key) { this.row = row; this.key = key; }

		public GridEXColumn Column { get { return row.Grid.RootTable.Columns[key]; } }

		public object Value
		{
			get { return valueSet ? value : row.Grid.GetItemValue(row.Item, Column, key); }
			set { this.value = value; valueSet = true; text = null; row.Grid.InvalidateGrid(); }
		}

		public string Text
		{
			get
			{
				if (text != null) return text;
				object v = Value;
				if (v == null || v is DBNull) return string.Empty;
				GridEXColumn column = Column;
				IFormattable formattable = v as IFormattable;
				if (column != null && !string.IsNullOrEmpty(column.FormatString) && formattable != null)
					return formattable.ToString(column.FormatString, CultureInfo.CurrentCulture);
				return Convert.ToString(v, CultureInfo.CurrentCulture);
			}
			set { text = value; row.Grid.InvalidateGrid(); }
		}
	}
}
