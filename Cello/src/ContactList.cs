/*
 * Loads all contacts sorted by last name. Reading DataSet relabels the Company column with the
 * global Company setting and returns the sorted default view when a sort field is set, otherwise
 * the whole data set.
 */
using System;
using System.Data;

namespace Cello
{
	/// <summary>
	/// Represents a contact list business entity.
	/// </summary>
	public class ContactList : DataObject
	{

        public override object DataSet
        {
            get
            {
                string company = Setting.Global.GetFieldAsString("Company").Trim();
                DataTable table = dataSet.Tables[nameOfQuery];
                if (company != null)
                    table.Columns["Company"].Caption = company;
                if (SortField != string.Empty)
                    return dataSet.Tables[nameOfQuery].DefaultView;
                return dataSet;
            }
        }

		public ContactList()
		{
			Open();
		}

		/// <summary>
		/// Opens all contacts in the database.
		/// </summary>
		/// <returns></returns>
		public override bool Open()
		{
			 return Open("Contact_List", "LastName");
	
		}

		public override bool Refresh()
		{
			return base.Refresh();
		}


		/// <summary>
		/// Loads the contact by ID, removes it and disposes it when done.
		/// </summary>
		public static bool Remove(int ID)
		{
			using (Contact contact = new Contact(ID))
				return contact.Remove();
		}	
	}
}
