// Stands in for CrystalDecisions.CrystalReports.Engine: a report document that loads a layout file, takes data, parameters and logon, and exports or prints what it was given.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class PrintOptions { public string PrinterName { get; set; } = ""; }

	public class Subreports
	{
		readonly Dictionary<string, ReportDocument> items = new Dictionary<string, ReportDocument>();
		public ReportDocument this[string name]
		{
			get { if (!items.TryGetValue(name, out var r)) items[name] = r = new ReportDocument { FileName = name }; return r; }
		}
		internal IEnumerable<ReportDocument> All => items.Values;
	}

	public class ReportDocument : IDisposable
	{
		object dataSource;
		readonly SortedDictionary<int, ParameterValue> parameters = new SortedDictionary<int, ParameterValue>();
		string userName;

		public string FileName { get; set; } = "";
		public PrintOptions PrintOptions { get; } = new PrintOptions();
		public Subreports Subreports { get; } = new Subreports();

		public void Load(string fileName)
		{
			if (!File.Exists(fileName)) throw new FileNotFoundException("Report file not found.", fileName);
			FileName = fileName;
		}
		public void SetDataSource(object dataSource) { this.dataSource = dataSource; }
		public void SetParameterValue(int index, object value) { parameters[index] = value as ParameterValue ?? new ParameterDiscreteValue { Value = value }; }
		/// <summary>
		/// This stub drops the password, unlike Crystal Reports, which uses it to log on to the
		/// report's database tables.
		/// </summary>
		public void SetDatabaseLogon(string user, string password) { userName = user; }
		/// <summary>
		/// This stub releases nothing, unlike Crystal Reports, which frees the loaded report.
		/// </summary>
		public void Dispose() { }

		IEnumerable<DataTable> Tables(object source)
		{
			if (source is DataSet ds) return ds.Tables.Cast<DataTable>();
			if (source is DataTable t) return new[] { t };
			if (source is DataView v) return new[] { v.ToTable() };
			return Enumerable.Empty<DataTable>();
		}

		/// <summary>The report as text: its name, parameters, then every row of its data and of its subreports' data.</summary>
		List<string[]> Lines()
		{
			var lines = new List<string[]> { new[] { Path.GetFileNameWithoutExtension(FileName) } };
			lines.AddRange(parameters.Select(p => new[] { "Parameter " + p.Key, p.Value.ToString() }));
			foreach (var report in new[] { this }.Concat(Subreports.All))
				foreach (DataTable t in report.Tables(report.dataSource))
				{
					lines.Add(t.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
					lines.AddRange(t.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(Convert.ToString).ToArray()));
				}
			return lines;
		}

		/// <summary>
		/// This stub writes the name, the parameters and the raw data rows as plain PDF, RTF or
		/// HTML instead of the formatted layout Crystal Reports renders; the Crystal format only
		/// copies the layout file.
		/// </summary>
		public void ExportToDisk(ExportFormatType format, string fileName)
		{
			var lines = Lines();
			switch (format)
			{
				case ExportFormatType.CrystalReport: File.Copy(FileName, fileName, true); break;
				case ExportFormatType.PortableDocFormat: File.WriteAllBytes(fileName, Pdf(lines.Select(l => string.Join("  ", l)).ToList())); break;
				case ExportFormatType.RichText:
				case ExportFormatType.WordForWindows:
					File.WriteAllText(fileName, "{\\rtf1\\ansi " + string.Concat(lines.Select(l => string.Join("\\tab ", l.Select(RtfEscape)) + "\\par\n")) + "}"); break;
				default:
					File.WriteAllText(fileName, "<html><body><table>" + string.Concat(lines.Select(l => "<tr>" + string.Concat(l.Select(c => "<td>" + SecurityElement.Escape(c) + "</td>")) + "</tr>\n")) + "</table></body></html>"); break;
			}
		}

		static string RtfEscape(string s) { return s.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}"); }

		static byte[] Pdf(List<string> lines)
		{
			var text = new StringBuilder("BT /F1 10 Tf 40 800 Td 14 TL\n");
			foreach (string l in lines) text.Append("(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
			text.Append("ET");
			var objects = new[]
			{
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
				$"<< /Length {text.Length} >>\nstream\n{text}\nendstream"
			};
			var pdf = new StringBuilder("%PDF-1.4\n");
			var offsets = new List<int>();
			for (int i = 0; i < objects.Length; i++) { offsets.Add(pdf.Length); pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n"); }
			int xref = pdf.Length;
			pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
			foreach (int o in offsets) pdf.Append($"{o:D10} 00000 n \n");
			pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
			return Encoding.GetEncoding("ISO-8859-1").GetBytes(pdf.ToString());
		}

		/// <summary>Prints the report's lines on the named printer.</summary>
		public void PrintToPrinter(int copies, bool collated, int startPage, int endPage)
		{
			// This stub ignores startPage and endPage and prints every line, unlike Crystal
			// Reports, which prints only the requested page range.
			var lines = Lines();
			int next = 0;
			using (var doc = new PrintDocument())
			using (var font = new Font(FontFamily.GenericSansSerif, 9f))
			{
				if (!string.IsNullOrEmpty(PrintOptions.PrinterName)) doc.PrinterSettings.PrinterName = PrintOptions.PrinterName;
				doc.PrinterSettings.Copies = (short)Math.Max(1, copies);
				doc.PrinterSettings.Collate = collated;
				doc.DocumentName = Path.GetFileName(FileName);
				doc.PrintPage += (s, e) =>
				{
					float y = e.MarginBounds.Top;
					while (next < lines.Count && y + font.Height <= e.MarginBounds.Bottom)
					{
						e.Graphics.DrawString(string.Join("   ", lines[next++]), font, Brushes.Black, e.MarginBounds.Left, y);
						y += font.Height;
					}
					e.HasMorePages = next < lines.Count;
				};
				doc.Print();
			}
		}
	}
}
