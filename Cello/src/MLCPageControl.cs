using Cello.StandardControls;
using System;
using System.Data;
using System.Windows.Forms;

namespace Cello
{
    public class MLCPageControl : UserControl
    {
        /// <summary>
        /// Holds the grid's loaded rows; it stays null when LineNo has no view.
        /// </summary>
        private DataObject CustomList;

        private System.ComponentModel.IContainer components;
        private ButtonControl DocumentsButton;
        private Janus.Windows.GridEX.GridEX ListGrid;
        private LabelControl MLCNameLabelControl;
        private TextControl CompanyActionTextControl;
        private TextControl RegulationTextControl;

        #region Local Variables
        /// <summary>
        /// Each ID defaults to -1 until Initialize assigns it.
        /// </summary>
        private int _ID = -1;
        private int _AgencyID = -1;
        private int _LineNo = -1;
        private int _TemplatePageID = -1;
        #endregion

        #region Properties
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int AgencyID
        {
            get { return _AgencyID; }
            set { _AgencyID = value; }
        }

        public int LineNo
        {
            get { return _LineNo; }
            set { _LineNo = value; }
        }

        public int TemplatePageID
        {
            get { return _TemplatePageID; }
            set { _TemplatePageID = value; }
        }

        /// <summary>
        /// This property hides Control.Name, so this.Name inside the class, including in
        /// InitializeComponent, sets the label text and not the control's name.
        /// </summary>
        public string Name
        {
            get { return MLCNameLabelControl.Text; }
            set { MLCNameLabelControl.Text = value; }
        }

        public string CompanyAction
        {
            get { return CompanyActionTextControl.Text; }
            set { CompanyActionTextControl.Text = value; }
        }

        public string Regulation
        {
            get { return RegulationTextControl.Text; }
            set { RegulationTextControl.Text = value; }
        }
        #endregion

        public MLCPageControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A non-empty AgencyCompanyActionIn overrides CompanyActionIn; with "A" and "" the text
        /// stays "A", with "A" and "B" it becomes "B". AgencyID and LineNo must be set before
        /// InitializeCustomList, which reads both.
        /// </summary>
        public void Initialize(int TemplatePageIDIn, string NameIn, string CompanyActionIn, string AgencyCompanyActionIn, string RegulationIn, int LineNoIn, int AgencyIDIn)
        {
            //Setup
            Name = NameIn;
            TemplatePageID = TemplatePageIDIn;
            CompanyAction = CompanyActionIn;

            if (!string.IsNullOrEmpty(AgencyCompanyActionIn))
            {
                CompanyAction = AgencyCompanyActionIn;
            }

            Regulation = RegulationIn;
            AgencyID = AgencyIDIn;
            LineNo = LineNoIn;

            InitializeCustomList();
        }

        /// <summary>
        /// Maps LineNo to a view name: 0 to 3 and 13 each get one, and any other value, such as 4,
        /// leaves the name empty and takes the hidden-grid path. Each call creates a new
        /// DataObject.
        /// </summary>
        public void InitializeCustomList()
        {
            string List = string.Empty;

            if (LineNo == 0) { List = "MLCPage_ViewContractorAges"; }
            if (LineNo == 1) { List = "MLCPage_ViewContractorMedicalCert"; }
            if (LineNo == 2) { List = "MLCPage_ViewContractorQualification"; }
            if (LineNo == 3) { List = "MLCPage_ViewContractorContract"; }
            if (LineNo == 13) { List = "MLCPage_ViewContractorWithPayslips"; }

            if (string.IsNullOrWhiteSpace(List))
            {
                ListGrid.Visible = false;
                // With the grid hidden, the regulation box grows to the company action box's
                // height and fills the space the grid used.
                RegulationTextControl.Height = CompanyActionTextControl.Height;                
                return;
            }

            CustomList = new DataObject();
            CustomList.AddParameter("@AgencyID", AgencyID);
            CustomList.OpenTable(List, "ID");
            ListGrid.SetDataBinding(CustomList.DataSet, "");

            DataSet TempDS = null;

            // DataSet may hold either a DataView or a DataSet; the layout helper is given a
            // DataSet, so for a view the DataSet owning its table is used. The test compares exact
            // types.
            if (CustomList.DataSet.GetType() == typeof(DataView))
            {
                TempDS = ((DataView)CustomList.DataSet).Table.DataSet;
            }
            else
            {
                TempDS = (DataSet)CustomList.DataSet;
            }

            Janus.Windows.GridEX.GridEXLayout DTLayout = new Janus.Windows.GridEX.GridEXLayout();
            // Replaces the designer layout from InitializeComponent with one built from the loaded
            // tables, passing "ID,AgencyID,ContractorID" as the third argument.
            DTLayout.LayoutString = Helper.BuildGridLayoutString(TempDS, "", "ID,AgencyID,ContractorID", "");
            this.ListGrid.DesignTimeLayout = DTLayout;
        }

