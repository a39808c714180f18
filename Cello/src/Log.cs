using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Web;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;

namespace Cello
{
    /// <summary>
    /// Provides access to software logging system.
    /// </summary>
    public class Log
    {
        #region Functions

        #region Messages

        /// <summary>
        /// Displays a dialog boxed that allows subscribers to receive the logs text.
        /// </summary>
        /// <param name="Text">The text to be included in the dialog.</param>
        private static void ShowDialog( string Text )
        {
            if ( !SuppressMessages && OnNewMessage == null )
            {
                UI.ShowErrorDialog( Text );
            }
            else if ( OnNewMessage != null )
            {
                OnNewMessage( Text );
            }
            else
            {
                Console.WriteLine( Text );
            }   
        }
        #endregion

        #region File Logging

        /// <summary>
        /// Writes the provided list of messages to the file.
        /// </summary>
        /// <param name="Lines">The messages to be written.</param>
        private static void WriteLine( List<LogMessage> Lines )
        {
            foreach ( LogMessage Line in Lines )
            {
                WriteLine( Line, true );
            }
        }

        /// <summary>
        /// Writes the provided message to the file.
        /// </summary>
        /// <param name="Line">The text to be writted.</param>
        private static void WriteLine( LogMessage Line , bool ShowDialog = true)
        {
            SendToWebsite( Line );

            string text = Line.ToString().Replace( "&#39;", "'" ) + "\n\n\n" + Line.StackTrace;             
            WriteStringToFile( text );
            if ( Line.IsError && ShowDialog )
            { 
                Log.ShowDialog( text );
            }
        }


        #endregion

        #region Output Methods

        /// <summary>
        /// Sends the provided string to the custom log file.
        /// </summary>
        /// <param name="Line">The the string to write.</param>
        private static void WriteStringToFile( string Line )
        {
            string filePath = Helper.GetUserSettingsFolder() + @"\" + FILE_APPLOG + ".txt";
            FileStream FS = null;
            try 
            {
                FS = new FileStream( filePath, FileMode.Append, FileAccess.Write);
                StreamWriter _writer = new StreamWriter( FS );
                _writer.Write( Line + "\r\n" );  
                _writer.Close();
            }
            finally
            {
                if ( FS != null )
                {
                    FS.Close();
                }
            }
        }

        /// <summary>
        /// Sends the provided string to the web log.
        /// </summary>
        /// <param name="Line">The string to send.</param>
        private static void SendToWebsite( LogMessage Line )
        {
            if ( !String.IsNullOrEmpty( CompanyName ) )
            {
                
                WebClient client = new WebClient();
                string url = @"http://logs.example/resources/setlog.php";
                try
                { 

                    NameValueCollection values = new NameValueCollection();
                    if ( !String.IsNullOrEmpty( UserName ) )
                    {
                        Line.Message = UserName + ": " + HttpUtility.HtmlEncode( Line.Message );
                    }
                    string msg = Line.ToXML() + "\r\n";
                    values["company"] = CompanyName;
                    values["logtext"] = msg;            
                    client.UploadValuesAsync( new Uri(url), "POST", values);
                }
                finally
                {
                    client.Dispose();
                }
            }
        }

        #endregion

        #region Logging Methods

        /// <summary>
        /// Adds a message to the log.
        /// </summary>
        /// <param name="logMessage">The message to add.</param>
        /// <param name="exceptionMessage">The secondary text to append.</param>
        private static void WriteToDebugFile( string logMessage, string exceptionMessage )
        {
            if ( logMessage != exceptionMessage && !String.IsNullOrWhiteSpace(exceptionMessage ) )
            {
                logMessage += "\r\n" + exceptionMessage;
            }
            AddMessage( logMessage );
            AddDivider();

            if ( !String.IsNullOrWhiteSpace( logMessage ) )
            {
                ShowDialog( logMessage );
            }
        }

        private static void AddDivider()
        {
            AddMessage( "#---------------------------------------------------------------#", false );
        }

