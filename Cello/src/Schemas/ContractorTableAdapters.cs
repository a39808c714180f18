/*
 * Adapters for the contractor data set, each a thin layer over TableAdapterBase. The Get methods
 * fill a new typed table from one stored procedure, passing name/value parameter pairs. The Update
 * methods pass a typed table to the base Update, which writes its changed rows through procedures
 * named after the table. Batch_Insert alone builds its own command, since it must read an output
 * parameter back.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Cello.Schemas.ContractorTableAdapters
{
	public class BatchTableAdapter : TableAdapterBase
	{
		public void Batch_Insert(int agencyID, ref int? newBatchID)
		{
			using (SqlCommand command = new SqlCommand("Batch_Insert", Connection))
			{
				command.CommandType = CommandType.StoredProcedure;
				command.Parameters.AddWithValue("@AgencyID", agencyID);
				SqlParameter id = command.Parameters.Add("@ID", SqlDbType.Int);
				id.Direction = ParameterDirection.Output;
				// The connection is open only for this call, and the finally block closes it even
				// if the procedure throws.
				Connection.Open();
				try { command.ExecuteNonQuery(); }
				finally { Connection.Close(); }
				// An output parameter is only filled once ExecuteNonQuery has returned, so the
				// value is read after the call.
				newBatchID = id.Value == DBNull.Value ? (int?)null : Convert.ToInt32(id.Value);
			}
		}

		public void Batch_Update(int? id, int status)
		{
			// A null id reaches the procedure as DBNull, because the base Command method replaces
			// null values with DBNull.
			Execute("Batch_Update", "@ID", id, "@Status", status);
		}
	}

	public class BatchItemTableAdapter : TableAdapterBase
	{
		public void BatchItem_DeleteByBatchID(int? batchID)
		{
			Execute("BatchItem_DeleteByBatchID", "@BatchID", batchID);
		}

		public Contractor.BatchItemDataTable GetDataByBatchID(int batchID)
		{
			return Fill(new Contractor.BatchItemDataTable(), "BatchItem_ListByBatchID", "@BatchID", batchID);
		}

		public Contractor.BatchItemDataTable GetDataByAgencyID(int agencyID)
		{
			return Fill(new Contractor.BatchItemDataTable(), "BatchItem_ListByAgencyID", "@AgencyID", agencyID);
		}

		/// <summary>
		/// Public wrapper for the protected base Update, typed so only this table can be passed; it
		/// returns the number of rows sent.
		/// </summary>
		public int Update(Contractor.BatchItemDataTable table)
		{
			return base.Update(table);
		}
	}

	public class ContractTableAdapter : TableAdapterBase
	{
		public Contractor.ContractDataTable GetLiveContractsByAgencyID(int agencyID, bool isLive)
		{
			// isLive is sent as @IsLive; which contracts that selects is decided by
			// Contract_ListLiveByAgencyID.
			return Fill(new Contractor.ContractDataTable(), "Contract_ListLiveByAgencyID", "@AgencyID", agencyID, "@IsLive", isLive);
		}
	}

	public class ContractPayRateTableAdapter : TableAdapterBase
	{
		public Contractor.ContractPayRateDataTable GetAllContractPayRates()
		{
			return Fill(new Contractor.ContractPayRateDataTable(), "ContractPayRate_ListAll");
		}

		public Contractor.ContractPayRateDataTable GetContractPayRate_ListAllCurrent(DateTime date)
		{
			return Fill(new Contractor.ContractPayRateDataTable(), "ContractPayRate_ListAllCurrent", "@Date", date);
		}

		public Contractor.ContractPayRateDataTable GetContractPayRate_ListByContractID(int contractID, int contractorID)
		{
			return Fill(new Contractor.ContractPayRateDataTable(), "ContractPayRate_ListByContractID", "@ContractID", contractID, "@ContractorID", contractorID);
		}

		public Contractor.ContractPayRateDataTable GetContractPayRate_ListCurrentByContractID(int contractID, int contractorID, DateTime date)
		{
			return Fill(new Contractor.ContractPayRateDataTable(), "ContractPayRate_ListCurrentByContractID", "@ContractID", contractID, "@ContractorID", contractorID, "@Date", date);
		}

		public int Update(Contractor.ContractPayRateDataTable table)
		{
			return base.Update(table);
		}
	}

	public class ContractorTableAdapter : TableAdapterBase
	{
		public Contractor.ContractorDataTable GetLiveContractors()
		{
			return Fill(new Contractor.ContractorDataTable(), "Contractor_ListLive");
		}

		public int Update(Contractor.ContractorDataTable table)
		{
			return base.Update(table);
		}
	}

	public class TimesheetTableAdapter : TableAdapterBase
	{
		public Contractor.TimesheetDataTable GetData()
		{
			return Fill(new Contractor.TimesheetDataTable(), "Timesheet_ListAll");
		}

		public Contractor.TimesheetDataTable GetTimesheet_ByContract(int contractID, int taxYear)
		{
			return Fill(new Contractor.TimesheetDataTable(), "Timesheet_ListByContract", "@ContractID", contractID, "@TaxYear", taxYear);
		}

		public Contractor.TimesheetDataTable GetUnprocessed_ByAgencyID(int agencyID)
		{
			return Fill(new Contractor.TimesheetDataTable(), "Timesheet_ListUnprocessedByAgencyID", "@AgencyID", agencyID);
		}

		public int Update(Contractor.TimesheetDataTable table)
		{
			return base.Update(table);
		}
	}

	public class TimesheetItemTableAdapter : TableAdapterBase
	{
		/// <summary>
		/// Only writing is offered here; no method in this adapter fills the table.
		/// </summary>
		public int Update(Contractor.TimesheetItemDataTable table)
		{
			return base.Update(table);
		}
	}

	/// <summary>
	/// Bank accounts are read by the appointment form through its own lists; the adapter is only
	/// placed on the form.
	/// </summary>
	public class BankAccountTableAdapter : TableAdapterBase
	{
	}
}
