/*
 * Lists the ranks from RankList(-1, -1) and adds the selected one to the agency given to the
 * constructor, one rank per click or list selection. Each addition is confirmed with a message and
 * the form stays open, so several can be added.
 */
using System;

namespace Cello
{
    /// <summary>
    /// Adds ranks from the general rank list to an agency.
    /// </summary>
    public partial class AgencyRankAddForm : StandardControls.FormControl
    {
        int IDOfAgency;
        RankList list = new RankList(-1, -1);

        public AgencyRankAddForm(int agencyID)
        {
            IDOfAgency = agencyID;
            InitializeComponent();
            ItemsList.Bind(list, "Name");
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // With nothing selected nothing is stored or shown.
            if (!ItemsList.HasSelectedItem) return;
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@AgencyID", IDOfAgency);
                data.AddParameter("@RankID", ItemsList.SelectedID);
                data.Execute("AgencyRank_Add");
            }
            UI.ShowMessageDialog("The rank has been added.");
        }

        private void ItemsList_ItemSelected(object sender, EventArgs e)
        {
            AddButton_Click(sender, e);
        }
    }
}
