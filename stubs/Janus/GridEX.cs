// Stands in for the Janus library (Janus.Windows.GridEX.GridEX): a grid over a DataGridView in virtual mode that binds
// a data source, shows the columns of its root table, keeps the current row and the checked rows and raises the row
// and column events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	/// <summary>
	/// Binding turns the source and member into a list and reads the list's item properties. When
	/// the root table has no columns, it builds them from those properties. It also listens to the
	/// list's changes and to the form's currency position. Items are copied from the list through
	/// the root table's filter and sorted by the last clicked column. A list change only marks the
	/// items dirty, and they reload on the next read or in a posted refresh. The view asks for cell
	/// values by row index. Rows are kept per item, keyed by the DataRow for data views, so checks
	/// and styles survive reloads until the item leaves the list. Most column changes are batched
	/// and applied by a posted rebuild, and the building, syncing and initializing flags stop the
	/// view's own events from feeding back into the grid.
	/// </summary>
	public class GridEX : UserControl, ISupportInitialize
	{
		readonly DataGridView view;
		readonly List<object> items = new List<object>();
		readonly Dictionary<object, GridEXRow> rows = new Dictionary<object, GridEXRow>();
		object dataSource, currentItem;
		string dataMember = string.Empty;
		IList list;
		CurrencyManager currency;
		PropertyDescriptorCollection properties;
		GridEXLayout designTimeLayout, currentLayout;
		GridEXColumn sortColumn;
		bool sortDescending, initializing, building, syncing, dirty, refreshPending, columnAutoResize, alternatingColors, columnsPending, rebuildQueued, formatting;
		int position = -1;
		BorderStyle borderStyle = BorderStyle.FixedSingle;
		GridLines gridLines = GridLines.Both;
		ScrollBars scrollBars = ScrollBars.Both;

		public GridEX()
		{
			RootTable = new GridEXTable(this);
			Tables = new GridEXTableCollection(this);
			AlternatingRowFormatStyle = new GridEXFormatStyle();
			FocusCellFormatStyle = new GridEXFormatStyle();
			GroupByBoxFormatStyle = new GridEXFormatStyle();
			GroupByBoxInfoFormatStyle = new GridEXFormatStyle();
			GroupRowFormatStyle = new GridEXFormatStyle();
			EditorsControlStyle = new GridEXEditorsControlStyle();
			view = new DataGridView
			{
				Dock = DockStyle.Fill, VirtualMode = true, AutoGenerateColumns = false, AllowUserToAddRows = false,
				AllowUserToDeleteRows = false, AllowUserToResizeRows = false, AllowUserToOrderColumns = true,
				RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
				ReadOnly = true, BackgroundColor = SystemColors.Window, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
			};
			view.CellValueNeeded += View_CellValueNeeded;
			view.CellValuePushed += View_CellValuePushed;
			view.CellFormatting += View_CellFormatting;
			// A style set while a row is formatted is painted in the same pass; invalidating again would repaint without end.
			view.RowPrePaint += (s, e) => { if (e.RowIndex >= 0 && e.RowIndex < items.Count) { formatting = true; OnFormattingRow(new RowLoadEventArgs(RowFor(items[e.RowIndex]))); formatting = false; } };
			view.CurrentCellChanged += (s, e) => { if (!syncing && view.CurrentCell != null) MoveTo(view.CurrentCell.RowIndex); };
			view.CellContentClick += View_CellContentClick;
			view.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && e.RowIndex < items.Count) OnRowDoubleClick(new RowActionEventArgs(RowFor(items[e.RowIndex]))); };
			view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
			view.ColumnDisplayIndexChanged += View_ColumnDisplayIndexChanged;
			view.ColumnWidthChanged += (s, e) => { if (!building) { building = true; ((GridEXColumn)e.Column.Tag).Width = e.Column.Width; building = false; } };
			view.DataError += (s, e) => { e.ThrowException = false; };
			view.Scroll += (s, e) => { if (Scroll != null) Scroll(this, EventArgs.Empty); };
			view.Click += (s, e) => OnClick(e);
			view.DoubleClick += (s, e) => OnDoubleClick(e);
			view.KeyUp += (s, e) => OnKeyUp(e);
			view.KeyDown += (s, e) => OnKeyDown(e);
			view.MouseClick += (s, e) => OnMouseClick(e);
			view.MouseUp += (s, e) => OnMouseUp(e);
			view.MouseDown += (s, e) => OnMouseDown(e);
			view.Paint += (s, e) => OnPaint(e);
			Controls.Add(view);
		}

		public event RowActionEventHandler RowDoubleClick;
		public event RowLoadEventHandler LoadingRow;
		public event RowLoadEventHandler FormattingRow;
		public event ColumnActionEventHandler ColumnMoved;
		public event ColumnActionEventHandler ColumnVisibleChanged;
		public event GroupsChangedEventHandler GroupsChanged;
		public event UpdatingCellEventHandler UpdatingCell;
		public event EventHandler SelectionChanged;
		public event EventHandler CurrentLayoutChanged;
		public event EventHandler FieldChooserClosed;
		public new event EventHandler Scroll;

		public GridEXTable RootTable { get; private set; }
		public GridEXTableCollection Tables { get; private set; }
		public GridEXFormatStyle AlternatingRowFormatStyle { get; private set; }
		public GridEXFormatStyle FocusCellFormatStyle { get; private set; }
		public GridEXFormatStyle GroupByBoxFormatStyle { get; private set; }
		public GridEXFormatStyle GroupByBoxInfoFormatStyle { get; private set; }
		public GridEXFormatStyle GroupRowFormatStyle { get; private set; }
		public GridEXEditorsControlStyle EditorsControlStyle { get; private set; }
		public InheritableBoolean AllowRemoveColumns { get; set; }
		public ColumnSetNavigation ColumnSetNavigation { get; set; }
		public bool EmptyRows { get; set; }
		public EnterKeyBehavior EnterKeyBehavior { get; set; }
		public FocusStyle FocusStyle { get; set; }
		public bool GroupByBoxVisible { get; set; }
		public GroupTotals GroupTotals { get; set; }
		public InheritableBoolean HideColumnsWhenGrouped { get; set; }
		public bool Hierarchical { get; set; }
		public IncrementalSearchMode IncrementalSearchMode { get; set; }
		public int TableSpacing { get; set; }
		public ThemedArea ThemedAreas { get; set; }

		InheritableBoolean allowEdit;
		public InheritableBoolean AllowEdit { get { return allowEdit; } set { allowEdit = value; ColumnsChanged(); } }
		public bool AlternatingColors { get { return alternatingColors; } set { alternatingColors = value; view.Invalidate(); } }

		public bool ColumnAutoResize
		{
			get { return columnAutoResize; }
			set { columnAutoResize = value; view.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
		}

		public new BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; view.BorderStyle = value == BorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		public GridLines GridLines
		{
			get { return gridLines; }
			set
			{
				gridLines = value;
				view.CellBorderStyle = value == GridLines.None ? DataGridViewCellBorderStyle.None : value == GridLines.Horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
					: value == GridLines.Vertical ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.Single;
			}
		}

		public ScrollBars ScrollBars
		{
			get { return scrollBars; }
			set { scrollBars = value; view.ScrollBars = (System.Windows.Forms.ScrollBars)Enum.Parse(typeof(System.Windows.Forms.ScrollBars), value.ToString()); }
		}

		public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); } }
		public string DataMember { get { return dataMember; } set { dataMember = value ?? string.Empty; Bind(); } }

		public void SetDataBinding(object dataSource, string dataMember)
		{
			this.dataSource = dataSource;
			this.dataMember = dataMember ?? string.Empty;
			Bind();
		}

		public GridEXLayout DesignTimeLayout { get { return designTimeLayout; } set { designTimeLayout = value; CurrentLayout = value; } }

		public GridEXLayout CurrentLayout
		{
			get { return currentLayout; }
			set
			{
				currentLayout = value;
				if (value != null) ApplyLayout(value.LayoutString);
				if (CurrentLayoutChanged != null) CurrentLayoutChanged(this, EventArgs.Empty);
			}
		}

		public void LoadLayoutFile(Stream stream)
		{
			if (stream.CanSeek && stream.Position == stream.Length) stream.Position = 0;
			string layoutString = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
			ApplyLayout(layoutString);
			currentLayout = new GridEXLayout { LayoutString = layoutString };
			if (CurrentLayoutChanged != null) CurrentLayoutChanged(this, EventArgs.Empty);
		}

		public void SaveLayoutFile(Stream stream)
		{
			byte[] data = Encoding.UTF8.GetBytes(GridEXLayout.Write(RootTable));
			stream.Write(data, 0, data.Length);
			stream.Flush();
		}

		/// <summary>Makes one column for each field of the bound list.</summary>
		public void RetrieveStructure()
		{
			building = true;
			RootTable.Columns.Clear();
			if (properties != null)
				foreach (PropertyDescriptor p in properties)
					RootTable.Columns.Add(new GridEXColumn(p.Name, p.PropertyType == typeof(bool) ? ColumnType.CheckBox : ColumnType.Text) { Caption = p.DisplayName });
			building = false;
			ColumnsChanged();
		}

		public int RowCount { get { EnsureItems(); return items.Count; } }

		/// <summary>The position of the current row, -1 when there is none.</summary>
		public int Row { get { EnsureItems(); return position; } set { EnsureItems(); MoveTo(value); } }

		public GridEXRow CurrentRow { get { return GetRow(); } }

		public int FirstRow
		{
			get { return Math.Max(0, view.FirstDisplayedScrollingRowIndex); }
			set { if (value >= 0 && value < view.RowCount) view.FirstDisplayedScrollingRowIndex = value; }
		}

		public GridEXRow GetRow() { return GetRow(Row); }

		public GridEXRow GetRow(int position)
		{
			EnsureItems();
			return position >= 0 && position < items.Count ? RowFor(items[position]) : null;
		}

		public GridEXRow[] GetRows()
		{
			EnsureItems();
			return items.ConvertAll(RowFor).ToArray();
		}

		public GridEXRow[] GetDataRows() { return GetRows(); }

		public GridEXRow[] GetCheckedRows() { return Array.FindAll(GetRows(), r => r.IsChecked); }

		/// <summary>The value of a column in the current row.</summary>
		public object GetValue(string columnKey)
		{
			GridEXRow row = GetRow();
			return row == null ? null : row.Cells[columnKey].Value;
		}

		/// <summary>Moves to the first row from startRow on (direction 1) or back (-1) whose column value meets the condition.</summary>
		public bool Find(GridEXColumn column, ConditionOperator conditionOperator, string value, int startRow, int direction)
		{
			EnsureItems();
			int step = direction < 0 ? -1 : 1;
			for (int i = Math.Max(0, startRow); i >= 0 && i < items.Count; i += step)
				if (GridEXFilterCondition.Test(GetItemValue(items[i], column, column.Key), conditionOperator, value))
				{
					MoveTo(i);
					return true;
				}
			return false;
		}

		// The stand-in shows no group rows, so there are no groups to open or close.
		public void ExpandGroups() { }
		public void CollapseGroups() { }

		public void ShowFieldChooser(Form owner)
		{
			var form = new Form { Text = "Field Chooser", FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Size = new Size(200, 300), StartPosition = FormStartPosition.CenterParent };
			var box = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
			var columns = new List<GridEXColumn>();
			foreach (GridEXColumn c in RootTable.Columns)
				if (!c.ActAsSelector)
				{
					columns.Add(c);
					box.Items.Add(c.Caption, c.Visible);
				}
			box.ItemCheck += (s, e) =>
			{
				columns[e.Index].Visible = e.NewValue == CheckState.Checked;
				OnColumnVisibleChanged(new ColumnActionEventArgs(columns[e.Index]));
			};
			form.Controls.Add(box);
			form.FormClosed += (s, e) => { if (FieldChooserClosed != null) FieldChooserClosed(this, EventArgs.Empty); };
			form.Show(owner);
		}

		public void BeginInit() { initializing = true; }

		public void EndInit()
		{
			initializing = false;
			ColumnsChanged();
		}

		protected virtual void OnRowDoubleClick(RowActionEventArgs e) { if (RowDoubleClick != null) RowDoubleClick(this, e); }
		protected virtual void OnLoadingRow(RowLoadEventArgs e) { if (LoadingRow != null) LoadingRow(this, e); }
		protected virtual void OnFormattingRow(RowLoadEventArgs e) { if (FormattingRow != null) FormattingRow(this, e); }
		protected virtual void OnColumnMoved(ColumnActionEventArgs e) { if (ColumnMoved != null) ColumnMoved(this, e); }
		protected virtual void OnColumnVisibleChanged(ColumnActionEventArgs e) { if (ColumnVisibleChanged != null) ColumnVisibleChanged(this, e); }
		protected virtual void OnGroupsChanged(GroupsChangedEventArgs e) { if (GroupsChanged != null) GroupsChanged(this, e); }
		protected virtual void OnUpdatingCell(UpdatingCellEventArgs e) { if (UpdatingCell != null) UpdatingCell(this, e); }
		protected virtual void OnSelectionChanged(EventArgs e) { if (SelectionChanged != null) SelectionChanged(this, e); }

		protected override void OnContextMenuChanged(EventArgs e)
		{
			view.ContextMenu = ContextMenu;
			base.OnContextMenuChanged(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			view.Focus();
		}

		public override void Refresh()
		{
			if (dirty) LoadItems();
			BuildColumns();
			base.Refresh();
		}

		internal int IndexOfItem(object item)
		{
			EnsureItems();
			object key = KeyOf(item);
			for (int i = 0; i < items.Count; i++)
				if (Equals(KeyOf(items[i]), key)) return i;
			return -1;
		}

		internal object GetItemValue(object item, GridEXColumn column, string key)
		{
			string member = column != null ? column.DataMember : key;
			if (member == null || item == null) return null;
			PropertyDescriptor p = properties == null ? null : properties.Find(member, true);
			if (p != null) return p.GetValue(item);
			DataRowView rowView = item as DataRowView;
			return rowView != null && rowView.Row.Table.Columns.Contains(member) ? rowView.Row[member] : null;
		}

		internal void InvalidateGrid() { if (!formatting) view.Invalidate(); }

		/// <summary>Shows a changed caption, visibility, width or format in the column's view column.</summary>
		internal void ColumnChanged(GridEXColumn c)
		{
			if (initializing || building) return;
			foreach (DataGridViewColumn column in view.Columns)
				if (column.Tag == c)
				{
					building = true;
					column.HeaderText = c.ActAsSelector ? string.Empty : c.Caption;
					column.Visible = c.Visible;
					column.Width = Math.Max(5, c.Width);
					building = false;
					view.Invalidate();
					return;
				}
			ColumnsChanged();
		}

		/// <summary>Rebuilds the view columns from the root table, once the pending changes are made.</summary>
		internal void ColumnsChanged()
		{
			if (initializing || building) return;
			columnsPending = true;
			if (IsHandleCreated && !rebuildQueued)
			{
				rebuildQueued = true;
				BeginInvoke((MethodInvoker)delegate { rebuildQueued = false; BuildColumns(); });
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			EnsureItems();
			BuildColumns();
		}

		void BuildColumns()
		{
			if (!columnsPending || initializing) return;
			columnsPending = false;
			building = true;
			view.Columns.Clear();
			bool editable = AllowEdit == InheritableBoolean.True;
			view.ReadOnly = !editable;
			foreach (GridEXColumn c in RootTable.Columns)
			{
				DataGridViewColumn column = c.ColumnType == ColumnType.CheckBox ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
				column.Name = c.Key;
				column.HeaderText = c.ActAsSelector ? string.Empty : c.Caption;
				column.Width = Math.Max(5, c.Width);
				column.Visible = c.Visible;
				column.Tag = c;
				column.SortMode = c.ActAsSelector ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Programmatic;
				column.ReadOnly = c.ActAsSelector || !editable || c.EditType == EditType.NoEdit;
				if (c.ActAsSelector) column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				view.Columns.Add(column);
			}
			building = false;
			ShowRows();
		}

		internal void DataChanged()
		{
			dirty = true;
			if (IsHandleCreated && !refreshPending && !InvokeRequired)
			{
				refreshPending = true;
				BeginInvoke((MethodInvoker)delegate { refreshPending = false; EnsureItems(); });
			}
		}

		void Bind()
		{
			IBindingList old = list as IBindingList;
			if (old != null) old.ListChanged -= List_ListChanged;
			list = ResolveList(dataSource, dataMember);
			properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
			IBindingList bindingList = list as IBindingList;
			if (bindingList != null) bindingList.ListChanged += List_ListChanged;
			// As a bound grid does, the current row follows the form's position in the same data (another grid's click):
			// a table of a data set, or a data view (whose own rows are the list, whatever the member).
			if (currency != null) currency.PositionChanged -= Currency_PositionChanged;
			DataSet set = dataSource as DataSet;
			string member = set != null && set.Tables.Contains(dataMember) ? dataMember : dataSource is DataView ? "" : null;
			currency = member == null || BindingContext == null ? null : BindingContext[dataSource, member] as CurrencyManager;
			if (currency != null) currency.PositionChanged += Currency_PositionChanged;
			rows.Clear();
			currentItem = null;
			position = -1;
			sortColumn = null;
			if (RootTable.Columns.Count == 0 && list != null) RetrieveStructure();
			LoadItems();
		}

		static IList ResolveList(object source, string member)
		{
			DataSet dataSet = source as DataSet;
			if (dataSet != null)
			{
				DataTable table = member.Length > 0 && dataSet.Tables.Contains(member) ? dataSet.Tables[member] : dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
				return table == null ? null : table.DefaultView;
			}
			if (source is DataTable) return ((DataTable)source).DefaultView;
			if (source is DataView) return (DataView)source;
			IListSource listSource = source as IListSource;
			if (listSource != null) source = listSource.GetList();
			IList list = source as IList;
			if (list != null)
				return member.Length > 0 && ListBindingHelper.GetListItemProperties(list).Find(member, true) != null ? (IList)ListBindingHelper.GetList(list, member) : list;
			if (source is IEnumerable) return new ArrayList(new List<object>(System.Linq.Enumerable.Cast<object>((IEnumerable)source)));
			return source == null ? null : new ArrayList { source };
		}

		void Currency_PositionChanged(object sender, EventArgs e)
		{
			EnsureItems();
			int index = currency.Position < 0 || currency.Position >= currency.Count ? -1 : IndexOfItemLoaded(currency.Current);
			if (index >= 0) MoveTo(index);
		}

		void List_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
				properties = ListBindingHelper.GetListItemProperties(list);
			DataChanged();
		}

		void EnsureItems()
		{
			if (dirty) LoadItems();
		}

		void LoadItems()
		{
			dirty = false;
			items.Clear();
			GridEXFilterCondition filter = RootTable.FilterCondition;
			var present = new HashSet<object>();
			if (list != null)
				foreach (object item in list)
				{
					present.Add(KeyOf(item));
					if (filter == null || filter.Matches(c => GetItemValue(item, c, c.Key))) items.Add(item);
				}
			if (sortColumn != null)
			{
				var keyed = items.ConvertAll(i => new KeyValuePair<object, object>(GetItemValue(i, sortColumn, sortColumn.Key), i));
				var ordered = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(keyed, p => p.Key is DBNull ? null : p.Key, Comparer<object>.Create(CompareValues)));
				if (sortDescending) ordered.Reverse();
				items.Clear();
				ordered.ForEach(p => items.Add(p.Value));
			}
			foreach (object key in new List<object>(rows.Keys))
				if (!present.Contains(key)) rows.Remove(key);
			int index = currentItem == null ? -1 : IndexOfItemLoaded(currentItem);
			position = -1;
			ShowRows();
			MoveTo(index < 0 ? 0 : index);
		}

		int IndexOfItemLoaded(object item)
		{
			object key = KeyOf(item);
			return items.FindIndex(i => Equals(KeyOf(i), key));
		}

		static int CompareValues(object a, object b)
		{
			if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
			if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
			return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCultureIgnoreCase);
		}

		static object KeyOf(object item)
		{
			DataRowView rowView = item as DataRowView;
			return rowView != null ? rowView.Row : item;
		}

		GridEXRow RowFor(object item)
		{
			GridEXRow row;
			object key = KeyOf(item);
			if (!rows.TryGetValue(key, out row))
			{
				rows[key] = row = new GridEXRow(this, item);
				OnLoadingRow(new RowLoadEventArgs(row));
			}
			return row;
		}

		void ShowRows()
		{
			if (initializing || columnsPending || view.Columns.Count == 0) return;
			syncing = true;
			if (view.RowCount != items.Count) view.RowCount = items.Count;
			syncing = false;
			if (position >= 0) SelectViewRow(position);
			view.Invalidate();
		}

		void MoveTo(int index)
		{
			index = items.Count == 0 ? -1 : Math.Max(0, Math.Min(index, items.Count - 1));
			object item = index < 0 ? null : items[index];
			bool changed = index != position || !Equals(KeyOf(item), currentItem == null ? null : KeyOf(currentItem));
			position = index;
			currentItem = item;
			SelectViewRow(index);
			if (changed) OnSelectionChanged(EventArgs.Empty);
		}

		void SelectViewRow(int index)
		{
			if (syncing || view.RowCount != items.Count || (view.CurrentCell != null && view.CurrentCell.RowIndex == index)) return;
			syncing = true;
			try
			{
				DataGridViewColumn column = view.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
				if (index < 0) view.CurrentCell = null;
				else if (column != null) view.CurrentCell = view[column.Index, index];
			}
			catch (InvalidOperationException)
			{
				// The view refuses to move while it commits an edit; the grid keeps its own position.
			}
			finally
			{
				syncing = false;
			}
		}

		void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (e.RowIndex >= items.Count) return;
			GridEXColumn column = (GridEXColumn)view.Columns[e.ColumnIndex].Tag;
			GridEXRow row = RowFor(items[e.RowIndex]);
			if (column.ActAsSelector) e.Value = row.IsChecked;
			else if (column.ColumnType == ColumnType.CheckBox)
			{
				object value = row.Cells[column.Key].Value;
				e.Value = value is bool ? value : value != null && !(value is DBNull) && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
			}
			else e.Value = row.Cells[column.Key].Text;
		}

		void View_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			if (e.RowIndex >= items.Count) return;
			GridEXColumn column = (GridEXColumn)view.Columns[e.ColumnIndex].Tag;
			object item = items[e.RowIndex];
			PropertyDescriptor p = column.DataMember == null || properties == null ? null : properties.Find(column.DataMember, true);
			if (p == null)
			{
				RowFor(item).Cells[column.Key].Value = e.Value;
				return;
			}
			var args = new UpdatingCellEventArgs(column, p.GetValue(item), e.Value);
			OnUpdatingCell(args);
			if (args.Cancel) return;
			object value = args.Value;
			Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
			if (value is string && type != typeof(string))
				value = (string)value == string.Empty ? (item is DataRowView ? (object)DBNull.Value : null) : Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
			IEditableObject editable = item as IEditableObject;
			if (editable != null) editable.BeginEdit();
			p.SetValue(item, value);
			if (editable != null) editable.EndEdit();
		}

		void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= items.Count) return;
			GridEXFormatStyle style = RowFor(items[e.RowIndex]).RowStyle;
			if (style == null && alternatingColors && e.RowIndex % 2 == 1) style = AlternatingRowFormatStyle;
			if (style != null)
			{
				if (!style.BackColor.IsEmpty) e.CellStyle.BackColor = style.BackColor;
				if (!style.ForeColor.IsEmpty) e.CellStyle.ForeColor = style.ForeColor;
				if (style.Font != null) e.CellStyle.Font = style.Font;
				if (style.FontBold == TriState.True) e.CellStyle.Font = new Font(e.CellStyle.Font ?? Font, FontStyle.Bold);
			}
			if (!FocusCellFormatStyle.BackColor.IsEmpty) e.CellStyle.SelectionBackColor = FocusCellFormatStyle.BackColor;
			if (!FocusCellFormatStyle.ForeColor.IsEmpty) e.CellStyle.SelectionForeColor = FocusCellFormatStyle.ForeColor;
		}

		void View_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= items.Count || e.ColumnIndex < 0) return;
			if (((GridEXColumn)view.Columns[e.ColumnIndex].Tag).ActAsSelector)
			{
				GridEXRow row = RowFor(items[e.RowIndex]);
				row.IsChecked = !row.IsChecked;
			}
		}

		void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			DataGridViewColumn column = view.Columns[e.ColumnIndex];
			if (column.SortMode == DataGridViewColumnSortMode.NotSortable) return;
			GridEXColumn gridColumn = (GridEXColumn)column.Tag;
			sortDescending = sortColumn == gridColumn && !sortDescending;
			sortColumn = gridColumn;
			LoadItems();
			column.HeaderCell.SortGlyphDirection = sortDescending ? SortOrder.Descending : SortOrder.Ascending;
		}

		void View_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (building) return;
			var ordered = new List<DataGridViewColumn>();
			foreach (DataGridViewColumn c in view.Columns) ordered.Add(c);
			ordered.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
			for (int i = 0; i < ordered.Count; i++) RootTable.Columns.Move((GridEXColumn)ordered[i].Tag, i);
			OnColumnMoved(new ColumnActionEventArgs((GridEXColumn)e.Column.Tag));
		}

		void ApplyLayout(string layoutString)
		{
			building = true;
			try { GridEXLayout.Read(layoutString, RootTable); }
			finally { building = false; }
			if (RootTable.Columns.Count == 0 && list != null) RetrieveStructure();
			else ColumnsChanged();
		}
	}
}
