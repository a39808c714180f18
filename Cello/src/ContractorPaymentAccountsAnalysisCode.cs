using System;
using System.Data;

namespace Cello
{
	/// <summary>
	/// corresponds to a cello_ContractorPaymentAccountsAnalysisCodes entry in UNCAGY00.cello_ContractorPaymentAccountsAnalysisCodes 
	/// </summary>

	public class ContractorPaymentAccountsAnalysisCode : DataObject
	{
		//! ACCOUNT VALUE TYPES. Keep up to date with Code.CodeTypes.*

		public enum ContractorPaymentValueTypes
		{
			/// <summary>
			/// Each ordinal must equal the database code id, and the enum name is looked up as a
			/// PaymentValue code.
			/// </summary>
			BankCharge = 0,
			CorporationTax = 1,
			Dividend = 2,
			PAYE = 3,
			Payment = 4,
			Salary = 5,
			ShareValue = 6
				// NOTE: If you add to the end of this list, also update data/ZData
				// ensure ordinal equals database code id
		}

		public const string QUERY_REMOVEANALYSISCODE = "Would you like to remove this analysis code?";
		public const string ERROR_CANTDELETEANALYSISCODE = "This item cannot be removed because it is associated with entries in your database.";

		private int IDOfContractorPaymentAccountsAnalysisCode;
		public int ID
		{	
			get{	return IDOfContractorPaymentAccountsAnalysisCode;	}
		}

		//**********************************************************

		//! CONSTRUCTOR with ID
		/*!
		creates a new record when ID is -1, then opens the record
		*/

		public ContractorPaymentAccountsAnalysisCode(int ID)
		{
			// An ID of -1 inserts an empty record first, so a failed New (returning -1) makes Open
			// throw.
			if(ID == -1)
			{
				NewlyCreated = true;
				IDOfContractorPaymentAccountsAnalysisCode = New();
			}
			else
			{
				NewlyCreated = false;
				IDOfContractorPaymentAccountsAnalysisCode = ID;
			}

			Open();
		}

		//! CONSTRUCTOR with ContractorPaymentValueTypes
		/*!
		Open Contractor Payment Account Analysis Code with supplied ContractorPaymentValueTypes

		\param contractorPaymentValueTypes ContractorPaymentValueTypes to open with; must match an existing Code.CodeTypes.PaymentValue 
		\exception InvalidOperationException no analysis code exists for the payment value.
		*/

		public ContractorPaymentAccountsAnalysisCode(ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes contractorPaymentValueTypes)
		{
			//! <LI CLASS="Code">get associated Code id of Code type Code.CodeTypes.PaymentValue.</LI>
			int contractorPaymentValueCodeID = -1;
			// Looks up the PaymentValue code whose name matches the enum member name.
			using (Code code = new Code(Code.CodeTypes.PaymentValue, contractorPaymentValueTypes.ToString()))
			{
				contractorPaymentValueCodeID = code.ID;
			}

			// This checks the object's own ID property, not contractorPaymentValueCodeID.
			if (ID == -1)
			{throw Log.InvalidOperationException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "ID", nameOfQuery);}

			//! <LI CLASS="Code">query for existing payment value with identified contractorPaymentValueCodeID.</LI>
			int analysisCodeEntryID = -1;
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", contractorPaymentValueCodeID);
				// The stored procedure returns the matching analysis code entry ID through
				// @Result.
				dataObject.AddParameter("@Result", -1, ParameterDirection.Output);
				dataObject.Open("ContractorPaymentAccountsAnalysisCode_GetIDByPaymentValueID", ref analysisCodeEntryID);
			}
			finally { dataObject.Dispose(); }

