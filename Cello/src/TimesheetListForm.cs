/*
 * Shows the timesheets one agency invoice lists, and opens the selected timesheet for editing on a
 * double click.
 */
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Lists the timesheets on an agency invoice; a double click opens one.
    /// </summary>
    public partial class TimesheetListForm : StandardControls.FormControl
    {
        DataObject list = new DataObject();

        public TimesheetListForm(int agencyInvoiceID, bool isProforma)
        {
            InitializeComponent();
            list.AddParameter("@AgencyInvoiceID", agencyInvoiceID);
            list.AddParameter("@IsProforma", isProforma);
            list.Open("AgencyInvoice_ListTimesheetsByID");
            TimesheetGrid.SetDataBinding(list.DataSet, list.QueryName);
            TimesheetGrid.RetrieveStructure();
            TimesheetGrid.RowDoubleClick += (s, e) =>
            {
                int ID = UI.GetIDColumnForBoundList(TimesheetGrid);
                // A double click away from a record row gives -1 and opens nothing; the detail
                // form is disposed when its dialog closes.
                if (ID == -1) return;
                using (TimesheetDetailForm form = new TimesheetDetailForm(ID))
                    form.ShowDialog();
            };
        }
    }
}
