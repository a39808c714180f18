using System;
using System.Data;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Settings page listing the departments, editable in place; Save writes the table back.
    /// </summary>
    public class DepartmentControl : UserControl
    {
        private DataObject departments;
        private DataGridView departmentGrid;

        public DepartmentControl()
        {
            departmentGrid = new DataGridView { Dock = DockStyle.Fill, Name = "departmentGrid", AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            Controls.Add(departmentGrid);
        }

        public void Initialize()
        {
            departments = new DataObject();
            departments.OpenTable("Department");
            departmentGrid.DataSource = ((DataSet)departments.DataSet).Tables[0];
        }

        public void Save()
        {
            if (departments == null || departments.Count == 0) return;
            departmentGrid.EndEdit();
            departments.Save();
        }
    }
}
