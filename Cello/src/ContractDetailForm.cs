/*
 * Declares the controls and plain state of a contract detail form, and releases them when the form
 * is disposed. The fields fall into groups: dialog and action buttons, a tab control with its
 * pages, and contract values edited through typed controls. Further groups hold read-only label
 * panels for personal, bank, emergency contact, employer, salary and vessel details, a header
 * strip, leave figures and grids, and four sets of user-defined text, flag, date and value
 * controls. Beside the controls sit the contract object, a decimal and an integer identifier.
 * Dispose releases the component container, then the contract, then clears data bindings, then
 * calls the base class.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DocuSign.eSign.Api;
using DocuSign.eSign.Client;
using DocuSign.eSign.Model;
using Cello.Reports;
using Cello.StandardControls;
using Janus.Data;

namespace Cello
{
	public partial class ContractDetailForm : StandardControls.FormControl
	{
		/// <summary>
		/// Container for non-visual components. Dispose checks it for null before using it, so the
		/// form still disposes cleanly if nothing was ever registered in it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Every button field in this form is declared as ButtonControl rather than
		/// System.Windows.Forms.Button. Code that walks the form's controls looking for Button will
		/// not find any of them.
		/// </summary>
		private ButtonControl OKButton;
		/// <summary>
		/// Nine TabPage fields are declared: details, leave, word, vessel, custom, contract, and
		/// Custom1 to Custom3. Each one is a separate field, so removing a page means removing its
		/// field and every control declared for it.
		/// </summary>
		private System.Windows.Forms.TabControl contractTabControl;
		private System.Windows.Forms.TabPage detailsTabPage;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.ToolTip toolTip;
		private Label firstPayDate2Label;
		private Label adminFeePercentLabel;
		/// <summary>
		/// The admin fee flag is a plain WinForms CheckBox, while the fee figures use
		/// NumberControl. The two kinds of control are read and set through different properties.
		/// </summary>
		private CheckBox adminFeeFixedValueCheckBox;
		private Label NIAdminCurrencyLabel;
		private ButtonControl applyButton;
		private GroupBox payRatesGroupBox;
		private ButtonControl removeContactButton;
		private ButtonControl addContactButton;
		/// <summary>
		/// The pay rate list is a dedicated ContractPayRateListControl, not a generic grid. Its
		/// contents are what the template-loading rule in MESSAGE_ALREADYITEMS refers to.
		/// </summary>
		private ContractPayRateListControl contractPayRateListUserControl;
		private ButtonControl CopyButton;
		private TabPage leaveTabPage;
		private GroupBox holidayGroupBox;
		private ButtonControl LoadTemplateButton;
		private ButtonControl AddHolidayButton;
		private ButtonControl EditHolidayButton;
		private ButtonControl exportToExcelButton;
		private ButtonControl cancelButton;
		private TabPage wordTabPage;
		/// <summary>
		/// wordReportListBox and reportListBox are two distinct ListBox fields. A change meant for
		/// one list must name the right field.
		/// </summary>
		private ListBox wordReportListBox;
		private ButtonControl CreateTemplateButton;
		private ButtonControl PrintWordButton;
		private ButtonControl EditTemplateButton;
		private ButtonControl DuplicateTemplateButton;
		private ButtonControl ViewActiveButton;
		/// <summary>
		/// Three separate remove buttons exist: RemoveButton, removButton and removeContactButton.
		/// C# names are case-sensitive and these are spelled differently, so check which field a
		/// handler or layout change refers to.
		/// </summary>
		private ButtonControl RemoveButton;
		private Label FlightLabel;
		private Label LeaveLabel;
		private CheckBox IsStudentCheckBox;
		/// <summary>
		/// Shown when a template load is attempted while the contract already has pay rates;
		/// loading is only allowed into an empty pay rate list.
		/// </summary>
		private const string MESSAGE_ALREADYITEMS = "A template can only be loaded when there are no existing Pay Rates";
		private ButtonControl uploadDocumentButton;
		private GroupBox DigitalSignaturesGroupBox;
		private ButtonControl removButton;
		private ButtonControl editButton;
		private Label ShoreLeaveLabel;
		private CheckBox ShoreLeaveCheckBox;
		/// <summary>
		/// The contract being viewed or edited; this form owns it and disposes it with the form.
		/// </summary>
		private Contract contract;
		/// <summary>
		/// Core contract values use typed controls. TextControl holds free text, ComboControl holds
		/// choices, DateControl holds dates and NumberControl holds amounts. ActiveContractText is
		/// also a TextControl.
		/// </summary>
		private TextControl ReferenceText;
		private ComboControl StructureSelect;
		private ComboControl PayFrequencySelect;
		private TextControl RoleText;
		private ComboControl ContractTypeSelect;
		private ComboControl PayrollSelect;
		/// <summary>
		/// The header strip declares its own start and end date controls. Those are different
		/// objects from StartDate and EndDate, so a value set on one pair reaches the other only if
		/// code copies or binds it.
		/// </summary>
		private DateControl YearStartDate;
		private DateControl StartDate;
		private DateControl EndDate;
		private NumberControl AdminFeeNumber;
		private NumberControl NIAdminNumber;
		private TextControl ActiveContractText;
		/// <summary>
		/// Kept as a decimal apart from the number control that shows it.
		/// </summary>
		private decimal NIAdmin;
		/// <summary>
		/// Flight days and shore leave each have a NumberControl here, with plain Label captions
		/// declared earlier. Shore leave also has its own CheckBox.
		/// </summary>
		private NumberControl HolidayFlightDaysNumber;
		private NumberControl ShoreLeaveNumber;
		private TabPage vesselTabPage;
		private TabPage customTabPage;
		private TabPage contractTabPage;
		private Panel contractOuterPanel;
		private FlowLayoutPanel ContractFlowLayoutPanel;
		/// <summary>
		/// Personal details are shown through LabelControl fields, a different type from the
		/// TextControl inputs above. Unlike the sections that follow, PersonalPanel has no heading
		/// Label field of its own.
		/// </summary>
		private FlowLayoutPanel PersonalPanel;
		private LabelControl RankNameLabel;
		private LabelControl PassportNoLabel;
		private LabelControl DateOfBirthLabel;
		private LabelControl BirthPlaceLabel;
		private LabelControl MobileLabel;
		private LabelControl EmailLabel;
		private LabelControl PermanentAddressLabel;
		/// <summary>
		/// Each later section pairs one plain Label heading with LabelControl fields for its
		/// values, inside its own FlowLayoutPanel. The bank, emergency contact, employer and salary
		/// sections all follow this pattern.
		/// </summary>
		private FlowLayoutPanel BankDetailsFlowPanel;
		private Label BankDetailsLabel;
		private LabelControl BankDetailsBankNameLabel;
		private LabelControl BankDetailsAccountNameLabel;
		private LabelControl BankDetailsAccountNumberLabel;
		private LabelControl BankDetailsSwiftLabel;
		private LabelControl BankDetailsIBANLabel;
		private LabelControl BankDetailsBankAddressLabel;
		private FlowLayoutPanel EmergencyContactPanel;
		private Label EmergencyContactLabel;
		private LabelControl EmergencyContactNameLabel;
		private LabelControl EmergencyContactTelLabel;
		private LabelControl EmergencyContactMobileLabel;
		private LabelControl EmergencyContactEmailLabel;
		private LabelControl EmergencyContactAddressLabel;
		private FlowLayoutPanel EmployerPanel;
		private Label EmployerLabel;
		private LabelControl EmployerNameLabel;
		private LabelControl EmployerAddressLabel;
		private FlowLayoutPanel SalaryPanel;
		private Label SalaryLabel;
		private LabelControl AnnualSalaryLabel;
		private LabelControl PeriodSalaryLabel;
		private LabelControl CurrencyLabel;
		private Panel panel1;
		private ButtonControl contractQualificationButton;
		private ButtonControl addEditDocButton;
		private ButtonControl viewDocButton;
		/// <summary>
		/// documentTextBox is a plain WinForms TextBox, not the TextControl type used elsewhere for
		/// text, so it is read and set through TextBox members.
		/// </summary>
		private TextBox documentTextBox;
		private ListBox reportListBox;
		private ButtonControl printReportButton;
		private Panel customOuterPanel;
		private FlowLayoutPanel CustomFlowPanel;
		private FlowLayoutPanel CustomFlowPanel1;
		/// <summary>
		/// The first custom set numbers its text fields from 4 to 10 only, beside RepatriationText,
		/// NotesText and CommentsText. Its flags, dates and values each run from 1 to 10. The flag
		/// fields start with a lower-case prefix, unlike the other three.
		/// </summary>
		private TextControl RepatriationText;
		private TextControl NotesText;
		private TextControl CommentsText;
		private TextControl UserField4Text;
		private TextControl UserField5Text;
		private TextControl UserField6Text;
		private TextControl UserField7Text;
		private TextControl UserField8Text;
		private TextControl UserField9Text;
		private TextControl UserField10Text;
		private FlowLayoutPanel CustomFlowPanel2;
		private Panel vesselOuterPanel;
		private FlowLayoutPanel VesselFlowPanel;
		private FlowLayoutPanel VesselOwnerPanel;
		private Label VesselOwnerLabel;
		/// <summary>
		/// Vessel owner and flag state representative details follow the same
		/// heading-plus-LabelControl pattern as the personal sections.
		/// </summary>
		private LabelControl VesselOwnerNameLabel;
		private LabelControl VesselOwnerAddressLabel;
		private FlowLayoutPanel FlagStateRepPanel;
		private Label FlagStateRepresentativeLabel;
		private LabelControl FlagStateRepNameLabel;
		private LabelControl FlagStateRepContactLabel;
		private LabelControl FlagStateRepEmailLabel;
		private LabelControl FlagStateRepTelLabel;
		private LabelControl FlagStateRepAddressLabel;
		private FlowLayoutPanel PeriodEmploymentPanel;
		private Label PeriodOfEmploymentLabel;
		/// <summary>
		/// Unlike the vessel owner and flag state fields, the period-of-employment values are
		/// TextControl fields, the same type as the editable contract values.
		/// </summary>
		private TextControl PortOfEmbarkationText;
		private TextControl PortOfDisembarkationText;
		private TextControl DisembarkationInstructionsText;
		private TextControl PaidAnnualLeaveEntitlementText;
		private TextControl InsuranceAndMedicalCoverText;
		private TextControl NoticePeriodText;
		private FlowLayoutPanel CustomFlowPanel3;
		private CheckBox userFlag1CheckBox;
		private CheckBox userFlag2CheckBox;
		private CheckBox userFlag3CheckBox;
		private CheckBox userFlag4CheckBox;
		private CheckBox userFlag5CheckBox;
		private CheckBox userFlag6CheckBox;
		private CheckBox userFlag7CheckBox;
		private CheckBox userFlag8CheckBox;
		private CheckBox userFlag9CheckBox;
		private CheckBox userFlag10CheckBox;
		private DateControl UserDate1Date;
		private DateControl UserDate2Date;
		private DateControl UserDate3Date;
		private DateControl UserDate4Date;
		private DateControl UserDate5Date;
		private DateControl UserDate6Date;
		private DateControl UserDate7Date;
		private DateControl UserDate8Date;
		private DateControl UserDate9Date;
		private DateControl UserDate10Date;
		private NumberControl UserValue1Number;
		private NumberControl UserValue2Number;
		private NumberControl UserValue3Number;
		private NumberControl UserValue4Number;
		private NumberControl UserValue5Number;
		private NumberControl UserValue6Number;
		private NumberControl UserValue7Number;
		private NumberControl UserValue8Number;
		private NumberControl UserValue9Number;
		private NumberControl UserValue10Number;
		/// <summary>
		/// The header controls are split around the IDOfContract field. The date and currency
		/// controls are declared before it; the end client, agency and notes controls come after
		/// it.
		/// </summary>
		private Panel contractDetailHeader;
		private DateControl startDateHeaderControl;
		private DateControl endDateHeaderControl;
		private ComboControl currencyHeaderCustomComboBox;
		/// <summary>
		/// Held separately from the contract object so the identifier stays available as a plain
		/// value.
		/// </summary>
		private int IDOfContract;
		private TextControl endClientHeaderControl;
		private TextControl agencyHeaderControl;
		/// <summary>
		/// notesControl is a separate control from NotesText in the first custom set. The form has
		/// two notes inputs, and changes to notes handling must name the right one.
		/// </summary>
		private TextControl notesControl;
		/// <summary>
		/// Leave figures combine a NumberControl for accrual with LabelControl fields for accrued,
		/// taken and total. The flight schedule captions are plain Labels.
		/// </summary>
		private NumberControl HolidayAccrualNumber;
		private Label ScheduleFlightValueLabel;
		private Label ScheduleFlightLabel;
		private LabelControl accruedLabelControl;
		private LabelControl totalLabelControl;
		private LabelControl takenLabelControl;
		/// <summary>
		/// Leave items and qualifications each use their own list control type, not a shared grid
		/// class.
		/// </summary>
		private ContractLeaveItemListControl CalendarItemsGrid;
		private QualificationListGridControl QualificationListGrid;
		private TabPage Custom1TabPage;
		/// <summary>
		/// ContractWizardButton is declared among the Custom1 tab fields, apart from the other
		/// action buttons.
		/// </summary>
		private ButtonControl ContractWizardButton;
		private FlowLayoutPanel Custom1MainFlowPanel;
		private FlowLayoutPanel Custom1Section1FlowPanel;
		/// <summary>
		/// Each of Custom1, Custom2 and Custom3 has ten text fields, ten flags, ten dates and ten
		/// values, all numbered 1 to 10.
		/// </summary>
		private TextControl Custom1UserField1Text;
		private TextControl Custom1UserField2Text;
		private TextControl Custom1UserField3Text;
		private TextControl Custom1UserField4Text;
		private TextControl Custom1UserField5Text;
		private TextControl Custom1UserField6Text;
		private TextControl Custom1UserField7Text;
		private TextControl Custom1UserField8Text;
		private TextControl Custom1UserField9Text;
		private TextControl Custom1UserField10Text;
		private FlowLayoutPanel Custom1Section2FlowPanel;
		private CheckBox Custom1UserFlag1CheckBox;
		private CheckBox Custom1UserFlag2CheckBox;
		private CheckBox Custom1UserFlag3CheckBox;
		private CheckBox Custom1UserFlag4CheckBox;
		private CheckBox Custom1UserFlag5CheckBox;
		private CheckBox Custom1UserFlag6CheckBox;
		private CheckBox Custom1UserFlag7CheckBox;
		private CheckBox Custom1UserFlag8CheckBox;
		private CheckBox Custom1UserFlag9CheckBox;
		private CheckBox Custom1UserFlag10CheckBox;
		private FlowLayoutPanel Custom1Section3FlowPanel;
		/// <summary>
		/// Dates and values are not declared in numeric order. The sequence is dates 1, 2, 3, 6, 9,
		/// then values 2, 5, 8, then dates 4, 5, 7, 8, 10, then values 1, 3, 4, 6, 7, 9, 10. Find a
		/// field by its name, not by its position.
		/// </summary>
		private DateControl Custom1UserDate1Date;
		private DateControl Custom1UserDate2Date;
		private DateControl Custom1UserDate3Date;
		private DateControl Custom1UserDate6Date;
		private DateControl Custom1UserDate9Date;
		private NumberControl Custom1UserValue2Number;
		private NumberControl Custom1UserValue5Number;
		private NumberControl Custom1UserValue8Number;
		private DateControl Custom1UserDate4Date;
		private DateControl Custom1UserDate5Date;
		private DateControl Custom1UserDate7Date;
		private DateControl Custom1UserDate8Date;
		private DateControl Custom1UserDate10Date;
		private NumberControl Custom1UserValue1Number;
		private NumberControl Custom1UserValue3Number;
		private NumberControl Custom1UserValue4Number;
		private NumberControl Custom1UserValue6Number;
		private NumberControl Custom1UserValue7Number;
		private NumberControl Custom1UserValue9Number;
		private NumberControl Custom1UserValue10Number;
		/// <summary>
		/// Custom2 repeats Custom1 member for member under its own prefix, including the same
		/// interleaved order of date and value fields.
		/// </summary>
		private TabPage Custom2TabPage;
		private FlowLayoutPanel Custom2MainFlowPanel;
		private FlowLayoutPanel Custom2Section1FlowPanel;
		private TextControl Custom2UserField1Text;
		private TextControl Custom2UserField2Text;
		private TextControl Custom2UserField3Text;
		private TextControl Custom2UserField4Text;
		private TextControl Custom2UserField5Text;
		private TextControl Custom2UserField6Text;
		private TextControl Custom2UserField7Text;
		private TextControl Custom2UserField8Text;
		private TextControl Custom2UserField9Text;
		private TextControl Custom2UserField10Text;
		private FlowLayoutPanel Custom2Section2FlowPanel;
		private CheckBox Custom2UserFlag1CheckBox;
		private CheckBox Custom2UserFlag2CheckBox;
		private CheckBox Custom2UserFlag3CheckBox;
		private CheckBox Custom2UserFlag4CheckBox;
		private CheckBox Custom2UserFlag5CheckBox;
		private CheckBox Custom2UserFlag6CheckBox;
		private CheckBox Custom2UserFlag7CheckBox;
		private CheckBox Custom2UserFlag8CheckBox;
		private CheckBox Custom2UserFlag9CheckBox;
		private CheckBox Custom2UserFlag10CheckBox;
		private FlowLayoutPanel Custom2Section3FlowPanel;
		private DateControl Custom2UserDate1Date;
		private DateControl Custom2UserDate2Date;
		private DateControl Custom2UserDate3Date;
		private DateControl Custom2UserDate6Date;
		private DateControl Custom2UserDate9Date;
		private NumberControl Custom2UserValue2Number;
		private NumberControl Custom2UserValue5Number;
		private NumberControl Custom2UserValue8Number;
		private DateControl Custom2UserDate4Date;
		private DateControl Custom2UserDate5Date;
		private DateControl Custom2UserDate7Date;
		private DateControl Custom2UserDate8Date;
		private DateControl Custom2UserDate10Date;
		private NumberControl Custom2UserValue1Number;
		private NumberControl Custom2UserValue3Number;
		private NumberControl Custom2UserValue4Number;
		private NumberControl Custom2UserValue6Number;
		private NumberControl Custom2UserValue7Number;
		private NumberControl Custom2UserValue9Number;
		private NumberControl Custom2UserValue10Number;
		/// <summary>
		/// Custom3 repeats the same layout again under its own prefix. A change to the structure of
		/// one custom set leaves the other two unchanged unless they are edited to match.
		/// </summary>
		private TabPage Custom3TabPage;
		private FlowLayoutPanel Custom3MainFlowPanel;
		private FlowLayoutPanel Custom3Section1FlowPanel;
		private TextControl Custom3UserField1Text;
		private TextControl Custom3UserField2Text;
		private TextControl Custom3UserField3Text;
		private TextControl Custom3UserField4Text;
		private TextControl Custom3UserField5Text;
		private TextControl Custom3UserField6Text;
		private TextControl Custom3UserField7Text;
		private TextControl Custom3UserField8Text;
		private TextControl Custom3UserField9Text;
		private TextControl Custom3UserField10Text;
		private FlowLayoutPanel Custom3Section2FlowPanel;
		private CheckBox Custom3UserFlag1CheckBox;
		private CheckBox Custom3UserFlag2CheckBox;
		private CheckBox Custom3UserFlag3CheckBox;
		private CheckBox Custom3UserFlag4CheckBox;
		private CheckBox Custom3UserFlag5CheckBox;
		private CheckBox Custom3UserFlag6CheckBox;
		private CheckBox Custom3UserFlag7CheckBox;
		private CheckBox Custom3UserFlag8CheckBox;
		private CheckBox Custom3UserFlag9CheckBox;
		private CheckBox Custom3UserFlag10CheckBox;
		private FlowLayoutPanel Custom3Section3FlowPanel;
		private DateControl Custom3UserDate1Date;
		private DateControl Custom3UserDate2Date;
		private DateControl Custom3UserDate3Date;
		private DateControl Custom3UserDate6Date;
		private DateControl Custom3UserDate9Date;
		private NumberControl Custom3UserValue2Number;
		private NumberControl Custom3UserValue5Number;
		private NumberControl Custom3UserValue8Number;
		private DateControl Custom3UserDate4Date;
		private DateControl Custom3UserDate5Date;
		private DateControl Custom3UserDate7Date;
		private DateControl Custom3UserDate8Date;
		private DateControl Custom3UserDate10Date;
		private NumberControl Custom3UserValue1Number;
		private NumberControl Custom3UserValue3Number;
		private NumberControl Custom3UserValue4Number;
		private NumberControl Custom3UserValue6Number;
		private NumberControl Custom3UserValue7Number;
		private NumberControl Custom3UserValue9Number;
		private NumberControl Custom3UserValue10Number;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            // Managed objects are released only when called from Dispose, not from a finalizer,
            // because they may already have been finalized on that path.
            if (disposing)
            {
                // The designer container is null when no components were added to it, so it is
                // checked before being disposed.
                if (components != null)
                {
                    // Disposing the container disposes every component registered with it. This
                    // runs before the contract is disposed.
                    components.Dispose();
                }

                // The form disposes its contract, so the contract must not be used by a caller
                // once this form is disposed. A null contract is skipped, so disposing a form that
                // never had one assigned does not throw.
                if (contract != null)
                {
                    contract.Dispose();
                }

                // Unbinding runs only on the disposing path, after the contract has been disposed;
                // the bindings that may still point at it are released before the base class tears
                // the controls down.
                UI.ClearDataBindings(this);
            }
            // The base class is always called last and on both paths, so its own cleanup still
            // runs when disposing is false.
            base.Dispose(disposing);
		}
	}
}