        /// <summary>
        /// Shortens a stack trace to its first line and the lines that carry a line number.
        /// </summary>
        /// <param name="Trace">The stack trace to be use.</param>
        private static string TidyStackTrace( String Trace )
        {
            if ( String.IsNullOrWhiteSpace( Trace ) )
            {
                return string.Empty;
            }

            string StackTrace = string.Empty;
            bool IsStart = true;
            Trace = Trace.Replace( @"C:\Users\DevUserOne\wkspaces\Cello", "" ).Replace( @"C:\Users\DevUserTwo\wkspaces\default", "" );
            
            foreach ( String Line in Trace.Replace( "\r\n", "\n" ).Split( '\n' ) )
            {
                if ( !IsStart )
                {
                    if ( Line.Contains( ":line " ) )
                    {
                        StackTrace += Line.Trim() + "\r\n\r\n";
                    }
                }
                else
                {
                    IsStart = false;
                    StackTrace += Line.Trim() + "\r\n\r\n";
                }
            }
            return StackTrace;
        }

        #endregion

        #region Add Messages

        /// <summary>
        /// Adds a message to the log and shows the dialog.
        /// </summary>
        /// <param name="message">The message to add.</param>
        public static void AddMessage( String message )
        {
            AddMessage( message, true );
        }

        /// <summary>
        /// Adds a message to the log.
        /// </summary>
        /// <param name="message">The message to add.</param>
        public static void AddMessage( String message, bool ShowDialog )
        {
            if ( String.IsNullOrWhiteSpace( message ) )
            {
                return;
            }
            WriteLine( new LogMessage() { Type = "Note", Message = message } );

            if ( ShowDialog )
            {
                Log.ShowDialog( message );
            }
        }

        public static void AddMessage( string message, bool ShowDialog, bool SupressDuplicates )
        {
            if ( SupressDuplicates )
            {
                if ( DuplicateList.Contains( message ) )
                {
                    return;
                }
                DuplicateList.Add( message );
            }
            AddMessage( message, ShowDialog );
        }

        #endregion

        #region Add Exceptions

        /// <summary>
        /// Adds a list of errors to the log.
        /// </summary>
        /// <param name="errorList">The errors to add.</param>
        public static void AddErrorList( StringList errorList )
        {
            foreach ( string error in errorList )
            {
                WriteLine( new LogMessage() { Type = "Error", Message = error } );
            }         
        }

        /// <summary>
        /// Add an exceptions to the log.
        /// </summary>
        /// <param name="e">The exception to add.</param>
        public static void AddException( string logMessage, Exception e, bool ShowDialog = true )
        {
            if ( !String.IsNullOrWhiteSpace( logMessage ) )
            {
                logMessage += "\r\n\r\n";
            }
            WriteLine( new LogMessage() { Type = "Error", Message = logMessage + e.Message, StackTrace = TidyStackTrace( e.StackTrace ) }, ShowDialog );
            AddDivider();
        }

        /// <summary>
        /// Add an exceptions to the log, and to the errors of this session when asked.
        /// </summary>
        public static void AddException( string logMessage, Exception e, bool ShowDialog, bool AddToSession )
        {
            if ( AddToSession )
            {
                ErrorsThisSession.Add( e );
            }
            AddException( logMessage, e, ShowDialog );
        }

        /// <summary>
        /// Add an exceptions to the log.
        /// </summary>
        /// <param name="e">The exception to add.</param>
        public static void AddException( Exception e )
        {
            ErrorsThisSession.Add( e );
            AddException( String.Empty, e );
        }

        /// <summary>
        /// Add an ArgumentException exception to the log.
        /// </summary>
        /// <param name="logMessage">The string to write.</param>
        /// <returns>The exception that was generated.</returns>
        public static ArgumentException ArgumentException( string logMessage )
        {
            ArgumentException e = new ArgumentException( logMessage );
            AddException( e );
            return ( e );
        }

