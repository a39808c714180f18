// Stands in for DevExpress.Utils (appearance, formats, menus, SVG images) and the namespaces the program only imports.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { Default, True, False }
	public enum FormatType { None, Numeric, DateTime, Custom }

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseFont { get; set; }
	}

	public class AppearanceObject
	{
		/// <summary>
		/// Assigning BackColor here leaves Options.UseBackColor false, unlike DevExpress, where
		/// setting an appearance color turns on its Use flag; likewise ForeColor and Font.
		/// </summary>
		public Color BackColor { get; set; } = Color.Empty;
		public Color ForeColor { get; set; } = Color.Empty;
		public Font Font { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
	}

	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; } = "";
	}

	static class Members
	{
		/// <summary>Reads a named value from a data row, a dictionary (dynamic) or a property.</summary>
		public static object Get(object item, string name)
		{
			if (item == null || string.IsNullOrEmpty(name)) return item;
			if (item is System.Data.DataRowView v) return v.Row.Table.Columns.Contains(name) ? v[name] : null;
			if (item is System.Data.DataRow r) return r.Table.Columns.Contains(name) ? r[name] : null;
			if (item is System.Collections.Generic.IDictionary<string, object> d) return d.TryGetValue(name, out var o) ? o : null;
			return TypeDescriptor.GetProperties(item)[name]?.GetValue(item);
		}
	}
}

namespace DevExpress.Utils.Svg
{
	public class SvgImage
	{
		public byte[] Data { get; private set; }
		/// <summary>
		/// Keeps the resource's raw bytes without parsing them, whereas the DevExpress SvgImage
		/// parses the SVG markup into a drawable image.
		/// </summary>
		public static SvgImage FromResources(string name, Assembly assembly)
		{
			using (Stream s = assembly.GetManifestResourceStream(name))
			{
				if (s == null) return null;
				var m = new MemoryStream(); s.CopyTo(m);
				return new SvgImage { Data = m.ToArray() };
			}
		}
	}
}

namespace DevExpress.Utils.Menu
{
	public class DXMenuItemImageOptions
	{
		public Svg.SvgImage SvgImage { get; set; }
	}

	public class DXMenuItem
	{
		public DXMenuItem(string caption, EventHandler click) { Caption = caption; Click = click; }
		public string Caption { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public object Tag { get; set; }
		public DXMenuItemImageOptions ImageOptions { get; } = new DXMenuItemImageOptions();
		public event EventHandler Click;
		internal void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
	}

	public class DXMenuItemCollection : Collection<DXMenuItem>
	{
		/// <summary>Shows the items as a context menu at the given point of the control.</summary>
		internal void Show(Control control, Point p)
		{
			var strip = new ContextMenuStrip();
			foreach (DXMenuItem item in this)
			{
				if (!item.Visible) continue;
				var i = item;
				// The item's SvgImage is never drawn here, unlike a DevExpress menu, which shows
				// the item's image.
				var mi = new ToolStripMenuItem(i.Caption) { Enabled = i.Enabled };
				mi.Click += (s, e) => i.PerformClick();
				strip.Items.Add(mi);
			}
			if (strip.Items.Count > 0) strip.Show(control, p);
		}
	}
}

namespace DevExpress.Data { class DataNamespace { } }
namespace DevExpress.Data.Filtering { class FilteringNamespace { } }
namespace DevExpress.Export { class ExportNamespace { } }
namespace DevExpress.Printing.Native { class PrintingNativeNamespace { } }
namespace DevExpress.XtraPrinting.Native { class XtraPrintingNativeNamespace { } }
namespace DevExpress.XtraCharts.Native { class ChartsNativeNamespace { } }
namespace DevExpress.XtraGrid.Export { class GridExportNamespace { } }
namespace DevExpress.XtraScheduler.Drawing { class SchedulerDrawingNamespace { } }
namespace DevExpress.XtraScheduler.Localization { class SchedulerLocalizationNamespace { } }
namespace DevExpress.XtraScheduler.Storage { class SchedulerStorageNamespace { } }
namespace DevExpress.XtraTreeList.Nodes { class TreeListNodesNamespace { } }
namespace DevExpress.XtraEditors { class EditorsNamespace { } }
