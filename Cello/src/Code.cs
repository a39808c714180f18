/*
 * Loads, validates, saves and removes one row of the shared code table, where each row is a typed
 * lookup value with an ID and a Description. The type is stored as the upper-cased enum member
 * name, sometimes followed by " - " and a modifier number, and CodeTypeFromString maps a stored
 * type back to the enum. A code can be loaded by ID, looked up by type and description or by type
 * and system flag, or created from a type alone. Save writes through this object's own parameters
 * and the base Save, and Validate uses CodeList to reject duplicate descriptions within one type.
 * GetOrAddCode chains a lookup, a creation and a second lookup.
 */
using System;
using System.Data;

namespace Cello
{
	/// <summary>
	/// Represents a code business entity.
	/// </summary>
	public class Code : DataObject
	{
		const string TEXT_NEWCODE = "New item...";
        public const string QUERY_REMOVECODE = "Would you like to remove this code?";
		public const string ERROR_CANTDELETECODE = "This item cannot be removed because it is associated with entries in your database.";

		/// <summary>
		/// Members reach the database by name through ToString, not by number, so renaming a member
		/// changes the type string that is stored or queried. All is also the fallback that
		/// CodeTypeFromString returns.
		/// </summary>
		public enum CodeTypes: int
		{
			All				= 0,
			Bank			= 1,
			Blank			= 2,
			AddressType		= 3,
			Gender			= 4,
			MaritalStatus	= 5,
			Industry		= 6,
			Nationality		= 7,
			NationalityCode	= 8,
			Occupation		= 9,
			PaymentValue	= 10,
			Role			= 11,
			Status			= 12,
			Title			= 13,
			Partnership		= 14,
			Commission		= 15,
			Category		= 16,
			Rank			= 17,
			Record			= 18,
			CRecord			= 19,
			AStatus			= 20,
			ContractType	= 21,
			Format			= 22,
			TaxGroup		= 23,
			Payroll			= 24,
			License			= 25,
			Leave			= 26,
			ContractorSchedule = 27,
			AgencySchedule = 28,
			ContractorCategory = 29,
			PayScale = 30,
			QualificationGroup = 31,
			VatRate = 32,
			RequirementType = 33,
		};

		CodeTypes CodeTypeValue;
		int IDOfCode;

		/// <summary>
		/// Compares the upper-cased input with each member name, also upper-cased, so matching
		/// ignores case: "bank" gives Bank. A string with no exact name match, such as a stored
		/// type with a modifier like "BANK - 7", gives All. The input must not be null, since
		/// ToUpper is called on it.
		/// </summary>
		public static CodeTypes CodeTypeFromString(string nameOfCode)
		{
			nameOfCode = nameOfCode.ToUpper();
			System.Array values = System.Enum.GetValues(typeof(CodeTypes));
			for (int i = 0; i < values.Length; i++)
			{
				if (nameOfCode ==
					values.GetValue(i).ToString().ToUpper())
					return (CodeTypes)values.GetValue(i);
			}
			return CodeTypes.All;
		}

		public static string GetDescription(int ID)
		{
			// IDs below 1 return an empty string without loading any row; otherwise a Code is
			// loaded and then disposed just to read its description.
			if (ID < 1) return string.Empty;
			using (Code code = new Code(ID))
				return code.GetFieldAsString("Description");
		}

		public int ID
		{
			get { return IDOfCode; }
		}

		public string Description
		{
			get { return GetFieldAsString("Description"); }
		}

		/// <summary>
		/// -1 means no modifier. Only the constructor that takes IsSystem and ID sets it, and Save
		/// then appends it to the type string.
		/// </summary>
		public int ModifierID
		{
			get { return modifierID; }
		}
		int modifierID = -1;

		public Code(CodeTypes codeType)
		{
			if (codeType.ToString() == string.Empty)
				throw Log.ArgumentNullException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"codeType");

			NewlyCreated = true;
			CodeTypeValue = codeType;
			Open();
		}

		public Code(CodeTypes codeType, int IsSystem, int ID)
		{
			if (codeType.ToString() == string.Empty)
				throw Log.ArgumentNullException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"codeType");

