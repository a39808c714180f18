using System.Collections.Generic;

namespace Cello
{
	//! Contractor Payment Accounts Analysis Codes List
	/*!
	Opens all the contractor payment analysis codes configured on the system.
	*/

	public class ContractorPaymentAccountsAnalysisCodeList : DataObject
	{
		//! VALUE POST TYPES. Keep up to date with Code.CodeTypes.ContractorPaymentValuePost
		/*! This is used to differentiate between salary invoices, credit notes and payment runs. */
		public enum ContractorPaymentValuePostTypes
		{
			/// <summary>
			/// Each ordinal must equal the database code id for ContractorPaymentValuePost codes.
			/// </summary>
			Invoice = 0,
			CreditNote = 1,
			Payment = 2,
			// NOTE: If you add to the end of this list, also update data/ZData
			// ensure ordinal equals database code id
		}

		//**********************************************************

		//! ERROR CODES

		public const string ERROR_INVALIDCODE = "'{0}' is not a valid purchase ledger analysis code.";

		//**********************************************************

		//! CONSTRUCTOR

		public ContractorPaymentAccountsAnalysisCodeList()
		{
			// The list is loaded as soon as it is constructed.
			Open();
		}
		
		//! OPEN ()
		/*!
		Open the contractor payment analysis codes, ordered by description.
		*/

		public override bool Open()
		{
			// Rows are keyed and ordered by the "Description" column.
			return Open("ContractorPaymentAccountsAnalysisCode_List", "Description");
		}

		// REFRESH()
		/*!
		Reload the analysis code list from the database.
		*/
		public override bool Refresh()
		{
			return base.Refresh();
		}

		//! REMOVE()
		/*!
		\param ID Unique ID of the analysis code
		\returns True if the analysis code was removed, otherwise false.
		*/

		public bool Remove(int ID)
		{
			// Opening by ID runs the ID constructor, so passing -1 would create a new record
			// before removing it.
			using (ContractorPaymentAccountsAnalysisCode newObject = new ContractorPaymentAccountsAnalysisCode(ID))
			{
				// The analysis code is disposed by using whether Remove succeeds or throws.
				return newObject.Remove();
			}
		}
	}
}
