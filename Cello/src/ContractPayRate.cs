/*
 * Loads one contract pay rate row by its ID and offers two database operations: copying a rate
 * onto another contract, and removing a rate. The constructor stores the ID and then calls Open,
 * which binds it as @ID before running the get-by-ID query. Remove reports failure through the
 * error list instead of throwing.
 */
using System;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// A pay rate of a contract.
	/// </summary>
	public class ContractPayRate : DataObject
	{
		private int IDOfContractPayRate;
		public int ID { get { return IDOfContractPayRate; } }

		public ContractPayRate(int ID)
		{
			NewlyCreated = false;
			// The ID must be set before Open runs, because Open passes it as the @ID parameter.
			IDOfContractPayRate = ID;
			Open();
		}

		public override bool Open()
		{
			// An ID of -1 makes Open throw instead of querying.
			if (IDOfContractPayRate == -1) throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfContractPayRate", nameOfQuery);
			AddParameter("@ID", IDOfContractPayRate);
			return Open("ContractPayRate_GetByID");
		}

		/// <summary>
		/// Copies a pay rate onto another contract with a new amount and dates; a null pay scale is
		/// saved as null.
		/// </summary>
		public static void Copy(int contractPayRateID, int contractID, decimal amount, DateTime startDate, DateTime endDate, int? payScaleID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", contractPayRateID);
				data.AddParameter("@ContractID", contractID);
				data.AddParameter("@Amount", amount);
				data.AddParameter("@StartDate", startDate);
				data.AddParameter("@EndDate", endDate);
				data.AddParameter("@PayScaleID", payScaleID.HasValue ? (object)payScaleID.Value : DBNull.Value);
				data.Execute("ContractPayRate_Copy");
			}
		}

		public bool Remove(ref StringList errorList)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfContractPayRate);
				if (data.Execute("ContractPayRate_RemoveByID"))
					return true;
			}
			// Any false result from the remove procedure gets this same timesheet message,
			// whatever the cause.
			errorList.Add("This pay rate cannot be removed because it is used by a " + Setting.Global.TimesheetNameSingular + ".");
			return false;
		}
	}
}
