/*
 * Reads the AcroForm fields of a PDF into an array of name/value pairs and offers typed getters
 * and a blank-field check over them. Setting Path opens the file through iTextSharp (reader,
 * in-memory stamper, field list) and then calls the virtual Initialize, which decides which field
 * names to read. Each FormField copies its value once, when it is built, so later changes to the
 * PDF are not seen. Subclasses such as NewStarterContractorImport override Initialize to list the
 * fields of one specific form.
 */
using System;

namespace Cello.PDF
{

    /// <summary>
    /// One named form field with the value it had when it was read, and whether Validate should
    /// reject it when blank.
    /// </summary>
    public class FormField
    {
        public string FieldName = string.Empty;
        public string Value = string.Empty;
        public bool Validate;
        public iTextSharp.text.pdf.AcroFields Form1;

        /// <summary>
        /// The value is read from form1 straight away, so form1 must already be loaded.
        /// </summary>
        public FormField(string FieldNameIn, iTextSharp.text.pdf.AcroFields form1, bool ValidateIn)
        {
            FieldName = FieldNameIn;
            Validate = ValidateIn;
            Form1 = form1;
            Value = form1.GetField(FieldNameIn);
        }
    }

    /// <summary>
    /// Fields stays null until Path is set, so the getters and Validate need Path to be set first,
    /// either by the constructor that takes a path or by assigning Path later.
    /// </summary>
    public class Import
    {
        protected iTextSharp.text.pdf.PdfReader reader;
        protected System.IO.MemoryStream fos;
        protected iTextSharp.text.pdf.PdfStamper stamper;
        protected iTextSharp.text.pdf.AcroFields FieldList;

        public FormField[] Fields;
        protected string _Path = string.Empty;
        public string Path
        {
            get { return _Path; }
            // Each assignment opens a new reader, memory stream and stamper, and rebuilds Fields.
            // FieldList must be set before Initialize runs, because every FormField reads its
            // value from it.
            set
            {
                _Path = value;
                reader = new iTextSharp.text.pdf.PdfReader(_Path);
                fos = new System.IO.MemoryStream();
                stamper = new iTextSharp.text.pdf.PdfStamper(reader, fos);
                FieldList = stamper.AcroFields;
                Initialize();
            }
        }

        public Import(string PathIn)
        {
            Path = PathIn;
        }

        public Import()
        {
        } 
        
        /// <summary>
        /// Reads only the field "TemplateField", which is not marked for validation.
        /// </summary>
        protected virtual void Initialize()
        {
            Fields  = new FormField[1];
            Fields[0] = new FormField("TemplateField", FieldList, false);
        }        

        /// <summary>
        /// If the value does not parse in the current culture, the earliest SqlDateTime value (1
        /// January 1753) is returned instead of DateTime.MinValue.
        /// </summary>
        public DateTime GetFieldValueAsDateTime(string FieldName)
        {
            string val = GetFieldValue(FieldName);
            DateTime newDate = DateTime.MinValue;
            if (DateTime.TryParse(val, out newDate))
            {
                return newDate;
            }
            System.Data.SqlTypes.SqlDateTime sqlDate = System.Data.SqlTypes.SqlDateTime.MinValue;
            return DateTime.Parse(sqlDate.ToString());
        }

        public bool FieldHasDateTime(string FieldName)
        {
            string val = GetFieldValue(FieldName);
            DateTime newDate = DateTime.MinValue;
            return  DateTime.TryParse(val, out newDate);            
        }

        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any case. Otherwise, "yes" in any case and
        /// with surrounding spaces counts as true, so "Yes " gives true. Anything else, such as
        /// "On" or an empty value, gives false.
        /// </summary>
        public bool GetFieldValueAsBool(string FieldName)
        {
            string val = GetFieldValue(FieldName);
            bool newVal = false;
            if (bool.TryParse(val, out newVal))
            {
                return newVal;
            }

            if (val != null && val.Trim().ToLower() == "yes")
            {
                return true;
            }
            return newVal;
        }

