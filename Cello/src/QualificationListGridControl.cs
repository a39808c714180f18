/*
 * Shows a grid of qualifications linked to an agency, a contractor or a contract. The grid's add,
 * edit, delete and double-click events drive the editing. One of the three Initialize methods must
 * be called first: it stores the link kind, the owning ID and the filter options, then loads the
 * list. Add and Edit open a detail form with the stored IDs and filters and reload the grid when
 * it returns OK. Delete removes the selected item after confirmation. All three do nothing unless
 * security allows contractor edits.
 */
using Cello.StandardControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello
{
    public class QualificationListGridControl : UserControl
    {
        private enum LinkTypes
        {
            Agency,
            Contractor,
            Contract
        }

        #region variables

        /// <summary>
        /// Holds the agency ID for an Agency link, and the contractor ID for both Contractor and
        /// Contract links.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Used only for Contract links, where the list is loaded by contract instead of by _ID.
        /// </summary>
        private int _ContractID;
        private int _FilterCodeID;
        private bool _Required;
        private bool _FilterRestricted;

        private LinkTypes Link { get; set; }

        private QualificationList Data;

        /// <summary>
        /// Returns 0 unless linked to an agency, so the detail form gets a real ID in only one of
        /// AgencyID and ContractorID. For example, a Contractor link with _ID 12 gives AgencyID 0
        /// and ContractorID 12.
        /// </summary>
        private int AgencyID
        {
            get
            {
                if (Link != LinkTypes.Agency)
                {
                    return 0;
                }
                else
                {
                    return _ID;
                }
            }
        }
        /// <summary>
        /// A Contract link counts as a contractor link here, because _ID then holds the contractor
        /// ID passed with the contract.
        /// </summary>
        private int ContractorID
        {
            get
            {
                if (Link != LinkTypes.Contractor && Link != LinkTypes.Contract)
                {
                    return 0;
                }
                else
                {
                    return _ID;
                }
            }
        }

        #endregion
        #region controls

        private System.ComponentModel.IContainer components = null;
        private GridControl ListGridControl;

        #endregion

        #region initialisation

        public QualificationListGridControl()
        {
            InitializeComponent();
        }

        public void InitializeForAgency(int AgencyID, int FilterCodeID, bool Required, bool FilterRestricted)
        {
            Link = LinkTypes.Agency;
            _ID = AgencyID;
            _FilterCodeID = FilterCodeID;
            _Required = Required;
            _FilterRestricted = FilterRestricted;

            RefreshList();
        }

        public void InitializeForContractor(int ContractorID, int FilterCodeID, bool Required, bool FilterRestricted)
        {
            Link = LinkTypes.Contractor;
            _ID = ContractorID;
            _FilterCodeID = FilterCodeID;
            _Required = Required;
            _FilterRestricted = FilterRestricted;

            RefreshList();
        }

        /// <summary>
        /// The filter code is fixed at 0 and _Required is left unchanged, since the contract list
        /// constructor takes neither.
        /// </summary>
        public void InitializeForContract(int ContractID, int ContractorID, bool FilterRestricted)
        {
            Link = LinkTypes.Contract;
            _ID = ContractorID;
            _ContractID = ContractID;
            _FilterCodeID = 0;
            _FilterRestricted = FilterRestricted;

            RefreshList();
        }

        #endregion
        #region events

        private void ListGridControl_AddClick(object sender, EventArgs e)
        {
            Add();
        }

        private void ListGridControl_EditClick(object sender, EventArgs e)
        {
            Edit();
        }

        private void ListGridControl_RowDoubleClick(object sender, EventArgs e)
        {
            Edit();
        }

        private void ListGridControl_DeleteClick(object sender, EventArgs e)
        {
            Delete();
        }

        #endregion
        #region methods

        /// <summary>
        /// Builds a new data set on each call from the stored link. The bool passed to
        /// QualificationList is true only for a contractor link. If no Initialize method has run,
        /// Link defaults to Agency with ID 0.
        /// </summary>
        public void RefreshList()
        {
            if (Link == LinkTypes.Agency)
            {
                Data = new QualificationList(_ID, false, _FilterCodeID, _Required, _FilterRestricted);
            }
            if (Link == LinkTypes.Contractor)
            {
                Data = new QualificationList(_ID, true, _FilterCodeID, _Required, _FilterRestricted);
            }
            if (Link == LinkTypes.Contract)
            {
                Data = new QualificationList(_ContractID, _FilterRestricted);
            }
            ListGridControl.DataSource = Data;
            ListGridControl.ColourOverrideField = "Status";

            // The layout is rebuilt after every reload, in this column order.
            var cols = new List<string> { "Type", "Group", "Reference", "Provider", "StartDate", "EndDate", "WarningDate", "Status", "Detail","Required ?" };
            ListGridControl.BuildLayoutFromList(cols);
        }

        public void Add()
        {
            if (!Security.CanEditContractors)
            {
                return;
            }

            // Add passes -1 as the item ID where Edit passes the selected row's ID.
            using (var frm = new QualificationDetailForm(-1, ContractorID, AgencyID, _FilterCodeID, _FilterRestricted))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    RefreshList();
                }
            }
        }

        public void Edit()
        {
            if (!Security.CanEditContractors)
            {
                return;
            }

            int ItemID = ListGridControl.SelectedID;

            // -1 means no row is selected, matching the grid's initial SelectedID.
            if (ItemID == -1)
            {
                return;
            }

            using (var frm = new QualificationDetailForm(ItemID, ContractorID, AgencyID, _FilterCodeID, _FilterRestricted))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    RefreshList();
                }
            }
        }

        public void Delete()
        {
            if (!Security.CanEditContractors)
            {
                return;
            }

            int ItemID = ListGridControl.SelectedID;

            if (ItemID == -1)
            {
                return;
            }

            if (!UI.ShowYesNoDialog("Are you sure you want to delete the secleted document?"))
            {
                return;
            }

            // The grid is reloaded only when Remove reports no errors. Otherwise the list is left
            // as it is and the errors are not shown.
            using (Qualification DataObject = new Qualification(ItemID))
            {
                StringList Errors = new StringList();
                DataObject.Remove(ref Errors);
                if (Errors.Count == 0)
                {
                    RefreshList();
                }
            }

        }

        public void ExportToExcel()
        {
            ListGridControl.ExportToExcel();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the grid to fill the control and wires its add, edit, delete and row double-click
        /// events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.ListGridControl = new Cello.StandardControls.GridControl();
            this.SuspendLayout();
            // 
            // ListGridControl
            // 
            this.ListGridControl.DataMember = "";
            this.ListGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListGridControl.GridFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListGridControl.Location = new System.Drawing.Point(0, 0);
            this.ListGridControl.Name = "ListGridControl";
            this.ListGridControl.SelectedID = -1;
            this.ListGridControl.Size = new System.Drawing.Size(150, 150);
            this.ListGridControl.TabIndex = 108;
            this.ListGridControl.RowDoubleClick += new System.EventHandler(this.ListGridControl_RowDoubleClick);
            this.ListGridControl.AddClick += new System.EventHandler(this.ListGridControl_AddClick);
            this.ListGridControl.EditClick += new System.EventHandler(this.ListGridControl_EditClick);
            this.ListGridControl.DeleteClick += new System.EventHandler(this.ListGridControl_DeleteClick);
            // 
            // QualificationListGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ListGridControl);
            this.Name = "QualificationListGridControl";
            this.ResumeLayout(false);

        }
    }
}