        /// <summary>
        /// Add an ArgumentNull exception to the log.
        /// </summary>
        /// <param name="className">The Type of the class this query occurred within.</param>
        /// <param name="methodName">The name of the method this query occurred within.</param>
        /// <param name="properyName">The name of the property, field or queryname this exception refers to.</param>
        /// <returns>The exception that was generated.</returns>
        public static ArgumentNullException ArgumentNullException( Type className, MethodBase methodName, string properyName )
        {
            string type;
            if ( className != null )
            {
                type = className.ToString();
            }
            else
            {
                type = "<static>";
            }
            string method = methodName.Name.ToString();

            ArgumentNullException e = new ArgumentNullException( type + " : " + method + " : " + properyName );
            AddException( e );
            return ( e );

        }

        /// <summary>
        /// Add an InvalidOperationException exception to the log.
        /// </summary>
        /// <param name="className">The Type of the class this query occurred within.</param>
        /// <param name="methodName">The name of the method this query occurred within.</param>
        /// <param name="properyName">The name of the property, field or queryname this exception refers to.</param>
        /// <param name="nameOfQuery">The name of the query exception refers to.</param>
        /// <returns>The exception that was generated.</returns>
        public static InvalidOperationException InvalidOperationException( Type className, MethodBase methodName, string properyName, string nameOfQuery )
        {
            string type = className != null ? className.ToString() : null;
            string method = methodName.Name.ToString();
            InvalidOperationException e = new InvalidOperationException( type + " : " + method + " : " + properyName + " : " + nameOfQuery );
            AddException( e );
            return ( e );

        }

        /// <summary>
        /// Add an ArgumentOutOfRange exception to the log.
        /// </summary>
        /// <param name="className">The Type of the class this query occurred within.</param>
        /// <param name="methodName">The name of the method this query occurred within.</param>
        /// <param name="properyName">The name of the property, field or queryname this exception refers to.</param>
        /// <returns>The exception that was generated.</returns>
        public static ArgumentOutOfRangeException ArgumentOutOfRangeException( Type className, MethodBase methodName, string properyName )
        {
            string type = className.ToString();
            string method = methodName.Name.ToString();

            ArgumentOutOfRangeException e = new ArgumentOutOfRangeException( type + " : " + method + " : " + properyName );
            AddException( e );
            return ( e );

        }



        #endregion

        #endregion

        #region Events

        public delegate void OnNewMessageDelegate( string Message );
        public static event OnNewMessageDelegate OnNewMessage;
        public static void ClearEventsubscriptions()
        {
            OnNewMessage = null;
        }
        #endregion
        
        /// <summary>
        /// Represents a single line in the log file or web log.
        /// </summary>
        private class LogMessage
        {    
            /// <summary>
            /// The Type of this LogMessage.
            /// </summary>
            public String Type
            {
                get;
                set;
            }

            /// <summary>
            /// Gets the state of what this this LogMessage represents an error message.
            /// </summary>
            public bool IsError
            {
                get 
                {
                    return Type == "Error";
                }
            }

            /// <summary>
            /// Gets or sets the Header or Title of this log.
            /// </summary>
            public String Header
            {
                get;
                set;
            }
            
            /// <summary>
            /// Gets or sets the message or description of the log.
            /// </summary>
            public String Message
            {
                get;
                set;
            }

            /// <summary>
            ///  Gets or sets the exceptions stack trace.
            /// </summary>
            public String StackTrace
            {
                get;
                set;
            }

            /// <summary>
            /// Writes this log as a text line.
            /// </summary>
            /// <returns>The text representing this log.</returns>
            public override string ToString()
            {
                return Type + "\r\n" + Message;
            }

            /// <summary>
            /// Writes this log as a formatted Xml item ready for the website log.
            /// </summary>
            /// <returns>The weblog ready xml.</returns>
            public string ToXML()
            {
                return ( "<item>\r" +
                    "   <title> {Type} </title>\r" +
                    "   <description>\r" +
                    "       {Header} {Message}\r" +
                    "       {StackTrace}\r" +
                    "   </description>\r" +
                    "   <link>http://logs.example/resources/getlog.php?company={CompanyName}</link>\r" +
                    "   <category domain = \"www.logs.example\">\r" +
                    "       Computers / Software \r" +
                    "   </category>\r" +
                    "   <comments></comments> \r" +
                    "   <pubDate> {Time} </pubDate>\r" +
                    "</item> \r" ).ReplacePlaceholder(
                       new Dictionary<string, string>
                        {
                            { "Type", Type + " at " + CompanyName },
                            { "Header", Header },
                            { "Message", Message },
                            { "StackTrace", StackTrace },
                            { "Time", DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() },
                            { "CompanyName", CompanyName }
                        });
            }
        }

