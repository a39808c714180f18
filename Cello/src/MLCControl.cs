/*
 * Hosts one agency's MLC template in a tab control: a Guide tab with the template's details, up to
 * ten topic buttons and a description box, and fourteen page tabs. Initialize must run first,
 * because it creates the AgencyMLC that every other method reads. SetTemplate then points MLC at a
 * template, copies its header fields into the Guide tab, and refills the topic buttons from
 * MLC.ItemList() and the page controls from MLC.PageList(). Checking a topic button shows that
 * item's text. Save passes to each page control, and the DMLC button writes a PDF from MLC's
 * current page list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// The Guide tab shows template details plus up to ten topic buttons. The fourteen page tabs
    /// each hold one MLCPageControl, bound by position to rows 0 to 13 of the template page list.
    /// </summary>
    public class MLCControl : UserControl
    {
        /// <summary>
        /// Holds the only data source for the control. It is null from construction until
        /// Initialize, so any method that reads it before then throws.
        /// </summary>
        private AgencyMLC MLC;
        /// <summary>
        /// Returns -1 until Initialize has created MLC, and page controls are given this value when
        /// a template is set.
        /// </summary>
        private int AgencyID { get { return MLC != null ? MLC.GetFieldAsInt("AgencyID") : -1; } }
        /// <summary>
        /// Reading gives -1 while MLC is null, but writing goes straight to MLC with no such
        /// fallback.
        /// </summary>
        private int MLCTemplateID {
            get { return MLC != null ? MLC.GetFieldAsInt("MLCTemplateID") : -1; }
            set { MLC.SetFieldValue("MLCTemplateID", value); }
        }
        private IContainer components;
        private TabControl MainTabControl;
        private TabPage GuideTabPage;
        private TabPage Page01TabPage;
        private TabPage Page02TabPage;
        private TabPage Page03TabPage;
        private TabPage Page04TabPage;
        private TabPage Page05TabPage;
        private TabPage Page06TabPage;
        private TabPage Page07TabPage;
        private TabPage Page08TabPage;
        private TabPage Page09TabPage;
        private TabPage Page10TabPage;
        private TabPage Page11TabPage;
        private TabPage Page12TabPage;
        private TabPage Page13TabPage;
        private TabPage Page14TabPage;
        /// <summary>
        /// Each page control keeps its designer values, all IDs -1 and empty strings, until
        /// RefreshPages fills it from the page list.
        /// </summary>
        private MLCPageControl mlcPageControl1;
        private MLCPageControl mlcPageControl2;
        private MLCPageControl mlcPageControl3;
        private MLCPageControl mlcPageControl4;
        private MLCPageControl mlcPageControl5;
        private MLCPageControl mlcPageControl6;
        private MLCPageControl mlcPageControl7;
        private MLCPageControl mlcPageControl8;
        private MLCPageControl mlcPageControl9;
        private MLCPageControl mlcPageControl10;
        private MLCPageControl mlcPageControl11;
        private MLCPageControl mlcPageControl12;
        private MLCPageControl mlcPageControl13;
        private MLCPageControl mlcPageControl14;
        /// <summary>
        /// The ten buttons share the Guide tab as their parent, so WinForms keeps at most one of
        /// them checked at a time.
        /// </summary>
        private RadioButton Item10RadioButton;
        private RadioButton Item09RadioButton;
        private RadioButton Item08RadioButton;
        private RadioButton Item07RadioButton;
        private RadioButton Item06RadioButton;
        private RadioButton Item05RadioButton;
        private RadioButton Item04RadioButton;
        private RadioButton Item03RadioButton;
        private RadioButton Item02RadioButton;
        private RadioButton Item01RadioButton;
        private StandardControls.ButtonControl OutputDmlc2Button;
        private StandardControls.TextControl NameTextControl;
        private StandardControls.TextControl FlagTextControl;
        private StandardControls.TextControl CreatedByTextControl;
        private StandardControls.TextControl VersionTextControl;
        private StandardControls.TextControl DescriptionTextControl;

        /// <summary>
        /// Builds only the controls. MLC stays null here, so AgencyID reads -1 until Initialize
        /// runs.
        /// </summary>
        public MLCControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A second call replaces MLC with a new instance for the given agency. The buttons, text
        /// boxes and page controls keep whatever the last SetTemplate put in them until SetTemplate
        /// runs again.
        /// </summary>
        public void Initialize(int AgencyIDIn)
        {
            MLC = new AgencyMLC(AgencyIDIn);
        }

        public void SetTemplate(int TemplateID)
        {
            // The template ID is written both as a field and through the property, so the field
            // stays in step with MLC.Template, which is read next. Initialize must be called
            // before this, because MLC is null until then.
            MLCTemplateID = TemplateID;
            MLC.MLCTemplateID = TemplateID;

            if (MLC.Template != null)
            {
                // When Template is null, these four boxes are not cleared and keep the previous
                // template's values.
                NameTextControl.Text = MLC.Template.GetFieldAsString("Name");
                FlagTextControl.Text = MLC.Template.GetFieldAsString("Flag");
                VersionTextControl.Text = MLC.Template.GetFieldAsString("Version");
                CreatedByTextControl.Text = MLC.Template.GetFieldAsString("CreatedBy");
            }

            // Items are refreshed before pages. Each page control also receives AgencyID, which is
            // read from MLC at that point.
            RefreshItems();
            RefreshPages();
        }

        private void RefreshItems()
        {
            MLCTemplateItemList Item = MLC.ItemList();

            // With an empty item list the buttons and description keep whatever the previous
            // template put there. Otherwise the first row is shown in the description by default.
            if (Item.Count > 0)
            {
                // Only rows 0 to 9 get a button, so any item row beyond the tenth has no button on
                // the Guide tab.
                RefreshButton(Item01RadioButton, 0, Item);
                RefreshButton(Item02RadioButton, 1, Item);
                RefreshButton(Item03RadioButton, 2, Item);
                RefreshButton(Item04RadioButton, 3, Item);
                RefreshButton(Item05RadioButton, 4, Item);
                RefreshButton(Item06RadioButton, 5, Item);
                RefreshButton(Item07RadioButton, 6, Item);
                RefreshButton(Item08RadioButton, 7, Item);
                RefreshButton(Item09RadioButton, 8, Item);
                RefreshButton(Item10RadioButton, 9, Item);

                // This fills the description without checking any button, so a button can stay
                // checked from an earlier template while row 0 is shown.
                DescriptionTextControl.Label = Item.GetFieldAsString(0, "Description");
                DescriptionTextControl.Text = Item.GetFieldAsBinaryString(0, "Text");
            }
        }

        private void RefreshButton(RadioButton ButtonItem, int LineNumber, MLCTemplateItemList Items)
        {
            string ButtonName = Items.GetFieldAsString(LineNumber, "Description");

            // Rows with a blank description, or one equal to "not set" in any case or with
            // surrounding spaces, hide their button. Other rows show their button again, so a
            // later template that fills that row makes it visible.
            if (string.IsNullOrWhiteSpace(ButtonName) || ButtonName.Trim().ToLower() == "not set")
            {
                ButtonItem.Visible =  false;
                return;
            }

            ButtonItem.Visible = true;
            // A button's text is replaced only when it becomes visible. A hidden button keeps its
            // old caption, which is "Not Set" from the designer or a previous template's name. For
            // example, " NOT SET " trims and lowers to "not set", so its button is hidden and its
            // text is left unchanged.
            ButtonItem.Text = ButtonName;
        }
        
        private void RefreshPages()
        {
            MLCTemplatePageList Pages = MLC.PageList();

            // With an empty page list the fourteen page controls keep their previous contents. The
            // list must hold at least fourteen rows when it is not empty, because page controls
            // are filled by fixed row numbers 0 to 13.
            if (Pages.Count > 0)
            {
                // Tab N takes row N-1, so reordering the page list changes which tab shows which
                // page.
                InitializPage(mlcPageControl1, ref Pages, 0);
                InitializPage(mlcPageControl2, ref Pages, 1);
                InitializPage(mlcPageControl3, ref Pages, 2);
                InitializPage(mlcPageControl4, ref Pages, 3);
                InitializPage(mlcPageControl5, ref Pages, 4);
                InitializPage(mlcPageControl6, ref Pages, 5);
                InitializPage(mlcPageControl7, ref Pages, 6);
                InitializPage(mlcPageControl8, ref Pages, 7);
                InitializPage(mlcPageControl9, ref Pages, 8);
                InitializPage(mlcPageControl10, ref Pages, 9);
                InitializPage(mlcPageControl11, ref Pages, 10);
                InitializPage(mlcPageControl12, ref Pages, 11);
                InitializPage(mlcPageControl13, ref Pages, 12);
                InitializPage(mlcPageControl14, ref Pages, 13);
            }
        }
        
        /// <summary>
        /// Saves every page control in tab order, including controls that were never initialised
        /// for a template.
        /// </summary>
        public void Save()
        {
            // MLC is not used here, so this touches only the page controls and needs no template
            // to be set first.
            mlcPageControl1.Save();
            mlcPageControl2.Save();
            mlcPageControl3.Save();
            mlcPageControl4.Save();
            mlcPageControl5.Save();
            mlcPageControl6.Save();
            mlcPageControl7.Save();
            mlcPageControl8.Save();
            mlcPageControl9.Save();
            mlcPageControl10.Save();
            mlcPageControl11.Save();
            mlcPageControl12.Save();
            mlcPageControl13.Save();
            mlcPageControl14.Save();
        }

        /// <summary>
        /// Passes LineNo through to the page control, so each control keeps the row number it was
        /// loaded from.
        /// </summary>
        private void InitializPage(MLCPageControl Control, ref MLCTemplatePageList Pages, int LineNo)
        {
            // ID and Name are read as plain values, while the three text columns come through
            // GetFieldAsBinaryString, the same reader used for the items' Text column.
            int TemplatePageID = Pages.GetFieldAsInt(LineNo, "ID");
            string Name = Pages.GetFieldAsString(LineNo, "Name");
            string Company = Pages.GetFieldAsBinaryString(LineNo, "Company");
            string AgencyCompany = Pages.GetFieldAsBinaryString(LineNo, "AgencyCompany");
            string Regulation = Pages.GetFieldAsBinaryString(LineNo, "Regulation");

            // Pages came from MLC, so MLC is set at this point and AgencyID is the real agency
            // value rather than -1.
            Control.Initialize(TemplatePageID, Name, Company, AgencyCompany, Regulation, LineNo, AgencyID);
        }

        private void ItemRadioButton_Click(object sender, EventArgs e)
        {
            // Each Item button's Tag holds its zero-based row in the item list, "0" for Item01 up
            // to "9" for Item10. This handler is wired to CheckedChanged, so it runs for the
            // button being cleared as well as the one being checked. Both calls show the last row
            // that was checked.
            int RadioButtonIndex = int.Parse(((RadioButton)sender).Tag.ToString());

            // ItemList() is called again for the count and for each field rather than reused, so
            // each call works on the list as MLC returns it at that moment.
            if (MLC.ItemList().Count > 0)
            {
                DescriptionTextControl.Label = MLC.ItemList().GetFieldAsString(RadioButtonIndex, "Description");
                DescriptionTextControl.Text = MLC.ItemList().GetFieldAsBinaryString(RadioButtonIndex, "Text");
            }
        }

        private void OutputDmlc2Button_Click(object sender, EventArgs e)
        {
            // Writes the PDF from the page list that MLC returns now. Edits still held in the page
            // controls are not included unless Save has run first.
            PDF.Output.WriteMLCPDF(MLC.PageList());
        }

        /// <summary>
        /// Releases the components container when it exists, then lets the base UserControl dispose
        /// the child controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the tabs in display order, Guide then Page 1 to Page 14. Layout is suspended
        /// until every child is added and placed. The item radio buttons are drawn as push buttons,
        /// and their CheckedChanged events are wired to ItemRadioButton_Click.
        /// </summary>
        private void InitializeComponent()
        {
            MainTabControl = new TabControl();
            GuideTabPage = new TabPage();
            CreatedByTextControl = new StandardControls.TextControl();
            VersionTextControl = new StandardControls.TextControl();
            FlagTextControl = new StandardControls.TextControl();
            NameTextControl = new StandardControls.TextControl();
            OutputDmlc2Button = new StandardControls.ButtonControl();
            Item10RadioButton = new RadioButton();
            Item09RadioButton = new RadioButton();
            Item08RadioButton = new RadioButton();
            Item07RadioButton = new RadioButton();
            Item06RadioButton = new RadioButton();
            Item05RadioButton = new RadioButton();
            Item04RadioButton = new RadioButton();
            Item03RadioButton = new RadioButton();
            Item02RadioButton = new RadioButton();
            Item01RadioButton = new RadioButton();
            Page01TabPage = new TabPage();
            mlcPageControl1 = new MLCPageControl();
            Page02TabPage = new TabPage();
            mlcPageControl2 = new MLCPageControl();
            Page03TabPage = new TabPage();
            mlcPageControl3 = new MLCPageControl();
            Page04TabPage = new TabPage();
            mlcPageControl4 = new MLCPageControl();
            Page05TabPage = new TabPage();
            mlcPageControl5 = new MLCPageControl();
            Page06TabPage = new TabPage();
            mlcPageControl6 = new MLCPageControl();
            Page07TabPage = new TabPage();
            mlcPageControl7 = new MLCPageControl();
            Page08TabPage = new TabPage();
            mlcPageControl8 = new MLCPageControl();
            Page09TabPage = new TabPage();
            mlcPageControl9 = new MLCPageControl();
            Page10TabPage = new TabPage();
            mlcPageControl10 = new MLCPageControl();
            Page11TabPage = new TabPage();
            mlcPageControl11 = new MLCPageControl();
            Page12TabPage = new TabPage();
            mlcPageControl12 = new MLCPageControl();
            Page13TabPage = new TabPage();
            mlcPageControl13 = new MLCPageControl();
            Page14TabPage = new TabPage();
            mlcPageControl14 = new MLCPageControl();
            DescriptionTextControl = new StandardControls.TextControl();
            MainTabControl.SuspendLayout();
            GuideTabPage.SuspendLayout();
            Page01TabPage.SuspendLayout();
            Page02TabPage.SuspendLayout();
            Page03TabPage.SuspendLayout();
            Page04TabPage.SuspendLayout();
            Page05TabPage.SuspendLayout();
            Page06TabPage.SuspendLayout();
            Page07TabPage.SuspendLayout();
            Page08TabPage.SuspendLayout();
            Page09TabPage.SuspendLayout();
            Page10TabPage.SuspendLayout();
            Page11TabPage.SuspendLayout();
            Page12TabPage.SuspendLayout();
            Page13TabPage.SuspendLayout();
            Page14TabPage.SuspendLayout();
            SuspendLayout();
            // 
            // MainTabControl
            // 
            MainTabControl.Controls.Add(GuideTabPage);
            MainTabControl.Controls.Add(Page01TabPage);
            MainTabControl.Controls.Add(Page02TabPage);
            MainTabControl.Controls.Add(Page03TabPage);
            MainTabControl.Controls.Add(Page04TabPage);
            MainTabControl.Controls.Add(Page05TabPage);
            MainTabControl.Controls.Add(Page06TabPage);
            MainTabControl.Controls.Add(Page07TabPage);
            MainTabControl.Controls.Add(Page08TabPage);
            MainTabControl.Controls.Add(Page09TabPage);
            MainTabControl.Controls.Add(Page10TabPage);
            MainTabControl.Controls.Add(Page11TabPage);
            MainTabControl.Controls.Add(Page12TabPage);
            MainTabControl.Controls.Add(Page13TabPage);
            MainTabControl.Controls.Add(Page14TabPage);
            MainTabControl.Dock = DockStyle.Fill;
            MainTabControl.Location = new Point(0, 0);
            MainTabControl.Name = "MainTabControl";
            MainTabControl.SelectedIndex = 0;
            MainTabControl.Size = new Size(764, 460);
            MainTabControl.TabIndex = 0;
            // 
            // GuideTabPage
            // 
            GuideTabPage.Controls.Add(DescriptionTextControl);
            GuideTabPage.Controls.Add(CreatedByTextControl);
            GuideTabPage.Controls.Add(VersionTextControl);
            GuideTabPage.Controls.Add(FlagTextControl);
            GuideTabPage.Controls.Add(NameTextControl);
            GuideTabPage.Controls.Add(OutputDmlc2Button);
            GuideTabPage.Controls.Add(Item10RadioButton);
            GuideTabPage.Controls.Add(Item09RadioButton);
            GuideTabPage.Controls.Add(Item08RadioButton);
            GuideTabPage.Controls.Add(Item07RadioButton);
            GuideTabPage.Controls.Add(Item06RadioButton);
            GuideTabPage.Controls.Add(Item05RadioButton);
            GuideTabPage.Controls.Add(Item04RadioButton);
            GuideTabPage.Controls.Add(Item03RadioButton);
            GuideTabPage.Controls.Add(Item02RadioButton);
            GuideTabPage.Controls.Add(Item01RadioButton);
            GuideTabPage.Location = new Point(4, 22);
            GuideTabPage.Name = "GuideTabPage";
            GuideTabPage.Padding = new Padding(3);
            GuideTabPage.Size = new Size(756, 434);
            GuideTabPage.TabIndex = 0;
            GuideTabPage.Text = "Guide";
            GuideTabPage.UseVisualStyleBackColor = true;
            // 
            // CreatedByTextControl
            // 
            CreatedByTextControl.BackColor = Color.Transparent;
            CreatedByTextControl.Binding = "";
            CreatedByTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            CreatedByTextControl.Label = "Created By:";
            CreatedByTextControl.Location = new Point(470, 9);
            CreatedByTextControl.MaximumSize = new Size(0, 0);
            CreatedByTextControl.MinimumSize = new Size(110, 31);
            CreatedByTextControl.Name = "CreatedByTextControl";
            CreatedByTextControl.Size = new Size(110, 45);
            CreatedByTextControl.TabIndex = 34;
            // 
            // VersionTextControl
            // 
            VersionTextControl.BackColor = Color.Transparent;
            VersionTextControl.Binding = "";
            VersionTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            VersionTextControl.Label = "Version:";
            VersionTextControl.Location = new Point(354, 9);
            VersionTextControl.MaximumSize = new Size(0, 0);
            VersionTextControl.MinimumSize = new Size(110, 31);
            VersionTextControl.Name = "VersionTextControl";
            VersionTextControl.Size = new Size(110, 45);
            VersionTextControl.TabIndex = 33;
            // 
            // FlagTextControl
            // 
            FlagTextControl.BackColor = Color.Transparent;
            FlagTextControl.Binding = "";
            FlagTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            FlagTextControl.Label = "Flag:";
            FlagTextControl.Location = new Point(238, 9);
            FlagTextControl.MaximumSize = new Size(0, 0);
            FlagTextControl.MinimumSize = new Size(110, 31);
            FlagTextControl.Name = "FlagTextControl";
            FlagTextControl.Size = new Size(110, 45);
            FlagTextControl.TabIndex = 32;
            // 
            // NameTextControl
            // 
            NameTextControl.BackColor = Color.Transparent;
            NameTextControl.Binding = "";
            NameTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            NameTextControl.Label = "Name:";
            NameTextControl.Location = new Point(15, 9);
            NameTextControl.MaximumSize = new Size(0, 0);
            NameTextControl.MinimumSize = new Size(110, 31);
            NameTextControl.Name = "NameTextControl";
            NameTextControl.Size = new Size(217, 45);
            NameTextControl.TabIndex = 31;
            // 
            // OutputDmlc2Button
            // 
            OutputDmlc2Button.Location = new Point(663, 25);
            OutputDmlc2Button.Name = "OutputDmlc2Button";
            OutputDmlc2Button.Size = new Size(90, 23);
            OutputDmlc2Button.TabIndex = 1;
            OutputDmlc2Button.Text = "DMLC Part 2";
            OutputDmlc2Button.UseVisualStyleBackColor = true;
            OutputDmlc2Button.Click += OutputDmlc2Button_Click;
            // 
            // Item10RadioButton
            // 
            Item10RadioButton.Appearance = Appearance.Button;
            Item10RadioButton.Location = new Point(15, 383);
            Item10RadioButton.Name = "Item10RadioButton";
            Item10RadioButton.Size = new Size(116, 30);
            Item10RadioButton.TabIndex = 27;
            Item10RadioButton.TabStop = true;
            Item10RadioButton.Tag = "9";
            Item10RadioButton.Text = "Not Set";
            Item10RadioButton.UseVisualStyleBackColor = true;
            Item10RadioButton.CheckedChanged += ItemRadioButton_Click;
            // 
            // Item09RadioButton
            // 
            Item09RadioButton.Appearance = Appearance.Button;
            Item09RadioButton.Location = new Point(15, 347);
            Item09RadioButton.Name = "Item09RadioButton";
            Item09RadioButton.Size = new Size(116, 30);
            Item09RadioButton.TabIndex = 26;
            Item09RadioButton.TabStop = true;
            Item09RadioButton.Tag = "8";
            Item09RadioButton.Text = "Not Set";
            Item09RadioButton.UseVisualStyleBackColor = true;
            Item09RadioButton.CheckedChanged += ItemRadioButton_Click;
            // 
            // Item08RadioButton
            // 
            Item08RadioButton.Appearance = Appearance.Button;
            Item08RadioButton.Location = new Point(15, 311);
            Item08RadioButton.Name = "Item08RadioButton";
            Item08RadioButton.Size = new Size(116, 30);
            Item08RadioButton.TabIndex = 25;
            Item08RadioButton.TabStop = true;
            Item08RadioButton.Tag = "7";
            Item08RadioButton.Text = "Not Set";
            Item08RadioButton.UseVisualStyleBackColor = true;
            Item08RadioButton.CheckedChanged += ItemRadioButton_Click;
            // 
            // Item07RadioButton
            // 
            Item07RadioButton.Appearance = Appearance.Button;
            Item07RadioButton.Location = new Point(15, 275);
            Item07RadioButton.Name = "Item07RadioButton";
            Item07RadioButton.Size = new Size(116, 30);
            Item07RadioButton.TabIndex = 24;
            Item07RadioButton.TabStop = true;
            Item07RadioButton.Tag = "6";
            Item07RadioButton.Text = "Not Set";
            Item07RadioButton.UseVisualStyleBackColor = true;
            Item07RadioButton.CheckedChanged += ItemRadioButton_Click;
            // 
            // Item06RadioButton
            // 
            Item06RadioButton.Appearance = Appearance.Button;
            Item06RadioButton.Location = new Point(15, 239);
            Item06RadioButton.Name = "Item06RadioButton";
            Item06RadioButton.Size = new Size(116, 30);
            Item06RadioButton.TabIndex = 23;
            Item06RadioButton.TabStop = true;
            Item06RadioButton.Tag = "5";
            Item06RadioButton.Text = "Not Set";
            Item06RadioButton.UseVisualStyleBackColor = true;
            Item06RadioButton.CheckedChanged += ItemRadioButton_Click;
            // 
            // Item05RadioButton
            // 
            Item05RadioButton.Appearance = Appearance.Button;
            Item05RadioButton.Location = new Point(15, 203);
            Item05RadioButton.Name = "Item05RadioButton";
            Item05RadioButton.Size = new Size(116, 30);
            Item05RadioButton.TabIndex = 22;
            Item05RadioButton.TabStop = true;
            Item05RadioButton.Tag = "4";
            Item05RadioButton.Text = "Not Set";
            Item05RadioButton.UseVisualStyleBackColor = true;
            Item05RadioButton.CheckedChanged += ItemRadioButton_Click;
            // 
            // Item04RadioButton
            // 
            Item04RadioButton.Appearance = Appearance.Button;
            Item04RadioButton.Location = new Point(15, 167);
            Item04RadioButton.Name = "Item04RadioButton";
            Item04RadioButton.Size = new Size(116, 30);
            Item04RadioButton.TabIndex = 21;
            Item04RadioButton.TabStop = true;
            Item04RadioButton.Tag = "3";
            Item04RadioButton.Text = "Not Set";
            Item04RadioButton.UseVisualStyleBackColor = true;
            Item04RadioButton.CheckedChanged += ItemRadioButton_Click;
            // 
            // Item03RadioButton
            // 
            Item03RadioButton.Appearance = Appearance.Button;
            Item03RadioButton.Location = new Point(15, 131);
            Item03RadioButton.Name = "Item03RadioButton";
            Item03RadioButton.Size = new Size(116, 30);
            Item03RadioButton.TabIndex = 20;
            Item03RadioButton.TabStop = true;
            Item03RadioButton.Tag = "2";
            Item03RadioButton.Text = "Not Set";
            Item03RadioButton.UseVisualStyleBackColor = true;
            Item03RadioButton.CheckedChanged += ItemRadioButton_Click;
            // 
            // Item02RadioButton
            // 
            Item02RadioButton.Appearance = Appearance.Button;
            Item02RadioButton.Location = new Point(15, 95);
            Item02RadioButton.Name = "Item02RadioButton";
            Item02RadioButton.Size = new Size(116, 30);
            Item02RadioButton.TabIndex = 19;
            Item02RadioButton.TabStop = true;
            Item02RadioButton.Tag = "1";
            Item02RadioButton.Text = "Not Set";
            Item02RadioButton.UseVisualStyleBackColor = true;
            Item02RadioButton.CheckedChanged += ItemRadioButton_Click;
            // 
            // Item01RadioButton
            // 
            Item01RadioButton.Appearance = Appearance.Button;
            Item01RadioButton.Location = new Point(15, 59);
            Item01RadioButton.Name = "Item01RadioButton";
            Item01RadioButton.Size = new Size(116, 30);
            Item01RadioButton.TabIndex = 18;
            Item01RadioButton.TabStop = true;
            Item01RadioButton.Tag = "0";
            Item01RadioButton.Text = "Not Set";
            Item01RadioButton.UseVisualStyleBackColor = true;
            Item01RadioButton.CheckedChanged += ItemRadioButton_Click;
            // 
            // Page01TabPage
            // 
            Page01TabPage.Controls.Add(mlcPageControl1);
            Page01TabPage.Location = new Point(4, 22);
            Page01TabPage.Name = "Page01TabPage";
            Page01TabPage.Padding = new Padding(3);
            Page01TabPage.Size = new Size(756, 434);
            Page01TabPage.TabIndex = 1;
            Page01TabPage.Text = "Page 1";
            Page01TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl1
            // 
            mlcPageControl1.AgencyID = -1;
            mlcPageControl1.CompanyAction = "";
            mlcPageControl1.Dock = DockStyle.Fill;
            mlcPageControl1.ID = -1;
            mlcPageControl1.LineNo = -1;
            mlcPageControl1.Location = new Point(3, 3);
            mlcPageControl1.Name = "mlcPageControl1";
            mlcPageControl1.Regulation = "";
            mlcPageControl1.Size = new Size(750, 428);
            mlcPageControl1.TabIndex = 0;
            mlcPageControl1.TemplatePageID = -1;
            // 
            // Page02TabPage
            // 
            Page02TabPage.Controls.Add(mlcPageControl2);
            Page02TabPage.Location = new Point(4, 22);
            Page02TabPage.Name = "Page02TabPage";
            Page02TabPage.Size = new Size(756, 434);
            Page02TabPage.TabIndex = 2;
            Page02TabPage.Text = "Page 2";
            Page02TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl2
            // 
            mlcPageControl2.AgencyID = -1;
            mlcPageControl2.CompanyAction = "";
            mlcPageControl2.Dock = DockStyle.Fill;
            mlcPageControl2.ID = -1;
            mlcPageControl2.LineNo = -1;
            mlcPageControl2.Location = new Point(0, 0);
            mlcPageControl2.Name = "mlcPageControl2";
            mlcPageControl2.Regulation = "";
            mlcPageControl2.Size = new Size(756, 434);
            mlcPageControl2.TabIndex = 1;
            mlcPageControl2.TemplatePageID = -1;
            // 
            // Page03TabPage
            // 
            Page03TabPage.Controls.Add(mlcPageControl3);
            Page03TabPage.Location = new Point(4, 22);
            Page03TabPage.Name = "Page03TabPage";
            Page03TabPage.Size = new Size(756, 434);
            Page03TabPage.TabIndex = 3;
            Page03TabPage.Text = "Page 3";
            Page03TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl3
            // 
            mlcPageControl3.AgencyID = -1;
            mlcPageControl3.CompanyAction = "";
            mlcPageControl3.Dock = DockStyle.Fill;
            mlcPageControl3.ID = -1;
            mlcPageControl3.LineNo = -1;
            mlcPageControl3.Location = new Point(0, 0);
            mlcPageControl3.Name = "mlcPageControl3";
            mlcPageControl3.Regulation = "";
            mlcPageControl3.Size = new Size(756, 434);
            mlcPageControl3.TabIndex = 1;
            mlcPageControl3.TemplatePageID = -1;
            // 
            // Page04TabPage
            // 
            Page04TabPage.Controls.Add(mlcPageControl4);
            Page04TabPage.Location = new Point(4, 22);
            Page04TabPage.Name = "Page04TabPage";
            Page04TabPage.Size = new Size(756, 434);
            Page04TabPage.TabIndex = 4;
            Page04TabPage.Text = "Page 4";
            Page04TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl4
            // 
            mlcPageControl4.AgencyID = -1;
            mlcPageControl4.CompanyAction = "";
            mlcPageControl4.Dock = DockStyle.Fill;
            mlcPageControl4.ID = -1;
            mlcPageControl4.LineNo = -1;
            mlcPageControl4.Location = new Point(0, 0);
            mlcPageControl4.Name = "mlcPageControl4";
            mlcPageControl4.Regulation = "";
            mlcPageControl4.Size = new Size(756, 434);
            mlcPageControl4.TabIndex = 1;
            mlcPageControl4.TemplatePageID = -1;
            // 
            // Page05TabPage
            // 
            Page05TabPage.Controls.Add(mlcPageControl5);
            Page05TabPage.Location = new Point(4, 22);
            Page05TabPage.Name = "Page05TabPage";
            Page05TabPage.Size = new Size(756, 434);
            Page05TabPage.TabIndex = 5;
            Page05TabPage.Text = "Page 5";
            Page05TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl5
            // 
            mlcPageControl5.AgencyID = -1;
            mlcPageControl5.CompanyAction = "";
            mlcPageControl5.Dock = DockStyle.Fill;
            mlcPageControl5.ID = -1;
            mlcPageControl5.LineNo = -1;
            mlcPageControl5.Location = new Point(0, 0);
            mlcPageControl5.Name = "mlcPageControl5";
            mlcPageControl5.Regulation = "";
            mlcPageControl5.Size = new Size(756, 434);
            mlcPageControl5.TabIndex = 1;
            mlcPageControl5.TemplatePageID = -1;
            // 
            // Page06TabPage
            // 
            Page06TabPage.Controls.Add(mlcPageControl6);
            Page06TabPage.Location = new Point(4, 22);
            Page06TabPage.Name = "Page06TabPage";
            Page06TabPage.Size = new Size(756, 434);
            Page06TabPage.TabIndex = 6;
            Page06TabPage.Text = "Page 6";
            Page06TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl6
            // 
            mlcPageControl6.AgencyID = -1;
            mlcPageControl6.CompanyAction = "";
            mlcPageControl6.Dock = DockStyle.Fill;
            mlcPageControl6.ID = -1;
            mlcPageControl6.LineNo = -1;
            mlcPageControl6.Location = new Point(0, 0);
            mlcPageControl6.Name = "mlcPageControl6";
            mlcPageControl6.Regulation = "";
            mlcPageControl6.Size = new Size(756, 434);
            mlcPageControl6.TabIndex = 1;
            mlcPageControl6.TemplatePageID = -1;
            // 
            // Page07TabPage
            // 
            Page07TabPage.Controls.Add(mlcPageControl7);
            Page07TabPage.Location = new Point(4, 22);
            Page07TabPage.Name = "Page07TabPage";
            Page07TabPage.Size = new Size(756, 434);
            Page07TabPage.TabIndex = 7;
            Page07TabPage.Text = "Page 7";
            Page07TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl7
            // 
            mlcPageControl7.AgencyID = -1;
            mlcPageControl7.CompanyAction = "";
            mlcPageControl7.Dock = DockStyle.Fill;
            mlcPageControl7.ID = -1;
            mlcPageControl7.LineNo = -1;
            mlcPageControl7.Location = new Point(0, 0);
            mlcPageControl7.Name = "mlcPageControl7";
            mlcPageControl7.Regulation = "";
            mlcPageControl7.Size = new Size(756, 434);
            mlcPageControl7.TabIndex = 1;
            mlcPageControl7.TemplatePageID = -1;
            // 
            // Page08TabPage
            // 
            Page08TabPage.Controls.Add(mlcPageControl8);
            Page08TabPage.Location = new Point(4, 22);
            Page08TabPage.Name = "Page08TabPage";
            Page08TabPage.Size = new Size(756, 434);
            Page08TabPage.TabIndex = 8;
            Page08TabPage.Text = "Page 8";
            Page08TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl8
            // 
            mlcPageControl8.AgencyID = -1;
            mlcPageControl8.CompanyAction = "";
            mlcPageControl8.Dock = DockStyle.Fill;
            mlcPageControl8.ID = -1;
            mlcPageControl8.LineNo = -1;
            mlcPageControl8.Location = new Point(0, 0);
            mlcPageControl8.Name = "mlcPageControl8";
            mlcPageControl8.Regulation = "";
            mlcPageControl8.Size = new Size(756, 434);
            mlcPageControl8.TabIndex = 1;
            mlcPageControl8.TemplatePageID = -1;
            // 
            // Page09TabPage
            // 
            Page09TabPage.Controls.Add(mlcPageControl9);
            Page09TabPage.Location = new Point(4, 22);
            Page09TabPage.Name = "Page09TabPage";
            Page09TabPage.Size = new Size(756, 434);
            Page09TabPage.TabIndex = 9;
            Page09TabPage.Text = "Page 9";
            Page09TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl9
            // 
            mlcPageControl9.AgencyID = -1;
            mlcPageControl9.CompanyAction = "";
            mlcPageControl9.Dock = DockStyle.Fill;
            mlcPageControl9.ID = -1;
            mlcPageControl9.LineNo = -1;
            mlcPageControl9.Location = new Point(0, 0);
            mlcPageControl9.Name = "mlcPageControl9";
            mlcPageControl9.Regulation = "";
            mlcPageControl9.Size = new Size(756, 434);
            mlcPageControl9.TabIndex = 1;
            mlcPageControl9.TemplatePageID = -1;
            // 
            // Page10TabPage
            // 
            Page10TabPage.Controls.Add(mlcPageControl10);
            Page10TabPage.Location = new Point(4, 22);
            Page10TabPage.Name = "Page10TabPage";
            Page10TabPage.Size = new Size(756, 434);
            Page10TabPage.TabIndex = 10;
            Page10TabPage.Text = "Page 10";
            Page10TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl10
            // 
            mlcPageControl10.AgencyID = -1;
            mlcPageControl10.CompanyAction = "";
            mlcPageControl10.Dock = DockStyle.Fill;
            mlcPageControl10.ID = -1;
            mlcPageControl10.LineNo = -1;
            mlcPageControl10.Location = new Point(0, 0);
            mlcPageControl10.Name = "mlcPageControl10";
            mlcPageControl10.Regulation = "";
            mlcPageControl10.Size = new Size(756, 434);
            mlcPageControl10.TabIndex = 1;
            mlcPageControl10.TemplatePageID = -1;
            // 
            // Page11TabPage
            // 
            Page11TabPage.Controls.Add(mlcPageControl11);
            Page11TabPage.Location = new Point(4, 22);
            Page11TabPage.Name = "Page11TabPage";
            Page11TabPage.Size = new Size(756, 434);
            Page11TabPage.TabIndex = 11;
            Page11TabPage.Text = "Page 11";
            Page11TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl11
            // 
            mlcPageControl11.AgencyID = -1;
            mlcPageControl11.CompanyAction = "";
            mlcPageControl11.Dock = DockStyle.Fill;
            mlcPageControl11.ID = -1;
            mlcPageControl11.LineNo = -1;
            mlcPageControl11.Location = new Point(0, 0);
            mlcPageControl11.Name = "mlcPageControl11";
            mlcPageControl11.Regulation = "";
            mlcPageControl11.Size = new Size(756, 434);
            mlcPageControl11.TabIndex = 1;
            mlcPageControl11.TemplatePageID = -1;
            // 
            // Page12TabPage
            // 
            Page12TabPage.Controls.Add(mlcPageControl12);
            Page12TabPage.Location = new Point(4, 22);
            Page12TabPage.Name = "Page12TabPage";
            Page12TabPage.Size = new Size(756, 434);
            Page12TabPage.TabIndex = 12;
            Page12TabPage.Text = "Page 12";
            Page12TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl12
            // 
            mlcPageControl12.AgencyID = -1;
            mlcPageControl12.CompanyAction = "";
            mlcPageControl12.Dock = DockStyle.Fill;
            mlcPageControl12.ID = -1;
            mlcPageControl12.LineNo = -1;
            mlcPageControl12.Location = new Point(0, 0);
            mlcPageControl12.Name = "mlcPageControl12";
            mlcPageControl12.Regulation = "";
            mlcPageControl12.Size = new Size(756, 434);
            mlcPageControl12.TabIndex = 1;
            mlcPageControl12.TemplatePageID = -1;
            // 
            // Page13TabPage
            // 
            Page13TabPage.Controls.Add(mlcPageControl13);
            Page13TabPage.Location = new Point(4, 22);
            Page13TabPage.Name = "Page13TabPage";
            Page13TabPage.Size = new Size(756, 434);
            Page13TabPage.TabIndex = 13;
            Page13TabPage.Text = "Page 13";
            Page13TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl13
            // 
            mlcPageControl13.AgencyID = -1;
            mlcPageControl13.CompanyAction = "";
            mlcPageControl13.Dock = DockStyle.Fill;
            mlcPageControl13.ID = -1;
            mlcPageControl13.LineNo = -1;
            mlcPageControl13.Location = new Point(0, 0);
            mlcPageControl13.Name = "mlcPageControl13";
            mlcPageControl13.Regulation = "";
            mlcPageControl13.Size = new Size(756, 434);
            mlcPageControl13.TabIndex = 1;
            mlcPageControl13.TemplatePageID = -1;
            // 
            // Page14TabPage
            // 
            Page14TabPage.Controls.Add(mlcPageControl14);
            Page14TabPage.Location = new Point(4, 22);
            Page14TabPage.Name = "Page14TabPage";
            Page14TabPage.Size = new Size(756, 434);
            Page14TabPage.TabIndex = 14;
            Page14TabPage.Text = "Page 14";
            Page14TabPage.UseVisualStyleBackColor = true;
            // 
            // mlcPageControl14
            // 
            mlcPageControl14.AgencyID = -1;
            mlcPageControl14.CompanyAction = "";
            mlcPageControl14.Dock = DockStyle.Fill;
            mlcPageControl14.ID = -1;
            mlcPageControl14.LineNo = -1;
            mlcPageControl14.Location = new Point(0, 0);
            mlcPageControl14.Name = "mlcPageControl14";
            mlcPageControl14.Regulation = "";
            mlcPageControl14.Size = new Size(756, 434);
            mlcPageControl14.TabIndex = 1;
            mlcPageControl14.TemplatePageID = -1;
            // 
            // DescriptionTextControl
            // 
            DescriptionTextControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DescriptionTextControl.AutoScroll = true;
            DescriptionTextControl.BackColor = Color.Transparent;
            DescriptionTextControl.Binding = "";
            DescriptionTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            DescriptionTextControl.Label = "Description:";
            DescriptionTextControl.Location = new Point(165, 60);
            DescriptionTextControl.MaximumSize = new Size(0, 0);
            DescriptionTextControl.MinimumSize = new Size(110, 31);
            DescriptionTextControl.Name = "DescriptionTextControl";
            DescriptionTextControl.Size = new Size(585, 368);
            DescriptionTextControl.TabIndex = 35;
            // 
            // MLCControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(MainTabControl);
            Name = "MLCControl";
            Size = new Size(764, 460);
            MainTabControl.ResumeLayout(false);
            GuideTabPage.ResumeLayout(false);
            Page01TabPage.ResumeLayout(false);
            Page02TabPage.ResumeLayout(false);
            Page03TabPage.ResumeLayout(false);
            Page04TabPage.ResumeLayout(false);
            Page05TabPage.ResumeLayout(false);
            Page06TabPage.ResumeLayout(false);
            Page07TabPage.ResumeLayout(false);
            Page08TabPage.ResumeLayout(false);
            Page09TabPage.ResumeLayout(false);
            Page10TabPage.ResumeLayout(false);
            Page11TabPage.ResumeLayout(false);
            Page12TabPage.ResumeLayout(false);
            Page13TabPage.ResumeLayout(false);
            Page14TabPage.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
