/*
 * Wraps a DevExpress scheduler and its data storage to show and edit schedule appointments for
 * either one contractor or one agency, chosen by whether ContractorID is above zero.
 * GetCalendarData loads a ScheduleList into the storage and creates Labels while none are bound,
 * and Initialize binds the appointment mappings, those labels and the resources.
 * Single-appointment changes reported by the storage, such as drags and resizes, wait in
 * ChangedAppointments until Save writes them. Adding and editing call Save before opening
 * AppointmentEditForm and reload the data after a confirmed dialog.
 */
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal.Implementations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Cello
{
    public class SchedulerBaseControl : UserControl
    {
        private IContainer components;
        private SchedulerDataStorage schedulerDataStorage1;
        private DevExpress.XtraScheduler.SchedulerControl schedulerControl1;

        #region Properties
        /// <summary>
        /// Holds the ScheduleList last loaded by GetCalendarData; its DataSet is the storage's
        /// appointment source.
        /// </summary>
        public DataObject DataSource { get; set; }
        public string StartMapping { get; set; } = "StartDate";
        public string EndMapping { get; set; } = "EndDate";
        /// <summary>
        /// Initialize overwrites this with ContractorID or AgencyID, so a value set beforehand is
        /// not used.
        /// </summary>
        public string ResourceMapping { get; set; } = "";
        public string LabelMapping { get; set; } = "ScheduleItemID";
        public string SubjectMapping { get; set; } = "ScheduleItemName";
        public string IDMapping { get; set; } = "ID";
        public ScheduleItemList Labels { get; set; }
        public DateTime SelectedStartDate { get { return schedulerControl1.SelectedInterval.Start; } }
        /// <summary>
        /// When whole days are selected, the selection end runs to the start of the next day, so one
        /// day is taken off to give the last day included.
        /// </summary>
        public DateTime SelectedEndDate { get { TimeInterval interval = schedulerControl1.SelectedInterval; return (interval.End.TimeOfDay == TimeSpan.Zero && interval.End - interval.Start >= TimeSpan.FromDays(1)) ? interval.End.AddDays(-1) : interval.End; } }

        /// <summary>
        /// When true, appointments that ended before now cannot be dragged, resized or deleted; the
        /// flag is also passed to AppointmentEditForm.
        /// </summary>
        public bool _Restricted;

        /// <summary>
        /// Storage appointments changed since the last Save, each listed once.
        /// </summary>
        private List<AppointmentItem> ChangedAppointments = new List<AppointmentItem>();

        /// <summary>
        /// BindLabels runs and Labels is created only while this is false, which it is at first
        /// because the constructor clears the storage's labels.
        /// </summary>
        public bool LabelsAdded { get { return schedulerDataStorage1.Labels.Count > 0; } }
        #endregion
        #region Initialize
        /// <summary>
        /// Clearing the designer's default labels keeps LabelsAdded false until BindLabels runs;
        /// the view opens on today.
        /// </summary>
        public SchedulerBaseControl()
        {
            InitializeComponent();
            schedulerDataStorage1.Labels.Clear();

            schedulerControl1.GoToDate(DateTime.Now);

            schedulerControl1.SelectionChanged += SchedulerBaseControl_SelectedDateChanged;
        }

        /// <summary>
        /// Resources are read by contractor or agency ID and disposed once bound. Drag and resize
        /// are enabled for every appointment, but the Allow handlers below still block past ones
        /// when restricted.
        /// </summary>
        public void Initialize()
        {
            //Bind the scheduler to the datasource
            ResourceMapping = IsContractor ? "ContractorID" : "AgencyID";

            SchedulerManagement.BindAppointments(schedulerDataStorage1, StartMapping, EndMapping, ResourceMapping, LabelMapping, SubjectMapping, IDMapping);
            if (!LabelsAdded)
            {
                SchedulerManagement.BindLabels(schedulerDataStorage1, Labels);
            }

            using (DataObject resources = Schedule.GetResources(IsContractor ? ContractorID : AgencyID, IsContractor))
            {
                SchedulerManagement.BindResources(schedulerDataStorage1, resources, "ID");
            }

            schedulerControl1.OptionsCustomization.AllowAppointmentDrag = UsedAppointmentType.All;
            schedulerControl1.OptionsCustomization.AllowAppointmentResize = UsedAppointmentType.All;

        }
        #endregion
        #region BaseProperties

        /// <summary>
        /// An ID of 0 or -1 counts as agency mode.
        /// </summary>
        public bool IsContractor { get { return ContractorID > 0; } }

        public int AgencyID { get; set; } = -1;

        public int ContractorID { get; set; } = -1;

        #endregion
        #region General Functions
        /// <summary>
        /// Names are matched case-sensitively, and any other string, such as "day", selects Month.
        /// </summary>
        public void SchedulerActiveView(string type)
        {
            if (type == "Day")
            { schedulerControl1.ActiveViewType = SchedulerViewType.Day; }
            else if (type == "Week")
            { schedulerControl1.ActiveViewType = SchedulerViewType.Week; }
            else if (type == "Month")
            { schedulerControl1.ActiveViewType = SchedulerViewType.Month; }
            else if (type == "Timeline")
            { schedulerControl1.ActiveViewType = SchedulerViewType.Timeline; }
            else { schedulerControl1.ActiveViewType = SchedulerViewType.Month; }
        }

        /// <summary>
        /// Pending drag and resize changes are saved first because a confirmed dialog replaces the
        /// storage's data with a freshly loaded ScheduleList. -1 is passed as the appointment ID,
        /// and the selected range seeds the dates.
        /// </summary>
        public void AddAppointment()
        {
            Save();

            AppointmentEditForm form = new AppointmentEditForm(-1, ContractorID, AgencyID, SelectedStartDate, SelectedEndDate, _Restricted);
            if (form.ShowDialog() == DialogResult.OK)
            {
                GetCalendarData();
            }
        }

        /// <summary>
        /// Pending changes are saved even when the selection check then fails; true comes back only
        /// when exactly one appointment is selected and its dialog ends with OK.
        /// </summary>
        public bool EditAppointment()
        {
            Save();

            if (schedulerControl1.SelectedAppointments.Count != 1)
            {
                return false;
            }

            AppointmentEditForm form = new AppointmentEditForm(Convert.ToInt32(schedulerControl1.SelectedAppointments[0].Id), _Restricted, false);
            if (form.ShowDialog() == DialogResult.OK)
            {
                GetCalendarData();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only the first selected appointment is removed. False comes back when nothing is
        /// selected, the user declines, the restriction applies or ScheduleList.Remove fails, and
        /// the calendar is reloaded only on success.
        /// </summary>
        public bool DeleteAppointment()
        {
            if (schedulerControl1.SelectedAppointments.Count == 0)
            {
                return false;
            }

            if (DialogResult.Yes != MessageBox.Show("Are you sure you would like to delete the selected appointment?", "Delete Appointment", MessageBoxButtons.YesNo))
            {
                return false;
            }

            Appointment apt = schedulerControl1.SelectedAppointments[0];

            if (_Restricted && (apt.End < DateTime.Now))
            {
                MessageBox.Show("You do not have permission to remove items in the past.", "Cannot Remove", MessageBoxButtons.OK);
                return false;
            }

            StringList messages = new StringList();
            if (!ScheduleList.Remove((int)apt.Id, ref messages))
            {
                return false;
            }

            GetCalendarData();

            return true;
        }

        /// <summary>
        /// If a save throws, the list is not cleared, so every item, including ones already
        /// written, stays pending.
        /// </summary>
        public void Save()
        {
            foreach (var item in ChangedAppointments)
            {
                Schedule.SaveAppointment(item);
            }

            ChangedAppointments.Clear();

        }

        /// <summary>
        /// Does nothing until a contractor or agency ID is set.
        /// </summary>
        public void GetCalendarData()
        {
            if ((ContractorID == -1) && (AgencyID == -1))
            {
                return;
            }

            DataSource = IsContractor ? new ScheduleList(ContractorID) : new ScheduleList(AgencyID, false, true);

            schedulerDataStorage1.Appointments.DataSource = DataSource.DataSet;

            if (!LabelsAdded)
            {
                Labels = new ScheduleItemList(!IsContractor);
            }
        }

        /// <summary>
        /// Dates at or before the SQL Server minimum date, such as an unset DateTime.MinValue, are
        /// ignored.
        /// </summary>
        public void GoToDate(DateTime SelectedDate)
        {
            if (SelectedDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value)
            {
                return;
            }

            schedulerControl1.GoToDate(SelectedDate);
        }
        #endregion
        #region Events

        /// <summary>
        /// Raised on every selection change in the scheduler, not only when the date moves.
        /// </summary>
        public event EventHandler SelectedDateChanged;

        /// <summary>
        /// Replaces the built-in editor. An appointment with an Id goes to EditAppointment, which
        /// works on the current selection, and a new one goes to AddAppointment; Handled stops the
        /// built-in form from opening.
        /// </summary>
        private void schedulerControl1_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            if (e.Appointment.Id != null)
            {
                EditAppointment();
            }
            else
            {
                AddAppointment();
            }
            e.Handled = true;
        }

        private void schedulerDataStorage1_AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            // A batch change of several appointments at once is not tracked.
            if (e.Objects.Count != 1)
            {
                return;
            }

            AppointmentItem apt = (AppointmentItem)e.Objects[0];

            if (!ChangedAppointments.Contains(apt))
            {
                ChangedAppointments.Add(apt);
            }
        }

        private void SchedulerBaseControl_SelectedDateChanged(object sender, EventArgs e)
        {
            SelectedDateChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region ContextMenu

        /// <summary>
        /// The default menu loses view switching and the all-day and recurring entries, and shows
        /// New Appointment as Add. The appointment menu swaps the built-in delete, label and status
        /// items for Edit and Delete items that run this control's own methods.
        /// </summary>
        private void schedulerControl1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.Menu.Id == SchedulerMenuItemId.DefaultMenu)
            {
                e.Menu.GetPopupMenuById(SchedulerMenuItemId.SwitchViewMenu).Visible = false;
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewAllDayEvent);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewRecurringAppointment);

                SchedulerMenuItem mnuItem = e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAppointment);
                // The item may be absent from the menu, hence the null check.
                if(mnuItem != null)
                {
                    mnuItem.Caption = "&Add";
                    mnuItem.ImageOptions.SvgImage = DevExpress.Utils.Svg.SvgImage.FromResources("Cello.icons.Buttons.ic_add_48px.svg",Assembly.GetExecutingAssembly());
                }
                
            }
            else if (e.Menu.Id == SchedulerMenuItemId.AppointmentMenu)
            {
                e.Menu.Items.Add(new SchedulerMenuItem("Edit", ContextMenu_Edit));
                e.Menu.GetMenuItemById(SchedulerMenuItemId.DeleteAppointment);
                e.Menu.Items.Add(new SchedulerMenuItem("Delete", ContextMenu_Delete));

                e.Menu.RemoveMenuItem(SchedulerMenuItemId.DeleteAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.LabelSubMenu);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.StatusSubMenu);
            }
        }
        public void ContextMenu_Edit(object sender, EventArgs e)
        {
            EditAppointment();
        }

        private void schedulerDataStorage1_AppointmentChanging(object sender, PersistentObjectCancelEventArgs e)
        {
        }

        public void ContextMenu_Delete(object sender, EventArgs e)
        {
            DeleteAppointment();

        }
        #endregion

        /// <summary>
        /// Only past appointments are blocked, and only under restriction; all others keep the
        /// default Allow.
        /// </summary>
        private void schedulerControl1_AllowAppointmentDrag(object sender, AppointmentOperationEventArgs e)
        {
            if (_Restricted && (e.Appointment.End < DateTime.Now))
            {
                e.Allow = false;
            }
        }

        /// <summary>
        /// Same rule as dragging: under restriction, past appointments cannot be resized.
        /// </summary>
        private void schedulerControl1_AllowAppointmentResize(object sender, AppointmentOperationEventArgs e)
        {
            if (_Restricted && (e.Appointment.End < DateTime.Now))
            {
                e.Allow = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler3 = new DevExpress.XtraScheduler.TimeRuler();
            this.schedulerDataStorage1 = new DevExpress.XtraScheduler.SchedulerDataStorage(this.components);
            this.schedulerControl1 = new DevExpress.XtraScheduler.SchedulerControl();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataStorage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // schedulerDataStorage1
            // 
            this.schedulerDataStorage1.AppointmentDependencies.AutoReload = false;
            this.schedulerDataStorage1.AppointmentChanging += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.schedulerDataStorage1_AppointmentChanging);
            this.schedulerDataStorage1.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.schedulerDataStorage1_AppointmentsChanged);
            // 
            // schedulerControl1
            // 
            this.schedulerControl1.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Month;
            this.schedulerControl1.DataStorage = this.schedulerDataStorage1;
            this.schedulerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schedulerControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.schedulerControl1.Location = new System.Drawing.Point(0, 0);
            this.schedulerControl1.Name = "schedulerControl1";
            this.schedulerControl1.Size = new System.Drawing.Size(703, 414);
            this.schedulerControl1.Start = new System.DateTime(2019, 9, 30, 0, 0, 0, 0);
            this.schedulerControl1.TabIndex = 1;
            this.schedulerControl1.Text = "schedulerControl1";
            // 
            // 
            // 
            this.schedulerControl1.Views.AgendaView.Enabled = false;
            // 
            // 
            // 
            this.schedulerControl1.Views.DayView.TimeRulers.Add(timeRuler1);
            // 
            // 
            // 
            this.schedulerControl1.Views.FullWeekView.TimeRulers.Add(timeRuler2);
            // 
            // 
            // 
            this.schedulerControl1.Views.GanttView.Enabled = false;
            // 
            // 
            // 
            this.schedulerControl1.Views.MonthView.AppointmentDisplayOptions.EndTimeVisibility = DevExpress.XtraScheduler.AppointmentTimeVisibility.Never;
            this.schedulerControl1.Views.MonthView.AppointmentDisplayOptions.StartTimeVisibility = DevExpress.XtraScheduler.AppointmentTimeVisibility.Never;
            this.schedulerControl1.Views.MonthView.WeekCount = 4;
            // 
            // 
            // 
            this.schedulerControl1.Views.WorkWeekView.Enabled = false;
            // 
            // 
            // 
            this.schedulerControl1.Views.WorkWeekView.TimeRulers.Add(timeRuler3);
            this.schedulerControl1.AllowAppointmentDrag += new DevExpress.XtraScheduler.AppointmentOperationEventHandler(this.schedulerControl1_AllowAppointmentDrag);
            this.schedulerControl1.AllowAppointmentResize += new DevExpress.XtraScheduler.AppointmentOperationEventHandler(this.schedulerControl1_AllowAppointmentResize);
            this.schedulerControl1.PopupMenuShowing += new DevExpress.XtraScheduler.PopupMenuShowingEventHandler(this.schedulerControl1_PopupMenuShowing);
            this.schedulerControl1.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.schedulerControl1_EditAppointmentFormShowing);
            // 
            // SchedulerBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.schedulerControl1);
            this.Name = "SchedulerBaseControl";
            this.Size = new System.Drawing.Size(703, 414);
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataStorage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
