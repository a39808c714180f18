// Stands in for DevExpress.XtraGrid: a grid control with a grid view that binds a data source and shows its rows through a DataGridView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class ViewRepositoryCollection : Collection<BaseView> { public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); } }

	public class GridControl : UserControl, ISupportInitialize
	{
		object dataSource;
		IBindingList boundList;
		string dataMember = "";
		BaseView mainView;
		internal readonly DataGridView Grid = new DataGridView
		{
			Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToOrderColumns = true,
			SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false, BackgroundColor = SystemColors.Window
		};

		public GridControl() { Controls.Add(Grid); }
		public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
		public BaseView MainView { get { return mainView; } set { mainView = value; if (value != null) value.GridControl = this; } }
		public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); } }
		public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; Bind(); } }
		public void BeginInit() { }
		public void EndInit() { }

		void Bind()
		{
			if (boundList != null) boundList.ListChanged -= BoundList_ListChanged;
			Grid.DataSource = null;
			Grid.DataMember = "";
			if (dataSource is DataSet ds && !ds.Tables.Contains(dataMember)) { Grid.DataSource = ds.Tables.Count > 0 ? ds.Tables[0] : null; }
			else if (dataSource is DataView) { Grid.DataSource = dataSource; } // a sorted list: its table name is no child list
			else { Grid.DataSource = dataSource; Grid.DataMember = dataMember; }
			boundList = Grid.DataSource == null ? null : ListBindingHelper.GetList(Grid.DataSource, Grid.DataMember) as IBindingList;
			if (boundList != null) boundList.ListChanged += BoundList_ListChanged;
			(mainView as GridView)?.OnBound();
		}

		// Mono's DataGridView adds bound rows without raising RowsAdded, so the view hears of new rows from the list.
		void BoundList_ListChanged(object sender, ListChangedEventArgs e) { (mainView as GridView)?.OnRowCountChanged(); }

		/// <summary>Writes the visible columns and rows as a one-sheet workbook.</summary>
		public void ExportToXlsx(string path)
		{
			// Cells get no styles, column widths or display formats here, and dates and booleans
			// are written as text; a DevExpress export writes typed, formatted cells.
			var cols = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
			var sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
			Action<IEnumerable<object>> row = values =>
			{
				sheet.Append("<row>");
				foreach (object v in values)
					sheet.Append(v is IConvertible && !(v is string) && !(v is DateTime) && !(v is bool) ? $"<c><v>{Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)}</v></c>" : $"<c t=\"inlineStr\"><is><t>{SecurityElement.Escape(Convert.ToString(v))}</t></is></c>");
				sheet.Append("</row>");
			};
			row(cols.Select(c => (object)c.HeaderText));
			foreach (DataGridViewRow r in Grid.Rows) row(cols.Select(c => r.Cells[c.Index].Value is DBNull ? null : r.Cells[c.Index].Value));
			sheet.Append("</sheetData></worksheet>");
			var parts = new Dictionary<string, string>
			{
				["[Content_Types].xml"] = "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
				["_rels/.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
				["xl/workbook.xml"] = "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
				["xl/_rels/workbook.xml.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
				["xl/worksheets/sheet1.xml"] = sheet.ToString()
			};
			if (File.Exists(path)) File.Delete(path);
			using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
				foreach (var p in parts)
					using (var w = new StreamWriter(zip.CreateEntry(p.Key).Open())) w.Write(p.Value);
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	/// <summary>
	/// AllowFilter is never read: this stub shows no filter buttons and filters nothing, unlike
	/// DevExpress, which shows a filter button on each column header while this is true.
	/// </summary>
	public class OptionsColumnFilter { public bool AllowFilter { get; set; } = true; }

	public class GridColumn
	{
		bool visible = true;
		internal DataGridViewColumn Column;
		internal event EventHandler Changed;
		public string FieldName { get; set; } = "";
		public string Name { get; set; } = "";
		public string Caption { get; set; } = "";
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
		public bool Visible
		{
			get { return visible; }
			set { if (visible == value) return; visible = value; if (Column != null) Column.Visible = value; Changed?.Invoke(this, EventArgs.Empty); }
		}
	}

	public class GridColumnCollection : Collection<GridColumn>
	{
		public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
	}
}

namespace DevExpress.XtraGrid.Menu
{
	public class GridViewMenu { public DXMenuItemCollection Items { get; } = new DXMenuItemCollection(); }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public class GridHitInfo { public int RowHandle { get; internal set; } = int.MinValue; }
}

namespace DevExpress.XtraGrid.Views.Base
{
	public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
	public class ColumnEventArgs : EventArgs
	{
		public ColumnEventArgs(GridColumn column) { Column = column; }
		public GridColumn Column { get; }
	}

	public class ColumnViewOptionsSelection { public bool MultiSelect { get; set; } }

	public abstract class BaseView : Component, ISupportInitialize
	{
		GridControl grid;
		public string Name { get; set; }
		public GridControl GridControl { get { return grid; } set { if (grid == value) return; grid = value; if (value != null) { value.MainView = this; Attach(value.Grid); } } }
		internal abstract void Attach(DataGridView grid);
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
	public enum GridMenuType { User, Summary, Column, Group, Row }

	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
	public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
	public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

	public class GridOptionsSelection : ColumnViewOptionsSelection
	{
		/// <summary>
		/// MultiSelectMode is never read, so CheckBoxRowSelect adds no check box column here as it
		/// does in DevExpress; only MultiSelect changes how rows are selected.
		/// </summary>
		public GridMultiSelectMode MultiSelectMode { get; set; }
		public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
	}
	/// <summary>
	/// Neither option is read by this stub: no group panel is shown and even rows are not painted
	/// apart, whereas DevExpress shows the group panel while ShowGroupPanel is true.
	/// </summary>
	public class GridOptionsView
	{
		public bool EnableAppearanceEvenRow { get; set; }
		public bool ShowGroupPanel { get; set; } = true;
	}
	/// <summary>
	/// Editable is never read: the grid stays read-only whatever its value, while DevExpress lets
	/// users edit cells while it is true.
	/// </summary>
	public class GridOptionsBehavior { public bool Editable { get; set; } = true; }

	/// <summary>
	/// None of these appearances is applied in this stub; only the back and fore colours set in a
	/// RowCellStyle handler reach the cells, whereas DevExpress paints the whole view from them.
	/// </summary>
	public class GridViewAppearances
	{
		public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
		public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
		public AppearanceObject CustomizationFormHint { get; } = new AppearanceObject();
		public AppearanceObject DetailTip { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
		public AppearanceObject FilterPanel { get; } = new AppearanceObject();
		public AppearanceObject FixedLine { get; } = new AppearanceObject();
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject FooterPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupButton { get; } = new AppearanceObject();
		public AppearanceObject GroupPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupRow { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject HorzLine { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject Preview { get; } = new AppearanceObject();
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject RowSeparator { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject TopNewRow { get; } = new AppearanceObject();
		public AppearanceObject VertLine { get; } = new AppearanceObject();
		public AppearanceObject ViewCaption { get; } = new AppearanceObject();
	}

	public class PopupMenuShowingEventArgs : EventArgs
	{
		public GridMenuType MenuType { get; internal set; }
		public ViewInfo.GridHitInfo HitInfo { get; } = new ViewInfo.GridHitInfo();
		public Menu.GridViewMenu Menu { get; } = new Menu.GridViewMenu();
	}
	public class RowCellStyleEventArgs : EventArgs
	{
		public RowCellStyleEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}
	public class RowClickEventArgs : MouseEventArgs
	{
		public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
		public int RowHandle { get; }
	}

	/// <summary>The rows of the bound data in a DataGridView: a row handle is the index of a shown row.</summary>
	public class GridView : BaseView
	{
		DataGridView grid;
		int[] selectedBefore = new int[0];
		Form customization;
		string pendingLayout;
		public GridView() { }
		public GridView(GridControl grid) { GridControl = grid; }

		public GridViewAppearances Appearance { get; } = new GridViewAppearances();
		public GridColumnCollection Columns { get; } = new GridColumnCollection();
		public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public Form CustomizationForm => customization;
		public int RowCount => grid?.Rows.Count ?? 0;
		public int FocusedRowHandle
		{
			get { return grid?.CurrentRow?.Index ?? int.MinValue; }
			set { if (IsDataRow(value)) { grid.ClearSelection(); grid.CurrentCell = grid.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible); grid.Rows[value].Selected = true; } }
		}

		public event RowClickEventHandler RowClick;
		public event ColumnEventHandler ColumnWidthChanged;
		public event RowCellStyleEventHandler RowCellStyle;
		public event PopupMenuShowingEventHandler PopupMenuShowing;
		public event EventHandler HideCustomizationForm;
		public event EventHandler ColumnChanged;
		public event EventHandler ColumnPositionChanged;
		public event EventHandler RowCountChanged;

		internal override void Attach(DataGridView g)
		{
			grid = g;
			g.MouseDown += (s, e) => selectedBefore = GetSelectedRows();
			g.CellMouseClick += (s, e) => { if (e.RowIndex >= 0 && e.Clicks == 1) Click(e); };
			g.CellMouseDoubleClick += (s, e) => { if (e.RowIndex >= 0) Click(e); };
			g.DataBindingComplete += (s, e) => OnBound();
			g.RowsAdded += (s, e) => RowCountChanged?.Invoke(this, EventArgs.Empty);
			g.RowsRemoved += (s, e) => RowCountChanged?.Invoke(this, EventArgs.Empty);
			g.ColumnWidthChanged += (s, e) => ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(Columns.FirstOrDefault(c => c.Column == e.Column)));
			g.ColumnDisplayIndexChanged += (s, e) => ColumnPositionChanged?.Invoke(this, EventArgs.Empty);
			g.CellFormatting += (s, e) =>
			{
				if (e.RowIndex < 0 || RowCellStyle == null) return;
				var args = new RowCellStyleEventArgs(e.RowIndex, Columns.FirstOrDefault(c => c.Column == g.Columns[e.ColumnIndex]));
				RowCellStyle(this, args);
				if (!args.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = args.Appearance.BackColor;
				if (!args.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = args.Appearance.ForeColor;
			};
			g.CellFormatting += (s, e) =>
			{
				var col = e.ColumnIndex >= 0 ? Columns.FirstOrDefault(c => c.Column == g.Columns[e.ColumnIndex]) : null;
				if (col != null && !string.IsNullOrEmpty(col.DisplayFormat.FormatString)) e.CellStyle.Format = col.DisplayFormat.FormatString;
			};
		}

		void Click(DataGridViewCellMouseEventArgs e)
		{
			grid.MultiSelect = OptionsSelection.MultiSelect;
			// Mono's bound grid selects the pressed row alone on any button (and Ctrl then unselects it); as real grids do,
			// Ctrl+click toggles the row among those selected before, and a right-click on one of them keeps them.
			bool toggle = (Control.ModifierKeys & Keys.Control) != 0 && e.Button == MouseButtons.Left;
			if (grid.MultiSelect && (toggle || e.Button == MouseButtons.Right && selectedBefore.Contains(e.RowIndex)))
				foreach (DataGridViewRow row in grid.Rows) row.Selected = selectedBefore.Contains(row.Index) != (toggle && row.Index == e.RowIndex);
			// Only row menus are raised here; DevExpress also raises PopupMenuShowing for column
			// headers, the group panel and the footer, with the matching GridMenuType.
			if (e.Button == MouseButtons.Right)
			{
				if (!grid.Rows[e.RowIndex].Selected) FocusedRowHandle = e.RowIndex;
				var args = new PopupMenuShowingEventArgs { MenuType = GridMenuType.Row };
				args.HitInfo.RowHandle = e.RowIndex;
				PopupMenuShowing?.Invoke(this, args);
				args.Menu.Items.Show(grid, grid.PointToClient(Control.MousePosition));
			}
			RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex));
		}

		/// <summary>Called after the grid control binds new data: makes a column for each field.</summary>
		internal void OnBound()
		{
			if (grid == null) return;
			grid.MultiSelect = OptionsSelection.MultiSelect;
			foreach (DataGridViewColumn dc in grid.Columns)
			{
				var col = Columns[dc.DataPropertyName];
				// A field with no column always gets one, even when the view already has columns;
				// DevExpress creates columns by itself only for a view that has none.
				if (col == null)
				{
					col = new GridColumn { FieldName = dc.DataPropertyName, Name = "col" + dc.DataPropertyName, Caption = dc.HeaderText };
					col.Changed += (s, e) => ColumnChanged?.Invoke(this, EventArgs.Empty);
					Columns.Add(col);
				}
				col.Column = dc;
				dc.Visible = col.Visible;
			}
			if (pendingLayout != null && grid.Columns.Count > 0) { ApplyLayout(pendingLayout); pendingLayout = null; }
			RowCountChanged?.Invoke(this, EventArgs.Empty);
		}

		internal void OnRowCountChanged() { RowCountChanged?.Invoke(this, EventArgs.Empty); }
		public bool IsDataRow(int rowHandle) { return grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count; }
		/// <summary>
		/// Always false here, since this stub has no grouping; in DevExpress group rows have
		/// negative handles and this returns true for them.
		/// </summary>
		public bool IsGroupRow(int rowHandle) { return false; }
		object Item(int rowHandle) { return IsDataRow(rowHandle) ? grid.Rows[rowHandle].DataBoundItem : null; }
		public DataRow GetDataRow(int rowHandle) { return (Item(rowHandle) as DataRowView)?.Row; }
		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			object item = Item(rowHandle);
			return item == null ? null : Members.Get(item, fieldName);
		}
		public int[] GetSelectedRows() { return grid == null ? new int[0] : grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray(); }
		public int LocateByValue(string fieldName, object value)
		{
			for (int i = 0; i < RowCount; i++) if (Equals(GetRowCellValue(i, fieldName)?.ToString(), value?.ToString())) return i;
			return int.MinValue;
		}
		public void BestFitColumns() { grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }

		/// <summary>The columns' field, visibility, width and position, one line each.</summary>
		public void SaveLayoutToStream(Stream stream)
		{
			// Writes tab-separated text lines rather than the XML layout DevExpress writes, so a
			// layout saved by DevExpress is not understood by RestoreLayoutFromStream here.
			var text = string.Join("\n", Columns.Select(c => $"{c.FieldName}\t{c.Visible}\t{c.Column?.Width ?? 100}\t{c.Column?.DisplayIndex ?? Columns.IndexOf(c)}"));
			byte[] data = Encoding.UTF8.GetBytes(text);
			stream.Write(data, 0, data.Length);
		}
		public void RestoreLayoutFromStream(Stream stream)
		{
			if (stream.CanSeek) stream.Position = 0;
			pendingLayout = new StreamReader(stream).ReadToEnd();
			if (grid != null && grid.Columns.Count > 0) { ApplyLayout(pendingLayout); pendingLayout = null; }
		}
		void ApplyLayout(string layout)
		{
			foreach (string line in layout.Split('\n'))
			{
				string[] f = line.Split('\t');
				var col = f.Length == 4 ? Columns[f[0]] : null;
				if (col == null) continue;
				col.Visible = f[1] == "True";
				if (col.Column != null && int.TryParse(f[2], out int w)) col.Column.Width = w;
				if (col.Column != null && int.TryParse(f[3], out int i) && i < grid.Columns.Count) col.Column.DisplayIndex = i;
			}
		}

		/// <summary>A small window listing the columns with a tick for each one shown.</summary>
		public void ShowCustomization()
		{
			if (customization != null) return;
			var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
			foreach (var c in Columns) list.Items.Add(c.FieldName, c.Visible);
			list.ItemCheck += (s, e) => Columns[(string)list.Items[e.Index]].Visible = e.NewValue == CheckState.Checked;
			customization = new Form { Text = "Customization", Size = new Size(220, 320), FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false };
			customization.Controls.Add(list);
			customization.FormClosed += (s, e) => { customization = null; HideCustomizationForm?.Invoke(this, EventArgs.Empty); };
			customization.Show(grid?.FindForm());
		}
		public void DestroyCustomization() { customization?.Close(); }
	}
}
