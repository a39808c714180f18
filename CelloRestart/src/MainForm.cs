/*
 * Replaces Cello.exe in the working directory with CelloOutput.exe, or explains why it can't. The
 * constructor does all the work. It checks that both files exist and that no Cello process is
 * running, and it adds one message to listOfErrors for each failed check. If every check passes,
 * it copies the new file over the old one and closes. Otherwise the label lists the messages.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace CelloRestart
{
	public class MainForm : Form
	{
		public const string APP_TARGETEXENAME = @"\Cello.exe";
		public const string APP_TARGETEXENAMESOURCE = @"\CelloOutput.exe";
		private StringList listOfErrors = new StringList();
		private System.Windows.Forms.Label MainLabel;
		private const string ERROR_APPRUNNING = "Please shut down {0} before proceeding.";
		private const string ERROR_NOTEXISTS = "Application doesn’t exist.";
		private const string ERROR_NOTEXISTSSOURCE = "Source doesn’t exist.";
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Process names carry no extension, so the path is cut down to its file name minus its
		/// last four characters before comparing.
		/// </summary>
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
			// For @"\Cello.exe", fi.Name is "Cello.exe" and this leaves "Cello". A file name
			// shorter than four characters would make Substring throw.
			appName = appName.Substring(0, appName.Length - 4);
			bool appFound = false;
			for (int i = 0; i < myProcesses.Length; i++)
			{
				string name;
				// A process that ended since the list was taken has no name, and is not running.
				try { name = myProcesses[i].ProcessName; }
				catch (InvalidOperationException) { continue; }
				// Exact, case-sensitive comparison.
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

		public MainForm()
		{
			// Each check below runs even after an earlier one fails, so every problem is reported
			// at once.
			bool ok = true;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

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

			if (ok == true)
			{
				// Copies the source file to the target file. Overwrites a file of the same name if it exists.
				File.Copy(Environment.CurrentDirectory + APP_TARGETEXENAMESOURCE, Environment.CurrentDirectory + APP_TARGETEXENAME, true);

				Close();
			}
			else // not ok
			{
				// Clears the initial "Restarting..." text, then puts each message on its own line.
				MainLabel.Text = string.Empty;
				foreach (string s in listOfErrors)
					MainLabel.Text += s + "\r\n";
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this null check is what keeps
				// Dispose from failing.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.MainLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// MainLabel
			// 
			this.MainLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.MainLabel.Location = new System.Drawing.Point(12, 9);
			this.MainLabel.Name = "MainLabel";
			this.MainLabel.Size = new System.Drawing.Size(408, 58);
			this.MainLabel.TabIndex = 0;
			this.MainLabel.Text = "Restarting...";
			this.MainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(432, 123);
			this.Controls.Add(this.MainLabel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cello";
			this.ResumeLayout(false);

		}
	}
}
