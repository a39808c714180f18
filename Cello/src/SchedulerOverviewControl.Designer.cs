namespace Cello
{
    partial class SchedulerOverviewControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.Printing.DailyPrintStyle dailyPrintStyle1 = new DevExpress.XtraScheduler.Printing.DailyPrintStyle();
            DevExpress.XtraScheduler.Printing.WeeklyPrintStyle weeklyPrintStyle1 = new DevExpress.XtraScheduler.Printing.WeeklyPrintStyle();
            DevExpress.XtraScheduler.Printing.MonthlyPrintStyle monthlyPrintStyle1 = new DevExpress.XtraScheduler.Printing.MonthlyPrintStyle();
            DevExpress.XtraScheduler.Printing.TriFoldPrintStyle triFoldPrintStyle1 = new DevExpress.XtraScheduler.Printing.TriFoldPrintStyle();
            DevExpress.XtraScheduler.Printing.CalendarDetailsPrintStyle calendarDetailsPrintStyle1 = new DevExpress.XtraScheduler.Printing.CalendarDetailsPrintStyle();
            DevExpress.XtraScheduler.Printing.MemoPrintStyle memoPrintStyle1 = new DevExpress.XtraScheduler.Printing.MemoPrintStyle();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler3 = new DevExpress.XtraScheduler.TimeRuler();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulerOverviewControl));
            this.DataStorage = new DevExpress.XtraScheduler.SchedulerDataStorage(this.components);
            this.OverviewControl = new DevExpress.XtraScheduler.SchedulerControl();
            this.UIResourceTree = new DevExpress.XtraScheduler.UI.ResourcesTree();
            this.colId = new DevExpress.XtraScheduler.Native.ResourceTreeColumn();
            this.colName = new DevExpress.XtraScheduler.Native.ResourceTreeColumn();
            this.colRank = new DevExpress.XtraScheduler.Native.ResourceTreeColumn();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
            this.TodayButton = new DevExpress.XtraBars.BarButtonItem();
            this.GoToDateButton = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.PrintButton = new DevExpress.XtraBars.BarButtonItem();
            this.DepartmentItemControl = new DevExpress.XtraBars.BarEditItem();
            this.DepartmentItemPopup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ZoomInButton = new DevExpress.XtraBars.BarButtonItem();
            this.ZoomOutButton = new DevExpress.XtraBars.BarButtonItem();
            this.SaveButton = new DevExpress.XtraBars.BarButtonItem();
            this.LeaveSummaryButton = new DevExpress.XtraBars.BarButtonItem();
            this.ReportsButton = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.GoToGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.FilterGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ActionsGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ReportsButtonGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.DataStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverviewControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UIResourceTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepartmentItemPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataStorage
            // 
            this.DataStorage.AppointmentDependencies.AutoReload = false;
            this.DataStorage.AppointmentChanging += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.DataStorage_AppointmentChanging);
            this.DataStorage.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.DataStorage_AppointmentsChanged);
            // 
            // OverviewControl
            // 
            this.OverviewControl.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Timeline;
            this.OverviewControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OverviewControl.DataStorage = this.DataStorage;
            this.OverviewControl.GroupType = DevExpress.XtraScheduler.SchedulerGroupType.Resource;
            this.OverviewControl.Location = new System.Drawing.Point(243, 3);
            this.OverviewControl.Name = "OverviewControl";
            this.OverviewControl.OptionsCustomization.AllowAppointmentDragBetweenResources = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.OverviewControl.OptionsPrint.PrintPreviewFormKind = DevExpress.XtraScheduler.Printing.PrintPreviewFormKind.Standard;
            this.OverviewControl.OptionsPrint.PrintStyle = DevExpress.XtraScheduler.Printing.SchedulerPrintStyleKind.Weekly;
            triFoldPrintStyle1.LeftSection = DevExpress.XtraScheduler.Printing.PrintStyleSectionKind.MonthlyCalendar;
            triFoldPrintStyle1.MiddleSection = DevExpress.XtraScheduler.Printing.PrintStyleSectionKind.MonthlyCalendar;
            this.OverviewControl.PrintStyles.Add(dailyPrintStyle1);
            this.OverviewControl.PrintStyles.Add(weeklyPrintStyle1);
            this.OverviewControl.PrintStyles.Add(monthlyPrintStyle1);
            this.OverviewControl.PrintStyles.Add(triFoldPrintStyle1);
            this.OverviewControl.PrintStyles.Add(calendarDetailsPrintStyle1);
            this.OverviewControl.PrintStyles.Add(memoPrintStyle1);
            this.OverviewControl.Size = new System.Drawing.Size(495, 290);
            this.OverviewControl.Start = new System.DateTime(2019, 9, 30, 0, 0, 0, 0);
            this.OverviewControl.TabIndex = 1;
            this.OverviewControl.Text = "schedulerControl1";
            this.OverviewControl.Views.AgendaView.Enabled = false;
            this.OverviewControl.Views.DayView.Enabled = false;
            this.OverviewControl.Views.DayView.TimeRulers.Add(timeRuler1);
            this.OverviewControl.Views.FullWeekView.TimeRulers.Add(timeRuler2);
            this.OverviewControl.Views.GanttView.Enabled = false;
            this.OverviewControl.Views.TimelineView.AppointmentDisplayOptions.EndTimeVisibility = DevExpress.XtraScheduler.AppointmentTimeVisibility.Never;
            this.OverviewControl.Views.TimelineView.AppointmentDisplayOptions.StartTimeVisibility = DevExpress.XtraScheduler.AppointmentTimeVisibility.Never;
            this.OverviewControl.Views.TimelineView.AppointmentDisplayOptions.TimeDisplayType = DevExpress.XtraScheduler.AppointmentTimeDisplayType.Clock;
            this.OverviewControl.Views.TimelineView.ResourcesPerPage = 10;
            this.OverviewControl.Views.TimelineView.StatusDisplayType = default(DevExpress.XtraScheduler.SchedulerViewStatusDisplayType);
            this.OverviewControl.Views.WeekView.Enabled = false;
            this.OverviewControl.Views.WorkWeekView.Enabled = false;
            this.OverviewControl.Views.WorkWeekView.TimeRulers.Add(timeRuler3);
            this.OverviewControl.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.OverviewControl_EditAppointmentFormShowing);
            // 
            // UIResourceTree
            // 
            this.UIResourceTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.UIResourceTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.UIResourceTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colId,
            this.colName,
            this.colRank});
            this.UIResourceTree.Cursor = System.Windows.Forms.Cursors.Default;
            this.UIResourceTree.Location = new System.Drawing.Point(3, 3);
            this.UIResourceTree.Name = "UIResourceTree";
            this.UIResourceTree.OptionsBehavior.Editable = false;
            this.UIResourceTree.SchedulerControl = this.OverviewControl;
            this.UIResourceTree.Size = new System.Drawing.Size(234, 271);
            this.UIResourceTree.TabIndex = 3;
            this.UIResourceTree.VertScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            this.UIResourceTree.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.UIResourceTree_MouseDoubleClick);
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            this.colId.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colRank
            // 
            this.colRank.Caption = "Rank";
            this.colRank.FieldName = "Rank";
            this.colRank.Name = "colRank";
            this.colRank.Visible = true;
            this.colRank.VisibleIndex = 1;
            this.colRank.Width = 60;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowCustomization = true;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem,
            this.barSubItem1,
            this.barButtonGroup1,
            this.barButtonGroup2,
            this.TodayButton,
            this.GoToDateButton,
            this.PrintButton,
            this.DepartmentItemControl,
            this.ZoomInButton,
            this.ZoomOutButton,
            this.SaveButton,
            this.LeaveSummaryButton,
            this.ReportsButton});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 56;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1,
            this.DepartmentItemPopup});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(959, 126);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "File";
            this.barSubItem1.Id = 2;
            this.barSubItem1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem1.ImageOptions.Image")));
            this.barSubItem1.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barSubItem1.ImageOptions.LargeImage")));
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // barButtonGroup1
            // 
            this.barButtonGroup1.Caption = "ViewGroup";
            this.barButtonGroup1.Id = 11;
            this.barButtonGroup1.Name = "barButtonGroup1";
            // 
            // barButtonGroup2
            // 
            this.barButtonGroup2.Caption = "ViewGroup2";
            this.barButtonGroup2.Id = 15;
            this.barButtonGroup2.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesText;
            this.barButtonGroup2.Name = "barButtonGroup2";
            this.barButtonGroup2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // TodayButton
            // 
            this.TodayButton.Caption = "Today";
            this.TodayButton.Id = 45;
            this.TodayButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TodayButton.ImageOptions.Image")));
            this.TodayButton.Name = "TodayButton";
            this.TodayButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.TodayButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TodayButton_ItemClick);
            // 
            // GoToDateButton
            // 
            this.GoToDateButton.Caption = "Date";
            this.GoToDateButton.Edit = this.repositoryItemDateEdit1;
            this.GoToDateButton.EditWidth = 100;
            this.GoToDateButton.Id = 47;
            this.GoToDateButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("GoToDateButton.ImageOptions.SvgImage")));
            this.GoToDateButton.Name = "GoToDateButton";
            this.GoToDateButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.GoToDateButton.EditValueChanged += new System.EventHandler(this.GoToDateButton_EditValueChanged);
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // PrintButton
            // 
            this.PrintButton.Caption = "Print";
            this.PrintButton.Id = 48;
            this.PrintButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("PrintButton.ImageOptions.SvgImage")));
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.PrintButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintButton_ItemClick);
            // 
            // DepartmentItemControl
            // 
            this.DepartmentItemControl.Caption = "Department";
            this.DepartmentItemControl.Edit = this.DepartmentItemPopup;
            this.DepartmentItemControl.EditWidth = 100;
            this.DepartmentItemControl.Id = 50;
            this.DepartmentItemControl.Name = "DepartmentItemControl";
            this.DepartmentItemControl.EditValueChanged += new System.EventHandler(this.DepartmentLookUpEditItem_EditValueChanged);
            // 
            // DepartmentItemPopup
            // 
            this.DepartmentItemPopup.AcceptEditorTextAsNewValue = DevExpress.Utils.DefaultBoolean.False;
            this.DepartmentItemPopup.AutoHeight = false;
            this.DepartmentItemPopup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DepartmentItemPopup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.DepartmentItemPopup.Name = "DepartmentItemPopup";
            this.DepartmentItemPopup.NullText = "";
            // 
            // ZoomInButton
            // 
            this.ZoomInButton.Caption = "Zoom In";
            this.ZoomInButton.Id = 51;
            this.ZoomInButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ZoomInButton.ImageOptions.SvgImage")));
            this.ZoomInButton.Name = "ZoomInButton";
            this.ZoomInButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ZoomInButton_ItemClick);
            // 
            // ZoomOutButton
            // 
            this.ZoomOutButton.Caption = "Zoom Out";
            this.ZoomOutButton.Id = 52;
            this.ZoomOutButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ZoomOutButton.ImageOptions.SvgImage")));
            this.ZoomOutButton.Name = "ZoomOutButton";
            this.ZoomOutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ZoomOutButton_ItemClick);
            // 
            // SaveButton
            // 
            this.SaveButton.Caption = "Save Changes";
            this.SaveButton.Id = 53;
            this.SaveButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("SaveButton.ImageOptions.SvgImage")));
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.SaveButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveButton_ItemClick);
            // 
            // LeaveSummaryButton
            // 
            this.LeaveSummaryButton.Caption = "Leave Summary";
            this.LeaveSummaryButton.Id = 54;
            this.LeaveSummaryButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("LeaveSummaryButton.ImageOptions.SvgImage")));
            this.LeaveSummaryButton.Name = "LeaveSummaryButton";
            this.LeaveSummaryButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.LeaveSummaryButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LeaveSummaryButton_ItemClick);
            // 
            // ReportsButton
            // 
            this.ReportsButton.Caption = "Other Reports";
            this.ReportsButton.Id = 55;
            this.ReportsButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ReportsButton.ImageOptions.SvgImage")));
            this.ReportsButton.Name = "ReportsButton";
            this.ReportsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReportsButton_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.GoToGroup,
            this.FilterGroup,
            this.ActionsGroup,
            this.ReportsButtonGroup});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Scheduler";
            // 
            // GoToGroup
            // 
            this.GoToGroup.ItemLinks.Add(this.TodayButton);
            this.GoToGroup.ItemLinks.Add(this.GoToDateButton);
            this.GoToGroup.Name = "GoToGroup";
            this.GoToGroup.Text = "Go To";
            // 
            // FilterGroup
            // 
            this.FilterGroup.ItemLinks.Add(this.DepartmentItemControl);
            this.FilterGroup.Name = "FilterGroup";
            this.FilterGroup.Text = "Filters";
            // 
            // ActionsGroup
            // 
            this.ActionsGroup.ItemLinks.Add(this.PrintButton);
            this.ActionsGroup.ItemLinks.Add(this.ZoomInButton);
            this.ActionsGroup.ItemLinks.Add(this.ZoomOutButton);
            this.ActionsGroup.ItemLinks.Add(this.SaveButton);
            this.ActionsGroup.Name = "ActionsGroup";
            this.ActionsGroup.Text = "Actions";
            // 
            // ReportsButtonGroup
            // 
            this.ReportsButtonGroup.ItemLinks.Add(this.LeaveSummaryButton);
            this.ReportsButtonGroup.ItemLinks.Add(this.ReportsButton);
            this.ReportsButtonGroup.Name = "ReportsButtonGroup";
            this.ReportsButtonGroup.Text = "Reports";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(3, 132);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.UIResourceTree);
            this.splitContainer1.Panel1.Controls.Add(this.OverviewControl);
            this.splitContainer1.Panel2MinSize = 1;
            this.splitContainer1.Size = new System.Drawing.Size(942, 459);
            this.splitContainer1.SplitterDistance = 426;
            this.splitContainer1.SplitterWidth = 10;
            this.splitContainer1.TabIndex = 6;
            // 
            // SchedulerOverviewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "SchedulerOverviewControl";
            this.Size = new System.Drawing.Size(959, 594);
            ((System.ComponentModel.ISupportInitialize)(this.DataStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverviewControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UIResourceTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepartmentItemPopup)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraScheduler.SchedulerDataStorage DataStorage;
        private DevExpress.XtraScheduler.SchedulerControl OverviewControl;
        private DevExpress.XtraScheduler.UI.ResourcesTree UIResourceTree;
        private DevExpress.XtraScheduler.Native.ResourceTreeColumn colId;
        private DevExpress.XtraScheduler.Native.ResourceTreeColumn colRank;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup GoToGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup FilterGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ActionsGroup;
        private DevExpress.XtraBars.BarButtonItem TodayButton;
        private DevExpress.XtraBars.BarEditItem GoToDateButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarButtonItem PrintButton;
        private DevExpress.XtraBars.BarEditItem DepartmentItemControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit DepartmentItemPopup;
        private DevExpress.XtraBars.BarButtonItem ZoomInButton;
        private DevExpress.XtraBars.BarButtonItem ZoomOutButton;
        private DevExpress.XtraBars.BarButtonItem SaveButton;
        private DevExpress.XtraBars.BarButtonItem LeaveSummaryButton;
        private DevExpress.XtraBars.BarButtonItem ReportsButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ReportsButtonGroup;
        private DevExpress.XtraScheduler.Native.ResourceTreeColumn colName;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
