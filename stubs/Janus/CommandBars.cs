// Stands in for the Janus library (Janus.Windows.UI.CommandBars): command manager, rebars and command bars built on
// MenuStrip; a clicked command raises its Click and the bar's and the manager's CommandClick with the command.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI
{
	/// <summary>
	/// A command manager holds the commands that carry text, image, state and sub-commands. Each
	/// bar lists placed commands, which the manager resolves by key; when the manager has no
	/// command of that key, the placed command is used as it is. Adding commands to the manager
	/// hands the manager to each of them. After that, any change to their text, state, visibility
	/// or image rebuilds every bar in the manager's CommandBars, so a bar must be in that
	/// collection to follow such changes. Between BeginInit and EndInit the manager and the bars
	/// skip rebuilding, and EndInit rebuilds once. A bar drops commands hidden on either side,
	/// shows separators as ToolStripSeparators and refills a sub-menu each time it opens.
	/// </summary>
	public enum InheritableBoolean { Default, False, True }
	public enum VisualStyle { Standard, Office2003 }
}

namespace Janus.Windows.UI.CommandBars
{
	using InheritableBoolean = Janus.Windows.UI.InheritableBoolean;
	using VisualStyle = Janus.Windows.UI.VisualStyle;

	public enum CommandType { Command, Separator }
	public enum CommandBarType { ToolBar, MenuBar }
	public enum CommandStyle { Default, Text, Image, TextImage }
	public enum TextAlign { Left, Right }
	public enum View { Default, Text }

	public class CommandEventArgs : EventArgs
	{
		public CommandEventArgs(UICommand command) { Command = command; }
		public UICommand Command { get; private set; }
	}

	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	public class UICommandFormatStyle
	{
		public Color ForeColor { get; set; }
	}

	public class UICommandStateStyles
	{
		public UICommandStateStyles() { DisabledFormatStyle = new UICommandFormatStyle(); }
		public UICommandFormatStyle DisabledFormatStyle { get; private set; }
	}

	public class UIContextMenu
	{
		public string Key { get; set; }
	}

	public class UICommandCollection : IEnumerable<UICommand>
	{
		readonly List<UICommand> list = new List<UICommand>();
		internal event EventHandler Changed;

		public int Count { get { return list.Count; } }
		public UICommand this[int index] { get { return list[index]; } }
		public UICommand this[string key] { get { return list.Find(c => c.Key == key); } }

		public void Add(UICommand command) { AddRange(new[] { command }); }

		public void AddRange(UICommand[] commands)
		{
			list.AddRange(commands);
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		public IEnumerator<UICommand> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	public class UICommandBarCollection : IEnumerable<UICommandBar>
	{
		readonly List<UICommandBar> list = new List<UICommandBar>();
		public int Count { get { return list.Count; } }
		public UICommandBar this[int index] { get { return list[index]; } }
		public void AddRange(UICommandBar[] bars) { list.AddRange(bars); }
		public IEnumerator<UICommandBar> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	/// <summary>
	/// A command. A command placed on a bar or under another command refers by Key to the manager's command of that
	/// key, which holds the text, image, state and sub-commands; a click raises the Click of both.
	/// </summary>
	public class UICommand : Component
	{
		string text;
		bool isEnabled = true;
		InheritableBoolean visible = InheritableBoolean.Default;
		Image image;
		int imageIndex = -1;

		public UICommand() { Commands = new UICommandCollection(); StateStyles = new UICommandStateStyles(); }
		public UICommand(string key) : this() { Key = key; }

		public event CommandEventHandler Click;

		public string Key { get; set; }
		public string Name { get; set; }
		public CommandType CommandType { get; set; }
		public UICommandCollection Commands { get; private set; }
		public UICommandStateStyles StateStyles { get; private set; }
		public string Text { get { return text; } set { text = value; Changed(); } }
		public bool IsEnabled { get { return isEnabled; } set { isEnabled = value; Changed(); } }
		public InheritableBoolean Visible { get { return visible; } set { visible = value; Changed(); } }
		public Image Image { get { return image; } set { image = value; Changed(); } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Changed(); } }

		internal UICommandManager Manager { get; set; }

		void Changed()
		{
			if (Manager != null) Manager.Rebuild();
		}

		internal void RaiseClick(CommandEventArgs e)
		{
			if (Click != null) Click(this, e);
		}
	}

	public class UICommandManager : Component, ISupportInitialize
	{
		bool initializing;

		public UICommandManager() : this(null) { }

		public UICommandManager(IContainer container)
		{
			if (container != null) container.Add(this);
			CommandBars = new UICommandBarCollection();
			Commands = new UICommandCollection();
			Commands.Changed += (s, e) => { foreach (UICommand c in Commands) c.Manager = this; Rebuild(); };
			EditContextMenu = new UIContextMenu();
		}

		public event CommandEventHandler CommandClick;

		public UICommandBarCollection CommandBars { get; private set; }
		public UICommandCollection Commands { get; private set; }
		public UIContextMenu EditContextMenu { get; private set; }
		public InheritableBoolean AllowCustomize { get; set; }
		public ContainerControl ContainerControl { get; set; }
		public Guid Id { get; set; }
		public ImageList ImageList { get; set; }
		public UIRebar TopRebar { get; set; }
		public UIRebar BottomRebar { get; set; }
		public UIRebar LeftRebar { get; set; }
		public UIRebar RightRebar { get; set; }
		public bool UseThemes { get; set; }

		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; Rebuild(); }

		/// <summary>The manager's command that a placed command refers to (itself when the manager has none of its key).</summary>
		internal UICommand Resolve(UICommand placed)
		{
			UICommand command = placed.Key == null ? null : Commands[placed.Key];
			return command ?? placed;
		}

		internal void Rebuild()
		{
			if (initializing) return;
			foreach (UICommandBar bar in CommandBars) bar.Rebuild();
		}

		internal void OnCommandClick(CommandEventArgs e)
		{
			if (CommandClick != null) CommandClick(this, e);
		}
	}

