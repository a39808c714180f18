/*
 * Five report types, each loading a Crystal Reports layout file for one record and connecting it
 * to the database. Invoice, Direct and Generic pass a single "ID" parameter, TaxReturnGeneric
 * passes "ID" then "Reference", and Crew passes none. Every Load builds its parameters and hands
 * them with a layout path to the base LoadReport, which creates crystalReport. All but Crew then
 * set the database logon from AppConfig, which only works after LoadReport has succeeded. The
 * Load(errorList, reportName) overloads store the new layout name before loading, so later calls
 * without a name reuse it.
 */
using System;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using Cello.Schemas;
using System.Net.Mail;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Cello
{
    #region Invoice
    public class Invoice : Report
    {
        /// <summary>
        /// Record key handed to the layout as the discrete value of its first parameter.
        /// </summary>
        int _InvoiceID;
        /// <summary>
        /// Layout file name only; Load joins it to the folder that Helper.GetInvoicePath returns
        /// for this invoice, so each invoice can resolve to its own folder.
        /// </summary>
        string _ReportName = REPORT_INVOICE1;

        #region Class Constructors

        public Invoice(int docOrderPrimary, string databaseName)
        {
            _InvoiceID = docOrderPrimary;
        }
        #endregion
        #region Destructors

        /// <summary>
        /// The language runs the Report finalizer after this one, and that finalizer disposes the
        /// Crystal document; Dispose(bool) itself only sets the shared flag.
        /// </summary>
        ~Invoice()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(true);
        }
        /// <summary>
        /// The disposed check makes repeat calls do nothing; this class holds no resource of its
        /// own beyond what Report owns.
        /// </summary>
        protected void Dispose(bool isDisposing)
        {
            if (disposed)
            {
                return;
            }

            disposed = true;

        }
        #endregion
        #region Methods
        #region Load report from Data
        /// <summary>
        /// Builds a one-value "ID" parameter and loads the layout. LoadReport binds parameters by
        /// position, so this value goes to the layout's first parameter whatever its name. The name
        /// only appears in error text, and Preview later reads this value back as the record ID.
        /// </summary>
        public override bool Load(StringList errorList)
        {
            ParameterField parameterID = new ParameterField();
            parameterID.Name = "ID";

            ParameterDiscreteValue discreteValueID = new ParameterDiscreteValue();
            discreteValueID.Value = _InvoiceID;
            parameterID.CurrentValues.Add(discreteValueID);

            // With invoice 42, the path is the folder returned for 42, then a backslash, then the
            // stored name such as Invoice1.rpt. On failure errorList already holds the reason and
            // the user sees only a short message.
            if (!LoadReport(Helper.GetInvoicePath(_InvoiceID) + "\\" + _ReportName, parameterID, ref errorList))
            {
                MessageBox.Show("Print Report Failed");
                return false;
            }

            // The logon is attempted only after a successful load, because crystalReport is
            // created inside LoadReport; a logon error is logged and reported as a failed load.
            try
            {
                crystalReport.SetDatabaseLogon(AppConfig.UserName, AppConfig.Password);
                return true;
            }
            catch (Exception ex)
            {
                Log.AddException("Print Report Failed\r\n" + ex.Message, ex, true);
                MessageBox.Show("Print Report Failed");
                return false;
            }
        }

        /// <summary>
        /// Replaces the stored layout name for this and all later loads, then runs the normal
        /// parameterised load.
        /// </summary>
        public override bool Load(StringList errorList, string reportName)
        {
            _ReportName = reportName;
            return Load(errorList);
        }
        #region Helpers

        #endregion
        #endregion
        #endregion

        #region Summary
        #endregion
    }
    #endregion

    #region Direct Invoice
    /// <summary>
    /// Direct-billing invoice: the same "ID" binding as Invoice, but the layout is always taken
    /// from the shared reports folder.
    /// </summary>
    public class Direct : Report
    {
        int _InvoiceID;
        string _ReportName = REPORT_DIRECTBILLING;

        #region Class Constructors

        public Direct(int agencyInvoiceID, string databaseName)
        {
            _InvoiceID = agencyInvoiceID;

        }
        #endregion
        #region Destructors

        ~Direct()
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
        #endregion
        #region Methods
        #region Load report from data
        public override bool Load(StringList errorList)
        {
            ParameterField parameterID = new ParameterField();
            parameterID.Name = "ID";

            ParameterDiscreteValue discreteValueID = new ParameterDiscreteValue();
            discreteValueID.Value = _InvoiceID;
            parameterID.CurrentValues.Add(discreteValueID);

            // SetDatabaseLogon is outside any try here, so an exception from it reaches the caller
            // instead of becoming a false return.
            if (LoadReport(Helper.GetReportsFolder() + "\\" + _ReportName, parameterID, ref errorList))
            {
                crystalReport.SetDatabaseLogon(AppConfig.UserName, AppConfig.Password);

                return true;
            }
            MessageBox.Show("Print Report Failed");
            return false;
        }

        public override bool Load(StringList errorList, string reportName)
        {
            _ReportName = reportName;
            return Load(errorList);
        }
        #region Helpers

        #endregion
        #endregion
        #endregion

        #region Summary
        #endregion
    }
    #endregion

    #region Generic Report
    /// <summary>
    /// Generic report whose layout name is used exactly as given, with no folder added, so it must
    /// be a full or working-directory path.
    /// </summary>
    public class Generic : Report
    {
        int _ID;
        string _ReportName = string.Empty;

        #region Class Constructors

        public Generic(int ID, string databaseName, string ReportName)
        {
            _ID = ID;
            _ReportName = ReportName;
        }
        #endregion
        #region Destructors

        ~Generic()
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
        #endregion
        #region Methods
        #region Load report from data
        public override bool Load(StringList errorList)
        {
            ParameterField parameterID = new ParameterField();
            parameterID.Name = "ID";

            ParameterDiscreteValue discreteValueID = new ParameterDiscreteValue();
            discreteValueID.Value = _ID;
            parameterID.CurrentValues.Add(discreteValueID);

            // An empty _ReportName makes LoadReport throw rather than return false.
            if (LoadReport(_ReportName, parameterID, ref errorList))
            {
                crystalReport.SetDatabaseLogon(AppConfig.UserName, AppConfig.Password);

                return true;
            }
            MessageBox.Show("Print Report Failed");
            return false;
        }

        public override bool Load(StringList errorList, string reportName)
        {
            _ReportName = reportName;
            return Load(errorList);
        }
        #region Helpers

        #endregion
        #endregion
        #endregion

        #region Summary
        #endregion
    }
    #endregion
    #region TaxReturnGeneric Report
    /// <summary>
    /// Report taking both a numeric ID and a text reference, each passed to the layout as a
    /// parameter.
    /// </summary>
    public class TaxReturnGeneric : Report
    {
        int _ID;
        string _ReportName = string.Empty;
        string _Reference = string.Empty;
        #region Class Constructors

        public TaxReturnGeneric(int ID, string Reference, string databaseName, string ReportName)
        {
            _ID = ID;
            _Reference = Reference;
            _ReportName = ReportName;
        }
        #endregion
        #region Destructors

        ~TaxReturnGeneric()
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
        #endregion
        #region Methods
        #region Load report from data
        public override bool Load(StringList errorList)
        {
            // Order matters. LoadReport sets parameter i from array slot i, so ID fills the
            // layout's first parameter and Reference its second.
            ParameterField[] parameterList = new ParameterField[2];
            parameterList[0] = new ParameterField();
            parameterList[0].Name = "ID";
            ParameterDiscreteValue discreteValueID = new ParameterDiscreteValue();
            discreteValueID.Value = _ID;
            parameterList[0].CurrentValues.Add(discreteValueID);

            parameterList[1] = new ParameterField();
            parameterList[1].Name = "Reference";
            ParameterDiscreteValue discreteValueReference = new ParameterDiscreteValue();
            discreteValueReference.Value = _Reference;
            parameterList[1].CurrentValues.Add(discreteValueReference);
            // Like Generic, the stored name is the complete layout path.
            if (LoadReport(_ReportName, parameterList, ref errorList))
            {
                crystalReport.SetDatabaseLogon(AppConfig.UserName, AppConfig.Password);
                
                return true;
            }
            MessageBox.Show("Print Report Failed");
            return false;
        }

        public override bool Load(StringList errorList, string reportName)
        {
            _ReportName = reportName;
            return Load(errorList);
        }
        #region Helpers

        #endregion
        #endregion
        #endregion

        #region Summary
        #endregion
    }
    #endregion
    #region Crew Report
    /// <summary>
    /// Layout loaded with no parameters and no database logon; fileName comes straight from the
    /// constructor.
    /// </summary>
    public class Crew : Report
    {
        string fileName;

        #region Class Constructors

        public Crew(int agencyID, string reportName)
        {
            fileName = reportName;
        }
        #endregion
        #region Destructors

        ~Crew()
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
        #endregion
        #region Methods
        #region Load report from data
        public override bool Load(StringList errorList)
        {
                // This LoadReport overload passes an empty parameter array. Preview therefore
                // finds no ID to read and adds an error rather than showing the report.
                if (LoadReport(fileName, ref errorList))
                {
                    return true;
                }
            MessageBox.Show("Print Report Failed");
            return false;

            
        }
        #region Helpers

        #endregion
        #endregion
        #endregion

        #region Summary
        #endregion
    }

    #endregion
}
