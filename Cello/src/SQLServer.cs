namespace Cello {
	using System;
	using System.Data;
	using System.Data.SqlClient;

	/// <summary>
	/// This class is use manuliplut database acess a SQL server.
	/// </summary>
	public class SQLServer : IDisposable {

		/// <summary>
		/// A record of the disposed status of this object.
		/// </summary>
		protected bool disposed;

		private bool isConnected;

		private SqlConnection SQLCon = null;

		private SqlDataAdapter SQLAdapter = null;

		private DataSet SQLDataSet = null;

		public int CountOfDatabases {
			get {
				// Throws until isConnected is true; no connect method shown ever sets it, so this
				// property always throws as written.
				if(isConnected == false)
					throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "CountOfDatabases");
				
					return 1;
			}
		}

		private string username = string.Empty;
		private string password = string.Empty;
		private string serverName = string.Empty;

		public SQLServer() {
		}

		/// <summary>
		/// A Destructor.
		/// </summary>
		/// <remarks>
		/// This is only called by finalize.
		/// </remarks>
		~SQLServer() {
			Dispose(false);
		}

		/// <summary>
		/// Disposes the object and frees resources for the Garbage Collector.
		/// </summary>
		public void Dispose() {
			// Invoke the Dispose method with true to indicate disposing has been done.
			Dispose(true);

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// A Dispose.
		/// </summary>
		protected virtual void Dispose(bool isDisposing) {
			// Don't dispose more than once.
			if (disposed)
				return;

			// Only dispose of the resources if this method is called by one of our functions.
			// If the Garbage Collector calls this method, then isDisposing will be false.
			// This is because we don't want to dispose of the managed objects because
			// they may be referenced by objects that have not been disposed of yet.
			if (isDisposing)
			{
				// Only an open connection is closed; the finalizer passes false and leaves the
				// connection alone.
				if ((SQLCon != null) && (SQLCon.State == System.Data.ConnectionState.Open))
					SQLCon.Close();
			}

			disposed = true;
		}		
		
		public bool Connect() {
			try {
				username = AppConfig.UserName;
				password = AppConfig.Password;
				serverName = Setting.Application.GetFieldAsString("ServerName");

				return Connect(serverName, username, password);
			}
			catch(System.Runtime.InteropServices.COMException error) {
				Log.AddMessage(error.Message);
				throw new System.Runtime.InteropServices.COMException(error.Message, (Exception)error);
			}
		}

		public bool ConnectToDatabase(string databaseName) {
			try {
				username = AppConfig.UserName;
				password = AppConfig.Password;
				serverName = Setting.Application.GetFieldAsString("ServerName");

				SQLCon = Connect(serverName, databaseName, username, password);
				return true;
			}
			catch(Exception error) {
				Log.AddException(error);
				throw new Exception("Error Connecting the SQL server", error);
			}
		}

		public bool Connect(string serverName, string username, string password) {
			try {
				this.serverName = serverName;
				this.username = username;
				this.password = password;
				SQLCon = Connect(serverName, Setting.Application.DatabaseName, username, password);
				return true;
			}
			catch(Exception error) {
				Log.AddException(error);
				throw new Exception("Error Connecting the SQL server", error);
			}
		}

		public SqlConnection Connect(string databaseName) {
			return Connect(serverName, databaseName, username, password);
		}

		public SqlConnection Connect(string serverName, string databaseName, string username, string password) {
			SqlConnectionStringBuilder logOnDetails = new SqlConnectionStringBuilder();
			logOnDetails.DataSource = serverName ?? string.Empty;
			logOnDetails.InitialCatalog = databaseName ?? string.Empty;

			// Windows authentication is used only when the setting is on and both username and
			// password are empty; otherwise SQL login is used, with nulls sent as empty strings.
			if(Setting.User.UseWindowsAuthentication && (string.IsNullOrEmpty(username)) && (string.IsNullOrEmpty(password))) {
				logOnDetails.IntegratedSecurity = true;
			}
			else {
				logOnDetails.UserID = username ?? string.Empty;
				logOnDetails.Password = password ?? string.Empty;
			}

			SqlConnection con = new SqlConnection(logOnDetails.ConnectionString);
			// The connection is opened here, so login or network errors come out of this call, not
			// out of the first query.
			con.Open();
			return con;
		}

		public bool Disconnect() {
			try {
				SQLCon.Close();
				isConnected = false;
				return true;
			}
			catch(System.Runtime.InteropServices.COMException error) {
				throw new System.Runtime.InteropServices.COMException(error.Message, (Exception)error);
			}
		}

		public bool OpenQuery(string query) {
			return this.OpenQuery(Setting.Application.DatabaseName, query);
		}

		public bool OpenQuery(string databaseName, string query) {
			string scriptToRun = string.Empty;

			SqlConnection conn = null;
			// allow to use either default connection (no import) or build new one for import
			if(databaseName == Setting.Application.DatabaseName) {
				conn = SQLCon;
			}
			else {
				conn = Connect(databaseName);
			}

			try {
				SqlCommand dbcommand = new SqlCommand();
				dbcommand.Connection = conn;

				// Blocks run in order on one command; the first failure stops the rest, and blocks
				// already run are not rolled back.
				foreach(string scriptBlock in BrakeUpScript(query)) {
					scriptToRun = scriptBlock;
					dbcommand.CommandText = scriptToRun;
					dbcommand.ExecuteNonQuery();
				}

				return true;
			}
			catch(Exception error) {
				Log.AddException(error);
				// scriptToRun holds the failing block, so the log shows which part of the script
				// broke.
				Log.AddException(new Exception("Error Running script \r\n\r\n" + scriptToRun));
				UI.ShowErrorDialog("Cello has had an issue running the update script please refer the error log to support.");
				return false;
			}
			finally {
				if(conn != null && conn != SQLCon)
					conn.Close();
			}
		}

		public static StringList BrakeUpScript (string query) {
			StringList Scripts = new StringList();
			string scriptBlock = string.Empty;

			// split the script up
			foreach(string line in query.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n')) {
				// Empty lines are dropped, so blank lines never reach the output.
				if(line.Length > 0) {
					// A GO line ends the current block; empty or whitespace-only blocks are not
					// added, so repeated GO lines add nothing.
					if(line.Trim().ToUpper() == "GO") {
						if(string.IsNullOrWhiteSpace(scriptBlock) == false) {
							Scripts.Add(scriptBlock);
						}
						scriptBlock = string.Empty;
					}
					else {
						// The line is kept whole, and "\r\n" is added after it.
						scriptBlock += line.Substring(0) + "\r\n";
					}
				}
			}
			if(string.IsNullOrWhiteSpace(scriptBlock) == false) {
				Scripts.Add(scriptBlock);
			}

			return Scripts;
		}

		public DataSet OpenQueryWithResults(string query) {
			return OpenQueryWithResults(Setting.Application.DatabaseName, query);
		}

		public DataSet OpenQueryWithResults(string databaseName, string query) {
			SqlConnection conn = null;
			try {

				// allow to use either default connection (no import) or build new one for import
				if(databaseName == Setting.Application.DatabaseName) {
					conn = SQLCon;
				}
				else {
					conn = Connect(databaseName);
				}

				SQLAdapter = new SqlDataAdapter(query, conn);
				SQLDataSet = new DataSet();
				SQLAdapter.Fill(SQLDataSet);
				return SQLDataSet;
			}
			catch(Exception error) {
				Log.AddException(error);
				// Errors are logged and null is returned, so callers must check for null before
				// reading tables.
				return null;
			}
			finally {
				if(conn != null && conn != SQLCon)
					conn.Close();
			}
		}
	}
}
