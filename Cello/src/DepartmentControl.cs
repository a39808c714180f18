/*
 * Shows the Department table in a grid bound straight to the loaded DataTable, and writes edited
 * rows back one by one through Department objects. Initialize must run before Save, or Save
 * returns without doing anything. Errors from every row are gathered and shown together at the
 * end.
 */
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
            // With AllowUserToAddRows off, the grid offers no blank row, so new departments cannot
            // be entered here.
            departmentGrid = new DataGridView { Dock = DockStyle.Fill, Name = "departmentGrid", AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, AllowUserToAddRows = false };
            Controls.Add(departmentGrid);
        }

        public void Initialize()
        {
            departments = new DataObject();
            departments.OpenTable("Department");
            departmentGrid.DataSource = ((DataSet)departments.DataSet).Tables[0];
        }

        // Each changed row is saved through Department (Department_UpdateByID).
        public void Save()
        {
            if (departments == null) return;
            // EndEdit commits the cell still being edited, so that last change reaches its row and
            // marks it Modified.
            departmentGrid.EndEdit();
            StringList errors = new StringList();
            foreach (DataRow row in ((DataSet)departments.DataSet).Tables[0].Rows)
            {
                if (row.RowState != DataRowState.Modified) continue;
                using (Department department = new Department(Convert.ToInt32(row["ID"])))
                {
                    department.SetFieldValue("Name", Convert.ToString(row["Name"]));
                    // A null AgencyID or Colour is skipped, so that field is not set on the
                    // Department.
                    if (!(row["AgencyID"] is DBNull)) department.SetFieldValue("AgencyID", Convert.ToInt32(row["AgencyID"]));
                    if (!(row["Colour"] is DBNull)) department.SetFieldValue("Colour", Convert.ToInt32(row["Colour"]));
                    department.Save(ref errors);
                }
            }
            // All rows are saved before this, so a single dialog lists every row's errors.
            if (errors.Count > 0) UI.ShowErrorDialog(errors.Text);
        }
    }
}
