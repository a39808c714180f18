using System;
using System.Data;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// A contractor's timesheet for one pay date of a contract.
	/// </summary>
	public class Timesheet : DataObject
	{
		/// <summary>
		/// Stored status values; All and None are only used as list filters.
		/// </summary>
		public enum StatusViewTypes
		{
			None = 0,
			All = 1,
			Processed = 2,
			Unprocessed = 3
		}

		public static string ERROR_ALREADYINVOICED = "This " + Setting.Global.TimesheetNameSingular + " has already been invoiced.";
		public static string ERROR_TIMESHEETEMPTY = "This " + Setting.Global.TimesheetNameSingular + " has no items.";
		public static string QUERY_INVOICETIMESHEETS = "Would you like to invoice the selected " + Setting.Global.TimesheetNamePlural + "?";
		public static string QUERY_REMOVETIMESHEET = "Would you like to remove this " + Setting.Global.TimesheetNameSingular + "?";
		public static string QUERY_REMOVETIMESHEETS = "Would you like to remove the selected " + Setting.Global.TimesheetNamePlural + "?";

		private int IDOfTimesheet;
		public int ID { get { return IDOfTimesheet; } }

		public Timesheet(int ID)
		{
			// An ID of -1 adds a new row first, so Open always has a real ID.
			NewlyCreated = (ID == -1);
			IDOfTimesheet = NewlyCreated ? New() : ID;
			Open();
		}

		public override bool Open()
		{
			if (IDOfTimesheet == -1) throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfTimesheet", nameOfQuery);
			AddParameter("@ID", IDOfTimesheet);
			return Open("Timesheet_GetByID");
		}

		public override int New()
		{
			using (DataObject data = new DataObject())
			{
				int id = -1;
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				return data.Open("Timesheet_Add", ref id) ? id : -1;
			}
		}

		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear();
			if (GetFieldAsInt("ContractorID") < 1) errorList.Add("Contractor: Field cannot be blank.");
			if (GetFieldAsString("Reference").Trim() == string.Empty) errorList.Add("Reference: Field cannot be blank.");
			isValidated = errorList.Count == 0;
			return isValidated;
		}

		public override bool Save(ref StringList errorList)
		{
			if (!Validate(ref errorList)) return false;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfTimesheet);
				data.AddParameter("@ContractorID", GetField("ContractorID"));
				data.AddParameter("@ContractID", GetField("ContractID"));
				data.AddParameter("@Reference", GetFieldAsString("Reference"));
				data.AddParameter("@PayDate", GetField("PayDate"));
				data.AddParameter("@TaxYear", GetField("TaxYear"));
				data.AddParameter("@Status", GetField("Status"));
				return data.Execute("Timesheet_UpdateByID");
			}
		}

		/// <summary>
		/// Links the timesheet to an agency invoice item and marks it processed, or unlinks it and
		/// marks it unprocessed again.
		/// </summary>
		public void SetInvoiceStatus(int agencyInvoiceItemID, bool invoiced)
		{
			StatusViewTypes status = invoiced ? StatusViewTypes.Processed : StatusViewTypes.Unprocessed;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfTimesheet);
				data.AddParameter("@AgencyInvoiceItemID", agencyInvoiceItemID);
				data.AddParameter("@Status", (int)status);
				if (data.Execute("Timesheet_SetInvoiceStatus"))
					SetFieldValue("Status", (int)status);
			}
		}

		/// <summary>
		/// An invoiced timesheet cannot be removed.
		/// </summary>
		public bool Remove(ref StringList errorList)
		{
			if (GetStatusTypeFromOrdinal(GetFieldAsInt("Status")) != StatusViewTypes.Unprocessed)
			{
				errorList.Add(GetFieldAsString("Reference") + ":" + ERROR_ALREADYINVOICED);
				return false;
			}
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfTimesheet);
				return data.Execute("Timesheet_RemoveByID");
			}
		}

		/// <summary>
		/// The contractor's reference and the next number of its timesheet seed, e.g. "SMITH01_8"; a seed never set counts as 0.
		/// The seed itself is not incremented here.
		/// </summary>
		public static string GenerateReference(int contractorID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", contractorID);
				data.Open("Contractor_GetByID");
				return data.GetFieldAsString("Reference") + "_" + (Math.Max(data.GetFieldAsInt("TimesheetRefSeed"), 0) + 1).ToString();
			}
		}

		public static int GetCountOfItemsForTimesheet(int timesheetID)
		{
			using (DataObject data = new DataObject())
			{
				int result = -1;
				data.AddParameter("@TimesheetID", timesheetID);
				data.AddParameter("@Result", -1, ParameterDirection.Output);
				return data.Open("TimesheetItem_GetCountByTimesheetID", ref result) ? result : -1;
			}
		}

		/// <summary>
		/// Matching ignores case. Any text that is not recognised maps to Unprocessed.
		/// </summary>
		public static StatusViewTypes GetStatusTypeFromString(string status)
		{
			foreach (StatusViewTypes type in Enum.GetValues(typeof(StatusViewTypes)))
			{
				if (string.Equals(type.ToString(), status, StringComparison.OrdinalIgnoreCase))
					return type;
			}
			return StatusViewTypes.Unprocessed;
		}

		public static int GetStatusOrdinalFromString(string status)
		{
			return (int)GetStatusTypeFromString(status);
		}

		public static StatusViewTypes GetStatusTypeFromOrdinal(int ordinal)
		{
			if (Enum.IsDefined(typeof(StatusViewTypes), ordinal))
				return (StatusViewTypes)ordinal;
			return StatusViewTypes.Unprocessed;
		}
	}
}
