// Stands in for DevExpress.XtraScheduler: appointment/resource storage bound to data, and a calendar control that shows and edits it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler.Internal.Implementations;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler
{
	public enum SchedulerViewType { Day, Week, Month, Timeline, WorkWeek, FullWeek, Gantt, Agenda }
	public enum SchedulerGroupType { None, Date, Resource }
	public enum UsedAppointmentType { None, Recurring, NonRecurring, All, Custom }
	public enum AppointmentTimeVisibility { Auto, Always, Never }
	public enum AppointmentTimeDisplayType { Auto, Clock, Text }
	public enum FieldValueType { Object, String, Integer, Decimal, DateTime, Boolean }
	public enum ResourcesKind { All, Visible, OnScreen, Custom }
	public enum SchedulerViewStatusDisplayType { Never, Time, Bounds }
	public enum SchedulerMenuItemId { DefaultMenu, AppointmentMenu, NewAppointment, NewAllDayEvent, NewRecurringAppointment, SwitchViewMenu, OpenAppointment, DeleteAppointment, LabelSubMenu, StatusSubMenu }

	public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);
	public delegate void PersistentObjectCancelEventHandler(object sender, PersistentObjectCancelEventArgs e);
	public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);
	public delegate void AppointmentOperationEventHandler(object sender, AppointmentOperationEventArgs e);
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

	public class PersistentObject { }
	public class PersistentObjectCollection : Collection<PersistentObject> { }
	public class PersistentObjectsEventArgs : EventArgs
	{
		public PersistentObjectCollection Objects { get; } = new PersistentObjectCollection();
	}
	public class PersistentObjectCancelEventArgs : CancelEventArgs
	{
		public PersistentObjectCancelEventArgs(PersistentObject o) { Object = o; }
		public PersistentObject Object { get; }
	}

	public class Appointment : PersistentObject
	{
		public object Id { get; set; }
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
		public object ResourceId { get; set; }
		public string Subject { get; set; } = "";
		public string Description { get; set; } = "";
		public object LabelKey { get; set; }
	}

	public class AppointmentBaseCollection : List<Appointment> { }

	public interface IAppointmentLabel { object Id { get; } string DisplayName { get; } Color Color { get; } }
	public class AppointmentLabel : IAppointmentLabel
	{
		public object Id { get; set; }
		public string DisplayName { get; set; }
		public string MenuCaption { get; set; }
		public Color Color { get; set; }
	}
	public class AppointmentLabelCollection : Collection<IAppointmentLabel>
	{
		public void Add(object id, string displayName, string menuCaption, Color color)
		{
			Add(new AppointmentLabel { Id = id, DisplayName = displayName, MenuCaption = menuCaption, Color = color });
		}
		internal Color ColorOf(object id) { return this.FirstOrDefault(l => Equals(l.Id?.ToString(), id?.ToString()))?.Color ?? Color.LightSteelBlue; }
	}

	public class AppointmentMappingInfo
	{
		public string AppointmentId { get; set; }
		public string Start { get; set; }
		public string End { get; set; }
		public string Subject { get; set; }
		public string Description { get; set; }
		public string Label { get; set; }
		public string ResourceId { get; set; }
	}

	static class Rows
	{
		/// <summary>The items of a data source: the rows of a table (the first one of a data set) or a list.</summary>
		public static IEnumerable<object> Of(object source)
		{
			if (source is DataSet ds) source = ds.Tables.Count > 0 ? ds.Tables[0] : null;
			if (source is DataTable t) return t.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted);
			if (source is IListSource ls) source = ls.GetList();
			return source is IEnumerable e ? e.Cast<object>() : Enumerable.Empty<object>();
		}
		public static object Value(object item, string member)
		{
			object v = Members.Get(item, member);
			return v == DBNull.Value ? null : v;
		}
	}

	public class AppointmentDataStorage
	{
		object dataSource;
		List<Appointment> items;
		internal event EventHandler Changed;
		public AppointmentMappingInfo Mappings { get; } = new AppointmentMappingInfo();
		public object DataSource { get { return dataSource; } set { dataSource = value; items = null; Changed?.Invoke(this, EventArgs.Empty); } }

		internal List<Appointment> Items
		{
			get
			{
				// Items are read once and cached until DataSource is set again, so rows added to
				// or changed in the bound table later do not show; DevExpress storage follows the
				// data source's change notifications.
				if (items != null) return items;
				items = new List<Appointment>();
				foreach (object row in Rows.Of(dataSource))
				{
					object start = Rows.Value(row, Mappings.Start), end = Rows.Value(row, Mappings.End);
					if (start == null) continue;
					items.Add(new AppointmentItem
					{
						Id = Rows.Value(row, Mappings.AppointmentId),
						Start = Convert.ToDateTime(start),
						End = end == null ? Convert.ToDateTime(start).AddDays(1) : Convert.ToDateTime(end),
						Subject = Convert.ToString(Rows.Value(row, Mappings.Subject)),
						Description = string.IsNullOrEmpty(Mappings.Description) ? "" : Convert.ToString(Rows.Value(row, Mappings.Description)),
						LabelKey = Rows.Value(row, Mappings.Label),
						ResourceId = string.IsNullOrEmpty(Mappings.ResourceId) ? null : Rows.Value(row, Mappings.ResourceId)
					});
				}
				return items;
			}
		}
	}

	public class AppointmentDependencyDataStorage { public bool AutoReload { get; set; } = true; }

	public class Resource
	{
		public object Id { get; set; }
		public string Caption { get; set; } = "";
		public Color Color { get; set; }
		internal object Source;
	}

	public class ResourceMappingInfo
	{
		public string Id { get; set; }
		public string Caption { get; set; }
		public string Color { get; set; }
	}

	public class ResourceCustomFieldMapping
	{
		public ResourceCustomFieldMapping(string name, string member, FieldValueType valueType) { Name = name; Member = member; ValueType = valueType; }
		public string Name { get; }
		public string Member { get; }
		public FieldValueType ValueType { get; }
	}
	public class ResourceCustomFieldMappingCollection : Collection<ResourceCustomFieldMapping> { }

	public class ResourceDataStorage
	{
		object dataSource;
		internal event EventHandler Changed;
		public ResourceMappingInfo Mappings { get; } = new ResourceMappingInfo();
		public ResourceCustomFieldMappingCollection CustomFieldMappings { get; } = new ResourceCustomFieldMappingCollection();
		public object DataSource { get { return dataSource; } set { dataSource = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public void Clear() { DataSource = null; }

		internal List<Resource> Items
		{
			get
			{
				return Rows.Of(dataSource).Select(r => new Resource
				{
					Id = Rows.Value(r, Mappings.Id),
					Caption = Convert.ToString(Rows.Value(r, Mappings.Caption)),
					Color = Rows.Value(r, Mappings.Color) is Color c ? c : Color.Empty,
					Source = r
				}).ToList();
			}
		}

		/// <summary>A resource's value by field: Id, Caption, a custom field name, or a member of the bound item.</summary>
		internal object ValueOf(Resource r, string field)
		{
			if (field == "Id") return r.Id;
			if (field == "Caption") return r.Caption;
			var map = CustomFieldMappings.FirstOrDefault(m => m.Name == field);
			return Rows.Value(r.Source, map != null ? map.Member : field);
		}
	}

	public class SchedulerDataStorage : Component, ISupportInitialize
	{
		public SchedulerDataStorage() { }
		public SchedulerDataStorage(IContainer container) { container?.Add(this); }
		public AppointmentDataStorage Appointments { get; } = new AppointmentDataStorage();
		public ResourceDataStorage Resources { get; } = new ResourceDataStorage();
		public AppointmentDependencyDataStorage AppointmentDependencies { get; } = new AppointmentDependencyDataStorage();
		public AppointmentLabelCollection Labels { get; } = new AppointmentLabelCollection();
		public event PersistentObjectCancelEventHandler AppointmentChanging;
		public event PersistentObjectsEventHandler AppointmentsChanged;
		public void BeginInit() { }
		public void EndInit() { }

		internal bool OnChanging(Appointment a)
		{
			var e = new PersistentObjectCancelEventArgs(a);
			AppointmentChanging?.Invoke(this, e);
			return !e.Cancel;
		}
		internal void OnChanged(Appointment a)
		{
			var e = new PersistentObjectsEventArgs();
			e.Objects.Add(a);
			AppointmentsChanged?.Invoke(this, e);
		}
	}

	public class TimeInterval
	{
		public TimeInterval(DateTime start, DateTime end) { Start = start; End = end; }
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
	}

	public class AppointmentFormEventArgs : EventArgs
	{
		public AppointmentFormEventArgs(Appointment a) { Appointment = a; }
		public Appointment Appointment { get; }
		public bool Handled { get; set; }
	}
	public class AppointmentOperationEventArgs : EventArgs
	{
		public AppointmentOperationEventArgs(Appointment a) { Appointment = a; }
		public Appointment Appointment { get; }
		public bool Allow { get; set; } = true;
	}
	public class PopupMenuShowingEventArgs : EventArgs
	{
		public PopupMenuShowingEventArgs(SchedulerPopupMenu menu) { Menu = menu; }
		public SchedulerPopupMenu Menu { get; }
	}

	public class SchedulerMenuItem : DXMenuItem
	{
		public SchedulerMenuItem(string caption, EventHandler click) : base(caption, click) { }
		public SchedulerMenuItemId Id { get; set; }
	}

	public class SchedulerPopupMenu : SchedulerMenuItem
	{
		public SchedulerPopupMenu(SchedulerMenuItemId id) : base("", null) { Id = id; }
		public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
		public SchedulerMenuItem GetMenuItemById(SchedulerMenuItemId id) { return Items.OfType<SchedulerMenuItem>().FirstOrDefault(i => i.Id == id); }
		public SchedulerPopupMenu GetPopupMenuById(SchedulerMenuItemId id) { return GetMenuItemById(id) as SchedulerPopupMenu; }
		public void RemoveMenuItem(SchedulerMenuItemId id) { var i = GetMenuItemById(id); if (i != null) Items.Remove(i); }
	}

	public class SchedulerOptionsCustomization
	{
		public UsedAppointmentType AllowAppointmentDrag { get; set; } = UsedAppointmentType.All;
		public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; } = UsedAppointmentType.All;
		public UsedAppointmentType AllowAppointmentResize { get; set; } = UsedAppointmentType.All;
	}

	public class SchedulerOptionsPrint
	{
		public PrintPreviewFormKind PrintPreviewFormKind { get; set; }
		public SchedulerPrintStyleKind PrintStyle { get; set; }
	}

	public class SchedulerPrintStyleCollection : Collection<SchedulerPrintStyle> { }

	public class TimeRuler { }
	public class TimeRulerCollection : Collection<TimeRuler> { }

	public class TimeScale
	{
		public TimeScale(string name, TimeSpan span, bool enabled) { Name = name; Span = span; Enabled = enabled; }
		public string Name { get; }
		public TimeSpan Span { get; }
		public bool Enabled { get; set; }
	}
	public class TimeScaleCollection : Collection<TimeScale> { }

	public class AppointmentDisplayOptions
	{
		public AppointmentTimeVisibility StartTimeVisibility { get; set; }
		public AppointmentTimeVisibility EndTimeVisibility { get; set; }
	}
	public class MonthViewAppointmentDisplayOptions : AppointmentDisplayOptions { }
	public class TimelineViewAppointmentDisplayOptions : AppointmentDisplayOptions
	{
		public AppointmentTimeDisplayType TimeDisplayType { get; set; }
	}

	public class SchedulerViewBase { public bool Enabled { get; set; } = true; }
	public class DayView : SchedulerViewBase { public TimeRulerCollection TimeRulers { get; } = new TimeRulerCollection(); }
	public class WorkWeekView : DayView { }
	public class FullWeekView : DayView { }
	public class WeekView : SchedulerViewBase { }
	public class GanttView : SchedulerViewBase { }
	public class AgendaView : SchedulerViewBase { }
	public class MonthView : SchedulerViewBase
	{
		public int WeekCount { get; set; } = 5;
		public MonthViewAppointmentDisplayOptions AppointmentDisplayOptions { get; } = new MonthViewAppointmentDisplayOptions();
	}
	public class TimelineView : SchedulerViewBase
	{
		public TimelineView()
		{
			foreach (var s in new[] { ("Year", 365.0), ("Quarter", 91.0), ("Month", 30.0), ("Week", 7.0), ("Day", 1.0), ("Hour", 1 / 24.0), ("15 Minutes", 1 / 96.0) })
				Scales.Add(new TimeScale(s.Item1, TimeSpan.FromDays(s.Item2), s.Item1 == "Week" || s.Item1 == "Day"));
		}
		public TimeScaleCollection Scales { get; } = new TimeScaleCollection();
		public TimelineViewAppointmentDisplayOptions AppointmentDisplayOptions { get; } = new TimelineViewAppointmentDisplayOptions();
		public int ResourcesPerPage { get; set; }
		public SchedulerViewStatusDisplayType StatusDisplayType { get; set; }
		/// <summary>The finest enabled scale, whose span is one column of the timeline.</summary>
		public TimeScale GetBaseTimeScale() { return Scales.LastOrDefault(s => s.Enabled) ?? Scales[4]; }
	}

	public class SchedulerViewRepository
	{
		public DayView DayView { get; } = new DayView();
		public WorkWeekView WorkWeekView { get; } = new WorkWeekView();
		public FullWeekView FullWeekView { get; } = new FullWeekView();
		public WeekView WeekView { get; } = new WeekView();
		public MonthView MonthView { get; } = new MonthView();
		public TimelineView TimelineView { get; } = new TimelineView();
		public GanttView GanttView { get; } = new GanttView();
		public AgendaView AgendaView { get; } = new AgendaView();
	}

	/// <summary>
	/// Draws the days (day, week, month) or the resources over time (timeline) with their appointments.
	/// A click selects a cell or an appointment, dragging moves an appointment, a double click asks for
	/// the appointment form and a right click shows the popup menu.
	/// </summary>
	public class SchedulerControl : Control, ISupportInitialize
	{
		SchedulerDataStorage storage;
		SchedulerViewType viewType = SchedulerViewType.Day;
		DateTime start = DateTime.Today;
		SchedulerPrintStyle activePrintStyle;
		readonly List<(Rectangle rect, DateTime from, DateTime to, Resource res)> cells = new List<(Rectangle, DateTime, DateTime, Resource)>();
		readonly List<(Rectangle rect, Appointment apt)> bars = new List<(Rectangle, Appointment)>();
		(DateTime from, DateTime to, Resource res)? downCell;
		Appointment dragged;
		internal event EventHandler ResourcesChanged;

		public SchedulerControl()
		{
			DoubleBuffered = true;
			SelectedInterval = new TimeInterval(DateTime.Today, DateTime.Today.AddDays(1));
		}

		public SchedulerDataStorage DataStorage
		{
			get { return storage; }
			set
			{
				storage = value;
				if (storage == null) return;
				storage.Appointments.Changed += (s, e) => Invalidate();
				storage.Resources.Changed += (s, e) => { SelectedResource = Resources.FirstOrDefault(); ResourcesChanged?.Invoke(this, e); Invalidate(); };
			}
		}
		public SchedulerViewType ActiveViewType { get { return viewType; } set { viewType = value; Start = start; } }
		public DateTime Start
		{
			get { return start; }
			set { start = viewType == SchedulerViewType.Month || viewType == SchedulerViewType.Week ? value.Date.AddDays(-(((int)value.DayOfWeek + 6) % 7)) : value.Date; Invalidate(); }
		}
		/// <summary>
		/// Only Resource grouping in the timeline has an effect here; day, week and month views
		/// ignore it, whereas DevExpress groups those views by date or resource too.
		/// </summary>
		public SchedulerGroupType GroupType { get; set; }
		public SchedulerViewRepository Views { get; } = new SchedulerViewRepository();
		public TimelineView TimelineView => Views.TimelineView;
		public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
		public SchedulerOptionsPrint OptionsPrint { get; } = new SchedulerOptionsPrint();
		public SchedulerPrintStyleCollection PrintStyles { get; } = new SchedulerPrintStyleCollection();
		/// <summary>The style set, else the one that matches the print style kind chosen, else a monthly one.</summary>
		public SchedulerPrintStyle ActivePrintStyle
		{
			get
			{
				// The style chosen here never reaches the printing link, which prints a picture of
				// the control as shown; DevExpress prints according to the active print style.
				return activePrintStyle ?? PrintStyles.FirstOrDefault(p => p.Kind == OptionsPrint.PrintStyle && p is MonthlyPrintStyle)
					?? PrintStyles.OfType<MonthlyPrintStyle>().FirstOrDefault() ?? PrintStyles.FirstOrDefault();
			}
			set { activePrintStyle = value; }
		}
		public TimeInterval SelectedInterval { get; private set; }
		/// <summary>The view on screen; this control draws its views itself.</summary>
		public SchedulerControl ActiveView => this;
		/// <summary>From the first day or column on screen to the end of the last.</summary>
		public TimeInterval GetVisibleIntervals()
		{
			// Gives one interval spanning all laid-out cells, where DevExpress returns a
			// collection of intervals.
			using (Graphics g = CreateGraphics()) Layout(g);
			return new TimeInterval(cells.Min(c => c.from), cells.Max(c => c.to));
		}
		public Resource SelectedResource { get; internal set; }
		public AppointmentBaseCollection SelectedAppointments { get; } = new AppointmentBaseCollection();

		public event AppointmentOperationEventHandler AllowAppointmentDrag;
		/// <summary>
		/// Never raised, and AllowAppointmentResize in the options is never read: this control has
		/// no resizing at all, unlike DevExpress, which lets appointment edges be dragged.
		/// </summary>
		public event AppointmentOperationEventHandler AllowAppointmentResize;
		public event AppointmentFormEventHandler EditAppointmentFormShowing;
		public event PopupMenuShowingEventHandler PopupMenuShowing;
		public event EventHandler SelectionChanged;

		public void BeginInit() { }
		public void EndInit() { }
		public void GoToToday() { GoToDate(DateTime.Today); }
		public void GoToDate(DateTime date)
		{
			Start = date;
			SelectedInterval = new TimeInterval(date.Date, date.Date.AddDays(1));
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		List<Resource> Resources => storage?.Resources.Items ?? new List<Resource>();
		List<Appointment> Appointments => storage?.Appointments.Items ?? new List<Appointment>();

		void Layout(Graphics g)
		{
			cells.Clear(); bars.Clear();
			Rectangle area = ClientRectangle;
			if (viewType == SchedulerViewType.Timeline)
			{
				TimeSpan span = TimelineView.GetBaseTimeScale().Span;
				const int captionWidth = 130, colWidth = 70, header = 22;
				int cols = Math.Max(1, (area.Width - captionWidth) / colWidth);
				var resources = Resources;
				if (GroupType != SchedulerGroupType.Resource || resources.Count == 0) resources = new List<Resource> { null };
				int perPage = TimelineView.ResourcesPerPage > 0 ? TimelineView.ResourcesPerPage : resources.Count;
				int rowHeight = Math.Max(24, (area.Height - header) / Math.Max(1, Math.Min(perPage, resources.Count)));
				for (int r = 0; r < resources.Count; r++)
					for (int c = 0; c < cols; c++)
						cells.Add((new Rectangle(captionWidth + c * colWidth, header + r * rowHeight, colWidth, rowHeight), start + TimeSpan.FromTicks(span.Ticks * c), start + TimeSpan.FromTicks(span.Ticks * (c + 1)), resources[r]));
			}
			else
			{
				// Only Day gets one column; every other view except the timeline, work week
				// included, shows seven whole days from Start. DevExpress shows working days only
				// in the work week, and its day views show time slots.
				int cols = viewType == SchedulerViewType.Day ? 1 : 7;
				int rows = viewType == SchedulerViewType.Month ? Math.Max(1, Views.MonthView.WeekCount) : 1;
				int w = area.Width / cols, h = (area.Height - 20) / rows;
				for (int i = 0; i < cols * rows; i++)
					cells.Add((new Rectangle((i % cols) * w, 20 + (i / cols) * h, w, h), start.AddDays(i), start.AddDays(i + 1), SelectedResource));
			}
			var lineHeight = Font.Height + 4;
			foreach (var cell in cells)
			{
				int n = 0;
				foreach (var a in Appointments.Where(a => a.Start < cell.to && a.End > cell.from && (cell.res == null || viewType != SchedulerViewType.Timeline || Equals(a.ResourceId?.ToString(), cell.res.Id?.ToString()))))
				{
					var r = new Rectangle(cell.rect.X + 2, cell.rect.Y + (viewType == SchedulerViewType.Timeline ? 2 : 18) + n++ * lineHeight, cell.rect.Width - 4, lineHeight - 2);
					if (r.Bottom <= cell.rect.Bottom) bars.Add((r, a));
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(Color.White);
			Layout(g);
			using (var grid = new Pen(Color.Gainsboro))
			{
				foreach (var cell in cells)
				{
					bool selected = SelectedInterval != null && cell.from >= SelectedInterval.Start && cell.to <= SelectedInterval.End && (viewType != SchedulerViewType.Timeline || cell.res == SelectedResource || Equals(cell.res?.Id, SelectedResource?.Id));
					if (selected) g.FillRectangle(Brushes.LightBlue, cell.rect);
					g.DrawRectangle(grid, cell.rect);
					if (viewType != SchedulerViewType.Timeline) g.DrawString(cell.from.ToString(cell.from.Day == 1 || cell == cells[0] ? "d MMM" : "%d"), Font, Brushes.Gray, cell.rect.X + 2, cell.rect.Y + 2);
				}
			}
			if (viewType == SchedulerViewType.Timeline)
			{
				foreach (var row in cells.GroupBy(c => c.rect.Y)) { var first = row.First(); g.DrawString(first.res?.Caption ?? "", Font, Brushes.Black, new RectangleF(2, first.rect.Y + 2, 126, first.rect.Height - 2)); }
				foreach (var col in cells.GroupBy(c => c.rect.X)) g.DrawString(col.First().from.ToString(TimelineView.GetBaseTimeScale().Span.TotalDays < 1 ? "HH:mm" : "d MMM"), Font, Brushes.Black, col.Key + 2, 2);
			}
			else for (int i = 0; i < Math.Min(7, cells.Count); i++) g.DrawString(cells[i].from.ToString("ddd"), Font, Brushes.Black, cells[i].rect.X + 2, 2);
			foreach (var bar in bars)
			{
				using (var b = new SolidBrush(storage?.Labels.ColorOf(bar.apt.LabelKey) ?? Color.LightSteelBlue)) g.FillRectangle(b, bar.rect);
				g.DrawRectangle(SelectedAppointments.Contains(bar.apt) ? Pens.Black : Pens.DarkGray, bar.rect);
				g.DrawString(bar.apt.Subject, Font, Brushes.Black, bar.rect);
			}
		}

		Appointment AppointmentAt(Point p) { return bars.FirstOrDefault(b => b.rect.Contains(p)).apt; }
		(DateTime from, DateTime to, Resource res)? CellAt(Point p)
		{
			foreach (var c in cells) if (c.rect.Contains(p)) return (c.from, c.to, c.res);
			return null;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			Appointment apt = AppointmentAt(e.Location);
			downCell = CellAt(e.Location);
			dragged = e.Button == MouseButtons.Left ? apt : null;
			SelectedAppointments.Clear();
			if (apt != null) SelectedAppointments.Add(apt);
			if (downCell != null && (apt == null || e.Button == MouseButtons.Left))
			{
				SelectedInterval = new TimeInterval(downCell.Value.from, downCell.Value.to);
				if (downCell.Value.res != null) SelectedResource = downCell.Value.res;
			}
			SelectionChanged?.Invoke(this, EventArgs.Empty);
			Invalidate();
			if (e.Button == MouseButtons.Right) ShowMenu(apt, e.Location);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			var cell = CellAt(e.Location);
			if (e.Button != MouseButtons.Left || dragged != null || cell == null || downCell == null) return;
			DateTime from = cell.Value.from < downCell.Value.from ? cell.Value.from : downCell.Value.from;
			DateTime to = cell.Value.to > downCell.Value.to ? cell.Value.to : downCell.Value.to;
			if (from != SelectedInterval.Start || to != SelectedInterval.End) { SelectedInterval = new TimeInterval(from, to); SelectionChanged?.Invoke(this, EventArgs.Empty); Invalidate(); }
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			var cell = CellAt(e.Location);
			Appointment apt = dragged;
			dragged = null;
			if (apt == null || cell == null || downCell == null || OptionsCustomization.AllowAppointmentDrag == UsedAppointmentType.None) return;
			TimeSpan shift = cell.Value.from - downCell.Value.from;
			bool otherResource = cell.Value.res != null && downCell.Value.res != null && !Equals(cell.Value.res.Id, downCell.Value.res.Id) && viewType == SchedulerViewType.Timeline;
			if (otherResource && OptionsCustomization.AllowAppointmentDragBetweenResources == UsedAppointmentType.None) otherResource = false;
			if (shift == TimeSpan.Zero && !otherResource) return;
			var args = new AppointmentOperationEventArgs(apt);
			AllowAppointmentDrag?.Invoke(this, args);
			if (!args.Allow || !storage.OnChanging(apt)) return;
			// Only the Appointment object moves; the mapped start, end and resource fields of the
			// bound row are not written back, as DevExpress storage does.
			apt.Start += shift; apt.End += shift;
			if (otherResource) apt.ResourceId = cell.Value.res.Id;
			storage.OnChanged(apt);
			Invalidate();
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			Appointment apt = AppointmentAt(e.Location) ?? new AppointmentItem { Start = SelectedInterval.Start, End = SelectedInterval.End, ResourceId = SelectedResource?.Id };
			ShowForm(apt);
		}

		/// <summary>
		/// Handled is never read, so no form appears unless a handler shows one; DevExpress opens
		/// its own appointment form when Handled stays false.
		/// </summary>
		void ShowForm(Appointment apt) { EditAppointmentFormShowing?.Invoke(this, new AppointmentFormEventArgs(apt)); Invalidate(); }

		void ShowMenu(Appointment apt, Point p)
		{
			SchedulerPopupMenu menu;
			if (apt == null)
			{
				menu = new SchedulerPopupMenu(SchedulerMenuItemId.DefaultMenu);
				// All three "New" items open the same form for the selected interval with no
				// all-day or recurrence settings, which DevExpress would set for the second and
				// third.
				menu.Items.Add(new SchedulerMenuItem("New Appointment", (s, e) => OnMouseDoubleClick(new MouseEventArgs(MouseButtons.None, 2, -1, -1, 0))) { Id = SchedulerMenuItemId.NewAppointment });
				menu.Items.Add(new SchedulerMenuItem("New All Day Event", (s, e) => OnMouseDoubleClick(new MouseEventArgs(MouseButtons.None, 2, -1, -1, 0))) { Id = SchedulerMenuItemId.NewAllDayEvent });
				menu.Items.Add(new SchedulerMenuItem("New Recurring Appointment", (s, e) => OnMouseDoubleClick(new MouseEventArgs(MouseButtons.None, 2, -1, -1, 0))) { Id = SchedulerMenuItemId.NewRecurringAppointment });
				// These submenus stay empty and disabled here, whereas DevExpress fills them with
				// the views, labels and statuses to choose from.
				menu.Items.Add(new SchedulerPopupMenu(SchedulerMenuItemId.SwitchViewMenu) { Caption = "Change View To", Enabled = false });
			}
			else
			{
				menu = new SchedulerPopupMenu(SchedulerMenuItemId.AppointmentMenu);
				menu.Items.Add(new SchedulerMenuItem("Open", (s, e) => ShowForm(apt)) { Id = SchedulerMenuItemId.OpenAppointment });
				// Removes the appointment from the cached list only: the bound row stays, so it
				// comes back once DataSource is set again, and AppointmentsChanged is not raised;
				// DevExpress deletes the row from the data source.
				menu.Items.Add(new SchedulerMenuItem("Delete", (s, e) => { if (storage.OnChanging(apt)) { Appointments.Remove(apt); Invalidate(); } }) { Id = SchedulerMenuItemId.DeleteAppointment });
				menu.Items.Add(new SchedulerPopupMenu(SchedulerMenuItemId.LabelSubMenu) { Caption = "Label As", Enabled = false });
				menu.Items.Add(new SchedulerPopupMenu(SchedulerMenuItemId.StatusSubMenu) { Caption = "Show Time As", Enabled = false });
			}
			PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(menu));
			if (menu.Visible) menu.Items.Show(this, p);
		}

		/// <summary>Draws the control as it stands onto a page (used by the printing link).</summary>
		internal Bitmap Snapshot()
		{
			var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
			using (var g = Graphics.FromImage(bmp)) OnPaint(new PaintEventArgs(g, new Rectangle(Point.Empty, bmp.Size)));
			return bmp;
		}
	}
}

namespace DevExpress.XtraScheduler.Internal.Implementations
{
	public class AppointmentItem : Appointment { }
}

namespace DevExpress.XtraScheduler.Printing
{
	public enum PrintPreviewFormKind { Standard, RibbonForm }
	public enum PrintStyleSectionKind { DailyCalendar, WeeklyCalendar, MonthlyCalendar }
	public enum SchedulerPrintStyleKind { Default, Daily, Weekly, Monthly, TriFold, CalendarDetails, Memo }

	public class PrintStyleResourceOptions
	{
		public ResourcesKind ResourcesKind { get; set; }
		public SchedulerGroupType GroupType { get; set; }
		public bool PrintAllResourcesOnOnePage { get; set; } = true;
		public int ResourcesPerPage { get; set; }
	}

	public abstract class SchedulerPrintStyle
	{
		internal abstract SchedulerPrintStyleKind Kind { get; }
		public Font AppointmentFont { get; set; }
		public Font HeadingsFont { get; set; }
		public System.Drawing.Printing.PageSettings PageSettings { get; } = new System.Drawing.Printing.PageSettings();
		public PrintStyleResourceOptions ResourceOptions { get; } = new PrintStyleResourceOptions();
	}
	public class DailyPrintStyle : SchedulerPrintStyle { internal override SchedulerPrintStyleKind Kind => SchedulerPrintStyleKind.Daily; }
	public class WeeklyPrintStyle : SchedulerPrintStyle { internal override SchedulerPrintStyleKind Kind => SchedulerPrintStyleKind.Weekly; }
	public class CalendarDetailsPrintStyle : SchedulerPrintStyle { internal override SchedulerPrintStyleKind Kind => SchedulerPrintStyleKind.CalendarDetails; }
	public class MemoPrintStyle : SchedulerPrintStyle { internal override SchedulerPrintStyleKind Kind => SchedulerPrintStyleKind.Memo; }
	public class MonthlyPrintStyle : SchedulerPrintStyle
	{
		internal override SchedulerPrintStyleKind Kind => SchedulerPrintStyleKind.Monthly;
		public bool CalendarHeaderVisible { get; set; } = true;
		public bool CompressWeekend { get; set; } = true;
		public DateTime StartRangeDate { get; set; }
		public DateTime EndRangeDate { get; set; }
	}
	public class TriFoldPrintStyle : SchedulerPrintStyle
	{
		internal override SchedulerPrintStyleKind Kind => SchedulerPrintStyleKind.TriFold;
		public PrintStyleSectionKind LeftSection { get; set; }
		public PrintStyleSectionKind MiddleSection { get; set; }
	}
}
