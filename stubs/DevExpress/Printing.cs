// Stands in for DevExpress.XtraPrinting, XtraPrintingLinks, XtraReports and DataAccess: links and reports that write what they show to PDF files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraPrinting
{
	public class PrintingSystem : IDisposable
	{
		public void Dispose() { }

		/// <summary>Writes one page holding the image, as a JPEG, to a PDF file.</summary>
		internal static void WritePdf(string path, Bitmap page)
		{
			byte[] jpeg;
			using (var m = new MemoryStream()) { page.Save(m, ImageFormat.Jpeg); jpeg = m.ToArray(); }
			float w = page.Width * 0.75f, h = page.Height * 0.75f;
			string content = string.Format(System.Globalization.CultureInfo.InvariantCulture, "q {0} 0 0 {1} 0 0 cm /Im0 Do Q", w, h);
			var offsets = new List<long>();
			using (var f = File.Create(path))
			{
				Action<string> put = s => { byte[] b = Encoding.ASCII.GetBytes(s); f.Write(b, 0, b.Length); };
				put("%PDF-1.4\n");
				var objects = new[]
				{
					"<< /Type /Catalog /Pages 2 0 R >>",
					"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
					string.Format(System.Globalization.CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /XObject << /Im0 4 0 R >> >> /Contents 5 0 R >>", w, h),
					null,
					$"<< /Length {content.Length} >>\nstream\n{content}\nendstream"
				};
				for (int i = 0; i < objects.Length; i++)
				{
					offsets.Add(f.Position);
					put($"{i + 1} 0 obj\n");
					if (objects[i] != null) put(objects[i]);
					else
					{
						put($"<< /Type /XObject /Subtype /Image /Width {page.Width} /Height {page.Height} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {jpeg.Length} >>\nstream\n");
						f.Write(jpeg, 0, jpeg.Length);
						put("\nendstream");
					}
					put("\nendobj\n");
				}
				long xref = f.Position;
				put($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
				foreach (long o in offsets) put($"{o:D10} 00000 n \n");
				put($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
			}
		}
	}
}

namespace DevExpress.XtraPrintingLinks
{
	/// <summary>Prints a control: CreateDocument takes a picture of it, ExportToPdf writes that picture.</summary>
	public class PrintableComponentLink
	{
		Bitmap page;
		public PrintableComponentLink(XtraPrinting.PrintingSystem printingSystem) { PrintingSystem = printingSystem; }
		public XtraPrinting.PrintingSystem PrintingSystem { get; }
		public object Component { get; set; }

		public void CreateDocument()
		{
			page?.Dispose();
			if (Component is XtraScheduler.SchedulerControl scheduler) page = scheduler.Snapshot();
			else if (Component is Control c)
			{
				page = new Bitmap(Math.Max(1, c.Width), Math.Max(1, c.Height));
				c.DrawToBitmap(page, new Rectangle(Point.Empty, page.Size));
			}
		}

		/// <summary>
		/// The PDF holds one raster picture of the control, with no selectable text and no further
		/// pages, unlike a DevExpress export of the created document.
		/// </summary>
		public void ExportToPdf(string path)
		{
			if (page == null) CreateDocument();
			XtraPrinting.PrintingSystem.WritePdf(path, page ?? new Bitmap(1, 1));
		}
	}
}

namespace DevExpress.DataAccess.ConnectionParameters
{
	public enum MsSqlAuthorizationType { Windows, SqlServer }
	public abstract class DataConnectionParametersBase { }
	public class MsSqlConnectionParameters : DataConnectionParametersBase
	{
		public MsSqlConnectionParameters(string serverName, string databaseName, string userName, string password, MsSqlAuthorizationType authorizationType)
		{ ServerName = serverName; DatabaseName = databaseName; UserName = userName; Password = password; AuthorizationType = authorizationType; }
		public string ServerName { get; set; }
		public string DatabaseName { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public MsSqlAuthorizationType AuthorizationType { get; set; }
	}
}

namespace DevExpress.DataAccess.Sql
{
	public class ConfigureDataConnectionEventArgs : EventArgs
	{
		public ConfigureDataConnectionEventArgs(string name) { ConnectionName = name; }
		public string ConnectionName { get; }
		public DataConnectionParametersBase ConnectionParameters { get; set; }
	}

	public class SqlDataSource
	{
		public SqlDataSource(string connectionName) { ConnectionName = connectionName; }
		public string ConnectionName { get; }
		public DataConnectionParametersBase ConnectionParameters { get; private set; }
		public event EventHandler<ConfigureDataConnectionEventArgs> ConfigureDataConnection;

		internal void Configure()
		{
			var e = new ConfigureDataConnectionEventArgs(ConnectionName);
			ConfigureDataConnection?.Invoke(this, e);
			ConnectionParameters = e.ConnectionParameters;
		}
	}
}

namespace DevExpress.XtraReports.Parameters
{
	public class Parameter
	{
		public string Name { get; set; }
		public object Value { get; set; }
	}
	public class ParameterCollection : System.Collections.ObjectModel.Collection<Parameter>
	{
		public Parameter this[string name] => this.FirstOrDefault(p => p.Name == name);
	}
}

namespace DevExpress.XtraReports.UI
{
	/// <summary>
	/// A report renderer's stand-in: reads the layout's name, parameters and SQL data source, and
	/// shows or exports a page that lists them.
	/// </summary>
	public class XtraReport : IDisposable
	{
		string name = "";
		public object DataSource { get; set; }
		public ParameterCollection Parameters { get; } = new ParameterCollection();
		public void Dispose() { }

		public void LoadLayout(Stream stream)
		{
			if (stream.CanSeek) stream.Position = 0;
			XElement root;
			try { root = XElement.Load(stream); } catch (System.Xml.XmlException) { return; }
			name = (string)root.Attribute("Name") ?? "";
			foreach (var p in root.Elements("Parameters").Elements())
				Parameters.Add(new Parameter { Name = (string)p.Attribute("Name"), Value = (string)p.Attribute("ValueInfo") });
			var source = root.Descendants().FirstOrDefault(e => ((string)e.Attribute("ObjectType") ?? "").StartsWith("DevExpress.DataAccess.Sql.SqlDataSource"));
			if (source != null) DataSource = new SqlDataSource((string)source.Attribute("ConnectionName") ?? (string)source.Attribute("Name"));
		}

		/// <summary>
		/// Draws only the layout's name, its parameters and the server and database of the SQL
		/// connection; no bands, controls or data rows are rendered, as they would be by
		/// DevExpress.
		/// </summary>
		Bitmap Render()
		{
			(DataSource as SqlDataSource)?.Configure();
			var page = new Bitmap(794, 1123);
			using (var g = Graphics.FromImage(page))
			using (var font = new Font(FontFamily.GenericSansSerif, 11f))
			{
				g.Clear(Color.White);
				var lines = new List<string> { name };
				lines.AddRange(Parameters.Select(p => $"{p.Name}: {p.Value}"));
				if ((DataSource as SqlDataSource)?.ConnectionParameters is MsSqlConnectionParameters c) lines.Add($"{c.ServerName} / {c.DatabaseName}");
				for (int i = 0; i < lines.Count; i++) g.DrawString(lines[i], font, Brushes.Black, 60, 60 + i * 24);
			}
			return page;
		}

		public void ExportToPdf(string path) { using (var page = Render()) XtraPrinting.PrintingSystem.WritePdf(path, page); }

		public void ShowPreviewDialog()
		{
			using (var form = new Form { Text = name, Size = new Size(820, 900) })
			using (var page = Render())
			{
				form.Controls.Add(new PictureBox { Image = page, Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom });
				form.ShowDialog();
			}
		}
	}
}
