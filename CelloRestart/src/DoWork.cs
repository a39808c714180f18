using System;
using System.IO;
using System.Diagnostics;

namespace CelloRestart
{
	public class DoWork
	{
		public const string APP_TARGETEXENAME = @"\Cello.exe";
		public const string APP_TARGETEXENAMESOURCE = @"\CelloOutput.exe";
		private StringList listOfErrors = new StringList();
		private const string ERROR_APPRUNNING = "Please shut down {0} before proceeding.";
		private const string ERROR_NOTEXISTS = "Application doesn’t exist.";
		private const string ERROR_NOTEXISTSSOURCE = "Source doesn’t exist.";

		public static bool IsAppRunning(string appName)
		{
			if (appName.Trim() == string.Empty)
			{
				ArgumentException exception = new ArgumentException();
				throw exception;
			}
			// получаем массив запущенных процессов
			Process[] myProcesses = System.Diagnostics.Process.GetProcesses();
			FileInfo fi = new FileInfo(appName);
			appName = fi.Name;
			// Same rule as in MainForm: drops a four-character extension to match
			// Process.ProcessName, so "\Cello.exe" is compared as "Cello".
			appName = appName.Substring(0, appName.Length - 4);
			bool appFound = false;
			for (int i = 0; i < myProcesses.Length; i++)
			{
				string name;
				// A process that ended since the list was taken has no name, and is not running.
				try { name = myProcesses[i].ProcessName; }
				catch (InvalidOperationException) { continue; }
				if (name == appName)
				{
					appFound = true;
					break;
				}
			}
			return appFound;
		}

		public StringList ListOfErrors
		{
			get
			{
				return listOfErrors;
			}
		}

		public DoWork()
		{
			bool ok = true;

			// does the original file exist?
			if (!File.Exists(Environment.CurrentDirectory + APP_TARGETEXENAME))
			{
				listOfErrors.Add(String.Format(ERROR_NOTEXISTS, APP_TARGETEXENAME));
				ok = false;
			}
			// does the source file exist?
			if (!File.Exists(Environment.CurrentDirectory + APP_TARGETEXENAMESOURCE))
			{
				listOfErrors.Add(String.Format(ERROR_NOTEXISTSSOURCE, APP_TARGETEXENAMESOURCE));
				ok = false;
			}
			// isn’t the app running?
			if (IsAppRunning(APP_TARGETEXENAME) == true)
			{
				listOfErrors.Add(String.Format(ERROR_APPRUNNING, APP_TARGETEXENAME));
				ok = false;
			}
			// When any check fails nothing is copied or started; callers read ListOfErrors for the
			// reasons.
			if (ok == true)
			{
				// Copies the source file to the target file. Overwrites a file of the same name if it exists.
				File.Copy(Environment.CurrentDirectory + APP_TARGETEXENAMESOURCE, Environment.CurrentDirectory + APP_TARGETEXENAME, true);

				// Remove another copy.
				if (File.Exists(Environment.CurrentDirectory + APP_TARGETEXENAMESOURCE))
					File.Delete(Environment.CurrentDirectory + APP_TARGETEXENAMESOURCE);

				// Empty arguments: the restarted application gets no command line.
				string stringToPass = string.Empty;

				// Launch new process.
				Process.Start(Environment.CurrentDirectory + APP_TARGETEXENAME, stringToPass);
			}
		}
	}
}
