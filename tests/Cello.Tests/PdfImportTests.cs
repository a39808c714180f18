/*
 * Writes a temporary PDF form with iTextSharp and reads it back with NewStarterContractorImport.
 * It checks text, date and checkbox conversions, and what comes back for an unparsable date or an
 * unknown field name.
 */
using System;
using System.IO;
using Cello.PDF;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace Cello.Tests
{
	public class PdfImportTests
	{
		/// <summary>Makes a one-page PDF form with a text field for each name and value.</summary>
		static string MakeForm(params string[] namesAndValues)
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
			using (var file = File.Create(path))
			{
				var document = new iTextSharp.text.Document();
				var writer = PdfWriter.GetInstance(document, file);
				document.Open();
				document.Add(new Paragraph("New starter"));
				// The arguments come as name and value pairs, so i steps by two and each field
				// sits 30 points lower than the one before; the second field (i = 2) spans y 670
				// to 685.
				for (int i = 0; i < namesAndValues.Length; i += 2)
				{
					var field = new TextField(writer, new Rectangle(50, 700 - i * 15, 300, 715 - i * 15), namesAndValues[i]) { Text = namesAndValues[i + 1] };
					writer.AddAnnotation(field.GetTextField());
				}
				document.Close();
			}
			return path;
		}

		[Fact]
		public void NewStarterImportReadsTheFormFields()
		{
			string path = MakeForm("First Name", "Ann", "Last Name", "Lee", "Date Of Birth", "1990-04-21", "Check Box4", " Yes ", "Issue Date", "unknown");
			try
			{
				var import = new NewStarterContractorImport(path);

				Assert.Equal(37, import.Fields.Length);
				Assert.Equal("Ann", import.GetFieldValue("First Name"));
				Assert.Equal("Lee", import.GetFieldValue("Last Name"));
				Assert.Equal(new DateTime(1990, 4, 21), import.GetFieldValueAsDateTime("Date Of Birth"));
				// The value is written with spaces around Yes and still reads as true.
				Assert.True(import.GetFieldValueAsBool("Check Box4"));
				Assert.False(import.FieldHasDateTime("Issue Date"));
				// An unparsable date reads as SqlDateTime.MinValue rather than throwing.
				Assert.Equal(System.Data.SqlTypes.SqlDateTime.MinValue.Value, import.GetFieldValueAsDateTime("Issue Date"));
				Assert.Equal(string.Empty, import.GetFieldValue("Not A Field"));
			}
			finally
			{
				// The delete is in finally, so a failed assertion still removes the temporary
				// file.
				File.Delete(path);
			}
		}
	}
}
