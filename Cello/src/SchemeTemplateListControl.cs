#region "Using Directives"

using Cello.StandardControls;

using System;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

#endregion

namespace Cello
{
    public class SchemeTemplateListControl : UserControl

    {
        private System.ComponentModel.IContainer components;

        #region "Constructors"

        public SchemeTemplateListControl()
        {
            //This call is required by the designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call.
            Initialize();
        }

        #endregion "Constructors"

        #region "List Defintion"

        /// <summary>
        /// Column names passed to BuildLayoutFromList in the order listed; the ReadOnlyCollection
        /// wrapper stops anything adding or removing columns.
        /// </summary>
        private static readonly IList<string> VISIBLE_COLUMNS = new ReadOnlyCollection<string>(new List<string>
        {
            // Add each visible column here
             "Name","Provider", "EmployeeContribution", "EmployerContribution", "Archive"
        });

        #endregion "List Defintion"

        #region "Scheme Template List Defintion"

        /// <summary>
        /// The list whose DataSet is bound to the grid; Refresh reloads it in place, so the binding
        /// keeps working.
        /// </summary>
        private SchemeTemplateList Data { get; set; }

        #endregion "Scheme Template List Defintion"

        #region "Scheme Template Control Methods"

        /// <summary>
        /// Runs from the constructor after InitializeComponent, because the grid must exist before
        /// it is bound. It does not set the button states, so Edit and Remove keep their designer
        /// state until the first RefreshData.
        /// </summary>
        private void Initialize()
        {
            // Create instance of object
            Data = new SchemeTemplateList();

            // Bind grid
            SchemeTemplateGrid.DataSource = Data.DataSet;

            // Build the columns
            SchemeTemplateGrid.BuildLayoutFromList(VISIBLE_COLUMNS);
        }

        private void RefreshData()
        {
            // Retrireve and refresh data
            Data.Refresh();

            // Are the data buttons enabled?
            EditButton.Enabled = Data.Count > 0;
            // Both buttons are disabled when the list is empty, because neither has a row to act
            // on.
            RemoveButton.Enabled = Data.Count > 0;
        }

        #endregion "Scheme Template Control Methods"

        #region "List Item Actions"

        /// <summary>
        /// An ID of -1 opens the details form for a new template, which is how Add works; the list
        /// is refreshed only when the form returns OK, and the using block disposes the form
        /// afterwards.
        /// </summary>
        private void Edit(int ID)
        {
            using (var Details = new SchemeTemplateDetailsForm(ID))
            {
                if (Details.ShowDialog() == DialogResult.OK)
                {
                    // Refresh the datasource
                    RefreshData();
                }
            }
        }

        private void Add()
        {
            Edit(-1);
        }

        private void Remove()
        {
            // A SelectedID of -1 means no row is selected, so nothing is removed.
            if (SchemeTemplateGrid.SelectedID is var withBlock && withBlock == -1)
                return;

            // The grid is refreshed only when the removal reports success.
            if (SchemeTemplate.Remove(SchemeTemplateGrid.SelectedID))
            {
                // Refresh the datasource
                RefreshData();
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            Add();
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            // Same -1 guard as Remove, so the button does nothing without a selection.
            if (SchemeTemplateGrid.SelectedID is var withBlock && withBlock == -1)
                return;

            Edit(SchemeTemplateGrid.SelectedID);
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            Remove();
        }

        private void ListGrid_AddClick(object sender, EventArgs e)
        {
            Add();
        }

        private void ListGrid_EditClick(object sender, EventArgs e)
        {
            // This path has no -1 guard; with no row selected, Edit(-1) opens the form as for a
            // new template.
            Edit(SchemeTemplateGrid.SelectedID);
        }

        private void ListGrid_DeleteClick(object sender, EventArgs e)
        {
            Remove();
        }

        private void ListGrid_RowDoubleClick(object sender, EventArgs e)
        {
            // Same as the grid's edit click: a double-click with SelectedID -1 opens the form for
            // a new template.
            Edit(SchemeTemplateGrid.SelectedID);
        }

        #endregion "List Item Actions"

        #region "Windows Designer code"

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        /// <summary>
        /// The grid is anchored on all four sides so it stretches with the control, the three
        /// buttons are anchored bottom-right, and the grid starts with SelectedID -1.
        /// </summary>
        private Cello.StandardControls.GridControl SchemeTemplateGrid;
        private Cello.StandardControls.ButtonControl AddButton;
        private Cello.StandardControls.ButtonControl RemoveButton;
        private Cello.StandardControls.ButtonControl EditButton;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            EditButton = new StandardControls.ButtonControl();
            RemoveButton = new StandardControls.ButtonControl();
            AddButton = new StandardControls.ButtonControl();
            SchemeTemplateGrid = new StandardControls.GridControl();
            SuspendLayout();
            // 
            // EditButton
            // 
            EditButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            EditButton.Location = new System.Drawing.Point(443, 515);
            EditButton.Name = "EditButton";
            EditButton.Size = new System.Drawing.Size(97, 25);
            EditButton.TabIndex = 2;
            EditButton.Text = "Edit";
            EditButton.Click += new EventHandler(EditButton_Click);
            // 
            // RemoveButton
            // 
            RemoveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            RemoveButton.Location = new System.Drawing.Point(546, 515);
            RemoveButton.Name = "RemoveButton";
            RemoveButton.Size = new System.Drawing.Size(97, 25);
            RemoveButton.TabIndex = 3;
            RemoveButton.Text = "Remove";
            RemoveButton.Click += new EventHandler(RemoveButton_Click);
            // 
            // AddButton
            // 
            AddButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            AddButton.Location = new System.Drawing.Point(340, 515);
            AddButton.Name = "AddButton";
            AddButton.Size = new System.Drawing.Size(97, 25);
            AddButton.TabIndex = 1;
            AddButton.Text = "Add";
            AddButton.Click += new EventHandler(AddButton_Click);
            // 
            // SchemeTemplateGrid
            // 
            SchemeTemplateGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SchemeTemplateGrid.DataMember = "";
            SchemeTemplateGrid.GridFont = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            SchemeTemplateGrid.LayoutChanged = false;
            SchemeTemplateGrid.Location = new System.Drawing.Point(0, 0);
            SchemeTemplateGrid.Name = "SchemeTemplateGrid";
            SchemeTemplateGrid.SelectedID = -1;
            SchemeTemplateGrid.ShowMenuClick1ItemContext = false;
            SchemeTemplateGrid.ShowMenuClick4ItemContext = false;
            SchemeTemplateGrid.ShowMenuClick5ItemContext = false;
            SchemeTemplateGrid.Size = new System.Drawing.Size(646, 508);
            SchemeTemplateGrid.TabIndex = 0;
            SchemeTemplateGrid.RowDoubleClick += new EventHandler(ListGrid_RowDoubleClick);
            SchemeTemplateGrid.AddClick += new EventHandler(ListGrid_AddClick);
            SchemeTemplateGrid.EditClick += new EventHandler(ListGrid_EditClick);
            SchemeTemplateGrid.DeleteClick += new EventHandler(ListGrid_DeleteClick);
            // 
            // SchemeTemplateListControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;

            Controls.Add(EditButton);
            Controls.Add(RemoveButton);
            Controls.Add(AddButton);
            Controls.Add(SchemeTemplateGrid);

            Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            Name = "SchemeTemplateListControl";
            Size = new System.Drawing.Size(646, 544);
            ResumeLayout(false);
        }
    }
}
