/*
 * Holds the full department list on itself, loaded as soon as it is constructed. It also removes
 * single departments and hands out a separate list of departments that have active crew.
 */
namespace Cello {
    public class DepartmentList : DataObject {
        public DepartmentList() {
            Open();
        }
        public override bool Open() {            
            return base.Open("Department_List");
        }

        public bool Remove(int ID, ref StringList errorList) {
            // The Department constructor loads the row before removing it, and the using block
            // disposes it afterwards.
            using (Department d = new Department(ID)) {
                return d.Remove(ref errorList);
            }
        }

        /// <summary>
        /// The returned DataObject is not disposed here, so the caller owns it.
        /// </summary>
        public static DataObject WithActiveCrew() {
            DataObject data = new DataObject();
            data.Open("Department_ListWithActiveCrew");
            return data;
        }
    }
}