	public class UIRebar : Panel, ISupportInitialize
	{
		public UIRebar() { CommandBars = new UICommandBarCollection(); }

		public UICommandBarCollection CommandBars { get; private set; }
		public UICommandManager CommandManager { get; set; }
		public InheritableBoolean UseThemes { get; set; }
		public VisualStyle VisualStyle { get; set; }

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class UICommandBar : MenuStrip, ISupportInitialize
	{
		bool initializing;

		public UICommandBar()
		{
			Commands = new UICommandCollection();
			Commands.Changed += (s, e) => Rebuild();
		}

		public event CommandEventHandler CommandClick;

		public CommandBarType CommandBarType { get; set; }
		public UICommandManager CommandManager { get; set; }
		public UICommandCollection Commands { get; private set; }
		public CommandStyle CommandsStyle { get; set; }
		public Point FloatingLocation { get; set; }
		public Size FloatingSize { get; set; }
		public string Key { get; set; }
		public int RowIndex { get; set; }
		public InheritableBoolean ShowAddRemoveButton { get; set; }
		public InheritableBoolean ShowCustomizeButton { get; set; }
		public TextAlign TextAlign { get; set; }
		public InheritableBoolean UseThemes { get; set; }
		public View View { get; set; }
		public VisualStyle VisualStyle { get; set; }

		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; Rebuild(); }

		internal void Rebuild()
		{
			if (initializing) return;
			SuspendLayout();
			Items.Clear();
			AddItems(Items, Commands);
			ResumeLayout();
		}

		void AddItems(ToolStripItemCollection target, UICommandCollection placed)
		{
			foreach (UICommand p in placed)
			{
				UICommand command = CommandManager == null ? p : CommandManager.Resolve(p);
				if (p.Visible == InheritableBoolean.False || command.Visible == InheritableBoolean.False) continue;
				if (p.CommandType == CommandType.Separator || command.CommandType == CommandType.Separator)
				{
					target.Add(new ToolStripSeparator());
					continue;
				}
				var item = new ToolStripMenuItem(string.IsNullOrEmpty(p.Text) ? command.Text : p.Text);
				item.Enabled = p.IsEnabled && command.IsEnabled;
				item.Image = command.Image ?? (command.ImageIndex >= 0 && CommandManager != null && CommandManager.ImageList != null && command.ImageIndex < CommandManager.ImageList.Images.Count
					? CommandManager.ImageList.Images[command.ImageIndex] : null);
				if (CommandsStyle == CommandStyle.Text && target == Items) item.DisplayStyle = ToolStripItemDisplayStyle.Text;
				if (command.Commands.Count > 0)
				{
					item.DropDownItems.Add(new ToolStripMenuItem());
					// Sub-commands are read when the menu opens, so commands added at run time show up.
					item.DropDownOpening += (s, e) => { item.DropDownItems.Clear(); AddItems(item.DropDownItems, command.Commands); };
				}
				else item.Click += (s, e) => Execute(p, command);
				target.Add(item);
			}
		}

		void Execute(UICommand placed, UICommand command)
		{
			var e = new CommandEventArgs(command);
			command.RaiseClick(e);
			if (placed != command) placed.RaiseClick(e);
			if (CommandClick != null) CommandClick(this, e);
			if (CommandManager != null) CommandManager.OnCommandClick(e);
		}
	}
}

namespace Janus.Windows.UI.Dock
{
	// Imported by the program's files; no type of it is used.
	internal static class NamespacePlaceholder { }
}

namespace Janus.Windows.UI.Tab
{
	// Imported by the program's files; no type of it is used.
	internal static class NamespacePlaceholder { }
}

namespace Janus.Data
{
	// Imported by the program's files; no type of it is used.
	internal static class NamespacePlaceholder { }
}
