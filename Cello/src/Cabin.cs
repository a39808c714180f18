/*
 * Builds combobox entries for a user's choice of cabins in one agency. It runs the
 * "Cabin_GetByAgencyID" query through a disposable DataObject and turns each row into a ranked
 * item that shows its crew limit.
 */
using System.Collections.Generic;
using System.Linq;

namespace Cello {
    public class Cabin {

        public static List<ContractorScheduleListControl.ComboboxRankedItem> GetComboboxList(int AgencyID) {
            List<ContractorScheduleListControl.ComboboxRankedItem> ret = new List<ContractorScheduleListControl.ComboboxRankedItem>();
            using (DataObject data = new DataObject()) {
                data.AddParameter("AgencyID", AgencyID);
                data.Open("Cabin_GetByAgencyID");
                foreach (dynamic item in data.Items) {
                    // Skips any row whose ID is already in the list, so if the query returns ID 5
                    // twice, only the first row is kept. Rank text then reads, for example,
                    // "Maximum Crew: 4".
                    if (ret.Any(i => i.Value == item.ID) == false) {
                        ret.Add(new ContractorScheduleListControl.ComboboxRankedItem {
                            Text = item.Name,
                            Value = item.ID,
                            Rank = $"Maximum Crew: " + item.MaxCrew.ToString(),
                        });
                    }
                }
            }
            
            return ret;
        }        
    }
}
