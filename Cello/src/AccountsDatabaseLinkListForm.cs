/*
 * A fixed dialog that wraps the link list control so a caller can pick a link. The constructor
 * stores the starting ID, builds the controls, passes the ID on to the control and subscribes the
 * private Close to the control's double-click event. When that event fires, Close copies the
 * control's ID and sets DialogResult, which ends a modal ShowDialog; the caller then reads
 * SelectedRowID.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Cello
{	
	public partial class AccountsDatabaseLinkListForm : Cello.StandardControls.FormControl
	{
			#region Properties
				public int SelectedRowID { get { return this.IDOfSelectedRow; } }
			#endregion

			#region Field Members
				private int IDOfSelectedRow;
			#endregion

			#region Construction and Destruction
				public AccountsDatabaseLinkListForm(int linkedAccountsDatabaseID) : base()
				{
					IDOfSelectedRow = linkedAccountsDatabaseID;
					//
					// Required for Windows Form Designer support
					//
					InitializeComponent();
					this.Initialize();
				}
			#endregion

			#region Button Event Handling
				private void donelButton_Click(object sender, System.EventArgs e)
				{
					// Inside this class, Close binds to the private method below, not Form.Close,
					// so this also sets DialogResult from the control's ID.
					this.Close();
				}
				private void Initialize()
				{
					this.Text = "List of Linked Account Databases";
					this.accountsDatabaseLinkListControl.Initialize(IDOfSelectedRow);
					this.accountsDatabaseLinkListControl.OnListDoubleClickEvent += new AccountsDatabaseLinkListControl.OnListDoubleClickDelegate(Close);
					Setting.Global.ChangeColours(this);
				}
				private void Close()
				{
					this.IDOfSelectedRow = this.accountsDatabaseLinkListControl.SelectedRowID;
					// None keeps a modal dialog open when no row was chosen.
					if (this.IDOfSelectedRow != -1) { this.DialogResult = DialogResult.OK; }
					else { this.DialogResult = DialogResult.None; }
				}
			#endregion

			#region Disposer
				protected override void Dispose(bool disposing )
				{
					if (disposing) { if (this.components != null) { this.components.Dispose(); } }
					// A new delegate for the same method and target matches the earlier one, so
					// this removes the subscription.
					this.accountsDatabaseLinkListControl.OnListDoubleClickEvent -= new AccountsDatabaseLinkListControl.OnListDoubleClickDelegate(Close);
					UI.ClearDataBindings(this);
					base.Dispose(disposing);
				}
			#endregion
		}	
}
