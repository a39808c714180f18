/*
 * Updates the beneficiary ID of every active contractor's bank account, one record per timer tick,
 * and shows progress in a text box, a progress bar and a results table. Run starts the work the
 * first time the form is activated: it subscribes to the static Log event, loads the contractor
 * list and enables the timer. Each tick stops the timer, handles the first remaining item, then
 * restarts the timer, so records run one after another on the UI thread. Log messages raised
 * during a record go to the text box and to the newest results row. When the list is empty, the
 * result label and the Results and API Log buttons are shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Cello
{
	public partial class BeneficiarySyncForm : StandardControls.FormControl
	{
		/// <summary>
		/// Passed to GetLogTail when the API log is opened.
		/// </summary>
		private DateTime StartTime = DateTime.Now;
		private List<dynamic> ItemsRemaining = new List<dynamic>();
		
		private DataTable _Results = null;
		/// <summary>
		/// Created on first use with ID, Name and Result columns; RunRecord adds one row per
		/// record.
		/// </summary>
		private DataTable Results
		{
			get
			{
				if (_Results == null)
				{
					_Results = new DataTable();
					_Results.Columns.Add("ID");
					_Results.Columns.Add("Name");
					_Results.Columns.Add("Result");
				}
				return _Results;
			}
		}
		
		/// <summary>
		/// Activated fires each time the form regains focus, so this flag makes Run load the list
		/// and subscribe only once.
		/// </summary>
		private bool SyncHasBeenRun = false;
		
		public BeneficiarySyncForm()
		{
			InitializeComponent();
		}
		
		~BeneficiarySyncForm()
		{
			Log.OnNewMessage -= Log_OnNewMessage;
		}
		
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Unsubscribing here stops the static Log event from calling into a closed form.
			Log.OnNewMessage -= Log_OnNewMessage;
			base.OnFormClosed(e);
		}
		
		public void Run()
		{
			if (SyncHasBeenRun == false)
			{
				Log.OnNewMessage += Log_OnNewMessage;
				ResultsTextBox.Text = "";
				DataObject list = BankAccountList.AllActiveContractors();
				ItemsRemaining = list.Items;
				// The maximum is the item count, so one Value++ per record brings the bar to the
				// maximum when the list is done.
				ItemsProgressBar.Maximum = ItemsRemaining.Count;
				ItemsProgressBar.Step = 0;
				UserAccessTimer.Enabled = true;
				SyncHasBeenRun = true;
			}
		}
		
		private void RunRecord()
		{
			if (ItemsRemaining.Count == 0)
			{
				Finished();
				return;
			}
			
			var currentObject = ItemsRemaining[0];
			
			AddMessage(currentObject.ContractorName);
			// The row is added before SyncBeneficiary, so log messages raised during the sync are
			// written to this row's Result.
			Results.Rows.Add(ItemsRemaining.Count, currentObject.ContractorName, "");
			
			SyncBeneficiary(currentObject.ID);
			AddMessage("\r\n\r\n");
			ItemsRemaining.Remove(currentObject);
			ItemsProgressBar.Value++;
			// Restarting the timer only after the record is done makes the next record wait a full
			// interval.
			UserAccessTimer.Enabled = true;
		}
		
		private void Finished()
		{
			// The label text holds a {0} placeholder, filled with the total, giving for example
			// "Finished 12 Beneficiaries processed".
			ResultLabel.Text = string.Format(ResultLabel.Text, ItemsProgressBar.Maximum.ToString());
			ItemsProgressBar.Visible = false;
			ResultLabel.Visible = true;
			ResultsButton.Visible = true;
			OpenApiLogButton.Visible = true;
		}
		
		#region Log
		
		private void Log_OnNewMessage(string Message)
		{
			AddMessage(Message);
			// Each message overwrites the newest row's Result, so the row keeps the last message
			// logged for that record.
			AddResultToLast(Message);
		}
		
		#endregion
		#region Sync Beneficiary
		
		public void SyncBeneficiary(int BankAccountID)
		{
			if (BankAccountID < 1)
			{
				AddMessage("Error fetching ID");
				AddResultToLast("Error fetching ID");
			}
			
			BankAccount bankAccount = new BankAccount(BankAccountID);
			bankAccount.UpdateBeneficiaryID();
		}
		
		#endregion
		#region Add To Output
		
		private void AddResultToLast(string Result)
		{
			// Writes to the newest row, so the table must already hold at least one row.
			Results.Rows[Results.Rows.Count - 1]["Result"] = Result;
		}
		
		private void AddMessage(string Message)
		{
			ResultsTextBox.AppendText(Message + "\r\n");
		}
		
		#endregion
		#region Open API Log
		
		private void OpenApiLog()
		{
			using (var f = new HotFixResultsForm(FxAPI.APILog.GetLogTail(StartTime)))
			{
				f.ShowDialog();
			}
		}
		
		#endregion
		#region Open Results Screen
		
		private void OpenResults()
		{
			DataObject Data = new DataObject();
			Data.Open(Results);
			
			using (var f = new HotFixResultsForm(Data))
			{
				f.ShowDialog();
			}
		}
		
		#endregion
		#region EventHandlers
		
		private void BeneficiarySyncForm_Activated(object sender, System.EventArgs e)
		{
			Run();
		}
		
		private void UserAccessTimer_Tick(object sender, EventArgs e)
		{
			// The timer is stopped before the record is handled and RunRecord restarts it, so
			// ticks never overlap.
			UserAccessTimer.Enabled = false;
			RunRecord();
		}
		
		private void OpenApiLogButton_Click(object sender, EventArgs e)
		{
			OpenApiLog();
		}
		
		private void ResultsButton_Click(object sender, EventArgs e)
		{
			OpenResults();
		}
		
		#endregion
	}
}