        /// <summary>
        /// Matches the first field whose name is equal, case-sensitively. An unknown name gives an
        /// empty string rather than null, so the parsing getters treat it as unparseable.
        /// </summary>
        public string GetFieldValue(string FieldName)
        {
            foreach (FormField F in this.Fields)
            {
                if (F.FieldName == FieldName)
                {
                    return F.Value;                 
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// A flagged field counts as blank once its zeros and commas are removed and it is trimmed.
        /// So "0,00" or "  " is reported, while "1,000" (which leaves "1") passes. Every entry in
        /// errorList is shown, including entries that were there before the call, and the result is
        /// true only when the list ends up empty.
        /// </summary>
        public bool Validate(ref StringList errorList)
        {
            foreach (FormField F in this.Fields)
            {
                if (F.Validate && string.IsNullOrEmpty(F.Value.Replace("0", "").Replace(",", "").Trim()))
                {
                    errorList.Add(F.FieldName + ": Field cannot be blank.");
                }
            }
            foreach (string s in errorList)
            {
                Cello.UI.ShowErrorDialog(s);
            }
            return (errorList.Count == 0);
        }
    }

    public class NewStarterContractorImport : Import
    {
        public NewStarterContractorImport(string PathIn)
        {
            Path = PathIn;
        }

        public NewStarterContractorImport() 
        { 
        }

        /// <summary>
        /// Lists the 37 field names of this form in a fixed order. None is marked for validation,
        /// so Validate reports only entries that errorList already holds.
        /// </summary>
        protected override void Initialize()
        {
            Fields = new FormField[37];
            Fields[0] = new FormField("First Name", FieldList, false);
            Fields[1] = new FormField("Middle Name", FieldList, false);
            Fields[2] = new FormField("Last Name", FieldList, false);
            Fields[3] = new FormField("Title", FieldList, false);
            Fields[4] = new FormField("Yacht Name", FieldList, false);
            Fields[5] = new FormField("Date Of Birth", FieldList, false);
            Fields[6] = new FormField("Place Of Birth", FieldList, false);
            Fields[7] = new FormField("Nationality", FieldList, false);
            Fields[8] = new FormField("Address 1", FieldList, false);
            Fields[9] = new FormField("Address 2", FieldList, false);
            Fields[10] = new FormField("Address 3", FieldList, false);
            Fields[11] = new FormField("Address 4", FieldList, false);
            Fields[12] = new FormField("Postcode", FieldList, false);
            Fields[13] = new FormField("Country Of Tax Residency", FieldList, false);
            Fields[14] = new FormField("Mobile Number", FieldList, false);
            Fields[15] = new FormField("Email", FieldList, false);
            Fields[16] = new FormField("Passport Number", FieldList, false);
            Fields[17] = new FormField("Issue Date", FieldList, false);
            Fields[18] = new FormField("Expiry Date", FieldList, false);
            Fields[19] = new FormField("Next_Of_Kin", FieldList, false);
            Fields[20] = new FormField("Relationship", FieldList, false);
            Fields[21] = new FormField("Address_1_Kin", FieldList, false);
            Fields[22] = new FormField("Address_2_Kin", FieldList, false);
            Fields[23] = new FormField("Address_3_Kin", FieldList, false);
            Fields[24] = new FormField("Address_4_Kin", FieldList, false);
            Fields[25] = new FormField("Postcode_Kin", FieldList, false);
            Fields[26] = new FormField("Telephone_Number_Kin", FieldList, false);
            Fields[27] = new FormField("Email_Kin", FieldList, false);
            Fields[28] = new FormField("Check Box4", FieldList, false);
            Fields[29] = new FormField("Comencement Of Employment Date", FieldList, false);
            Fields[30] = new FormField("Termination Of Employment Date", FieldList, false);
            Fields[31] = new FormField("Position Rank", FieldList, false);
            Fields[32] = new FormField("Embarkation Port", FieldList, false);
            Fields[33] = new FormField("Annual Leave", FieldList, false);
            Fields[34] = new FormField("Notice Period", FieldList, false);
            Fields[35] = new FormField("Port Of Repartation", FieldList, false);
            Fields[36] = new FormField("Currency", FieldList, false);
        }
    }

}
