/*
 * Loads every code row of one type from the code table, sorted by description, and exposes the
 * result as a data set for display and for Code.Validate's duplicate check. Each constructor sets
 * the type and then picks its query: the plain type, the type plus a system flag, or the type with
 * a " - " modifier suffix that matches what Code.Save writes for codes with a modifier. The
 * Refresh overloads clear the old parameters and query again with a new type. GetActiveCodeID
 * searches a newly loaded list for the row described as "Active".
 */
using System;
using System.Data;

namespace Cello
{
	/// <summary>
	/// Represents a code list business entity.
	/// </summary>
	public class CodeList : DataObject
	{
		Code.CodeTypes typeOfCode;

        int isSystem;
        
		public Code.CodeTypes TypeOfCode
		{
			get { return typeOfCode; }
			set { typeOfCode = value; }
		}

        public int IsSystem
        {
            get { return isSystem; }
            set { isSystem = value; }
        }

		public CodeList(Code.CodeTypes codeType)
		{
			if (codeType.ToString() == string.Empty)
				throw Log.ArgumentNullException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"codeType");

			dataSet.EnforceConstraints = false;
			typeOfCode = codeType;
			Open();
		}

        public CodeList(Code.CodeTypes codeType, int system)
		{
			if (codeType.ToString() == string.Empty)
				throw Log.ArgumentNullException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"codeType");

			dataSet.EnforceConstraints = false;
			typeOfCode = codeType;
            IsSystem = system;

			Open2();
		}

        public CodeList(Code.CodeTypes codeType, int system, int ID)
        {
            if (codeType.ToString() == string.Empty)
                throw Log.ArgumentNullException(GetType(),
                    System.Reflection.MethodInfo.GetCurrentMethod(),
                    "codeType");

            dataSet.EnforceConstraints = false;
            typeOfCode = codeType;

            OpenWithID(ID);
        }

		/// <summary>
		/// Opens all codes of a given type from the database.
		/// </summary>
		/// <returns></returns>
		public override bool Open()
		{

				// The type name is upper-cased to match the form that Code.Save stores, so Bank is
				// queried as "BANK".
				AddParameter("@Type", typeOfCode.ToString().ToUpper());
				return OpenTable("Code", "Description");			
		
		}

        public bool Open2()
        {

            AddParameter("@Type", typeOfCode.ToString().ToUpper());
            AddParameter("@IsSystem", IsSystem);
            return OpenTable("Code", "Description");

        }

        public bool OpenWithID(int ID)
        {

            // Queries type strings that carry a modifier: type Bank with ID 7 gives "BANK - 7".
            AddParameter("@Type", typeOfCode.ToString().ToUpper() + " - " + ID.ToString());
            return OpenTable("Code", "Description");

        }
        /// <summary>
		/// Opens all codes of a given type from the database.
		/// </summary>
		/// <returns></returns>
		public bool Refresh(Code.CodeTypes codeType)
		{
			if (codeType.ToString() == string.Empty)
				throw Log.ArgumentNullException(GetType(),
					System.Reflection.MethodInfo.GetCurrentMethod(),
					"codeType");

			typeOfCode = codeType;
			// Parameters are cleared first so the previous @Type does not stay on the query.
			// typeOfCode is updated so that later parameterless Refresh calls use the new type.
			ClearParameters();
			AddParameter("@Type", typeOfCode.ToString().ToUpper());
			return base.Refresh();
		}

        /// <summary>
        /// Opens all codes of a given type from the database.
        /// </summary>
        /// <returns></returns>
        public bool Refresh(Code.CodeTypes codeType, int ID)
        {
            if (codeType.ToString() == string.Empty)
                throw Log.ArgumentNullException(GetType(),
                    System.Reflection.MethodInfo.GetCurrentMethod(),
                    "codeType");

            typeOfCode = codeType;
            ClearParameters();
            AddParameter("@Type", typeOfCode.ToString().ToUpper() + " - " + ID.ToString());
            return base.Refresh();
        }

        /// <summary>
        /// Queries again by the plain type name only, so a list first opened with Open2 or
        /// OpenWithID is reloaded without its system flag or modifier.
        /// </summary>
        public override bool Refresh()
        {
            return Refresh(typeOfCode);
        }

		/// <summary>
		/// Gets the data set.
		/// </summary>
		/// <returns></returns>
		public DataSet GetInnerList()
		{
			// Returns the data set field itself, so callers see the rows loaded by the latest Open
			// or Refresh.
			return dataSet;
		}

		/// <summary>
		/// Removes a code from the databse, given its identification key.
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public bool Remove(int ID)
		{
			using (Code code = new Code(ID))
				return code.Remove();
		}

		/// <summary>
		/// Gets the data table.
		/// </summary>
		/// <returns></returns>
		public DataTable GetDataTable()
		{
			return dataSet.Tables[0];
		}

		/// <summary>
		/// Loads a new list of the given type and returns the ID of the first row whose description
		/// is exactly "Active", including case. Returns -1 when no row matches.
		/// </summary>
		public static int GetActiveCodeID(Code.CodeTypes CodeType)
		{
			CodeList listCode = new CodeList(CodeType);
			for (int i = 0; i < listCode.Count; i++)
			{
				if (listCode.GetFieldAsString(i, "Description") == "Active")
				{
					return listCode.GetFieldAsInt(i, "ID");
				}
			}
			return -1;
		}

	}
}
