/*
 * Loads schedule rows through the inherited DataObject, sending agency, contractor and two show
 * switches as named parameters, and offers static helpers for removal, per-contractor lists and
 * totals. Every constructor funnels into Open, which clears old parameters before adding the four
 * new ones.
 */
#region


#endregion

namespace Cello
{
    public class ScheduleList : DataObject
    {
        public ScheduleList(int AgencyID = -1, int ContractorID = -1, bool ShowCrew = false, bool ShowAgency = false)
        {
            Open(AgencyID, ContractorID, ShowCrew, ShowAgency);
        }


        /// <summary>
        /// A single int binds to this overload rather than the others, because C# prefers the one
        /// that needs no defaults filled in. So new ScheduleList(5) sends ContractorID 5 and
        /// AgencyID -1.
        /// </summary>
        public ScheduleList(int ContractorID = -1)
        {
            Open(-1, ContractorID, false, false);
        }

        public ScheduleList(int AgencyID = -1, bool ShowCrew = false, bool ShowAgency = false)
        {
            Open(AgencyID, -1, ShowCrew, ShowAgency);
        }

        public bool Open(int AgencyID = -1, int ContractorID = -1, bool ShowCrew = false, bool ShowAgency = false)
        {
            ClearParameters();
            AddParameter("@AgencyID", AgencyID);
            AddParameter("@ContractorID", ContractorID);
            AddParameter("@ShowCrew", ShowCrew);
            AddParameter("@ShowAgency", ShowAgency);

            return Open("Schedule_List", "Details");
        }

        public override bool Refresh()
        {
            return base.Refresh();
        }

        public static bool Remove(int ID, ref StringList errorList)
        {
            using (Schedule schedule = new Schedule(ID))
                return schedule.Remove(ref errorList);
        }

        /// <summary>
        /// Returns a new DataObject that the caller owns and must dispose; it is returned whatever
        /// Open reports.
        /// </summary>
        public static DataObject ListForContractor(int ContractorID)
        {
            DataObject result = new DataObject();
            result.AddParameter("@ContractorID", ContractorID);
            result.Open("Schedule_ContractorList", "StartDate");
            return result;
        }

        public static DataObject GetTotals(int ContratorID)
        {
            DataObject result = new DataObject();
            result.AddParameter("@ContractorID", ContratorID);
            result.Open("Schedule_GetTotals");
            return result;
        }
    }
}
