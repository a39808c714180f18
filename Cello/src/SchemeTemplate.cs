/*
 * Loads, creates, validates, saves and removes one scheme template row through stored procedures
 * keyed by IDOfSchemeTemplate. Constructing with -1 first adds a row through New and then opens
 * it, so the object works on a stored ID. Save validates before it writes the fields back through
 * a separate DataObject, which leaves this object's own parameters untouched.
 */
using System.Data;
using System.Reflection;

namespace Cello
{
	/// <summary>
	/// A template of the benefit schemes (pension etc.) that a contract scheme copies.
	/// </summary>
	public class SchemeTemplate : DataObject
	{
		private int IDOfSchemeTemplate = -1;

		public int ID
		{
			get { return IDOfSchemeTemplate; }
		}

		public SchemeTemplate(int ID)
		{
			// An ID of -1 adds a new row first, so Open always has a real ID.
			NewlyCreated = (ID == -1);
			IDOfSchemeTemplate = NewlyCreated ? New() : ID;
			Open();
		}

		public override bool Open()
		{
			// With the constructor shown, the ID can still be -1 here only when New returned -1
			// after the add call failed.
			if (IDOfSchemeTemplate == -1)
				throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfSchemeTemplate", nameOfQuery);
			AddParameter("@ID", IDOfSchemeTemplate);
			return Open("SchemeTemplate_GetByID");
		}

		public override int New()
		{
			using (DataObject data = new DataObject())
			{
				int id = -1;
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				// Gives the ID passed back through the ref argument from the output parameter when
				// the add call succeeds, and -1 when it fails.
				return data.Open("SchemeTemplate_Add", ref id) ? id : -1;
			}
		}

		public override bool Validate(ref StringList errorList)
		{
			// The list is cleared first, so it holds only this call's errors. A Name made only of
			// spaces counts as blank.
			errorList.Clear();
			if (GetFieldAsString("Name").Trim() == string.Empty)
				errorList.Add("Name: Field cannot be blank.");
			isValidated = errorList.Count == 0;
			return isValidated;
		}

		public override bool Save(ref StringList errorList)
		{
			if (!Validate(ref errorList))
				return false;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfSchemeTemplate);
				data.AddParameter("@Name", GetField("Name"));
				data.AddParameter("@Provider", GetField("Provider"));
				data.AddParameter("@EmployeeContribution", GetField("EmployeeContribution"));
				data.AddParameter("@EmployeeContributionIsPercentage", GetField("EmployeeContributionIsPercentage"));
				data.AddParameter("@EmployerContribution", GetField("EmployerContribution"));
				data.AddParameter("@EmployerContributionIsPercentage", GetField("EmployerContributionIsPercentage"));
				data.AddParameter("@Active", GetField("Active"));
				if (!data.Execute("SchemeTemplate_UpdateByID"))
					return false;
			}
			// This is reset only after the update succeeds, so a failed save leaves a new template
			// still marked as newly created.
			NewlyCreated = false;
			return true;
		}

		public override bool Remove()
		{
			return Remove(IDOfSchemeTemplate);
		}

		public static bool Remove(int ID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", ID);
				return data.Execute("SchemeTemplate_RemoveByID");
			}
		}
	}
}
