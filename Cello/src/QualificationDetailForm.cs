/*
 * Edits one qualification of a contractor or agency in a dialog. The constructor builds a new
 * Qualification for ID -1 or loads the existing one, presets the owner and an optional type on new
 * ones, and binds its fields to the controls. OK saves it through Qualification.Save, and Cancel
 * removes a qualification that was newly created.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Edits a qualification (certificate, licence or document) of a contractor or agency.
    /// </summary>
    public partial class QualificationDetailForm : StandardControls.FormControl
    {
        Qualification qualification;

        public QualificationDetailForm(int ID, int contractorID, int agencyID, int filterCodeID, bool filterRestricted)
        {
            InitializeComponent();
            qualification = ID == -1 ? new Qualification(contractorID, agencyID, ID) : new Qualification(ID);
            if (ID == -1)
            {
                qualification.SetFieldValue("ContractorID", contractorID);
                qualification.SetFieldValue("AgencyID", agencyID);
                // A positive filterCodeID presets the type, so a list filtered to one type starts
                // new entries with that type.
                if (filterCodeID > 0) qualification.SetFieldValue("TypeID", filterCodeID);
            }
            UI.BindObjectToControl(new CodeList(Code.CodeTypes.CRecord), "Description", "ID", qualification, "TypeID", TypeCombo);
            UI.BindObjectToControl(qualification, "Reference", ReferenceText);
            UI.BindObjectToControl(qualification, "Provider", ProviderText);
            UI.BindObjectToControl(qualification, "StartDate", StartDate);
            UI.BindObjectToControl(qualification, "EndDate", EndDate);
            UI.BindObjectToControl(qualification, "WarningDate", WarningDate);
            UI.BindObjectToControl(qualification, "Detail", DetailText);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            // HasErrors short-circuits, so Save is not attempted while the form shows errors, and
            // errors may then be empty in the message.
            if (HasErrors || !qualification.Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                DialogResult = DialogResult.None;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            if (qualification.NewlyCreated) qualification.Remove(ref errors);
        }
    }
}
