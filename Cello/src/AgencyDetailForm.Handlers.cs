/*
 * Event handlers for an agency detail form: contact buttons build mailto strings, folder fields
 * are browsed and opened, the VAT rate list is edited and rebound, quick timesheets are created,
 * and the digital-signature roles and documents panels are built, saved and pruned. Most handlers
 * read from or write to the shared agency object through SetFieldValue and its own methods. Each
 * document row is a trio of a SelectDocumentControl, a CheckBox and a delete Button, linked
 * through two dictionaries: documentsList maps the document control to its checkbox, and
 * deleteButtons maps the button to its document control. Saving and deleting look up both maps, so
 * any path that creates a trio has to register it in both.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Cello
{
    public partial class AgencyDetailForm : StandardControls.FormControl
    {
        private void aircraftEmailButton_Click(object sender, System.EventArgs e)
        {
            // The address text is appended as typed, with no check, so an empty field gives a bare
            // "mailto:".
            Helper.SentEmail("mailto:" + aircraftEmailControl.Text);
        }

        private void aircraftSMSButton_Click(object sender, System.EventArgs e)
        {
            SendAircraftSMS();
        }

        private void browseExportPayslipButton_Click(object sender, System.EventArgs e)
        {
            BrowseForPayslipFolderPath();
        }

        private void browseNewStarterButton_Click(object sender, System.EventArgs e)
        {
            BrowseForNewStarterFile();
        }

        private void acceptNewStarterButton_Click(object sender, System.EventArgs e)
        {
            AcceptNewStarter();
        }

        private void NewStarterBatchListGrid_DoubleClick(object sender, System.EventArgs e)
        {
            EditNewStarter();
        }

        private void rejectNewStarterButton_Click(object sender, System.EventArgs e)
        {
            DeleteNewStarter();
        }

        private void adminEmailButton_Click(object sender, System.EventArgs e)
        {
            Helper.SentEmail("mailto:" + adminEmailControl.Text);
        }

        private void adminCC1EmailButton_Click(object sender, System.EventArgs e)
        {
            Helper.SentEmail("mailto:" + CC1EmailControl.Text);
        }

        private void adminCC2EmailButton_Click(object sender, System.EventArgs e)
        {
            Helper.SentEmail("mailto:" + CC2EmailControl.Text);
        }

        private void adminBCCEmailButton_Click(object sender, System.EventArgs e)
        {
            Helper.SentEmail("mailto:" + BCCEmailControl.Text);
        }

        private void referenceTextBox_Leave(object sender, System.EventArgs e)
        {
            // Upper-cases the reference when focus leaves the field, so "ab12" is stored as
            // "AB12"; ToUpper follows the current culture.
            referenceControl.Text = referenceControl.Text.ToUpper();
        }

        private void PayRateTemplateTabPage_Enter(object sender, System.EventArgs e)
        {
            // The flag stops the template list from loading again on later visits to the tab; it
            // is never reset here, so the list loads once per form instance.
            if (!PayRateTemplateTabPageEnterd)
            {
                payRateTemplateListControl1.Initialize(agency.ID);
                PayRateTemplateTabPageEnterd = true;
            }
        }

        private void checkPostCodeButton_Click(object sender, System.EventArgs e)
        {
            // A message appears only when the post code fails the check; a valid code gives no
            // feedback.
            if (!Helper.IsValidPostCode(postcodeControl.Text, true))
            {
                UI.ShowMessageDialog("Not Valid");
            }
        }

        private void editDashboardUsersButton_Click(object sender, System.EventArgs e)
        {
            // The dialog is modal and disposed when it closes; it is given the agency ID and its
            // Reference field.
            using (DashboardUserListForm form = new DashboardUserListForm(ID, agency.GetFieldAsString("Reference")))
            {
                form.ShowDialog();
            }
        }

        private void AgencyDetailForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Runs on each closing attempt, and saves the quick timesheet list only when quick
            // timesheets are allowed.
            if (Helper.AllowQuickTimesheet())
            {
                quickTimesheetListControl.Save();
            }
        }

        private void browseContractDirectoryButton_Click(object sender, System.EventArgs e)
        {
            BrowseFolder("ContractFolder", contractFolderControl);
        }

        private void BrowseFolder(string fieldName, StandardControls.TextControl pathTextBox)
        {
            // Pre-selects the current path only if it names an existing folder, so the dialog
            // never opens on a stale or blank path.
            if (Helper.DoesFolderExist(pathTextBox.Text))
            {
                folderBrowserDialog1.SelectedPath = pathTextBox.Text;
            }
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A chosen path is written to both the text box and the named agency field only if
                // it exists; cancelling or choosing a missing folder leaves both unchanged.
                if (Helper.DoesFolderExist(folderBrowserDialog1.SelectedPath))
                {
                    pathTextBox.Text = folderBrowserDialog1.SelectedPath;
                    agency.SetFieldValue(fieldName, pathTextBox.Text);
                }
            }
        }

        private void openSharedAppFolderButton_Click(object sender, System.EventArgs e)
        {
            OpenFolder(contractFolderControl);
        }

        private void OpenFolder(StandardControls.TextControl pathTextBox)
        {
            // Directory.Exists returns false for blank text and for unreachable paths, so either
            // case ends in the warning dialog.
            if (Directory.Exists(pathTextBox.Text))
            {
                System.Diagnostics.Process.Start(pathTextBox.Text);
            }
            else
            {
                UI.ShowWarningDialog("The path " + pathTextBox.Text + " is not accessible");
            }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            // Uses the same existence check as OpenFolder, applied to the emailed-invoice path
            // field.
            if (Directory.Exists(emailedInvoiceControl.Text))
            {
                System.Diagnostics.Process.Start(emailedInvoiceControl.Text);
            }
            else
            {
                UI.ShowWarningDialog("The path " + emailedInvoiceControl.Text + " is not accessible");
            }
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            // Uses the same existence check as OpenFolder, applied to the emailed-payslip path
            // field.
            if (Directory.Exists(emailedPayslipControl.Text))
            {
                System.Diagnostics.Process.Start(emailedPayslipControl.Text);
            }
            else
            {
                UI.ShowWarningDialog("The path " + emailedPayslipControl.Text + " is not accessible");
            }
        }

        private void browseInvoiceFolderButton_Click(object sender, System.EventArgs e)
        {
            // For example, picking an existing folder here sets invoiceFolderControl and the
            // agency's "AgencyInvoiceFolder" field to that path.
            BrowseFolder("AgencyInvoiceFolder", invoiceFolderControl);
        }

        private void browsePayslipFolderButton_Click(object sender, System.EventArgs e)
        {
            BrowseFolder("AgencyPayslipFolder", payslipFolderControl);
        }

        private void openInvoiceFolderButton_Click(object sender, System.EventArgs e)
        {
            OpenFolder(invoiceFolderControl);
        }

        private void openPayslipFolderButton_Click(object sender, System.EventArgs e)
        {
            OpenFolder(payslipFolderControl);
        }

        private void EditListofVATRates()
        {
            // With nothing selected in the combo, -1 is passed as the ID.
            int selectedID = servicesVATRateCustomComboBox.SelectedItem != null ? System.Convert.ToInt32(servicesVATRateCustomComboBox.SelectedItem.Value) : -1;
            using (CodeListForm form = new CodeListForm(Code.CodeTypes.VatRate, selectedID))
            {
                form.ShowDialog();
                // The list is reloaded and rebound before the combo is set, so an ID added in the
                // dialog is already among the items when SetValue selects it.
                RefreshListOfTitles();
                servicesVATRateCustomComboBox.SetValue(form.SelectedRowID);
            }
        }

        private void RefreshListOfTitles()
        {
            // Reloads the VatRate codes, then binds the combo with Description shown and ID as the
            // value, linked to the agency's VatRateID field.
            agency.ListOfVatRates.Refresh(Code.CodeTypes.VatRate);
            UI.BindObjectToControl(agency.ListOfVatRates, "Description", "ID", agency, "VatRateID", servicesVATRateCustomComboBox);
        }

        private void vatRateButton_Click(object sender, System.EventArgs e)
        {
            EditListofVATRates();
        }

        /// <summary>
        /// Picks the contractors whose contracts with this agency run today and makes a quick
        /// timesheet for each, in any currency and payroll, at a rate of 1.
        /// </summary>
        private void CreateQuickTimesheetButton_Click(object sender, System.EventArgs e)
        {
            using (QuickTimesheetAddItemsForm form = new QuickTimesheetAddItemsForm(agency, System.DateTime.Today, -1, 1, -1, new List<int>()))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The date and the -1, 1, -1 arguments match the ones given to the dialog, so
                    // the timesheets are created with the same settings the selection was made
                    // under.
                    agency.CreateQuickTimesheetsFromIDs(System.DateTime.Today, -1, 1, -1, form.SelectedIDs, form.BatchID);
                    // Re-initialising the list control makes the newly created timesheets appear
                    // in it.
                    quickTimesheetListControl.Initialize(agency);
                }
            }
        }

        private void GetDigitalSignatureRoles()
        {
            using (DataObject data = new DataObject())
            {
                data.AddParameter("AgencyID", agency.ID);
                // Runs the role list procedure filtered by this agency, then builds one role
                // control per returned row.
                data.Open("AgencyDigitalSignatureRole_List");
                for (int i = 0; i < data.Count; i++)
                {
                    DigitalSignatureRoleControl control = new DigitalSignatureRoleControl();
                    // The control is added to the panel before Initialize fills it; each call
                    // appends, because the panel and rolesList are not cleared first.
                    DigitalSignatureRolePanel.Controls.Add(control);
                    control.Initialize(data.GetFieldAsInt(i, "ID"), agency.ID,
                         data.GetFieldAsString(i, "RoleName"), data.GetFieldAsString(i, "Email"), data.GetFieldAsString(i, "Name"));
                    rolesList.Add(control);
                }
            }
        }

        private void GetDigitalSignatureDocuments()
        {
            using (DataObject data = agency.GetDigitalSignatureDocuments())
            {
                for (int i = 0; i < data.Count; i++)
                {
                    SelectDocumentControl control = new SelectDocumentControl();
                    // The control, checkbox and button all carry the row's ID as their Tag, so a
                    // loaded document counts as saved when it is deleted.
                    control.Tag = data.GetFieldAsInt(i, "ID");
                    control.Initialize(data.GetFieldAsString(i, "FilePath"), "Portable document format (*.pdf)|*.pdf");
                    CheckBox checkbox = new CheckBox() { Tag = data.GetFieldAsInt(i, "ID"), Text = "Automatically add to envelope.", Checked = data.GetFieldAsBool(i, "Automatic"), AutoSize = true };
                    Button deleteButton = new Button() { Tag = data.GetFieldAsInt(i, "ID"), Text = "Delete", AutoSize = true };
                    // Every delete button shares this handler and finds its own row through
                    // deleteButtons.
                    deleteButton.Click += DeleteDocumentButton_Click;
                    DigitalSignatureDocumentsPanel.Controls.Add(control);
                    DigitalSignatureDocumentsPanel.Controls.Add(checkbox);
                    DigitalSignatureDocumentsPanel.Controls.Add(deleteButton);
                    // Registering the trio in both maps lets SaveDigitalSignatureDocuments and
                    // DeleteDocument find the checkbox and document control for a given button.
                    documentsList.Add(control, checkbox);
                    deleteButtons.Add(deleteButton, control);
                }
            }
        }

        private void SaveDigitalSignatureDocuments()
        {
            // Each stored-procedure call overwrites newID through the ref argument, so its value
            // only counts right after the call that set it.
            int newID = -1;
            foreach (Control control in DigitalSignatureDocumentsPanel.Controls)
            {
                // Only document controls are handled; the checkboxes and buttons in the same panel
                // are reached through the maps.
                if (control is SelectDocumentControl)
                {
                    SelectDocumentControl selectDocumentControl = (SelectDocumentControl)control;
                    CheckBox checkbox = documentsList[selectDocumentControl];
                    // A row with no file chosen is skipped, so an unsaved row keeps the Tag -1 and
                    // stays unsaved.
                    if (!string.IsNullOrWhiteSpace(selectDocumentControl.filePath))
                    {
                        using (DataObject data = new DataObject())
                        {
                            data.AddParameter("@ID", selectDocumentControl.Tag);
                            data.AddParameter("@AgencyID", agency.ID);
                            data.AddParameter("@FilePath", selectDocumentControl.filePath);
                            data.AddParameter("@FileName", selectDocumentControl.FileName);
                            data.AddParameter("@Automatic", checkbox.Checked);
                            data.AddParameter("@NewID", -1, ParameterDirection.Output);
                            // The row's current Tag goes in as @ID, so -1 is sent for an unsaved
                            // row and the existing ID for a loaded one; the resulting ID comes
                            // back through @NewID.
                            data.Open("AgencyDigitalSignatureDocument_UpdateByID", ref newID);
                            // Both Tags are updated so the checkbox stays in step with its
                            // document. The delete button's Tag is not changed here, so
                            // DeleteDocument reads the document control's Tag instead.
                            selectDocumentControl.Tag = newID;
                            checkbox.Tag = newID;
                        }

                    }
                }
            }
        }

        private void AddRole()
        {
            DigitalSignatureRoleControl control = new DigitalSignatureRoleControl();
            DigitalSignatureRolePanel.Controls.Add(control);
            // ID -1 and empty strings mark a new, blank role that has not been stored yet.
            control.Initialize(-1, agency.ID, "", "", "");
            rolesList.Add(control);
        }

        private void GetBrandList()
        {
            // The brand list is fetched once, on first entry into the combo; if the fetch throws,
            // the flag stays false, so the next entry tries again.
            if (!FetchedBrandList)
            {
                Docusign docusign = new Docusign();
                System.Collections.Generic.Dictionary<string, string> brandList = docusign.GetBrandList();
                // The dictionary is wrapped in a BindingSource, so the combo's items are its
                // key/value pairs.
                brandingCustomComboBox.DataSource = new BindingSource(brandList, null);
                FetchedBrandList = true;
            }
        }

        private void brandingCustomComboBox_Leave(object sender, System.EventArgs e)
        {
            // Both the brand ID and its display name are stored, and only when a brand is
            // selected; leaving the combo empty keeps the agency's earlier values.
            if (brandingCustomComboBox.SelectedValue != null)
            {
                agency.SetFieldValue("DigitalSignatureBrandID", brandingCustomComboBox.SelectedValue.ToString());
                agency.SetFieldValue("DigitalSignatureBrandName", brandingCustomComboBox.Text.ToString());
            }
        }

        private void AddButton_Click(object sender, System.EventArgs e)
        {
            AddRole();
        }

        private void brandingCustomComboBox_Enter(object sender, System.EventArgs e)
        {
            GetBrandList();
        }

        private void AddDocumentButton_Click(object sender, System.EventArgs e)
        {
            AddDocumentControl();
        }

        private void AddDocumentControl()
        {
            SelectDocumentControl control = new SelectDocumentControl();
            // Tag -1 marks the row as unsaved, so the save sends -1 as its ID and DeleteDocument
            // removes it without asking.
            control.Tag = -1;
            CheckBox checkbox = new CheckBox() { Tag = -1, Text = "Automatically add to envelope.", AutoSize = true };
            Button deleteButton = new Button() { Tag = -1, Text = "Delete", AutoSize = true };
            deleteButton.Click += DeleteDocumentButton_Click;
            DigitalSignatureDocumentsPanel.Controls.Add(control);
            DigitalSignatureDocumentsPanel.Controls.Add(checkbox);
            DigitalSignatureDocumentsPanel.Controls.Add(deleteButton);
            documentsList.Add(control, checkbox);
            // The trio is registered in both maps just as loaded rows are, so save and delete
            // treat added rows and loaded rows alike.
            deleteButtons.Add(deleteButton, control);
        }

        private void DeleteDocumentButton_Click(object sender, System.EventArgs e)
        {
            DeleteDocument((Button)sender);
        }

        private void DeleteDocument(Button deleteButton)
        {
            // Both lookups require the trio to have been registered by
            // GetDigitalSignatureDocuments or AddDocumentControl.
            SelectDocumentControl selectDocumentControl = deleteButtons[deleteButton];
            CheckBox checkbox = documentsList[selectDocumentControl];
            // The Tag is unboxed as int, so each document control must be given an int Tag, as
            // both creation paths and the save do.
            if ((int)selectDocumentControl.Tag != -1)
            {
                // A saved row needs confirmation and is removed from the database by its ID;
                // answering No leaves the row and the stored record untouched.
                if (MessageBox.Show("Are you sure you want to remove this item from the list? (This will not delete the file)", "Remove item", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    using (DataObject data = new DataObject())
                    {
                        data.AddParameter("ID", selectDocumentControl.Tag);
                        data.Execute("AgencyDigitalSignatureDocument_RemoveByID");
                    }
                    // The three controls are removed from the panel only after the database call
                    // has run.
                    DigitalSignatureDocumentsPanel.Controls.Remove(checkbox);
                    DigitalSignatureDocumentsPanel.Controls.Remove(deleteButton);
                    DigitalSignatureDocumentsPanel.Controls.Remove(selectDocumentControl);
                }
            }
            else
            {
                // An unsaved row has no database record, so it is removed straight away without a
                // prompt.
                DigitalSignatureDocumentsPanel.Controls.Remove(checkbox);
                DigitalSignatureDocumentsPanel.Controls.Remove(deleteButton);
                DigitalSignatureDocumentsPanel.Controls.Remove(selectDocumentControl);
            }
        }

        private void NotificationEmailCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps the edit box usable only while the checkbox is ticked.
            NotificationEmailEditBox.Enabled = NotificationEmailCheckBox.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit Dispose call, but the
            // agency is disposed whenever it is present.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (agency != null)
            {
                agency.Dispose();
            }
            // Bindings are cleared before base.Dispose, while the form's controls have not yet
            // been disposed.
            UI.ClearDataBindings(this);
            base.Dispose(disposing);
        }
    }
}
