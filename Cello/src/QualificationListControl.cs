using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// The qualifications tab of an agency or contractor: the qualification grid for that owner.
    /// </summary>
    public class QualificationListControl : UserControl
    {
        private QualificationListGridControl qualificationGrid;

        public QualificationListControl()
        {
            qualificationGrid = new QualificationListGridControl();
            qualificationGrid.Dock = DockStyle.Fill;
            qualificationGrid.Name = "qualificationGrid";
            Controls.Add(qualificationGrid);
        }

        public void Initialize(int ownerID, bool isContractor, bool filterRestricted)
        {
            if (isContractor)
            {
                qualificationGrid.InitializeForContractor(ownerID, -1, false, filterRestricted);
            }
            else
            {
                qualificationGrid.InitializeForAgency(ownerID, -1, false, filterRestricted);
            }
        }

        public void Add()
        {
            qualificationGrid.Add();
        }

        public void RefreshRowColours()
        {
            qualificationGrid.RefreshList();
        }

        /// <summary>
        /// Each qualification is saved by its own form, so only the list is reloaded here.
        /// </summary>
        public void Save()
        {
            qualificationGrid.RefreshList();
        }
    }
}