        /// <summary>
        /// Only TemplatePageID and CompanyAction reach SaveAgencyPage.
        /// </summary>
        public void Save()
        {
            MLCTemplatePage.SaveAgencyPage(TemplatePageID, CompanyAction);
        }

        private void DocumentsButton_Click(object sender, EventArgs e)
        {
            using (MLCDocumentListForm Form = new MLCDocumentListForm(TemplatePageID))
            {
                // Read-only means double-clicking a document views it, and Add and Remove are
                // disabled.
                Form.ReadOnly = true;
                Form.ShowDialog();
            }
        }

        private void ListGrid_DoubleClick(object sender, EventArgs e)
        {
            if (LineNo == 0 || LineNo == 1 || LineNo == 2 || LineNo == 3)
            {
                int ContractorID = int.Parse(UI.GetColumnValueForBoundList(ListGrid, "ContractorID").ToString());

                string TypeValue = string.Empty;

                if (LineNo == 0) { TypeValue = "Passport"; }
                if (LineNo == 1) { TypeValue = "Medical"; }
                if (LineNo == 2) { TypeValue = "Qualification"; }
                if (LineNo == 3) { TypeValue = "Contract"; }

                if (!string.IsNullOrEmpty(TypeValue))
                {
                    Code c = new Code(Code.CodeTypes.CRecord, TypeValue);
                    using (QualificationListForm Form = new QualificationListForm(ContractorID, TypeValue, c, true))
                    {
                        Form.ShowDialog();
                    }
                }
            }
        }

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
            Janus.Windows.GridEX.GridEXLayout ListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MLCPageControl));
            this.ListGrid = new Janus.Windows.GridEX.GridEX();
            this.RegulationTextControl = new TextControl();
            this.CompanyActionTextControl = new TextControl();
            this.MLCNameLabelControl = new LabelControl();
            this.DocumentsButton = new ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.ListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ListGrid
            // 
            this.ListGrid.AllowDrop = true;
            this.ListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.ListGrid.AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
            this.ListGrid.AlternatingColors = true;
            this.ListGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 247, 253);
            this.ListGrid.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Solid;
            this.ListGrid.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ListGrid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            ListGrid_DesignTimeLayout.LayoutString = resources.GetString("ListGrid_DesignTimeLayout.LayoutString");
            this.ListGrid.DesignTimeLayout = ListGrid_DesignTimeLayout;
            this.ListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.ListGrid.EmptyRows = true;
            this.ListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.ListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.ListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.ListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.ListGrid.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            this.ListGrid.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            this.ListGrid.GroupByBoxFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.ListGrid.GroupByBoxFormatStyle.BlendGradient = 0F;
            this.ListGrid.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            this.ListGrid.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            this.ListGrid.GroupByBoxInfoFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.ListGrid.GroupByBoxInfoFormatStyle.BlendGradient = 0F;
            this.ListGrid.GroupByBoxInfoFormatStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.ListGrid.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ListGrid.GroupByBoxVisible = false;
            this.ListGrid.GroupRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(252, 252, 240);
            this.ListGrid.GroupRowFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(239, 237, 222);
            this.ListGrid.GroupRowFormatStyle.BlendGradient = 0F;
            this.ListGrid.GroupRowFormatStyle.FontBold = Janus.Windows.GridEX.TriState.False;
            this.ListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.ListGrid.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.ListGrid.Location = new System.Drawing.Point(377, 181);
            this.ListGrid.Name = "ListGrid";
            this.ListGrid.Size = new System.Drawing.Size(342, 265);
            this.ListGrid.TabIndex = 12;
            this.ListGrid.ThemedAreas = Janus.Windows.GridEX.ThemedArea.ScrollBars
                | Janus.Windows.GridEX.ThemedArea.EditorsBorders
                | Janus.Windows.GridEX.ThemedArea.Headers
                | Janus.Windows.GridEX.ThemedArea.GroupByBox
                | Janus.Windows.GridEX.ThemedArea.TreeGliphs
                | Janus.Windows.GridEX.ThemedArea.ControlBorder
                | Janus.Windows.GridEX.ThemedArea.Cards
                | Janus.Windows.GridEX.ThemedArea.Gridlines
                | Janus.Windows.GridEX.ThemedArea.CheckBoxes;
            this.ListGrid.DoubleClick += new EventHandler(this.ListGrid_DoubleClick);
            // 
            // RegulationTextControl
            // 
            this.RegulationTextControl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.RegulationTextControl.AutoScroll = true;
            this.RegulationTextControl.BackColor = System.Drawing.Color.Transparent;
            this.RegulationTextControl.Binding = "";
            this.RegulationTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.RegulationTextControl.Label = "Regulation";
            this.RegulationTextControl.Location = new System.Drawing.Point(377, 75);
            this.RegulationTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.RegulationTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.RegulationTextControl.Name = "RegulationTextControl";
            this.RegulationTextControl.Size = new System.Drawing.Size(339, 100);
            this.RegulationTextControl.TabIndex = 15;
            // 
            // CompanyActionTextControl
            // 
            this.CompanyActionTextControl.AutoScroll = true;
            this.CompanyActionTextControl.BackColor = System.Drawing.Color.Transparent;
            this.CompanyActionTextControl.Binding = "";
            this.CompanyActionTextControl.ErrorMessage = "Label Text Field cannot be blank.";
            this.CompanyActionTextControl.Label = "Company Action";
            this.CompanyActionTextControl.Location = new System.Drawing.Point(6, 75);
            this.CompanyActionTextControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.CompanyActionTextControl.MinimumSize = new System.Drawing.Size(110, 31);
            this.CompanyActionTextControl.Name = "CompanyActionTextControl";
            this.CompanyActionTextControl.Size = new System.Drawing.Size(359, 371);
            this.CompanyActionTextControl.TabIndex = 14;
            // 
            // MLCNameLabelControl
            // 
            this.MLCNameLabelControl.BackColor = System.Drawing.Color.Transparent;
            this.MLCNameLabelControl.Binding = "";
            this.MLCNameLabelControl.Inline = true;
            this.MLCNameLabelControl.Label = "Label Text";
            this.MLCNameLabelControl.LabelHeight = 0;
            this.MLCNameLabelControl.LabelWidth = 0;
            this.MLCNameLabelControl.Location = new System.Drawing.Point(6, 3);
            this.MLCNameLabelControl.MaximumSize = new System.Drawing.Size(0, 0);
            this.MLCNameLabelControl.MinimumSize = new System.Drawing.Size(110, 25);
            this.MLCNameLabelControl.MultiLine = true;
            this.MLCNameLabelControl.Name = "MLCNameLabelControl";
            this.MLCNameLabelControl.Size = new System.Drawing.Size(612, 66);
            this.MLCNameLabelControl.TabIndex = 13;
            // 
            // DocumentsButton
            // 
            this.DocumentsButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.DocumentsButton.Location = new System.Drawing.Point(624, 46);
            this.DocumentsButton.Name = "DocumentsButton";
            this.DocumentsButton.Size = new System.Drawing.Size(92, 23);
            this.DocumentsButton.TabIndex = 11;
            this.DocumentsButton.Text = "Documents";
            this.DocumentsButton.UseVisualStyleBackColor = true;
            this.DocumentsButton.Click += new EventHandler(this.DocumentsButton_Click);
            // 
            // MLCPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.RegulationTextControl);
            this.Controls.Add(this.CompanyActionTextControl);
            this.Controls.Add(this.MLCNameLabelControl);
            this.Controls.Add(this.ListGrid);
            this.Controls.Add(this.DocumentsButton);
            this.Name = "MLCPageControl";
            this.Size = new System.Drawing.Size(719, 449);
            ((System.ComponentModel.ISupportInitialize)(this.ListGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
