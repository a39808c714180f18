using System.Data.SqlClient;
using System.Xml; // Reads and Writes Xml files
using System.Xml.Xsl; // Transforms Xml using Xls styles (style sheets)
using System.Xml.XPath;
using System.Text; // StringBuilder
using System.Diagnostics; // Process 

namespace Cello
{
    /// <summary>
    /// Holds XML text and a spreadsheet path; every processing method here is empty and does
    /// nothing when called.
    /// </summary>
    class XMLToSQL
    {
        protected string strXML; // string that holds XML data
        protected string excelSpreadsheetPath;

        public string StrXML
        {
            get { return strXML; }
            set { strXML = value; }
        }

        public string ExcelSpreadsheetPath
        {
            get { return excelSpreadsheetPath; }
            set { excelSpreadsheetPath = value; }
        }

        public void Validate()
        {

        }

        public void CheckSpreadsheet()
        {

        }

        public void ProcessSpreadsheet()
        {

        }

        public void FormatXML()
        {

        }
    }
}
