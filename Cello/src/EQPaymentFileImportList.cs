/*
 * Reads a comma-delimited payment file through the ODBC text driver and turns each data row into
 * an amount, date and text entry in the inherited list. AllocatePayments then works over those
 * entries. For each one with an agency set, it saves a new AgencyPayment. When an invoice is also
 * set and not yet fully paid, it saves an allocation tying that payment to the invoice. Import
 * calls Empty before adding rows, so each import replaces what an earlier one loaded.
 */
using System;
using System.Data;
using System.Data.Odbc;

namespace Cello
{
    public class EQPaymentFileImportList : AgencyPaymentImportList
    {
        // Error messages
        private const string ERROR_FILEMISSING = "The import file '{0}' could not be found.";
        private const string ERROR_FILEINVALID = "The import file format is invalid:";
        private const string FIELD_TRANSACTIONTYPE = "BGC";


        public EQPaymentFileImportList() : base()
        {
            
        }

        /// <summary>
        /// The finalizer passes false, so only the shared disposal logic in the override runs on
        /// this path.
        /// </summary>
        ~EQPaymentFileImportList()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(true);
        }

        /// <summary>
        /// The disposed flag makes repeat calls return at once, so base disposal runs at most once
        /// through this override.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (disposed)
                return;

            base.Dispose(isDisposing);

            disposed = true;
        }

        /// <summary>
        /// Returns false with a message when the file is missing or when connecting, querying or
        /// reading throws; otherwise it replaces the list contents and returns true.
        /// </summary>
        public override bool Import(string fileName, ref StringList errorList)
        {
            // Check to see if the file exists
            if (!(Helper.DoesFileExist(fileName)))
            {
                errorList.Add(string.Format(ERROR_FILEMISSING, fileName));
                return false;
            }

            // Fill the structures
            OdbcConnection remitConn = null;
            DataSet remitDS = null;
            OdbcDataAdapter remitAdapter = null;

            // The text driver treats the folder as the database and each file in it as a table, so
            // the connection gets only the directory and the query names the file.
            try
            {
                // Get directory and file path from the given full path.
                string dir = Helper.GetDirectoryFromFileName(fileName);

                // Create a connection object
                remitConn = new OdbcConnection("Driver={Microsoft Text Driver (*.txt; *.csv)};DBQ=" + dir);
                remitConn.Open();

                // Get the file name
                string name = Helper.GetNameFromFileName(fileName);

                // Create a SQL select statement string. Note that the comma delimited
                // file is accessed as a 'table' in the SQL statement.
                remitAdapter = new OdbcDataAdapter("Select * FROM [" + name.Replace("]", "]]") + "]", remitConn);

                // Fill the DataSet
                remitDS = new DataSet();
                // The results land in a table named "TextDB", which is the only table and so is
                // read below as Tables[0].
                remitAdapter.Fill(remitDS, "TextDB");

                // Clear any data
                Empty();

                // Work through each row
                for (int r = 1; r < remitDS.Tables[0].Rows.Count; r++)
                {
                    // The loop starts at index 1, so row 0 of the filled table is never added.
                    // Column 9 gives the text, column 12 the amount and column 6 the date.
                    string desc = remitDS.Tables[0].Rows[r][9].ToString();
                    string desc2 = remitDS.Tables[0].Rows[r][9].ToString();

                    // A cell that fails to convert keeps its default, so one bad cell never aborts
                    // the import; e.g. an amount cell of "abc" is stored as 0.00.
                    decimal am = 0.00m;
                    try { am = Convert.ToDecimal(remitDS.Tables[0].Rows[r][12]); }
                    catch { }

                    string open = string.Empty;
                    try { open = remitDS.Tables[0].Rows[r][9].ToString(); }
                    catch { }

                    DateTime dt = DateTime.Today;
                    try { dt = Convert.ToDateTime(remitDS.Tables[0].Rows[r][6]); }
                    catch { }

                    Add(am, dt, open);
                }

                // Clean up
                remitConn.Close();

                // Pass
                return true;
            }
            catch (Exception excep)
            {
                // The exception message goes on a new line after the header text.
                errorList.Add(ERROR_FILEINVALID + "\r\n" + excep.Message);
                return false;
            }
            finally
            {
                // Cleanup DS
                if (remitConn != null)
                    remitConn.Dispose();

                // Each object is disposed only if it was created, so a failure partway through
                // skips the ones still null.
                if (remitAdapter != null)
                    remitAdapter.Dispose();

                if (remitDS != null)
                    remitDS.Dispose();
            }
        }

        /// <summary>
        /// Returns false only when the list is empty. Otherwise it returns true once every row is
        /// visited, and errorList is passed on to each Save call.
        /// </summary>
        public override bool AllocatePayments(ref StringList errorList)
        {
            // Check for records
            if (Count < 1)
                return false;

            // Show progression in status bar
            string status = string.Empty;

            // Process each row in the list.
            for (int rowIndex = 0; rowIndex < Count; rowIndex++)
            {
                // The one-based position goes into the status text, e.g. the third of ten rows
                // passes 3 and 10.
                status = string.Format(TEXT_STATUS, rowIndex + 1, Count);
                DoAllocatingPaymentEvent(status);

                // Confirm that an agency is allocated...
                if (GetFieldAsInt(rowIndex, "AgencyID") != -1)
                {
                    int agencyPaymentID = -1;

                    // Create our AgencyPayment record from the parent.
                    using (AgencyPayment ap = new AgencyPayment(-1))
                    {
                        ap.SetFieldValue("AgencyID", GetFieldAsInt(rowIndex, "AgencyID"));
                        ap.SetFieldValue("ReceivedDate", GetFieldAsDateTime(rowIndex, "PaymentDate"));
                        ap.SetFieldValue("Amount", GetFieldAsDecimal(rowIndex, "Amount"));

                        ap.Save(ref errorList);
                        // The ID is read after Save so the allocation below can point at the newly
                        // saved payment.
                        agencyPaymentID = ap.ID;
                    }

                    // Confirm that there is an invoice...
                    if (GetFieldAsInt(rowIndex, "AgencyInvoiceID") != -1)
                    {
                        int agencyInvoiceID = GetFieldAsInt(rowIndex, "AgencyInvoiceID");
                        // True means the invoice is already fully paid, and then no allocation is
                        // created for this row.
                        bool adjustAmount = false;
                        decimal unpaidAmount = 0.00m;

                        using (AgencyInvoice ai = new AgencyInvoice(agencyInvoiceID))
                        {
                            // Check if fully paid...
                            adjustAmount = ai.IsFullyPaid();

                            // Get the min. amount to pay
                            if (!adjustAmount)
                                unpaidAmount = ai.CalculateUnpaidAmount();
                        }

                        // Create an allocation and bind to te invoice.
                        if (!adjustAmount)
                        {
                            decimal invoiceTotal = GetFieldAsDecimal(rowIndex, "Amount");

                            using (AgencyPaymentAllocation apa = new AgencyPaymentAllocation(agencyPaymentID, agencyInvoiceID))
                            {
                                // The allocated amount is worked out from the invoice's unpaid
                                // amount and this row's payment amount.
                                decimal amount = apa.GetPaymentAmountForInvoice(unpaidAmount, invoiceTotal);
                                apa.SetFieldValue("Amount", amount);
                                apa.Save(ref errorList);
                            }
                        }
                    }
                }
            }

            return true;
        }
    }
}
