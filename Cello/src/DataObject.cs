/*
 * DataObject keeps one named table inside a System.Data.DataSet and fills it from SQL Server
 * through stored procedures, plain SQL text or a SELECT that OpenTable builds itself, then hands
 * out typed getters and setters for single cells. Three fields drive nearly every member:
 * nameOfQuery picks the table, sorted decides whether row indexes go through DefaultView (sorted
 * order) or the raw Rows collection, and listOfParameters collects the SqlParameters that the next
 * command will send. The usual order is AddParameter, then Open or OpenTable, then GetField and
 * SetFieldValue, then AddParameter again with the values to write and Save. Save turns those
 * parameters into literal UPDATE and INSERT text and stores the saved row's key in hg. When
 * Audit.Covered is true, Items is taken as a snapshot at open and again at save so the two can be
 * compared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Dynamic;
using System.IO;
using System.Reflection;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Data.SqlClient;
using System.Linq;
using System.Data.SqlTypes;
using System.Globalization;

namespace Cello
{
    /// <summary>
    /// Each method creates and disposes its own connection, command and adapter, so an instance
    /// holds no open connection between calls. Disposal only has the DataSet to release.
    /// </summary>
    public class DataObject : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool). It only stops the DataSet from being disposed twice and does not
        /// block later use of the object.
        /// </summary>
        protected bool disposed;
        /// <summary>
        /// The key into dataSet.Tables for almost every member. Open, OpenTable, OpenSQLScalar,
        /// OpenSQLCommand, AddTable and Open(DataTable) set it. While it is empty, the typed
        /// accessors throw instead of reading.
        /// </summary>
        protected string nameOfQuery;
        /// <summary>
        /// The SELECT text that OpenTable builds. Save gives it to its SqlDataAdapter as the select
        /// command, but Update does not run it.
        /// </summary>
        protected string selectForQuery;
        /// <summary>
        /// Set to true by OpenTable and read by Refresh to choose between reopening the table and
        /// rerunning the procedure. Nothing here sets it back to false.
        /// </summary>
        protected bool IsTable;
        // The row id and filter the table was last opened with, which Refresh opens it with again.
        private int tableRowID;
        /// <summary>
        /// Kept together with tableRowID so that Refresh repeats an OpenTable in the same scalar or
        /// filtered mode.
        /// </summary>
        private bool tableIsScalar;
        /// <summary>
        /// The SqlParameter objects that formed the WHERE clause of the last filtered OpenTable.
        /// OpenTable clears listOfParameters after building the clause, so Refresh needs this list
        /// to rebuild the same filter.
        /// </summary>
        private ParameterList tableFilter = new ParameterList();
        /// <summary>
        /// Set by Save to the written row's NewID or ID value and exposed through dataID and
        /// ReturnValue. It stays 0 until a Save succeeds.
        /// </summary>
        protected int hg;
        /// <summary>
        /// When this is empty, every command gets its connection string from
        /// Helper.GetDatabaseConnectionString. When it holds text, that text is used instead.
        /// </summary>
        protected string customConnectionString;
        protected System.Data.DataSet dataSet;
        /// <summary>
        /// Parameters waiting to be sent. Open, Execute and the SQL-text methods add the same
        /// objects to their command and leave the list as it is. OpenTable folds the list into its
        /// WHERE text and then clears it, and Save clears it after a successful write.
        /// </summary>
        protected ParameterList listOfParameters;
        protected string sortedByField;
        /// <summary>
        /// When true, every row index is read against DefaultView, so index 0 is the first row in
        /// sort order and rows marked deleted are skipped. When false, Rows is used, which is
        /// insertion order and includes deleted rows.
        /// </summary>
        private bool sorted;
        private bool newlyCreated;
        protected bool isValidated;

        /// <summary>
        /// Created on first read of DataAudit with this object as its source, so a derived class
        /// that never audits never builds one.
        /// </summary>
        private Audit _DataAudit;
        public Audit DataAudit
        {
            get
            {
                if (_DataAudit == null)
                {
                    _DataAudit = new Audit(this);
                }

                return _DataAudit;
            }

            set
            {
                _DataAudit = value;
            }
        }

        /// <summary>
        /// The key that the last Save produced, read from hg.
        /// </summary>
        public int dataID
        {
            get
            {
                return hg;
            }
        }

        public string QueryName
        {
            get
            {
                return nameOfQuery;
            }
        }

        public string CustomConnectionString
        {
            get
            {
                return customConnectionString;
            }

            set
            {
                customConnectionString = value;
            }
        }

        /// <summary>
        /// Returns a DataView while sorted is set and the whole DataSet otherwise. That is why
        /// GetDataBindingName drops the table prefix for sorted objects.
        /// </summary>
        public virtual object DataSet
        {
            get
            {
                if (sorted)
                {
                    return dataSet.Tables[nameOfQuery].DefaultView;
                }

                return dataSet;
            }
        }

        /// <summary>
        /// Returns the same table as Query. Both give null when nameOfQuery names no table in the
        /// set.
        /// </summary>
        public System.Data.DataTable DataTable
        {
            get
            {
                return dataSet.Tables[nameOfQuery];
            }
        }

        public ParameterList Parameters
        {
            get
            {
                return listOfParameters;
            }
        }

        public string SortField
        {
            get
            {
                return sortedByField;
            }

            // Setting this only records the field and switches row access to DefaultView. The view
            // is reordered only when Sort runs, which OpenTable and Open do after filling when
            // sorted is set.
            set
            {
                sortedByField = value;
                sorted = true;
            }
        }

        public System.Data.DataTable Query
        {
            get
            {
                return dataSet.Tables[nameOfQuery];
            }
        }

        public bool NewlyCreated
        {
            get
            {
                return newlyCreated;
            }

            set
            {
                newlyCreated = value;
            }
        }

        public int Count
        {
            get
            {
                if (dataSet == null && nameOfQuery.Length == 0)
                {
                    throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet", nameOfQuery);
                }

                // With no tables yet, for example before any open, the count is 0 rather than a
                // failed lookup.
                if (dataSet.Tables.Count == 0)
                {
                    return 0;
                }

                // The view count leaves out deleted rows while Rows.Count keeps them. After a row
                // is deleted, the two paths can report different counts for the same table.
                if (sorted)
                {
                    return dataSet.Tables[nameOfQuery].DefaultView.Count;
                }

                return dataSet.Tables[nameOfQuery].Rows.Count;
            }
        }

        public bool IsSetToRow
        {
            get
            {
                bool result = false;
                // Rows are tested on the first table in the set, not on the table named by
                // nameOfQuery. The result is true only when a name is set and that first table has
                // at least one row.
                if (!string.IsNullOrWhiteSpace(nameOfQuery) && dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    result = true;
                }

                return result;
            }
        }

        public bool IsValidated
        {
            get
            {
                return isValidated;
            }
        }

        public bool IsModified
        {
            get
            {
                // HasChanges looks at every table in the set, so a pending edit in any table
                // reports true.
                return dataSet.HasChanges();
            }

            set
            {
                // The setter works only on tables that have an IsModified column and throws
                // otherwise, for either value.
                if (!dataSet.Tables[nameOfQuery].Columns.Contains("IsModified"))
                {
                    throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IsModified", nameOfQuery);
                }

                if (value)
                {
                    // Marks the change by writing true into row 0's IsModified column through the
                    // bool setter, which leaves the row with a pending change.
                    SetFieldValue("IsModified", true);
                }
                else
                {
                    // Clearing the flag accepts every pending change in the set. A Save afterwards
                    // then finds no Added or Modified rows to send.
                    dataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Cache for Items. Empty, Save and UpdateAudit reset it. Field setters do not, so Items
        /// keeps the values from when it was first built until one of those runs.
        /// </summary>
        private List<dynamic> _Items;
        public List<dynamic> Items
        {
            get
            {
                // An empty result is returned as a new list and is not cached, so rows loaded
                // later are still picked up.
                if (Count == 0)
                {
                    return new List<dynamic>();
                }

                if (_Items == null)
                {
                    List<dynamic> items = new List<dynamic>();

                    // Only a set with exactly one table is turned into items. Columns come from
                    // Tables[0] while values come through GetField on nameOfQuery, and the two
                    // agree only when that single table is the named one.
                    if (dataSet.Tables.Count != 1)
                    {
                        return items;
                    }

                    if (dataSet.Tables[0].Rows.Count < 1)
                    {
                        return items;
                    }

                    // Values are read through GetField, so while sorted is set, item x follows
                    // view order rather than insertion order.
                    for (int x = 0; x < Count; x++)
                    {
                        IDictionary<string, dynamic> item = new ExpandoObject();
                        foreach (DataColumn col in dataSet.Tables[0].Columns)
                        {
                            object val = GetField(x, col.ColumnName);
                            // DBNull turns into a real null, so code that reads the dynamic items
                            // can test for null directly.
                            if (val == Convert.DBNull)
                            {
                                val = null;
                            }

                            item.Add(col.ColumnName, val);
                        }

                        // Each item also carries its row position unless the table already has an
                        // Index column. For example, the third row gets Index = 2, and that is a
                        // view position when sorted.
                        if (!item.ContainsKey("Index"))
                        {
                            item.Add("Index", x);
                        }

                        items.Add(item);
                    }

                    _Items = items;
                }

                return _Items;
            }
        }

        public dynamic FirstItem
        {
            get
            {
                if (Items.Count == 0)
                {
                    return null;
                }

                // The first item comes from the cached Items list, so it shows values as of when
                // that cache was built.
                return Items[0];
            }
        }

        public DataObject()
        {
            // Both constructors start with an empty DataSet and parameter list, so tables and
            // parameters can be added before any open.
            dataSet = new System.Data.DataSet();
            listOfParameters = new ParameterList();
            sorted = false;
            sortedByField = string.Empty;
            newlyCreated = false;
            isValidated = false;
            nameOfQuery = string.Empty;
            customConnectionString = string.Empty;
        }

        public DataObject(string queryName)
        {
            dataSet = new System.Data.DataSet();
            listOfParameters = new ParameterList();
            sorted = false;
            sortedByField = string.Empty;
            newlyCreated = false;
            isValidated = false;
            // Only the table key is preset here. Nothing is loaded until an Open or OpenTable call
            // runs.
            nameOfQuery = queryName;
            customConnectionString = string.Empty;
        }

        ~DataObject()
        {
            // The finalizer path passes false, which skips disposing the DataSet and only sets the
            // disposed flag.
            Dispose(false);
        }

        private const string SQL_LIKE = "LIKE";

        // Implement IDisposable.
        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        public void Dispose()
        {
            Dispose(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing is true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing is false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        protected virtual void Dispose(bool isDisposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (isDisposing)
                {
                    // Dispose managed resources.
                    if ((dataSet != null))
                    {
                        // The DataSet is the only resource this class holds between calls.
                        dataSet.Dispose();
                    }
                }
            }

            // The flag is set on every path, including the finalizer's call with false.
            disposed = true;
        }

        public virtual bool OpenTable()
        {
            // The base version loads nothing and reports failure. Derived classes supply their own
            // table and key.
            return false;
        }

        public bool OpenTable(string TableName)
        {
            // RowID 0 without scalar mode selects every row that matches the current parameters.
            return OpenTable(TableName, 0, false);
        }

        public bool OpenTable(string TableName, bool IsScalar)
        {
            // Scalar mode with RowID 0 selects WHERE id = 0 and then appends a blank row with ID
            // 0, which gives an empty record ready to fill and Save.
            return OpenTable(TableName, 0, IsScalar);
        }

        public bool OpenTable(string TableName, string sortField)
        {
            // An empty sort field is rejected here rather than later inside Sort, which would also
            // reject it but only after the fill.
            if (sortField == string.Empty)
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "sortField");
            }

            this.sortedByField = sortField;
            this.sorted = true;
            return OpenTable(TableName, 0, false);
        }

        public bool OpenTable(string TableName, int RowID)
        {
            // Passing a row id always means scalar mode. For example, OpenTable("T", 5) selects
            // SELECT * FROM T WHERE id = 5, and 0 produces the blank new row.
            return OpenTable(TableName, RowID, true);
        }

        public bool OpenTable(string TableName, int RowID, bool IsScalar)
        {
            System.Data.SqlClient.SqlConnection SQLCellDBConnection = null;
            System.Data.SqlClient.SqlCommand SQLCellDBCommand = null;
            System.Data.SqlClient.SqlDataAdapter SQLCellDBAdapter = null;
            // An empty table name returns false before any field is touched, so the previous open
            // state and parameters survive.
            if ((TableName != String.Empty))
            {
                IsTable = true;
                tableRowID = RowID;
                tableIsScalar = IsScalar;
                // A fresh list replaces the filter that Refresh kept from the last open. A scalar
                // open leaves it empty.
                tableFilter = new ParameterList();
                selectForQuery = "SELECT * FROM " + TableName;
                if (IsScalar)
                {
                    // The id is written straight into the text. For example, RowID 12 gives SELECT
                    // * FROM T WHERE id = 12.
                    selectForQuery += " WHERE id = " + RowID;
                }
                else
                {
                    // Each parameter becomes name = literal, joined with AND. For example, @Name =
                    // O'Neil and @Active = true give SELECT * FROM T Where  Name = 'O''Neil' AND
                    // Active = 1.
                    if (listOfParameters.Count > 0)
                    {
                        bool firstParam = true;
                        selectForQuery += " Where ";
                        foreach (System.Data.SqlClient.SqlParameter item in listOfParameters)
                        {
                            string SQLParamName = item.ParameterName;
                            object SQLParamValue = item.Value;
                            // The same SqlParameter objects are kept in tableFilter so that
                            // Refresh can add them back and rebuild an identical WHERE clause.
                            tableFilter.Add(item);
                            // The SQL column name is the parameter name without its leading @.
                            // Substring(0, 1) assumes the name is not empty.
                            if (SQLParamName.Substring(0, 1) == "@")
                            {
                                SQLParamName = SQLParamName.Substring(1);
                            }

                            // A value whose text is empty, which includes DBNull, is written as
                            // the word null.
                            if (SQLParamValue.ToString() == String.Empty)
                            {
                                SQLParamValue = "null";
                            }
                            else if (SQLParamValue.GetType() == typeof(string))
                            {
                                // Single quotes inside the value are doubled, so the text stays
                                // one quoted literal.
                                SQLParamValue = "'" + SQLParamValue.ToString().Replace("'", "''") + "'";
                            }
                            else if (SQLParamValue.GetType() == typeof(System.DateTime))
                            {
                                // Dates keep only the day, in the current culture's long date
                                // format. The time of day is not part of the comparison.
                                SQLParamValue = "'" + ((DateTime)SQLParamValue).ToLongDateString() + "'";
                            }
                            else if (SQLParamValue.GetType() == typeof(int))
                            {
                                SQLParamValue = SQLParamValue.ToString();
                            }
                            else if (SQLParamValue.GetType() == typeof(bool))
                            {
                                // Booleans become 1 or 0 so they compare against bit columns.
                                // Types not listed here go in unquoted through ToString.
                                if ((bool)SQLParamValue == true)
                                {
                                    SQLParamValue = "1";
                                }
                                else
                                {
                                    SQLParamValue = "0";
                                }
                            }

                            if (firstParam == false)
                            {
                                selectForQuery += " AND ";
                            }

                            firstParam = false;
                            selectForQuery += " " + SQLParamName + " = " + SQLParamValue;
                        }

                        // The parameters are now part of selectForQuery, so they are cleared to
                        // keep them out of the next command. Refresh gets them back from
                        // tableFilter.
                        this.listOfParameters.Clear();
                    }
                }
            }
            else
            {
                return false;
            }

            try
            {
                // The table key changes before the fill, so it names the new table even if the
                // fill then fails.
                nameOfQuery = TableName;

                string connectionString = "";
                if (customConnectionString != string.Empty)
                {
                    // se connection do custom e nao do global
                    connectionString = customConnectionString;
                }
                else
                {
                    connectionString = Helper.GetDatabaseConnectionString();
                }

                // The adapter opens and closes the connection itself during Fill. No explicit Open
                // is needed, and the finally block only has to dispose.
                SQLCellDBConnection = new System.Data.SqlClient.SqlConnection(connectionString);
                SQLCellDBAdapter = new System.Data.SqlClient.SqlDataAdapter(selectForQuery, SQLCellDBConnection);
                // Fill merges into any table that already has this name. With a primary key, rows
                // with matching keys are overwritten. Without one, rows are appended. Refresh
                // empties the table first for this reason.
                SQLCellDBAdapter.Fill(dataSet, TableName);

                // Only the scalar new-record case gets a blank row. Its state is Added, so Save
                // sends it through the INSERT command.
                if (RowID == 0 & IsScalar == true)
                {
                    System.Data.DataRow newRow = dataSet.Tables[TableName].NewRow();
                    newRow["ID"] = 0;
                    dataSet.Tables[TableName].Rows.Add(newRow);
                }

                // ID becomes the primary key because MakeUpdateScript and MakeInsertScript read
                // TableData.PrimaryKey to decide which parameters are key values.
                DataColumn[] _key = new DataColumn[1];
                if (sorted == true)
                {
                    // DefaultView.Table is the same table, so both branches set the same key. Only
                    // the sorted branch also applies the sort.
                    _key[0] = dataSet.Tables[TableName].DefaultView.Table.Columns["ID"];
                    dataSet.Tables[TableName].DefaultView.Table.PrimaryKey = _key;
                    Sort(sortedByField);
                }
                else
                {
                    _key[0] = dataSet.Tables[TableName].Columns["ID"];
                    dataSet.Tables[TableName].PrimaryKey = _key;
                }

                if (Audit.Covered(this))
                {
                    // The rows as they were at open are kept so that Save can compare them with
                    // the rows it is about to write.
                    DataAudit.OpenState = Items;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, from connection through key setup, is logged and falls through to
                // return false with whatever rows the fill managed to load.
                Log.AddException(TableName, ex, true);
            }
            finally
            {
                if ((SQLCellDBConnection != null))
                {
                    SQLCellDBConnection.Dispose();
                }

                // OpenTable never creates a command, so this block does not run here.
                if ((SQLCellDBCommand != null))
                {
                    SQLCellDBCommand.Parameters.Clear();
                    SQLCellDBCommand.Dispose();
                }

                if ((SQLCellDBAdapter != null))
                {
                    SQLCellDBAdapter.Dispose();
                }
            }

            return false;
        }

        public virtual bool Open()
        {
            // The base version loads nothing. A derived class overrides it with its own procedure.
            return false;
        }

        public bool Open(string queryName, string sortField)
        {
            this.sortedByField = sortField;
            // A blank sort field leaves sorted off, so Open loads in procedure order without
            // calling Sort.
            this.sorted = sortField != string.Empty;
            return Open(queryName);
        }

        public bool Open(string queryName)
        {
            // While a form is shown in the Visual Studio designer, nothing is loaded, so designer
            // previews never reach the database.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                return false;
            }

            // An empty name throws outside design mode. In design mode the call goes on and fails
            // at the SQL layer, where that error is logged.
            if ((String.Equals(queryName, string.Empty)) && !Helper.IsInDesignMode())
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "queryName");
            }

            System.Data.SqlClient.SqlConnection SQLCellDBConnection = null;
            System.Data.SqlClient.SqlCommand SQLCellDBCommand = null;
            System.Data.SqlClient.SqlDataAdapter SQLCellDBAdapter = null;
            try
            {
                nameOfQuery = queryName;
                string connectionString = string.Empty;
                if (customConnectionString != string.Empty)
                {
                    // se connection do custom e nao do global
                    connectionString = customConnectionString;
                }
                else
                {
                    connectionString = Helper.GetDatabaseConnectionString();
                }

                SQLCellDBConnection = new System.Data.SqlClient.SqlConnection(connectionString);
                SQLCellDBCommand = new System.Data.SqlClient.SqlCommand(nameOfQuery, SQLCellDBConnection);
                // The query name is sent as a stored procedure name, not as SQL text.
                SQLCellDBCommand.CommandType = System.Data.CommandType.StoredProcedure;
                for (int i = 0; i < listOfParameters.Count; i++)
                {
                    // The same parameter objects go onto the command and also stay in
                    // listOfParameters, so Refresh and repeated Opens send them again.
                    SQLCellDBCommand.Parameters.Add(listOfParameters[i]);
                }

                SQLCellDBAdapter = new System.Data.SqlClient.SqlDataAdapter(SQLCellDBCommand);
                // Fill merges into any rows already stored under nameOfQuery, as in OpenTable.
                SQLCellDBAdapter.Fill(dataSet, nameOfQuery);
                // The procedure's result must have an ID column, because it becomes the primary
                // key used by the update and insert scripts.
                DataColumn[] _key = new DataColumn[1];
                if (sorted == true)
                {
                    _key[0] = dataSet.Tables[nameOfQuery].DefaultView.Table.Columns["ID"];
                    dataSet.Tables[nameOfQuery].DefaultView.Table.PrimaryKey = _key;
                    Sort(sortedByField);
                }
                else
                {
                    _key[0] = dataSet.Tables[nameOfQuery].Columns["ID"];
                    dataSet.Tables[nameOfQuery].PrimaryKey = _key;
                }

                if (Audit.Covered(this))
                {
                    DataAudit.OpenState = Items;
                }

                return true;
            }
            catch (SqlException ex)
            {
                Log.AddException(queryName, ex, true);
            }
            finally
            {
                if ((SQLCellDBConnection != null))
                {
                    SQLCellDBConnection.Dispose();
                }

                if ((SQLCellDBCommand != null))
                {
                    // Clearing the command's collection detaches the parameters. A SqlParameter
                    // can belong to only one collection, and the next command needs to add these
                    // same objects.
                    SQLCellDBCommand.Parameters.Clear();
                    SQLCellDBCommand.Dispose();
                }

                if ((SQLCellDBAdapter != null))
                {
                    SQLCellDBAdapter.Dispose();
                }
            }

            return false;
        }

        public bool Open(string queryName, ref string returnValue)
        {
            // The value goes through the object overload, which always hands back a string or an
            // empty string, and is then converted to the requested type.
            object obj = returnValue;
            if (this.Open(queryName, ref obj))
            {
                returnValue = System.Convert.ToString(obj);
                return true;
            }

            returnValue = string.Empty;
            return false;
        }

        public bool Open(string queryName, ref int returnValue)
        {
            object obj = returnValue;
            if (this.Open(queryName, ref obj))
            {
                // An empty output such as a database NULL becomes 0. A failed call gives -1, so
                // callers can tell "no value" from "call failed".
                if (Convert.ToString(obj) != string.Empty)
                {
                    returnValue = Convert.ToInt32(obj);
                }
                else
                {
                    returnValue = 0;
                }

                return true;
            }

            returnValue = -1;
            return false;
        }

        public bool Open(string queryName, ref bool returnValue)
        {
            object obj = returnValue;
            if (this.Open(queryName, ref obj))
            {
                // Empty text gives false. Otherwise the string is parsed, so a bit output written
                // as True or False converts, while text such as 1 would make Convert.ToBoolean
                // throw.
                returnValue = Convert.ToString(obj) != string.Empty && System.Convert.ToBoolean(obj);
                return true;
            }

            returnValue = false;
            return false;
        }

        public bool Open(string queryName, ref decimal returnValue)
        {
            object result = returnValue;
            if (this.Open(queryName, ref result))
            {
                // An empty output becomes 0. Other text is parsed with Convert.ToDecimal under the
                // current culture.
                if (!String.Equals(result.ToString(), string.Empty))
                {
                    returnValue = System.Convert.ToDecimal(result);
                }
                else
                {
                    returnValue = 0;
                }

                return true;
            }

            returnValue = 0;
            return false;
        }

        public bool Open(string queryName, ref SqlDateTime returnValue)
        {
            object obj = returnValue;
            if (this.Open(queryName, ref obj))
            {
                // An empty output becomes SqlDateTime.Null. Other text is parsed back into a
                // DateTime under the current culture.
                returnValue = Convert.ToString(obj) != string.Empty ? (SqlDateTime)System.Convert.ToDateTime(obj) : SqlDateTime.Null;
                return true;
            }

            returnValue = (SqlDateTime)SqlDateTime.Null;
            return false;
        }

        /// <summary>
        /// Runs a stored procedure for the value of its output or return parameter rather than for
        /// a result set, and returns that value as a string.
        /// </summary>
        public bool Open(string queryName, ref object returnValue)
        {
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                return false;
            }

            if ((String.Equals(queryName, string.Empty)))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "queryName");
            }

            System.Data.SqlClient.SqlConnection SQLCellDBConnection = null;
            System.Data.SqlClient.SqlCommand SQLCellDBCommand = null;
            // Every failure path that reaches the end leaves an empty string in returnValue.
            returnValue = "";
            try
            {
                string connectionString = string.Empty;
                if (customConnectionString != string.Empty)
                {
                    // se connection do custom e nao do global
                    connectionString = customConnectionString;
                }
                else
                {
                    connectionString = Helper.GetDatabaseConnectionString();
                }

                SQLCellDBConnection = new System.Data.SqlClient.SqlConnection(connectionString);
                SQLCellDBCommand = new System.Data.SqlClient.SqlCommand(queryName, SQLCellDBConnection);
                SQLCellDBCommand.CommandType = System.Data.CommandType.StoredProcedure;
                // If several parameters are output or return values, the last one in the list
                // wins. For example, with @A then @B as outputs, only @B is read.
                string outputParameterName = "";
                for (int i = 0; i < listOfParameters.Count; i++)
                {
                    SQLCellDBCommand.Parameters.Add(listOfParameters[i]);
                    if (listOfParameters[i].Direction == System.Data.ParameterDirection.Output || listOfParameters[i].Direction == System.Data.ParameterDirection.ReturnValue)
                    {
                        outputParameterName = listOfParameters[i].ParameterName;
                    }
                }

                if (String.Equals(outputParameterName, string.Empty))
                {
                    throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "outputParameterName");
                }

                // String output parameters need a Size before they run, so a 1000-character buffer
                // is given. Longer output text is cut to that size.
                if (SQLCellDBCommand.Parameters[outputParameterName].DbType == System.Data.DbType.String)
                {
                    SQLCellDBCommand.Parameters[outputParameterName].Size = 1000;
                }

                SQLCellDBCommand.Connection.Open();
                // The result set is discarded. Only the output parameter is read after the call.
                SQLCellDBCommand.ExecuteScalar();
                if (SQLCellDBCommand.Parameters[outputParameterName].Value != DBNull.Value)
                {
                    // The value is turned into text here and parsed back by the typed overloads.
                    // DBNull becomes an empty string.
                    returnValue = System.Convert.ToString(SQLCellDBCommand.Parameters[outputParameterName].Value);
                }
                else
                {
                    returnValue = "";
                }

                SQLCellDBCommand.Connection.Close();
                return true;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SqlExceptions whose ErrorCode equals this value are still recorded but with the
                // flag set to false. Every other code passes true.
                bool LogError = ex.ErrorCode != -2146232060;
                Log.AddException(queryName, ex, LogError);
            }
            finally
            {
                if ((SQLCellDBCommand != null))
                {
                    SQLCellDBCommand.Parameters.Clear();
                    SQLCellDBCommand.Dispose();
                }

                if ((SQLCellDBConnection != null))
                {
                    SQLCellDBConnection.Dispose();
                }
            }

            return false;
        }

        public bool Open(System.Data.DataTable data)
        {
            // The new table is reached through DefaultView from now on. Sort is not called, so it
            // keeps the order it came in.
            this.sorted = true;
            this.nameOfQuery = "Results";
            var ds = new DataSet();
            // The table is renamed to Results to match nameOfQuery. DataSet.Tables.Add throws if
            // the table already belongs to another DataSet.
            data.TableName = this.nameOfQuery;
            ds.Tables.Add(data);

            // The previous DataSet is replaced outright, not merged, so tables loaded earlier are
            // no longer reachable through this object.
            this.dataSet = ds;
            return true;
        }

        /// <summary>
        /// Runs SQL text and returns the first column of the first row. queryName only renames the
        /// current table key and labels the log entry.
        /// </summary>
        public bool OpenSQLScalar(string queryName, string sqlCommandText, ref object returnValue)
        {
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                return false;
            }

            if (sqlCommandText == string.Empty)
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "sqlText");
            }

            System.Data.SqlClient.SqlConnection SQLCellDBConnection = null;
            System.Data.SqlClient.SqlCommand SQLCellDBCommand = null;
            returnValue = "";

            try
            {
                // The rows of the previously named table are cleared first. nameOfQuery must name
                // a table in the set, or Tables returns null and this line throws before the query
                // runs.
                if ((nameOfQuery != string.Empty))
                {
                    dataSet.Tables[nameOfQuery].Clear();
                }

                nameOfQuery = queryName;
                string connectionString = string.Empty;
                if (customConnectionString != string.Empty)
                {
                    // se connection do custom e nao do global
                    connectionString = customConnectionString;
                }
                else
                {
                    connectionString = Helper.GetDatabaseConnectionString();
                }

                SQLCellDBConnection = new System.Data.SqlClient.SqlConnection(connectionString);
                // The command is built with the query name and its text is then replaced with the
                // real SQL, so the name never reaches the server.
                SQLCellDBCommand = new System.Data.SqlClient.SqlCommand(nameOfQuery, SQLCellDBConnection);
                SQLCellDBCommand.CommandType = System.Data.CommandType.Text;
                SQLCellDBCommand.CommandText = sqlCommandText;
                for (int i = 0; i < listOfParameters.Count; i++)
                {
                    SQLCellDBCommand.Parameters.Add(listOfParameters[i]);
                }

                SQLCellDBCommand.Connection.Open();

                // ExecuteScalar gives null when the query returns no rows, so returnValue can be
                // null even though true is returned.
                returnValue = SQLCellDBCommand.ExecuteScalar();

                SQLCellDBCommand.Connection.Close();

                return true;
            }
            catch (SqlException ex)
            {
                Log.AddException(queryName, ex, true);
            }
            finally
            {
                if ((SQLCellDBConnection != null))
                {
                    SQLCellDBConnection.Dispose();
                }

                if ((SQLCellDBCommand != null))
                {
                    SQLCellDBCommand.Parameters.Clear();
                    SQLCellDBCommand.Dispose();
                }
            }

            return false;
        }

        /// <summary>
        /// Runs ad hoc SQL text with the current parameters and loads its result as the table named
        /// queryName, sorted by sortField.
        /// </summary>
        public bool OpenSQLCommand(string queryName, string sqlCommandText, string sortField)
        {
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                return false;
            }

            if (sqlCommandText == string.Empty)
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "sqlText");
            }

            // The sort field is required because Sort runs whenever the result has an ID column,
            // and Sort rejects a blank name.
            if (sortField == string.Empty)
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "sortField");
            }

            System.Data.SqlClient.SqlConnection SQLCellDBConnection = null;
            System.Data.SqlClient.SqlCommand SQLCellDBCommand = null;
            System.Data.SqlClient.SqlDataAdapter SQLCellDBAdapter = null;
            try
            {
                if ((nameOfQuery != string.Empty))
                {
                    // Only the rows of the old table are removed. Its columns and key stay and
                    // shape the next fill under the same name.
                    dataSet.Tables[nameOfQuery].Clear();
                }

                nameOfQuery = queryName;
                sortedByField = sortField;
                string connectionString = string.Empty;
                if (customConnectionString != string.Empty)
                {
                    // se connection do custom e nao do global
                    connectionString = customConnectionString;
                }
                else
                {
                    connectionString = Helper.GetDatabaseConnectionString();
                }

                SQLCellDBConnection = new System.Data.SqlClient.SqlConnection(connectionString);
                SQLCellDBCommand = new System.Data.SqlClient.SqlCommand(nameOfQuery, SQLCellDBConnection);
                SQLCellDBCommand.CommandType = System.Data.CommandType.Text;
                SQLCellDBCommand.CommandText = sqlCommandText;
                for (int i = 0; i < listOfParameters.Count; i++)
                {
                    SQLCellDBCommand.Parameters.Add(listOfParameters[i]);
                }

                SQLCellDBAdapter = new System.Data.SqlClient.SqlDataAdapter(SQLCellDBCommand);
                SQLCellDBAdapter.Fill(dataSet, nameOfQuery);

                // The key and sort are applied only when the result has an ID column. Otherwise
                // the rows keep server order and the sorted flag is left as it was.
                if (dataSet.Tables[nameOfQuery].DefaultView.Table.Columns.IndexOf("ID") >= 0)
                {
                    DataColumn[] _key = new DataColumn[1];
                    _key[0] = dataSet.Tables[nameOfQuery].DefaultView.Table.Columns["ID"];
                    dataSet.Tables[nameOfQuery].DefaultView.Table.PrimaryKey = _key;
                    // Sort turns sorted on, so from here on every index passed to the accessors is
                    // a position in this sort order.
                    Sort(sortedByField);
                }

                return true;
            }
            catch (SqlException ex)
            {
                Log.AddException(queryName, ex, true);
            }
            finally
            {
                if ((SQLCellDBConnection != null))
                {
                    SQLCellDBConnection.Dispose();
                }

                if ((SQLCellDBCommand != null))
                {
                    SQLCellDBCommand.Parameters.Clear();
                    SQLCellDBCommand.Dispose();
                }

                if ((SQLCellDBAdapter != null))
                {
                    SQLCellDBAdapter.Dispose();
                }
            }

            return false;
        }

        /// <summary>
        /// Runs SQL text through Fill, so a statement that changes data works, and any rows it
        /// returns are merged into the table named by nameOfQuery.
        /// </summary>
        public bool SaveSQLCommand(string sqlCommandText)
        {
            //Pega um SqlCommandText e utiliza ele para Salvar/Excluir banco de dados.
            if (sqlCommandText == string.Empty)
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "sqlText");
            }

            System.Data.SqlClient.SqlConnection SQLCellDBConnection = null;
            System.Data.SqlClient.SqlCommand SQLCellDBCommand = null;
            System.Data.SqlClient.SqlDataAdapter SQLCellDBAdapter = null;
            try
            {
                //se o OBJ dh AdHoc saber que o str a ser passao no lugar da Stored Procedure possui uma instrução SQL Comun, tipo SELECT * From Person WHERE ID = @ID;.
                string connectionString = string.Empty;
                if (customConnectionString != string.Empty)
                {
                    // se connection do custom e nao do global
                    connectionString = customConnectionString;
                }
                else
                {
                    connectionString = Helper.GetDatabaseConnectionString();
                }

                SQLCellDBConnection = new System.Data.SqlClient.SqlConnection(connectionString);
                // As in OpenSQLScalar, the command starts with the table name as its text, and the
                // line after replaces it before anything runs.
                SQLCellDBCommand = new System.Data.SqlClient.SqlCommand(nameOfQuery, SQLCellDBConnection);
                SQLCellDBCommand.CommandType = System.Data.CommandType.Text;
                SQLCellDBCommand.CommandText = sqlCommandText;
                for (int i = 0; i < listOfParameters.Count; i++)
                {
                    SQLCellDBCommand.Parameters.Add(listOfParameters[i]);
                }

                SQLCellDBAdapter = new System.Data.SqlClient.SqlDataAdapter(SQLCellDBCommand);

                SQLCellDBAdapter.Fill(dataSet, nameOfQuery);

                // A result with an ID column goes through Sort with the current sortedByField,
                // which must not be blank at that point or Sort throws.
                if (dataSet.Tables[nameOfQuery].DefaultView.Table.Columns.IndexOf("ID") >= 0)
                {
                    DataColumn[] _key = new DataColumn[1];
                    _key[0] = dataSet.Tables[nameOfQuery].DefaultView.Table.Columns["ID"];
                    dataSet.Tables[nameOfQuery].DefaultView.Table.PrimaryKey = _key;
                    Sort(sortedByField);
                }

                return true;
            }
            catch (SqlException ex)
            {
                // The failing SQL text itself is the log label here, not a query name.
                Log.AddException(sqlCommandText, ex, true);
            }
            finally
            {
                if ((SQLCellDBConnection != null))
                {
                    SQLCellDBConnection.Dispose();
                }

                if ((SQLCellDBCommand != null))
                {
                    SQLCellDBCommand.Parameters.Clear();
                    SQLCellDBCommand.Dispose();
                }

                if ((SQLCellDBAdapter != null))
                {
                    SQLCellDBAdapter.Dispose();
                }
            }

            return false;
        }

        /// <summary>
        /// Runs a stored procedure that returns no rows. The parameters stay in listOfParameters
        /// afterwards, so clear them before running a different procedure.
        /// </summary>
        public bool Execute(string queryName)
        {
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                return false;
            }

            // A name of only spaces counts as empty here, unlike Open, which rejects only the
            // exact empty string.
            if ((queryName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "queryName");
            }

            System.Data.SqlClient.SqlConnection SQLCellDBConnection = null;
            System.Data.SqlClient.SqlCommand SQLCellDBCommand = null;
            try
            {
                string connectionString = string.Empty;
                if (customConnectionString != string.Empty)
                {
                    // se connection do custom e nao do global
                    connectionString = customConnectionString;
                }
                else
                {
                    connectionString = Helper.GetDatabaseConnectionString();
                }

                SQLCellDBConnection = new System.Data.SqlClient.SqlConnection(connectionString);
                SQLCellDBCommand = new System.Data.SqlClient.SqlCommand(queryName, SQLCellDBConnection);
                SQLCellDBCommand.CommandType = System.Data.CommandType.StoredProcedure;
                for (int i = 0; i < listOfParameters.Count; i++)
                {
                    SQLCellDBCommand.Parameters.Add(listOfParameters[i]);
                }

                SQLCellDBCommand.Connection.Open();
                // The affected-row count is not returned. Success means only that no SqlException
                // was raised.
                SQLCellDBCommand.ExecuteNonQuery();
                SQLCellDBCommand.Connection.Close();
                return true;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.AddException(queryName, ex, true);
            }
            finally
            {
                if ((SQLCellDBConnection != null))
                {
                    SQLCellDBConnection.Dispose();
                }

                if ((SQLCellDBCommand != null))
                {
                    SQLCellDBCommand.Parameters.Clear();
                    SQLCellDBCommand.Dispose();
                }
            }

            return false;
        }

        /// <summary>
        /// Runs SQL text that returns no rows, sending the current parameters with it.
        /// </summary>
        public bool ExecuteSQL(string sqlQuery)
        {
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                return false;
            }

            if ((sqlQuery.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "sqlQuery");
            }

            System.Data.SqlClient.SqlConnection SQLCellDBConnection = null;
            System.Data.SqlClient.SqlCommand SQLCellDBCommand = null;
            try
            {
                string connectionString = string.Empty;

                if (customConnectionString != string.Empty)
                {
                    // se connection do custom e nao do global
                    connectionString = customConnectionString;
                }
                else
                {
                    connectionString = Helper.GetDatabaseConnectionString();
                }

                SQLCellDBConnection = new System.Data.SqlClient.SqlConnection(connectionString);
                SQLCellDBCommand = new System.Data.SqlClient.SqlCommand(sqlQuery, SQLCellDBConnection);
                SQLCellDBCommand.CommandType = System.Data.CommandType.Text;
                for (int i = 0; i < listOfParameters.Count; i++)
                {
                    SQLCellDBCommand.Parameters.Add(listOfParameters[i]);
                }

                SQLCellDBCommand.Connection.Open();
                SQLCellDBCommand.ExecuteNonQuery();
                SQLCellDBCommand.Connection.Close();
                return true;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // A failure whose message mentions CREATE LOGIN is logged under that short label
                // and not under the statement text. Only the ALTER LOGIN test below decides
                // whether the text is also logged.
                if (ex.ErrorCode == -2146232060 && ex.Message.Contains("CREATE LOGIN"))
                {
                    Log.AddException("CREATE LOGIN", ex, true);
                }

                // Statements containing ALTER LOGIN are logged under a fixed label, so their text
                // does not go into the log.
                if (sqlQuery.Contains("ALTER LOGIN"))
                {
                    Log.AddException("ALTER LOGIN", ex, true);
                }
                else
                {
                    // Padding to 201 characters before cutting to 200 keeps Substring in range. A
                    // 12-character statement is logged with 188 trailing spaces, and a
                    // 500-character one is cut to its first 200.
                    Log.AddException(sqlQuery.PadRight(201).Substring(0, 200), ex, true);
                }
            }
            finally
            {
                if ((SQLCellDBConnection != null))
                {
                    SQLCellDBConnection.Dispose();
                }

                if ((SQLCellDBCommand != null))
                {
                    SQLCellDBCommand.Parameters.Clear();
                    SQLCellDBCommand.Dispose();
                }
            }

            return false;
        }

        public bool ReadSchema(string schemaFile)
        {
            try
            {
                // A missing file returns false and leaves the current tables as they are.
                if ((!System.IO.File.Exists(schemaFile)))
                {
                    return false;
                }

                // Rows and then tables are removed before the schema is read, so if ReadXmlSchema
                // throws, the set is left empty and the exception is swallowed.
                dataSet.Clear();
                dataSet.Tables.Clear();
                dataSet.ReadXmlSchema(schemaFile);

                return true;
            }
            catch
            {
            }

            return false;
        }

        public bool OpenFromXML(string xmlFile)
        {
            if ((!System.IO.File.Exists(xmlFile)))
            {
                return false;
            }

            // The invariant culture is set before reading so that numbers and dates in the XML are
            // parsed the same way on every machine.
            dataSet.Locale = CultureInfo.InvariantCulture;
            try
            {
                // ReadXml merges into the tables already in the set, or builds tables from the
                // file when none match. Any exception just returns false.
                dataSet.ReadXml(xmlFile);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool WriteToXML(string xmlFile)
        {
            if ((xmlFile.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "xmlFile");
            }

            dataSet.Locale = CultureInfo.InvariantCulture;
            // WriteXml without a mode writes only the data, not the schema. ReadSchema can restore
            // the structure separately. Exceptions from the file system reach the caller.
            dataSet.WriteXml(xmlFile);

            return true;
        }

        /// <summary>
        /// Produces a spreadsheet by writing the data as XML and running an XSLT over it. Both
        /// helper file paths are relative to the process's current directory.
        /// </summary>
        public bool WriteToExcel(string excelFile)
        {
            if ((excelFile.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "excelFile");
            }

            dataSet.Locale = CultureInfo.InvariantCulture;
            dataSet.GetXml();
            dataSet.GetXmlSchema();
            XslCompiledTransform transformer = new XslCompiledTransform();
            // The intermediate XML file is overwritten on every call, so two exports running at
            // once in the same directory share it.
            WriteToXML("test.xml");
            // The stylesheet must sit in the current directory under this fixed name. Otherwise
            // Load throws and the exception reaches the caller.
            transformer.Load(("XSLTFile.xsl"));
            transformer.Transform("test.xml", excelFile);
            return true;
        }

        public virtual void Empty()
        {
            // Only rows are removed. Columns and primary key stay, so the next Fill under the same
            // name merges into an empty table of the same shape.
            if ((dataSet.Tables.Count > 0))
            {
                dataSet.Tables[nameOfQuery].Clear();
            }
            // The rows read as Items go with the rows they were read from.
            _Items = null;
        }

        public virtual bool Refresh()
        {
            // The table is emptied before reopening so that the fresh fill does not merge with
            // stale rows.
            Empty();
            if (IsTable == true)
            {
                // Parameters added since the open are the new filter; otherwise the open's own is used again.
                if (listOfParameters.Count == 0)
                {
                    foreach (System.Data.SqlClient.SqlParameter item in tableFilter)
                    {
                        listOfParameters.Add(item);
                    }
                }

                // Reopening sends the restored filter through OpenTable again, which rebuilds the
                // WHERE text, clears the parameters and stores them in tableFilter once more. A
                // scalar open ignores them and repeats WHERE id = rowID.
                return OpenTable(nameOfQuery, tableRowID, tableIsScalar);
            }

            // The procedure path resends whatever listOfParameters holds, and Open leaves those
            // unchanged after each run.
            return Open(nameOfQuery);
        }

        public bool Sort(string fieldName)
        {
            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
            }

            sortedByField = fieldName;
            sorted = true;
            // DataView sort syntax applies, so a value such as "Name DESC, ID" sorts on several
            // columns. Every index-based accessor follows this order from now on.
            dataSet.Tables[nameOfQuery].DefaultView.Sort = sortedByField;

            return true;
        }

        public virtual int New()
        {
            // The base class creates nothing and returns 0. Derived classes decide what New means.
            return 0;
        }

        public virtual bool Validate(ref StringList errorList)
        {
            // The base class accepts everything. Derived classes add their own checks and fill
            // errorList.
            return true;
        }

        public virtual bool Save(ref StringList errorList)
        {
            // The base class has nothing to save this way and reports failure. The parameterless
            // Save does the actual table write.
            return false;
        }

        /// <summary>
        /// Writes the pending rows of a table opened with OpenTable. It uses UPDATE and INSERT text
        /// built from the current parameters, then reads the saved key into hg and accepts the
        /// changes.
        /// </summary>
        public virtual bool Save()
        {
            try
            {
                if (Audit.Covered(this))
                {
                    // The Items cache is dropped first so that the snapshot holds the rows as they
                    // are now, not as they were at open.
                    _Items = null;
                    DataAudit.SaveState = Items;
                    DataAudit.Compare(false);
                }

                System.Data.SqlClient.SqlConnection SQLCellDBConnection = null;
                string connectionString;
                if (customConnectionString != string.Empty)
                {
                    // se connection do custom e nao do global
                    connectionString = customConnectionString;
                }
                else
                {
                    connectionString = Helper.GetDatabaseConnectionString();
                }

                SQLCellDBConnection = new System.Data.SqlClient.SqlConnection(connectionString);
                SqlDataAdapter SQLCellDBAdapter = new System.Data.SqlClient.SqlDataAdapter(this.selectForQuery, SQLCellDBConnection);
                // Each script gets its own cleaned list because MakeInsertScript removes the key
                // parameters from the list it receives. Sharing one list would strip the key from
                // whichever script was built second.
                string sqlCmdUpdText = MakeUpdateScript(QueryName, dataSet.Tables[QueryName], CleanParameteList());
                string sqlCmdInsText = MakeInsertScript(QueryName, dataSet.Tables[QueryName], CleanParameteList());

                // Both commands are fixed literal text with no parameters, so every row that
                // Update sends runs the same statement built from the parameter list.
                System.Data.SqlClient.SqlCommand syncSQLCellDBUpdateCommand = new System.Data.SqlClient.SqlCommand(sqlCmdUpdText);
                System.Data.SqlClient.SqlCommand syncSQLCellDBInsertCommand = new System.Data.SqlClient.SqlCommand(sqlCmdInsText);

                // Each command gets its own closed connection. The adapter opens and closes it
                // around the rows it sends.
                syncSQLCellDBUpdateCommand.Connection = new System.Data.SqlClient.SqlConnection(connectionString);
                syncSQLCellDBInsertCommand.Connection = new System.Data.SqlClient.SqlConnection(connectionString);

                SQLCellDBAdapter.UpdateCommand = syncSQLCellDBUpdateCommand;
                SQLCellDBAdapter.InsertCommand = syncSQLCellDBInsertCommand;

                // Row 0 goes through an edit cycle before Update runs. The adapter then sends
                // Added rows through the INSERT text and Modified rows through the UPDATE text.
                dataSet.Tables[QueryName].Rows[0].BeginEdit();
                dataSet.Tables[QueryName].Rows[0].EndEdit();
                SQLCellDBAdapter.Update(dataSet, this.QueryName);

                // The INSERT text ends by selecting SCOPE_IDENTITY() AS NewID. When the table has
                // a NewID column, row 0's value becomes hg. For example, a blank row with ID 0
                // inserted as 57 gives hg 57. Otherwise row 0's ID is used.
                if (dataSet.Tables[0].Columns.Contains("NewID"))
                {
                    this.hg = Convert.ToInt32(dataSet.Tables[0].Rows[0]["NewID"]);
                }
                else
                {
                    this.hg = Convert.ToInt32(dataSet.Tables[0].Rows[0]["ID"]);
                }

                // Changes are accepted only after the key is read, and the parameters are cleared
                // so they are not sent with the next command.
                dataSet.AcceptChanges();
                ClearParameters();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged and returns false. AcceptChanges was not reached, so the
                // rows keep their pending changes for a retry.
                Log.AddException("Table Save", ex, true);
            }

            return false;
        }

        /// <summary>
        /// Runs the same audit comparison as Save but writes nothing to the database.
        /// </summary>
        public void UpdateAudit()
        {
            if (Audit.Covered(this))
            {
                _Items = null;
                DataAudit.SaveState = Items;
                DataAudit.Compare(false);
            }
        }

        public virtual ParameterList CleanParameteList()
        {
            ParameterList CleanParameterList = new ParameterList();
            foreach (System.Data.SqlClient.SqlParameter item in listOfParameters)
            {
                string SQLParamName = item.ParameterName;
                object SQLParamValue = item.Value;

                if (SQLParamName.Substring(0, 1) == "@")
                {
                    SQLParamName = SQLParamName.Substring(1);
                }

                // The null test comes first because the tests after it call ToString on the value.
                if (SQLParamValue == null)
                {
                    SQLParamValue = System.Convert.DBNull;
                }
                else if (SQLParamValue.ToString() == String.Empty)
                {
                    SQLParamValue = System.Convert.DBNull;
                }
                else if (SQLParamValue.ToString() == "Null")
                {
                    // The text Null, with that exact capital, is also treated as a database NULL.
                    SQLParamValue = System.Convert.DBNull;
                }
                else if (SQLParamValue.GetType() == typeof(Boolean))
                {
                    // Booleans are replaced by Helper.BoolToBit's result before the scripts are
                    // built.
                    SQLParamValue = Helper.BoolToBit((bool)SQLParamValue);
                }

                CleanParameterList.Add(SQLParamName, SQLParamValue);
            }

            return CleanParameterList;
        }

        /// <summary>
        /// Builds an UPDATE that sets every non-key parameter and filters on the key. For example,
        /// parameters ID 7, Name A'B and Note DBNull give "Update T Set  Name = 'A''B'  ,  Note =
        /// null WHERE  ID = 7".
        /// </summary>
        public virtual string MakeUpdateScript(string TableName, System.Data.DataTable TableData, ParameterList CleanParamList)
        {
            string SQL = "Update " + TableName + " Set ";
            DataColumn[] TablePk = TableData.PrimaryKey;
            bool FirstField = true;
            foreach (System.Data.SqlClient.SqlParameter param in CleanParamList)
            {
                string SQLParamFieldName = param.ParameterName;
                object SQLParamFieldValue = param.Value;
                bool IsPk = false;
                // Key matching is an exact, case-sensitive comparison between column name and
                // parameter name, so a parameter named id would be set rather than used as the
                // key.
                foreach (DataColumn pkCol in TablePk)
                {
                    if (pkCol.ColumnName.Equals(SQLParamFieldName))
                    {
                        IsPk = true;
                    }
                }

                if (!IsPk)
                {
                    if (FirstField == false)
                    {
                        SQL += " , ";
                    }

                    FirstField = false;
                    if (SQLParamFieldValue == DBNull.Value)
                    {
                        SQL += " " + SQLParamFieldName + " = null ";
                    }
                    else if (SQLParamFieldValue.GetType() == typeof(bool))
                    {
                        if ((bool)SQLParamFieldValue == true)
                        {
                            SQL += " " + SQLParamFieldName + " = 1 ";
                        }
                        else
                        {
                            SQL += " " + SQLParamFieldName + " = 0 ";
                        }
                    }
                    else if (SQLParamFieldValue.GetType() == typeof(System.DateTime))
                    {
                        // Dates use an ISO 8601 form with milliseconds under the invariant
                        // culture, so the text does not depend on the machine's regional settings.
                        SQL += " " + SQLParamFieldName + " = '" + ((DateTime)SQLParamFieldValue).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "' ";
                    }
                    else if (SQLParamFieldValue.GetType() == typeof(System.Data.SqlTypes.SqlDateTime))
                    {
                        SqlDateTime dt = (SqlDateTime)SQLParamFieldValue;
                        SQL += " " + SQLParamFieldName + " = '" + ((DateTime)dt.Value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "' ";
                    }
                    else if (SQLParamFieldValue.GetType() == typeof(string))
                    {
                        // Doubled quotes are first collapsed and then every quote is doubled
                        // again, so both O'Neil and an already escaped O''Neil become 'O''Neil'.
                        SQL += " " + SQLParamFieldName + " = '" + SQLParamFieldValue.ToString().Replace("''", "'").Replace("'", "''") + "' ";
                    }
                    else if (SQLParamFieldValue.GetType() == typeof(byte[]))
                    {
                        byte[] bytes = (byte[])SQLParamFieldValue;
                        // Byte arrays become hex literals. For example, bytes 0A and FF become
                        // "0A-FF" from BitConverter, then 0x0AFF.
                        string hex = "0x" + BitConverter.ToString(bytes).Replace("-", string.Empty);
                        SQL += " " + SQLParamFieldName + " = " + hex;
                    }
                    else
                    {
                        // Any other type, such as int or decimal, is written unquoted through its
                        // ToString.
                        SQL += " " + SQLParamFieldName + " = " + SQLParamFieldValue + " ";
                    }
                }
            }

            SQL += "WHERE ";
            if(TablePk.Length != 0)
            {
                FirstField = true;
                foreach (DataColumn pk in TablePk)
                {
                    foreach (System.Data.SqlClient.SqlParameter param in CleanParamList)
                    {
                        string SQLParamFieldName = param.ParameterName;
                        object SQLParamFieldValue = param.Value;
                        if (pk.ColumnName == SQLParamFieldName)
                        {
                            // Only key parameters whose value is an int go into the WHERE clause.
                            // A key passed as another type is skipped here and falls to the
                            // fallback below.
                            if (SQLParamFieldValue.GetType() == typeof(int))
                            {
                                if (FirstField == false)
                                {
                                    SQL += " AND ";
                                }

                                FirstField = false;

                                SQL += " " + SQLParamFieldName + " = " + SQLParamFieldValue.ToString().Replace("''", "'").Replace("'", "''");
                            }
                        }
                    }
                }

                // If no int key parameter was found, the key values are taken from row 0 of this
                // object instead. A DBNull there gives -1 and an empty table gives 0.
                if (FirstField)
                {
                    foreach (DataColumn pk in TablePk)
                    {
                        if (FirstField == false)
                        {
                            SQL += " AND ";
                        }

                        FirstField = false;
                        SQL += " " + pk.ColumnName + " = " + GetFieldAsInt(pk.ColumnName);
                    }
                }
            }
            else
            {
                // Without a primary key, the WHERE clause can never match, so the UPDATE changes
                // no rows.
                SQL += " 1 = 0";
            }

            return SQL;
        }

        /// <summary>
        /// Wraps SQLText in a CREATE PROCEDURE script that names a fixed database and uses GO
        /// separators. GO is understood by batch tools that split scripts, not by the server, so
        /// ExecuteSQL cannot run this text as it is.
        /// </summary>
        public virtual string MakeNewScript(string SQLName, string SQLText)
        {
            string SQL = "USE [CELLO]\r\n" +
                         "GO\r\n" +
                         "/****** Object:  Stored Procedure [dbo].[" + SQLName + "]" +
                         "******/\r\n" +
                         "SET ANSI_NULLS ON\r\n" +
                         "GO\r\n" +
                         "SET QUOTED_IDENTIFIER ON\r\n" +
                         "GO\r\n" +
                         "CREATE PROCEDURE [dbo].[" + SQLName + "]\r\n" +
                         "AS\r\n" + SQLText;
            return SQL;
        }

        /// <summary>
        /// Builds an INSERT from every non-key parameter, followed by a select of the new identity.
        /// For example, Name X and Qty 3 give "INSERT INTO T (Name, Qty) VALUES ('X', 3) SELECT
        /// SCOPE_IDENTITY() AS NewID".
        /// </summary>
        public virtual string MakeInsertScript(string TableName, System.Data.DataTable TableData, ParameterList CleanParamList)
        {

            string SQL = "INSERT INTO " + TableName + " (";
            DataColumn[] TablePk = TableData.PrimaryKey;
            bool StartFieldName = true;
            ParameterList PrimayKays = new ParameterList();
            foreach (System.Data.SqlClient.SqlParameter param in CleanParamList)
            {
                foreach (DataColumn pk in TablePk)
                {
                    if (pk.ColumnName.Equals(param.ParameterName))
                    {
                        PrimayKays.Add(param);
                    }
                }
            }

            // Key parameters are collected first and removed in a second pass, so the list is not
            // changed while it is being walked. The caller's list loses them too.
            foreach (System.Data.SqlClient.SqlParameter param in PrimayKays)
            {
                CleanParamList.Remove(param);
            }

            foreach (System.Data.SqlClient.SqlParameter param in CleanParamList)
            {
                string SQLParamFieldName = param.ParameterName;
                if (StartFieldName == false)
                {
                    SQL += ", ";
                }

                StartFieldName = false;
                SQL += SQLParamFieldName;
            }

            SQL += ") " + "VALUES (";
            StartFieldName = true;
            foreach (System.Data.SqlClient.SqlParameter param in CleanParamList)
            {
                object SQLParamFieldValue = param.Value;
                // DBNull values from CleanParameteList have empty text, so they become the word
                // null here.
                if (SQLParamFieldValue.ToString() == String.Empty)
                {
                    SQLParamFieldValue = "null";
                }
                else if (SQLParamFieldValue == null)
                {
                    SQLParamFieldValue = "null";
                }
                else if (SQLParamFieldValue.GetType() == typeof(System.DateTime))
                {
                    // Dates get the same invariant ISO form as in MakeUpdateScript, which keeps
                    // INSERT and UPDATE text consistent.
                    SQLParamFieldValue = "'" + System.Convert.ToDateTime(SQLParamFieldValue).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
                }
                else if (SQLParamFieldValue.GetType() == typeof(System.Data.SqlTypes.SqlDateTime))
                {
                    SqlDateTime dt = (SqlDateTime)SQLParamFieldValue;
                    SQLParamFieldValue = "'" + ((DateTime)dt.Value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
                }
                else if (SQLParamFieldValue.GetType() == typeof(string))
                {
                    // Quotes get the same collapse-then-double treatment as in MakeUpdateScript.
                    SQLParamFieldValue = "'" + SQLParamFieldValue.ToString().Replace("''", "'").Replace("'", "''") + "'";
                }
                else if (SQLParamFieldValue.GetType() == typeof(byte[]))
                {
                    // Other types, such as numbers, are appended unquoted through ToString when
                    // the value is concatenated below.
                    SQLParamFieldValue = "0x" + BitConverter.ToString((byte[])SQLParamFieldValue).Replace("-", string.Empty);
                }

                if (StartFieldName == false)
                {
                    SQL += ", ";
                }

                StartFieldName = false;
                SQL += SQLParamFieldValue;
            }

            SQL += ")";

            // SCOPE_IDENTITY in the same batch returns the identity created by this INSERT. It is
            // aliased NewID because Save reads that column name.
            SQL += " SELECT SCOPE_IDENTITY() AS NewID";

            return SQL;
        }

        public virtual bool Remove()
        {
            // The base class deletes nothing. Derived classes provide the removal.
            return false;
        }

        public virtual bool Remove(bool deleteLinkedFile)
        {
            return false;
        }

        public bool AddTable(System.Data.DataTable table)
        {
            // The added table becomes the current one. Tables.Add throws if a table with that name
            // already exists or the table belongs to another DataSet.
            this.nameOfQuery = table.TableName;
            dataSet.Tables.Add(table);
            return true;
        }

        public bool AddTable(string tableName)
        {
            this.nameOfQuery = tableName;
            // Creates an empty table with this name and makes it current. Columns come later
            // through AddColumn.
            dataSet.Tables.Add(tableName);
            return true;
        }

        public bool AddColumn(string columnName, Type dataType)
        {
            // A table is created only when the set has none at all, under the current nameOfQuery,
            // which must already be set.
            if (dataSet.Tables.Count < 1)
            {
                this.AddTable(this.nameOfQuery);
            }

            // Adding a column that already exists does nothing, so repeated setup calls do not
            // fail.
            if (!(dataSet.Tables[nameOfQuery].Columns.Contains(columnName)))
            {
                dataSet.Tables[nameOfQuery].Columns.Add(columnName, dataType);
            }

            return true;
        }

        public DataRow NewRow()
        {
            // The new row is detached and takes the current table's columns. It joins the table
            // only through AddNewRow or InsertNewRow.
            return dataSet.Tables[nameOfQuery].NewRow();
        }

        public bool AddRow(DataRow row)
        {
            // ImportRow copies the row's values and state into a new row, so the passed row is not
            // added itself and can come from another table.
            dataSet.Tables[nameOfQuery].ImportRow(row);
            return true;
        }

        public bool AddNewRow(DataRow row)
        {
            // The row itself is added, so it must be detached and built for this table, for
            // example by NewRow.
            dataSet.Tables[nameOfQuery].Rows.Add(row);
            return true;
        }

        public bool InsertNewRow(DataRow row, int pos)
        {
            // A position past the end appends the row. Its state becomes Added, so Save sends it
            // through the INSERT text.
            dataSet.Tables[nameOfQuery].Rows.InsertAt(row, pos);
            return true;
        }

        public void AcceptChanges()
        {
            if ((dataSet == null))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
            }

            dataSet.AcceptChanges();
        }

        public void CancelChanges()
        {
            if ((dataSet == null))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
            }

            // Every table goes back to its last accepted values, which after an open or Save means
            // the values as loaded or saved.
            dataSet.RejectChanges();
        }

        public string GetDataBindingName(string fieldName)
        {
            // A sorted object binds to the DataView, where a bare field name resolves. Otherwise
            // binding goes against the DataSet and needs a "Table.Field" path, for example
            // "Orders.Total".
            if (sorted == true)
            {
                return fieldName;
            }

            return nameOfQuery + "." + fieldName;
        }

        public void AddParameter(string name, object value)
        {
            System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter(name, value);
            param.Direction = System.Data.ParameterDirection.Input;
            // A null value skips the type test. A MemoryStream value is marked binary, and
            // everything else keeps the type that SqlParameter infers from the value.
            if(value != null)       
                if (value.GetType() == typeof(MemoryStream))
                {
                    param.DbType = System.Data.DbType.Binary;
                }

            listOfParameters.Add(param);
        }

        public void AddParameter(string name, object value, System.Data.ParameterDirection direction, System.Data.DbType datatype)
        {
            System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter(name, value);
            param.Direction = direction;
            // Decimals go out with precision 18 and scale 3, so values carry at most three decimal
            // places.
            if (datatype == System.Data.DbType.Decimal)
            {
                param.DbType = System.Data.DbType.Decimal;
                param.Precision = 18;
                param.Scale = 3;
            }
            else if (datatype == System.Data.DbType.Binary)
            {
                param.DbType = System.Data.DbType.Binary;
            }

            listOfParameters.Add(param);
        }

        public void AddParameter(string name, object value, System.Data.ParameterDirection direction)
        {
            System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter(name, value);
            param.Direction = direction;
            listOfParameters.Add(param);
        }

        public void ClearParameters()
        {
            listOfParameters.Clear();
        }

        public bool IsFieldNull(string fieldName)
        {
            // Row 0 is used, which is the first row in sort order when sorted is set.
            return IsFieldInQueryNull(0, fieldName);
        }

        public bool IsFieldNull(int rowIndex, string fieldName)
        {
            return IsFieldInQueryNull(rowIndex, fieldName);
        }

        protected bool IsFieldInQueryNull(int rowIndex, string fieldName)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet", nameOfQuery);
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            // The index must be less than Count, which follows the same sorted or unsorted path as
            // the lookup below.
            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            // With sorting on, the index is a view position, and the row behind that position is
            // tested.
            if (sorted == true)
            {
                if ((dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] == DBNull.Value))
                {
                    return true;
                }

                return false;
            }

            if ((dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName].Equals(DBNull.Value)))
            {
                return true;
            }

            return false;
        }

        public dynamic GetField(string fieldName)
        {
            return GetFieldInQuery(0, fieldName);
        }

        public dynamic GetField(int rowIndex, string fieldName)
        {
            return GetFieldInQuery(rowIndex, fieldName);
        }

        public dynamic GetField(string fieldName, dynamic Default)
        {
            // The default is used only when there are no rows. A DBNull cell still comes back as
            // DBNull, not as the default.
            if (Count == 0)
            {
                return Default;
            }

            return GetFieldInQuery(0, fieldName);
        }

        /// <summary>
        /// Reads row 0 with no range check, so an empty table fails inside the indexer instead of
        /// through the range exception the other overloads throw.
        /// </summary>
        protected dynamic GetFieldInQuery(string fieldName)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet", nameOfQuery);
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            if (sorted == true)
            {
                return dataSet.Tables[nameOfQuery].DefaultView[0][fieldName];
            }

            return dataSet.Tables[nameOfQuery].Rows[0][fieldName];
        }

        protected dynamic GetFieldInQuery(int rowIndex, string fieldName)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet", nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if (sorted == true)
            {
                return dataSet.Tables[nameOfQuery].DefaultView[rowIndex][fieldName];
            }

            return dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName];
        }

        public DataRow GetRow(int rowIndex)
        {
            return GetRowInQuery(rowIndex);
        }

        protected DataRow GetRowInQuery(int rowIndex)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet", nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if (sorted == true)
            {
                // An index that passed the range check always finds a row, so these null tests
                // only matter if the table changes in between.
                if (dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row == null)
                {
                    return null;
                }

                return dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row;
            }

            if (dataSet.Tables[nameOfQuery].Rows[rowIndex] == null)
            {
                return null;
            }

            return dataSet.Tables[nameOfQuery].Rows[rowIndex];
        }

        /// <summary>
        /// No rows gives 0 and a DBNull cell gives -1, so callers can tell an empty result from a
        /// null value.
        /// </summary>
        public int GetFieldAsInt(string fieldName)
        {
            if (Count == 0)
            {
                return 0;
            }

            return GetFieldInQueryAsInt(0, fieldName);
        }

        public int GetFieldAsInt(int rowIndex, string fieldName)
        {
            return GetFieldInQueryAsInt(rowIndex, fieldName);
        }

        public int GetFieldAsInt(string fieldName, int Default)
        {
            // The default replaces only the empty-table case. A DBNull cell still gives -1.
            if (Count == 0)
            {
                return Default;
            }

            return GetFieldInQueryAsInt(0, fieldName);
        }

        protected int GetFieldInQueryAsInt(int rowIndex, string fieldName)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet has no rows", nameOfQuery);
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if (sorted == true)
            {
                if ((dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] == DBNull.Value))
                {
                    return -1;
                }

                // Convert.ToInt32 rounds non-integer values to the nearest even number, so 2.5
                // becomes 2 and 3.5 becomes 4.
                return System.Convert.ToInt32(dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName]);
            }

            if ((dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] == DBNull.Value))
            {
                return -1;
            }

            return System.Convert.ToInt32(dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName]);
        }

        public string GetFieldAsString(string fieldName)
        {
            // No rows and a DBNull cell both give an empty string.
            if (Count == 0)
            {
                return string.Empty;
            }

            return GetFieldInQueryAsString(0, fieldName);
        }

        public string GetFieldAsString(int rowIndex, string fieldName)
        {
            return GetFieldInQueryAsString(rowIndex, fieldName);
        }

        public string GetFieldAsString(string fieldName, string Default)
        {
            if (Count == 0)
            {
                return Default;
            }

            return GetFieldInQueryAsString(0, fieldName);
        }

        protected string GetFieldInQueryAsString(int rowIndex, string fieldName)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            if (sorted == true)
            {
                if ((dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] == DBNull.Value))
                {
                    return string.Empty;
                }

                // Convert.ToString formats numbers and dates under the current culture, so a
                // decimal 1.5 may read "1,5" on some machines.
                return System.Convert.ToString(dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName]);
            }

            if ((dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] == DBNull.Value))
            {
                return string.Empty;
            }

            return System.Convert.ToString(dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName]);
        }

        public decimal GetFieldAsDecimal(string fieldName)
        {
            // Unlike the string and int versions, this overload has no empty-table shortcut, so an
            // empty table throws through the range check.
            return GetFieldInQueryAsDecimal(0, fieldName);
        }

        public decimal GetFieldAsDecimal(int rowIndex, string fieldName)
        {

            return GetFieldInQueryAsDecimal(rowIndex, fieldName);
        }

        public decimal GetFieldAsDecimal(string fieldName, decimal Default)
        {
            if (Count == 0)
            {
                return Default;
            }

            return GetFieldInQueryAsDecimal(0, fieldName);
        }

        protected decimal GetFieldInQueryAsDecimal(int rowIndex, string fieldName)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet", nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            if (sorted == true)
            {
                if ((dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] == DBNull.Value))
                {
                    return 0;
                }

                // The value goes through text and back. Both ToString and Parse use the current
                // culture, so they agree on the same machine. DBNull gives 0.
                return decimal.Parse(dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName].ToString());
            }

            if ((dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] == DBNull.Value))
            {
                return 0;
            }

            return decimal.Parse(dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName].ToString());
        }

        public Color GetFieldAsColor(string fieldName)
        {
            // There is no empty-table shortcut, so an empty table throws. Use the overload with a
            // default for optional rows.
            return GetFieldInQueryAsColor(0, fieldName);
        }

        public Color GetFieldAsColor(string fieldName, Color Default)
        {
            if (Count == 0)
            {
                return Default;
            }

            return GetFieldInQueryAsColor(0, fieldName);
        }

        public void ChangeColours(Control sender)
        {
            // Color equality also compares how the colour was made, so only controls set to the
            // named Color.Cyan match. One built with FromArgb to the same value does not.
            if (sender.BackColor == Color.Cyan)
            {
                sender.BackColor = GetFieldAsColor("DefaultColour");
            }

            // Children are walked recursively, and DefaultColour is read from row 0 again for each
            // match, so the table must still have a row.
            foreach (Control ctrl in sender.Controls)
            {
                if (ctrl.BackColor == Color.Cyan)
                {
                    ctrl.BackColor = GetFieldAsColor("DefaultColour");
                }

                if (ctrl.Controls.Count > 0)
                {
                    ChangeColours(ctrl);
                }
            }
        }

        public Color GetFieldAsColor(int rowIndex, string fieldName)
        {
            return GetFieldInQueryAsColor(rowIndex, fieldName);
        }

        protected Color GetFieldInQueryAsColor(int rowIndex, string fieldName)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            if (sorted == true)
            {
                if ((dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] == DBNull.Value))
                {
                    return Color.Empty;
                }

                // The cell holds an ARGB integer as written by the colour setter. For example,
                // -16711681 is 0xFF00FFFF, opaque cyan. A DBNull cell gives Color.Empty.
                return Color.FromArgb(int.Parse(dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName].ToString()));
            }
            else
            {
                if ((dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] == DBNull.Value))
                {
                    return Color.Empty;
                }

                return Color.FromArgb(int.Parse(dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName].ToString()));
            }
        }

        public Image GetFieldAsImage(string fieldName)
        {
            // No rows gives null, the same as a DBNull cell.
            if (Count == 0)
            {
                return null;
            }

            return GetFieldInQueryAsImage(0, fieldName);
        }

        public Image GetFieldAsImage(int rowIndex, string fieldName)
        {
            return GetFieldInQueryAsImage(rowIndex, fieldName);
        }

        public Image GetFieldAsImage(string fieldName, Image Default)
        {
            if (Count == 0)
            {
                return Default;
            }

            return GetFieldInQueryAsImage(0, fieldName);
        }

        protected Image GetFieldInQueryAsImage(int rowIndex, string fieldName)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            byte[] BinaryImage = null;

            if (sorted == true)
            {
                if ((dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] == DBNull.Value))
                {
                    BinaryImage = null;
                }
                else
                {
                    BinaryImage = (byte[])dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName];
                }

            }

            else if ((dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] == DBNull.Value))
            {
                BinaryImage = null;
            }
            else
            {
                BinaryImage = (byte[])dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName];
            }

            if (BinaryImage != null)
            {
                // Image.FromStream needs its stream to stay open for the life of the image, so the
                // MemoryStream is not disposed here.
                return Image.FromStream(new MemoryStream(BinaryImage));
            }

            return null;
        }

        public MemoryStream GetFieldAsMemoryStream(string fieldName)
        {
            // There is no empty-table shortcut, so an empty table throws through the range check.
            return GetFieldInQueryAsMemoryStream(0, fieldName);
        }

        public MemoryStream GetFieldAsMemoryStream(int rowIndex, string fieldName)
        {
            return GetFieldInQueryAsMemoryStream(rowIndex, fieldName);
        }

        public MemoryStream GetFieldAsMemoryStream(string fieldName, MemoryStream Default)
        {
            if (Count == 0)
            {
                return Default;
            }

            return GetFieldInQueryAsMemoryStream(0, fieldName);
        }

        protected MemoryStream GetFieldInQueryAsMemoryStream(int rowIndex, string fieldName)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            byte[] BinaryStream = null;

            if (sorted == true)
            {
                if ((dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] == DBNull.Value))
                {
                    BinaryStream = null;
                }
                else
                {
                    BinaryStream = (byte[])dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName];
                }

            }

            else if ((dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] == DBNull.Value))
            {
                BinaryStream = null;
            }
            else
            {
                BinaryStream = (byte[])dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName];
            }

            if (BinaryStream != null)
            {
                return new MemoryStream(BinaryStream);
            }

            // A DBNull cell gives an empty stream, not null, so callers can call ToArray without a
            // null check.
            return new MemoryStream();
        }

        public string GetFieldAsBinaryString(string fieldName)
        {
            return GetFieldAsBinaryString(0, fieldName);
        }

        public string GetFieldAsBinaryString(int rowIndex, string fieldName)
        {
            MemoryStream MStream = GetFieldInQueryAsMemoryStream(rowIndex, fieldName);

            // The bytes are decoded as UTF-8, the same encoding SetFieldValueAsMemoryStream uses
            // to write them. A DBNull cell gives an empty string.
            return System.Text.Encoding.UTF8.GetString(MStream.ToArray());
        }

        public SqlDateTime GetFieldAsDateTime(string fieldName)
        {
            return GetFieldInQueryAsDateTime(0, fieldName);
        }

        public SqlDateTime GetFieldAsDateTime(int rowIndex, string fieldName)
        {
            return GetFieldInQueryAsDateTime(rowIndex, fieldName);
        }

        protected SqlDateTime GetFieldInQueryAsDateTime(int rowIndex, string fieldName)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            if (sorted == true)
            {
                if ((dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] == DBNull.Value))
                {
                    return (SqlDateTime)SqlDateTime.Null;
                }

                DateTime dt = (DateTime)dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName];
                // Milliseconds are dropped when the SqlDateTime is built, so 10:15:30.750 comes
                // back as 10:15:30. This sorted path does not raise values below
                // SqlDateTime.MinValue.
                return new SqlDateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            }

            if ((dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] == DBNull.Value))
            {
                return (SqlDateTime)SqlDateTime.Null;
            }
            else
            {
                DateTime dtMin = (DateTime)SqlDateTime.MinValue;
                DateTime dt = (DateTime)dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName];

                // On the unsorted path, a value earlier than SqlDateTime's minimum is raised to
                // that minimum, because the SqlDateTime constructor cannot hold anything earlier.
                if (dt < dtMin)
                {
                    dt = dtMin;
                }

                return new SqlDateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            }
        }

        public bool GetFieldAsBool(string fieldName)
        {
            // No rows and a DBNull cell both give false.
            if (Count == 0)
            {
                return false;
            }

            return GetFieldInQueryAsBool(0, fieldName);
        }

        public bool GetFieldAsBool(int rowIndex, string fieldName)
        {
            return GetFieldInQueryAsBool(rowIndex, fieldName);
        }

        public bool GetFieldAsBool(string fieldName, bool Default)
        {
            if (Count == 0)
            {
                return Default;
            }

            return GetFieldInQueryAsBool(0, fieldName);
        }

        protected bool GetFieldInQueryAsBool(int rowIndex, string fieldName)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            if (sorted == true)
            {
                if ((dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] == DBNull.Value))
                {
                    return false;
                }

                // For numeric columns, Convert.ToBoolean gives true for any non-zero value. For
                // string columns, only True and False parse.
                return Convert.ToBoolean(dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName]);
            }

            if ((dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] == DBNull.Value))
            {
                return false;
            }

            return Convert.ToBoolean(dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName]);
        }

        public bool SetFieldValue(string fieldName, int fieldValue)
        {
            return SetFieldInQueryAsInt(0, fieldName, fieldValue);
        }

        public bool SetFieldValue(int rowIndex, string fieldName, int fieldValue)
        {
            return SetFieldInQueryAsInt(rowIndex, fieldName, fieldValue);
        }

        protected bool SetFieldInQueryAsInt(int rowIndex, string fieldName, int fieldValue)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            // Helper.IsValidInt decides which ints are accepted. A rejected value throws before
            // the row is changed.
            if ((Helper.IsValidInt(fieldValue) == false))
            {
                throw Log.ArgumentException("DataObject:SetFieldInQueryAsInt:fieldValue");
            }

            if (sorted == true)
            {
                // Writing through the view's row changes the same DataRow the table holds. The row
                // becomes Modified, so Save sends it through the UPDATE text.
                dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] = fieldValue;
            }
            else
            {
                dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] = fieldValue;
            }

            return true;
        }

        public bool SetFieldValue(string fieldName, string fieldValue)
        {
            return SetFieldInQueryAsString(0, fieldName, fieldValue);
        }

        public bool SetFieldValue(int rowIndex, string fieldName, string fieldValue)
        {
            return SetFieldInQueryAsString(rowIndex, fieldName, fieldValue);
        }

        private bool SetFieldInQueryAsString(int rowIndex, string fieldName, string fieldValue)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            // This string setter returns false for a missing column instead of throwing. The other
            // typed setters go ahead and let the row indexer throw.
            if (!dataSet.Tables[nameOfQuery].Columns.Contains(fieldName))
            {
                return false;
            }

            if (sorted == true)
            {
                dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] = fieldValue;
            }
            else
            {
                dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] = fieldValue;
            }

            return true;
        }

        public bool SetFieldValue(string fieldName, decimal fieldValue)
        {
            return SetFieldInQueryAsDecimal(0, fieldName, fieldValue);
        }

        public bool SetFieldValue(int rowIndex, string fieldName, decimal fieldValue)
        {

            return SetFieldInQueryAsDecimal(rowIndex, fieldName, fieldValue);
        }

        private bool SetFieldInQueryAsDecimal(int rowIndex, string fieldName, decimal fieldValue)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            // Helper.IsValidDecimal must accept the value, or the call throws before writing.
            if ((Helper.IsValidDecimal(fieldValue) == false))
            {
                throw Log.ArgumentException("DataObject:SetFieldInQueryAsDecimal:fieldValue");
            }

            if (sorted == true)
            {
                dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] = fieldValue;
            }
            else
            {
                dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] = fieldValue;
            }

            return true;
        }

        public bool SetFieldValue(string fieldName, Color fieldValue)
        {
            return SetFieldInQueryAsColor(0, fieldName, fieldValue);
        }

        public bool SetFieldValue(int rowIndex, string fieldName, Color fieldValue)
        {
            return SetFieldInQueryAsColor(rowIndex, fieldName, fieldValue);
        }

        private bool SetFieldInQueryAsColor(int rowIndex, string fieldName, Color fieldValue)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            if (sorted == true)
            {
                // Colours are stored as ARGB integers, which GetFieldAsColor turns back into a
                // Color.
                dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] = fieldValue.ToArgb();
            }
            else
            {
                dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] = fieldValue.ToArgb();
            }

            return true;
        }

        public bool SetFieldValue(string fieldName, Image fieldValue)
        {
            return SetFieldInQueryAsImage(0, fieldName, fieldValue);
        }

        public bool SetFieldValue(int rowIndex, string fieldName, Image fieldValue)
        {
            return SetFieldInQueryAsImage(rowIndex, fieldName, fieldValue);
        }

        private bool SetFieldInQueryAsImage(int rowIndex, string fieldName, Image fieldValue)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            MemoryStream MS = new MemoryStream();
            // The image is re-encoded as JPEG whatever its source format, so transparency and
            // lossless detail are not kept.
            fieldValue.Save(MS, ImageFormat.Jpeg);
            byte[] BinaryImage = MS.ToArray();

            if (sorted == true)
            {
                dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] = BinaryImage;
            }
            else
            {
                dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] = BinaryImage;
            }

            return true;
        }

        public bool SetFieldValue(string fieldName, MemoryStream fieldValue)
        {
            return SetFieldInQueryAsMemoryStream(0, fieldName, fieldValue);
        }

        public bool SetFieldValue(int rowIndex, string fieldName, MemoryStream fieldValue)
        {
            return SetFieldInQueryAsMemoryStream(rowIndex, fieldName, fieldValue);
        }

        private bool SetFieldInQueryAsMemoryStream(int rowIndex, string fieldName, MemoryStream fieldValue)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            // MemoryStream.ToArray copies the whole buffer regardless of the stream's Position, so
            // a stream just written to needs no rewind.
            byte[] BinaryStream = fieldValue.ToArray();

            if (sorted == true)
            {
                dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] = BinaryStream;
            }
            else
            {
                dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] = BinaryStream;
            }

            return true;
        }

        public bool SetFieldValue(string fieldName, byte[] fieldValue)
        {
            // The array is wrapped in a stream only to reuse the stream setter, which copies it
            // back out with ToArray.
            return SetFieldInQueryAsMemoryStream(0, fieldName, new MemoryStream(fieldValue));
        }

        public bool SetFieldValueAsMemoryStream(string fieldName, string fieldValue)
        {
            return SetFieldValueAsMemoryStream(0, fieldName, fieldValue);
        }

        public bool SetFieldValueAsMemoryStream(int rowIndex, string fieldName, string fieldValue)
        {
            // The text is stored as UTF-8 bytes, which GetFieldAsBinaryString decodes back.
            MemoryStream MStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(fieldValue));

            return SetFieldValue(rowIndex, fieldName, MStream);
        }

        public bool SetFieldValue(string fieldName, SqlDateTime fieldValue)
        {
            return SetFieldInQueryAsDateTime(0, fieldName, fieldValue);
        }

        public bool SetFieldValue(int rowIndex, string fieldName, SqlDateTime fieldValue)
        {
            return SetFieldInQueryAsDateTime(rowIndex, fieldName, fieldValue);
        }

        private bool SetFieldInQueryAsDateTime(int rowIndex, string fieldName, SqlDateTime fieldValue)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            // Helper.IsValidDate must accept the value, or the call throws. Only the DateTime
            // inside the SqlDateTime is stored.
            if ((Helper.IsValidDate(fieldValue) == false))
            {
                throw Log.ArgumentException("DataObject:SetFieldInQueryAsDateTime:fieldValue");
            }

            if (sorted == true)
            {
                dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] = fieldValue.Value;
            }
            else
            {
                dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] = fieldValue.Value;
            }

            return true;
        }

        public bool SetFieldValue(string fieldName, bool fieldValue)
        {
            return SetFieldInQueryAsBool(0, fieldName, fieldValue);
        }

        public bool SetFieldValue(int rowIndex, string fieldName, bool fieldValue)
        {
            return SetFieldInQueryAsBool(rowIndex, fieldName, fieldValue);
        }

        private bool SetFieldInQueryAsBool(int rowIndex, string fieldName, bool fieldValue)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            if (sorted == true)
            {
                // The bool goes straight into the cell. CleanParameteList, not this setter,
                // converts bools for the save scripts.
                dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] = fieldValue;
            }
            else
            {
                dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] = fieldValue;
            }

            return true;
        }

        public bool SetFieldValueToNull(string fieldName)
        {
            return SetFieldInQueryToNull(0, fieldName);
        }

        public bool SetFieldValueToNull(int rowIndex, string fieldName)
        {
            return SetFieldInQueryToNull(rowIndex, fieldName);
        }

        protected bool SetFieldInQueryToNull(int rowIndex, string fieldName)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), fieldName, nameOfQuery);
            }

            if ((rowIndex < 0 || rowIndex >= Count))
            {
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
            }

            if ((fieldName.Trim().Length == 0))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
            }

            if (sorted == true)
            {
                dataSet.Tables[nameOfQuery].DefaultView[rowIndex].Row[fieldName] = DBNull.Value;
            }
            else
            {
                dataSet.Tables[nameOfQuery].Rows[rowIndex][fieldName] = DBNull.Value;
            }

            return true;
        }

        /// <summary>
        /// Finds the view position of the first row whose column starts with value. For example,
        /// "Sm" filters Name LIKE 'Sm%', takes the Name of the first row Select returns (say
        /// "Smith"), sorts the view by Name and returns the position of "Smith".
        /// </summary>
        public int FindRow(string columnName, string value)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), columnName, nameOfQuery);
            }

            if ((columnName == string.Empty))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "columnName");
            }

            int Pos = -1;
            System.Data.DataRow[] ValueListArray = null;

            // Quotes in the search text are doubled so the filter stays one string literal. The
            // trailing % turns it into a prefix match.
            ValueListArray = dataSet.Tables[nameOfQuery].Select(columnName + " LIKE '" + value.Trim().Replace("'", "''") + "%'");

            if (ValueListArray.Length != 0)
            {
                // The cast expects a string column. A column of another type makes the cast throw.
                string Val = (string)ValueListArray[0][columnName];
                // The view stays sorted by this column after the call, but sortedByField is not
                // updated.
                dataSet.Tables[nameOfQuery].DefaultView.Sort = columnName;
                Pos = dataSet.Tables[nameOfQuery].DefaultView.Find(Val);
            }

            return Pos;
        }

        /// <summary>
        /// Finds a row by key and returns its position in the view sorted by sortedByField. The
        /// rows are matched on their ID column, so indexedFieldName is expected to be ID.
        /// </summary>
        public int FindRow(string indexedFieldName, object value)
        {
            if ((dataSet == null || nameOfQuery.Length == 0))
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet", nameOfQuery);
            }

            if ((value == null))
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "value");
            }

            int pos = -1;

            // retorna valor sorteado
            dataSet.Tables[nameOfQuery].DefaultView.Sort = indexedFieldName;
            // The view is sorted by the search field first, because DataView.Find searches only on
            // the sort key.
            pos = dataSet.Tables[nameOfQuery].DefaultView.Find(value);
            if (pos >= 0)
            {
                // Without a sort field, the first column becomes the sort field from now on, so
                // later sorted reads also follow that column.
                if (string.IsNullOrWhiteSpace(sortedByField) && dataSet.Tables[nameOfQuery].Columns.Count > 0)
                {
                    sortedByField = dataSet.Tables[nameOfQuery].Columns[0].ColumnName;
                }

                // The found row's value in the sort column is used to locate it again after the
                // view is resorted.
                string Val = dataSet.Tables[nameOfQuery].DefaultView[pos][sortedByField].ToString();

                //valor  original
                dataSet.Tables[nameOfQuery].DefaultView.Sort = sortedByField;
                // Find returns the first of any rows sharing that sort value, so the scan below
                // walks forward from there to the row whose ID equals value.
                int newPos = dataSet.Tables[nameOfQuery].DefaultView.Find(Val);

                if (newPos > -1)
                {
                    for (int x = newPos; x < dataSet.Tables[nameOfQuery].DefaultView.Count; x++)
                    {
                        // For example, ID 42 whose Name "Kim" first appears at position 5 is
                        // matched at 6 when 42 sits second among the Kims. The scan goes on past
                        // rows with other names until the view ends.
                        if (Convert.ToInt32(dataSet.Tables[nameOfQuery].DefaultView[x]["ID"]) == Convert.ToInt32(value))
                        {
                            pos = x;
                            break;
                        }
                    }
                }
            }
            else
            {
                // If nothing was found, the view goes back to the sort field and -1 is returned.
                dataSet.Tables[nameOfQuery].DefaultView.Sort = sortedByField;
            }

            return pos;
        }

        /// <summary>
        /// Runs one stored procedure on a throwaway DataObject. Null parameter values are sent as
        /// DBNull, and names are passed through without adding an @.
        /// </summary>
        public static bool Execute(string ProcedureName, List<SqlParameter> ParameterList)
        {
            // A blank procedure name throws before the try block, so it reaches the caller and is
            // not logged.
            if (string.IsNullOrWhiteSpace(ProcedureName))
                throw new Exception($"{nameof(DataObject)}.{nameof(Execute)} No procedure name specified");

            if (ParameterList == null)
                ParameterList = new List<SqlParameter>();

            var data = new DataObject();
            try
            {
                foreach (var param in ParameterList)
                {
                    var ParamName = param.ParameterName;
                    object ParamValue = param.Value;

                    if (ParamValue == null)
                        ParamValue = System.Convert.DBNull;

                    data.AddParameter(ParamName, ParamValue);
                }
                // This calls the instance Execute, which logs SqlExceptions itself. Other
                // exceptions are caught and logged below, and the method then returns false.
                return data.Execute(ProcedureName);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            finally
            {
                // The temporary object is disposed on every path, including a successful return.
                data.Dispose();
            }

            return false;
        }

        /// <summary>
        /// Key of the row that the last Save wrote.
        /// </summary>
        public int ReturnValue
        {
            // The same value as dataID, taken from the last successful Save.
            get { return hg; }
        }

        /// <summary>
        /// Runs a stored procedure with the given parameters ("@" may be left off the names).
        /// </summary>
        public static bool ExecuteSP(string ProcedureName, Dictionary<string, object> Parameters = null)
        {
            // The using block disposes the temporary object even when Execute throws something
            // other than a SqlException.
            using (DataObject data = new DataObject())
            {
                data.AddParameters(Parameters);
                return data.Execute(ProcedureName);
            }
        }

        public static bool ExecuteSP(string ProcedureName, string ParameterName, object Value)
        {
            // A convenience overload that wraps the single name and value in a one-entry
            // dictionary.
            return ExecuteSP(ProcedureName, new Dictionary<string, object> { { ParameterName, Value } });
        }

        /// <summary>
        /// Runs an insert procedure and returns the new key from its @ID output.
        /// </summary>
        public int AddAndGetID(string ProcedureName, Dictionary<string, object> Parameters = null)
        {
            // Starts at -1, and the int overload of Open also gives -1 on failure, so a failed
            // insert is always -1. An empty output becomes 0.
            int newID = -1;
            using (DataObject data = new DataObject())
            {
                data.AddParameters(Parameters);
                // @ID is added after the caller's parameters, so it is the last output parameter
                // and the one Open reads. Its value of -1 makes SqlParameter infer an int type.
                data.AddParameter("@ID", -1, ParameterDirection.Output);
                // The work runs on a separate DataObject, so this instance's table and parameters
                // are left untouched.
                data.Open(ProcedureName, ref newID);
            }
            return newID;
        }

        /// <summary>
        /// Records in the audit log that a row is being removed.
        /// </summary>
        public void AuditDelete(string ClassName, string ProcedureName, int ID)
        {
            // Goes through the static Execute, which logs and absorbs failures, so a failed audit
            // write does not stop the deletion that follows. The bool result is dropped.
            Execute("AuditLog_Add", new List<SqlParameter>
            {
                new SqlParameter("@UserID", Security.User.ID),
                new SqlParameter("@Class", ClassName),
                new SqlParameter("@ItemID", ID),
                new SqlParameter("@ChangeList", "Deleted by " + ProcedureName)
            });
        }

        private void AddParameters(Dictionary<string, object> Parameters)
        {
            // A null dictionary adds nothing, so the procedure runs with no parameters.
            if (Parameters == null)
                return;

            foreach (KeyValuePair<string, object> item in Parameters)
            {
                // Streams are turned into byte arrays, which SqlParameter sends as binary data,
                // and nulls become DBNull so the parameter still has a value.
                object value = item.Value is MemoryStream ? ((MemoryStream)item.Value).ToArray() : (item.Value ?? System.Convert.DBNull);
                // Names without a leading @ get one. For example, {"Name", null} becomes @Name =
                // DBNull.
                AddParameter(item.Key.StartsWith("@") ? item.Key : "@" + item.Key, value);
            }
        }
    }
}
