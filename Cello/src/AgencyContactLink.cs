/*
 * Stores one link between a contact and an agency and manages it through stored procedures. The
 * two-argument constructor inserts a link through New and then loads the new row with Open, while
 * the one-argument constructor only loads an existing row. New, Remove and
 * IsContactAssociatedWithAgency each use their own short-lived DataObject, so their parameters
 * never mix with the ones Open adds to this instance.
 */
using System;

namespace Cello
{
    /// <summary>
    /// A contact can be associated with zero or more agencies. One such association is stored here.
    /// </summary>
    internal class AgencyContactLink : DataObject
    {
        private int IDOfAgencyContactLink;
        public int ID { get { return IDOfAgencyContactLink; } }

        public AgencyContactLink(int contactID, int agencyID)
        {
            NewlyCreated = true;

            // If the insert fails, New returns -1 and the Open call below throws, so a failed add
            // surfaces as an exception from this constructor rather than as an object with ID -1.
            IDOfAgencyContactLink = this.New(contactID, agencyID);
            Open();
        }

        public AgencyContactLink(int ID)
        {
            NewlyCreated = false;

            IDOfAgencyContactLink = ID;
            Open();
        }

        public override bool Open()
        {
            if (IDOfAgencyContactLink == -1) throw Log.InvalidOperationException(GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "IDOfAgencyContactLink", nameOfQuery);
            this.AddParameter("@ID", IDOfAgencyContactLink);
            return base.Open("AgencyContactLink_GetByID");
        }

        /// <summary>
        /// Creates the association.
        /// </summary>
        public int New(int contactID, int agencyID)
        {
            DataObject connection = new DataObject();
            try
            {
                connection.AddParameter("@ContactID", contactID);
                connection.AddParameter("@AgencyID", agencyID);
                // out
                connection.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);
                int newId = -1;
                // The output parameter @ID carries the new key back into newId, and -1 is returned
                // whenever Open reports failure.
                if (connection.Open("AgencyContactLink_Add", ref newId)) return newId;
            }
            finally
            {
                connection.Dispose();
            }
            return -1;
        }

        /// <summary>
        /// Removes the association.
        /// </summary>
        public override bool Remove()
        {
            DataObject connection = new DataObject();
            try
            {
                connection.AddParameter("@ID", IDOfAgencyContactLink, System.Data.ParameterDirection.Input);
                return connection.Execute("AgencyContactLink_RemoveByID");
            }
            finally
            {
                connection.Dispose();
            }
        }

        /// <summary>
        /// Built from a runtime setting, so it cannot be const; as a static initializer it is
        /// evaluated once, and later changes to the agency name setting are not reflected in it.
        /// </summary>
        public static string ERROR_CANTADDCONTACT = "This contact is already associated with this " + Setting.Global.AgencyNameSingular + ".";
        public const string QUERY_REMOVECONTACTLINK = "Would you like to remove this contact?";
        public const string ERROR_CANTDELETECONTACTLINK = "This item cannot be removed because it is associated with entries in your database.";

        public static bool IsContactAssociatedWithAgency(int contactID, int agencyID)
        {
            DataObject connection = new DataObject();
            try
            {
                connection.AddParameter("@ContactID", contactID);
                connection.AddParameter("@AgencyID", agencyID);
                connection.AddParameter("@Result", false, System.Data.ParameterDirection.Output);
                bool result = false;
                // A false return covers both "not linked" and a failed call, since a failed Open
                // also ends in false.
                if (connection.Open("AgencyContactLink_IsContactInAgency", ref result)) return result;
                return false;
            }
            finally
            {
                connection.Dispose();
            }
        }
    }
}
