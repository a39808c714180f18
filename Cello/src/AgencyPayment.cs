/*
 * Represents one agency payment row: it creates or loads the row, validates and saves its fields,
 * and removes it. When allocations exist, removing it posts a reversing entry to the accounts
 * database instead. Constructing with -1 inserts an empty row through New before Open loads it, so
 * each instance works on a stored ID. Open also builds an AgencyPaymentAllocationList for the
 * payment, which Dispose releases before the base data. Allocated and remaining amounts are read
 * fresh from the allocation procedure on each call and feed Validate, IsFullyAllocated and the
 * fully-allocated flag. AgencyPaymentList lists payments filtered by an allocation status sent as
 * an ordinal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Transactions;

namespace Cello
{
	public class AgencyPayment : DataObject
	{
		#region Constants

		//queries
		public const string QUERY_REMOVEPAYMENT = "Would you like to remove this payment?";
		//errors
		public const string ERROR_CANTDELETEPAYMENT = "This item cannot be removed because it has been allocated against an invoice.";
		/// <summary>
		/// Static rather than const because it is built at type initialisation from the global
		/// agency naming setting.
		/// </summary>
		public static string ERROR_CANTCHANGEAGENCY = "The " + Setting.Global.AgencyNameSingular + " for this payment cannot be changed because allocation(s) have already been made.";
		public const string ERROR_CANTBELESSTHANALLOCATED = "Value cannot be less than the amount currently allocated to invoices.";
		#endregion

		#region Enumerated Types

		/// <summary>
		/// None maps to ordinal -1 in the conversion helpers below, and that ordinal is what the
		/// list procedure receives as its filter.
		/// </summary>
		public enum StatusViewTypes
		{
			None,
			Allocated,
			Unallocated
		}

		#endregion

		#region Private Fields

		private int IDOfAgencyPayment;
		private AgencyPaymentAllocationList listOfAgencyPaymentAllocations;

		#endregion

		#region Public Properties

		public int ID
		{
			get
			{
				return IDOfAgencyPayment;
			}
		}

		public AgencyPaymentAllocationList ListOfAgencyPaymentAllocations
		{
			get
			{
				return listOfAgencyPaymentAllocations;
			}
		}

		#endregion

		#region Destructor

		~AgencyPayment()
		{
			Dispose(false);
		}

		public new void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(true);
		}

		/// <summary>
		/// Guarded by disposed, so a second call, such as Dispose followed by the finalizer, does
		/// nothing.
		/// </summary>
		protected override void Dispose(bool isDisposing)
		{
			// Exit if already disposed
			if (disposed)
			{
				return;
			}

			if (listOfAgencyPaymentAllocations != null)
			{
				listOfAgencyPaymentAllocations.Dispose();
			}

			base.Dispose(isDisposing);

			// Mark it as disposed
			disposed = true;
		}

		#endregion

		#region Constructor

		public AgencyPayment(int ID)
		{
			// -1 means a new payment: a row is inserted first so the instance works on a real ID.
			// If the insert fails, New returns -1 and Open throws.
			if (ID == -1)
			{
				NewlyCreated = true;
				IDOfAgencyPayment = New();
			}
			else
			{
				NewlyCreated = false;
				IDOfAgencyPayment = ID;
			}

			Open();
		}
		#endregion

		#region Methods

		#region Overridden Methods

		public override bool Open()
		{
			if (IDOfAgencyPayment == -1)
			{
				throw Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "IDOfAgencyPayment", nameOfQuery);
			}
			
			// Rebuilt on each Open and holds the allocations of this payment.
			listOfAgencyPaymentAllocations = new AgencyPaymentAllocationList(IDOfAgencyPayment);
			AddParameter("@ID", IDOfAgencyPayment);
			Open("AgencyPayment_GetByID");

			return true;
		}

		public override bool Validate(ref StringList errorList)
		{
			// The list is cleared first and every check below runs, so the caller sees all
			// failures at once.
			errorList.Clear();
			bool validated = true;

			#region if no agency ID

			if (GetFieldAsInt("AgencyID") == -1)
			{
				errorList.Add(Setting.Global.AgencyNameSingular + ": Field cannot be blank.");
				validated = false;
			}

			#endregion

			#region no amount entered

			if (!Helper.IsValidDecimal(
					GetFieldAsDecimal("Amount")) ||
					GetFieldAsDecimal("Amount") == 0)
			{
				errorList.Add("Amount: Field cannot be blank.");
				validated = false;
			}

			#endregion

			#region if negative amount entered

			if (GetFieldAsDecimal("Amount") < 0)
			{
				errorList.Add("Amount: Field cannot be a negative.");
				validated = false;
			}

			#endregion

			#region if less than the allocated amount entered

			// For example, an amount of 100 with 150 already allocated fails here. A failed lookup
			// yields -1, which lets any amount pass.
			if (GetFieldAsDecimal("Amount") < CalculateAllocatedAmount())
			{
				errorList.Add("Amount: " + ERROR_CANTBELESSTHANALLOCATED);
				validated = false;
			}

			#endregion

			#region if invalid date

			// Both the parsed date and the raw string are checked, so a blank field fails even if
			// it converts to a valid date.
			if (!Helper.IsValidDate(GetFieldAsDateTime("ReceivedDate")) || GetFieldAsString("ReceivedDate") == String.Empty)
			{
				errorList.Add("Date: Field must be a valid value.");
				validated = false;
			}

			#endregion

			#region if no currency is set

			if (GetFieldAsInt("CurrencyID") == -1)
			{
				errorList.Add("Currency: Field cannot be blank.");
				validated = false;
			}
			#endregion

			isValidated = validated;
			return validated;
		}

		public override bool Save(ref StringList errorList)
		{
			bool saved = false;
			if (!Validate(ref errorList))
			{
				return false;
			}
			// Generate reference if it is blank
			string reference = GetFieldAsString("Reference");
			// A blank reference is filled from the shared sequence; the generated value is sent to
			// the update but is not written back into this object's fields.
			if (reference == String.Empty)
			{
				reference = GenerateReference();
			}
			// Save the payment
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", IDOfAgencyPayment);
				dataObject.AddParameter("@Reference", reference);
				dataObject.AddParameter("AgencyID", GetField("AgencyID"));
				dataObject.AddParameter("@ReceivedDate", GetField("ReceivedDate"));
				dataObject.AddParameter("@Amount", GetField("Amount"));
				dataObject.AddParameter("@CurrencyID", GetField("CurrencyID"));

				// saved ends up true only if both the update and the agency reference increment
				// succeed.
				if (dataObject.Execute("AgencyPayment_UpdateByID"))
				{
					UpdateAudit();
					saved = Agency.IncrementAgencyPaymentReference(GetFieldAsInt("AgencyID"));
				}
				else
				{
					saved = false;
				}
			}
			finally
			{
				dataObject.Dispose();
			}

			return saved;
		}

		public override int New()
		{
			DataObject dataObject = new DataObject();
			try
			{
				// The procedure returns the new ID through this output parameter, which Open reads
				// into value.
				dataObject.AddParameter("@ID", -1, ParameterDirection.Output);
				int value = -1;
				if (dataObject.Open("AgencyPayment_Add", ref value))
				{
					return value;
				}
				else
				{
					return -1;
				}
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		#endregion

		#region Special methods

		/// <summary>
		/// Remove the payment, or reverse it in the accounts database if it has been allocated
		/// </summary>
		/// <param name="AgencyPaymentID">ID of the payment to remove</param>
		/// <param name="errorList">List of errors if anything was to fail</param>
		/// <returns></returns>
		public static bool Remove(int AgencyPaymentID, ref StringList errorList)
		{
			using (AgencyPayment agencyPayment = new AgencyPayment(AgencyPaymentID))
			{
				return agencyPayment.Remove(ref errorList);
			}
		}

		/// <summary>
		/// Remove the payment, or reverse it in the accounts database if it has been allocated
		/// </summary>
		/// <param name="errorList">List of errors if anything was to fail</param>
		/// <returns></returns>
		public bool Remove(ref StringList errorList)
		{
			DataObject dataObject = new DataObject();
			DataObject insertOrUpdate = new DataObject();
			bool success = false;

			try
			{
				dataObject.AddParameter("@AgencyPaymentID",IDOfAgencyPayment, ParameterDirection.Input);
				dataObject.Open("AgencyPaymentAllocation_GetItemsByPaymentID");
				// Any allocation row means the payment has been used, so it is reversed in the
				// accounts database rather than deleted.
				if (dataObject.Count != 0)
				{
					// the payment has been allocated so post a reversing payment
					try
					{
						decimal amount = GetFieldAsDecimal("Amount");
						// The link ID comes from the current row of the allocations just loaded.
						int accountsDatabaseLinkID = dataObject.GetFieldAsInt("AccountsDatabaseLinkID");
						// The amount is negated before posting, so 250 becomes -250 and the
						// accounts entry cancels the original.
						SetFieldValue("Amount", -amount);
						Refresh();
						using (AccountsDatabaseLink accountsDatabaseLink = AccountsDatabaseLinkFactory.GetClass(accountsDatabaseLinkID))
						{
							success = accountsDatabaseLink.CreateAgencyPayment(this, true, ref errorList);
						}
						// This path returns without running AgencyPayment_RemoveByID, so the
						// payment row stays in place.
						return success;
					}
					finally
					{
						if (insertOrUpdate != null)
						{
							insertOrUpdate.Dispose();
						}
					}
				}

				// Reached only when there are no allocations, so the row is deleted outright.
				if (dataObject.Count == 0)
				{
					success = true;
				}

				if (success)
				{
					insertOrUpdate.AddParameter("@ID", IDOfAgencyPayment, ParameterDirection.Input);
					success = insertOrUpdate.Execute("AgencyPayment_RemoveByID");
				}

				return success;
			}
			catch (Exception exception)
			{
				// Any exception is logged and reported as false rather than thrown.
				Log.AddException(exception);
				return false;
			}
			finally
			{
				if (dataObject != null)
				{
					dataObject.Dispose();
				}
			}
		}

		/// <summary>
		/// Remove the payment and all the allocations
		/// </summary>
		/// <param name="errorList">List of errors if anything was to fail</param>
		/// <param name="IsNew">If agency payment has been newly created</param>
		/// <returns></returns>
		public bool Remove(ref StringList errorList, bool IsNew)
		{
			// A newly created payment has nothing to reverse, so its row is deleted without
			// looking at allocations.
			if (IsNew)
			{
				DataObject dataObject = new DataObject();
				bool result;
				try
				{
					dataObject.AddParameter("@ID", IDOfAgencyPayment, ParameterDirection.Input);
					result = dataObject.Execute("AgencyPayment_RemoveByID");
				}
				finally
				{
					if (dataObject != null)
					{
						dataObject.Dispose();
					}
				}
				return result;
			}
			else
			{
				return this.Remove(ref errorList);
			}
		}

		/// <summary>
		/// Generate agency payment reference sequentially from the latest one that is stored in the
		/// contractor payment control table
		/// </summary>
		/// <returns></returns>
		public string GenerateReference()
		{
			int value = -1;
			using (DataObject dataObject = new DataObject())
			{
				dataObject.AddParameter("@Result", -1, ParameterDirection.Output, DbType.Int32);
				dataObject.Open("ContractorPayment_GetReferenceSeed", ref value);
			}
			// A non-positive seed restarts the sequence: 0 or -1 gives reference "1", and a seed
			// of 41 gives "42". The new value is stored back as the seed.
			if (value < 1)
			{
				value = 0;
			}
			value++;

			using (DataObject dataObject = new DataObject())
			{
				dataObject.AddParameter("@Seed", value);
				dataObject.Execute("ContractorPayment_UpdateReferenceSeed");
			}

			return value.ToString();
		}

		/// <summary>
		/// Return the remaining amount of a agency payment after subtracting the amount paid to agency invoices
		/// </summary>
		/// <returns></returns>
		public decimal CalculateRemainingAmount()
		{
			decimal paymentAmount = GetFieldAsDecimal("Amount");

			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@AgencyPaymentID", IDOfAgencyPayment);
				dataObject.AddParameter("@Amount", -1, ParameterDirection.Output, DbType.Decimal);

				decimal result = -1.0M;
				if (dataObject.Open("AgencyPaymentAllocation_GetAmountByPaymentID", ref result))
				{
					// Remaining is the payment amount minus the allocated total: 500 paid with 320
					// allocated gives 180. A failed lookup returns 0.
					return paymentAmount - result;
				}
				else
				{
					return 0.0M;
				}
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Return the amount of a agency payment that has been allocated to agency invoices
		/// </summary>
		/// <returns></returns>
		public decimal CalculateAllocatedAmount()
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@AgencyPaymentID", IDOfAgencyPayment);
				dataObject.AddParameter("@Amount", -1, ParameterDirection.Output, DbType.Decimal);

				decimal result = -1.0M;
				if (dataObject.Open("AgencyPaymentAllocation_GetAmountByPaymentID", ref result))
				{
					return result;
				}
				else
				{
					// -1 marks a failed lookup.
					return -1.0M;
				}
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		public bool IsFullyAllocated()
		{
			// True only on an exact zero; a negative remainder returns false.
			if (CalculateRemainingAmount() == 0.0M)
			{
				return true;
			}

			return false;
		}

		public bool SetAsFullyAllocated(bool isFullyAllocated)
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", IDOfAgencyPayment);
				dataObject.AddParameter("@IsFullyAllocated", isFullyAllocated);
				return dataObject.Execute("AgencyPayment_SetFullyAllocatedFlag");
			}
			finally
			{
				dataObject.Dispose();
			}
		}
		#endregion

		#region Static Methods

		public static int GetStatusOrdinalFromString(string status)
		{
			// The comparison ignores case through ToUpper. Unallocated gives 0, Allocated gives 1,
			// and anything else, including None, gives -1.
			if (status.ToUpper() == StatusViewTypes.Unallocated.ToString().ToUpper())
			{
				return 0;
			}
			else if (status.ToUpper() == StatusViewTypes.Allocated.ToString().ToUpper())
			{
				return 1;
			}

			return -1;
		}

		public static StatusViewTypes GetStatusTypeFromString(string status)
		{
			if (status.ToUpper() == StatusViewTypes.Unallocated.ToString().ToUpper())
			{
				return StatusViewTypes.Unallocated;
			}
			else if (status.ToUpper() == StatusViewTypes.Allocated.ToString().ToUpper())
			{
				return StatusViewTypes.Allocated;
			}

			return StatusViewTypes.None;
		}

		public static StatusViewTypes GetStatusTypeFromOrdinal(int ordinal)
		{
			// Inverse of the ordinal mapping; any ordinal other than 0 or 1 gives None.
			if (ordinal == 0)
			{
				return StatusViewTypes.Unallocated;
			}
			else if (ordinal == 1)
			{
				return StatusViewTypes.Allocated;
			}

			return StatusViewTypes.None;
		}
		#endregion

		#endregion
	}

	#region helper classes

	/// <summary>
	/// Lists agency payments filtered by allocation status and loads as soon as it is constructed.
	/// </summary>
	internal class AgencyPaymentList : DataObject
	{
		#region Private Fields
		private AgencyPayment.StatusViewTypes statusFilter;

		#endregion

		#region Public Properties
		public AgencyPayment.StatusViewTypes StatusFilter
		{
			get
			{
				return statusFilter;
			}
			set
			{
				statusFilter = value;
			}
		}
		#endregion

		#region Constructor
		public AgencyPaymentList(AgencyPayment.StatusViewTypes filterStatus)
		{

			statusFilter = filterStatus;
			Open();
		}
		#endregion

		public override bool Open()
		{
			int status = AgencyPayment.GetStatusOrdinalFromString(statusFilter.ToString());
			// The status ordinal (0, 1 or -1) is sent under the @OnlyShowUnallocated name.
			AddParameter("@OnlyShowUnallocated", status);
			Open("AgencyPayment_List", "ID");

			AddColumn("Allocated", typeof(string));

			return true;
		}

		public override bool Refresh()
		{
			// Cleared first so the parameter is not added twice and a changed StatusFilter is
			// picked up.
			Parameters.Clear();

			int status = AgencyPayment.GetStatusOrdinalFromString(statusFilter.ToString());
			AddParameter("@OnlyShowUnallocated", status);

			return base.Refresh();
		}
		#region Special Methods

		/// <summary>
		/// Remove a payment from the list
		/// </summary>
		/// <param name="ID"></param>
		/// <param name="errorList"></param>
		/// <returns></returns>
		public bool Remove(int ID, ref StringList errorList)
		{
			AgencyPayment agencyPayment = null;

			try
			{
				agencyPayment = new AgencyPayment(ID);
				// Uses the instance Remove, which reverses allocated payments instead of deleting
				// them.
				return agencyPayment.Remove(ref errorList);
			}
			finally
			{
				if (agencyPayment != null)
				{
					agencyPayment.Dispose();
				}
			}
		}
		#endregion
	}
	#endregion
}
