/*
 * Drives the optional tabs and actions of the agency detail form, as part of that form's class.
 * Feature checks in Helper, and several checkboxes, decide whether the aviation, direct billing,
 * quick timesheet, credit, marine and aviation-detail tabs stay, are removed or are added back.
 * Most handlers write straight into the shared agency object through data binding or
 * SetFieldValue, and those values wait there until applyButton_Click calls Save. Contact and batch
 * actions share one pattern: open a modal form or call a static operation, then reload the
 * agency's list and set buttons from its new count. A ProcessEvents flag stops the multi-currency
 * handler from reacting to its own programmatic untick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Windows.Forms;
using Cello.StandardControls;
using DocuSign.eSign.Api;
using DocuSign.eSign.Client;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using static DocuSign.eSign.Api.TemplatesApi;


namespace Cello
{
    public partial class AgencyDetailForm : FormControl
    {

        /// <summary>
        /// When aviation is not allowed, the air tab page and its checkbox are taken away and
        /// nothing is bound. Otherwise each aviation control is bound to an agency field by name,
        /// so these field strings must match the agency's field names exactly.
        /// </summary>
        private void ToggleAviationControl()
        {
            if (!Helper.AllowAviation())
            {
                agencyTabControl.TabPages.Remove(airTabPage);
                aviationTabCheckBox.Visible = false;
                return;
            }
            UI.BindObjectToControl(agency, "AviationTab", aviationTabCheckBox);
            UI.BindObjectToControl(agency, "AirOwner", aircraftOwnerControl);
            UI.BindObjectToControl(agency, "AirName", aircraftNameControl);
            UI.BindObjectToControl(agency, "AirAccountName", aircraftCodeControl);
            UI.BindObjectToControl(agency, "AirCaptainName", aircraftCaptainNameControl);
            UI.BindObjectToControl(agency, "AirPhone", aircraftPhoneControl);
            UI.BindObjectToControl(agency, "AirFax", aircraftFaxControl);
            UI.BindObjectToControl(agency, "AirEmail", aircraftEmailControl);
            UI.BindObjectToControl(agency, "AirMobile", aircraftMobileControl);
            UI.BindObjectToControl(agency, "AirCountryOfMan", aircraftCountryManufactureControl);
            UI.BindObjectToControl(agency, "AirDesignation", aircraftDesignationControl);
            UI.BindObjectToControl(agency, "AirSerialNo", aircraftSerialNumControl);
            UI.BindObjectToControl(agency, "AirYear", aircraftYearManufactureControl);
            UI.BindObjectToControl(agency, "AirClassification", aircraftClassificationControl);
            UI.BindObjectToControl(agency, "AirNoOfEngines", aircraftNumEnginesControl);
            UI.BindObjectToControl(agency, "AirEngineClass", aircraftEngineClassControl);
            UI.BindObjectToControl(agency, "AirMaxTakeOff", aircraftMaxWeightControl);
            UI.BindObjectToControl(agency, "AirPassengerNo", aircraftMaxPassengersControl);
            UI.BindObjectToControl(agency, "AirCountryofRegistration", aircraftCountryRegControl);
            UI.BindObjectToControl(agency, "AirRegistration", aircraftRegMarkControl);
            UI.BindObjectToControl(agency, "AirPreviousReg", aircraftPreviousRegMarkControl);
            UI.BindObjectToControl(agency, "AirIsMortgaged", airIsMortgagedCheckBox);
            UI.BindObjectToControl(agency, "AirMortgage", mortgageLenderControl);
            UI.BindObjectToControl(agency, "AirComCallSign", aviationCallSignControl);
            UI.BindObjectToControl(agency, "AirComRegNo", aviationRegNumberControl);
            UI.BindObjectToControl(agency, "AirComRadioLicence", aviationRadioLicenceControl);
            UI.BindObjectToControl(agency, "AirSpecRange", aviationRangeControl);
            UI.BindObjectToControl(agency, "AirSpecCruise", aviationCruiseSpeedControl);
            UI.BindObjectToControl(agency, "AirSpecCabinHeight", aviationCabinHeightControl);
            UI.BindObjectToControl(agency, "AirSpecCabinWidth", aviationCabinWidthControl);
            UI.BindObjectToControl(agency, "AirSpecCabinLength", aviationCabinLengthControl);
            UI.BindObjectToControl(agency, "AirSpecBagCap", aviationBaggageCapacityControl);
            UI.BindObjectToControl(agency, "AirInsureanceProvider", aviationProviderControl);
            UI.BindObjectToControl(agency, "AirVatStatus", aviationVATStatusCustomComboBox);
            UI.BindObjectToControl(agency, "AirVatNumber", aviationVATNumberControl);

            // A picture is assigned only when the stored blob yields an image. With no blob the
            // picture box keeps its current background, and the aircraft placeholder label keeps
            // its current visibility.
            if (agency.GetFieldAsImage("AircraftImageBlob") != null)
            {
                airAircraftPictureBox.BackgroundImage = agency.GetFieldAsImage("AircraftImageBlob");
                // The placeholder label is hidden once the box has a background image, and shown
                // while it has none.
                aircraftPictureLabel.Visible = airAircraftPictureBox.BackgroundImage == null;
            }
            if (agency.GetFieldAsImage("AircraftFlagBlob") != null)
            {
                airFlagPictureBox.BackgroundImage = agency.GetFieldAsImage("AircraftFlagBlob");
            }
        }
     
        /// <summary>
        /// The direct billing list gets the agency by reference when the feature is allowed.
        /// Otherwise the page is removed from agencyTabControl, so code that looks it up in
        /// TabPages will not find it.
        /// </summary>
        private void ToggleDirectBilling()
        {
            if (Helper.AllowDirectBilling())
            {
                directBillingListControl.Initialize(ref agency);
            }
            else
            {
                agencyTabControl.TabPages.Remove(DirectBillingTabPage);
            }
        }

        /// <summary>
        /// Same pattern as direct billing: initialise the quick timesheet list for this agency, or
        /// remove its tab page when the feature is off.
        /// </summary>
        private void ToggleQuickTimesheet()
        {
            if (Helper.AllowQuickTimesheet())
            {
                this.quickTimesheetListControl.Initialize(agency);
            }
            else
            {
                agencyTabControl.TabPages.Remove(QuickTimesheetTabPage);
            }
        }

        /// <summary>
        /// Both SMS entry points go through SendSMS and differ only in which mobile control
        /// supplies the number. The contact name always comes from the agency name control.
        /// </summary>
        private void SendYachtSMS()
        {
            SendSMS(yachtMobileControl.Text);
        }

        private void SendAircraftSMS()
        {
            SendSMS(aircraftMobileControl.Text);
        }

        /// <summary>
        /// Collects the message text in a modal editor, asks for confirmation, then sends through
        /// the class returned by SMSMessageFactory while the busy state is shown. Empty text or a
        /// No answer ends the method before anything is shown as busy.
        /// </summary>
        private void SendSMS(string mobileNumber)
        {
            string messageText = string.Empty;
            string contactName = nameControl.Text;
            using (TextSummaryForm textSummaryForm = new TextSummaryForm(string.Empty, "Message Text"))
            {
                textSummaryForm.AllowEditing = true;
                // The editor is capped at 160 characters, the length of a single standard SMS.
                textSummaryForm.MaximumLength = 160;
                textSummaryForm.ShowDialog();
                messageText = textSummaryForm.WindowText;
            }
            // Any empty text ends the send here, however the editor was closed.
            if (messageText == string.Empty) return;
            if (UI.ShowQueryDialog(QUERY_SENDSMS) == DialogResult.No) return;
            // Pending window messages are pumped so the area behind the closed confirmation dialog
            // repaints before the busy state appears.
            Application.DoEvents();
            UI.ShowBusy(true);
            try
            {
                StringList displayMessage = new StringList();
                bool ok = SMSMessageFactory.GetClass().SendMessage(mobileNumber, contactName, messageText, ref displayMessage);
                // Busy is cleared before either result dialog, so the user is not left with a wait
                // cursor while reading it. The finally block clears it again if SendMessage
                // throws.
                UI.ShowBusy(false);
                if (ok)
                {
                    UI.ShowMessageDialog("The task has completed.");
                    return;
                }
                // displayMessage is filled by SendMessage through its ref argument, and its Text
                // is appended to the error prompt.
                UI.ShowErrorDialog("The task failed because of the following reason:\r\n" + displayMessage.Text);
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }
      
        /// <summary>
        /// Asks UI to update the data binding of each listed control. Only these eight main-tab
        /// controls are covered, so a new bound control that needs the same treatment must be added
        /// here.
        /// </summary>
        private void UpdateBoundControlsValues()
        {
            UI.UpdateDataBoundControl(nameControl);
            UI.UpdateDataBoundControl(addressControl);
            UI.UpdateDataBoundControl(townControl);
            UI.UpdateDataBoundControl(countyControl);
            UI.UpdateDataBoundControl(postcodeControl);
            UI.UpdateDataBoundControl(emailAddressControl);
            UI.UpdateDataBoundControl(byEmailCheckBox);
            UI.UpdateDataBoundControl(useMultiCurrCheckbox);
        }

        /// <summary>
        /// The invoice-by-email checkbox, folder text and folder button are enabled only when the
        /// chosen address passes Helper.IsEmail. For users who cannot edit agencies nothing
        /// changes, and the three controls keep their current state.
        /// </summary>
        private void ToggleInvoiceByEmail()
        {
            if (Security.CanEditAgencies)
            {
                bool validEmail = false;
                // GetActiveEmail returns the address to check and also sets the UsingAddressEmail
                // field through its ref argument. That flag picks the branch below.
                ActiveEmail = agency.GetActiveEmail(ref UsingAddressEmail);

                if (!UsingAddressEmail && ActiveEmail != emailAddressControl.Text)  // users have edited the email address in the email address control without reloading the form
                {
                    validEmail = Helper.IsEmail(emailAddressControl.Text);
                    byEmailCheckBox.Enabled = validEmail;
                    emailedInvoiceControl.Enabled = validEmail;
                    invoiceDirectoryButton.Enabled = validEmail;
                }
                else   // use database value
                {
                    // Here the control text is ignored and the value from GetActiveEmail decides
                    // all three controls.
                    validEmail = Helper.IsEmail(ActiveEmail);
                    byEmailCheckBox.Enabled = validEmail;
                    emailedInvoiceControl.Enabled = validEmail;
                    invoiceDirectoryButton.Enabled = validEmail;
                }
            }
        }
        
        /// <summary>
        /// The remove button and contact grid are enabled only with at least one contact. A null
        /// contact list counts as zero.
        /// </summary>
        private void ToggleAgencyContactControls()
        {
            int numberOfContacts = 0;
            if (agency.ListOfContacts != null)
            {
                numberOfContacts = agency.ListOfContacts.Count;
            }
            if (numberOfContacts > 0)
            {
                removeContactButton.Enabled = true;
                ContactGrid.Enabled = true;
            }
            else
            {
                removeContactButton.Enabled = false;
                ContactGrid.Enabled = false;
            }
        }
      
        /// <summary>
        /// The grid is rebound to the agency's contact list, and its columns are rebuilt from the
        /// four named fields in the order given.
        /// </summary>
        private void BindListOfAgencyContacts()
        {
            ContactGrid.DataSource = agency.ListOfContacts;
            ContactGrid.BuildLayoutFromList(new List<string>() { "FirstName", "LastName", "Role", "Location" });
        }
        
        /// <summary>
        /// Reloads the contacts, rebinds the grid and then resets the contact buttons. Busy is
        /// cleared in finally so a failed reload still restores the cursor; on failure the
        /// exception skips the button toggle.
        /// </summary>
        private void RefreshListOfAgencyContacts()
        {
            try
            {
                UI.ShowBusy(true);
                agency.ListOfContacts.Refresh();
                BindListOfAgencyContacts();
            }
            finally
            {
                UI.ShowBusy(false);
            }
            ToggleAgencyContactControls();
        }
       
        /// <summary>
        /// Opens a contact form in new mode (ID -1) for this agency. A contact ID is known only
        /// after an OK result, and only then is a link created and the list reloaded.
        /// </summary>
        private void AddContact()
        {
            using (ContactDetailForm contactDetailForm = new ContactDetailForm(-1, agency.ID))
            {
                int contactID = -1;
                if (contactDetailForm.ShowDialog() == DialogResult.OK)
                {
                    contactID = contactDetailForm.ID;
                    Refresh();
                }

                // A contact already linked to this agency is refused with an error, and no second
                // link is made.
                if (AgencyContactLink.IsContactAssociatedWithAgency(contactID, IDOfAgency))
                {
                    UI.ShowErrorDialog(AgencyContactLink.ERROR_CANTADDCONTACT);
                    return;
                }

                if (contactID != -1)
                {
                    // IDOfAgency of -1 is replaced with the record's ID field, so the link is made
                    // against the agency's stored ID.
                    if (IDOfAgency == -1) IDOfAgency = agency.GetFieldAsInt("ID");
                    // The link object is built from both IDs and disposed at once, and no method
                    // is called on it. Whatever it stores therefore happens in its constructor or
                    // in Dispose.
                    AgencyContactLink link = new AgencyContactLink(contactID, IDOfAgency);
                    link.Dispose();
                    RefreshListOfAgencyContacts();
                }
                Refresh();
            }
        }
       
        /// <summary>
        /// Nothing happens with an empty list, no selection (-1) or any answer but Yes. A false
        /// result from ContactList.Remove shows the in-use message, and the list is reloaded either
        /// way.
        /// </summary>
        private void RemoveContact()
        {
            if (agency.ListOfContacts.Count < 1) return;
            if (ContactGrid.SelectedID == -1) return;
            if (UI.ShowQueryDialog("Would you like to remove this contact?") != DialogResult.Yes) return;
            if (!ContactList.Remove(ContactGrid.SelectedID))
            {
                UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
            }
            RefreshListOfAgencyContacts();
        }

        /// <summary>
        /// Opens the selected contact for editing and reloads the list only after OK. A SelectedID
        /// of -1 means no row is selected.
        /// </summary>
        private void EditContract()
        {
            if (agency.ListOfContacts.Count < 1) return;
            int contactID = Convert.ToInt32(ContactGrid.SelectedID);
            if (contactID == -1) return;
            using (ContactDetailForm contactDetailForm = new ContactDetailForm(contactID, agency.ID))
            {
                if (contactDetailForm.ShowDialog() == DialogResult.OK)
                {
                    RefreshListOfAgencyContacts();
                }
            }
        }

        /// <summary>
        /// Owner-draws one contact row: default background and focus rectangle, then a highlight or
        /// window fill, then the name built by Helper.GetFullName from last and first name.
        /// Highlight colours are used only when the row is selected and the contact grid has focus,
        /// so a selected row in an unfocused grid looks like any other.
        /// </summary>
        private void DrawListOfContacts(DrawItemEventArgs e)
        {
            // Brushes and fonts hold GDI resources. They are declared outside the try so the
            // finally block can dispose them, even after an early return.
            Brush backgroundBrush = null;
            Font font = null, titlefont = null;
            try
            {
                // WinForms passes index -1 when there is no item to draw.
                if (e.Index == -1) return;
                if (agency.ListOfContacts.Count < 1) return;
                Color stringColor;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && ContactGrid.Focused)
                {
                    stringColor = SystemColors.HighlightText;
                    Color lineColor = SystemColors.HighlightText;
                }
                else
                {
                    stringColor = SystemColors.WindowText;
                    Color lineColor = SystemColors.ControlDarkDark;
                }
                //Draw Background
                e.DrawBackground();
                e.DrawFocusRectangle();
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && ContactGrid.Focused)
                {
                    backgroundBrush = new SolidBrush(SystemColors.Highlight);
                    e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                }
                else
                {
                    backgroundBrush = new SolidBrush(SystemColors.Window);
                    e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                }
                SizeF stringSize = new SizeF(0, 0);
                string name = Helper.GetFullName(agency.ListOfContacts.GetFieldAsString(e.Index, "LastName"),
                                                agency.ListOfContacts.GetFieldAsString(e.Index, "FirstName"), true);

                //Draw Person Name
                if (name != string.Empty)
                {
                    font = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
                    RectangleF rect;
                    // Text starts 3 pixels right of and 1 pixel below the item's top-left corner.
                    // For example, bounds at (0, 20) place the text origin at (3, 21).
                    rect = new Rectangle(e.Bounds.Left + 3, e.Bounds.Top + 1, e.Bounds.Right,
                            e.Bounds.Top + 16);
                    // The name is limited to 38 characters by GetTrimmedString before it is drawn.
                    name = Helper.GetTrimmedString(name, 38, true);
                    e.Graphics.DrawString(name, font, new SolidBrush(stringColor), rect);
                }
            }
            finally
            {
                if (backgroundBrush != null)
                {
                    backgroundBrush.Dispose();
                }
                if (font != null)
                {
                    font.Dispose();
                }
                if (titlefont != null)
                {
                    titlefont.Dispose();
                }
            }
        }
       
        /// <summary>
        /// The address list is loaded by IDOfAgency. applyButton_Click calls this again after
        /// saving, so the list follows the saved agency.
        /// </summary>
        private void BindListOfAgencyAddresses()
        {
            agencyAddressListControl.Initialize(IDOfAgency);
        }
      
        /// <summary>
        /// Shows and clears the busy state, then re-evaluates the contact buttons from the current
        /// contact count.
        /// </summary>
        private void RefreshListOfAgencyAddresses()
        {
            try
            {
                UI.ShowBusy(true);
            }
            finally
            {
                UI.ShowBusy(false);
            }
            ToggleAgencyContactControls();
        }
       
        private void creditLimitTextBox_KeyUp(object sender, KeyEventArgs e)
        {
        }
     
        /// <summary>
        /// The batch tab page is taken out of detailsTabControl. Both batch grids are then bound to
        /// the DataSets of the agency's batch and new-starter lists.
        /// </summary>
        private void BindListOfAgencyBatches()
        {
            detailsTabControl.TabPages.Remove(BatchTabPage);

            AgencyBatchListGrid.SetDataBinding(agency.AgencyBatches.DataSet, string.Empty);
            NewStarterBatchListGrid.SetDataBinding(agency.NewStarterBatchs.DataSet, string.Empty);
        }
       
        /// <summary>
        /// Only AgencyBatches is reloaded; the new-starter grid is rebound to its current DataSet
        /// without a reload.
        /// </summary>
        private void RefreshListOfAgencyBatches()
        {
            try
            {
                UI.ShowBusy(true);
                agency.AgencyBatches.Refresh();
                BindListOfAgencyBatches();
            }
            finally
            {
                UI.ShowBusy(false);
            }

            ToggleAgencyBatchControls();
        }
     
        /// <summary>
        /// Accept and reject are enabled only when there is at least one agency batch. With
        /// AgencyBatches null, both buttons keep their current state.
        /// </summary>
        private void ToggleAgencyBatchControls()
        {
            int numberOfTemplates = 0;
            if (agency.AgencyBatches != null)
            {
                numberOfTemplates = agency.AgencyBatches.Count;

                AcceptButton.Enabled = numberOfTemplates > 0;
                RejectButton.Enabled = numberOfTemplates > 0;
            }
        }
       
        private void AgencyBatchListGrid_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            EditBatch();
        }

        /// <summary>
        /// Reads the ID column of the selected batch row and opens that batch. The batch list is
        /// reloaded after OK. A null or empty list, or an ID of -1, does nothing.
        /// </summary>
        private void EditBatch()
        {
            if (agency.AgencyBatches == null) return;
            if (agency.AgencyBatches.Count < 1) return;
            int batchID = Convert.ToInt32(UI.GetColumnValueForBoundList(AgencyBatchListGrid, "ID"));
            if (batchID != -1)
            {
                using (BatchItemsForm batchItemsForm = new BatchItemsForm(batchID))
                {
                    if (batchItemsForm.ShowDialog() == DialogResult.OK)
                    {
                        RefreshListOfAgencyBatches();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected new-starter batch's stored PDF to a new file in the temp documents
        /// folder, then opens it with the program associated with .pdf.
        /// </summary>
        private void EditNewStarter()
        {
            if (agency.NewStarterBatchs == null) return;
            if (agency.NewStarterBatchs.Count < 1) return;
            int batchID = Convert.ToInt32(UI.GetColumnValueForBoundList(NewStarterBatchListGrid, "ID"));
            if (batchID != -1)
            {
                string filepath;
                // The path is a plain concatenation, so GetTempDocumentsFolder must return a
                // folder ending in a separator. A fresh GUID per call writes each export to its
                // own file.
                filepath = Helper.GetTempDocumentsFolder() + Guid.NewGuid().ToString() + ".pdf";

                using (NewStarterContractorBatch newStarterBatch = new NewStarterContractorBatch(batchID))
                {
                    using (MemoryStream stream = newStarterBatch.GetFieldAsMemoryStream("DocumentBlob"))
                    {
                        using (FileStream fs = new FileStream(filepath, FileMode.Create))
                        {
                            // ToArray returns the whole contents whatever the stream's position,
                            // so the write does not depend on where GetFieldAsMemoryStream left
                            // it.
                            fs.Write(stream.ToArray(), 0, Convert.ToInt32(stream.Length));
                        }
                    }
                }

                // The using blocks have ended by here, so the file is fully written and closed
                // before it is handed to the shell.
                Process.Start(filepath);
            }
        }

        /// <summary>
        /// Deletes the selected new-starter batch through a list created for this agency's ID. The
        /// agency's own new-starter list is then reloaded so the grid drops the row.
        /// </summary>
        private void DeleteNewStarter()
        {
            if (agency.NewStarterBatchs == null) return;
            if (agency.NewStarterBatchs.Count < 1) return;
            int batchID = Convert.ToInt32(UI.GetColumnValueForBoundList(NewStarterBatchListGrid, "ID"));
            if (batchID != -1)
            {
                StringList displayMessage = new StringList();
                using (NewStarterContractorBatchList newStarterList = new NewStarterContractorBatchList(agency.ID))
                {
                    newStarterList.Remove(batchID, ref displayMessage);
                }
                agency.NewStarterBatchs.Refresh();
            }
        }

        /// <summary>
        /// Collects the IDs of every checked row in the new-starter grid and passes them together
        /// to CreateContractorsFromNewStarters, then reloads the list. With no rows checked, an
        /// empty array is passed.
        /// </summary>
        private void AcceptNewStarter()
        {
            if (agency.NewStarterBatchs == null) return;
            if (agency.NewStarterBatchs.Count < 1) return;
            ArrayList selectedRecords = GetSelectedNewStarterRows();
            // The array is sized from the checked rows and filled in their order. For example,
            // checked rows with IDs 7, 9 and 12 give {7, 9, 12}.
            var ids = new int[selectedRecords.Count];
            int i = 0;
            foreach (DataRowView dataRow in selectedRecords)
            {
                ids[i] = Convert.ToInt32(dataRow["ID"]);
                i++;
            }
            NewStarterContractorBatchList.CreateContractorsFromNewStarters(ids);
            agency.NewStarterBatchs.Refresh();
        }

        /// <summary>
        /// Keeps the underlying DataRow of each checked row that still reports IsChecked.
        /// AcceptNewStarter reads these as DataRowView, so the grid must stay bound to a DataSet or
        /// DataView source.
        /// </summary>
        private ArrayList GetSelectedNewStarterRows()
        {
            ArrayList records = new ArrayList();
            foreach (GridEXRow row in NewStarterBatchListGrid.GetCheckedRows())
            {
                if (row.IsChecked)
                {
                    records.Add(row.DataRow);
                }
            }
            return records;
        }

        /// <summary>
        /// Each of the four image editors asks Helper.Uploadimage for a picture. A null result
        /// leaves both the box and the agency field unchanged; otherwise the box shows the image
        /// and it is stored in the matching blob field.
        /// </summary>
        private void EditYachtImage()
        {
            Image image = Helper.Uploadimage();
            if (image != null)
            {
                // The placeholder label is hidden because the box now has a picture. The flag
                // editors have no label to hide.
                yachtPictureLabel.Visible = false;
                yachtPictureBox.BackgroundImage = image;
                agency.SetFieldValue("ImageBlob", image);
            }
        }

        private void EditFlagImage()
        {
            Image image = Helper.Uploadimage();
            if (image != null)
            {
                flagPictureBox.BackgroundImage = image;
                agency.SetFieldValue("FlagBlob", image);
            }
        }
        /// <summary>
        /// The AircraftImageBlob field set here is the one ToggleAviationControl reads back into
        /// this box.
        /// </summary>
        private void EditAircraftImage()
        {
            Image image = Helper.Uploadimage();
            if (image != null)
            {
                aircraftPictureLabel.Visible = false;
                airAircraftPictureBox.BackgroundImage = image;
                agency.SetFieldValue("AircraftImageBlob", image);
            }
        }

        /// <summary>
        /// The AircraftFlagBlob field set here is the one ToggleAviationControl reads back into the
        /// aircraft flag box.
        /// </summary>
        private void EditAircraftFlagImage()
        {
            Image image = Helper.Uploadimage();
            if (image != null)
            {
                airFlagPictureBox.BackgroundImage = image;
                agency.SetFieldValue("AircraftFlagBlob", image);
            }
        }

        /// <summary>
        /// Approves the selected agency batch after confirmation, then reloads the batches.
        /// Exceptions from approval or reload are logged and not shown; if Approve throws, the
        /// reload is skipped and the list stays as it was.
        /// </summary>
        private void AcceptButton_Click(object sender, EventArgs e)
        {
            if (agency.AgencyBatches == null) return;
            if (agency.AgencyBatches.Count < 1) return;
            int batchID = Convert.ToInt32(UI.GetColumnValueForBoundList(AgencyBatchListGrid, "ID"));
            if (batchID != -1)
            {
                if (UI.ShowQueryDialog("Are you sure that you want to approve this batch?") == DialogResult.Yes)
                {
                    try
                    {
                        Batch.Approve(batchID);
                        RefreshListOfAgencyBatches();
                    }
                    catch (Exception ex)
                    {
                        Log.AddException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same path as approval, and its prompt warns that rejecting deletes all of
        /// the batch's items.
        /// </summary>
        private void RejectButton_Click(object sender, EventArgs e)
        {
            if (agency.AgencyBatches == null) return;
            if (agency.AgencyBatches.Count < 1) return;
            int batchID = Convert.ToInt32(UI.GetColumnValueForBoundList(AgencyBatchListGrid, "ID"));
            if (batchID != -1)
            {
                if (UI.ShowQueryDialog("Are you sure that you want to reject this batch, all batch items will be permanently deleted?") == DialogResult.Yes)
                {
                    try
                    {
                        Batch.Reject(batchID);
                        RefreshListOfAgencyBatches();
                    }
                    catch (Exception ex)
                    {
                        Log.AddException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Sums balance and credit limit over all credit entries and shows both totals as currency.
        /// With no entries, both labels are hidden.
        /// </summary>
        private void GetCreditTotals()
        {
            if (agency.AgencyCreditInfo.Count > 0)
            {
                float totalBalance = 0;
                float totalCredit = 0;
                // Totals are kept as float and cast to decimal only for formatting. For example,
                // balances 100.5 and 20.25 give a total of 120.75.
                foreach (AgencyCredit ac in agency.AgencyCreditInfo)
                {
                    totalBalance += ac.Balance;
                    totalCredit += ac.CreditLimit;
                }
                labelBalance.Text = String.Format("Total Balance: {0}", Helper.GetDecimalAsFormattedCurrencyString((decimal)totalBalance));
                labelCredit.Text = String.Format("Total Credit: {0}", Helper.GetDecimalAsFormattedCurrencyString((decimal)totalCredit));
                labelBalance.Visible = true;
                labelCredit.Visible = true;
            }
            else
            {
                labelBalance.Visible = false;
                labelCredit.Visible = false;
            }
        }

        /// <summary>
        /// Maps the invoice radio buttons to InvoiceTypeID: consolidate gives 1, individual gives
        /// 2, and anything else gives 3.
        /// </summary>
        private void InvoiceRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            int invoiceType = 0;
            if (consolidateRadioButton.Checked)
            {
                invoiceType = 1;
            }
            else if (individualRadioButton.Checked)
            {
                invoiceType = 2;
            }
            else
            {
                invoiceType = 3;
            }
            agency.SetFieldValue("InvoiceTypeID", invoiceType);
        }

        /// <summary>
        /// Ticking multi-currency is one-way. The box disables itself once ticked, and
        /// ProcessEvents stops this handler from prompting again when it unticks the box after a
        /// No.
        /// </summary>
        private void useMultiCurrCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Runs before any prompt: the box is disabled when ticked and enabled when unticked.
            useMultiCurrCheckbox.Enabled = !useMultiCurrCheckbox.Checked;
            if (ProcessEvents && useMultiCurrCheckbox.Checked)
            {
                if (
                    UI.ShowQueryDialog("Are you sure you want to allow this " + Setting.Global.AgencyNameSingular + " to use multi-currency processing. \r\n" +
                                       "This setting cannot be reversed") == DialogResult.Yes)
                {
                    useMultiCurrCheckbox.Enabled = false;
                    // Only a Yes writes MultiCurr to the agency; a No leaves the field untouched.
                    agency.SetFieldValue("MultiCurr", useMultiCurrCheckbox.Checked);
                }
                else
                {
                    // ProcessEvents is cleared before unticking, so the CheckedChanged raised by
                    // that assignment skips the prompt. It is then set back to true below.
                    ProcessEvents = false;
                    useMultiCurrCheckbox.Checked = false;
                }
                ProcessEvents = true;
            }
        }

        /// <summary>
        /// On each tab change the qualification list's row colours are refreshed. Entering the
        /// credit tab also wires or locks the multi-currency box.
        /// </summary>
        private void agencyTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage creditPage = agencyTabControl.TabPages["creditTabPage"];
            // The credit page can be absent because isFundedCheckBox removes it. A missing page
            // ends the handler early, which also skips the qualification colour refresh.
            if (creditPage == null) return;
            if (agencyTabControl.SelectedIndex == agencyTabControl.TabPages.IndexOf(creditPage))
            {
                // The handler is attached every time the credit tab is selected while the box is
                // unticked; it is detached first so repeated visits leave a single subscription.
                if (!useMultiCurrCheckbox.Checked)
                {
                    useMultiCurrCheckbox.CheckedChanged -= useMultiCurrCheckbox_CheckedChanged;
                    useMultiCurrCheckbox.CheckedChanged += useMultiCurrCheckbox_CheckedChanged;
                }
                else
                    useMultiCurrCheckbox.Enabled = false;
            }

            qualificationListControl.RefreshRowColours();
        }

        private void yachtPictureBox_Click(object sender, EventArgs e)
        {
            EditYachtImage();
        }

        /// <summary>
        /// Neither unit handler tests Checked, so any change in either button's state calls
        /// ChangeMesurementUnit with that button's own unit.
        /// </summary>
        private void metresRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ChangeMesurementUnit(true);
        }

        private void feetRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ChangeMesurementUnit(false);
        }

        /// <summary>
        /// Sets all four unit labels and MesurementUnitID: metres give 1, feet give 2.
        /// </summary>
        private void ChangeMesurementUnit(bool metres)
        {
            string unit = "Feet";
            int mesID = 0;
            if (metres)
            {
                unit = "Metres";
                mesID = 1;
            }
            else
            {
                mesID = 2;
            }
            lengthUnitLabel.Text = unit;
            waterLengthUnitLabel.Text = unit;
            breadthUnitLabel.Text = unit;
            depthUnitLabel.Text = unit;
            agency.SetFieldValue("MesurementUnitID", mesID);
        }

        /// <summary>
        /// An ID of -1 means the agency has no ID yet, so the user is asked to save first.
        /// Otherwise the bank account list opens for this ID with 0 for the other two arguments,
        /// and the form is refreshed after OK.
        /// </summary>
        private void EditBankAccount()
        {
            if (ID == -1)
            {
                UI.ShowMessageDialog(MESSAGE_SAVEBEFOREBANKACCOUNT);
                return;
            }
            using (BankAccountListForm bankAccountListForm = new BankAccountListForm(0, ID, 0))
            {
                if (bankAccountListForm.ShowDialog() == DialogResult.OK)
                {
                    Refresh();
                }
            }
        }

        private void flagPictureBox_Click(object sender, EventArgs e)
        {
            EditFlagImage();
        }

        /// <summary>
        /// Copies the registration country text into the flag country label each time this handler
        /// fires.
        /// </summary>
        private void flagNameTextBox_TextChanged(object sender, EventArgs e)
        {
            flagCountryLabel.Text = regCountryControl.Text;
        }

        /// <summary>
        /// Stores the registration class text and shows the charter rate group only for
        /// "Commercial". The text is trimmed before the comparison, and the comparison is
        /// case-sensitive.
        /// </summary>
        private void regStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            agency.SetFieldValue("RegistrationType", regClassCustomComboBox.Text);
            charterRateGroupBox.Visible = regClassCustomComboBox.Text.Trim() == "Commercial";
        }

        private void SMSButton_Click(object sender, EventArgs e)
        {
            SendYachtSMS();
        }

        /// <summary>
        /// The mailto: address is built from the yacht email text as typed; empty text still gives
        /// a bare "mailto:".
        /// </summary>
        private void emailButton_Click(object sender, EventArgs e)
        {
            Helper.SentEmail("mailto:" + yachtEmailControl.Text);
        }

        /// <summary>
        /// The mortgage lender control can be edited only while the mortgaged box is ticked.
        /// </summary>
        private void isMortgagedCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            mortLenderControl.Enabled = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// The flag and aviation VAT boxes both write the same VATStatus field, so whichever
        /// changed last decides the stored value.
        /// </summary>
        private void flagVATStatusCustomComboBox_SelectionChanged(object sender, EventArgs e)
        {
            agency.SetFieldValue("VATStatus", flagVATStatusCustomComboBox.Text);
        }

        private void aviationVATStatusCustomComboBox_SelectionChanged(object sender, EventArgs e)
        {
            agency.SetFieldValue("VATStatus", aviationVATStatusCustomComboBox.Text);
        }

        /// <summary>
        /// Saves the agency and rebuilds its cached invoice data through the
        /// AgencyInvoice_UpdateCacheByAgencyID procedure. It then reloads the address,
        /// qualification, direct billing and quick timesheet tabs, and sets DialogResult to None so
        /// the form stays open.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            Save();

            // Update invoice caching. Updates the agency name shown on the invoice if it changes.
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("@AgencyID", agency.ID);
                dataObject.Execute("AgencyInvoice_UpdateCacheByAgencyID");
            }
            BindListOfAgencyAddresses();
            qualificationListControl.Initialize(IDOfAgency, false, false);
            ToggleDirectBilling();
            // Quick timesheet edits are saved before ToggleQuickTimesheet initialises the control
            // again.
            this.quickTimesheetListControl.Save();
            ToggleQuickTimesheet();

            DialogResult = DialogResult.None;
        }

        private void addEditBankAcButton_Click(object sender, EventArgs e)
        {
            EditBankAccount();
        }

        /// <summary>
        /// Postcodes are upper-cased when focus leaves the box. The event is never cancelled, so
        /// any text is accepted.
        /// </summary>
        private void postcodeTextBox_Validating(object sender, CancelEventArgs e)
        {
            ((TextBox)sender).Text = ((TextBox)sender).Text.ToUpper();
        }

        /// <summary>
        /// Starts the shared folder dialog at the current invoice folder when that folder exists. A
        /// chosen folder is accepted only if it exists and the user can write to it; a refused
        /// folder is logged and the previous value stays.
        /// </summary>
        private void BrowseForSharedAppFolderPath()
        {
            if (Helper.DoesFolderExist(emailedInvoiceControl.Text))
            {
                folderBrowserDialog1.SelectedPath = emailedInvoiceControl.Text;
            }
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                if (Helper.DoesFolderExist(folderBrowserDialog1.SelectedPath) && Helper.DoesUserHaveWritePermissions(folderBrowserDialog1.SelectedPath))
                {
                    emailedInvoiceControl.Text = folderBrowserDialog1.SelectedPath;
                    agency.SetFieldValue("InvoiceFolder", emailedInvoiceControl.Text);
                }
                else
                {
                    Log.AddMessage("User does not have write permissions for this folder or the folder does not exist.");
                }
            }
        }

        /// <summary>
        /// Loads the chosen PDF into a new-starter batch for this agency and saves it. The
        /// new-starter list is reloaded even when the dialog is cancelled.
        /// </summary>
        private void BrowseForNewStarterFile()
        {
            var fileDialog = new OpenFileDialog();
            fileDialog.Filter = "PDF Images Files(*.pdf)|*.pdf";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                UI.ShowBusy(true);
                var newStarterBatch = new NewStarterContractorBatch(fileDialog.FileName, agency.ID);
                var errorString = new StringList();
                newStarterBatch.Save(ref errorString);
                UI.ShowBusy(false);
            }
            agency.NewStarterBatchs.Refresh();
        }

        /// <summary>
        /// Same rules as the invoice folder browser, applied to the payslip folder. Because the
        /// dialog is shared, it starts from the last selected path when the payslip folder does not
        /// exist.
        /// </summary>
        private void BrowseForPayslipFolderPath()
        {
            if (Helper.DoesFolderExist(emailedPayslipControl.Text))
            {
                folderBrowserDialog1.SelectedPath = emailedPayslipControl.Text;
            }

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                if (Helper.DoesFolderExist(folderBrowserDialog1.SelectedPath) &&
                    Helper.DoesUserHaveWritePermissions(folderBrowserDialog1.SelectedPath))
                {
                    emailedPayslipControl.Text = folderBrowserDialog1.SelectedPath;
                    agency.SetFieldValue("PayslipFolder", emailedPayslipControl.Text);
                }
                else
                {
                    Log.AddMessage(
                        "User does not have write permissions for this folder or the folder does not exist.");
                }
            }
        }


        private void browseExportInvoiceButton_Click(object sender, EventArgs e)
        {
            BrowseForSharedAppFolderPath();
        }

        private void AgencyEmailButton_Click(object sender, EventArgs e)
        {
            Helper.SentEmail("mailto:" + emailAddressControl.Text);
        }

        private void dateOfAcceptanceLabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ticking funded appends the credit tab after the tabs already present, so its position
        /// can differ from the designer order. Unticking removes it.
        /// </summary>
        private void isFundedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                agencyTabControl.TabPages.Add(creditTabPage);
            }
            else
            {
                agencyTabControl.TabPages.Remove(creditTabPage);
            }
        }

        /// <summary>
        /// The financial list is initialised again each time the tab is entered, using the agency's
        /// current ID.
        /// </summary>
        private void financialTabPage_Enter(object sender, EventArgs e)
        {
            agencyFinancialListControl.Initialize(agency.ID);
        }

        /// <summary>
        /// Maps each qualification button to a record code. Yacht and aircraft buttons share a code
        /// for mortgage, communication, specification, insurance and flag, and both flag buttons
        /// map to "VAT". A sender that matches none leaves the code null, and no form opens.
        /// </summary>
        private void QualificationButton_Click(object sender, EventArgs e)
        {
            string type = string.Empty;
            Code qualificationCode = null;

            if (sender == this.manufactureQualificationButton)
            {
                type = "Manufacture";
                qualificationCode = new Code(Code.CodeTypes.Record, "Manufacture");
            }
            else if (sender == this.registrationQualificationButton)
            {
                type = "Registration";
                qualificationCode = new Code(Code.CodeTypes.Record, "Registration");
            }
            else if (sender == this.mortgageQualificationButton || sender == aircraftMartgageQualificationButton)
            {
                type = "Mortgage";
                qualificationCode = new Code(Code.CodeTypes.Record, "Mortgage");
            }
            else if (sender == this.communicationQualificationButton || sender == aircraftCommunicationQualificationButton)
            {
                type = "Communication";
                qualificationCode = new Code(Code.CodeTypes.Record, "Communication");
            }
            else if (sender == this.specificationQualificationButton || sender == aircraftSpecificationQualificationButton)
            {
                type = "Specification";
                qualificationCode = new Code(Code.CodeTypes.Record, "Specification");
            }
            else if (sender == this.insureanceQualificationButton || sender == aircraftInsureanceQualificationButton)
            {
                type = "Insurance";
                qualificationCode = new Code(Code.CodeTypes.Record, "Insurance");
            }
            else if (sender == this.flagQualificationButton || sender == aircraftFlagQualificationButton)
            {
                type = "VAT";
                qualificationCode = new Code(Code.CodeTypes.Record, "VAT");
            }
            else if (sender == this.aircraftQualificationButton)
            {
                type = "AIR";
                qualificationCode = new Code(Code.CodeTypes.Record, "AIR");
            }
            else if (sender == this.charterRateQualificationButton)
            {
                type = "CharterRate";
                qualificationCode = new Code(Code.CodeTypes.Record, "CharterRate");
            }
            if (qualificationCode != null)
            {
                using (QualificationListForm qualificationListForm = new QualificationListForm(IDOfAgency, type, qualificationCode, false))
                {
                    qualificationListForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Mirrors the aircraft registration country into the aircraft flag label.
        /// </summary>
        private void aircraftCountryRegControl_TextChanged(object sender, EventArgs e)
        {
            airFlagCountryLabel.Text = aircraftCountryRegControl.Text;
        }

        /// <summary>
        /// The marine details tab is appended while the box is ticked and removed when it is
        /// cleared.
        /// </summary>
        private void marineTabCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (marineTabCheckBox.Checked)
            {
                detailsTabControl.TabPages.Add(yachtTabPage);
            }
            else
            {
                detailsTabControl.TabPages.Remove(yachtTabPage);
            }
        }

        /// <summary>
        /// The aviation details tab follows the same add-and-remove rule as the marine tab.
        /// </summary>
        private void aviationTabCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (aviationTabCheckBox.Checked)
            {
                detailsTabControl.TabPages.Add(aviationTabPage);
            }
            else
            {
                detailsTabControl.TabPages.Remove(aviationTabPage);
            }
        }

        private void airSpecCabinLengthTextBox_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A click on the aircraft flag box opens the image upload for the AircraftFlagBlob field.
        /// </summary>
        private void airFlagPictureBox_Click(object sender, EventArgs e)
        {
            EditAircraftFlagImage();
        }

        /// <summary>
        /// A click on the aircraft picture box opens the image upload for the AircraftImageBlob
        /// field.
        /// </summary>
        private void airAircraftPictureBox_Click(object sender, EventArgs e)
        {
            EditAircraftImage();
        }
    }
}
