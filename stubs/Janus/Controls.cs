// Stands in for the Janus library: status bar, explorer bar, button, calendar combo and numeric edit box, built on
// the matching WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.UI.StatusBar
{
	/// <summary>
	/// A status bar panel wraps a ToolStripStatusLabel, which AddRange puts on the bar. The panel
	/// looks up its image index in the bar's ImageList only when the index is set, so an image
	/// shows only if the index is set after the panel is added and the list is assigned. The
	/// explorer bar copies its background colour and image mode onto itself at EndInit. The numeric
	/// box parses its text in the current culture and reads text in parentheses as negative. When
	/// parsing fails it returns the last value it parsed or was given, and on validation it
	/// rewrites the text in its format.
	/// </summary>
	public class UIStatusBarPanel
	{
		internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft };
		internal UIStatusBar Owner;
		int imageIndex = -1;

		public string Key { get; set; }
		public string Text { get { return Label.Text; } set { Label.Text = value; } }
		public int Width { get { return Label.Width; } set { Label.AutoSize = false; Label.Width = value; } }
		public Color BorderColor { get; set; }
		public int ProgressBarValue { get; set; }

		public HorizontalAlignment Alignment
		{
			get { return Label.TextAlign == ContentAlignment.MiddleRight ? HorizontalAlignment.Right : Label.TextAlign == ContentAlignment.MiddleCenter ? HorizontalAlignment.Center : HorizontalAlignment.Left; }
			set { Label.TextAlign = value == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : value == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft; }
		}

		public StatusBarPanelAutoSize AutoSize
		{
			get { return Label.Spring ? StatusBarPanelAutoSize.Spring : StatusBarPanelAutoSize.None; }
			set { Label.Spring = value == StatusBarPanelAutoSize.Spring; }
		}

		public int ImageIndex
		{
			get { return imageIndex; }
			set
			{
				imageIndex = value;
				ImageList images = Owner == null ? null : Owner.ImageList;
				Label.Image = images != null && value >= 0 && value < images.Images.Count ? images.Images[value] : null;
			}
		}
	}

	public class UIStatusBarPanelCollection
	{
		readonly System.Collections.Generic.List<UIStatusBarPanel> list = new System.Collections.Generic.List<UIStatusBarPanel>();
		readonly UIStatusBar owner;

		internal UIStatusBarPanelCollection(UIStatusBar owner) { this.owner = owner; }

		public int Count { get { return list.Count; } }
		public UIStatusBarPanel this[int index] { get { return list[index]; } }
		public UIStatusBarPanel this[string key] { get { return list.Find(p => p.Key == key); } }

		public void AddRange(UIStatusBarPanel[] panels)
		{
			foreach (UIStatusBarPanel panel in panels)
			{
				panel.Owner = owner;
				list.Add(panel);
				owner.Items.Add(panel.Label);
			}
		}
	}

	public class UIStatusBar : StatusStrip
	{
		public UIStatusBar() { Panels = new UIStatusBarPanelCollection(this); SizingGrip = false; }

		public UIStatusBarPanelCollection Panels { get; private set; }
		public new ImageList ImageList { get; set; }
		public Color PanelsBorderColor { get; set; }
		public bool UseThemes { get; set; }
	}
}

namespace Janus.Windows.ExplorerBar
{
	public enum ThemedArea { None, All }
	public enum VisualStyle { Standard, VS2005, Seven }
	public enum AlphaMode { None, Item }
	public enum BorderStyle { None, FixedSingle }
	public enum ImageDrawMode { Stretch, Tile }

	public class ExplorerBarFormatStyle
	{
		public Color BackColor { get; set; }
		public Color BackColorGradient { get; set; }
	}

	/// <summary>A panel hosting its controls, painted with the background style.</summary>
	public class ExplorerBar : Panel, ISupportInitialize
	{
		BorderStyle borderStyle = BorderStyle.FixedSingle;

		public ExplorerBar() { BackgroundFormatStyle = new ExplorerBarFormatStyle(); AutoScroll = true; }

