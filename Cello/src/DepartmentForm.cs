using System;

namespace Cello
{
    /// <summary>
    /// Edits the departments (name, agency and colour).
    /// </summary>
    public partial class DepartmentForm : StandardControls.FormControl
    {
        public DepartmentForm()
        {
            InitializeComponent();
            Departments.Initialize();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            Departments.Save();
        }
    }
}