			// -1 means no analysis code is mapped to this payment value.
			if (analysisCodeEntryID == -1)
			{ throw Log.InvalidOperationException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "analysisCodeEntryID", nameOfQuery); }

			NewlyCreated = false;
			IDOfContractorPaymentAccountsAnalysisCode = analysisCodeEntryID;

			Open();
		}

		//**********************************************************

		//! OPEN ()
		/*!
		ID must have been set in the constructor, the analysis code information
		for the contractor payment account is returned.
		*/

		public override bool Open()
		{
			//! <LI CLASS="Code">Verify that this object has the correct ID.</LI>

			if(IDOfContractorPaymentAccountsAnalysisCode==-1)
			{throw Log.InvalidOperationException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "IDOfContractorPaymentAccountsAnalysisCode", nameOfQuery);}

			//! <LI CLASS="Code">Add parameter</LI>

			AddParameter("@ID", IDOfContractorPaymentAccountsAnalysisCode);

			// Parameters are added on each call, so Open relies on the base class to handle any
			// earlier @ID.
			return Open("ContractorPaymentAccountsAnalysisCode_GetByID");
		}

		//! VALIDATE
		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear();
			bool isValid = true;

			//! <LI CLASS="Code">PaymentValueID</LI>
			int paymentValueID = this.GetFieldAsInt("PaymentValueID");
			// IDs below 1 count as blank, so 0 and negative values are rejected.
			if (paymentValueID < 1)
			{
				errorList.Add("Payment value: Field cannot be blank.");
				isValid = false;
			}

			//! <LI CLASS="Code">AnalysisCode</LI>
			string analysisCode = this.GetFieldAsString("AnalysisCode").Trim();
			// Whitespace-only codes are trimmed to an empty string and rejected.
			if (analysisCode.Length == 0)
			{
				errorList.Add("Analysis code: Field cannot be blank.");
				isValid = false;
			}

			// Records the result for the base class.
			isValidated = isValid;

			return isValid;
		}

		//! Save()

		public override bool Save(ref StringList errorList)
		{
			// Validate clears errorList first, so the caller only sees this save's errors.
			if (!this.Validate(ref errorList))
			{
				return(false);
			}

			// Always an update by ID; new records are inserted earlier by New, which is called
			// from the constructor.
			DataObject saveDO = new DataObject();
			try
			{
				//! <LI CLASS="SQL">UPDATE UNCAGY00.cello_ContractorPaymentAccountsAnalysisCodes</LI>

				//! <LI CLASS="SQL">ID</LI>
				saveDO.AddParameter("@ID", this.IDOfContractorPaymentAccountsAnalysisCode);

				//! <LI CLASS="SQL">PaymentValueID</LI>				
				saveDO.AddParameter("@PaymentValueID", this.GetField("PaymentValueID"));

				//! <LI CLASS="SQL">AnalysisCode</LI>
				saveDO.AddParameter("@AnalysisCode", this.GetField("AnalysisCode"));

				//! <LI CLASS="SQL">isNegative</LI>
				saveDO.AddParameter("@IsNegative", this.GetField("IsNegative"));

				//! <LI CLASS="Code">Try to save the analysis code.</LI>
				
				return saveDO.Execute("ContractorPaymentAccountsAnalysisCode_UpdateByID");
			}
			finally { saveDO.Dispose(); }
		}

		//! NEW()
		/*!
		Create a new Contractor Payment Analysis Code record.
		\return The new Analysis code ID, otherwise -1
		*/

		public override int New()
		{
			//! <LI CLASS="Code">Contractor Payment Analysis Code object to encroach NewID function.</LI>

			DataObject newDO = new DataObject();
			try
			{
				//! <LI CLASS="Code">Add parameters</LI>

				newDO.AddParameter("@ID", -1, ParameterDirection.Output);
			
				//! <LI CLASS="Code">Create new analysis code in the database and return the ID</LI>

				int newID = -1;
			
				// newID stays -1 unless the procedure succeeds and writes the output @ID.
				if(newDO.Open("ContractorPaymentAccountsAnalysisCode_Add", ref newID))
				{ return newID; }

				return -1;
			}
			finally { newDO.Dispose(); }
		}

		//! REMOVE()
		/*!
		removes the analysis code record with this object's ID.
		*/

		public override bool Remove()
		{
			//! <LI CLASS="Code">Create a data object to encroach removal function.</LI>
			
			DataObject newDO = new DataObject();
			// Deletes by this object's ID; the error message constant suggests the delete can fail
			// while other entries still use the code.
			try
			{
				//! <LI CLASS="Code">Add parameters</LI>

				newDO.AddParameter("@ID", this.IDOfContractorPaymentAccountsAnalysisCode, ParameterDirection.Input);

				//! <LI CLASS="Code">Remove and return result.</LI>
			
				return newDO.Execute("ContractorPaymentAccountsAnalysisCode_RemoveByID");
			}
			finally { newDO.Dispose(); }
		}
	}
}
