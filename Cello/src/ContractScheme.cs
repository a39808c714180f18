/*
 * Wraps one contract scheme row, reading, updating, inserting and deleting it through the
 * ContractScheme_ stored procedures. An ID of -1 means new: the constructor calls New, which
 * inserts a row and stores the returned ID, and Open then loads that row. Save writes every field
 * straight to ContractScheme_UpdateByID without a validation step. The static Remove lets callers
 * such as ContractSchemeList delete by ID without loading the row.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Cello
{
	public class ContractScheme : DataObject
	{
        public int ID { get; private set; }

		public ContractScheme(int ID)
		{
			// Only -1 counts as new here; any other value, including 0, is opened as an existing
			// ID.
			NewlyCreated = (ID == -1);
			this.ID = NewlyCreated ? New() : ID;
            Open();
        }

		public override bool Open()
		{
			if ( ID == -1 ) throw Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "IDOfContractScheme", nameOfQuery );
			AddParameter("@ID", ID);
			return Open("ContractScheme_GetByID");
		}
        
		public override bool Save( ref StringList errorList)
		{
            return ExecuteSP ("ContractScheme_UpdateByID", new Dictionary<string, object>
			{
                { "ID", ID},
                { "ContractID", GetFieldAsInt("ContractID")},
                { "SchemeTemplateID", GetFieldAsInt("SchemeTemplateID")},
                { "Name", GetFieldAsString("Name")},
                { "Provider", GetFieldAsString("Provider")},
                { "EmployeeContribution", GetFieldAsDecimal("EmployeeContribution")},
                { "EmployeeContributionIsPercentage", GetFieldAsBool("EmployeeContributionIsPercentage")},
                { "EmployerContribution", GetFieldAsDecimal("EmployerContribution")},
                { "EmployerContributionIsPercentage", GetFieldAsBool("EmployerContributionIsPercentage")},
                { "StartDate", GetFieldAsDateTime("StartDate")},
                { "EndDate", GetFieldAsDateTime("EndDate")},
                { "EmployerPaysBoth", GetFieldAsBool("EmployerPaysBoth")},
                { "EmployeeBatchCodeID", GetFieldAsInt("EmployeeBatchCodeID")},
                { "EmployerBatchCodeID", GetFieldAsInt("EmployerBatchCodeID")},
                { "Note", GetFieldAsString("Note")},
            });
		}

		public override int New()
		{
			// ID is assigned here as well as returned, so calling New on a loaded instance points
			// it at the newly inserted row.
			ID = AddAndGetID("ContractScheme_Add");
			return ID;
		}
		public override bool Remove()
		{
			return Remove(ID);
		}
		public static bool Remove(int ID)
		{
			return ExecuteSP("ContractScheme_RemoveByID", "@ID", ID);
		}
	}
}
