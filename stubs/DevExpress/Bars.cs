// Stands in for DevExpress.XtraBars (+Ribbon) and DevExpress.XtraEditors (repository editors): a ribbon shown as a tool strip whose buttons and editors raise the item events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, DropDown, Combo, Ellipsis }
	public class EditorButton { public EditorButton(ButtonPredefines kind) { Kind = kind; } public ButtonPredefines Kind { get; } }
	public class EditorButtonCollection : Collection<EditorButton> { public void AddRange(EditorButton[] items) { foreach (var i in items) Add(i); } }
	public class LookUpColumnInfo { public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; } public string FieldName { get; } public string Caption { get; } }
	public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo> { public void AddRange(LookUpColumnInfo[] items) { foreach (var i in items) Add(i); } }
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public bool AutoHeight { get; set; } = true;
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public void BeginInit() { }
		public void EndInit() { }
	}
	public class RepositoryItemTimeEdit : RepositoryItem { }
	public class RepositoryItemDateEdit : RepositoryItem { public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit(); }
	public class RepositoryItemLookUpEdit : RepositoryItem
	{
		public DefaultBoolean AcceptEditorTextAsNewValue { get; set; }
		public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
		public object DataSource { get; set; }
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public string NullText { get; set; } = "";
	}
	public class RepositoryItemCollection : Collection<RepositoryItem> { public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); } }
}

namespace DevExpress.XtraBars
{
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
	public enum MenuDrawMode { Default, LargeImagesText, SmallImagesText }
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
	public class ItemClickEventArgs : EventArgs { public ItemClickEventArgs(BarItem item) { Item = item; } public BarItem Item { get; } }

	public class BarItemImageOptions
	{
		public Image Image { get; set; }
		public Image LargeImage { get; set; }
		public Utils.Svg.SvgImage SvgImage { get; set; }
	}

	public class BarItem : Component
	{
		public string Caption { get; set; } = "";
		public int Id { get; set; }
		public string Name { get; set; }
		public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
		public RibbonItemStyles RibbonStyle { get; set; }
		public BarItemVisibility Visibility { get; set; }
		public event ItemClickEventHandler ItemClick;
		internal void PerformClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }

		internal virtual ToolStripItem CreateStripItem()
		{
			// Images come only from LargeImage or Image, and every item shows its image above its
			// caption whatever its RibbonStyle. An item with only an SvgImage becomes a text-only
			// button, unlike in DevExpress.
			var b = new ToolStripButton(Caption, ImageOptions.LargeImage ?? ImageOptions.Image) { TextImageRelation = TextImageRelation.ImageAboveText };
			b.Click += (s, e) => PerformClick();
			return b;
		}
	}
	public class BarButtonItem : BarItem { }
	/// <summary>
	/// Unlike in DevExpress, a sub-item has no item links of its own and shows as a plain button
	/// that raises ItemClick.
	/// </summary>
	public class BarSubItem : BarItem { }
	public class BarButtonGroup : BarItem { public MenuDrawMode MenuDrawMode { get; set; } }

	public class BarEditItem : BarItem
	{
		object editValue;
		ToolStripItem stripItem;
		public RepositoryItem Edit { get; set; }
		public int EditWidth { get; set; } = 100;
		public event EventHandler EditValueChanged;
		public object EditValue
		{
			get { return editValue; }
			set { if (Equals(editValue, value)) return; editValue = value; Show(); EditValueChanged?.Invoke(this, EventArgs.Empty); }
		}

		internal override ToolStripItem CreateStripItem()
		{
			if (Edit is RepositoryItemDateEdit)
			{
				var picker = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = EditWidth };
				picker.ValueChanged += (s, e) => EditValue = picker.Value.Date;
				stripItem = new ToolStripControlHost(picker) { ToolTipText = Caption };
			}
			else
			{
				// Every editor other than a date edit becomes a drop-down list. Typed text is not
				// accepted, so AcceptEditorTextAsNewValue has no effect, and the lookup's Columns
				// and NullText are never shown.
				var combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = EditWidth, ToolTipText = Caption };
				combo.DropDown += (s, e) => Fill(combo);
				combo.SelectedIndexChanged += (s, e) => { if (combo.SelectedItem is LookUpItem i) EditValue = i.Value; };
				stripItem = combo;
			}
			Show();
			return stripItem;
		}

		class LookUpItem { public object Value; public string Text; public override string ToString() { return Text; } }

		void Fill(ToolStripComboBox combo)
		{
			var lookUp = Edit as RepositoryItemLookUpEdit;
			if (lookUp == null || !(lookUp.DataSource is IEnumerable items)) return;
			var list = items.Cast<object>().Select(i => new LookUpItem { Value = Members.Get(i, lookUp.ValueMember), Text = Convert.ToString(Members.Get(i, lookUp.DisplayMember)) }).ToArray();
			if (combo.Items.Count == list.Length) return;
			combo.Items.Clear();
			combo.Items.AddRange(list);
		}

		void Show()
		{
			if (stripItem is ToolStripControlHost h && h.Control is DateTimePicker p && editValue is DateTime d) p.Value = d;
			if (stripItem is ToolStripComboBox c)
			{
				Fill(c);
				c.SelectedItem = c.Items.OfType<LookUpItem>().FirstOrDefault(i => Equals(i.Value?.ToString(), editValue?.ToString()));
			}
		}
	}
}

