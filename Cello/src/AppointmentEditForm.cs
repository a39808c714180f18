/*
 * Edits one schedule appointment, either loading details for an existing ID or first creating a
 * new record for a contractor's date range and then loading it. Both constructors build the
 * controls, then fill the form, then run Initialize. Initialize labels the user-defined custom
 * fields from global settings and hides any field whose label is blank. RefreshComboBox binds the
 * description and contract drop-downs and fills the leave-code and contract lists that the public
 * properties expose. The ID, contractor and agency fields start at -1 and are shared across these
 * steps, so the order of calls in the constructors matters.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DevExpress.XtraBars;
using DevExpress.XtraScheduler;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Cello
{
    public partial class AppointmentEditForm : StandardControls.FormControl
    {
        private Contractor contractor;
        /// <summary>
        /// The constructor that creates a record sets this to true; the other constructor leaves it
        /// at its default of false.
        /// </summary>
        private bool New;
        /// <summary>
        /// _Restricted makes Initialize remove the second tab page; _Summary is stored by the first
        /// constructor and defaults to false.
        /// </summary>
        private bool _Restricted, _Summary;

        /// <summary>
        /// Copy of the typed schedule items, taken while the ScheduleItemList is still open, so the
        /// items stay reachable after that list is disposed at the end of its using block.
        /// </summary>
        private List<ScheduleItem> TypeList;
        private CodeList listOfLeave;
        private ContractList listOfContracts;

        private IContainer components;
        private StandardControls.ButtonControl SaveButton;
        private StandardControls.ButtonControl ExitButton;
        private Label NoContractsLabel;
        private NumericUpDown DaysNumericUpDown;
        private StandardControls.ButtonControl AddButton;
        private Label BalanceLabel;
        private FlowLayoutPanel FlowLayoutPanel;
        private Panel ContractPanel;
        private Panel DetailsPanel;
        private Panel DocumentPanel;
        private StandardControls.ButtonControl AddDoc1Button;
        private StandardControls.ButtonControl ViewDoc1Button;
        private TabControl tabControl1;
        private TabPage MainTabPage;
        private TabPage CustomTabPage;
        private FlowLayoutPanel customFieldsFlowPanel;
        private CheckBox CUserFlag01CheckBox;
        private CheckBox CUserFlag02CheckBox;
        private CheckBox CUserFlag03CheckBox;
        private CheckBox CUserFlag04CheckBox;
        private CheckBox CUserFlag05CheckBox;
        private CheckBox CUserFlag06CheckBox;
        private CheckBox CUserFlag07CheckBox;
        private CheckBox CUserFlag08CheckBox;
        private CheckBox CUserFlag09CheckBox;
        private CheckBox CUserFlag10CheckBox;
        private StandardControls.ButtonControl SchedulerButton;
        private StandardControls.DateControl EndDate;
        private StandardControls.DateControl StartDate;
        private StandardControls.NumberControl ShoreAdjustmentNumber;
        private StandardControls.NumberControl LeaveAdjustmentNumber;
        private StandardControls.TextControl FromText;
        private StandardControls.TextControl ToText;
        private StandardControls.TextControl OperatorDetailsText;
        private StandardControls.TextControl BookingLocatorText;
        private StandardControls.TextControl CrewMemberNotesText;
        private StandardControls.TextControl LocText;
        private StandardControls.NumberControl DaysText;
        private StandardControls.TextControl Document1Text;
        private StandardControls.TextControl DetailsText;
        private StandardControls.ComboControl DescriptionCombo;
        private Schemas.ContractorTableAdapters.BankAccountTableAdapter bankAccountTableAdapter1;
        private StandardControls.ComboControl ContractCombo;
        private StandardControls.TextControl UserField01Text;
        private StandardControls.TextControl UserField02Text;
        private StandardControls.TextControl UserField03Text;
        private StandardControls.TextControl UserField04Text;
        private StandardControls.TextControl UserField05Text;
        private StandardControls.TextControl UserField06Text;
        private StandardControls.TextControl UserField07Text;
        private StandardControls.TextControl UserField08Text;
        private StandardControls.TextControl UserField09Text;
        private StandardControls.TextControl UserField10Text;
        private StandardControls.DateControl UserDate02Date;
        private StandardControls.DateControl UserDate03Date;
        private StandardControls.DateControl UserDate04Date;
        private StandardControls.DateControl UserDate05Date;
        private StandardControls.DateControl UserDate06Date;
        private StandardControls.DateControl UserDate07Date;
        private StandardControls.DateControl UserDate08Date;
        private StandardControls.DateControl UserDate09Date;
        private StandardControls.DateControl UserDate10Date;
        private StandardControls.DateControl UserDate01Date;
        private StandardControls.TextControl UserValue01Text;
        private StandardControls.TextControl UserValue02Text;
        private StandardControls.TextControl UserValue03Text;
        private StandardControls.TextControl UserValue04Text;
        private StandardControls.TextControl UserValue05Text;
        private StandardControls.TextControl UserValue06Text;
        private StandardControls.TextControl UserValue07Text;
        private StandardControls.TextControl UserValue08Text;
        private StandardControls.TextControl UserValue09Text;
        private StandardControls.TextControl UserValue10Text;

        /// <summary>
        /// Returns the leave codes that RefreshComboBox loads; the field is null until something
        /// assigns it.
        /// </summary>
        public CodeList ListOfLeave
        {
            get
            {
                return listOfLeave;
            }
        }
        public ContractList ListOfContracts
        {
            get
            {
                return listOfContracts;
            }
        }

        /// <summary>
        /// -1 marks "not set". The second constructor replaces _ID with the ID returned by
        /// Schedule.CreateNew, and RefreshComboBox only tests _AgencyID &gt; 0, so -1 and 0 behave
        /// the same there.
        /// </summary>
        private int _ID = -1;
        private int _ContractorID = -1;
        private int _AgencyID = -1;

        private int QualificationID = -1;
        private DateTime initialStartDate = DateTime.MinValue;
        private DateTime initialEndDate = DateTime.MinValue;

        /// <summary>
        /// Opens an existing appointment: _ID is set before GetAppointmentDetails runs, so the
        /// loading step sees this record's ID. Contractor and agency IDs are not set here and keep
        /// -1 unless loading assigns them.
        /// </summary>
        public AppointmentEditForm(int ID, bool Restricted, bool Summary = false)
        {
            InitializeComponent();

            _ID = ID;
            _Restricted = Restricted;
            _Summary = Summary;
            GetAppointmentDetails();
            Initialize();
        }

        /// <summary>
        /// The contractor and agency IDs must be stored before CreateAppointment, which passes
        /// _ContractorID to Schedule.CreateNew. A Contractor object is built only for a positive
        /// ID, so with 0 or -1 the contractor field stays null.
        /// </summary>
        public AppointmentEditForm(int ID, int ContractorID, int AgencyID, DateTime start, DateTime end, bool Restricted)
        {
            InitializeComponent();

            _ID = ID;
            _ContractorID = ContractorID;
            if (ContractorID > 0)
            {
                contractor = new Contractor(ContractorID);
            }
            _AgencyID = AgencyID;
            _Restricted = Restricted;
            New = true;

            // Creation runs before GetAppointmentDetails so that details are loaded for the newly
            // created ID rather than the ID passed in, which this call overwrites.
            CreateAppointment(start, end);
            GetAppointmentDetails();
            Initialize();
        }

        private void Initialize()
        {
            // AdjustForm runs only when the description combo already holds items; with an empty
            // list it is skipped.
            if (DescriptionCombo.ItemList.Count > 0)
            {
                AdjustForm();
            }

            // Only users allowed to edit system settings get the combo's button.
            DescriptionCombo.ShowButton = Security.CanEditSystemSettings;

            // Each of the ten text, date, value and flag fields takes its caption from a numbered
            // global setting. Setting names count 1 to 10 without padding, while control names use
            // two digits, so UserField01Text reads ScheduleUserField1.
            UserField01Text.Label = Setting.Global.GetFieldAsString("ScheduleUserField1");
            UserField02Text.Label = Setting.Global.GetFieldAsString("ScheduleUserField2");
            UserField03Text.Label = Setting.Global.GetFieldAsString("ScheduleUserField3");
            UserField04Text.Label = Setting.Global.GetFieldAsString("ScheduleUserField4");
            UserField05Text.Label = Setting.Global.GetFieldAsString("ScheduleUserField5");
            UserField06Text.Label = Setting.Global.GetFieldAsString("ScheduleUserField6");
            UserField07Text.Label = Setting.Global.GetFieldAsString("ScheduleUserField7");
            UserField08Text.Label = Setting.Global.GetFieldAsString("ScheduleUserField8");
            UserField09Text.Label = Setting.Global.GetFieldAsString("ScheduleUserField9");
            UserField10Text.Label = Setting.Global.GetFieldAsString("ScheduleUserField10");

            UserDate01Date.Label = Setting.Global.GetFieldAsString("ScheduleUserDate1");
            UserDate02Date.Label = Setting.Global.GetFieldAsString("ScheduleUserDate2");
            UserDate03Date.Label = Setting.Global.GetFieldAsString("ScheduleUserDate3");
            UserDate04Date.Label = Setting.Global.GetFieldAsString("ScheduleUserDate4");
            UserDate05Date.Label = Setting.Global.GetFieldAsString("ScheduleUserDate5");
            UserDate06Date.Label = Setting.Global.GetFieldAsString("ScheduleUserDate6");
            UserDate07Date.Label = Setting.Global.GetFieldAsString("ScheduleUserDate7");
            UserDate08Date.Label = Setting.Global.GetFieldAsString("ScheduleUserDate8");
            UserDate09Date.Label = Setting.Global.GetFieldAsString("ScheduleUserDate9");
            UserDate10Date.Label = Setting.Global.GetFieldAsString("ScheduleUserDate10");

            UserValue01Text.Label = Setting.Global.GetFieldAsString("ScheduleUserValue1");
            UserValue02Text.Label = Setting.Global.GetFieldAsString("ScheduleUserValue2");
            UserValue03Text.Label = Setting.Global.GetFieldAsString("ScheduleUserValue3");
            UserValue04Text.Label = Setting.Global.GetFieldAsString("ScheduleUserValue4");
            UserValue05Text.Label = Setting.Global.GetFieldAsString("ScheduleUserValue5");
            UserValue06Text.Label = Setting.Global.GetFieldAsString("ScheduleUserValue6");
            UserValue07Text.Label = Setting.Global.GetFieldAsString("ScheduleUserValue7");
            UserValue08Text.Label = Setting.Global.GetFieldAsString("ScheduleUserValue8");
            UserValue09Text.Label = Setting.Global.GetFieldAsString("ScheduleUserValue9");
            UserValue10Text.Label = Setting.Global.GetFieldAsString("ScheduleUserValue10");

            CUserFlag01CheckBox.Text = Setting.Global.GetFieldAsString("ScheduleUserFlag1");
            CUserFlag02CheckBox.Text = Setting.Global.GetFieldAsString("ScheduleUserFlag2");
            CUserFlag03CheckBox.Text = Setting.Global.GetFieldAsString("ScheduleUserFlag3");
            CUserFlag04CheckBox.Text = Setting.Global.GetFieldAsString("ScheduleUserFlag4");
            CUserFlag05CheckBox.Text = Setting.Global.GetFieldAsString("ScheduleUserFlag5");
            CUserFlag06CheckBox.Text = Setting.Global.GetFieldAsString("ScheduleUserFlag6");
            CUserFlag07CheckBox.Text = Setting.Global.GetFieldAsString("ScheduleUserFlag7");
            CUserFlag08CheckBox.Text = Setting.Global.GetFieldAsString("ScheduleUserFlag8");
            CUserFlag09CheckBox.Text = Setting.Global.GetFieldAsString("ScheduleUserFlag9");
            CUserFlag10CheckBox.Text = Setting.Global.GetFieldAsString("ScheduleUserFlag10");

            // A control stays visible only when its label, or a check box's text, is non-blank.
            // For example, an empty ScheduleUserField3 hides UserField03Text. Controls of any
            // other type keep their designer visibility.
            foreach (Control control in customFieldsFlowPanel.Controls)
            {
                if (control is StandardControls.BaseControl)
                {
                    control.Visible = !string.IsNullOrWhiteSpace(((StandardControls.BaseControl)control).Label);
                }

                if (control is CheckBox)
                {
                    control.Visible = !String.IsNullOrWhiteSpace(control.Text);
                }
            }

            // The page is removed by position, as whatever sits second in the collection at this
            // point. Reordering the tabs changes which page a restricted user loses.
            if (_Restricted)
            {
                tabControl1.TabPages.Remove(tabControl1.TabPages[1]);
            }
        }

        private void RefreshComboBox()
        {
            try
            {
                // Clearing DataSource first detaches the combo from its previous binding before
                // the new dataset is assigned.
                DescriptionCombo.DataSource = null;

                // The agency test is passed as a bool. For example, the default -1 gives false,
                // and an agency ID of 7 gives true.
                using (ScheduleItemList List = new ScheduleItemList(_AgencyID > 0))
                {
                    DescriptionCombo.DataSource = List.DataSet;
                    DescriptionCombo.DisplayMember = List.GetDataBindingName("Name");
                    DescriptionCombo.ValueMember = List.GetDataBindingName("ID");

                    TypeList = new List<ScheduleItem>();
                    TypeList.AddRange(List.TypedItems);
                }

                listOfLeave = new CodeList(Code.CodeTypes.Leave);

                // The contract list is read for _ContractorID with both flags true. The combo
                // shows each row's Role column and uses its ID column as the value.
                listOfContracts = new ContractList(_ContractorID, true, true);
                ContractCombo.DataSource = listOfContracts.DataSet;
                ContractCombo.DisplayMember = listOfContracts.GetDataBindingName("Role");
                ContractCombo.ValueMember = listOfContracts.GetDataBindingName("ID");
                // The no-contracts label is shown only when the contract list has zero rows.
                NoContractsLabel.Visible = listOfContracts.Count == 0;
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so the form still opens. Fields assigned
                // after the failing step keep their earlier values, which may be null for
                // TypeList, listOfLeave or listOfContracts.
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// The returned ID replaces _ID. The DateTime parameters share their names with the
        /// StartDate and EndDate controls, so inside this method those names mean the dates, not
        /// the controls.
        /// </summary>
        private void CreateAppointment(DateTime StartDate, DateTime EndDate)
        {
            _ID = Schedule.CreateNew(StartDate, EndDate, _ContractorID);
        }
    }
}
