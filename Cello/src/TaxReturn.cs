/*
 * Wraps one TaxReturn record, and per-agency lists of them, on DataObject. A TaxReturn is created
 * through TaxReturn_Add when given -1, or taken as an existing ID, and is then loaded by Open.
 * Save validates, then writes the agency, group, invoice, date, entity, currency and amount fields
 * back through TaxReturn_UpdateByID on a separate DataObject. TaxReturnList loads an agency's
 * returns either in full or as references only. It also deletes a return by building it first and
 * starts a new report for an agency through TaxReturn_NewReport.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Data;

namespace Cello
{
    class TaxReturn : DataObject
    {
        #region VARS
        /// <summary>
        /// Static, so one list of tax group codes is built when the type is first used and shared
        /// by every TaxReturn. ListOfTaxGroups hands out that same shared instance.
        /// </summary>
        static CodeList listOfTaxGroups = new CodeList(Code.CodeTypes.TaxGroup);
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Set once by the constructor; it is -1 only when the Add procedure failed, in which case
        /// Open throws.
        /// </summary>
        private int IDOfTaxReturn;
        public int ID
        {
            get
            {
                return IDOfTaxReturn;
            }
        }

        public static CodeList ListOfTaxGroups
        {
            get
            {
                return listOfTaxGroups;
            }
        }

        ~TaxReturn()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// The disposed flag lets this run once even when both a using block and the finalizer call
        /// it.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (disposed) return;
            base.Dispose(isDisposing);
            disposed = true;
        }
        #endregion

        #region CONSTRUCTORS / OPERATIONS
        /// <summary>
        /// For instance, TaxReturn(-1) adds a row, stores the returned ID and loads it, while
        /// TaxReturn(5) loads row 5 directly. NewlyCreated tells the two apart.
        /// </summary>
        public TaxReturn(int ID)
        {
            if (ID == -1)
            {
                NewlyCreated = true;
                IDOfTaxReturn = this.New();
            }
            else
            {
                NewlyCreated = false;
                IDOfTaxReturn = ID;
            }

            this.Open();
        }

        public override bool Open()
        {
            // Reached with -1 only after TaxReturn_Add failed; the logged exception stops a load
            // for a row that does not exist.
            if (IDOfTaxReturn == -1)
                throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), "IDOfTaxReturn", nameOfQuery);

            AddParameter("@ID", IDOfTaxReturn);
            return base.Open("TaxReturn_GetByID");
        }

        public override bool Validate(ref StringList errorList)
        {

            // No rules are checked, so Save always proceeds once the list has been cleared.
            errorList.Clear();
            bool isValid = true;

            isValidated = isValid;
            return isValid;
        }

        public override bool Save(ref StringList errorList)
        {
            if (Validate(ref errorList) == false)
                return false;

            // Amounts go out as decimals and Date as a DateTime, all read from the loaded record.
            // The values are sent as they stand, with no calculation of Vat or Total here.
            using (DataObject idata = new DataObject())
            {
                idata.AddParameter("@ID", IDOfTaxReturn);
                idata.AddParameter("@AgencyID", GetFieldAsInt("AgencyID"));
                idata.AddParameter("@TaxGroupID", GetFieldAsInt("TaxGroupID"));
                idata.AddParameter("@InvoiceNo", GetFieldAsString("InvoiceNo"));
                idata.AddParameter("@Date", GetFieldAsDateTime("Date"));
                idata.AddParameter("@Nature", GetFieldAsString("Nature"));
                idata.AddParameter("@EntityID", GetFieldAsInt("EntityID"));
                idata.AddParameter("@CurrencyID", GetFieldAsInt("CurrencyID"));
                idata.AddParameter("@CurrencyAmount", GetFieldAsDecimal("CurrencyAmount"));
                idata.AddParameter("@BaseAmount", GetFieldAsDecimal("BaseAmount"));
                idata.AddParameter("@ExchangeRate", GetFieldAsDecimal("ExchangeRate"));
                idata.AddParameter("@Vat", GetFieldAsDecimal("Vat"));
                idata.AddParameter("@Total", GetFieldAsDecimal("Total"));

                return idata.Execute("TaxReturn_UpdateByID");
            }


        }

        public override int New()
        {
            using (DataObject idata = new DataObject())
            {
                // The output @ID receives the new row's ID; -1 is returned when Open fails.
                idata.AddParameter("@ID", -1, ParameterDirection.Output);

                int newTaxReturnID = -1;
                if (idata.Open("TaxReturn_Add", ref newTaxReturnID))
                    return newTaxReturnID;

                return -1;
            }
        }

        public override bool Remove()
        {
            StringList errorList = new StringList();
            return Remove(ref errorList);
        }

        public bool Remove(ref StringList errorList)
        {

            using (DataObject idata = new DataObject())
            {
                idata.AddParameter("@ID", IDOfTaxReturn, ParameterDirection.Input);
                return idata.Execute("TaxReturn_RemoveByID");
            }
        }

        #endregion

        #region FIELDS
        public string GetName() => GetFieldAsString("Name");
        #endregion
    }

    public class TaxReturnList : DataObject
    {
        int _AgencyID;
        /// <summary>
        /// Chooses the query: true loads TaxReturn_ListReference with "Reference", false loads
        /// TaxReturn_List with "Date".
        /// </summary>
        bool _JustReference;
        /// <summary>
        /// The single-argument form loads the full list, the same as passing JustReference false.
        /// </summary>
        public TaxReturnList(int AgencyID)
        {
            _JustReference = false;
            _AgencyID = AgencyID;
            Open();
        }

        public TaxReturnList(int AgencyID, bool JustReference)
        {
            _JustReference = JustReference;
            _AgencyID = AgencyID;
            Open();
        }

        public override bool Open()
        {
            if (_JustReference)
            {
                AddParameter("@AgencyID", _AgencyID);
                return base.Open("TaxReturn_ListReference", "Reference");
            }
            else
            {
                AddParameter("@AgencyID", _AgencyID);
                return base.Open("TaxReturn_List", "Date");
            }
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }

        public static bool Remove(int ID, ref StringList errorList)
        {
            // The return is loaded before it is removed. An ID of -1 would add a row first and
            // then delete it.
            using (TaxReturn c = new TaxReturn(ID))
                return c.Remove(ref errorList);
        }

        /// <summary>
        /// Runs TaxReturn_NewReport for the agency and reference on its own DataObject and returns
        /// Execute's result.
        /// </summary>
        public static bool NewReport(int AgencyID, string Reference, ref StringList errorList)
        {
            using (DataObject idata = new DataObject())
            {
                idata.AddParameter("@AgencyID", AgencyID);
                idata.AddParameter("@Reference", Reference);

                return idata.Execute("TaxReturn_NewReport");
            }
        }
    }
}
