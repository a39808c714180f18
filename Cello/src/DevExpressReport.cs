/*
 * Keeps report layouts in the database and renders them with DevExpress. UpdateReports walks a
 * WebDAV share named in global settings, archives the stored reports through Report_ArchiveOld,
 * and downloads each .repx file into the database under its path relative to the start folder.
 * GetReportByName and the folder listings read those rows back. OpenDocument loads a layout, sets
 * its ID parameter and hooks connection setup, so the report's SQL source uses the application's
 * server, database and credentials. PreviewDocument and SaveDocument both go through OpenDocument
 * and do nothing when it returns null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Net;
using DevExpress.XtraReports.UI;
using WebDav;

namespace Cello
{
	class DevExpressReport : DataObject
	{
		/// <summary>
		/// These settings are read from Setting.Global on every access, but the cached Client keeps
		/// the URL and credentials it was first built with.
		/// </summary>
		private static string ReportsUpdateUrl => Setting.Global.GetFieldAsString("ReportsUpdateUrl");
		private static string ReportUpdateStartFolder => Setting.Global.GetFieldAsString("ReportsUpdatePath");
		private static string ReportsUpdateUsername => Setting.Global.GetFieldAsString("ReportsUpdateUsername");
		private static string ReportsUpdatePassword => Setting.Global.GetFieldAsString("ReportsUpdatePassword");
		/// <summary>
		/// Created on the first read of Client and reused after that; assigning null makes the next
		/// read build a fresh client from the current settings.
		/// </summary>
		private static WebDavClient _Client;
		public static WebDavClient Client
		{
			get
			{
				if( _Client == null )
				{
					_Client = new WebDavClient( new WebDavClientParams
					{
						BaseAddress = new Uri( ReportsUpdateUrl ),
						Credentials = new NetworkCredential( ReportsUpdateUsername, ReportsUpdatePassword )
					} );
				}
				return _Client;
			}
			set { _Client = value; }
		}

		/// <summary>
		/// Walks the share recursively and gathers every .repx path. A failed PROPFIND throws
		/// instead of yielding an incomplete list.
		/// </summary>
		private static List<string> GetReportList(string Path = "")
		{
			// Recursion passes each child's Uri as Path, so only the first call falls back to the
			// start folder.
			if( string.IsNullOrWhiteSpace( Path ) ) Path = ReportUpdateStartFolder;
			var FullUrl = ReportsUpdateUrl + Path;
			var result = Client.Propfind( FullUrl ).GetAwaiter().GetResult();
			if( !result.IsSuccessful ) throw new WebException( $"Report listing failed for {FullUrl}: {result.StatusCode}" );

			List<string> OutputFiles = new List<string>();
			// A PROPFIND response lists the queried collection itself among its resources;
			// skipping the entry equal to Path prevents endless recursion into the same folder.
			foreach( var i in result.Resources.Where( i => i.Uri != Path ).ToList() )
			{
				if( i.IsCollection) OutputFiles.AddRange( GetReportList( i.Uri ) );
				else if( i.Uri.EndsWith( ".repx" ) ) OutputFiles.Add( i.Uri );
			}
			return OutputFiles;
		}
		private static void DownloadFile(string FileName)
		{
			var OriginalName = FileName;
			// The stored name drops the start folder and uses backslashes: with start folder
			// /reports/, the path /reports/Invoices/A.repx becomes Invoices\A.repx. The download
			// still uses the unmodified path appended to ReportsUpdateUrl.
			FileName = FileName.Replace( ReportUpdateStartFolder, "" ).Replace( "/", "\\" );

			MemoryStream Blob;
			using( WebClient wc = new WebClient() )
			{
				NetworkCredential NetworkCredential = new NetworkCredential( ReportsUpdateUsername, ReportsUpdatePassword );
				wc.Credentials = NetworkCredential;
				Blob = new MemoryStream( wc.DownloadData( $"{ReportsUpdateUrl}{OriginalName}" ) );
			}
			ExecuteSP( "Report_Add",
				new Dictionary<string, object>
				{
					{ "Name", FileName },
					{ "File", Blob }
				} );
		}
		public static void UpdateReports()
		{
			UI.ShowBusy( true );
			if( !Setting.Global.GetFieldAsBool("IntegratedReports") ) return;
			if( string.IsNullOrWhiteSpace( ReportsUpdateUrl ) || string.IsNullOrWhiteSpace( ReportUpdateStartFolder ) || string.IsNullOrWhiteSpace( ReportsUpdateUsername ) || string.IsNullOrWhiteSpace( ReportsUpdatePassword ) )
			{
				UI.ShowMessageDialog( "The login details need to be setup in Data Admin before you can download reports." );
				return;
			}
			try
			{
				// The full list is fetched before anything is archived, so a failed listing throws
				// before Report_ArchiveOld runs.
				var Files = GetReportList( "" );
				// The progress total is one step for the archive plus one per file; for 12 files
				// the bar has 13 steps.
				BusyForm.ShowForm( "Updating Reports", Files.Count + 1 );
				ExecuteSP( "Report_ArchiveOld" );
				BusyForm.ProgressStep( 1 );
				foreach( var i in Files )
				{
					DownloadFile( i );
					BusyForm.ProgressStep( 1 );
				}
			}
			catch( Exception ex ) { Log.AddException( ex ); }
			finally
			{
				// Runs whether the loop finishes or an exception is logged, clearing the busy
				// state and the progress form.
				UI.ShowBusy( false );
				BusyForm.HideForm();
			}
		}

		public static MemoryStream GetReportByName(string ReportName)
		{
			MemoryStream Output;
			using( var data = new DataObject() )
			{
				data.AddParameter( "Name", ReportName );
				data.Open( "Report_GetByName" );
				// Returns null when no row matches; OpenDocument treats that as a missing report.
				if( data.Count == 0 ) return null;
				Output = data.GetFieldAsMemoryStream( "File" );
			}
			return Output;
		}

		public static List<string> ListByFolderName(string FolderName, string OverrideFolder = "Default\\")
		{
			// Both folders are made to end in a backslash, matching the backslash-separated names
			// stored by DownloadFile; a blank override falls back to Default\.
			if( !FolderName.EndsWith( @"\" ) ) FolderName += @"\";
			if( string.IsNullOrWhiteSpace( OverrideFolder ) ) OverrideFolder = "Default\\";
			if( !OverrideFolder.EndsWith( @"\" ) ) OverrideFolder += @"\";
			List<string> Output;
			using( var data = new DataObject() )
			{
				data.AddParameter( "Folder", FolderName );
				data.AddParameter( "OverriderFolder", OverrideFolder );
				data.Open( "Report_ListByFolder" );

				Output = data.Items.Select( i => (string)i.Name ).ToList();
			}
			return Output;
		}
		public static List<string> ListOverrideFolders()
		{
			List<string> Output;
			using( var data = new DataObject() )
			{
				data.Open( "Report_ListOverrideFolder" );
				
				Output = data.Items.Select( i => (string)i.Name ).ToList();
			}
			return Output;
		}

		public static void PreviewDocument(string ReportName, int ID)
		{
			var report = OpenDocument( ReportName, ID );
			if( report == null ) return;
			report.ShowPreviewDialog();
		}
		public static void SaveDocument(string ReportName, int ID, string FileName)
		{
			var report = OpenDocument( ReportName, ID );
			if( report == null ) return;
			report.ExportToPdf( FileName );
		}

		private static XtraReport OpenDocument(string ReportName, int ID)
		{
			UI.ShowBusy( true );
			var Template = GetReportByName( ReportName );
			if( Template == null )
			{
				UI.ShowErrorDialog( $"{ReportName} does not exists in the database" );
				return null;
			}
			var report = new XtraReport();
			report.LoadLayout( Template );
			// The layout must carry its own data source and an ID parameter; the cast below throws
			// if that source is not an SqlDataSource.
			if( report.DataSource == null )
			{
				UI.ShowErrorDialog( $"No data source set in report {ReportName}" );
				return null;
			}
			if( report.Parameters["ID"] == null )
			{
				UI.ShowErrorDialog( $"No ID parameter set in report {ReportName}" );
				return null;
			}
			var source = (DevExpress.DataAccess.Sql.SqlDataSource)report.DataSource;
			// The handler is attached before the report runs its query, so the connection saved in
			// the layout is replaced by the one built in Report_ConfigureDataConnection.
			source.ConfigureDataConnection += Report_ConfigureDataConnection;

			report.Parameters["ID"].Value = ID;
			UI.ShowBusy( false );
			return report;
		}

		private static void Report_ConfigureDataConnection( object sender, DevExpress.DataAccess.Sql.ConfigureDataConnectionEventArgs e )
		{
			var Server = Setting.Application.GetFieldAsString("ServerName");
			var Database = Setting.Application.DatabaseName;
			// Windows authentication passes an empty user and password; otherwise the SQL login
			// comes from AppConfig.
			e.ConnectionParameters = Setting.User.UseWindowsAuthentication ?
				new DevExpress.DataAccess.ConnectionParameters.MsSqlConnectionParameters( Server, Database, "", "", DevExpress.DataAccess.ConnectionParameters.MsSqlAuthorizationType.Windows)
				:
				((DevExpress.DataAccess.ConnectionParameters.DataConnectionParametersBase)new DevExpress.DataAccess.ConnectionParameters.MsSqlConnectionParameters( Server, Database, AppConfig.UserName, AppConfig.Password, DevExpress.DataAccess.ConnectionParameters.MsSqlAuthorizationType.SqlServer ));
		}
	}
}
