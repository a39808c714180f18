/*
 * Runs the main window: a top menu, a column of section icons, a status bar and one panel where
 * every list view is stacked. The constructor builds the controls, renames captions from global
 * settings and calls Initialize, which restores saved bounds, hides what the user may not see,
 * wires the start page's events, picks a first view and adds hotfix menu entries. Menu commands,
 * icons and start-page events all end in ShowView, which checks a permission, initialises a list
 * on first use and brings it forward. Closing may ask about pending CIS messages, then saves
 * bounds; disposal detaches events and logs out.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.StatusBar;

using Cello.StandardControls;
using DevExpress.XtraBars;

namespace Cello
{
    /// <summary>
    /// The same view control instances are kept for the form's whole lifetime. Switching sections
    /// changes which one is in front; no view is created or destroyed.
    /// </summary>
    public class MainForm : FormControl
    {
        /// <summary>
        /// Holds the command manager and the image list, both created with this container in
        /// InitializeComponent, so disposing it in Dispose releases them together.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Every command that carries a caption or a Click handler is registered here. Menu entries
        /// such as toolbarExit1 get only a Key and a Name, and the caption and handler are set on
        /// the registered command with the same Key.
        /// </summary>
        private UICommandManager commandManager;
        /// <summary>
        /// Three panels in the order they are added: index 0 shows the busy or ready state, index 1
        /// the user and database, and index 2 the version.
        /// </summary>
        private UIStatusBar statusBar;
        /// <summary>
        /// Hosts both command bars, the admin banner and the ribbon. It is docked to the top at 52
        /// pixels high.
        /// </summary>
        private UIRebar TopRebar;
        /// <summary>
        /// Docked left at 130 pixels wide. The splitter after it lets the user resize it against
        /// viewsPanel.
        /// </summary>
        private Panel navigationPanel;
        private Splitter splitter;
        /// <summary>
        /// Fill-docked container for every view. Each view inside it is also set to Fill in
        /// Initialize, so the front one covers the rest.
        /// </summary>
        private Panel viewsPanel;
        /// <summary>
        /// Holds the section icons, the website link and the side picture, which are placed at
        /// fixed vertical positions.
        /// </summary>
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
        /// <summary>
        /// The bottom, left and right rebars are created with zero size and get no command bars in
        /// InitializeComponent. They are linked to the command manager.
        /// </summary>
        private UIRebar BottomRebar;
        private UIRebar LeftRebar;
        private UIRebar RightRebar;
        /// <summary>
        /// Field names that end in a digit are menu entries. Their Key refers to the registered
        /// command of the same name without the digit.
        /// </summary>
        private UICommand toolbarFile1;
        private UICommand toolbarHelp1;
        private UICommand toolbarFile;
        private UICommand toolbarExit1;
        private UICommand toolbarExit;
        private UICommand toolbarHelp;
        private UICommand toolbarAbout1;
        private UICommand toolbarAbout;
        /// <summary>
        /// Initialised only in Initialize, and only when the user may view contractors. ShowView
        /// refreshes it but never initialises it.
        /// </summary>
        private ContractorListControl contractorListControl;
        private UICommand toolbarTools;
        private UICommand toolbarFile2;
        private UICommand toolbarTools1;
        private UICommand toolbarHelp2;
        private UICommand toolbarSettings;
        private UICommand toolbarSettings1;
        private UICommand Log1;
        private UICommand toolbarOpenLog;
        private UICommand toolbarCommunityLink;
        private UICommand toolbarOpenVersionLog1;
        private UICommand toolbarOpenVersionLog;
        private UICommand toolbarEdit1;
        private UICommand toolbarEdit;
        /// <summary>
        /// The visible menu bar, holding File, Edit, Tools, View and Help in that order. Its
        /// CommandClick handler has an empty body.
        /// </summary>
        private UICommandBar uiCommandBar1;
        private UICommand toolbarFile3;
        private UICommand toolbarEdit2;
        private UICommand toolbarTools2;
        private UICommand toolbarHelp3;
        /// <summary>
        /// The agency, timesheet, invoice and payment list controls are checked with IsInitialized
        /// in ShowView, which calls Initialize the first time each is shown.
        /// </summary>
        private AgencyListControl agencyListControl;
        private TimesheetListControl timesheetListControl;
        private UICommand toolbarCodes1;
        private UICommand toolbarCodes;
        private UICommand toolbarImportContractorsFromAccounts1;
        private UICommand Separator1;
        private UICommand toolbarImportContractorsFromAccounts;
        private AgencyInvoiceListControl agencyInvoiceListControl;
        private AgencyPaymentListControl agencyPaymentListControl;
        private UICommand Separator2;
        private UICommand toolbarLocks;
        /// <summary>
        /// The registered "Hotfixs" command that opens HotFixSaveList(0). It is not placed in any
        /// menu in InitializeComponent; the Tools entry comes from slot 0 of toolbarHotfixs.
        /// </summary>
        private UICommand toolbarHotfix;
        /// <summary>
        /// Twenty pre-built commands for the hotfix menu entries. Slot 0 has no key, and the others
        /// start with the key "toolbarHotfix" until Initialize overwrites them. Initialize uses
        /// only slots 0 to 5: when Count is below 6 it fills slots 1 to Count, at most 5, and
        /// otherwise it fills slot 0 alone.
        /// </summary>
        private UICommand[] toolbarHotfixs = new UICommand[] {
                                                                                                                              new UICommand(),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix"),
                                                                                                                              new UICommand("toolbarHotfix")
                                                                                                                           };
        /// <summary>
        /// A second bar with the key "menuBar". It holds no commands and is not visible.
        /// </summary>
        private UICommandBar uiCommandBar2;
        /// <summary>
        /// Registered with the designer caption "menubarAgencies". Its copy Agencies1 gets its
        /// caption from AgencyNamePlural in the constructor.
        /// </summary>
        private UICommand Agencies;
        private UICommand Agencies1;
        private UICommand menubarContractors;
        private UICommand menubarContractors1;
        private UICommand menubarTimesheets1;
        private UICommand menubarTimesheets;
        private UICommand menubarAgencyinvoices;
        private UICommand menubarAgencyinvoices1;
        private UICommand menubarAgencyPayments;
        private UICommand menubarAgencyPayments1;
        private UICommand menubarPayrollPayRates1;
        private UICommand menubarPayrollPayRates;
        /// <summary>
        /// Placed directly in the Edit menu. The registered command and the menu entry are the same
        /// instance here, not a keyed copy.
        /// </summary>
        private UICommand menubarUserDefaults;
        private ContractorPaymentListControl contractorPaymentListControl;
        /// <summary>
        /// The start page. It raises the find, add and show events that Initialize routes to this
        /// form's handlers.
        /// </summary>
        private SummaryControl summaryControl;
        private UICommand menubarShowAgencies;
        private UICommand menubarShowAgencyInvoices;
        private UICommand menubarShowAgencyPayments;
        private UICommand menubarShowContractors;
        private UICommand menubarShowContractorPayments;
        private UICommand menubarShowSummary;
        private UICommand menubarShowTimesheets;
        private UICommand toolbarView1;
        private UICommand toolbarView;
        private UICommand menubarShowAgencies1;
        private UICommand menubarShowAgencyInvoices1;
        private UICommand menubarShowAgencyPayments1;
        private UICommand menubarShowContractors1;
        private UICommand menubarShowContractorPayments1;
        private UICommand menubarShowSummary1;
        private UICommand menubarShowTimesheets1;

        /// <summary>
        /// Created with the form, so it is not null unless the settings form replaces it.
        /// MainForm_FormClosing reads it to decide whether to ask before closing.
        /// </summary>
        public CISMessageList CISMessages = new CISMessageList();

        /// <summary>
        /// Busy puts index 0 of this list on the status bar. The designer gives index 0 and index 1
        /// their key names.
        /// </summary>
        private ImageList imageList;
        private UICommand toolbarGlobalPayRates;
        private UICommand Separator6;
        /// <summary>
        /// Registered with a key but with no caption or Click handler.
        /// </summary>
        private UICommand toolbarCharter;
        private CharterListControl charterListControl;
        private UICommand toolbarSettings2;
        private UICommand Separator3;
        private UICommand toolbarLocks1;
        /// <summary>
        /// View-menu entry with the key "Charter". Unlike the other keyed copies it has its own
        /// Click handler, toolbarCharters_Click.
        /// </summary>
        private UICommand Charters;
        /// <summary>
        /// The registered "Charter" command captioned "Charters". Initialize disables it together
        /// with the flights commands.
        /// </summary>
        private UICommand Charter;
        private UICommand toolbarImportFromExcelUtility1;
        private UICommand Separator7;
        /// <summary>
        /// Clicking it starts the website through the shell in linkLabel1_LinkClicked.
        /// </summary>
        private LinkLabel websiteLabel;
        private PictureBox backgroundPictureBox;
        private SectionIconControl agencySectionIcon;
        private SectionIconControl agencyPaymentsSectionIcon;
        private SectionIconControl contractorsSectionIcon;
        private SectionIconControl agencyInvoicesSectionIcon;
        private SectionIconControl contractorPaymentSectionIcon;
        /// <summary>
        /// Hidden in the designer. In this file its visibility changes only after the settings
        /// dialog closes.
        /// </summary>
        private Label AdminModeLabel;
        private SectionIconControl charterSectionIcon;
        /// <summary>
        /// Shown in place of the contractor list for restricted users. Initialize initialises it
        /// whatever the user's permissions.
        /// </summary>
        private ContractorRestrictedListControl contractorRestrictedListControl;
        /// <summary>
        /// Shown for ViewTypes.Summary. The field carries the same name as its type, so
        /// FlightSummaryControl refers to this instance inside the class.
        /// </summary>
        private FlightSummaryControl FlightSummaryControl;
        private SectionIconControl flightsSelectionIcon;
        private SectionIconControl timesheetsSectionIcon;
        /// <summary>
        /// Its items are only the built-in expand/collapse and search items, and its single page
        /// holds one empty group.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        /// <summary>
        /// Passed to UI.ShowQueryDialog on closing. Only a No answer cancels the close; any other
        /// result lets it go ahead.
        /// </summary>
        public const string CIS_MESSAGE_WARNING = "There are still some CIS Messages waiting for a response from HMRC if you quit now these will be cancelled. Are you sure you want to cancel them?";
        /// <summary>
        /// Set inside the hotfix loop in Initialize. After the loop it holds the name of the last
        /// row read.
        /// </summary>
        public string hotfixname;

        /// <summary>
        /// The order is components first, then the summary events and the busy event, then the
        /// logout, then the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // While any contractor still has an active CIS message, the user is asked in
                // MainForm_FormClosing, where answering No can still cancel the close.
                if (components != null) components.Dispose();
                // These unsubscriptions mirror the subscriptions made in Initialize.
                // OnShowContractorPaymentListEvent and ViewChanged are subscribed there but are
                // not detached here.
                UI.OnBusytEvent -= new UI.OnBusyDelegate(Busy);
                // Removing a new delegate with the same target and method detaches the earlier
                // subscription, because delegate equality compares both. If Initialize skipped the
                // wiring because of permissions, these removals do nothing.
                summaryControl.OnFindEvent -= new SummaryControl.OnFindDelegate(FindContractor);
                summaryControl.OnAddAgencyEvent -= new SummaryControl.OnAddAgencyDelegate(AddAgency);
                summaryControl.OnAddContractorEvent -= new SummaryControl.OnAddContractorDelegate(AddContractor);
                summaryControl.OnAddTimesheetEvent -= new SummaryControl.OnAddTimesheetDelegate(AddTimesheet);
                summaryControl.OnShowTimesheetListEvent -= new SummaryControl.OnShowTimesheetListDelegate(ShowTimesheetList);
                summaryControl.OnShowAgencyInvoiceListEvent -= new SummaryControl.OnShowAgencyInvoiceListDelegate(ShowAgencyInvoiceList);
                summaryControl.OnAddAgencyPaymentEvent -= new SummaryControl.OnAddAgencyPaymentDelegate(AddAgencyPayment);
                // The logout runs only on the disposing path.
                Security.User.LogOutUser();
            }
            // Runs on both paths, disposing and finalizing, after the form's own cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. BeginInit and SuspendLayout calls at the start are matched by
        /// EndInit and ResumeLayout at the end, so the property values are applied as one batch.
        /// viewsPanel is added to the form first and TopRebar last, so the docked bars claim their
        /// edges and the Fill panel takes what remains. Menu entries get only a Key here, and
        /// Initialize later adds more entries to toolbarTools and commandManager.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            Janus.Windows.UI.StatusBar.UIStatusBarPanel leftStatusPanel = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel centerStatusPanel = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel rightStatusPanel = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            this.commandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiCommandBar2 = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.uiCommandBar1 = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.toolbarFile3 = new Janus.Windows.UI.CommandBars.UICommand("toolbarFile");
            this.toolbarEdit2 = new Janus.Windows.UI.CommandBars.UICommand("toolbarEdit");
            this.toolbarTools2 = new Janus.Windows.UI.CommandBars.UICommand("toolbarTools");
            this.toolbarView1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarView");
            this.toolbarHelp3 = new Janus.Windows.UI.CommandBars.UICommand("toolbarHelp");
            this.toolbarFile = new Janus.Windows.UI.CommandBars.UICommand("toolbarFile");
            this.toolbarImportContractorsFromAccounts1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarImportContractorsFromAccounts");
            this.Separator7 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.toolbarExit1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarExit");
            this.toolbarExit = new Janus.Windows.UI.CommandBars.UICommand("toolbarExit");
            this.toolbarHelp = new Janus.Windows.UI.CommandBars.UICommand("toolbarHelp");
            this.Log1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarOpenLog");
            this.toolbarOpenVersionLog1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarOpenVersionLog");
            this.toolbarAbout1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarAbout");
            this.toolbarCommunityLink = new Janus.Windows.UI.CommandBars.UICommand("toolbarCommunityLink");
            this.toolbarAbout = new Janus.Windows.UI.CommandBars.UICommand("toolbarAbout");
            this.toolbarTools = new Janus.Windows.UI.CommandBars.UICommand("toolbarTools");
            this.toolbarSettings2 = new Janus.Windows.UI.CommandBars.UICommand("toolbarSettings");
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.toolbarLocks1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarLocks");
            this.toolbarSettings = new Janus.Windows.UI.CommandBars.UICommand("toolbarSettings");
            this.toolbarOpenLog = new Janus.Windows.UI.CommandBars.UICommand("toolbarOpenLog");
            this.toolbarOpenVersionLog = new Janus.Windows.UI.CommandBars.UICommand("toolbarOpenVersionLog");
            this.toolbarEdit = new Janus.Windows.UI.CommandBars.UICommand("toolbarEdit");
            this.toolbarCodes1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarCodes");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.menubarPayrollPayRates1 = new Janus.Windows.UI.CommandBars.UICommand("menubarPayrollPayRates");
            this.menubarUserDefaults = new Janus.Windows.UI.CommandBars.UICommand("menubarUserDefaults");
            this.Separator6 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.toolbarCodes = new Janus.Windows.UI.CommandBars.UICommand("toolbarCodes");
            this.toolbarImportContractorsFromAccounts = new Janus.Windows.UI.CommandBars.UICommand("toolbarImportContractorsFromAccounts");
            this.toolbarLocks = new Janus.Windows.UI.CommandBars.UICommand("toolbarLocks");
            this.toolbarHotfix = new Janus.Windows.UI.CommandBars.UICommand("toolbarHotfix");
            this.Agencies = new Janus.Windows.UI.CommandBars.UICommand("Agencies");
            this.menubarContractors = new Janus.Windows.UI.CommandBars.UICommand("menubarContractors");
            this.menubarTimesheets = new Janus.Windows.UI.CommandBars.UICommand("menubarTimesheets");
            this.menubarAgencyinvoices = new Janus.Windows.UI.CommandBars.UICommand("menubarAgencyinvoices");
            this.menubarAgencyPayments = new Janus.Windows.UI.CommandBars.UICommand("menubarAgencyPayments");
            this.menubarPayrollPayRates = new Janus.Windows.UI.CommandBars.UICommand("menubarPayrollPayRates");
            this.menubarShowAgencies = new Janus.Windows.UI.CommandBars.UICommand("menubarShowAgencies");
            this.menubarShowAgencyInvoices = new Janus.Windows.UI.CommandBars.UICommand("menubarShowAgencyInvoices");
            this.menubarShowAgencyPayments = new Janus.Windows.UI.CommandBars.UICommand("menubarShowAgencyPayments");
            this.menubarShowContractors = new Janus.Windows.UI.CommandBars.UICommand("menubarShowContractors");
            this.menubarShowContractorPayments = new Janus.Windows.UI.CommandBars.UICommand("menubarShowContractorPayments");
            this.menubarShowSummary = new Janus.Windows.UI.CommandBars.UICommand("menubarShowSummary");
            this.menubarShowTimesheets = new Janus.Windows.UI.CommandBars.UICommand("menubarShowTimesheets");
            this.toolbarView = new Janus.Windows.UI.CommandBars.UICommand("toolbarView");
            this.menubarShowAgencies1 = new Janus.Windows.UI.CommandBars.UICommand("menubarShowAgencies");
            this.menubarShowAgencyInvoices1 = new Janus.Windows.UI.CommandBars.UICommand("menubarShowAgencyInvoices");
            this.menubarShowAgencyPayments1 = new Janus.Windows.UI.CommandBars.UICommand("menubarShowAgencyPayments");
            this.menubarShowContractors1 = new Janus.Windows.UI.CommandBars.UICommand("menubarShowContractors");
            this.menubarShowContractorPayments1 = new Janus.Windows.UI.CommandBars.UICommand("menubarShowContractorPayments");
            this.menubarShowSummary1 = new Janus.Windows.UI.CommandBars.UICommand("menubarShowSummary");
            this.menubarShowTimesheets1 = new Janus.Windows.UI.CommandBars.UICommand("menubarShowTimesheets");
            this.Charters = new Janus.Windows.UI.CommandBars.UICommand("Charter");
            this.toolbarGlobalPayRates = new Janus.Windows.UI.CommandBars.UICommand("toolbarGlobalPayRates");
            this.toolbarCharter = new Janus.Windows.UI.CommandBars.UICommand("toolbarCharter");
            this.Charter = new Janus.Windows.UI.CommandBars.UICommand("Charter");
            this.LeftRebar = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar = new Janus.Windows.UI.CommandBars.UIRebar();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.AdminModeLabel = new System.Windows.Forms.Label();
            this.statusBar = new Janus.Windows.UI.StatusBar.UIStatusBar();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.navigationPanel = new System.Windows.Forms.Panel();
            this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.flightsSelectionIcon = new Cello.SectionIconControl();
            this.charterSectionIcon = new Cello.SectionIconControl();
            this.websiteLabel = new System.Windows.Forms.LinkLabel();
            this.contractorsSectionIcon = new Cello.SectionIconControl();
            this.contractorPaymentSectionIcon = new Cello.SectionIconControl();
            this.agencyPaymentsSectionIcon = new Cello.SectionIconControl();
            this.timesheetsSectionIcon = new Cello.SectionIconControl();
            this.agencySectionIcon = new Cello.SectionIconControl();
            this.agencyInvoicesSectionIcon = new Cello.SectionIconControl();
            this.backgroundPictureBox = new System.Windows.Forms.PictureBox();
            this.splitter = new System.Windows.Forms.Splitter();
            this.viewsPanel = new System.Windows.Forms.Panel();
            this.contractorRestrictedListControl = new Cello.ContractorRestrictedListControl();
            this.charterListControl = new Cello.CharterListControl();
            this.contractorPaymentListControl = new Cello.ContractorPaymentListControl();
            this.agencyPaymentListControl = new Cello.AgencyPaymentListControl();
            this.agencyInvoiceListControl = new Cello.AgencyInvoiceListControl();
            this.timesheetListControl = new Cello.TimesheetListControl();
            this.agencyListControl = new Cello.AgencyListControl();
            this.contractorListControl = new Cello.ContractorListControl();
            this.summaryControl = new Cello.SummaryControl();
            this.FlightSummaryControl = new Cello.FlightSummaryControl();
            this.toolbarFile1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarFile");
            this.toolbarHelp1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarHelp");
            this.toolbarSettings1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarSettings");
            this.toolbarFile2 = new Janus.Windows.UI.CommandBars.UICommand("toolbarFile");
            this.toolbarTools1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarTools");
            this.toolbarHelp2 = new Janus.Windows.UI.CommandBars.UICommand("toolbarHelp");
            this.toolbarEdit1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarEdit");
            this.menubarContractors1 = new Janus.Windows.UI.CommandBars.UICommand("menubarContractors");
            this.menubarTimesheets1 = new Janus.Windows.UI.CommandBars.UICommand("menubarTimesheets");
            this.menubarAgencyinvoices1 = new Janus.Windows.UI.CommandBars.UICommand("menubarAgencyinvoices");
            this.menubarAgencyPayments1 = new Janus.Windows.UI.CommandBars.UICommand("menubarAgencyPayments");
            this.Agencies1 = new Janus.Windows.UI.CommandBars.UICommand("Agencies");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.toolbarImportFromExcelUtility1 = new Janus.Windows.UI.CommandBars.UICommand("toolbarImportFromExcelUtility");
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar)).BeginInit();
            this.TopRebar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.navigationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundPictureBox)).BeginInit();
            this.viewsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // commandManager
            // 
            this.commandManager.BottomRebar = this.BottomRebar;
            this.commandManager.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.uiCommandBar2,
            this.uiCommandBar1});
            this.commandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.toolbarFile,
            this.toolbarExit,
            this.toolbarHelp,
            this.toolbarAbout,
            this.toolbarTools,
            this.toolbarSettings,
            this.toolbarOpenLog,
            this.toolbarOpenVersionLog,
            this.toolbarEdit,
            this.toolbarCodes,
            this.toolbarImportContractorsFromAccounts,
            this.toolbarLocks,
            this.toolbarHotfix,
            this.Agencies,
            this.menubarContractors,
            this.menubarTimesheets,
            this.menubarAgencyinvoices,
            this.menubarAgencyPayments,
            this.menubarPayrollPayRates,
            this.menubarShowAgencies,
            this.menubarShowAgencyInvoices,
            this.menubarShowAgencyPayments,
            this.menubarShowContractors,
            this.menubarShowContractorPayments,
            this.menubarShowSummary,
            this.menubarShowTimesheets,
            this.toolbarView,
            this.toolbarGlobalPayRates,
            this.toolbarCharter,
            this.Charter});
            this.commandManager.ContainerControl = this;
            this.commandManager.EditContextMenu.Key = "";
            this.commandManager.Id = new System.Guid("156b5247-627d-4ce5-8ca4-176304f35e79");
            this.commandManager.LeftRebar = this.LeftRebar;
            this.commandManager.RightRebar = this.RightRebar;
            this.commandManager.TopRebar = this.TopRebar;
            this.commandManager.UseThemes = false;
            // 
            // BottomRebar
            // 
            this.BottomRebar.CommandManager = this.commandManager;
            this.BottomRebar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar.Name = "BottomRebar";
            this.BottomRebar.Size = new System.Drawing.Size(0, 0);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.CommandManager = this.commandManager;
            this.uiCommandBar2.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.Text;
            this.uiCommandBar2.Key = "menuBar";
            this.uiCommandBar2.Location = new System.Drawing.Point(0, 26);
            this.uiCommandBar2.Name = "uiCommandBar2";
            this.uiCommandBar2.RowIndex = 1;
            this.uiCommandBar2.ShowAddRemoveButton = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandBar2.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandBar2.Size = new System.Drawing.Size(36, 26);
            this.uiCommandBar2.Text = "menuBar";
            this.uiCommandBar2.TextAlign = Janus.Windows.UI.CommandBars.TextAlign.Right;
            this.uiCommandBar2.View = Janus.Windows.UI.CommandBars.View.Text;
            this.uiCommandBar2.Visible = false;
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.MenuBar;
            this.uiCommandBar1.CommandManager = this.commandManager;
            this.uiCommandBar1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.toolbarFile3,
            this.toolbarEdit2,
            this.toolbarTools2,
            this.toolbarView1,
            this.toolbarHelp3});
            this.uiCommandBar1.FloatingLocation = new System.Drawing.Point(50, 140);
            this.uiCommandBar1.FloatingSize = new System.Drawing.Size(201, 22);
            this.uiCommandBar1.Key = "toolbarCommandBar";
            this.uiCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.uiCommandBar1.Name = "uiCommandBar1";
            this.uiCommandBar1.RowIndex = 0;
            this.uiCommandBar1.Size = new System.Drawing.Size(1131, 26);
            this.uiCommandBar1.Text = "CommandBar";
            this.uiCommandBar1.UseThemes = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandBar1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.uiCommandBar1.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandBar1_CommandClick);
            toolbarFile3.Key = "toolbarFile";
            toolbarFile3.Name = "toolbarFile3";
            toolbarEdit2.Key = "toolbarEdit";
            toolbarEdit2.Name = "toolbarEdit2";
            toolbarTools2.Key = "toolbarTools";
            toolbarTools2.Name = "toolbarTools2";
            toolbarView1.Key = "toolbarView";
            toolbarView1.Name = "toolbarView1";
            toolbarHelp3.Key = "toolbarHelp";
            toolbarHelp3.Name = "toolbarHelp3";
            // 
            // toolbarFile
            // 
            this.toolbarFile.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.toolbarImportContractorsFromAccounts1,
            this.Separator7,
            this.toolbarExit1});
            this.toolbarFile.Key = "toolbarFile";
            this.toolbarFile.Name = "toolbarFile";
            this.toolbarFile.Text = "File";
            this.toolbarImportContractorsFromAccounts1.Key = "toolbarImportContractorsFromAccounts";
            this.toolbarImportContractorsFromAccounts1.Name = "toolbarImportContractorsFromAccounts1";
            this.Separator7.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator7.Key = "Separator";
            this.Separator7.Name = "Separator7";
            this.toolbarExit1.Key = "toolbarExit";
            this.toolbarExit1.Name = "toolbarExit1";
            // 
            // toolbarExit
            // 
            this.toolbarExit.Key = "toolbarExit";
            this.toolbarExit.Name = "toolbarExit";
            this.toolbarExit.Text = "Exit";
            this.toolbarExit.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.toolbarExit_Click);
            // 
            // toolbarHelp
            // 
            this.toolbarHelp.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Log1,
            this.toolbarOpenVersionLog1,
            this.toolbarAbout1,
            this.toolbarCommunityLink});
            this.toolbarHelp.Key = "toolbarHelp";
            this.toolbarHelp.Name = "toolbarHelp";
            this.toolbarHelp.Text = "Help";
            this.Log1.Key = "toolbarOpenLog";
            this.Log1.Name = "Log1";
            this.toolbarOpenVersionLog1.Key = "toolbarOpenVersionLog";
            this.toolbarOpenVersionLog1.Name = "toolbarOpenVersionLog1";
            this.toolbarAbout1.Key = "toolbarAbout";
            this.toolbarAbout1.Name = "toolbarAbout1";
            this.toolbarCommunityLink.Key = "toolbarCommunityLink";
            this.toolbarCommunityLink.Name = "toolbarCommunityLink";
            this.toolbarCommunityLink.Text = "Forum";
            this.toolbarCommunityLink.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CommunityLink_Click);
            // 
            // toolbarAbout
            // 
            this.toolbarAbout.Key = "toolbarAbout";
            this.toolbarAbout.Name = "toolbarAbout";
            this.toolbarAbout.Text = "About";
            this.toolbarAbout.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.toolbarAbout_Click);
            // 
            // toolbarTools
            // 
            this.toolbarTools.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.toolbarSettings2,
            this.Separator3,
            this.toolbarLocks1});
            this.toolbarTools.Key = "toolbarTools";
            this.toolbarTools.Name = "toolbarTools";
            this.toolbarTools.Text = "Tools";
            this.toolbarSettings2.Key = "toolbarSettings";
            this.toolbarSettings2.Name = "toolbarSettings2";
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            this.toolbarLocks1.Key = "toolbarLocks";
            this.toolbarLocks1.Name = "toolbarLocks1";
            // 
            // toolbarSettings
            // 
            this.toolbarSettings.Key = "toolbarSettings";
            this.toolbarSettings.Name = "toolbarSettings";
            this.toolbarSettings.Text = "Settings";
            this.toolbarSettings.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.toolbarSettings_Click);
            // 
            // toolbarOpenLog
            // 
            this.toolbarOpenLog.Key = "toolbarOpenLog";
            this.toolbarOpenLog.Name = "toolbarOpenLog";
            this.toolbarOpenLog.Text = "Log";
            this.toolbarOpenLog.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Log_Click);
            // 
            // toolbarOpenVersionLog
            // 
            this.toolbarOpenVersionLog.Key = "toolbarOpenVersionLog";
            this.toolbarOpenVersionLog.Name = "toolbarOpenVersionLog";
            this.toolbarOpenVersionLog.Text = "Version Log";
            this.toolbarOpenVersionLog.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.toolbarOpenVersionLog_Click);
            // 
            // toolbarEdit
            // 
            this.toolbarEdit.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.toolbarCodes1,
            this.Separator2,
            this.menubarPayrollPayRates1,
            this.menubarUserDefaults,
            this.Separator6});
            this.toolbarEdit.Key = "toolbarEdit";
            this.toolbarEdit.Name = "toolbarEdit";
            this.toolbarEdit.Text = "Edit";
            this.toolbarCodes1.Key = "toolbarCodes";
            this.toolbarCodes1.Name = "toolbarCodes1";
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            this.menubarPayrollPayRates1.Key = "menubarPayrollPayRates";
            this.menubarPayrollPayRates1.Name = "menubarPayrollPayRates1";
            // 
            // menubarUserDefaults
            // 
            this.menubarUserDefaults.Key = "menubarUserDefaults";
            this.menubarUserDefaults.Name = "menubarUserDefaults";
            this.menubarUserDefaults.Text = "User Defaults";
            this.menubarUserDefaults.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarUserDefaults_Click);
            this.Separator6.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator6.Key = "Separator";
            this.Separator6.Name = "Separator6";
            // 
            // toolbarCodes
            // 
            this.toolbarCodes.Key = "toolbarCodes";
            this.toolbarCodes.Name = "toolbarCodes";
            this.toolbarCodes.Text = "Codes";
            this.toolbarCodes.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.toolbarCodes_Click);
            // 
            // toolbarImportContractorsFromAccounts
            // 
            this.toolbarImportContractorsFromAccounts.Key = "toolbarImportContractorsFromAccounts";
            this.toolbarImportContractorsFromAccounts.Name = "toolbarImportContractorsFromAccounts";
            this.toolbarImportContractorsFromAccounts.Text = "Import Records from Access Accounts";
            this.toolbarImportContractorsFromAccounts.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.toolbarImportContractorsFromAccounts_Click);
            // 
            // toolbarLocks
            // 
            this.toolbarLocks.Key = "toolbarLocks";
            this.toolbarLocks.Name = "toolbarLocks";
            this.toolbarLocks.Text = "Locks";
            this.toolbarLocks.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.toolbarLocks_Click);
            // 
            // toolbarHotfix
            // 
            this.toolbarHotfix.Key = "toolbarHotfix";
            this.toolbarHotfix.Name = "toolbarHotfix";
            this.toolbarHotfix.Text = "Hotfixs";
            this.toolbarHotfix.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.toolbarHotfix_Click);
            // 
            // Agencies
            // 
            this.Agencies.Image = ((System.Drawing.Image)(resources.GetObject("Agencies.Image")));
            this.Agencies.Key = "Agencies";
            this.Agencies.Name = "Agencies";
            this.Agencies.Text = "menubarAgencies";
            this.Agencies.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Agencies_Click);
            // 
            // menubarContractors
            // 
            this.menubarContractors.Image = ((System.Drawing.Image)(resources.GetObject("menubarContractors.Image")));
            this.menubarContractors.Key = "menubarContractors";
            this.menubarContractors.Name = "menubarContractors";
            this.menubarContractors.Text = "Contractor";
            this.menubarContractors.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarContractors_Click);
            // 
            // menubarTimesheets
            // 
            this.menubarTimesheets.Image = ((System.Drawing.Image)(resources.GetObject("menubarTimesheets.Image")));
            this.menubarTimesheets.Key = "menubarTimesheets";
            this.menubarTimesheets.Name = "menubarTimesheets";
            this.menubarTimesheets.Text = "Timesheets";
            this.menubarTimesheets.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarTimesheets_Click);
            // 
            // menubarAgencyinvoices
            // 
            this.menubarAgencyinvoices.Image = ((System.Drawing.Image)(resources.GetObject("menubarAgencyinvoices.Image")));
            this.menubarAgencyinvoices.Key = "menubarAgencyinvoices";
            this.menubarAgencyinvoices.Name = "menubarAgencyinvoices";
            this.menubarAgencyinvoices.StateStyles.DisabledFormatStyle.ForeColor = System.Drawing.SystemColors.GrayText;
            this.menubarAgencyinvoices.Text = "Agency Invoices";
            this.menubarAgencyinvoices.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarAgencyinvoices_Click);
            // 
            // menubarAgencyPayments
            // 
            this.menubarAgencyPayments.Image = ((System.Drawing.Image)(resources.GetObject("menubarAgencyPayments.Image")));
            this.menubarAgencyPayments.Key = "menubarAgencyPayments";
            this.menubarAgencyPayments.Name = "menubarAgencyPayments";
            this.menubarAgencyPayments.Text = "Agency Payments ";
            this.menubarAgencyPayments.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarAgencyPayments_Click);
            // 
            // menubarPayrollPayRates
            // 
            this.menubarPayrollPayRates.Key = "menubarPayrollPayRates";
            this.menubarPayrollPayRates.Name = "menubarPayrollPayRates";
            this.menubarPayrollPayRates.Text = "Reset Password";
            this.menubarPayrollPayRates.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarPayrollPayRates_Click);
            // 
            // menubarShowAgencies
            // 
            this.menubarShowAgencies.Key = "menubarShowAgencies";
            this.menubarShowAgencies.Name = "menubarShowAgencies";
            this.menubarShowAgencies.Text = "Agencies";
            this.menubarShowAgencies.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarShowAgencies_Click);
            // 
            // menubarShowAgencyInvoices
            // 
            this.menubarShowAgencyInvoices.Key = "menubarShowAgencyInvoices";
            this.menubarShowAgencyInvoices.Name = "menubarShowAgencyInvoices";
            this.menubarShowAgencyInvoices.Text = "Agency Invoices";
            this.menubarShowAgencyInvoices.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarShowAgencyInvoices_Click);
            // 
            // menubarShowAgencyPayments
            // 
            this.menubarShowAgencyPayments.Key = "menubarShowAgencyPayments";
            this.menubarShowAgencyPayments.Name = "menubarShowAgencyPayments";
            this.menubarShowAgencyPayments.Text = "Agency Payments";
            this.menubarShowAgencyPayments.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarShowAgencyPayments_Click);
            // 
            // menubarShowContractors
            // 
            this.menubarShowContractors.Key = "menubarShowContractors";
            this.menubarShowContractors.Name = "menubarShowContractors";
            this.menubarShowContractors.Text = "Seafarer";
            this.menubarShowContractors.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarShowContractors_Click);
            // 
            // menubarShowContractorPayments
            // 
            this.menubarShowContractorPayments.Key = "menubarShowContractorPayments";
            this.menubarShowContractorPayments.Name = "menubarShowContractorPayments";
            this.menubarShowContractorPayments.Text = "Contractor Payments";
            this.menubarShowContractorPayments.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarShowContractorPayments_Click);
            // 
            // menubarShowSummary
            // 
            this.menubarShowSummary.Key = "menubarShowSummary";
            this.menubarShowSummary.Name = "menubarShowSummary";
            this.menubarShowSummary.Text = "Flights";
            this.menubarShowSummary.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarShowSummary_Click);
            // 
            // menubarShowTimesheets
            // 
            this.menubarShowTimesheets.Key = "menubarShowTimesheets";
            this.menubarShowTimesheets.Name = "menubarShowTimesheets";
            this.menubarShowTimesheets.Text = "Timesheets";
            this.menubarShowTimesheets.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.menubarShowTimesheets_Click);
            // 
            // toolbarView
            // 
            this.toolbarView.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.menubarShowAgencies1,
            this.menubarShowAgencyInvoices1,
            this.menubarShowAgencyPayments1,
            this.menubarShowContractors1,
            this.menubarShowContractorPayments1,
            this.menubarShowSummary1,
            this.menubarShowTimesheets1,
            this.Charters});
            this.toolbarView.Key = "toolbarView";
            this.toolbarView.Name = "toolbarView";
            this.toolbarView.Text = "View";
            this.menubarShowAgencies1.Key = "menubarShowAgencies";
            this.menubarShowAgencies1.Name = "menubarShowAgencies1";
            this.menubarShowAgencyInvoices1.Key = "menubarShowAgencyInvoices";
            this.menubarShowAgencyInvoices1.Name = "menubarShowAgencyInvoices1";
            this.menubarShowAgencyPayments1.Key = "menubarShowAgencyPayments";
            this.menubarShowAgencyPayments1.Name = "menubarShowAgencyPayments1";
            this.menubarShowContractors1.Key = "menubarShowContractors";
            this.menubarShowContractors1.Name = "menubarShowContractors1";
            this.menubarShowContractorPayments1.Key = "menubarShowContractorPayments";
            this.menubarShowContractorPayments1.Name = "menubarShowContractorPayments1";
            this.menubarShowSummary1.Key = "menubarShowSummary";
            this.menubarShowSummary1.Name = "menubarShowSummary1";
            this.menubarShowTimesheets1.Key = "menubarShowTimesheets";
            this.menubarShowTimesheets1.Name = "menubarShowTimesheets1";
            this.Charters.Key = "Charter";
            this.Charters.Name = "Charters";
            this.Charters.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.toolbarCharters_Click);
            // 
            // toolbarGlobalPayRates
            // 
            this.toolbarGlobalPayRates.Key = "toolbarGlobalPayRates";
            this.toolbarGlobalPayRates.Name = "toolbarGlobalPayRates";
            this.toolbarGlobalPayRates.Text = "Global Pay Rates";
            this.toolbarGlobalPayRates.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.toolbarGlobalPayRates_Click);
            this.toolbarCharter.Key = "toolbarCharter";
            this.toolbarCharter.Name = "toolbarCharter";
            this.Charter.Key = "Charter";
            this.Charter.Name = "Charter";
            this.Charter.Text = "Charters";
            // 
            // LeftRebar
            // 
            this.LeftRebar.CommandManager = this.commandManager;
            this.LeftRebar.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar.Name = "LeftRebar";
            this.LeftRebar.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar
            // 
            this.RightRebar.CommandManager = this.commandManager;
            this.RightRebar.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar.Location = new System.Drawing.Point(0, 0);
            this.RightRebar.Name = "RightRebar";
            this.RightRebar.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar
            // 
            this.TopRebar.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.uiCommandBar2,
            this.uiCommandBar1});
            this.TopRebar.CommandManager = this.commandManager;
            this.TopRebar.Controls.Add(this.AdminModeLabel);
            this.TopRebar.Controls.Add(this.uiCommandBar2);
            this.TopRebar.Controls.Add(this.uiCommandBar1);
            this.TopRebar.Controls.Add(this.ribbonControl1);
            this.TopRebar.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar.Location = new System.Drawing.Point(0, 0);
            this.TopRebar.Name = "TopRebar";
            this.TopRebar.Size = new System.Drawing.Size(1131, 52);
            this.TopRebar.UseThemes = Janus.Windows.UI.InheritableBoolean.False;
            this.TopRebar.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 1;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = (DevExpress.XtraBars.Ribbon.RibbonControlStyle)8;
            this.ribbonControl1.Size = new System.Drawing.Size(1131, 141);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // AdminModeLabel
            // 
            this.AdminModeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AdminModeLabel.BackColor = System.Drawing.Color.Red;
            this.AdminModeLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AdminModeLabel.ForeColor = System.Drawing.Color.White;
            this.AdminModeLabel.Location = new System.Drawing.Point(450, 2);
            this.AdminModeLabel.MinimumSize = new System.Drawing.Size(250, 22);
            this.AdminModeLabel.Name = "AdminModeLabel";
            this.AdminModeLabel.Size = new System.Drawing.Size(1097, 22);
            this.AdminModeLabel.TabIndex = 2;
            this.AdminModeLabel.Text = "Admin Mode";
            this.AdminModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AdminModeLabel.Visible = false;
            // 
            // statusBar
            // 
            this.statusBar.ImageList = this.imageList;
            this.statusBar.Location = new System.Drawing.Point(0, 762);
            this.statusBar.Name = "statusBar";
            leftStatusPanel.BorderColor = System.Drawing.Color.Empty;
            leftStatusPanel.Key = "leftStatusPanel";
            leftStatusPanel.ProgressBarValue = 0;
            leftStatusPanel.Width = 150;
            centerStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            centerStatusPanel.BorderColor = System.Drawing.Color.Empty;
            centerStatusPanel.Key = "centerStatusPanel";
            centerStatusPanel.ProgressBarValue = 0;
            centerStatusPanel.Width = 706;
            rightStatusPanel.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            rightStatusPanel.BorderColor = System.Drawing.Color.Empty;
            rightStatusPanel.Key = "rightStatusPanel";
            rightStatusPanel.ProgressBarValue = 0;
            rightStatusPanel.Width = 250;
            this.statusBar.Panels.AddRange(new Janus.Windows.UI.StatusBar.UIStatusBarPanel[] {
            leftStatusPanel,
            centerStatusPanel,
            rightStatusPanel});
            this.statusBar.PanelsBorderColor = System.Drawing.SystemColors.ControlDark;
            this.statusBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.statusBar.Size = new System.Drawing.Size(1131, 19);
            this.statusBar.TabIndex = 0;
            this.statusBar.UseThemes = false;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Cog 2 16 n g.gif");
            this.imageList.Images.SetKeyName(1, "Light Bulb On 16 n g.gif");
            // 
            // navigationPanel
            // 
            this.navigationPanel.BackColor = System.Drawing.Color.White;
            this.navigationPanel.Controls.Add(this.explorerBar);
            this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.navigationPanel.Location = new System.Drawing.Point(0, 52);
            this.navigationPanel.Name = "navigationPanel";
            this.navigationPanel.Size = new System.Drawing.Size(130, 710);
            this.navigationPanel.TabIndex = 2;
            // 
            // explorerBar
            // 
            this.explorerBar.BackColorAlphaMode = Janus.Windows.ExplorerBar.AlphaMode.Item;
            this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.explorerBar.BackgroundImageDrawMode = Janus.Windows.ExplorerBar.ImageDrawMode.Stretch;
            this.explorerBar.BlendColor = System.Drawing.Color.White;
            this.explorerBar.Controls.Add(this.flightsSelectionIcon);
            this.explorerBar.Controls.Add(this.charterSectionIcon);
            this.explorerBar.Controls.Add(this.websiteLabel);
            this.explorerBar.Controls.Add(this.contractorsSectionIcon);
            this.explorerBar.Controls.Add(this.contractorPaymentSectionIcon);
            this.explorerBar.Controls.Add(this.agencyPaymentsSectionIcon);
            this.explorerBar.Controls.Add(this.timesheetsSectionIcon);
            this.explorerBar.Controls.Add(this.agencySectionIcon);
            this.explorerBar.Controls.Add(this.agencyInvoicesSectionIcon);
            this.explorerBar.Controls.Add(this.backgroundPictureBox);
            this.explorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerBar.FlatBorderColor = System.Drawing.Color.White;
            this.explorerBar.Location = new System.Drawing.Point(0, 0);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.Size = new System.Drawing.Size(130, 710);
            this.explorerBar.TabIndex = 0;
            this.explorerBar.Text = "explorerBar1";
            this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Seven;
            // 
            // flightsSelectionIcon
            // 
            this.flightsSelectionIcon.Accessible = true;
            this.flightsSelectionIcon.Active = false;
            this.flightsSelectionIcon.ActiveImage = ((System.Drawing.Image)(resources.GetObject("flightsSelectionIcon.ActiveImage")));
            this.flightsSelectionIcon.BackColor = System.Drawing.Color.Transparent;
            this.flightsSelectionIcon.InactiveImage = ((System.Drawing.Image)(resources.GetObject("flightsSelectionIcon.InactiveImage")));
            this.flightsSelectionIcon.Location = new System.Drawing.Point(0, 721);
            this.flightsSelectionIcon.Name = "flightsSelectionIcon";
            this.flightsSelectionIcon.Selected = false;
            this.flightsSelectionIcon.SelectedImage = ((System.Drawing.Image)(resources.GetObject("flightsSelectionIcon.SelectedImage")));
            this.flightsSelectionIcon.Size = new System.Drawing.Size(130, 91);
            this.flightsSelectionIcon.TabIndex = 32;
            this.flightsSelectionIcon.Click += new System.EventHandler(this.flightsSelectionIcon_Click);
            // 
            // charterSectionIcon
            // 
            this.charterSectionIcon.Accessible = true;
            this.charterSectionIcon.Active = false;
            this.charterSectionIcon.ActiveImage = ((System.Drawing.Image)(resources.GetObject("charterSectionIcon.ActiveImage")));
            this.charterSectionIcon.BackColor = System.Drawing.Color.Transparent;
            this.charterSectionIcon.InactiveImage = ((System.Drawing.Image)(resources.GetObject("charterSectionIcon.InactiveImage")));
            this.charterSectionIcon.Location = new System.Drawing.Point(0, 624);
            this.charterSectionIcon.Name = "charterSectionIcon";
            this.charterSectionIcon.Selected = false;
            this.charterSectionIcon.SelectedImage = ((System.Drawing.Image)(resources.GetObject("charterSectionIcon.SelectedImage")));
            this.charterSectionIcon.Size = new System.Drawing.Size(130, 91);
            this.charterSectionIcon.TabIndex = 30;
            this.charterSectionIcon.Click += new System.EventHandler(this.charterSectionIcon_Click);
            // 
            // websiteLabel
            // 
            this.websiteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.websiteLabel.AutoSize = true;
            this.websiteLabel.BackColor = System.Drawing.Color.Transparent;
            this.websiteLabel.Location = new System.Drawing.Point(14, 679);
            this.websiteLabel.Name = "websiteLabel";
            this.websiteLabel.Size = new System.Drawing.Size(103, 13);
            this.websiteLabel.TabIndex = 15;
            this.websiteLabel.TabStop = true;
            this.websiteLabel.Text = "www.vendor.example";
            this.websiteLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // contractorsSectionIcon
            // 
            this.contractorsSectionIcon.Accessible = true;
            this.contractorsSectionIcon.Active = false;
            this.contractorsSectionIcon.ActiveImage = ((System.Drawing.Image)(resources.GetObject("contractorsSectionIcon.ActiveImage")));
            this.contractorsSectionIcon.BackColor = System.Drawing.Color.Transparent;
            this.contractorsSectionIcon.InactiveImage = ((System.Drawing.Image)(resources.GetObject("contractorsSectionIcon.InactiveImage")));
            this.contractorsSectionIcon.Location = new System.Drawing.Point(0, 138);
            this.contractorsSectionIcon.Name = "contractorsSectionIcon";
            this.contractorsSectionIcon.Selected = false;
            this.contractorsSectionIcon.SelectedImage = ((System.Drawing.Image)(resources.GetObject("contractorsSectionIcon.SelectedImage")));
            this.contractorsSectionIcon.Size = new System.Drawing.Size(130, 91);
            this.contractorsSectionIcon.TabIndex = 24;
            this.contractorsSectionIcon.Click += new System.EventHandler(this.contractorsSectionIcon_Click);
            // 
            // contractorPaymentSectionIcon
            // 
            this.contractorPaymentSectionIcon.Accessible = true;
            this.contractorPaymentSectionIcon.Active = false;
            this.contractorPaymentSectionIcon.ActiveImage = ((System.Drawing.Image)(resources.GetObject("contractorPaymentSectionIcon.ActiveImage")));
            this.contractorPaymentSectionIcon.BackColor = System.Drawing.Color.Transparent;
            this.contractorPaymentSectionIcon.InactiveImage = ((System.Drawing.Image)(resources.GetObject("contractorPaymentSectionIcon.InactiveImage")));
            this.contractorPaymentSectionIcon.Location = new System.Drawing.Point(0, 526);
            this.contractorPaymentSectionIcon.Name = "contractorPaymentSectionIcon";
            this.contractorPaymentSectionIcon.Selected = false;
            this.contractorPaymentSectionIcon.SelectedImage = ((System.Drawing.Image)(resources.GetObject("contractorPaymentSectionIcon.SelectedImage")));
            this.contractorPaymentSectionIcon.Size = new System.Drawing.Size(130, 91);
            this.contractorPaymentSectionIcon.TabIndex = 28;
            this.contractorPaymentSectionIcon.Click += new System.EventHandler(this.contractorPaymentSectionIcon_Click);
            // 
            // agencyPaymentsSectionIcon
            // 
            this.agencyPaymentsSectionIcon.Accessible = true;
            this.agencyPaymentsSectionIcon.Active = false;
            this.agencyPaymentsSectionIcon.ActiveImage = ((System.Drawing.Image)(resources.GetObject("agencyPaymentsSectionIcon.ActiveImage")));
            this.agencyPaymentsSectionIcon.BackColor = System.Drawing.Color.Transparent;
            this.agencyPaymentsSectionIcon.InactiveImage = ((System.Drawing.Image)(resources.GetObject("agencyPaymentsSectionIcon.InactiveImage")));
            this.agencyPaymentsSectionIcon.Location = new System.Drawing.Point(0, 429);
            this.agencyPaymentsSectionIcon.Name = "agencyPaymentsSectionIcon";
            this.agencyPaymentsSectionIcon.Selected = false;
            this.agencyPaymentsSectionIcon.SelectedImage = ((System.Drawing.Image)(resources.GetObject("agencyPaymentsSectionIcon.SelectedImage")));
            this.agencyPaymentsSectionIcon.Size = new System.Drawing.Size(130, 91);
            this.agencyPaymentsSectionIcon.TabIndex = 25;
            this.agencyPaymentsSectionIcon.Click += new System.EventHandler(this.agencyPaymentsSectionIcon_Click);
            // 
            // timesheetsSectionIcon
            // 
            this.timesheetsSectionIcon.Accessible = true;
            this.timesheetsSectionIcon.Active = false;
            this.timesheetsSectionIcon.ActiveImage = ((System.Drawing.Image)(resources.GetObject("timesheetsSectionIcon.ActiveImage")));
            this.timesheetsSectionIcon.BackColor = System.Drawing.Color.Transparent;
            this.timesheetsSectionIcon.InactiveImage = ((System.Drawing.Image)(resources.GetObject("timesheetsSectionIcon.InactiveImage")));
            this.timesheetsSectionIcon.Location = new System.Drawing.Point(0, 235);
            this.timesheetsSectionIcon.Name = "timesheetsSectionIcon";
            this.timesheetsSectionIcon.Selected = false;
            this.timesheetsSectionIcon.SelectedImage = ((System.Drawing.Image)(resources.GetObject("timesheetsSectionIcon.SelectedImage")));
            this.timesheetsSectionIcon.Size = new System.Drawing.Size(130, 91);
            this.timesheetsSectionIcon.TabIndex = 22;
            this.timesheetsSectionIcon.Click += new System.EventHandler(this.timesheetsSectionIcon_Click);
            // 
            // agencySectionIcon
            // 
            this.agencySectionIcon.Accessible = true;
            this.agencySectionIcon.Active = false;
            this.agencySectionIcon.ActiveImage = ((System.Drawing.Image)(resources.GetObject("agencySectionIcon.ActiveImage")));
            this.agencySectionIcon.BackColor = System.Drawing.Color.Transparent;
            this.agencySectionIcon.InactiveImage = ((System.Drawing.Image)(resources.GetObject("agencySectionIcon.InactiveImage")));
            this.agencySectionIcon.Location = new System.Drawing.Point(0, 41);
            this.agencySectionIcon.Name = "agencySectionIcon";
            this.agencySectionIcon.Selected = false;
            this.agencySectionIcon.SelectedImage = ((System.Drawing.Image)(resources.GetObject("agencySectionIcon.SelectedImage")));
            this.agencySectionIcon.Size = new System.Drawing.Size(130, 91);
            this.agencySectionIcon.TabIndex = 21;
            this.agencySectionIcon.Load += new System.EventHandler(this.agencySectionIcon_Load);
            this.agencySectionIcon.Click += new System.EventHandler(this.agencySectionIcon_Click);
            // 
            // agencyInvoicesSectionIcon
            // 
            this.agencyInvoicesSectionIcon.Accessible = true;
            this.agencyInvoicesSectionIcon.Active = false;
            this.agencyInvoicesSectionIcon.ActiveImage = ((System.Drawing.Image)(resources.GetObject("agencyInvoicesSectionIcon.ActiveImage")));
            this.agencyInvoicesSectionIcon.BackColor = System.Drawing.Color.Transparent;
            this.agencyInvoicesSectionIcon.InactiveImage = ((System.Drawing.Image)(resources.GetObject("agencyInvoicesSectionIcon.InactiveImage")));
            this.agencyInvoicesSectionIcon.Location = new System.Drawing.Point(0, 332);
            this.agencyInvoicesSectionIcon.Name = "agencyInvoicesSectionIcon";
            this.agencyInvoicesSectionIcon.Selected = false;
            this.agencyInvoicesSectionIcon.SelectedImage = ((System.Drawing.Image)(resources.GetObject("agencyInvoicesSectionIcon.SelectedImage")));
            this.agencyInvoicesSectionIcon.Size = new System.Drawing.Size(130, 91);
            this.agencyInvoicesSectionIcon.TabIndex = 23;
            this.agencyInvoicesSectionIcon.Click += new System.EventHandler(this.agencyInvoicesSectionIcon_Click);
            // 
            // backgroundPictureBox
            // 
            this.backgroundPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.backgroundPictureBox.InitialImage = null;
            this.backgroundPictureBox.Location = new System.Drawing.Point(0, 402);
            this.backgroundPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.backgroundPictureBox.Name = "backgroundPictureBox";
            this.backgroundPictureBox.Size = new System.Drawing.Size(130, 308);
            this.backgroundPictureBox.TabIndex = 17;
            this.backgroundPictureBox.TabStop = false;
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(130, 52);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(7, 710);
            this.splitter.TabIndex = 3;
            this.splitter.TabStop = false;
            // 
            // viewsPanel
            // 
            this.viewsPanel.BackColor = System.Drawing.SystemColors.Control;
            this.viewsPanel.Controls.Add(this.contractorRestrictedListControl);
            this.viewsPanel.Controls.Add(this.charterListControl);
            this.viewsPanel.Controls.Add(this.contractorPaymentListControl);
            this.viewsPanel.Controls.Add(this.agencyPaymentListControl);
            this.viewsPanel.Controls.Add(this.agencyInvoiceListControl);
            this.viewsPanel.Controls.Add(this.timesheetListControl);
            this.viewsPanel.Controls.Add(this.agencyListControl);
            this.viewsPanel.Controls.Add(this.contractorListControl);
            this.viewsPanel.Controls.Add(this.summaryControl);
            this.viewsPanel.Controls.Add(this.FlightSummaryControl);
            this.viewsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewsPanel.Location = new System.Drawing.Point(137, 52);
            this.viewsPanel.Name = "viewsPanel";
            this.viewsPanel.Size = new System.Drawing.Size(994, 710);
            this.viewsPanel.TabIndex = 0;
            // 
            // contractorRestrictedListControl
            // 
            this.contractorRestrictedListControl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.contractorRestrictedListControl.Location = new System.Drawing.Point(23, 471);
            this.contractorRestrictedListControl.Name = "contractorRestrictedListControl";
            this.contractorRestrictedListControl.Size = new System.Drawing.Size(682, 75);
            this.contractorRestrictedListControl.TabIndex = 7;
            // 
            // charterListControl
            // 
            this.charterListControl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.charterListControl.Location = new System.Drawing.Point(21, 553);
            this.charterListControl.Name = "charterListControl";
            this.charterListControl.Size = new System.Drawing.Size(684, 375);
            this.charterListControl.TabIndex = 6;
            // 
            // contractorPaymentListControl
            // 
            this.contractorPaymentListControl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.contractorPaymentListControl.Location = new System.Drawing.Point(21, 390);
            this.contractorPaymentListControl.Name = "contractorPaymentListControl";
            this.contractorPaymentListControl.Size = new System.Drawing.Size(682, 75);
            this.contractorPaymentListControl.TabIndex = 5;
            // 
            // agencyPaymentListControl
            // 
            this.agencyPaymentListControl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.agencyPaymentListControl.Location = new System.Drawing.Point(23, 313);
            this.agencyPaymentListControl.Name = "agencyPaymentListControl";
            this.agencyPaymentListControl.Size = new System.Drawing.Size(682, 75);
            this.agencyPaymentListControl.TabIndex = 4;
            // 
            // agencyInvoiceListControl
            // 
            this.agencyInvoiceListControl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.agencyInvoiceListControl.Location = new System.Drawing.Point(23, 235);
            this.agencyInvoiceListControl.Name = "agencyInvoiceListControl";
            this.agencyInvoiceListControl.Size = new System.Drawing.Size(682, 75);
            this.agencyInvoiceListControl.TabIndex = 3;
            // 
            // timesheetListControl
            // 
            this.timesheetListControl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.timesheetListControl.Location = new System.Drawing.Point(23, 159);
            this.timesheetListControl.Name = "timesheetListControl";
            this.timesheetListControl.Size = new System.Drawing.Size(682, 75);
            this.timesheetListControl.TabIndex = 2;
            // 
            // agencyListControl
            // 
            this.agencyListControl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.agencyListControl.Location = new System.Drawing.Point(23, 83);
            this.agencyListControl.Name = "agencyListControl";
            this.agencyListControl.Size = new System.Drawing.Size(682, 75);
            this.agencyListControl.TabIndex = 3;
            // 
            // contractorListControl
            // 
            this.contractorListControl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.contractorListControl.Location = new System.Drawing.Point(23, 6);
            this.contractorListControl.Name = "contractorListControl";
            this.contractorListControl.Size = new System.Drawing.Size(682, 75);
            this.contractorListControl.TabIndex = 1;
            // 
            // summaryControl
            // 
            this.summaryControl.BackColor = System.Drawing.Color.White;
            this.summaryControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryControl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.summaryControl.Location = new System.Drawing.Point(0, 0);
            this.summaryControl.Name = "summaryControl";
            this.summaryControl.Size = new System.Drawing.Size(994, 710);
            this.summaryControl.TabIndex = 0;
            // 
            // FlightSummaryControl
            // 
            this.FlightSummaryControl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FlightSummaryControl.Location = new System.Drawing.Point(3, 6);
            this.FlightSummaryControl.Name = "FlightSummaryControl";
            this.FlightSummaryControl.Size = new System.Drawing.Size(1213, 630);
            this.FlightSummaryControl.TabIndex = 8;
            // 
            // toolbarFile1
            // 
            this.toolbarFile1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.toolbarExit1});
            this.toolbarFile1.Key = "toolbarFile";
            this.toolbarFile1.Name = "toolbarFile1";
            // 
            // toolbarHelp1
            // 
            this.toolbarHelp1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.toolbarAbout1});
            this.toolbarHelp1.Key = "toolbarHelp";
            this.toolbarHelp1.Name = "toolbarHelp1";
            this.toolbarSettings1.Key = "toolbarSettings";
            this.toolbarSettings1.Name = "toolbarSettings1";
            this.toolbarFile2.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.toolbarExit1});
            this.toolbarFile2.Key = "toolbarFile";
            this.toolbarFile2.Name = "toolbarFile2";
            this.toolbarTools1.Key = "toolbarTools";
            this.toolbarTools1.Name = "toolbarTools1";
            this.toolbarHelp2.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Log1,
            this.toolbarAbout1});
            this.toolbarHelp2.Key = "toolbarHelp";
            this.toolbarHelp2.Name = "toolbarHelp2";
            this.toolbarEdit1.Key = "toolbarEdit";
            this.toolbarEdit1.Name = "toolbarEdit1";
            this.menubarContractors1.Key = "menubarContractors";
            this.menubarContractors1.Name = "menubarContractors1";
            this.menubarTimesheets1.Key = "menubarTimesheets";
            this.menubarTimesheets1.Name = "menubarTimesheets1";
            this.menubarAgencyinvoices1.Key = "menubarAgencyinvoices";
            this.menubarAgencyinvoices1.Name = "menubarAgencyinvoices1";
            this.menubarAgencyPayments1.Key = "menubarAgencyPayments";
            this.menubarAgencyPayments1.Name = "menubarAgencyPayments1";
            this.Agencies1.Key = "Agencies";
            this.Agencies1.Name = "Agencies1";
            this.Agencies1.Text = "Yachts";
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            this.toolbarImportFromExcelUtility1.Key = "toolbarImportFromExcelUtility";
            this.toolbarImportFromExcelUtility1.Name = "toolbarImportFromExcelUtility1";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1131, 781);
            this.Controls.Add(this.viewsPanel);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.navigationPanel);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.TopRebar);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.commandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar)).EndInit();
            this.TopRebar.ResumeLayout(false);
            this.TopRebar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.navigationPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.explorerBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundPictureBox)).EndInit();
            this.viewsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public MainForm()
        {
            // Every unhandled UI-thread exception is written to the log first and then rethrown,
            // so it still propagates after being recorded.
            System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // The busy window is shown before InitializeComponent so the user sees "Loading" while
            // the designer controls, settings lookups and list initialisation run.
            BusyForm busyForm = new BusyForm();
            // Refresh paints the window at once, because the work that follows blocks the thread
            // that would otherwise handle its paint messages.
            busyForm.Show();
            busyForm.Message = "Loading";
            busyForm.Refresh();
        
            // Everything after this call needs the designer controls to exist. The caption
            // assignments below overwrite designer Text such as "Contractor", "Timesheets" and
            // "Yachts".
            InitializeComponent();

            // Section and menu captions come from global settings instead of the designer text, so
            // the business terms can be renamed per installation. For example, if
            // AgencyNameSingular is "Agency", the icon reads "Agency Invoices".
            agencySectionIcon.Text = Setting.Global.AgencyNamePlural;
            contractorsSectionIcon.Text = Setting.Global.ContractorNamePlural;
            timesheetsSectionIcon.Text = Setting.Global.TimesheetNamePlural;
            agencyPaymentsSectionIcon.Text = Setting.Global.AgencyNameSingular + " Payments";
            agencyInvoicesSectionIcon.Text = Setting.Global.AgencyNameSingular + " Invoices";
            // Built from the singular contractor name, as with the agency captions. For example,
            // "Seafarer" gives "Seafarer Payments".
            contractorPaymentSectionIcon.Text = Setting.Global.ContractorNameSingular + " Payments";
            charterSectionIcon.Text = Setting.Global.CharteringNamePlural;
            // The charter icon is only enabled when Helper.AllowCharter() is true. The flights
            // icon is always enabled here.
            charterSectionIcon.Enabled = Helper.AllowCharter();
            // Fixed text, unlike the other section captions, which come from settings.
            flightsSelectionIcon.Text = "Flights";
            flightsSelectionIcon.Enabled = true;

            menubarAgencyinvoices.Text = Setting.Global.AgencyNameSingular + " Invoices";
            // The trailing space matches the designer caption of this menu command.
            menubarAgencyPayments.Text = Setting.Global.AgencyNameSingular + " Payments ";
            menubarShowAgencyInvoices.Text = Setting.Global.AgencyNameSingular + " Invoices";
            menubarShowAgencyPayments.Text = Setting.Global.AgencyNameSingular + " Payments";
            // Both contractor menu commands take the singular name, while the section icon above
            // takes the plural.
            menubarContractors.Text = Setting.Global.ContractorNameSingular;
            menubarTimesheets.Text = Setting.Global.TimesheetNamePlural;
            menubarShowAgencies.Text = Setting.Global.AgencyNamePlural;
            menubarShowContractors.Text = Setting.Global.ContractorNameSingular;
            menubarShowContractorPayments.Text = Setting.Global.ContractorNameSingular + " Payments";
            menubarShowTimesheets.Text = Setting.Global.TimesheetNamePlural;
            // Replaces the designer caption "Yachts" on the keyed copy of the Agencies command.
            Agencies1.Text = Setting.Global.AgencyNamePlural;

            // A failure in Initialize is logged and swallowed, so the main window still opens.
            // Some views may then be left uninitialised, hidden or unwired.
            try
            {
                Initialize();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }

            // The busy window is hidden, not closed, once startup has finished or failed.
            busyForm.Hide();
        }

        /// <summary>
        /// Receives exceptions that UI-thread event handlers, such as the Click handlers below, do
        /// not catch themselves.
        /// </summary>
        public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Log.AddException(e.Exception);
            // Rethrowing keeps the exception fatal to the current message loop. Logging only
            // happens here, before the throw.
            throw e.Exception;
        }

        ~MainForm()
        {
            // The finalizer goes through Dispose(), so the same logout path in
            // Dispose(bool) runs from here as well.
            Dispose();
        }

        /// <summary>
        /// No permission check is made here. The work is left to Security.UserDefaults.
        /// </summary>
        private void menubarUserDefaults_Click(object sender, CommandEventArgs e)
        {
            Security.UserDefaults();
        }

        private void toolbarOpenVersionLog_Click(object sender, CommandEventArgs e)
        {
            // The file is opened in Word explicitly. The path is wrapped in quotes because the
            // shared folder may contain spaces.
            string versionLogPath = Setting.Global.SharedAppFolder + "\\Version Log.doc";
            if (System.IO.File.Exists(versionLogPath))
            {
                // Nothing happens when the file is missing. Initialize also hides the Help menu
                // entry in that case.
                Process.Start("Winword.exe", "\"" + versionLogPath + "\"");
            }
        }

        /// <summary>
        /// Like agencySectionIcon_Click, this routes to ShowView for the agency view. ShowView
        /// makes the permission check.
        /// </summary>
        private void agencyPictureBox_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.Agency);
        }

        private void contractorsPictureBox_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.Contractor);
        }

        private void timesheetsPictureBox_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.Timesheet);
        }

        private void agencyInvoicesPictureBox_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.AgencyInvoices);
        }

        /// <summary>
        /// The link-label handlers take the same route as the matching picture-box handlers.
        /// </summary>
        private void agencyInvoiceLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowView(ViewTypes.AgencyInvoices);
        }

        private void agencyPaymentsPictureBox_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.AgencyPayments);
        }

        private void agencyPaymentLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowView(ViewTypes.AgencyPayments);
        }

        /// <summary>
        /// Raised through the registered Agencies command. ShowView makes the permission check.
        /// </summary>
        private void Agencies_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.Agency);
        }

        private void menubarAgencyinvoices_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.AgencyInvoices);
        }

        private void menubarContractors_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.Contractor);
        }

        private void menubarTimesheets_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.Timesheet);
        }

        private void menubarAgencyPayments_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.AgencyPayments);
        }

        private void contractorPaymentPictureBox_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.ContractorPayments);
        }

        private void contractorPaymentLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowView(ViewTypes.ContractorPayments);
        }

        /// <summary>
        /// The dialog is only shown when at least one contractor has an active CIS message. For
        /// example, with 0 active the form saves and closes; with 2 active, Yes saves and closes,
        /// while No cancels and nothing is saved. toolbarExit_Click reaches this handler too,
        /// because Application.Exit raises FormClosing for open forms.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CISMessages.GetContractorsActive().Count > 0 && UI.ShowQueryDialog(CIS_MESSAGE_WARNING) == System.Windows.Forms.DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
            // Runs only when the close was not cancelled above, so the saved bounds always come
            // from a window that really closed.
            Save();
        }

        private void toolbarImportContractorsFromAccounts_Click(object sender, CommandEventArgs e)
        {
            // Importing requires the edit-contractors permission. The contractor list is refreshed
            // afterwards so imported records appear without switching views.
            if (!Security.CanEditContractors)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            using (ImportContractorsFromAccountsForm form = new ImportContractorsFromAccountsForm())
            {
                form.ShowDialog();
                // Runs however the dialog was closed, including on cancel.
                contractorListControl.Refresh();
                return;
            }
        }

        /// <summary>
        /// Goes through MainForm_FormClosing, so the CIS prompt and Save apply to a menu exit as
        /// well.
        /// </summary>
        private void toolbarExit_Click(object sender, CommandEventArgs e)
        {
            Application.Exit();
        }

        private void toolbarCodes_Click(object sender, CommandEventArgs e)
        {
            // The codes list is also gated on the edit-contractors permission. -1 is passed
            // together with CodeTypes.All.
            if (!Security.CanEditContractors)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            using (CodeListForm form = new CodeListForm(Code.CodeTypes.All, -1))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Despite the command's name, this menu item is captioned "Reset Password" and resets the
        /// password.
        /// </summary>
        private void menubarPayrollPayRates_Click(object sender, CommandEventArgs e)
        {
            Security.ResetPassword();
 
        }

        /// <summary>
        /// Opens the pay-rate list modally. This method makes no permission check.
        /// </summary>
        private void toolbarGlobalPayRates_Click(object sender, CommandEventArgs e)
        {
            using (PayrollPayRateListForm form = new PayrollPayRateListForm())
            {
                form.ShowDialog();
            }
        }

        private void toolbarSettings_Click(object sender, CommandEventArgs e)
        {
            // Opening settings needs the view-system-settings permission, while the hotfix menu
            // and the flights view need the edit permission.
            if (!Security.CanViewSystemSettings)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            // CISMessages is passed by ref, so the settings form can replace the list this form
            // uses for the exit check.
            using (SettingsForm form = new SettingsForm(ref CISMessages))
            {
                form.ShowDialog();
                
                // Admin mode can be toggled in settings, so the red banner is re-synced after the
                // dialog closes.
                AdminModeLabel.Visible = Setting.Global.AdminMode;
            }
        }

        /// <summary>
        /// Opens the lock list modally. This method makes no permission check.
        /// </summary>
        private void toolbarLocks_Click(object sender, CommandEventArgs e)
        {
            using (LockListForm form = new LockListForm())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Shared by the registered toolbarHotfix command and slot 0 of toolbarHotfixs, which
        /// Initialize wires to this handler when there are six or more hotfixes.
        /// </summary>
        private void toolbarHotfix_Click(object sender, CommandEventArgs e)
        {
            using (HotFixSaveList form = new HotFixSaveList(0))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Only attached to hotfix commands in Initialize, so the sender is always a UICommand
        /// here.
        /// </summary>
        private void toolbarHotfixsOpen_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // The clicked command's Name holds the full hotfix name assigned in Initialize. It is
            // copied into the form's own Name and used as the name of the data object to open.
            UICommand icmd = (UICommand)sender;
            this.Name = icmd.Name;
            try
            {
                using (DataObject dataObject = new DataObject())
                {
                    // The using blocks dispose the results form first and then the data object.
                    // The catch below covers both the open and the dialog.
                    dataObject.Open(this.Name, "");
                    using (HotFixResultsForm form = new HotFixResultsForm(dataObject))
                    {
                        form.ShowDialog();
                    }
                }
           }
            catch (Exception ex)
            {
                // Failures opening or showing a hotfix are logged and not shown to the user.
                Log.AddException(ex);
            }
        }

        private void menubarShowAgencies_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.Agency);
        }

        private void menubarShowAgencyInvoices_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.AgencyInvoices);
        }

        private void menubarShowAgencyPayments_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.AgencyPayments);
        }

        private void menubarShowContractors_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.Contractor);
        }

        private void menubarShowContractorPayments_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.ContractorPayments);
        }

        /// <summary>
        /// Despite the name, this shows the flights view, which ShowView gates on the
        /// edit-system-settings permission.
        /// </summary>
        private void menubarShowSummary_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.Summary);
        }

        private void menubarShowTimesheets_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.Timesheet);
        }

        /// <summary>
        /// The log file name comes from Helper. What happens when the file is missing is left to
        /// Helper.OpenFile.
        /// </summary>
        private void Log_Click(object sender, CommandEventArgs e)
        {
            Helper.OpenFile(Helper.GetLogFilename());
        }

        private void toolbarAbout_Click(object sender, CommandEventArgs e)
        {
            using (AboutForm form = new AboutForm())
            {
                form.ShowDialog();
            }
        }


        /// <summary>
        /// A bare address is opened through the shell. A failure is not caught here and reaches
        /// Application_ThreadException.
        /// </summary>
        private void CommunityLink_Click(object sender, CommandEventArgs e)
        {
            Process.Start("www.vendor.example/community");
        }

        #region Initialise

        /// <summary>
        /// Called once, from the constructor inside a try block. An exception part-way leaves the
        /// later steps undone.
        /// </summary>
        private void Initialize()
        {
            // Steps run in this order: restore the window bounds saved by Save, fill the status
            // bar, lay out and permission-gate the views, wire the summary events, pick a start
            // view, then build the hotfix menu.
            Text = "Cello";

            // Detached again in Dispose. Busy then updates the first status panel whenever UI
            // signals a change in the busy state.
            UI.OnBusytEvent += new UI.OnBusyDelegate(Busy);

            // StartPosition is Manual in the designer, so these saved values are used as given.
            // WindowState is Maximized, so they become the bounds the window restores to.
            Left = Setting.User.Left;
            Top = Setting.User.Top;
            Width = Setting.User.Width;
            Height = Setting.User.Height;

            // The indices follow the order the panels were added in InitializeComponent: left,
            // center, right.
            statusBar.Panels[0].Text = "Ready.";
            // The database name is lower-cased for display only.
            statusBar.Panels[1].Text = "User : " + Setting.User.Username + " on " + Setting.Application.GetDatabaseName().ToLower();
            statusBar.Panels[2].Text = "Cello v" + Helper.GetApplicationVersionString();

            // The shared folder is read through GetFieldAsString("SharedApplicationFolder") here,
            // but through SharedAppFolder in toolbarOpenVersionLog_Click.
            if (!File.Exists(Setting.Global.GetFieldAsString("SharedApplicationFolder") + "\\Version Log.doc"))
            {
                // Only the Help menu entry is hidden. The registered toolbarOpenVersionLog command
                // stays in the command manager.
                toolbarOpenVersionLog1.Visible = Janus.Windows.UI.InheritableBoolean.False;
            }

            // The invoice list is initialised eagerly here. The agency, timesheet, payment and
            // charter lists are initialised lazily on the first ShowView.
            agencyInvoiceListControl.Initialize();

            // All views are stacked in viewsPanel with Fill dock. Which one is visible is decided
            // only by BringToFront in ShowView.
            agencyListControl.Dock = DockStyle.Fill;
            contractorListControl.Dock = DockStyle.Fill;
            timesheetListControl.Dock = DockStyle.Fill;
            agencyInvoiceListControl.Dock = DockStyle.Fill;
            agencyPaymentListControl.Dock = DockStyle.Fill;
            contractorPaymentListControl.Dock = DockStyle.Fill;
            charterListControl.Dock = DockStyle.Fill;
            summaryControl.Dock = DockStyle.Fill;
            FlightSummaryControl.Dock = DockStyle.Fill;
            contractorRestrictedListControl.Dock = DockStyle.Fill;

            // Initialised eagerly, even for users who are not restricted.
            contractorRestrictedListControl.Initialize();

            // Without agency access, the charter list is hidden as well as the agency list.
            if (!Security.CanViewAgencies)
            {
                agencyListControl.Visible = false;
                // Clearing Accessible does not remove the Click handler. The icon still routes to
                // ShowView, which repeats the permission check.
                agencySectionIcon.Accessible = false;
                menubarShowAgencies.IsEnabled = false;
                charterListControl.Visible = false;                 
            }

            if (!Security.CanViewContractors)
            {
                contractorListControl.Visible = false;
                // Unlike the other blocks, this one leaves the contractors section icon unchanged.
                menubarShowContractors.IsEnabled = false;
            }
            else
            {
                // The contractor list is initialised only when the user may view contractors.
                // ShowView never initialises it lazily.
                contractorListControl.Initialize();
            }

            if (!Security.CanViewTimesheets)
            {
                timesheetListControl.Visible = false;
                timesheetsSectionIcon.Accessible = false;
                menubarShowTimesheets.IsEnabled = false;
            }

            if (!Security.CanViewAgencyPayments)
            {
                agencyPaymentListControl.Visible = false;
                agencyPaymentsSectionIcon.Accessible = false;
                menubarShowAgencyPayments.IsEnabled = false;
            }

            if (!Security.CanViewAgencyInvoices)
            {
                agencyInvoiceListControl.Visible = false;
                agencyInvoicesSectionIcon.Accessible = false;
                menubarShowAgencyInvoices.IsEnabled = false;
            }

            if (!Security.CanViewContractorPayments)
            {
                contractorPaymentListControl.Visible = false;
                contractorPaymentSectionIcon.Accessible = false;
                menubarShowContractorPayments.IsEnabled = false;
            }

            // Flights and charters commands are disabled only when the user lacks both agency
            // viewing and contractor removal rights.
            if (!Security.CanViewAgencies && !Security.CanRemoveContractors)
            {
                menubarShowSummary.IsEnabled = false;
                // Both the registered command and its View-menu copy are disabled. The flights
                // icon keeps its Enabled value from the constructor.
                menubarShowSummary1.IsEnabled = false;
                Charter.IsEnabled = false;
            }

            // The summary control's shortcuts are wired only when the user can view both agencies
            // and contractors. Otherwise its events have no handler here.
            if (Security.CanViewAgencies && Security.CanViewContractors)
            {
                summaryControl.OnFindEvent += new SummaryControl.OnFindDelegate(FindContractor);
                summaryControl.OnAddAgencyEvent += new SummaryControl.OnAddAgencyDelegate(AddAgency);
                summaryControl.OnAddContractorEvent += new SummaryControl.OnAddContractorDelegate(AddContractor);
                summaryControl.OnAddTimesheetEvent += new SummaryControl.OnAddTimesheetDelegate(AddTimesheet);
                summaryControl.OnShowTimesheetListEvent += new SummaryControl.OnShowTimesheetListDelegate(ShowTimesheetList);
                summaryControl.OnShowAgencyInvoiceListEvent += new SummaryControl.OnShowAgencyInvoiceListDelegate(ShowAgencyInvoiceList);
                summaryControl.OnAddAgencyPaymentEvent += new SummaryControl.OnAddAgencyPaymentDelegate(AddAgencyPayment);
                summaryControl.OnShowContractorPaymentListEvent += new SummaryControl.OnShowContractorPaymentListDelegate(ShowContractorPaymentList);
                summaryControl.ViewChanged += new SummaryControl.MainFormViewChanged(summaryControl_ViewChanged);
            }

            // A saved default view of "Summary" wins over every other choice. The string
            // comparison uses the enum member name.
            if (Setting.User.GetFieldAsString("DefaultView") == ViewTypes.Summary.ToString())
            {
                // For example, with DefaultView "Summary" but no edit-system-settings permission,
                // ShowView shows the permission error at startup and leaves the designer stacking
                // in place.
                ShowView(ViewTypes.Summary);
            }
            else if (!Security.CanViewContractors)
            {
                // Go to next best option
                if (Security.CanViewAgencies)
                {
                    // Permissions are tried in this order. If none is held, no ShowView runs and
                    // the panel keeps the designer's stacking order.
                    ShowView(ViewTypes.Agency);
                }
                else if (Security.CanViewTimesheets)
                {
                    ShowView(ViewTypes.Timesheet);
                }
                else if (Security.CanViewAgencyInvoices)
                {
                    ShowView(ViewTypes.AgencyInvoices);
                }
                else if (Security.CanViewAgencyPayments)
                {
                    ShowView(ViewTypes.AgencyPayments);
                }
                else if (Security.CanViewContractorPayments)
                {
                    ShowView(ViewTypes.ContractorPayments);
                }
            }
            else
            {
                // For a restricted user this call brings the restricted list forward instead.
                ShowView(ViewTypes.Contractor);
                // The start page, whose shortcuts are wired above, opens over the contractor list.
                if (Security.CanViewAgencies)
                {
                    summaryControl.BringToFront();
                    contractorsSectionIcon.Selected = false;
                }
            }

            // The side image is only applied when the setting holds an image, so the picture box
            // otherwise keeps no background.
            if (Setting.Global.GetFieldAsImage("SideImage") != null)
            {
                // The setting is read a second time for the assignment.
                backgroundPictureBox.BackgroundImage = Setting.Global.GetFieldAsImage("SideImage");
            }

            // Hotfix menu entries are built only for users who may edit system settings.
            if (Security.CanEditSystemSettings)
            {
                // Holds the rows of "HotfixList_List". Each row's "name" field becomes one menu
                // entry.
                DataObject dodhotfixs = new DataObject();
                dodhotfixs.Open("HotfixList_List");
                // Fewer than six hotfixes each get their own Tools entry in slots 1 to Count. For
                // example, 3 rows use slots 1, 2 and 3 with keys "toolbarHotfixs2" to
                // "toolbarHotfixs4". Six or more collapse into one "Hotfixs" entry that opens the
                // save list.
                if (dodhotfixs.Count < 6)
                {
                    // With zero rows the loop does not run and no hotfix entry is added, because
                    // the designer command is not in Tools either.
                    for (int intcount = 1; intcount < dodhotfixs.Count + 1; intcount++)
                    {
                        // The last name read stays in the public hotfixname field after the loop.
                        hotfixname = dodhotfixs.GetFieldAsString(intcount - 1, "name");
                        // The offset by one keeps these keys distinct from "toolbarHotfixs1",
                        // which the other branch gives to slot 0.
                        toolbarHotfixs[intcount].Key = "toolbarHotfixs" + (intcount + 1).ToString();
                        toolbarHotfixs[intcount].Name = hotfixname;
                        // Only the caption drops the "HotFixCustom_" prefix. Name keeps the full
                        // value, which toolbarHotfixsOpen_Click opens by.
                        toolbarHotfixs[intcount].Text = hotfixname.Replace("HotFixCustom_","");
                        // Each slot is wired once, because Initialize runs once per form.
                        toolbarHotfixs[intcount].Click += new CommandEventHandler(toolbarHotfixsOpen_Click);
                        // Each command must be registered with the command manager as well as
                        // added under Tools to appear in the menu.
                        commandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                                                          toolbarHotfixs[intcount]});
                        toolbarTools.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                                                          toolbarHotfixs[intcount]});
                    }
                }
                else
                {
                    // Slot 0 was created without a key, so it is given its key, name and caption
                    // here.
                    toolbarHotfixs[0].Key = "toolbarHotfixs1";
                    // Matches the Name of the designer toolbarHotfix command.
                    toolbarHotfixs[0].Name = "toolbarHotfix";
                    toolbarHotfixs[0].Text = "Hotfixs";
                    toolbarHotfixs[0].Click += new CommandEventHandler(toolbarHotfix_Click);
                    commandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                                                          toolbarHotfixs[0]});
                    toolbarTools.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
                                                          toolbarHotfixs[0]});
                }
            }
        }

        /// <summary>
        /// Forwards any view type the start page asks for. ShowView still applies that view's
        /// permission check.
        /// </summary>
        void summaryControl_ViewChanged(ViewTypes View)
        {
            ShowView(View);
        }

        /// <summary>
        /// When a permission check returns early, the icons have already been cleared, so the
        /// previous view stays in front with no icon highlighted.
        /// </summary>
        private void ShowView(ViewTypes viewType)
        {
            // Every section icon is cleared first so at most one is highlighted. Charters and
            // Summary never set an icon, so after them none is highlighted.
            agencySectionIcon.Selected = false;
            contractorsSectionIcon.Selected = false;
            timesheetsSectionIcon.Selected = false;
            agencyPaymentsSectionIcon.Selected = false;
            agencyInvoicesSectionIcon.Selected = false;
            contractorsSectionIcon.Selected = false;
            contractorPaymentSectionIcon.Selected = false;

            // The checks below are separate ifs, but only one can match, because viewType holds a
            // single value.
            if (viewType == ViewTypes.Contractor)
            {
                // Restricted users are checked before the view permission and always get the
                // restricted list, even without CanViewContractors.
                if (Security.IsRestricted)
                {
                    contractorRestrictedListControl.BringToFront();
                    contractorsSectionIcon.Selected = true;
                }
                else if (!Security.CanViewContractors)
                {
                    return;
                }
                else
                {
                    contractorListControl.BringToFront();
                    // The contractor list is refreshed on every switch, but not initialised here;
                    // that happens only in Initialize.
                    contractorListControl.Refresh();
                    contractorsSectionIcon.Selected = true;
                }
            }

            if (viewType == ViewTypes.Agency)
            {
                if (!Security.CanViewAgencies)
                {
                    return;
                }

                // Each list is initialised once, on its first display, and refreshed on every
                // later display.
                if (!agencyListControl.IsInitialized)
                {
                    agencyListControl.Initialize();
                }

                agencyListControl.BringToFront();
                // Refresh is called on every display, including the first one right after
                // Initialize.
                agencyListControl.Refresh();
                agencySectionIcon.Selected = true;
            }

            if (viewType == ViewTypes.Timesheet)
            {
                if (!Security.CanViewTimesheets)
                {
                    return;
                }

                if (!timesheetListControl.IsInitialized)
                {
                    timesheetListControl.Initialize();
                }

                timesheetListControl.BringToFront();
                timesheetListControl.Refresh();
                timesheetsSectionIcon.Selected = true;
            }

            if (viewType == ViewTypes.AgencyInvoices)
            {
                if (!Security.CanViewAgencyInvoices)
                {
                    return;
                }

                if (!agencyInvoiceListControl.IsInitialized)
                {
                    agencyInvoiceListControl.Initialize();
                }

                agencyInvoiceListControl.BringToFront();
                agencyInvoiceListControl.Refresh();
                agencyInvoicesSectionIcon.Selected = true;
            }

            if (viewType == ViewTypes.AgencyPayments)
            {
                if (!Security.CanViewAgencyPayments)
                {
                    return;
                }

                if (!agencyPaymentListControl.IsInitialized)
                {
                    agencyPaymentListControl.Initialize();
                }

                agencyPaymentListControl.BringToFront();
                agencyPaymentListControl.Refresh();
                agencyPaymentsSectionIcon.Selected = true;
            }

            if (viewType == ViewTypes.ContractorPayments)
            {
                if (!Security.CanViewContractorPayments)
                {
                    return;
                }

                if (!contractorPaymentListControl.IsInitialized)
                {
                    contractorPaymentListControl.Initialize();
                }

                contractorPaymentListControl.BringToFront();
                contractorPaymentListControl.Refresh();
                contractorPaymentSectionIcon.Selected = true;
            }

            // The charter view is gated on CanViewCharters, whereas the charter list's visibility
            // in Initialize follows CanViewAgencies.
            if (viewType == ViewTypes.Charters)
            {
                if (!Security.CanViewCharters)
                {
                    return;
                }

                if (!charterListControl.IsInitialized)
                {
                    charterListControl.Initialize();
                }

                charterListControl.BringToFront();
                // No section icon is selected here, so the charter icon is never highlighted.
                charterListControl.Refresh();                               
            }
            
            // The flights view requires the edit-system-settings permission, not a view
            // permission. It is the only branch here that shows an error dialog.
            if(viewType == ViewTypes.Summary)
            {                
                if (!Security.CanEditSystemSettings)
                {
                    UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                    return;
                }
                else
                {
                    // The flight summary is re-initialised every time it is shown, not once.
                    FlightSummaryControl.Initialize();
                    FlightSummaryControl.BringToFront();
                    FlightSummaryControl.Refresh();
                }
            }


        }

        /// <summary>
        /// Wired to the start page's find event only when the user may view both agencies and
        /// contractors.
        /// </summary>
        private void FindContractor(string searchText)
        {
            // A blank or whitespace-only search does not switch views. Otherwise it only switches
            // to the contractor view; the search text is not passed on.
            if (searchText.Trim() == string.Empty)
            {
                return;
            }

            ShowView(ViewTypes.Contractor);
        }

        /// <summary>
        /// Used by AddAgency.
        /// </summary>
        private void ShowAgencyList()
        {
            ShowView(ViewTypes.Agency);
        }

        private void AddAgency()
        {
            if (!Security.CanEditAgencies)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            // The agency list is brought forward before New is called, so the new record opens on
            // the visible list.
            ShowAgencyList();
            // Permission is checked with CanEditAgencies before this point, but ShowView still
            // returns silently without CanViewAgencies.
            agencyListControl.New();
            // Repaints the whole form after the new record is started.
            Refresh();
        }

        private void AddContractor()
        {
            if (!Security.CanEditContractors)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            ShowView(ViewTypes.Contractor);
            // New is called even if ShowView returned early because contractors are not viewable.
            contractorListControl.New();
            Refresh();
        }

        /// <summary>
        /// Follows the same pattern as AddAgency: check the edit permission, show the list, then
        /// call New.
        /// </summary>
        private void AddTimesheet()
        {
            if (!Security.CanEditTimesheets)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            ShowView(ViewTypes.Timesheet);
            timesheetListControl.New();
            Refresh();
        }

        private void ShowTimesheetList()
        {
            ShowView(ViewTypes.Timesheet);
        }

        private void ShowAgencyInvoiceList()
        {
            ShowView(ViewTypes.AgencyInvoices);
        }

        /// <summary>
        /// Follows the same pattern. The edit permission is checked first and the view permission
        /// later inside ShowView.
        /// </summary>
        private void AddAgencyPayment()
        {
            if (!Security.CanEditAgencyPayments)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }

            ShowView(ViewTypes.AgencyPayments);
            agencyPaymentListControl.New();
            Refresh();
        }

        private void ShowContractorPaymentList()
        {
            ShowView(ViewTypes.ContractorPayments);
        }

        /// <summary>
        /// Raised through UI.OnBusytEvent, which Initialize subscribes and Dispose detaches.
        /// </summary>
        private void Busy(bool state)
        {
            if (state)
            {
                // The leading space separates the text from the image set on the next line.
                statusBar.Panels[0].Text = " Busy...";
                // Image index 0 is the first image in imageList, shown while busy. -1 clears the
                // image.
                statusBar.Panels[0].ImageIndex = 0;
            }
            else
            {
                statusBar.Panels[0].Text = "Ready.";
                statusBar.Panels[0].ImageIndex = -1;
            }
            // The status bar is repainted at once, because the busy state is usually set just
            // before blocking work on the UI thread.
            statusBar.Refresh();
        }

        

        /// <summary>
        /// These member names are also compared as strings against the stored "DefaultView" user
        /// setting, so renaming Summary changes which saved value matches.
        /// </summary>
        public enum ViewTypes
        {
            /// <summary>
            /// Only the names matter in this file. The numeric values are not used.
            /// </summary>
            Agency,
            AgencyInvoices,
            AgencyPayments,
            Contractor,
            ContractorPayments,
            Summary,
            Timesheet,
            Charters
        }

        #endregion Initialise

        #region Save

        /// <summary>
        /// This runs on FormClosing and stores the current bounds that Initialize restores on the
        /// next start. If the form is maximised, the maximised bounds are saved.
        /// </summary>
        private void Save()
        {
            // Save Main form
            Setting.User.Left = Left;
            // Reads the current bounds. Setting.User.Save then stores them for Initialize to
            // restore.
            Setting.User.Top = Top;
            Setting.User.Width = Width;
            Setting.User.Height = Height;
            Setting.User.Save();
        }

        #endregion Save

        /// <summary>
        /// The View-menu Charters entry routes here. ShowView gates it on CanViewCharters.
        /// </summary>
        private void toolbarCharters_Click(object sender, CommandEventArgs e)
        {
            ShowView(ViewTypes.Charters);
        }

        /// <summary>
        /// Wired to the menu bar's CommandClick in the designer. With an empty body, each command's
        /// own Click handler does the work.
        /// </summary>
        private void uiCommandBar1_CommandClick(object sender, CommandEventArgs e)
        {
        }

        /// <summary>
        /// Wired to websiteLabel's LinkClicked. A failure to start the shell reaches
        /// Application_ThreadException.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("www.vendor.example");
        }

        /// <summary>
        /// Each section icon handler only names a view. Permission checks and highlighting are done
        /// in ShowView.
        /// </summary>
        private void agencySectionIcon_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.Agency);
        }

        private void contractorsSectionIcon_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.Contractor);
        }

        private void timesheetsSectionIcon_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.Timesheet);
        }

        private void agencyInvoicesSectionIcon_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.AgencyInvoices);
        }

        private void agencyPaymentsSectionIcon_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.AgencyPayments);
        }

        private void contractorPaymentSectionIcon_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.ContractorPayments);
        }

        private void charterSectionIcon_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.Charters);
        }

        /// <summary>
        /// Wired to the form's Load event. All startup work runs in the constructor instead.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Wired to the agency icon's Load event in the designer.
        /// </summary>
        private void agencySectionIcon_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// The flights icon is always enabled. Without the edit-system-settings permission,
        /// ShowView shows an error dialog.
        /// </summary>
        private void flightsSelectionIcon_Click(object sender, EventArgs e)
        {
            ShowView(ViewTypes.Summary);
        }
    }
}