		public ExplorerBarFormatStyle BackgroundFormatStyle { get; private set; }
		public AlphaMode BackColorAlphaMode { get; set; }
		public ImageDrawMode BackgroundImageDrawMode { get; set; }
		public Color BlendColor { get; set; }
		public Color FlatBorderColor { get; set; }
		public ThemedArea ThemedAreas { get; set; }
		public VisualStyle VisualStyle { get; set; }

		public new BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; base.BorderStyle = value == BorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		public void BeginInit() { }

		public void EndInit()
		{
			if (!BackgroundFormatStyle.BackColor.IsEmpty) BackColor = BackgroundFormatStyle.BackColor;
			BackgroundImageLayout = BackgroundImageDrawMode == ImageDrawMode.Stretch ? ImageLayout.Stretch : ImageLayout.Tile;
		}
	}
}

namespace Janus.Windows.EditControls
{
	public class UIButton : Button
	{
	}
}

namespace Janus.Windows.CalendarCombo
{
	public class CalendarCombo : DateTimePicker
	{
		public CalendarCombo() { Format = DateTimePickerFormat.Short; }
	}
}

namespace Janus.Windows.GridEX.EditControls
{
	/// <summary>A text box for numbers: Value parses the text and setting it writes the formatted number.</summary>
	public class NumericEditBox : TextBox
	{
		TextAlignment textAlignment;
		object lastValue = 0m;

		public TriState AllowParentheses { get; set; }
		public Size AutoScrollMargin { get; set; }
		public Size AutoScrollMinSize { get; set; }
		public int DecimalDigits { get; set; } = -1;
		public NumericEditFormatMask FormatMask { get; set; }
		public string FormatString { get; set; }
		public NumericEditNullBehavior NullBehavior { get; set; }
		public NumericEditValueType ValueType { get; set; }

		public TextAlignment TextAlignment
		{
			get { return textAlignment; }
			set { textAlignment = value; TextAlign = value == TextAlignment.Far ? HorizontalAlignment.Right : value == TextAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left; }
		}

		[Bindable(true)]
		public object Value
		{
			get
			{
				string text = Text.Trim();
				if (text.Length == 0)
				{
					switch (NullBehavior)
					{
						case NumericEditNullBehavior.Blank_NullValue: return DBNull.Value;
						case NumericEditNullBehavior.EmptyString: return string.Empty;
						case NumericEditNullBehavior.Unchanged: return lastValue;
						default: return ValueType == NumericEditValueType.Int32 ? (object)0 : 0m;
					}
				}
				bool negative = text.StartsWith("(") && text.EndsWith(")");
				decimal number;
				if (!decimal.TryParse(text.Trim('(', ')'), NumberStyles.Any, CultureInfo.CurrentCulture, out number)) return lastValue;
				if (negative) number = -number;
				return lastValue = ValueType == NumericEditValueType.Int32 ? (object)(int)Math.Round(number) : number;
			}
			set
			{
				if (value == null || value is DBNull || (value as string) == string.Empty)
				{
					Text = NullBehavior == NumericEditNullBehavior.ZeroValue ? Format(0m) : string.Empty;
					return;
				}
				lastValue = value;
				Text = Format(Convert.ToDecimal(value, CultureInfo.CurrentCulture));
			}
		}

		string Format(decimal number)
		{
			string format = !string.IsNullOrEmpty(FormatString) ? FormatString : DecimalDigits >= 0 ? "N" + DecimalDigits : FormatMask == NumericEditFormatMask.Currency ? "N2" : "G";
			if (number < 0 && AllowParentheses == TriState.True) return "(" + (-number).ToString(format, CultureInfo.CurrentCulture) + ")";
			return number.ToString(format, CultureInfo.CurrentCulture);
		}

		protected override void OnValidated(EventArgs e)
		{
			object value = Value;
			if (!(value is DBNull) && !(value is string)) Text = Format(Convert.ToDecimal(value, CultureInfo.CurrentCulture));
			base.OnValidated(e);
		}
	}
}