namespace DevExpress.XtraBars.Ribbon
{
	public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice, OfficeUniversal, Office2019, Office2019Ex }
	public enum RibbonItemStyles { Default, Large, SmallWithText, SmallWithoutText, All }
	public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

	public class RibbonExpandCollapseItem : BarItem { }
	public class RibbonSearchEditItem : BarItem { }
	public class RibbonQuickAccessToolbar { public bool ShowCustomizeItem { get; set; } = true; }
	public class RibbonBarItems : Collection<BarItem> { public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); } }
	public class RibbonPageGroupItemLinkCollection : Collection<BarItem> { }
	public class RibbonPageGroup : Component
	{
		public string Name { get; set; }
		public string Text { get; set; } = "";
		public RibbonPageGroupItemLinkCollection ItemLinks { get; } = new RibbonPageGroupItemLinkCollection();
	}
	public class RibbonPageGroupCollection : Collection<RibbonPageGroup> { public void AddRange(RibbonPageGroup[] items) { foreach (var i in items) Add(i); } }
	public class RibbonPage : Component
	{
		public string Name { get; set; }
		public string Text { get; set; } = "";
		public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
	}
	public class RibbonPageCollection : Collection<RibbonPage> { public void AddRange(RibbonPage[] items) { foreach (var i in items) Add(i); } }

	/// <summary>Shows the linked items of every page and group in one strip, groups split by separators; hidden when no group links an item.</summary>
	public class RibbonControl : ToolStrip, ISupportInitialize
	{
		public RibbonControl() { GripStyle = ToolStripGripStyle.Hidden; ImageScalingSize = new Size(32, 32); }
		public bool AllowCustomization { get; set; }
		public RibbonExpandCollapseItem ExpandCollapseItem { get; } = new RibbonExpandCollapseItem();
		public RibbonSearchEditItem SearchEditItem { get; } = new RibbonSearchEditItem();
		public new RibbonBarItems Items { get; } = new RibbonBarItems();
		public int MaxItemId { get; set; }
		public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		/// <summary>
		/// RibbonStyle, AllowCustomization and the quick access toolbar settings are stored but
		/// change nothing in this strip.
		/// </summary>
		public RibbonControlStyle RibbonStyle { get; set; }
		public bool ShowToolbarCustomizeItem { get; set; }
		public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
		public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
		public void BeginInit() { }
		public void EndInit()
		{
			base.Items.Clear();
			foreach (var group in Pages.SelectMany(p => p.Groups))
			{
				if (base.Items.Count > 0) base.Items.Add(new ToolStripSeparator());
				base.Items.Add(new ToolStripLabel(group.Text) { ForeColor = SystemColors.GrayText });
				// Only Never hides an item here; DevExpress also hides OnlyInCustomizing items
				// outside customization.
				foreach (var item in group.ItemLinks.Where(i => i.Visibility != BarItemVisibility.Never)) base.Items.Add(item.CreateStripItem());
			}
			// A ribbon whose pages link no item has nothing to click: it takes no room above the controls docked under it.
			Visible = Pages.SelectMany(p => p.Groups).Any(g => g.ItemLinks.Count > 0);
		}
	}
}
