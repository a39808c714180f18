/*
 * Fills the AcroForm fields of an existing PDF with name/value pairs and returns the stamped
 * result either as an in-memory stream or as a file on disk. Setting Path opens a PdfReader on
 * that file and then calls Initialize, so Path must be set before Write is called. WriteToFile
 * opens its own reader from Path. Fields holds the pairs, which are stamped in list order.
 * SetFieldsToMLCPart2 builds that list from an MLC template page list, and WriteMLCPDF chains
 * together choosing the template, building the fields, writing the file and optionally opening it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using iTextSharp;
using iTextSharp.text.pdf;
/// <summary>
/// Base class for creating field output
/// </summary>
namespace Cello.PDF
{
    public class Output
    {
        #region declarations
        /// <summary>
        /// This is null until Path is set, and Write builds its stamper from it.
        /// </summary>
        protected PdfReader reader;
        protected MemoryStream fos;
        protected PdfStamper stamper;
        protected AcroFields FieldList;

        protected string _Path = string.Empty;
        protected string _NewFile = string.Empty;
        public List<PDFField> Fields;	//populate this with a list of fields to populate

        public string Path
        {
            get
            {
                return _Path;
            }
            set
            {
                _Path = value;
                // Each assignment opens a new reader, so the file must exist and be a readable PDF
                // at that moment.
                reader = new PdfReader(_Path);
                Initialize();
            }
        }
        public string NewFile
        {
            get
            {
                // The name is generated once, on first read, as a fresh GUID inside the temp
                // documents folder. Later reads return the same path, so WriteToFile and the
                // Process.Start call in WriteMLCPDF refer to the same file.
                if (string.IsNullOrEmpty(_NewFile))
                {
                    _NewFile = Cello.Helper.GetTempDocumentsFolder() + Guid.NewGuid().ToString() + ".pdf";
                }
                return _NewFile;
            }
            set
            {
                _NewFile = value;
            }
        }

        #endregion

        #region constructors
        /// <summary>
        /// Assigning through the Path setter opens the reader here.
        /// </summary>
        public Output(string PathIn)
        {
            Path = PathIn;
        }

        /// <summary>
        /// Leaves the reader unopened. Callers set Path afterwards, as WriteMLCPDF does with an
        /// object initializer.
        /// </summary>
        public Output()
        {
        }
        #endregion

        #region destructors
        ~Output()
        {
        }
        #endregion


        /// <summary>
        /// Hook that runs after every Path assignment. It does nothing here.
        /// </summary>
        protected virtual void Initialize()
        { }

        #region MLC

        /// <summary>
        /// Maps page indexes 0 through 14 to fixed form field names, which must match the PDF's
        /// field names exactly, doubled spaces included. The new list replaces any previous Fields
        /// value.
        /// </summary>
        public void SetFieldsToMLCPart2(MLCTemplatePageList Pages)
        {
            var fields = new List<PDFField>();
             
            fields.Add(new PDFField { Name = "Minimum age Regulation 11", Value = GetMLCField(0, Pages) });
            fields.Add(new PDFField { Name = "Medical certification Regulation 12", Value = GetMLCField(1, Pages) });
            fields.Add(new PDFField { Name = "Qualifications of seafarers Regulation 13", Value = GetMLCField(2, Pages) });
            fields.Add(new PDFField { Name = "Seafarers employment agreements Regulation 21", Value = GetMLCField(3, Pages) });
            fields.Add(new PDFField { Name = "Use of any licensed of certified or regulated private recruitment and placement service Regulation 14", Value = GetMLCField(4, Pages) });
            fields.Add(new PDFField { Name = "Hours of work or rest  Regulation 23", Value = GetMLCField(5, Pages) });
            fields.Add(new PDFField { Name = "Manning levels for the ship Regulation 27", Value = GetMLCField(6, Pages) });
            fields.Add(new PDFField { Name = "Accommodation  Regulation 31", Value = GetMLCField(7, Pages) });
            fields.Add(new PDFField { Name = "Onboard recreational facilities Regulation 31", Value = GetMLCField(8, Pages) });
            fields.Add(new PDFField { Name = "Food and Catering Regulation 32", Value = GetMLCField(9, Pages) });
            fields.Add(new PDFField { Name = "Health and Safety and accident prevention  Regulation 43", Value = GetMLCField(10, Pages) });
            fields.Add(new PDFField { Name = "Onboard medical care Regulation 41", Value = GetMLCField(11, Pages) });
            fields.Add(new PDFField { Name = "Onboard complaint procedures Regulation 515", Value = GetMLCField(12, Pages) });
            fields.Add(new PDFField { Name = "Payment of wages  Regulation 22", Value = GetMLCField(13, Pages) });
            fields.Add(new PDFField { Name = "Signature of authorised signatory", Value = GetMLCField(14, Pages) });

            this.Fields = fields;
        }

        /// <summary>
        /// Stamps the fields onto the pdf and returns the memory stream it is written to
        /// </summary>
        /// <returns></returns>
        public MemoryStream Write()
        {
            // Returns null when Fields is unset. The stamper is closed with the stream left open,
            // so the caller gets the stream holding the complete stamped document.
            if (Fields != null)
            {
                MemoryStream output = new MemoryStream();
                stamper = new PdfStamper(reader, output);
                FieldList = stamper.AcroFields;
                
                foreach (PDFField f in Fields)
                {
                    FieldList.SetField(f.Name, f.Value);
                }
                stamper.Writer.CloseStream = false;
                stamper.Close();
                return output;
            }
            return null;
        }
        /// <summary>
        /// Writes the pdf with the updated fields to NewFile
        /// </summary>
        public void WriteToFile()
        {
            if (Fields != null)
            {
                // FileMode.Create overwrites any existing file at NewFile.
                using (FileStream output = new FileStream(NewFile, FileMode.Create))
                {
                    // This local reader and stamper shadow the fields, so WriteToFile does not
                    // depend on the reader that the Path setter opened.
                    PdfReader reader = new PdfReader(Path);
                    PdfStamper stamper = new PdfStamper(reader, output);
                    AcroFields FieldList = stamper.AcroFields;
                    foreach (PDFField f in Fields)
                    {
                        FieldList.SetField(f.Name, f.Value);
                    }
                    stamper.Close();
                    reader.Close();
                }
            }
        }

        public static void WriteMLCPDF(MLCTemplatePageList Pages)
        {
            WriteMLCPDF(Pages, true);
        }

        /// <summary>
        /// The template is dmlcpart2forwebsite.pdf in the shared folder. When Open is true, the
        /// written file is launched through the operating system's default handler. Any exception
        /// is logged before it is rethrown.
        /// </summary>
        public static void WriteMLCPDF(MLCTemplatePageList Pages, bool Open)
        {
            try
            {
                var mlcDoc = new Cello.PDF.Output { Path = Helper.GetSharedFolder() + @"\dmlcpart2forwebsite.pdf" };
                mlcDoc.SetFieldsToMLCPart2(Pages);
                mlcDoc.WriteToFile();
                if (Open)
                {
                    System.Diagnostics.Process.Start(mlcDoc.NewFile);
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex); throw ex;
            }
        }


        /// <summary>
        /// Returns the AgencyCompany value of the page at FieldNumber when that index exists,
        /// otherwise an empty string. For example, with 10 pages, indexes 10 through 14 give empty
        /// values, so those form fields are stamped blank.
        /// </summary>
        private static string GetMLCField(int FieldNumber, MLCTemplatePageList Pages)
        {
            if (Pages.Count > FieldNumber)
            {
                return Pages.GetFieldAsBinaryString(FieldNumber, "AgencyCompany");
            }
            return string.Empty;
        }
        #endregion

    }


    /// <summary>
    /// Name must match a field name in the PDF's AcroForm for Value to be stamped.
    /// </summary>
    public class PDFField
    {
        public string Name = string.Empty;
        public string Value = string.Empty;

        public PDFField() { }
    }
}
