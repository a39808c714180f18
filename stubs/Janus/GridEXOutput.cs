// Stands in for the Janus library (GridEXPrintDocument, Janus.Windows.GridEX.Export.GridEXExporter): prints the
// grid's visible columns and rows, and writes them as an Excel XML spreadsheet.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Xml;

namespace Janus.Windows.GridEX
{
	/// <summary>
	/// Prints the visible columns that are not selectors, one bold caption line and then each row's
	/// cell text. Column widths shrink to fit the page margins, and the remaining rows carry on to
	/// further pages, counting from a row index that is reset when printing begins. The exporter
	/// writes the same columns as a SpreadsheetML workbook, with a caption row and then typed
	/// cells.
	/// </summary>
	public class GridEXPrintDocument : PrintDocument
	{
		int nextRow;

		public GridEX GridEX { get; set; }
		public FitColumnsMode FitColumns { get; set; }

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			nextRow = 0;
			base.OnBeginPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			if (GridEX == null) return;
			List<GridEXColumn> columns = VisibleColumns(GridEX);
			GridEXRow[] rows = GridEX.GetRows();
			Rectangle area = e.MarginBounds;
			float total = 0;
			columns.ForEach(c => total += c.Width);
			float scale = total > area.Width ? area.Width / total : 1f;
			using (var font = new Font(GridEX.Font.FontFamily, GridEX.Font.Size))
			using (var bold = new Font(font, FontStyle.Bold))
			{
				float lineHeight = font.GetHeight(e.Graphics) + 4;
				float y = area.Top;
				DrawLine(e.Graphics, bold, columns, c => c.Caption, area.Left, y, scale);
				y += lineHeight;
				e.Graphics.DrawLine(Pens.Black, area.Left, y - 2, area.Right, y - 2);
				while (nextRow < rows.Length && y + lineHeight <= area.Bottom)
				{
					GridEXRow row = rows[nextRow++];
					DrawLine(e.Graphics, font, columns, c => row.Cells[c.Key].Text, area.Left, y, scale);
					y += lineHeight;
				}
			}
			e.HasMorePages = nextRow < rows.Length;
		}

		static void DrawLine(Graphics g, Font font, List<GridEXColumn> columns, Func<GridEXColumn, string> text, float x, float y, float scale)
		{
			foreach (GridEXColumn c in columns)
			{
				float width = c.Width * scale;
				g.DrawString(text(c), font, Brushes.Black, new RectangleF(x, y, width - 2, font.GetHeight(g) + 2), StringFormat.GenericTypographic);
				x += width;
			}
		}

		internal static List<GridEXColumn> VisibleColumns(GridEX grid)
		{
			var columns = new List<GridEXColumn>();
			foreach (GridEXColumn c in grid.RootTable.Columns)
				if (c.Visible && !c.ActAsSelector) columns.Add(c);
			return columns;
		}
	}
}

namespace Janus.Windows.GridEX.Export
{
	public class GridEXExporter
	{
		public GridEX GridEX { get; set; }

		/// <summary>Writes the visible columns and the rows as an Excel XML (SpreadsheetML) workbook.</summary>
		public void Export(Stream stream)
		{
			const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
			List<GridEXColumn> columns = GridEXPrintDocument.VisibleColumns(GridEX);
			var settings = new XmlWriterSettings { Indent = true, CloseOutput = false };
			using (XmlWriter w = XmlWriter.Create(stream, settings))
			{
				w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				w.WriteStartElement("Workbook", ss);
				w.WriteAttributeString("xmlns", "ss", null, ss);
				w.WriteStartElement("Worksheet", ss);
				w.WriteAttributeString("Name", ss, "Sheet1");
				w.WriteStartElement("Table", ss);
				WriteRow(w, ss, columns, c => c.Caption);
				foreach (GridEXRow row in GridEX.GetRows()) WriteRow(w, ss, columns, c => row.Cells[c.Key].Value);
				w.WriteEndElement();
				w.WriteEndElement();
				w.WriteEndElement();
			}
		}

		static void WriteRow(XmlWriter w, string ss, List<GridEXColumn> columns, Func<GridEXColumn, object> valueOf)
		{
			w.WriteStartElement("Row", ss);
			foreach (GridEXColumn c in columns)
			{
				object value = valueOf(c);
				bool number = value is int || value is long || value is short || value is decimal || value is double || value is float;
				w.WriteStartElement("Cell", ss);
				w.WriteStartElement("Data", ss);
				w.WriteAttributeString("Type", ss, number ? "Number" : value is DateTime ? "DateTime" : "String");
				w.WriteString(value == null || value is DBNull ? string.Empty : value is DateTime ? ((DateTime)value).ToString("s")
					: Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
				w.WriteEndElement();
				w.WriteEndElement();
			}
			w.WriteEndElement();
		}
	}
}
