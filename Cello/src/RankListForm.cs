namespace Cello
{
    /// <summary>
    /// Lists the ranks of an agency so one can be picked or maintained.
    /// </summary>
    public partial class RankListForm : StandardControls.FormControl
    {
        public int SelectedRowID { get { return Ranks.SelectedRowID; } }

        public RankListForm(int rankID, int agencyID)
        {
            InitializeComponent();
            Ranks.Initialize(rankID, agencyID);
        }
    }
}
