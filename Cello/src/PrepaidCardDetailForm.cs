/*
 * Edits a contractor's prepaid card in a dialog. A new card (ID -1) is inserted by PrepaidCard_Add
 * first, so the form always loads and binds an existing row. OK writes the bound values back by
 * PrepaidCard_UpdateByID, and Cancel deletes the row only if this form inserted it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Edits a contractor's prepaid card.
    /// </summary>
    public partial class PrepaidCardDetailForm : StandardControls.FormControl
    {
        DataObject card = new DataObject();
        int IDOfCard, IDOfContractor;
        bool NewlyCreated;

        public PrepaidCardDetailForm(int contractorID, int ID)
        {
            InitializeComponent();
            IDOfContractor = contractorID;
            NewlyCreated = ID == -1;
            if (NewlyCreated)
            {
                using (DataObject data = new DataObject())
                {
                    data.AddParameter("@ContractorID", contractorID);
                    data.AddParameter("@ID", -1, ParameterDirection.Output);
                    // ID goes by ref next to the output @ID parameter, and whatever ID holds
                    // afterwards is what the card is loaded and later saved by.
                    data.Open("PrepaidCard_Add", ref ID);
                }
            }
            IDOfCard = ID;
            card.AddParameter("@ID", ID);
            card.Open("PrepaidCard_GetByID");
            UI.BindObjectToControl(card, "Name", NameText);
            UI.BindObjectToControl(card, "Number", NumberText);
            UI.BindObjectToControl(card, "ExpiryDate", ExpiryDate);
            UI.BindObjectToControl(new CurrencyList(), "Description", "ID", card, "CurrencyID", CurrencyCombo);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            if (HasErrors)
            {
                ShowValidateMessagesIfAny();
                // None keeps the dialog open so the user can correct the fields.
                DialogResult = DialogResult.None;
                return;
            }
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@ID", IDOfCard);
                // Values are read from card rather than from the controls, because the bindings
                // set up in the constructor carry the edits into card.
                data.AddParameter("@Name", card.GetFieldAsString("Name"));
                data.AddParameter("@Number", card.GetFieldAsString("Number"));
                data.AddParameter("@ExpiryDate", card.GetFieldAsDateTime("ExpiryDate"));
                data.AddParameter("@CurrencyID", card.GetFieldAsInt("CurrencyID"));
                data.Execute("PrepaidCard_UpdateByID");
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancelling edits to an existing card leaves its row alone; building the list also
            // runs its list query before the removal.
            if (NewlyCreated) new PrepaidCardList(IDOfContractor).Remove(IDOfCard);
        }
    }
}
