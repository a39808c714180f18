/*
 * Loads one DirectBillingItem by ID and binds it to the description, units, cost and VAT fields.
 * Its BatchCodeID is bound to a combo that lists a BatchCodeList by Description and stores the ID.
 * OK saves the item, and any failure keeps the dialog open.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Edits one line of a direct billing.
    /// </summary>
    public partial class DirectBillingItemEditForm : StandardControls.FormControl
    {
        DirectBillingItem item;

        public DirectBillingItemEditForm(int ID, Agency agency)
        {
            InitializeComponent();
            item = new DirectBillingItem(ID);
            UI.BindObjectToControl(item, "Description", DescriptionText);
            UI.BindObjectToControl(item, "Units", UnitsNumber);
            UI.BindObjectToControl(item, "Cost", CostNumber);
            UI.BindObjectToControl(item, "VatRate", VatRateNumber);
            UI.BindObjectToControl(new BatchCodeList(), "Description", "ID", item, "BatchCodeID", BatchCodeCombo);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            // HasErrors is checked first, then Validate, then Save, and a failure at any step
            // skips the steps after it. Setting DialogResult to None stops the OK button from
            // closing the form, so the user can correct the fields.
            if (HasErrors || !item.Validate(ref errors) || !item.Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                DialogResult = DialogResult.None;
            }
        }
    }
}
