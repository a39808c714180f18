/*
 * Wraps one line of a direct billing, holding units, cost, description, batch code and VAT rate,
 * and keeps it in the database through stored procedures. The first constructor inserts a row with
 * New from its arguments and then loads it with Open, while the second loads an existing row by
 * key. Save writes the loaded values back, Remove deletes by key, and ChangeOrder asks the
 * database to move the line within its billing. Each write uses its own short-lived DataObject,
 * while the loaded row stays in this object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace Cello
{
    class DirectBillingItem : DataObject
    {
        public const string QUERY_REMOVE = "Would you like to remove this Direct Billing?";


        #region Members
        /// <summary>
        /// Key of this line; -1 makes Open throw.
        /// </summary>
        int IDOfDirectBillingItem;
        /// <summary>
        /// Parent billing key, sent by New on insert; Save and ChangeOrder read it from the loaded
        /// row instead.
        /// </summary>
        int DirectBillingID;
        decimal Units;
        decimal Cost;
        string Description = string.Empty;
        int BatchCodeID;
        decimal VATRate;
        #endregion



        public int ID { get { return IDOfDirectBillingItem; } }

        /// <summary>
        /// The arguments are stored first because New reads them as insert parameters; a failed
        /// insert gives -1, and Open then throws from the constructor.
        /// </summary>
        public DirectBillingItem(int DirectBillingIDIn, decimal UnitsIn, decimal CostIn, string DescriptionIn, int BatchCodeIDIn, decimal VATRateIn)
        {
            DirectBillingID = DirectBillingIDIn;
            Units = UnitsIn;
            Cost = CostIn;
            Description = DescriptionIn;
            BatchCodeID = BatchCodeIDIn;
            VATRate = VATRateIn;

            NewlyCreated = true;
            IDOfDirectBillingItem = New();
            {
                Open();
            }
        }
        /// <summary>
        /// Unlike DirectBilling there is no -1 case here: the key is loaded as given, so -1 throws
        /// from Open.
        /// </summary>
        public DirectBillingItem(int ID)
        {
            this.NewlyCreated = false;
            IDOfDirectBillingItem = ID;

            Open();
        }
        ~DirectBillingItem()
        {
            Dispose(false);
        }
        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected override void Dispose(bool isDisposing)
        {
            if (disposed)
                return;

            base.Dispose(isDisposing);
            disposed = true;
        }
        public override bool Open()
        {
            if (IDOfDirectBillingItem == -1)
            {
                throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), nameof(IDOfDirectBillingItem), nameOfQuery);
            }

            AddParameter("@ID", IDOfDirectBillingItem);
            return Open("DirectBillingItem_GetByID");
        }
        /// <summary>
        /// Always true after clearing errorList, which must not be null.
        /// </summary>
        public override bool Validate(ref StringList errorList)
        {
            errorList.Clear();

            bool isValid = true;

            this.isValidated = isValid;
            return isValid;
        }
        public override bool Save(ref StringList errorList)
        {
            if (!Validate(ref errorList))
                return false;

            DataObject dObj = new DataObject();
            try
            {
                // Values other than @ID come from the loaded row, so edits must go to those fields
                // to be saved.
                dObj.AddParameter("@ID", IDOfDirectBillingItem);
                dObj.AddParameter("@DirectBillingID", GetFieldAsInt("DirectBillingID"));
                dObj.AddParameter("@Units", GetFieldAsDecimal("Units"));
                dObj.AddParameter("@Cost", GetFieldAsDecimal("Cost"));
                dObj.AddParameter("@Description", GetFieldAsString("Description"));
                dObj.AddParameter("@BatchCodeID", GetFieldAsInt("BatchCodeID"));
                dObj.AddParameter("@VatRate", GetFieldAsDecimal("VatRate"));
                UpdateAudit();

                return dObj.Execute("DirectBillingItem_UpdateByID");

            }
            finally
            {
                dObj.Dispose();
            }
        }
        public override int New()
        {
            DataObject dObj = new DataObject();
            try
            {
                // The new key comes back through the output @ID; -1 is returned when Open fails.
                dObj.AddParameter("@ID", -1, ParameterDirection.Output);
                dObj.AddParameter("@DirectBillingID", DirectBillingID);
                dObj.AddParameter("@Units", Units);
                dObj.AddParameter("@Cost", Cost);
                dObj.AddParameter("@Description", Description);
                dObj.AddParameter("@BatchCodeID", BatchCodeID);
                dObj.AddParameter("@VatRate", VATRate);
                int returnValue = -1;
                if (dObj.Open("DirectBillingItem_Add", ref returnValue))
                {
                    return returnValue;
                }
                return -1;
            }
            finally
            {
                dObj.Dispose();
            }
        }
        public bool Remove(ref StringList errorList)
        {
            DataObject dObj = new DataObject();
            try
            {
                dObj.AddParameter("@ID", IDOfDirectBillingItem, ParameterDirection.Input);
                return dObj.Execute("DirectBillingItem_RemoveByID");
            }
            finally
            {
                dObj.Dispose();
            }
        }
        /// <summary>
        /// Sends this line's key, the parent key from the loaded row and Direction to
        /// DirectBillingItem_ChangeOrder, which does the reordering; the using block disposes the
        /// DataObject even when Execute throws.
        /// </summary>
        public bool ChangeOrder(int Direction)
        {
            using(DataObject dObj = new DataObject())
            {
                dObj.AddParameter("@ID", IDOfDirectBillingItem);
                dObj.AddParameter("@DirectBillingID", this.GetFieldAsInt("DirectBillingID"));
                dObj.AddParameter("@Direction", Direction);
                return dObj.Execute("DirectBillingItem_ChangeOrder");
            }
        }
    }
}