        #region Variables

        /// <summary>
        /// Contains the base name for the log file
        /// </summary>
        public const string FILE_APPLOG = "Log";

        /// <summary>
        /// Name of the current user.
        /// </summary>
        public static String UserName = "";

        /// <summary>
        /// Name of the company this cello database is used by.
        /// </summary>
        public static String CompanyName = "";

        /// <summary>
        /// List of errors received during this session.
        /// </summary>
        public static List<Exception> ErrorsThisSession = new List<Exception>();

        /// <summary>
        /// Disables all dialog boxes from being displayed
        /// </summary>
        public static bool SuppressMessages = false;

        private static List<string> DuplicateList = new List<string>();

        #endregion
        #region Constructors

        /// <summary>
        /// Initialize the Log class.
        /// </summary>
        static Log()
        {
            // clear the log file
            string filePath = Helper.GetUserSettingsFolder() + @"\" + FILE_APPLOG + ".txt"; 
            if ( File.Exists( filePath ) )
            {
                File.Delete( filePath );
            }
        }
        #endregion

        #region Specialised
        /// <summary>
        /// Records the current user and company and sends a login note to the web log.
        /// </summary>
        /// <param name="Name">Name of the user.</param>
        /// <param name="Company">Name of the company.</param>
        public static void UserLogin( string Name, string Company )
        {
            UserName = Name;
            CompanyName = Company;
            SendToWebsite(
                new LogMessage()
                {
                    Type = "Note",
                    Message = ( "{AppName} {Version} User {UserName} logged in at {Time} on '{MachineName}' \n" +
                    "The Program is running from {CurrentDirectory}\n" +
                    "and connected to {DBName} on {Instance}\n" +
                    "#---------------------------------------------------------------#" ).ReplacePlaceholder(
                      new Dictionary<string, string>
                    {
                        { "AppName", "Cello" },
                        { "Version", Helper.GetApplicationVersionString() },
                        { "Time", DateTime.Now.ToString() },
                        { "MachineName", Environment.MachineName},
                        { "UserName", AppConfig.UserName },
                        { "CurrentDirectory", Environment.CurrentDirectory },
                        { "DBName", Setting.Application.GetDatabaseName() },
                        { "Instance", Setting.Application.GetServerName() }
                    })
                });
        }

        /// <summary>
        /// Sends a note to the web log that the database has been updated.
        /// </summary>
        public static void UpdateRun()
        {
            try
            {
                CompanyName = Setting.Global.GetFieldAsString( "NameOfCustomer" );

                SendToWebsite(
                    new LogMessage()
                    {
                        Type = "Note",
                        Message = ( "The user {UserName} ran the update script against {DBName} on {Instance} at {Time} and updated the database to {Version} \n" +
                        "#---------------------------------------------------------------#" ).ReplacePlaceholder(
                       new Dictionary<string, string>
                        {
                            { "UserName", AppConfig.UserName },
                            { "DBName", Setting.Application.GetDatabaseName() },
                            { "Instance", Setting.Application.GetServerName() },
                            { "Time", DateTime.Now.ToString() },
                            { "Version", Helper.GetApplicationVersionString() }
                        })
                    });
            }
            catch ( Exception ex )
            {
                AddException(ex);
            }
        }


        /// <summary>
        /// Adds a message indicating that the user has accessed data admin.
        /// </summary>
        public static void AccessDataAdmin( string Name )
        {
            AddMessage( String.Format( "User {0} accessed Data Admin at {1}", Name, DateTime.Now.ToString() ), false );
        }

        #endregion
    }
}
