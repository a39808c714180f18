/*
 * Moves a contractor payment out to an external payroll application and brings the calculated pay
 * back. Export writes one comma-separated line per pay-rate entry into a uniquely named text file.
 * It then points the payroll application's ini file at the contractor's data file, found from the
 * linked accounts database's PayrollDatabaseName in the payroll data folder. Import checks that
 * the payroll holds units for the contractor, reads the pay record for the payment's period,
 * stores gross, NI, tax and net on the payment with a Details message, and deletes the export file
 * only when nothing failed. Every query goes through GetCoonectionString, which rewrites one
 * shared DSN registry entry to that data file, so PeriodOfPayment must be set and the data file
 * must exist before export or import.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using Microsoft.Win32;

using Janus.Data;

namespace Cello
{
	// -------------------------------------------------------------------------
	//	AccessPayrollDatabaseLink
	//
	///	<summary>
	///	    Implementation of PayrollDatabaseLink to link to an OMNIS database
	///	    (Perception Data Access DF1).
	///	</summary>
	/// <remarks>
	///     This database access implementation requires an ODBC DSN and the 
	///     OMNIS ODBC driver installed.
	///     
	///     The Cello Payment entry is linked to a ContractorPayment. 
	///     This class is used to facilitate the tranference of pay details 
	///     from Cello (Agency data) to Perception Access. The payment details 
	///     are exported to a text file, which is then imported into Access.
	/// </remarks>
	// -------------------------------------------------------------------------
    class AccessPayrollDatabaseLink : PayrollDatabaseLink
    {
        /// <summary>
        /// The ERROR_ and SUCEEDED_ texts reach the user in two ways: through the caller's
        /// errorList, or through the payment's "Details" field, which ImportPaymentDetails builds
        /// from them.
        /// </summary>
        public const string ERROR_FAILEDTOEXPORT = "There was an error exporting the payment details to file.";
        public const string ERROR_PAYROLLDATAFILEINVALID = "The payroll data file could not be found, check the path under 'Settings'.";
		public const string ERROR_NOPAYRECORD = "No pay record could be found for this employee.";
        public const string ERROR_INVALIDPAYRECORD = "The pay record for this employee is invalid.";
        public const string ERROR_INVALIDVALUE = "does not cotain a valid value.";
        public const string ERROR_INVALIDPERIOD = "The period for the pay record is invalid.";
        public const string ERROR_INVALIDPAYROLLVALUES = "The details of this agency invoice do not match the values in the payroll database.";
        public const string ERROR_MISSINGPAYROLLVALUES = "No values for this agency invoice could not be found in the payroll database.";
        public const string SUCEEDED_VALIDPAYRECORD = "The pay record for this employee was imported successfully.";
        
        /// <summary>
        /// These PAYRECORD_ labels are quoted in front of ERROR_INVALIDVALUE or
        /// ERROR_MISSINGPAYROLLVALUES to name the pay-record column that failed, giving for example
        /// "'TAX' does not cotain a valid value.".
        /// </summary>
        public const string PAYRECORD_PERIOD = "Pay period";
        public const string PAYRECORD_EENI = "Employee's NI";
        public const string PAYRECORD_ERNI = "Employer's NI";
        public const string PAYRECORD_TAX = "TAX";
        public const string PAYRECORD_NET = "Net pay";
        /// <summary>
        /// REGISTRY_CELLO is used as the ODBC data source name, as the Name= value in the payroll
        /// ini file and in the connection string "DSN=CELLO_PAY;". Changing it changes all three
        /// together.
        /// </summary>
        public const string REGISTRY_CELLO = "CELLO_PAY";
        public const string REGISTRY_DATABASETYPE = "OMNIS";
        public const string DATACONNECTION_DSN = "DSN";
        public const string SQL_CONTRACTORPAYRECORD = "SELECT E_PERIOD, E_PER_GROSSPAY, E_PER_NICEES, E_PER_NICERS, E_PER_TAX, E_PER_NETPAY FROM EMP_RECORD WHERE E_CODE=@CODE AND E_PERIOD=@PERIOD";
        /// <summary>
        /// Returns a single summed quantity across all of the contractor's pay-type rows.
        /// VerifyExportedUnits treats a zero sum as "not imported".
        /// </summary>
        public const string SQL_CONTRACTORPAYRATES = "SELECT SUM(EPT_PER_QTY) FROM EMP_PAY_TYPES WHERE EPT_EMPCODE = @CODE";
        /// <summary>
        /// This is the same column list as SQL_CONTRACTORPAYRECORD but with no period filter.
        /// GetCurrenntPayrollPeriodForContractor takes the period from the first row returned.
        /// </summary>
        public const string SQL_CONTRACTORPAYPERIODRECORD = "SELECT E_PERIOD, E_PER_GROSSPAY, E_PER_NICEES, E_PER_NICERS, E_PER_TAX, E_PER_NETPAY FROM EMP_RECORD WHERE E_CODE=@CODE";
        public const string EXPORT_FILENAME = "Cello payments - @CONTRACTORREF(@NUM).txt";
        /// <summary>
        /// The extension is compared case-insensitively when listing data files. Its length of four
        /// characters is what GetListOfPayrollDatabaseNames strips from each file name.
        /// </summary>
        public const string PAYROLL_FILEEXT = ".df1";
        public const string PAYROLL_INIFILE = "AccessSetup.Ini";

        /// <summary>
        /// This is the payment the link works on. Export reads its pay-rate entries and sets
        /// ExportFileName and RunPayrollApplication. Import writes Gross, EmployeeNI, EmployerNI,
        /// Tax, Net, Details and HasError onto it.
        /// </summary>
        private ContractorPayment contractorPayment;
		// ---------------------------------------------------------------------
		//	ContractorPayment Property (Get)
		// ---------------------------------------------------------------------
		public ContractorPayment ContractorPayment
		{
			get { return this.contractorPayment; }
		}
       
		// ---------------------------------------------------------------------
		//	AccessPayrollDatabaseLink Constructor
		// ---------------------------------------------------------------------
		public AccessPayrollDatabaseLink(ContractorPayment contractorPayment)
		{
            // The payment is held for the life of the link. Every query, including the
            // connection-string lookup, starts from its AgencyInvoiceID.
            this.contractorPayment = contractorPayment;
		}
        // ---------------------------------------------------------------------
		//	GetListOfPayrollDatabaseNames
		// ---------------------------------------------------------------------
		///	<summary>Gets the names of the payroll data files.</summary>
		///	<returns>StringList</returns>
		// ---------------------------------------------------------------------
        public override StringList GetListOfPayrollDatabaseNames()
        {

            // A missing folder gives null rather than an empty list, so callers must handle both.
            string rootDir = Setting.User.AccessPayrollDataFolder;
            if (!Helper.DoesFolderExist(rootDir))
            {
                return null;
            }
            DirectoryInfo directory = new DirectoryInfo(rootDir);
            FileInfo[] files = directory.GetFiles();
            StringList names = new StringList();
            // Get only the DF1 files
            foreach (FileInfo info in files)
            {
                // The check is case-insensitive, so "Payroll1.DF1" and "Payroll1.df1" both match.
                // Removing four characters then yields "Payroll1", the form that
                // PayrollDatabaseName values take when joined back with PAYROLL_FILEEXT.
                if (info.Extension.ToUpper() == AccessPayrollDatabaseLink.PAYROLL_FILEEXT.ToUpper())
                {
                    // Remove the extension.
                    names.Add(info.Name.Substring(0, info.Name.Length - 4));
                }
            }
            // Names come back in the order returned by DirectoryInfo.GetFiles, which .NET does not
            // guarantee to be sorted.
            return names;

        }
		// ---------------------------------------------------------------------
		//	ExportPaymentDetails
		// ---------------------------------------------------------------------
		///	<summary>Export the details of the payment to file.</summary>
		// ---------------------------------------------------------------------
        public override bool ExportPaymentDetails(ref string filePath, ref StringList errorList)
        {
            // On entry filePath is the target folder. On success it is replaced with the full path
            // of the file written, which is why it is passed by ref.
            if (!Helper.DoesFolderExist(filePath))
            {
                errorList.Add(AccessPayrollDatabaseLink.ERROR_INVALIDPATHFOREXPORTFILE);
                return false;
            }
            // A period of -1 means the payment has no period yet. Every exported line starts with
            // the period, so this is raised as an argument error rather than added to errorList.
            if (this.contractorPayment.PeriodOfPayment == -1)
            {
                throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "PeriodOfPayment");
            }
            int period = this.contractorPayment.PeriodOfPayment;
            string fileName = string.Empty;
			var Filestream = default(FileStream);
			var Streamwriter = default(StreamWriter);

            try
            {
                AgencyInvoice invoice = null;
                // The invoice is opened here because the expense amount for expense entries comes
                // from it. The inner finally disposes it whether or not writing succeeds.
                invoice = new AgencyInvoice(this.contractorPayment.AgencyInvoiceID);
                string conRef = string.Empty;
                Contractor contractor = this.contractorPayment.GetContractor();
                int conID = contractor.ID;
                conRef = contractor.GetFieldAsString("Reference");
                // Only the ID and Reference are needed, so the contractor is disposed straight
                // away, before any file work.
                contractor.Dispose();
                bool exists = false;

                //Handle possible same file.
                fileName = AccessPayrollDatabaseLink.EXPORT_FILENAME;
                fileName = fileName.Replace("@CONTRACTORREF", conRef);
                // The first name tried always uses "1".
                fileName = fileName.Replace("@NUM", "1");
                fileName = filePath + "\\" + fileName;
                exists = Helper.DoesFileExist(fileName);

                int fileNumber = 1;

                // The loop starts with fileNumber 1 and increments after each check. Example: for
                // reference ABC with "(1)" already present, it checks "(1)" again, then "(2)"; if
                // "(2)" is free, the file becomes "Cello payments - ABC(2).txt".
                while (exists)
                {
                    fileName = AccessPayrollDatabaseLink.EXPORT_FILENAME;
                    fileName = fileName.Replace("@CONTRACTORREF", conRef);
                    fileName = fileName.Replace("@NUM", (fileNumber).ToString());
                    fileName = filePath + "\\" + fileName;
                    exists = Helper.DoesFileExist(fileName);
                    fileNumber++;
                }

                // create a writer and open the file
                Filestream = new System.IO.FileStream(fileName, FileMode.Create, FileAccess.Write);

                // The name is stored on the payment before any line is written.
                // ImportPaymentDetails later deletes this file once the pay record has been read
                // back without errors.
                this.contractorPayment.ExportFileName = fileName;

                Streamwriter = new System.IO.StreamWriter(Filestream);
                // now fill the file with entries
                try
                {
                    // Each pay-rate entry becomes one CRLF-terminated line: period, reference,
                    // entry Name, an empty field, Units, 1, 1 and the rounded amount. Example:
                    // period 5, reference ABC, entry BASIC with 37.5 units gives
                    // "5,ABC,BASIC,,37.5,1,1," followed by the amount. An empty list leaves an
                    // empty file, which still counts as exported.
                    for (int i = 0; i < this.contractorPayment.ListOfPayrollPayRatePaymentEntries.Count; i++)
                    {
                        Streamwriter.Write(period.ToString() + ",");
                        Streamwriter.Write(conRef + ",");
                        string code = this.contractorPayment.ListOfPayrollPayRatePaymentEntries.GetFieldAsString(i, "Name");
                        Streamwriter.Write(code + ",");
                        Streamwriter.Write(",");
                        decimal quan = this.contractorPayment.ListOfPayrollPayRatePaymentEntries.GetFieldAsDecimal(i, "Units");
                        Streamwriter.Write(quan.ToString() + ",");
                        Streamwriter.Write("1,");  //Rate
                        Streamwriter.Write("1,");  //Multiple
                        decimal amount = new decimal();
                        amount = 0;
                        // Non-expense entries export their own Amount. Any entry flagged IsExpense
                        // exports the invoice's whole CalculateExpenseCost result instead.
                        if (!this.contractorPayment.ListOfPayrollPayRatePaymentEntries.GetFieldAsBool(i, "IsExpense"))
                        {
                            amount = this.contractorPayment.ListOfPayrollPayRatePaymentEntries.GetFieldAsDecimal(i, "Amount");
                        }
                        else
                        {
                            amount = invoice.CalculateExpenseCost();
                        }
                        Streamwriter.Write(Helper.Round(amount, 5).ToString());
                        Streamwriter.Write("\r\n"); //return
                    }
                }
                finally
                {
                    if (invoice != null)
                    {
                        invoice.Dispose();
                    }
                }
                Streamwriter.Close();
            }
            catch (Exception ex)
            {
                // Any failure while naming, opening or writing the file is logged and reported as
                // ERROR_FAILEDTOEXPORT. The outer finally still closes the writer and stream.
                Log.AddException(ex);
                errorList.Add(AccessPayrollDatabaseLink.ERROR_FAILEDTOEXPORT);
                return false;
            }
            finally
            {
                // The writer is closed before its stream, so that what it still holds is written
                // rather than thrown at a closed stream.
                if (Streamwriter != null)
                {
                    Streamwriter.Close();
                }
                if (Filestream != null)
                {
                    Filestream.Close();
                }
            }
            // The file's existence is checked again after the streams are closed, so the method
            // only succeeds when the file is really on disk.
            if (!Helper.DoesFileExist(fileName))
            {
                errorList.Add(AccessPayrollDatabaseLink.ERROR_FAILEDTOEXPORT);
                return false;
            }

            // The ini file's update result is stored on the payment rather than returned. A failed
            // ini update does not make the export fail.
            this.contractorPayment.RunPayrollApplication = this.UpdatePayrollIniFile(this.contractorPayment);
            filePath = fileName;
            return true;
        }
        // ---------------------------------------------------------------------
		//	ImportPaymentDetails
		// ---------------------------------------------------------------------
		///	<summary>Imports the calculated pay details from the payroll 
        ///     database.</summary>
		// ---------------------------------------------------------------------
        public override bool ImportPaymentDetails(ref StringList errorList)
        {
            // As in export, an unset period is an argument error, because the pay record is looked
            // up by period.
            if (this.contractorPayment.PeriodOfPayment == -1)
            {
                throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "PeriodOfPayment");
            }
			var contractor = default(Contractor);
			string conRef = string.Empty;
            try
            {
                // The contractor is opened only to read its Reference, and the finally disposes it
                // even if GetFieldAsString throws.
                contractor = this.contractorPayment.GetContractor();
                conRef = contractor.GetFieldAsString("Reference");
            }
            finally
            {
                if (contractor != null)
                {
                    contractor.Dispose();
                }
            }
            int period = this.contractorPayment.PeriodOfPayment;
            Log.AddMessage("INFO: Importing pay details for " + Setting.Global.ContractorNameSingular + " ref.:" + conRef);
            Log.AddMessage("INFO: Payment relates to period:" + period.ToString());

            bool hasError = false;

            //first check that the values are as exported.
            //stops the rates being changed on the contractors database.
            //first get how many are added to the employee pay rate definitions
            using (AgencyInvoice agencyInvoice = new AgencyInvoice(this.contractorPayment.AgencyInvoiceID))
            {
                // The summed units are passed to VerifyExportedUnits. A failure there sets
                // hasError, which later marks the whole record as invalid even when every column
                // below reads correctly; the reason is only in errorList.
                decimal units = agencyInvoice.CalculateSumOfUnits();
                hasError = !this.VerifyExportedUnits(conRef, units, ref errorList);
            }

            Log.AddMessage("INFO: Importing calculated pay details for " + Setting.Global.ContractorNameSingular + ".");
            // A null row covers no matching record, a missing data file and a swallowed query
            // failure alike. All three end in the ERROR_NOPAYRECORD branch below.
            System.Data.DataRow row = this.GetPayDetailsForContractor(ref errorList, conRef, period);
            if (row != null)
            {
                string error = string.Empty;
                
                // Period
                if (Helper.IsValidInt(row[0]))
                {
                    // The record was already selected by period, so this compares the returned
                    // period with the payment's own.
                    if (Convert.ToInt32(row[0]) != period)
                    {
                        Log.AddMessage("ERROR: " + AccessPayrollDatabaseLink.ERROR_INVALIDPERIOD);
                        error += "'" + AccessPayrollDatabaseLink.ERROR_INVALIDPERIOD + "\r\n";
                        hasError = true;
                    }
                }
                else
                {
                    Log.AddMessage("ERROR: " + AccessPayrollDatabaseLink.PAYRECORD_PERIOD + "' " + AccessPayrollDatabaseLink.ERROR_INVALIDVALUE);
                    error += "'" + AccessPayrollDatabaseLink.PAYRECORD_PERIOD + "' " + AccessPayrollDatabaseLink.ERROR_INVALIDVALUE + "\r\n";
                    hasError = true;
                }
                //Gross
                if (Helper.IsValidDecimal(row[1]))
                {
                    decimal grossPay = Convert.ToDecimal(row[1]);
                    this.contractorPayment.SetFieldValue("Gross", grossPay);
                }
                else
                {
                    Log.AddMessage("ERROR: " + AccessPayrollDatabaseLink.PAYRECORD_EENI + "' " + AccessPayrollDatabaseLink.ERROR_INVALIDVALUE);
                    error += "'" + AccessPayrollDatabaseLink.PAYRECORD_EENI + "' " + AccessPayrollDatabaseLink.ERROR_INVALIDVALUE + "\r\n";
                    hasError = true;
                }
                //Employee's NI
                if (Helper.IsValidDecimal(row[2]))
                {
                    decimal ni = Convert.ToDecimal(row[2]);
                    this.contractorPayment.SetFieldValue("EmployeeNI", ni);
                }
                else
                {
                    Log.AddMessage("ERROR: " + AccessPayrollDatabaseLink.PAYRECORD_EENI + "' " + AccessPayrollDatabaseLink.ERROR_INVALIDVALUE);
                    error += "'" + AccessPayrollDatabaseLink.PAYRECORD_EENI + "' " + AccessPayrollDatabaseLink.ERROR_INVALIDVALUE + "\r\n";
                    hasError = true;
                }
                //Employer's NI
                if (Helper.IsValidDecimal(row[3]))
                {
                    decimal ni = Convert.ToDecimal(row[3]);
                    this.contractorPayment.SetFieldValue("EmployerNI", ni);
                }
                else
                {
                    Log.AddMessage("ERROR: " + AccessPayrollDatabaseLink.PAYRECORD_ERNI + "' " + AccessPayrollDatabaseLink.ERROR_INVALIDVALUE);
                    error += "'" + AccessPayrollDatabaseLink.PAYRECORD_ERNI + "' " + AccessPayrollDatabaseLink.ERROR_INVALIDVALUE + "\r\n";
                    hasError = true;
                }
                //Tax
                if (Helper.IsValidDecimal(row[4]))
                {
                    decimal ni = Convert.ToDecimal(row[4]);
                    this.contractorPayment.SetFieldValue("Tax", ni);
                }
                else
                {
                    Log.AddMessage("ERROR: " + AccessPayrollDatabaseLink.PAYRECORD_TAX + "' " + AccessPayrollDatabaseLink.ERROR_INVALIDVALUE);
                    error += "'" + AccessPayrollDatabaseLink.PAYRECORD_TAX + "' " + AccessPayrollDatabaseLink.ERROR_INVALIDVALUE + "\r\n";
                    hasError = true;
                }
                //Net pay
                if (Helper.IsValidDecimal(row[5]))
                {
                    decimal net = Convert.ToDecimal(row[5]);
                    // A net pay of zero is taken as pay that has not been calculated, not as a
                    // valid figure. It is reported with ERROR_MISSINGPAYROLLVALUES and Net is left
                    // unchanged.
                    if (net == 0)
                    {
                        Log.AddMessage("ERROR: " + AccessPayrollDatabaseLink.PAYRECORD_NET + "' " + AccessPayrollDatabaseLink.ERROR_MISSINGPAYROLLVALUES);
                        error += "'" + AccessPayrollDatabaseLink.PAYRECORD_NET + "' " + AccessPayrollDatabaseLink.ERROR_MISSINGPAYROLLVALUES + "\r\n";
                        hasError = true;
                    }
                    else
                    {
                        this.contractorPayment.SetFieldValue("Net", net);
                    }
                }
                else
                {
                    Log.AddMessage("ERROR: " + AccessPayrollDatabaseLink.PAYRECORD_NET + "' " + AccessPayrollDatabaseLink.ERROR_INVALIDVALUE);
                    error += "'" + AccessPayrollDatabaseLink.PAYRECORD_NET + "' " + AccessPayrollDatabaseLink.ERROR_INVALIDVALUE + "\r\n";
                    hasError = true;
                }

                // Details always begins with an overall status line, followed by the per-column
                // errors when there are any. HasError is set in both branches so the final return
                // reflects this import only.
                if (hasError)
                {
                    Log.AddMessage("ERROR: There was an error in the pay record.");
                    string details = AccessPayrollDatabaseLink.ERROR_INVALIDPAYRECORD + "\r\n" + error;
                    this.contractorPayment.SetFieldValue("Details", details);
                    this.contractorPayment.HasError = true;
                }
                else
                {
                    Log.AddMessage("SUCCESS: The pay record was succsessfully returned.");
                    string details = AccessPayrollDatabaseLink.SUCEEDED_VALIDPAYRECORD + "\r\n";
                    this.contractorPayment.SetFieldValue("Details", details);
                    this.contractorPayment.HasError = false;
                }
            }
            else
            {
                Log.AddMessage("ERROR: No calculated pay record found.");
                string details = AccessPayrollDatabaseLink.ERROR_NOPAYRECORD + "\r\n";
                // With no row, Details also carries everything collected in errorList, including
                // connection and unit-check messages.
                details += errorList.Text + "\r\n";
                this.contractorPayment.SetFieldValue("Details", details);
                this.contractorPayment.HasError = true;
            }
            // The export file is removed only after a clean import. On any error it is kept so the
            // export can be examined or imported again.
            if (!this.contractorPayment.HasError)
            {
                if (Helper.DoesFileExist(this.contractorPayment.ExportFileName))
                {
                    System.IO.File.Delete(this.contractorPayment.ExportFileName);
                }
            }
            return !this.contractorPayment.HasError;
        }
        // ---------------------------------------------------------------------
		//	VerifyExportedUnits
		// ---------------------------------------------------------------------
		///	<summary>Checks that pay units for the contractor are present in 
        ///     the payroll database.</summary>
		// ---------------------------------------------------------------------
        public bool VerifyExportedUnits(string contractorReference, decimal units, ref StringList errorList)
        {
            // An empty reference is raised as an argument error instead of querying for a blank
            // employee code.
            if (contractorReference == string.Empty)
            {
                throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "contractorReference");
            }
            string conString = this.GetCoonectionString();
            if (conString == string.Empty)
            {
                errorList.Add(AccessPayrollDatabaseLink.ERROR_PAYROLLDATAFILEINVALID);
                return false;
            }
            string queryString = AccessPayrollDatabaseLink.SQL_CONTRACTORPAYRATES;
            // ODBC uses positional "?" markers, so the name given to AddWithValue does not matter;
            // only the order in which parameters are added does.
            queryString = queryString.Replace("@CODE", "?");
            Log.AddMessage("INFO: Querying payroll database to check pay details have been succesfully imported.\r\n");
            Log.AddMessage("'" + queryString + "'");
            OdbcConnection olegDBConnection = null;
            // This first command has no open connection. It is replaced inside the try once the
            // connection is open.
            OdbcCommand olegDBSQL = new OdbcCommand(queryString, olegDBConnection);
            DataTable myData = new System.Data.DataTable();
            try
            {
                // Opening connection
                olegDBConnection = new System.Data.Odbc.OdbcConnection(conString);
                olegDBConnection.Open();

                olegDBSQL = new System.Data.Odbc.OdbcCommand(queryString, olegDBConnection);
                olegDBSQL.Parameters.AddWithValue("@CODE", contractorReference);
                System.Data.Odbc.OdbcDataReader reader = olegDBSQL.ExecuteReader(System.Data.CommandBehavior.Default);

                // Adding Columns to Table from Reader
                for (int i = 0; (i <= (reader.FieldCount - 1)); i++)
                {
                    // Every column is typed as string, so values from the reader are stored as
                    // text and later parsed with IsValidInt and Convert.
                    myData.Columns.Add(("Col" + i.ToString()), typeof(string));
                }

                // Getting Values from Reader
                while (reader.Read())
                {
                    object[] reader_values = new object[reader.FieldCount];
                    reader.GetValues(reader_values);
                    myData.Rows.Add(reader_values);
                }

                // Closing
                reader.Close();
                olegDBConnection.Close();
            }
            catch
            {
            }
            if (myData.Rows.Count > 0)
            {
                // The SUM lands in row 0, column 0. It must pass IsValidInt, and a zero sum is
                // rejected just after.
                if (Helper.IsValidInt(myData.Rows[0][0]))
                {
                     Log.AddMessage("SUCCESS: Entires returned for " + Setting.Global.ContractorNameSingular + ".");
                     decimal unitsReturned = Convert.ToInt32(myData.Rows[0][0]);
                     decimal expectedUnits = this.contractorPayment.GetFieldAsInt("NoOfPayrollRates");
                     if(unitsReturned == 0)
                     {
                           Log.AddMessage("ERROR: Number of payroll units in payroll are zero.");
                           errorList.Add(AccessPayrollDatabaseLink.ERROR_MISSINGPAYROLLVALUES);
                           return false;
                     }
                    if (olegDBSQL != null)
                    {
                        olegDBSQL.Dispose();
                    }
                    if (myData != null)
                    {
                        myData.Dispose();
                    }
                     // True only when the summed quantity is a valid integer other than zero.
                     // Every false return adds ERROR_MISSINGPAYROLLVALUES to errorList.
                     return true;
                }
                else
                {
                    Log.AddMessage("ERROR: Entries were found but were invalid(not a valid int).");
                   errorList.Add(AccessPayrollDatabaseLink.ERROR_MISSINGPAYROLLVALUES);
                   return false; 
                }
            }
            else
            {
                Log.AddMessage("ERROR: No entries were found or were invalid.");
                errorList.Add(AccessPayrollDatabaseLink.ERROR_MISSINGPAYROLLVALUES);
                return false;
            }
        }
        /// <summary>
        /// Returns the first row of the pay record for one contractor and period, with columns in
        /// SQL_CONTRACTORPAYRECORD order, or null when nothing is found or the query fails. A
        /// missing data file also adds ERROR_PAYROLLDATAFILEINVALID to errorList.
        /// </summary>
        public DataRow GetPayDetailsForContractor(ref StringList errorList, string contractorReference, int period)
        {
            if (contractorReference == string.Empty)
            {
                throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "contractorReference");
            }
            string conString = this.GetCoonectionString();
            if (conString == string.Empty)
            {
                errorList.Add(AccessPayrollDatabaseLink.ERROR_PAYROLLDATAFILEINVALID);
                return null;
            }
            string queryString = AccessPayrollDatabaseLink.SQL_CONTRACTORPAYRECORD;
            queryString = queryString.Replace("@CODE", "?");
            // The period is written into the SQL text as a number while the code stays a bound
            // parameter. Period 5 gives "... WHERE E_CODE=? AND E_PERIOD=5".
            queryString = queryString.Replace("@PERIOD", period.ToString());
            Log.AddMessage("'" + queryString + "'");
            OdbcConnection olegDBConnection = null;
            DataTable myData = new System.Data.DataTable();
            try
            {
                // Opening connection
                olegDBConnection = new System.Data.Odbc.OdbcConnection(conString);
                olegDBConnection.Open();

                OdbcCommand olegDBSQL = new System.Data.Odbc.OdbcCommand(queryString, olegDBConnection);
                olegDBSQL.Parameters.AddWithValue("@CODE", contractorReference);
                System.Data.Odbc.OdbcDataReader reader = olegDBSQL.ExecuteReader(System.Data.CommandBehavior.Default);

                // Adding Columns to Table from Reader
                for (int i = 0; (i <= (reader.FieldCount - 1)); i++)
                {
                    // As in VerifyExportedUnits, all columns are strings, so callers must parse
                    // each value by index.
                    myData.Columns.Add(("Col" + i.ToString()), typeof(string));
                }

                // Getting Values from Reader
                while (reader.Read())
                {
                    object[] reader_values = new object[reader.FieldCount];
                    reader.GetValues(reader_values);
                    myData.Rows.Add(reader_values);
                }

                // Closing
                reader.Close();
                olegDBConnection.Close();
            }
            catch
            {
            }
            if (myData.Rows.Count > 0)
            {
                // Only the first matching row is used, even if several match.
                return myData.Rows[0];
            }
            return null;
        }
		// ---------------------------------------------------------------------
		//	RunPayrollApplication
		// ---------------------------------------------------------------------
		///	<summary>Starts the payroll application if it is not already 
        ///     running.</summary>
		public override bool RunPayrollApplication()
		{
            // Returns true only when the application exists and was launched by this call. It
            // returns false both when the path is missing and when it is already running.
            string perceptionPath = Setting.User.AccessPayrollApp;
            if (Helper.DoesFileExist(perceptionPath))
			{
                if(!Helper.IsAppRunning(perceptionPath))
                {
                    Helper.RunApp(perceptionPath);
				    return true;
                }
                else
                {
                    return false;
                }
			}

			return false;
        }
		// ---------------------------------------------------------------------
		///	<summary>Sets the data file path up for payroll application.</summary>
		// ---------------------------------------------------------------------
        public override bool SetDefaultPayrollDatabase(int IDOfContractor)
        {
            // This uses the contractor-ID overload, which finds the data file from the contractor
            // directly instead of through an agency invoice.
            return this.UpdatePayrollIniFile(IDOfContractor);
        }
		
		// ---------------------------------------------------------------------
		///	<summary>Writes updates file to point to the database file to use 
        ///     when exporting Cello payment data....requirement for Perception 
        ///     access.</summary>
		// ---------------------------------------------------------------------
        public bool UpdatePayrollIniFile(ContractorPayment contractorPayment)
        {
            // The contractor is found through the payment's agency invoice. Its linked accounts
            // database gives the PayrollDatabaseName.
            int agencyInvoiceID = contractorPayment.AgencyInvoiceID;
			var agencyInvoice = default(AgencyInvoice);
			var accountsLink = default(AccountsDatabaseLink);
            string databaseFileName = string.Empty; ;
            try
            {
                agencyInvoice = new AgencyInvoice(agencyInvoiceID);

                accountsLink = AccountsDatabaseLinkFactory.GetClass(Contractor.GetIDOfLinkedACsDatabase(agencyInvoice.GetFieldAsInt("ContractorID")));
                // Example: with the payroll data folder set to D:\Pay and a PayrollDatabaseName of
                // "Payroll1", the result is "D:\Pay\Payroll1.df1".
                databaseFileName = Setting.User.AccessPayrollDataFolder + "\\" + accountsLink.GetFieldAsString("PayrollDatabaseName") + AccessPayrollDatabaseLink.PAYROLL_FILEEXT;

                // The return value is computed before the finally runs, so the invoice and
                // accounts link are disposed only after the ini file has been written.
                return this.WritePayrolliniFile(databaseFileName);
            }
            finally 
            {
                if(agencyInvoice != null)
                {
                    agencyInvoice.Dispose();
                }
                if(accountsLink != null)
                {
                    accountsLink.Dispose();
                }
            }
            
        }
        // ---------------------------------------------------------------------
		///	<summary>Gets the current payroll period for the contractor.</summary>
		// ---------------------------------------------------------------------
        public override int GetCurrenntPayrollPeriodForContractor(ref StringList errorList, string contractorReference)
        {
            DataRow row = this.GetPayDetailsForContractor(ref errorList, contractorReference, 1);
            if (contractorReference == string.Empty)
            {
                throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "contractorReference");
            }
            string conString = this.GetCoonectionString();
            if (conString == string.Empty)
            {
                errorList.Add(AccessPayrollDatabaseLink.ERROR_PAYROLLDATAFILEINVALID);
                return -1;
            }
            // Unlike GetPayDetailsForContractor, this query has no period filter, so it can return
            // every period row held for the contractor.
            string queryString = AccessPayrollDatabaseLink.SQL_CONTRACTORPAYPERIODRECORD;
            queryString = queryString.Replace("@CODE", "?");
            OdbcConnection olegDBConnection = null;
            DataTable myData = new System.Data.DataTable();
            try
            {
                // Opening connection
                olegDBConnection = new System.Data.Odbc.OdbcConnection(conString);
                olegDBConnection.Open();

                OdbcCommand olegDBSQL = new System.Data.Odbc.OdbcCommand(queryString, olegDBConnection);
                olegDBSQL.Parameters.AddWithValue("@CODE", contractorReference);
                System.Data.Odbc.OdbcDataReader reader = olegDBSQL.ExecuteReader(System.Data.CommandBehavior.Default);

                // Adding Columns to Table from Reader
                for (int i = 0; (i <= (reader.FieldCount - 1)); i++)
                {
                    myData.Columns.Add(("Col" + i.ToString()), typeof(string));
                }

                // Getting Values from Reader
                while (reader.Read())
                {
                    object[] reader_values = new object[reader.FieldCount];
                    reader.GetValues(reader_values);
                    myData.Rows.Add(reader_values);
                }

                // Closing
                reader.Close();
                olegDBConnection.Close();
            }
            catch
            {
            }
            // The result is -1 when there is no connection, no rows, or a first value that cannot
            // be converted. Otherwise it is E_PERIOD from the first row returned.
            int returnValue = -1;
            if (myData.Rows.Count >0)
            {
                try
                {
                    returnValue = Convert.ToInt32(myData.Rows[0][0]);
                }
                catch
                {
                    returnValue = -1;
                }
            }
            else
            {
                return -1;
            }
            return returnValue;
        }
        
        // ---------------------------------------------------------------------
		///	<summary>Writes updates file to point to the database file to use 
        ///     when exporting Cello payment data....requirement for Perception 
        ///     access.</summary>
		// ---------------------------------------------------------------------
        public bool UpdatePayrollIniFile(int IDOfContractor)
        {
            // This matches the ContractorPayment overload but starts from a contractor ID, so it
            // needs no agency invoice.
            int contractorID = IDOfContractor;
			var accountsLink = default(AccountsDatabaseLink);
            string databaseFileName = string.Empty; ;
            try
            {
                accountsLink = AccountsDatabaseLinkFactory.GetClass(Contractor.GetIDOfLinkedACsDatabase(contractorID));
                databaseFileName = Setting.User.AccessPayrollDataFolder + "\\" + accountsLink.GetFieldAsString("PayrollDatabaseName") + AccessPayrollDatabaseLink.PAYROLL_FILEEXT;
                return this.WritePayrolliniFile(databaseFileName);
            }
            finally
            {

                if (accountsLink != null)
                {
                    accountsLink.Dispose();
                }
            }

        }
		// ---------------------------------------------------------------------
		///	<summary>Writes the payroll application's ini file so that it 
        ///     points to the given database file.</summary>
		// ---------------------------------------------------------------------
        private bool WritePayrolliniFile(string databaseFileName)
        {
            // Returns false without touching the ini file if the data file name is empty or the
            // data file does not exist, so the ini file never points at a missing file.
            if (databaseFileName == string.Empty)
            {
                return false;
            }
            if (!Helper.DoesFileExist(databaseFileName))
            {
                return false;
            }
			var file = default(StreamReader);
			var writer = default(StreamWriter);
            try
            {
				var tempText = new StringList();
                // The ini file is expected in the same folder as the payroll application set in
                // AccessPayrollApp. If it is missing, false is returned rather than a new file
                // being created.
                string iniFile = Helper.GetDirectoryFromFileName(Setting.User.AccessPayrollApp) + "\\" + AccessPayrollDatabaseLink.PAYROLL_INIFILE;
                if (!Helper.DoesFileExist(iniFile))
                {
                    return false;
                }
                file = System.IO.File.OpenText(iniFile);
                string text = null;
               
                while ((text = file.ReadLine()) != null)
                {
                    tempText.Add(text);
                }
                // The layout of the file is relied on: the second line is overwritten with the
                // Name= entry and the third with the Path1= data file path, and all other lines
                // are written back unchanged.
                tempText[1] = "Name=" + AccessPayrollDatabaseLink.REGISTRY_CELLO;
                tempText[2] = "Path1=" + databaseFileName;
                // The reader is closed before CreateText because the same file is then truncated
                // and rewritten.
                file.Close();
                writer = System.IO.File.CreateText(iniFile);
                foreach(string tabularText in tempText)
                {
                    writer.WriteLine(tabularText);
                }
                writer.Close();
               
                return true;
            }
            catch (Exception)
            {
                // Any read or write failure, including a file with too few lines for the
                // overwrites above, gives false instead of an exception.
                return false;
            }
        }
        public string GetCoonectionString()
        {
            // The data file is found in the same way as in
            // UpdatePayrollIniFile(ContractorPayment). The returned DSN only works while the
            // registry entries written below point at it.
            int agencyInvoiceID = this.contractorPayment.AgencyInvoiceID;
			var agencyInvoice = default(AgencyInvoice);
			var accountsLink = default(AccountsDatabaseLink);
            string databaseFileName = string.Empty;
            try
            {
                // The linked accounts database is found through the contractor on the agency
                // invoice, and its PayrollDatabaseName plus ".df1" in the payroll data folder gives
                // the data file.
                agencyInvoice = new AgencyInvoice(agencyInvoiceID);
                accountsLink = AccountsDatabaseLinkFactory.GetClass(Contractor.GetIDOfLinkedACsDatabase(agencyInvoice.GetFieldAsInt("ContractorID")));
                databaseFileName = Setting.User.AccessPayrollDataFolder + "\\" + accountsLink.GetFieldAsString("PayrollDatabaseName") + AccessPayrollDatabaseLink.PAYROLL_FILEEXT;
                Log.AddMessage("INFO: Reading from database '" + databaseFileName + "'.");
            }
            finally
            {
                if (agencyInvoice != null)
                {
                    agencyInvoice.Dispose();
                }
                if (accountsLink != null)
                {
                    accountsLink.Dispose();
                }
            }
            // An empty string means "no usable data file". Every caller checks for it and reports
            // ERROR_PAYROLLDATAFILEINVALID.
            if (databaseFileName == string.Empty)
            {
                return string.Empty;
            }
            if (!Helper.DoesFileExist(databaseFileName))
            {
                return string.Empty;
            }
            // Check that the Cello Pay entry is in the list of DSN's

            if (Helper.GetRegistryKeyValue(@"Software\ODBC\ODBC.INI\ODBC Data Sources", AccessPayrollDatabaseLink.REGISTRY_CELLO) == null)
            {
                // The data source is added to the ODBC data sources list only when it is not there
                // yet, with REGISTRY_DATABASETYPE as its driver type value.
                Helper.SetRegistryKeyValue(@"Software\ODBC\ODBC.INI\ODBC Data Sources", AccessPayrollDatabaseLink.REGISTRY_CELLO,AccessPayrollDatabaseLink.REGISTRY_DATABASETYPE);
            }
            // set the path into the registery for the CELLO_PAY
            // replacing previous setting.
            Helper.SetRegistryKeyValue(@"Software\ODBC\ODBC.INI\" + AccessPayrollDatabaseLink.REGISTRY_CELLO, "DataFilePath", databaseFileName);
            Helper.SetRegistryKeyValue(@"Software\ODBC\ODBC.INI\" + AccessPayrollDatabaseLink.REGISTRY_CELLO, "Description", string.Empty);
            Helper.SetRegistryKeyValue(@"Software\ODBC\ODBC.INI\" + AccessPayrollDatabaseLink.REGISTRY_CELLO, "Driver", System.Environment.SystemDirectory + "\\" + "omodbc32.dll");
            Helper.SetRegistryKeyValue(@"Software\ODBC\ODBC.INI\" + AccessPayrollDatabaseLink.REGISTRY_CELLO, "Password", "~");
            Helper.SetRegistryKeyValue(@"Software\ODBC\ODBC.INI\" + AccessPayrollDatabaseLink.REGISTRY_CELLO, "Username", "");

            // The connection string names only the DSN, for example "DSN=CELLO_PAY;". The file
            // path and driver come from the registry entries written above.
            return AccessPayrollDatabaseLink.DATACONNECTION_DSN + "=" + AccessPayrollDatabaseLink.REGISTRY_CELLO + ";";
        }
    }
}
