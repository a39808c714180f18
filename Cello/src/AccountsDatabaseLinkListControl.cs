/*
 * Shows accounts database links in a list box bound to a list from
 * AccountsDatabaseLinkListFactory, and lets the user add, edit or remove them through the buttons,
 * the context menu or a double-click. Initialize must run first: it stores the starting ID, binds
 * the list box and calls Refresh, which reloads the list and reselects the row with that ID.
 * IDOfSelectedRow is the shared state. New, Edit and Remove set it before refreshing so the
 * affected row stays selected. Close stores it and raises OnListDoubleClickEvent so a host can
 * read SelectedRowID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cello
{	
	public partial class AccountsDatabaseLinkListControl : System.Windows.Forms.UserControl
	{
			#region Properties
				public int SelectedRowID { get { return this.IDOfSelectedRow; } }
				public delegate void OnListDoubleClickDelegate();
				/// <summary>
				/// Raised by Close. Once anything subscribes, a double-click picks the row for the
				/// host instead of opening the edit dialog.
				/// </summary>
				public event OnListDoubleClickDelegate OnListDoubleClickEvent;
			#endregion

			#region Field Members
				private AccountsDatabaseLinkList listOfAccountsDatabaseLinks;
				private int IDOfSelectedRow;
			#endregion

			#region Construction and Destruction

				public AccountsDatabaseLinkListControl()
				{
					// This call is required by the Windows.Forms Designer.
					InitializeComponent();
				}
			#endregion

			#region User Defined Methods
				private void accountsDatabaseLinkListBox_DoubleClick(object sender, System.EventArgs e)
				{
					// With no subscriber the control edits the row itself.
					if (this.OnListDoubleClickEvent != null) { this.Close(); }
					else { this.Edit(); }
				}
				private void addButton_Click(object sender, System.EventArgs e)
				{
					this.New();
				}
				private void editButton_Click(object sender, System.EventArgs e)
				{
					Edit();
				}
				private void removeButton_Click(object sender, System.EventArgs e)
				{
					this.Remove();
				}
				public void Initialize(int linkedAccountsDatabaseID)
				{
					IDOfSelectedRow = linkedAccountsDatabaseID;
					this.accountsDatabaseLinkListBox.ContextMenu = listContextMenu;

					listOfAccountsDatabaseLinks  = AccountsDatabaseLinkListFactory.GetClass();
					this.accountsDatabaseLinkListBox.DataSource = this.listOfAccountsDatabaseLinks.DataSet;
					// Rows show their Description column, and the binding name comes from the
					// list, not a fixed string.
					this.accountsDatabaseLinkListBox.ValueMember = this.listOfAccountsDatabaseLinks.GetDataBindingName("Description");
					this.Refresh();
				}
				public override void Refresh()
				{
					try
					{
						UI.ShowBusy(true);
						// If Initialize has not run, a list is created here, but it is not bound
						// to the list box.
						if (this.listOfAccountsDatabaseLinks == null) { this.listOfAccountsDatabaseLinks = AccountsDatabaseLinkListFactory.GetClass(); }
						else { this.listOfAccountsDatabaseLinks.Refresh(); }

						this.accountsDatabaseLinkListBox.SelectedIndex = this.listOfAccountsDatabaseLinks.FindRow("ID", this.IDOfSelectedRow);
						// Focus is only taken when an ID is remembered; -1 means none.
						if (this.IDOfSelectedRow != -1) { this.accountsDatabaseLinkListBox.Focus(); }
						this.ToggleControls();
					}
					finally
					{
						// Runs even if the reload throws, so the busy indicator is always cleared.
						UI.ShowBusy(false);
					}
				}
				private void ToggleControls()
				{
					int numberOfElements = 0;
					// A missing list counts as empty.
					if (this.listOfAccountsDatabaseLinks != null) { numberOfElements = this.listOfAccountsDatabaseLinks.Count; }

					// Add stays enabled in both branches; when the list is empty, Edit, Remove and
					// the list box are disabled and the empty-list label is shown over the list.
					if (numberOfElements > 0)
					{
						this.editButton.Enabled = true;
						this.removeButton.Enabled = true;
						this.listEmptyLabel.Visible = false;
						this.accountsDatabaseLinkListBox.Enabled = true;			
					}
					else
					{
						this.editButton.Enabled = false;
						this.removeButton.Enabled = false;
						this.accountsDatabaseLinkListBox.Enabled = false;
						this.listEmptyLabel.Visible = true;
					}
				}
				public void New()
				{
					// An ID of -1 asks the detail form for a new link. On OK, the form's ID
					// becomes the remembered row, so the refresh selects the newly added link.
					using (AccountsDatabaseLinkDetailForm accountsDatabaseLinkDetailsForm = new AccountsDatabaseLinkDetailForm(-1))
					{
						if (accountsDatabaseLinkDetailsForm.ShowDialog() == DialogResult.OK) 
						{
							this.IDOfSelectedRow = accountsDatabaseLinkDetailsForm.ID;
							this.Refresh(); 
						}
					}
				}
				public void Edit()
				{
					if (this.listOfAccountsDatabaseLinks.Count < 1) { return; }
					// Reads the ID column of the selected bound row. -1 means there is no usable
					// selection.
					this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.accountsDatabaseLinkListBox);
					if (this.IDOfSelectedRow == -1) { return; }

					if (this.IDOfSelectedRow == -1) { return; }
					using (AccountsDatabaseLinkDetailForm detailsForm = new AccountsDatabaseLinkDetailForm(this.IDOfSelectedRow))
					{
						if (detailsForm.ShowDialog() == DialogResult.OK) { this.Refresh(); }
					}
				}
				public void Remove()
				{
					if (this.listOfAccountsDatabaseLinks.Count < 1) { return; }
					this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.accountsDatabaseLinkListBox);
					if (this.IDOfSelectedRow == -1) { return; }

					// Remove returns false when the link cannot be deleted. The list is then left
					// as it is and only the error is shown.
					if (this.IDOfSelectedRow != -1 && UI.ShowQueryDialog("Would you like to remove this accounts database link?") == DialogResult.Yes)
					{
					    if (this.listOfAccountsDatabaseLinks.Remove(IDOfSelectedRow)) { this.Refresh(); }
					    else { UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database."); }
					}
				}
				public void Close()
				{
					// With no row selected, the previously remembered ID is kept and passed to the
					// host.
					if (this.accountsDatabaseLinkListBox.SelectedIndex != -1) { this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.accountsDatabaseLinkListBox); }
					if (this.OnListDoubleClickEvent != null) { this.OnListDoubleClickEvent(); }
				}
			#endregion

			#region Disposer
				protected override void Dispose(bool disposing )
				{
					if (disposing)
					{ 
						if (this.components != null) { this.components.Dispose(); }
					}
					// The list is disposed whether or not disposing is true, and bindings are
					// cleared before the base dispose.
					if (this.listOfAccountsDatabaseLinks != null) { this.listOfAccountsDatabaseLinks.Dispose(); }

					UI.ClearDataBindings(this);
					base.Dispose( disposing );
				}
			#endregion
		}
}
