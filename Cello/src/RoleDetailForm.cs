/*
 * Edits a UserRole's name and one access level per area. Each combo in levelCombos is paired by
 * index with an entry of Areas, and that entry names the role field PermissionValueFor plus the
 * area. The constructor shows each stored level as its AccessLevel name. OK writes back the chosen
 * levels, then validates and saves.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Edits a user role: its name and the access level it gives to each area.
    /// </summary>
    public partial class RoleDetailForm : StandardControls.FormControl
    {
        /// <summary>
        /// The order must match levelCombos: index 2, Timesheets, is read from
        /// PermissionValueForTimesheets and shown in TimesheetsCombo.
        /// </summary>
        static readonly string[] Areas = { "Agencies", "Contractors", "Timesheets", "AgencyInvoices", "AgencyPayments", "ContractorPayments", "Introducers", "System" };
        UserRole role;
        StandardControls.ComboControl[] levelCombos;

        public RoleDetailForm(int ID)
        {
            InitializeComponent();
            role = new UserRole(ID);
            UI.BindObjectToControl(role, "Name", NameText);
            levelCombos = new[] { AgenciesCombo, ContractorsCombo, TimesheetsCombo, AgencyInvoicesCombo, AgencyPaymentsCombo, ContractorPaymentsCombo, IntroducersCombo, SystemCombo };
            for (int i = 0; i < Areas.Length; i++)
            {
                levelCombos[i].ManualBind(typeof(Security.AccessLevel));
                levelCombos[i].SetText(((Security.AccessLevel)role.GetFieldAsInt("PermissionValueFor" + Areas[i])).ToString());
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            for (int i = 0; i < Areas.Length; i++)
                if (levelCombos[i].HasSelectedItem)
                    role.SetFieldValue("PermissionValueFor" + Areas[i], levelCombos[i].SelectedItem.Value);
            // Validate and Save run only if the form has no errors, and Save runs only after
            // Validate passes; on any failure, DialogResult None keeps the dialog open.
            if (HasErrors || !role.Validate(ref errors) || !role.Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                DialogResult = DialogResult.None;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (role.NewlyCreated) role.Remove();
        }
    }
}
