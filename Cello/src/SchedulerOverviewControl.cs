/*
 * Shows an agency's contractors as rows of a timeline scheduler, with their schedule items as
 * appointments, and lets the user browse, zoom, print, edit and save them. Initialize must run
 * first: it stores the agency and department ids, binds labels, appointment mappings and the
 * department lookup, then calls RefreshCalendarData, which reloads resources and appointments from
 * those ids. Edits made in the scheduler are queued in ChangedAppointments by the storage change
 * handler and written out only by Save. Save runs on the Save button and before opening either the
 * appointment dialog or the contractor dialog.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Serialization;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Printing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Internal.Implementations;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

using Newtonsoft.Json;

namespace Cello
{
    public partial class SchedulerOverviewControl : UserControl
    {

        /***** Constructor *****/
        
        public SchedulerOverviewControl()
        {
            InitializeComponent();
        }


        private DataObject Departments;
        private DataObject ActiveContractorList;
        /// <summary>
        /// Label source handed to SchedulerManagement.BindLabels in Initialize.
        /// </summary>
        private readonly ScheduleItemList ScheduleItemTypeList = new ScheduleItemList();
        private ScheduleList CalendarItems;
        /// <summary>
        /// Appointments edited in the scheduler but not yet written; filled by
        /// DataStorage_AppointmentsChanged and emptied by Save.
        /// </summary>
        private List<AppointmentItem> ChangedAppointments = new List<AppointmentItem>();
        /// <summary>
        /// Both ids stay -1 until Initialize sets them; RefreshCalendarData queries with whatever
        /// values they hold.
        /// </summary>
        private int _AgencyID = -1;
        private int _DepartmentID = -1;


        /***** Iniitialize *****/
        public void Initialize(int AgencyID, int DepartmentID)
        {
            _AgencyID = AgencyID;
            _DepartmentID = DepartmentID;

            DataStorage.Labels.Clear();
            OverviewControl.GoToDate(DateTime.Now);

            Departments = DepartmentList.WithActiveCrew();
            DepartmentItemPopup.DataSource = Departments.Items;
            DepartmentItemPopup.DisplayMember = "Name";
            DepartmentItemPopup.ValueMember = "ID";
            // Falls back to -1 when the given department is not in the active-crew list. When the
            // change handler runs, it copies the chosen value into _DepartmentID, so an unknown id
            // ends up as -1.
            DepartmentItemControl.EditValue = (Departments.Items.Exists(i => i.ID == DepartmentID)) ? DepartmentID : -1;

            SchedulerManagement.BindLabels(DataStorage, ScheduleItemTypeList);
            // The mappings must be set before RefreshCalendarData assigns the appointment data
            // source.
            SchedulerManagement.BindAppointments(DataStorage, "StartDate", "EndDate", "ContractorID", "ScheduleItemID", "ScheduleItemName", "ID");

            RefreshCalendarData();
        }


        /***** RefreshCalendarData *****/
        
        private void RefreshCalendarData()
        {
            // Resources (rows) are filtered by both agency and department, keyed on ContractorID.
            ActiveContractorList = Agency.GetActiveContractorList(_AgencyID, _DepartmentID, "", "");
            SchedulerManagement.BindResources(DataStorage, ActiveContractorList, "ContractorID");

            // Appointments are loaded for the whole agency; only the resource list depends on the
            // department.
            CalendarItems = new ScheduleList(_AgencyID, true, false);
            DataStorage.Appointments.DataSource = CalendarItems.DataSet;
        }


        /***** SetPrintStyle *****/

        private void SetPrintStyle()
        {
            MonthlyPrintStyle Style = OverviewControl.ActivePrintStyle as MonthlyPrintStyle;

            Style.AppointmentFont = Theme.Style.MainFontSmall;
            Style.HeadingsFont = Theme.Style.MainFont;
            Style.CalendarHeaderVisible = false;

            // The visible end is exclusive, so one tick is taken off before taking the date. For
            // example, a range ending at midnight on the 7th prints through the 6th.
            var visible = OverviewControl.ActiveView.GetVisibleIntervals();
            Style.StartRangeDate = visible.Start.Date;
            Style.EndRangeDate = visible.End.AddTicks(-1).Date;

            Style.PageSettings.Landscape = true;

            Style.CompressWeekend = false;

            Style.ResourceOptions.ResourcesKind = ResourcesKind.OnScreen;
            Style.ResourceOptions.GroupType = SchedulerGroupType.Resource;
            Style.ResourceOptions.PrintAllResourcesOnOnePage = false;
            // Prints the on-screen resources grouped by resource, one contractor per page.
            Style.ResourceOptions.ResourcesPerPage = 1;
        }


        /***** Zoom *****/

        private void Zoom(Boolean In)
        {
            Int32 _Max = 3;
            Int32 _Min = 1;

            TimeScale _ScaleTemp = OverviewControl.TimelineView.GetBaseTimeScale();

            // Leaves _ScaleTemp on the last enabled scale, or on the base scale if none is
            // enabled.
            foreach (TimeScale _Scale in OverviewControl.TimelineView.Scales.Where(i => i.Enabled == true).ToList())
            {
                _ScaleTemp = _Scale;
            }

            Int32 Index = OverviewControl.TimelineView.Scales.IndexOf(_ScaleTemp);

            // Zooming in is allowed while the index is below Count minus 3. With 6 scales and the
            // last enabled one at index 2, it disables index 1 and enables index 3, so the window
            // of enabled scales moves one step finer.
            if (In && Index < OverviewControl.TimelineView.Scales.Count - _Max)
            {
                _ScaleTemp.Enabled = true;
                OverviewControl.TimelineView.Scales[Index - 1].Enabled = false;
                OverviewControl.TimelineView.Scales[Index + 1].Enabled = true;

            }
            else if (!In && Index > _Min)
            {
                _ScaleTemp.Enabled = false;
                OverviewControl.TimelineView.Scales[Index - 1].Enabled = true;
                OverviewControl.TimelineView.Scales[Index - 2].Enabled = true;
            }
        }


        /***** Edit *****/
        
        private void Edit()
        {
            // Does nothing without the contractor-view right. The contractor comes from the
            // focused tree row's Id column, and the start date from the scheduler's selected
            // interval.
            if (!Security.CanViewContractors) { return; }
            Int32 _ContractorID = (Int32)UIResourceTree.GetFocusedRowCellValue(UIResourceTree.Columns["Id"]);
            DateTime _StartDate = OverviewControl.SelectedInterval.Start;

            // Checks for another user's lock before this control takes its own. The result is
            // passed to the form.
            Boolean _IsLocked = Lock.DoesLockExistForItemWithMessage(Lock.LockTypes.Contractor, _ContractorID);
            Lock _Lock = null;

            try
            {
                _Lock = new Lock(Lock.LockTypes.Contractor, Security.User.GetFieldAsInt("ID"), _ContractorID, DateTime.Now);

                using (ContractorDetailForm _Form = new ContractorDetailForm(_ContractorID, _IsLocked, _StartDate))
                {
                    if (_Form.ShowDialog() == DialogResult.OK)
                    {
                        RefreshCalendarData();
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.AddException(Ex);
            }
            finally
            {
                // The lock is removed whether the dialog succeeded, was cancelled or threw, as
                // long as it was created.
                if (_Lock != null) { _Lock.Remove(); _Lock.Dispose(); }
            }
        }


        /***** Save *****/
        
        private void Save()
        {
            foreach (var _Appt in ChangedAppointments)
            {
                Schedule.SaveAppointment(_Appt);
            }

            // Cleared only after every item is saved, so a throw part-way leaves the whole list
            // queued.
            ChangedAppointments.Clear();
        }


        /***** Print *****/

        private void Print()
        {
            SetPrintStyle();

            // Relative path, so the PDF lands in the process's current directory and is
            // overwritten each time.
            const string _filePath = @"schedule.pdf";

            PrintableComponentLink _link = new PrintableComponentLink(new PrintingSystem());
            _link.Component = OverviewControl;
            _link.CreateDocument();
            _link.ExportToPdf(_filePath);
            if (File.Exists(_filePath))
            {
                // The exported file is opened as a separate process.
                new System.Diagnostics.Process { StartInfo = { FileName = _filePath } }.Start();
            }
        }
        
       
        /***** Click events *****/

        private void TodayButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            OverviewControl.GoToToday();
        }

        private void GoToDateButton_EditValueChanged(object sender, EventArgs e)
        {
            // Skips the cleared state of the date editor, which would fail the cast below.
            if (GoToDateButton.EditValue == null) { return; }
            DateTime _Date = (DateTime)GoToDateButton.EditValue;
            OverviewControl.GoToDate(_Date);
        }

        private void PrintButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            Print();
        }

        private void OverviewControl_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            // Pending drag or resize edits are written before the dialog, so RefreshCalendarData
            // after it does not discard them.
            Save();

            AppointmentEditForm _Form = null;

            // A stored appointment has an Id and is opened by it. A new one is built from the
            // clicked row's resource id as the contractor.
            if (e.Appointment.Id != null) { _Form = new AppointmentEditForm(Convert.ToInt32(e.Appointment.Id), false, false); }
            else
            {
                Int32 _ContractorID = Convert.ToInt32(e.Appointment.ResourceId);
                // The scheduler's end is exclusive, so one day is taken off. For example, a slot
                // from the 1st to the 3rd is passed as ending on the 2nd.
                _Form = new AppointmentEditForm(-1, _ContractorID, -1, e.Appointment.Start, e.Appointment.End.AddDays(-1), false);
            }
            
            if (_Form.ShowDialog() == DialogResult.OK)
            {
                RefreshCalendarData();
            }

            // Marks the event handled, so the scheduler does not also show its built-in form.
            e.Handled = true;
        }

        private void DepartmentLookUpEditItem_EditValueChanged(object sender, EventArgs e)
        {
            int ItemID;

            // Parses the value's text, so both boxed ints and numeric strings are accepted; a null
            // or non-numeric value leaves the filter unchanged.
            if (DepartmentItemControl.EditValue != null && int.TryParse(DepartmentItemControl.EditValue.ToString(), out ItemID))
            {
                _DepartmentID = ItemID;
                RefreshCalendarData();
            }
        }

        private void ZoomInButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            Zoom(true);
        }

        private void ZoomOutButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            Zoom(false);
        }

        private void UIResourceTree_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Queued edits are saved before Edit, since a successful dialog reloads the calendar.
            Save();
            Edit();
        }

        private void SaveButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            Save();
        }

        private void DataStorage_AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            // Only the first object of each change batch is recorded, and an appointment already
            // queued is not added twice.
            if (!ChangedAppointments.Contains<object>(e.Objects[0])) { ChangedAppointments.Add((AppointmentItem)e.Objects[0]); }
        }

        private void DataStorage_AppointmentChanging(object sender, PersistentObjectCancelEventArgs e)
        {

        }

        private void LeaveSummaryButton_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void ReportsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            SchedulerReportControl _Control = new SchedulerReportControl();
            // The report covers the selected contractor over the selected interval; totals are
            // taken at the interval's end.
            Int32 _ID = (int)OverviewControl.SelectedResource.Id;
            _Control.Initialize(_ID, OverviewControl.SelectedInterval.Start, OverviewControl.SelectedInterval.End);
            _Control.GetTotals(_ID, OverviewControl.SelectedInterval.End, false);
            _Control.Dock = DockStyle.Fill;

            PopoutWindow _Window = new PopoutWindow()
            {
                Controls = { _Control },
                Text = "Leave Breakdown"
            };

            // Shown modeless, so the overview stays usable while the report is open.
            _Window.Show();
            _Control.BringToFront();
        }
    }
}
