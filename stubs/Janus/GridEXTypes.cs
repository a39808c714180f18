// Stands in for the Janus library (Janus.Windows.GridEX): the enums, styles, delegates and event args of the grid.
using System;
using System.Drawing;

namespace Janus.Windows.GridEX
{
	public enum InheritableBoolean { Default, False, True }
	public enum GridLines { Both, Horizontal, None, Vertical, Default }
	public enum FocusStyle { Solid, Line, None }
	public enum BackgroundGradientMode { Solid, Horizontal, Vertical, Diagonal, ForwardDiagonal, BackwardDiagonal }
	public enum BorderStyle { None, FixedSingle, Flat }
	public enum IncrementalSearchMode { AllCharacters, FirstCharacter, Immediate, OnTyping, QuickSearch, StartsOrContains, StartsWith, StartsWithPartialMatch }
	public enum ButtonAppearance { Regular, Standard }
	public enum TriState { Empty, False, True }
	public enum ColumnType { Text, CheckBox }
	public enum EditType { Default, NoEdit, TextBox }
	public enum ColumnSetNavigation { CellType, Column, IndividualColumn }
	public enum FitColumnsMode { SizingColumns, FitPageWidth }
	public enum NumericEditNullBehavior { ZeroValue, Blank_NullValue, EmptyString, Unchanged }
	public enum TextAlignment { Near, Center, Far }
	public enum EnterKeyBehavior { ExitCell, NextRow }
	public enum ConditionOperator { Equal, NotEqual, BeginsWith, Contains, Like }
	public enum NumericEditFormatMask { Numeric, Currency }
	public enum NumericEditValueType { Decimal, Int32 }
	public enum GroupMode { Expanded, Collapsed }
	public enum GroupTotals { Default, Never }
	public enum RowCheckState { Unchecked, Checked }
	/// <summary>
	/// Only Record is declared here, while the Janus RowType enum also has other row kinds such as
	/// GroupHeader, so code that compares a row's type against those cannot compile against this
	/// stub.
	/// </summary>
	public enum RowType { Record }
	public enum ScrollBars { Both, Vertical, Horizontal, None }

	[Flags]
	public enum ThemedArea : long
	{
		None = 0, AlternatingRows = 1L << 0, BackgroundAreas = 1L << 1, BoundHeader = 1L << 2, Buttons = 1L << 3, Caption = 1L << 4,
		CardCaption = 1L << 5, Cards = 1L << 6, CellStyles = 1L << 7, CellsFixedAreas = 1L << 8, CheckBoxes = 1L << 9,
		ColumnHeaders = 1L << 10, ControlBorder = 1L << 11, ControlClient = 1L << 12, ControlsAppearance = 1L << 13,
		EditControls = 1L << 14, EditorsBorders = 1L << 15, FilterBar = 1L << 16, FilterRow = 1L << 17, FocusCells = 1L << 18,
		Frame = 1L << 19, GridLinesUseControlColor = 1L << 20, Gridlines = 1L << 21, GroupByBox = 1L << 22, GroupRow = 1L << 23,
		GroupRows = 1L << 24, Header = 1L << 25, HeaderDrawFilterGroupIndicators = 1L << 26, HeaderSelectionCells = 1L << 27,
		HeaderVisualStyleUnion = 1L << 28, Headers = 1L << 29, HorizontalHeader = 1L << 30, List = 1L << 31, RootTable = 1L << 32,
		ScrollBar = 1L << 33, ScrollBars = 1L << 34, TableHeaders = 1L << 35, TopHeader = 1L << 36, TreeGliphs = 1L << 37,
		AllControls = (1L << 38) - 1, All = AllControls, Default = AllControls
	}

	/// <summary>
	/// Only seven style properties are declared here; the Janus GridEXFormatStyle has many more,
	/// such as text alignment and further font settings, none of which exist in this stub.
	/// </summary>
	public class GridEXFormatStyle
	{
		public Color BackColor { get; set; }
		public Color BackColorGradient { get; set; }
		public BackgroundGradientMode BackgroundGradientMode { get; set; }
		public float BlendGradient { get; set; }
		public Font Font { get; set; }
		public TriState FontBold { get; set; }
		public Color ForeColor { get; set; }
	}

	public class GridEXEditorsControlStyle
	{
		public ButtonAppearance ButtonAppearance { get; set; }
	}

	public class RowActionEventArgs : EventArgs
	{
		public RowActionEventArgs(GridEXRow row) { Row = row; }
		public GridEXRow Row { get; private set; }
	}

	public class RowLoadEventArgs : EventArgs
	{
		public RowLoadEventArgs(GridEXRow row) { Row = row; }
		public GridEXRow Row { get; private set; }
	}

	public class ColumnActionEventArgs : EventArgs
	{
		public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
		public GridEXColumn Column { get; private set; }
	}

	public class GroupsChangedEventArgs : EventArgs
	{
	}

	public class UpdatingCellEventArgs : System.ComponentModel.CancelEventArgs
	{
		public UpdatingCellEventArgs(GridEXColumn column, object initialValue, object value) { Column = column; InitialValue = initialValue; Value = value; }
		public GridEXColumn Column { get; private set; }
		public object InitialValue { get; private set; }
		public object Value { get; set; }
	}

	public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);
	public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
	public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);
	public delegate void GroupsChangedEventHandler(object sender, GroupsChangedEventArgs e);
	public delegate void UpdatingCellEventHandler(object sender, UpdatingCellEventArgs e);
}
