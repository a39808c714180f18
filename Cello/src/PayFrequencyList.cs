/*
 * Loads the whole PayFrequency table when constructed and looks up a frequency's default start
 * date by its ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Cello
{
    public class PayFrequencyList : DataObject
    {
        public PayFrequencyList()
        {
            Open();
        }

        public override bool Open()
        {
            return OpenTable("PayFrequency");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }

        //-----------------------------------------------------------------------
        public DateTime GetDafaultStartDate(int PayFrequID)
        {
            DateTime defaultDate = DateTime.MinValue;

            // Every row is checked with no early exit, so if IDs repeat the last match wins, and
            // with no match the result stays DateTime.MinValue.
            foreach (DataRow myRow in dataSet.Tables[0].Rows)
            {
                if ((Int32)myRow["ID"] == PayFrequID)
                {
                    defaultDate = Convert.ToDateTime(myRow["DefaultStartDate"]);
                }
            }

            return defaultDate;
        }
    }
}