			NewlyCreated = true;
			CodeTypeValue = codeType;
			modifierID = ID;
			Open();
		}

		public Code(int ID)
		{
			NewlyCreated = false;
			IDOfCode = ID;
			Open();
			// The type is read after Open because it comes from the Type field of the loaded row.
			CodeTypeValue = CodeTypeFromString(GetFieldAsString("Type"));
		}
		
		public Code(CodeTypes codeType, string description)
		{
			if (codeType.ToString() == string.Empty)
				throw Log.ArgumentNullException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"codeType");

			if (description == string.Empty)
				throw Log.ArgumentNullException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"description");

		
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@Type", codeType.ToString());
				dataObject.AddParameter("Description", description.ToString());
				dataObject.AddParameter("@ID", -1, ParameterDirection.Output);

				int codeID = -1;
				dataObject.Open("Code_GetByDescription",
					ref codeID);
				// Only a positive ID counts as found; otherwise IDOfCode is set to -1 and no row
				// is loaded, which GetOrAddCode detects through ID.
				if (codeID > 0)
				{
					NewlyCreated = false;
					IDOfCode = codeID;
					Open();
				}
				else
				{
					IDOfCode = -1;
				}
			}
			finally
			{
				dataObject.Dispose();
			}

		}

		public Code(CodeTypes codeType, int IsSystem)
		{
			if (codeType.ToString() == string.Empty)
				throw Log.ArgumentNullException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"codeType");


			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@Type", codeType.ToString());
				dataObject.AddParameter("IsSystem", IsSystem.ToString());
				dataObject.AddParameter("@ID", -1, ParameterDirection.Output);

				int codeID = -1;
				dataObject.Open("Code_GetBySystem",
					ref codeID);
				if (codeID > 0)
				{
					NewlyCreated = false;
					IDOfCode = codeID;
					Open();
				}
				else
				{
					IDOfCode = -1;
				}
			}
			finally
			{
				dataObject.Dispose();
			}

		}

		public bool Open()
		{
			if (IDOfCode == -1)
				throw Log.InvalidOperationException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"IDOfObject",
					nameOfQuery);

			if (IDOfCode != -1)
			{
				AddParameter("@ID", IDOfCode);
			}
			else
			{
				AddParameter("@Type", CodeTypeValue.ToString());
			}
			return OpenTable("Code", IDOfCode);
		}

		/// <summary>
		/// Validates this code, checking for a valid description.
		/// </summary>
		/// <param name="errorList"></param>
		/// <returns></returns>
		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear();
			bool valid = true;

			// Blank means empty after trimming, so a description made only of spaces fails here.
			if (GetFieldAsString("Description").Trim().Length == 0)
			{
				errorList.Add("Description: Field cannot be blank.");
				valid = false;
			}

			if (valid)
			{
				// Uniqueness is checked only within the same type. Each row of that type is
				// compared, except this code's own row, which is found by comparing column 0 with
				// the ID field. Column 2 is compared after trimming and without regard to case, so
				// "Visa " clashes with an existing "visa". Each clashing row adds its own message.
				CodeList codeList = new CodeList(CodeTypeValue);
				DataSet list = codeList.GetInnerList();
				string desc = GetFieldAsString("Description").Trim();
				foreach (DataRow row in list.Tables[0].Rows)
				{
					if (int.Parse(row[0].ToString()) != GetFieldAsInt("ID"))
					{
						if (row[2].ToString().Trim().ToLower() == desc.ToLower())
						{
							errorList.Add("Description: This field needs to be unique. ");
							valid = false;
						}
					}
				}
			}

			isValidated = valid;
			return valid;
		}

		/// <summary>
		/// Writes the details of a code to the database.
		/// </summary>
		/// <param name="errorList"></param>
		/// <returns></returns>
		public override bool Save(ref StringList errorList)
		{
			if (!Validate(ref errorList))
				return false;

			AddParameter("@ID", IDOfCode);
			// A new code gets its type string built here: with no modifier Bank becomes "BANK",
			// and with modifier 7 it becomes "BANK - 7", the form that CodeList.OpenWithID
			// queries. An existing code keeps its stored Type. The parameters are sent by the
			// parameterless Save after UpdateAudit.
			if (NewlyCreated)
			{
				if (modifierID == -1)
				{
                    AddParameter("@Type", CodeTypeValue.ToString().ToUpper());
				  
				}
				else
				{
					AddParameter("@Type", CodeTypeValue.ToString().ToUpper()
						+ " - " + modifierID.ToString());
				}
			}
			else
			{
				AddParameter("@Type", GetFieldAsString("Type"));
			}

			AddParameter("@Description", GetFieldAsString("Description"));
			AddParameter("@NestedCodeID", GetFieldAsInt("NestedCodeID"));
            UpdateAudit();
			return Save();
		}

		/// <summary>
		/// Removes a code from the database.
		/// </summary>
		/// <returns></returns>
		public override bool Remove()
		{
			Code code = new Code(ID);

			// The type comes from this object's loaded Type field. Only six types have a
			// usage-count query, so for any other type count stays 0 and removal goes ahead.
			Code.CodeTypes codeType = Code.CodeTypeFromString(GetFieldAsString("Type"));

			int count = 0;

			DataObject dataObject2 = new DataObject();
			try
			{
				dataObject2.AddParameter("@ID", ID, ParameterDirection.Input);
				dataObject2.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				if (codeType == CodeTypes.Bank)
				{
					dataObject2.Open("Code_GetBankCount", ref count);
				}
				if (codeType == CodeTypes.Industry)
				{
					dataObject2.Open("Code_GetIndustryCount", ref count);
				}
				if (codeType == CodeTypes.Occupation)
				{
					dataObject2.Open("Code_GetOccupationCount", ref count);
				}
				if (codeType == CodeTypes.Nationality)
				{
					dataObject2.Open("Code_GetNationalityCount", ref count);
				}
				if (codeType == CodeTypes.Title)
				{
					dataObject2.Open("Code_GetTitleCount", ref count);
				}
				if (codeType == CodeTypes.Role)
				{
					dataObject2.Open("Code_GetRoleCount", ref count);
				}
				// A code that is still in use is refused by returning false, and no message is
				// given.
				if (count > 0)
					return false;
			}
			finally
			{
				dataObject2.Dispose();
			}




			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", IDOfCode, ParameterDirection.Input);
				return dataObject.Execute("Code_RemoveByID");
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Adds a new code and returns the identification key.
		/// </summary>
		/// <param name="codeType"></param>
		/// <param name="description"></param>
		/// <returns></returns>
		public static int GetOrAddCode(CodeTypes codeType, string description)
		{
			// Looks the code up by description first and returns the existing ID when one is
			// found.
			Code code = new Code(codeType, description);
			if (code.ID == -1)
			{
				if (description != string.Empty)
				{
					// Creates a code of the given type, sets its description and saves it. Save
					// validates first, so a duplicate or whitespace-only description returns -1.
					// After a successful save, the new ID is read through a fresh description
					// lookup.
					code = new Code(codeType);
					code.SetFieldValue("Description", description);

					StringList errorList = new StringList();
					if (code.Save(ref errorList))
						return new Code(codeType, description).ID;
					else
						return -1;
				}
				else
					return -1;
			}
			else
				return code.ID;
		}
    }
}
