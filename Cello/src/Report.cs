/*
 * A report base class that wraps a Crystal Reports ReportDocument, plus subclasses for payslips,
 * remittance summaries and tax vouchers. The three LoadReport overloads all lead to the array
 * version. It checks that the file exists, creates a fresh document, applies the printer name,
 * loads the layout and fills parameters by position. Subclasses call it from Load, then either
 * attach in-memory datasets with SetDataSource or give the layout a database logon so it reads its
 * own data. Print, Preview and Export need a loaded document and return false without one. Most
 * failures are logged and added to the caller's StringList instead of thrown, but an empty file
 * name throws.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Cello.Schemas;


namespace Cello
{
    /// <summary>
    /// Summary description for Report.
    /// </summary>
    public class Report
    {
        //base report filenames for all reports
        public enum ReportExportTypes { Crystal, Excel, HTML, PDF, RichText, MSWord }
        /// <summary>
        /// Set once by each subclass's Dispose so that repeated calls to Dispose are skipped.
        /// </summary>
        protected bool disposed;

        // public logic for reports
        private IReportMaker reportMaker = null;
        public IReportMaker ReportMaker
        {
            get { return reportMaker; }
            set { reportMaker = value; }
        }

        //private props for report
        protected CrystalDecisions.CrystalReports.Engine.ReportDocument crystalReport = null;
        /// <summary>
        /// Null until a Load or LoadReport call gets past the file-existence check; each such call
        /// replaces it with a new document.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportDocument CrystalReport
        {
            get { return crystalReport; }
            set { crystalReport = value; }
        }
        /// <summary>
        /// Copied into the document's print options when a layout is loaded, and again by Print
        /// when it is not empty.
        /// </summary>
        protected string printerName;
        public string PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }
        /// <summary>
        /// Layout path read by the base Load overloads; subclasses that override Load build their
        /// own paths instead.
        /// </summary>
        protected string reportName;
        public string ReportName
        {
            get { return reportName; }
            set { reportName = value; }
        }
        //error messages
        private const string ERROR_FILEDOESNTEXIST = "The report file could not be found.";
        /// <summary>
        /// {0} is filled with one "name:values" line per parameter when a load fails.
        /// </summary>
        private const string ERROR_FAILEDTOCREATEREPORT = "There was an error creating the report with Parameters ({0}).";
        /// <summary>
        /// Layout file names only; subclasses join them to a reports or payslip folder with a
        /// backslash.
        /// </summary>
        public const string REPORT_CONTRACTORPAYSLIP = "ContractorPayslip.rpt";
        public const string REPORT_CONTRACTORREMITTANCESUMMARY = "ContractorRemittanceSummary.rpt";
        public const string REPORT_CONTRACTORTAXVOUCHER = "ContractorTaxVoucher.rpt";
        public const string REPORT_UMBRELLARPAYSLIP = "UmbrellaPayslip.rpt";
        public const string REPORT_OFFSHORERPAYSLIP = "OffshorePayslip.rpt";
        public const string REPORT_OFFSHORERNIPAYSLIP = "OffshoreNIPayslip.rpt";
        public const string REPORT_MALTASSPAYSLIP = "MaltaSSPayslip.rpt";
        public const string REPORT_TRUSTRPAYSLIP = "TrustPayslip.rpt";
        public const string REPORT_PREPAIDCARD = "PrepaidCard.rpt";
        public const string REPORT_INVOICE1 = "Invoice1.rpt";
        public const string REPORT_VISION = "VisionInv.rpt";
        public const string REPORT_CHEVRON = "ChevronInv.rpt";
        public const string REPORT_DIRECTBILLING = "DirectBillingInv.rpt";
        public const string REPORT_DIRECTBILLINGCREDITNOTE = "DirectBillingCreditNote.rpt";
        public const string REPORT_PROFORMA = "Proforma.rpt";
        /// <summary>
        /// Parameters from the last LoadReport call; Preview reads slot 0 as the record ID.
        /// </summary>
        private CrystalDecisions.Shared.ParameterField[] parameterList;
        public Report()
        {
        }

        /// <summary>
        /// Disposes the Crystal document when the object is collected. Any exception is logged,
        /// since an exception escaping a finalizer ends the process.
        /// </summary>
        ~Report()
        {
            try
            {
                if (crystalReport != null)
                    crystalReport.Dispose();
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }

        }

        /// <summary>
        /// A constructor that sets the report path.
        /// </summary>
        /// <param name="reportName"></param>
        public Report(string reportName)
        {
        }
        /// <summary>
        /// An empty array makes the binding loop do nothing, but parameterList is still set to a
        /// non-null value.
        /// </summary>
        public bool LoadReport(string fileName, ref StringList errorList)
        {
            ParameterField[] parameter = new ParameterField[0];
            return LoadReport(fileName, parameter, ref errorList);
        }
        /// <summary>
        /// Wraps a single parameter so it binds to the layout's first parameter.
        /// </summary>
        public bool LoadReport(string fileName, ParameterField parameter, ref StringList errorList)
        {
            ParameterField[] parameterList = new ParameterField[1];
            parameterList[0] = parameter;
            return LoadReport(fileName, parameterList, ref errorList);
        }
        /// <summary>
        /// Shared loader. It throws on an empty name, returns false with ERROR_FILEDOESNTEXIST when
        /// the file is absent, and otherwise builds a new document. Each parameter is applied by
        /// index, and any engine error is logged and turned into a false return with a message.
        /// </summary>
        public bool LoadReport(string fileName, ParameterField[] parameter, ref StringList errorList)
        {
            if (fileName == string.Empty)
            {
                throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), "fileName", fileName);
            }
            if (!Helper.DoesFileExist(fileName))
            {
                Log.AddMessage(fileName);
                errorList.Add(ERROR_FILEDOESNTEXIST);
                return false;
            }

            string paramValues = string.Empty;
            try
            {
                // Stored before loading so the parameters are kept even if the load below fails.
                this.parameterList = parameter;
                this.crystalReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The printer is set before Load, so the loaded document starts with the chosen
                // printer.
                crystalReport.PrintOptions.PrinterName = printerName;
                crystalReport.Load(fileName);
                if (parameter != null)
                {
                    for (int i = 0; i < parameter.Length; i++)
                    {
                        // Binds by position, not by the ParameterField's name, and uses only its
                        // first current value. Example: TaxReturnGeneric passes [ID, Reference],
                        // so ID fills layout parameter 0 and Reference fills parameter 1.
                        crystalReport.SetParameterValue(i, parameter[i].CurrentValues[0]);
                    }
                }
            }
            catch (Exception e)
            {
                // Builds the text for ERROR_FAILEDTOCREATEREPORT, one line per parameter, such as
                // "ID:" followed by that field's value collection.
                for (int i = 0; i < parameter.Length; i++)
                {
                    paramValues = paramValues + parameter[i].Name + ":" + parameter[i].CurrentValues.ToString() + "\r\n";
                }
                string msg = string.Format(ERROR_FAILEDTOCREATEREPORT, paramValues) + "\r\n" + e.Message;
                Log.AddException(e);
                errorList.Add(msg);
                if (e.InnerException != null) Log.AddException(e.InnerException);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Default load for a plain Report: loads the layout named by reportName with no parameters
        /// and no data source. It also leaves parameterList as it was, so Preview stays unavailable
        /// unless an earlier LoadReport set it.
        /// </summary>
        public virtual bool Load(StringList errorList)
        {
            if (reportName == string.Empty)
            {
                throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), "fileName", "");
            }
            if (!Helper.DoesFileExist(reportName))
            {
                Log.AddMessage(reportName);
                errorList.Add(ERROR_FILEDOESNTEXIST);
                return false;
            }

            try
            {
                this.crystalReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                crystalReport.PrintOptions.PrinterName = printerName;
                crystalReport.Load(reportName);
            }
            catch (Exception e)
            {
                Log.AddException(e);
                errorList.Add("There was an error creating the report with Parameters ({0}).\r\n" + e.Message);
                return false;
            }
            return true;
        }

        public virtual bool Load(StringList errorList, string reportLayout)
        {
            if (reportName == string.Empty)
            {
                throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), "fileName", reportLayout);
            }
            if (!Helper.DoesFileExist(reportLayout))
            {
                Log.AddMessage(reportLayout);
                errorList.Add(ERROR_FILEDOESNTEXIST);
                return false;
            }

            try
            {
                this.crystalReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                crystalReport.PrintOptions.PrinterName = printerName;
                crystalReport.Load(reportName);
            }
            catch (Exception e)
            {
                Log.AddException(e);
                errorList.Add("There was an error creating the report with Parameters ({0}).\r\n" + e.Message);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Sends one uncollated copy to the printer. A loaded document is required, and a printing
        /// error is logged and added to errorList.
        /// </summary>
        public bool Print(ref StringList errorList)
        {
            if (this.crystalReport == null) return false;
            try
            {
                // An empty name keeps whatever printer the document got at load time.
                if (this.printerName != string.Empty)
                {
                    this.crystalReport.PrintOptions.PrinterName = this.printerName;
                }
                crystalReport.PrintToPrinter(1, false, 1, 0);
                return true;
            }
            catch (Exception e)
            {
                Log.AddException(e);
                errorList.Add("There was an error creating the report with Parameters ({0}).\r\n" + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Shows the report in a modal ReportPreviewForm. The form is given the loaded layout's
        /// file name and the ID taken from the first parameter, for example 42 for an Invoice built
        /// with 42. It needs both a loaded document and stored parameters. A missing first
        /// parameter or a value that cannot be converted to int is caught, logged and returned as
        /// false.
        /// </summary>
        public bool Preview(ref StringList errorList)
        {
            if (this.crystalReport == null) return false;
            if (this.parameterList == null) return false;
            try
            {
                int primaryID = Convert.ToInt32(((ParameterDiscreteValue)this.parameterList[0].CurrentValues[0]).Value);
                using (ReportPreviewForm rpForm = new ReportPreviewForm())
                {
                    rpForm.FileName = this.crystalReport.FileName;
                    rpForm.ID = primaryID;
                    rpForm.ShowDialog();
                }
                return true;
            }
            catch (Exception e)
            {
                Log.AddException(e);
                errorList.Add("There was an error creating the report with Parameters ({0}).\r\n" + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes the loaded document to fileName in the format chosen by exportType. It returns
        /// false when nothing is loaded and throws on an empty name.
        /// </summary>
        public bool Export(string fileName, ReportExportTypes exportType, ref StringList errorList)
        {
            if (this.crystalReport == null) return false;
            if (fileName == string.Empty)
            {
                throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), "fileName", fileName);
            }
            // Defaults to the native Crystal format, so a value matched by none of the checks
            // below still exports as .rpt content.
            ExportFormatType exportFormat = ExportFormatType.CrystalReport;
            if (exportType == ReportExportTypes.Crystal) exportFormat = ExportFormatType.CrystalReport;
            if (exportType == ReportExportTypes.Excel) exportFormat = ExportFormatType.Excel;
            if (exportType == ReportExportTypes.HTML) exportFormat = ExportFormatType.HTML40;
            if (exportType == ReportExportTypes.PDF) exportFormat = ExportFormatType.PortableDocFormat;
            if (exportType == ReportExportTypes.RichText) exportFormat = ExportFormatType.RichText;
            if (exportType == ReportExportTypes.MSWord) exportFormat = ExportFormatType.WordForWindows;
            try
            {
                this.crystalReport.ExportToDisk(exportFormat, fileName);
                return true;
            }
            catch (Exception e)
            {
                Log.AddException(e);
                errorList.Add("There was an error creating the report with Parameters ({0}).\r\n" + e.Message);
                return false;
            }
        }
    }



    /// <summary>
    /// Payslip filled from in-memory data. The data object is built from the payment ID in the
    /// constructor and attached to the main report and one subreport after the layout loads.
    /// </summary>
    public class ContractorPayslip : Report
    {
        Reports.ContractorPayslipData contractorPayslipData;

        public ContractorPayslip(int contractorPaymentID)
        {
            contractorPayslipData = new Reports.ContractorPayslipData(contractorPaymentID);
        }

        ~ContractorPayslip()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(true);
        }
        /// <summary>
        /// Only an explicit Dispose frees the data object. The finalizer path skips it, because
        /// other managed objects may already have been collected.
        /// </summary>
        protected void Dispose(bool isDisposing)
        {
            if (disposed)
            {
                return;
            }

            if (isDisposing)
            {
                if (contractorPayslipData != null)
                    contractorPayslipData.Dispose();
            }
            disposed = true;
        }

        public override bool Load(StringList errorList)
        {
            if (LoadReport(Helper.GetReportsFolder() + "\\ContractorPayslip.rpt", ref errorList))
            {
                crystalReport.SetDataSource(contractorPayslipData.SummaryData);
                // The subreport is looked up by name, so "PayrollPayRates" must match the
                // subreport's name in the layout.
                crystalReport.Subreports["PayrollPayRates"].SetDataSource(contractorPayslipData.PayrollPayRatesData);
                return true;
            }
            return false;
        }

    }

    /// <summary>
    /// Same pattern as ContractorPayslip, with timesheet item rates bound to the
    /// "TimesheetItemRates" subreport.
    /// </summary>
    public class ContractorRemittanceSummary : Report
    {
        Reports.ContractorRemittanceSummaryData contractorRemittanceSummaryData;

        public ContractorRemittanceSummary(int contractorPaymentID)
        {
            contractorRemittanceSummaryData = new Reports.ContractorRemittanceSummaryData(contractorPaymentID);
        }

        ~ContractorRemittanceSummary()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(true);
        }
        protected void Dispose(bool isDisposing)
        {
            if (disposed)
            {
                return;
            }

            if (isDisposing)
            {
                if (contractorRemittanceSummaryData != null)
                    contractorRemittanceSummaryData.Dispose();
            }
            disposed = true;
        }

        public override bool Load(StringList errorList)
        {
            if (LoadReport(Helper.GetReportsFolder() + "\\ContractorRemittanceSummary.rpt", ref errorList))
            {
                crystalReport.SetDataSource(contractorRemittanceSummaryData.SummaryData);
                crystalReport.Subreports["TimesheetItemRates"].SetDataSource(contractorRemittanceSummaryData.TimesheetItemRatesData);
                return true;
            }
            return false;
        }

    }

    /// <summary>
    /// Tax voucher built from one summary dataset, with no subreport.
    /// </summary>
    public class ContractorTaxVoucher : Report
    {
        Reports.ContractorTaxVoucherData contractorTaxVoucherData;

        public ContractorTaxVoucher(int contractorPaymentID)
        {
            contractorTaxVoucherData = new Reports.ContractorTaxVoucherData(contractorPaymentID);
        }

        public override bool Load(StringList errorList)
        {
            if (LoadReport(Helper.GetReportsFolder() + "\\ContractorTaxVoucher.rpt", ref errorList))
            {
                crystalReport.SetDataSource(contractorTaxVoucherData.SummaryData);
                return true;
            }
            return false;
        }


        ~ContractorTaxVoucher()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(true);
        }
        protected void Dispose(bool isDisposing)
        {
            if (disposed)
            {
                return;
            }

            if (isDisposing)
            {
                if (contractorTaxVoucherData != null)
                    contractorTaxVoucherData.Dispose();
            }
            disposed = true;
        }
    }

    /// <summary>
    /// Payslip whose layout folder depends on the payment. A ContractorPayment is built on each
    /// Load to find that folder, while the data object is built once in the constructor.
    /// </summary>
    public class UmbrellaPayslip : Report
    {
        Reports.UmbrellaPaylsipData umbrellaPayslipData;
        int _ContractorPaymentID;
        
        public UmbrellaPayslip(int contractorPaymentID)
        {
            _ContractorPaymentID = contractorPaymentID;
            umbrellaPayslipData = new Reports.UmbrellaPaylsipData(contractorPaymentID);
        }

        ~UmbrellaPayslip()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(true);
        }
        protected void Dispose(bool isDisposing)
        {
            if (disposed)
            {
                return;
            }

            if (isDisposing)
            {
                if (umbrellaPayslipData != null)
                    umbrellaPayslipData.Dispose();
            }
            disposed = true;
        }

        public override bool Load(StringList errorList)
        {
            ContractorPayment pymt;
            pymt = new ContractorPayment(_ContractorPaymentID);

            if (LoadReport(pymt.GetPayslipFolder() + "\\" + Report.REPORT_UMBRELLARPAYSLIP, ref errorList))
            {
                crystalReport.SetDataSource(umbrellaPayslipData.SummaryData);
                // The subreport name must match the one in UmbrellaPayslip.rpt.
                crystalReport.Subreports["UmbrellaPayrollPayRates"].SetDataSource(umbrellaPayslipData.TimesheetRatesData);
                return true;
            }

            return false;

        }

    }

    /// <summary>
    /// Payslip that reads its own data: no dataset is attached, only the "ID" parameter and a
    /// database logon.
    /// </summary>
    public class MaltaSSPayslip : Report
    {
        int _ContractorPaymentID;
        public MaltaSSPayslip(int contractorPaymentID)
        {
            _ContractorPaymentID = contractorPaymentID;
        }

        ~MaltaSSPayslip()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(true);
        }
        protected void Dispose(bool isDisposing)
        {
            if (disposed)
            {
                return;
            }

            disposed = true;
        }

        public override bool Load(StringList errorList)
        {
            ContractorPayment pymt;
            pymt = new ContractorPayment(_ContractorPaymentID);

            ParameterField pfInstanceId = new ParameterField();
            pfInstanceId.Name = "ID";
            ParameterDiscreteValue dvID = new ParameterDiscreteValue();
            dvID.Value = _ContractorPaymentID;
            pfInstanceId.CurrentValues.Add(dvID);

            if (LoadReport(pymt.GetPayslipFolder() + "\\" + Report.REPORT_MALTASSPAYSLIP, pfInstanceId, ref errorList))
            {
                // The user name and password come from application settings, and the stored
                // password is passed through Helper.DecryptString before use.
                crystalReport.SetDatabaseLogon(Setting.Application.GetFieldAsString("Username"), Helper.DecryptString(Setting.Application.GetFieldAsString("Password")));
                return true;
            }

            MessageBox.Show("Print Report Failed");
            return false;
        }

        public bool SaveAsXML(string strFile, ref StringList errorList)
        {
            return true;
        }
    }

    /// <summary>
    /// Payslip of the offshore and social security schemes. Like the Malta layout it reads its own
    /// data through the "ID" parameter and a database logon.
    /// </summary>
    public class OffshorePayslip : Report
    {
        int _ContractorPaymentID;
        public OffshorePayslip(int contractorPaymentID)
        {
            _ContractorPaymentID = contractorPaymentID;
        }

        /// <summary>
        /// This Dispose only sets the flag. Because it suppresses finalization of this object, the
        /// base finalizer no longer disposes the Crystal document.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unlike MaltaSSPayslip, a failed load returns false without showing a message box.
        /// </summary>
        public override bool Load(StringList errorList)
        {
            ContractorPayment pymt = new ContractorPayment(_ContractorPaymentID);

            ParameterField pfInstanceId = new ParameterField();
            pfInstanceId.Name = "ID";
            ParameterDiscreteValue dvID = new ParameterDiscreteValue();
            dvID.Value = _ContractorPaymentID;
            pfInstanceId.CurrentValues.Add(dvID);

            if (LoadReport(pymt.GetPayslipFolder() + "\\" + Report.REPORT_OFFSHORERPAYSLIP, pfInstanceId, ref errorList))
            {
                crystalReport.SetDatabaseLogon(Setting.Application.GetFieldAsString("Username"), Helper.DecryptString(Setting.Application.GetFieldAsString("Password")));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the payment's data to strFile.xml and its schema to strFile.xsd.
        /// </summary>
        public bool SaveAsXML(string strFile, ref StringList errorList)
        {
            // Reads the payment through the "ContractorPayment_GetByID" procedure with @ID set to
            // the payment key. The using block disposes the data object on every path.
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@ID", _ContractorPaymentID);
                if (!data.Open("ContractorPayment_GetByID"))
                {
                    errorList.Add("The payment could not be read.");
                    return false;
                }
                System.Data.DataSet ds = (System.Data.DataSet)data.DataSet;
                // For strFile "pay", this writes pay.xml with the data and pay.xsd with its
                // schema, overwriting any existing files.
                ds.WriteXml(strFile + ".xml");
                ds.WriteXmlSchema(strFile + ".xsd");
            }
            return true;
        }
    }

    /// <summary>
    /// Payslip filled from a TrustPayslipData object, which can also be saved as XML with its
    /// schema.
    /// </summary>
    public class TrustPayslip : Report
    {
        Schemas.TrustPayslipData trustPayslipData;
        int _ContractorPaymentID;

        public TrustPayslip(int contractorPaymentID)
        {
            _ContractorPaymentID = contractorPaymentID;
            trustPayslipData = new Schemas.TrustPayslipData(contractorPaymentID);
        }

        ~TrustPayslip()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(true);
        }
        protected void Dispose(bool isDisposing)
        {
            if (disposed)
            {
                return;
            }

            if (isDisposing)
            {
                if (trustPayslipData != null)
                    trustPayslipData.Dispose();
            }
            disposed = true;
        }

        public override bool Load(StringList errorList)
        {
            ContractorPayment pymt;
            pymt = new ContractorPayment(_ContractorPaymentID);

            if (LoadReport(pymt.GetPayslipFolder() + "\\" + Report.REPORT_TRUSTRPAYSLIP, ref errorList))
            {
                crystalReport.SetDataSource(trustPayslipData.SummaryData);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the payslip data to strFile + ".xml" and its schema to strFile + ".xsd", then
        /// reports success.
        /// </summary>
        public bool SaveAsXML(string strFile, ref StringList errorList)
        {
            string x = trustPayslipData.GetXml();

            System.IO.FileStream fs = new System.IO.FileStream(strFile + ".xml", System.IO.FileMode.Create);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
            // An XML declaration is written in front of the data text before it is saved.
            sw.Write("<?xml version='1.0'?>" + x);
            sw.Close();
            fs.Close();

            System.IO.FileStream fsz = new System.IO.FileStream(strFile + ".xsd", System.IO.FileMode.Create);
            System.IO.StreamWriter swsz = new System.IO.StreamWriter(fsz);
            // The schema text's utf-16 declaration is rewritten to utf-8 to match the
            // StreamWriter, which writes UTF-8 by default.
            swsz.Write(trustPayslipData.GetXmlSchema().Replace("utf-16", "utf-8"));
            swsz.Close();
            fsz.Close();

            return true;
        }
    }
}
