/*
 * Loads, edits and saves one contract in the detail dialog. The constructor creates or loads a
 * Contract, and Initialize binds its fields to the controls and fills the header, pay rate, leave,
 * qualification and report lists. Edits change the contract object in memory. Save validates and
 * saves it, then records its ID in IDOfContract, which the ID property hands back to the caller.
 * Copy and the wizard close the form with OK instead. The report handlers work on files in the
 * reports folder, and the upload handler sends the stored PDF and agency documents through
 * DocuSign.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Cello
{
	public partial class ContractDetailForm
	{
		/// <summary>
		/// Shared by the handlers that view the active contract and run, create, edit and duplicate
		/// Word templates.
		/// </summary>
		private WordTemplate wordTemplate = new WordTemplate(WordTemplate.Profiles.Contract);

		/// <summary>
		/// An ID of -1 makes a new contract for the contractor; otherwise the contract is loaded.
		/// </summary>
		public ContractDetailForm(int ID, int contractorID)
		{
			InitializeComponent();
			// The false flag is passed to the new-contract constructor as shown. A new contract's
			// ID is taken here and replaced after a successful Save.
			contract = (ID == -1) ? new Contract(contractorID, false) : new Contract(ID);
			IDOfContract = contract.ID;
			Initialize();
		}

		public int ID
		{
			get { return IDOfContract; }
		}

		private void Initialize()
		{
			try
			{
				// The finally block hides the busy indicator even if a binding or list load
				// throws.
				UI.ShowBusy(true);
				UI.BindObjectToControl(contract, "ContractStartDate", startDateHeaderControl);
				UI.BindObjectToControl(contract, "ContractEndDate", endDateHeaderControl);
				// List bindings show the first field (such as Symbol) and store the ID in the
				// named contract field.
				UI.BindObjectToControl(contract.ListOfCurrencies, "Symbol", "ID", contract, "CurrencyID", currencyHeaderCustomComboBox);
				UI.BindObjectToControl(contract.ListOfPaymentSchemes, "Name", "ID", contract, "PaySchemeID", StructureSelect);
				UI.BindObjectToControl(contract.ListOfPayFrequencies, "Description", "ID", contract, "PayFrequencyID", PayFrequencySelect);
				UI.BindObjectToControl(contract.ListOfTypes, "Description", "ID", contract, "ContractTypeID", ContractTypeSelect);
				UI.BindObjectToControl(contract.ListOfPayroll, "Description", "ID", contract, "PayrollID", PayrollSelect);
				UI.BindObjectToControl(contract, "StartDate", StartDate);
				UI.BindObjectToControl(contract, "EndDate", EndDate);
				UI.BindObjectToControl(contract, "FirstPayDate", YearStartDate);
				UI.BindObjectToControl(contract, "Role", RoleText);
				UI.BindObjectToControl(contract, "Reference", ReferenceText);
				UI.BindObjectToControl(contract, "AdminFee", AdminFeeNumber);
				UI.BindObjectToControl(contract, "IsAdminFeeFixedValue", adminFeeFixedValueCheckBox);
				UI.BindObjectToControl(contract, "IsStudent", IsStudentCheckBox);
				UI.BindObjectToControl(contract, "Benefits", notesControl);
				UI.BindObjectToControl(contract, "HolidayAccrual", HolidayAccrualNumber);
				UI.BindObjectToControl(contract, "HolidayFlightDays", HolidayFlightDaysNumber);
				UI.BindObjectToControl(contract, "ShoreLeaveAccrual", ShoreLeaveNumber);
				UI.BindObjectToControl(contract, "UseShoreLeave", ShoreLeaveCheckBox);
				UI.BindObjectToControl(contract, "Repatriation", RepatriationText);
				UI.BindObjectToControl(contract, "Notes", NotesText);
				UI.BindObjectToControl(contract, "Comments", CommentsText);
				// NIAdmin is not bound; it is read here and written back by Save before
				// validation.
				NIAdmin = contract.GetFieldAsDecimal("NIAdmin");
				NIAdminNumber.Value = NIAdmin;
				ShowAgencyAndClient();
				contractPayRateListUserControl.Initialize(contract);
				CalendarItemsGrid.Initialize(contract);
				QualificationListGrid.InitializeForContract(contract.ID, contract.GetFieldAsInt("ContractorID"), true);
				LoadReportLists();
				Setting.Global.ChangeColours(this);
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void ShowAgencyAndClient()
		{
			// An ID of 0 or less shows an empty name, so a contract without an agency or client
			// loads no record.
			int agencyID = contract.GetFieldAsInt("AgencyID"), clientID = contract.GetFieldAsInt("ClientID");
			agencyHeaderControl.Text = agencyID > 0 ? new Agency(agencyID).GetFieldAsString("Name") : "";
			endClientHeaderControl.Text = clientID > 0 ? new Client(clientID).GetFieldAsString("Name") : "";
		}

		private void LoadReportLists()
		{
			wordReportListBox.Items.Clear();
			string folder = Helper.GetReportsFolder();
			// If the folder is missing, the method stops after clearing only the Word list.
			if (!Directory.Exists(folder)) return;
			foreach (string file in Directory.GetFiles(folder, "*.docx"))
			{
				// Word items keep their extension because the template calls take the file name as
				// is. Report items drop ".rpt", which printReportButton_Click adds back.
				wordReportListBox.Items.Add(Path.GetFileName(file));
			}
			reportListBox.Items.Clear();
			foreach (string file in Directory.GetFiles(folder, "*.rpt"))
			{
				reportListBox.Items.Add(Path.GetFileNameWithoutExtension(file));
			}
			// The first entries are preselected so Print and Edit work without a click.
			if (wordReportListBox.Items.Count > 0) wordReportListBox.SelectedIndex = 0;
			if (reportListBox.Items.Count > 0) reportListBox.SelectedIndex = 0;
		}

		private bool Save()
		{
			StringList errorList = new StringList();
			contract.SetFieldValue("NIAdmin", NIAdminNumber.Value);
			// Validate runs first, and Save is not tried if it fails. Both add to the same error
			// list, which is shown in one dialog.
			if (!contract.Validate(ref errorList) || !contract.Save(ref errorList))
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errorList.Text);
				return false;
			}
			// A new contract gets its ID only on save, so this keeps ID in step with the saved
			// record.
			IDOfContract = contract.ID;
			return true;
		}

		private void ShowErrors(StringList errorList)
		{
			if (errorList.Count > 0)
			{
				UI.ShowErrorDialog(errorList.Text);
			}
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			if (!Save())
			{
				// None cancels the close that the OK button's DialogResult would cause, so the
				// user can fix the errors.
				DialogResult = DialogResult.None;
			}
		}

		private void applyButton_Click(object sender, EventArgs e)
		{
			// Apply keeps the form open either way; Save has already shown any errors.
			Save();
		}

		private void CopyButton_Click(object sender, EventArgs e)
		{
			if (UI.ShowQueryDialog("Would you like to copy this contract?") != DialogResult.Yes) return;
			int newID = contract.CopyContract(false);
			// CopyContract returns 0 on failure. On success the form closes with OK and ID returns
			// the copy's ID.
			if (newID == 0)
			{
				UI.ShowErrorDialog("The contract could not be copied.");
				return;
			}
			IDOfContract = newID;
			DialogResult = DialogResult.OK;
		}

		private void LoadTemplateButton_Click(object sender, EventArgs e)
		{
			using (ContractPayRateList payRates = new ContractPayRateList(contract.GetFieldAsInt("ContractorID"), IDOfContract))
			{
				// Templates only fill an empty pay rate list. Any existing rate for this
				// contractor and contract blocks the load.
				if (payRates.Count > 0)
				{
					UI.ShowErrorDialog(MESSAGE_ALREADYITEMS);
					return;
				}
			}
			StringList errorList = new StringList();
			contract.FillPayRatesFromTemplate(ref errorList);
			ShowErrors(errorList);
			// Rebuilding the control shows the rates the template added.
			contractPayRateListUserControl.Initialize(contract);
		}

		private void ContractWizardButton_Click(object sender, EventArgs e)
		{
			using (ContractCopyWizard wizard = new ContractCopyWizard(IDOfContract))
			{
				if (wizard.ShowDialog() == DialogResult.OK)
				{
					DialogResult = DialogResult.OK;
				}
			}
		}

		private void AgencyTextControl_ButtonClicked(object sender, EventArgs e)
		{
			using (AgencyListForm form = new AgencyListForm(contract.GetFieldAsInt("AgencyID")))
			{
				// -1 means nothing was picked. The header is refreshed either way.
				if (form.ShowDialog() == DialogResult.OK && form.SelectedRowID != -1)
					contract.SetFieldValue("AgencyID", form.SelectedRowID);
			}
			ShowAgencyAndClient();
		}

		private void ClientTextControl_ButtonClicked(object sender, EventArgs e)
		{
			using (ClientListForm form = new ClientListForm(contract.GetFieldAsInt("ClientID")))
			{
				if (form.ShowDialog() == DialogResult.OK && form.SelectedRowID != -1)
					contract.SetFieldValue("ClientID", form.SelectedRowID);
			}
			ShowAgencyAndClient();
		}

		private void CurrencySelect_SelectedItemChanged(object sender, EventArgs e)
		{
			// The label next to NI Admin follows the chosen currency symbol.
			NIAdminCurrencyLabel.Text = currencyHeaderCustomComboBox.Text;
		}

		private void AddHolidayButton_Click(object sender, EventArgs e)
		{
			CalendarItemsGrid.New();
		}

		private void EditHolidayButton_Click(object sender, EventArgs e)
		{
			CalendarItemsGrid.Edit();
		}

		private void RemoveButton_Click(object sender, EventArgs e)
		{
			CalendarItemsGrid.Remove();
		}

		private void exportToExcelButton_Click(object sender, EventArgs e)
		{
			CalendarItemsGrid.ExportToExcel();
		}

		private void contractQualificationButton_Click(object sender, EventArgs e)
		{
			using (QualificationListForm form = new QualificationListForm(contract.GetFieldAsInt("ContractorID"), "Qualifications", null, true))
			{
				form.ShowDialog();
			}
		}

		private void addEditDocButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "PDF files (*.pdf)|*.pdf";
				if (dialog.ShowDialog() != DialogResult.OK) return;
				// Only the PDF bytes are kept on the contract; the text box shows the file name.
				contract.SetFieldValue("DocumentBlob", File.ReadAllBytes(dialog.FileName));
				documentTextBox.Text = Path.GetFileName(dialog.FileName);
			}
		}

		private void viewDocButton_Click(object sender, EventArgs e)
		{
			contract.ViewDocument();
		}

		private void ActiveContractTextBox_TextChanged(object sender, EventArgs e)
		{
			// View is enabled only while the typed path names an existing file.
			ViewActiveButton.Enabled = File.Exists(ActiveContractText.Text);
		}

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Word documents (*.docx)|*.docx|PDF files (*.pdf)|*.pdf";
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					ActiveContractText.Text = dialog.FileName;
				}
			}
		}

		private void ViewActiveButton_Click(object sender, EventArgs e)
		{
			StringList errorList = new StringList();
			wordTemplate.ViewContract(ActiveContractText.Text, ref errorList);
			ShowErrors(errorList);
		}

		/// <summary>
		/// Sends the contract's document and the agency's documents marked to be added automatically
		/// through DocuSign to the agency's roles and the contractor, and keeps the envelope's ID on
		/// the contract. A file goes with the DocuSign template of its own name, whose roles take the
		/// recipients; with no such template it goes with none. Docusign reports a failed login or
		/// send itself and gives no envelope.
		/// </summary>
		private void uploadDocumentButton_Click(object sender, EventArgs e)
		{
			// One row per file to send: its path, and its DocuSign template ID, filled in below.
			DataTable files = new DataTable();
			files.Columns.Add("FilePath");
			files.Columns.Add("TemplateID");
			Docusign docusign = new Docusign();
			// Templates are fetched first, because the matching loop reads docusign.templateNames.
			docusign.GetTemplatesList();
			using (MemoryStream document = contract.GetFieldAsMemoryStream("DocumentBlob"))
			{
				// An empty blob means the contract has no document, and only agency documents are
				// sent.
				if (document.Length > 0)
				{
					string name = contract.GetFieldAsString("DocumentName");
					// The PDF is named from DocumentName without its extension, or "Contract "
					// plus the ID. For example, "Offer.docx" becomes "Offer.pdf" in the temp
					// documents folder.
					string path = Path.Combine(Helper.GetTempDocumentsFolder(), (string.IsNullOrWhiteSpace(name) ? "Contract " + IDOfContract : Path.GetFileNameWithoutExtension(name)) + ".pdf");
					File.WriteAllBytes(path, document.ToArray());
					files.Rows.Add(path, null);
				}
			}
			using (Agency agency = new Agency(contract.GetFieldAsInt("AgencyID")))
			using (Contractor contractor = new Contractor(contract.GetFieldAsInt("ContractorID")))
			{
				// Roles for the agency and contractor are loaded before the send, which addresses
				// the envelope to them.
				docusign.GetRolesList(agency, contractor);
				using (DataObject documents = agency.GetDigitalSignatureDocuments())
				{
					for (int i = 0; i < documents.Count; i++)
					{
						// Only agency documents flagged Automatic are added.
						if (documents.GetFieldAsBool(i, "Automatic"))
							files.Rows.Add(documents.GetFieldAsString(i, "FilePath"), null);
					}
				}
				foreach (DataRow row in files.Rows)
				{
					string name = Path.GetFileNameWithoutExtension(row["FilePath"].ToString());
					// The "-1" entry is excluded from matching, and the key of the first template
					// whose name equals the file name is taken. With no match, "-1" is used. For
					// example, "NDA.pdf" matches a template named "NDA".
					row["TemplateID"] = docusign.templateNames.Where(t => t.Key != "-1" && t.Value == name).Select(t => t.Key).DefaultIfEmpty("-1").First();
				}
				string envelopeID = docusign.requestSignatureOnDocument(files, "sent", agency.GetFieldAsString("DigitalSignatureBrandID"),
					agency.GetFieldAsString("DigitalSignatureEmailSubject"), agency.GetFieldAsString("DigitalSignatureEmailMessage"));
				// A null envelope means the login or send failed and Docusign has reported it, so
				// nothing is stored.
				if (envelopeID == null)
					return;
				// The envelope ID is set on the contract in memory; this handler does not save it.
				contract.SetFieldValue("DigitalSignatureEnvelopeID", envelopeID);
			}
		}

		private void editButton_Click(object sender, EventArgs e)
		{
			QualificationListGrid.Edit();
		}

		private void removButton_Click(object sender, EventArgs e)
		{
			QualificationListGrid.Delete();
		}

		private void PrintWordButton_Click(object sender, EventArgs e)
		{
			// With no Word report selected, the button does nothing.
			if (wordReportListBox.SelectedItem == null) return;
			StringList errorList = new StringList();
			wordTemplate.ViewWordReport(Helper.GetReportsFolder(), wordReportListBox.SelectedItem.ToString(), IDOfContract, ref errorList);
			ShowErrors(errorList);
		}

		private void wordReportListBox_DoubleClick(object sender, EventArgs e)
		{
			// A double-click does the same as the Print button.
			PrintWordButton_Click(sender, e);
		}

		private void CreateTemplateButton_Click(object sender, EventArgs e)
		{
			wordTemplate.CreateTemplate(IDOfContract);
			// The list is reloaded so a newly created template appears.
			LoadReportLists();
		}

		private void EditTemplateButton_Click(object sender, EventArgs e)
		{
			if (wordReportListBox.SelectedItem == null) return;
			StringList errorList = new StringList();
			wordTemplate.EditTemplate(Helper.GetReportsFolder(), wordReportListBox.SelectedItem.ToString(), IDOfContract, ref errorList);
			ShowErrors(errorList);
			LoadReportLists();
		}

		private void DuplicateTemplateButton_Click(object sender, EventArgs e)
		{
			if (wordReportListBox.SelectedItem == null) return;
			string newName = UI.ShowQueryDialogText("Duplicate Template", "Please enter a name for the new template");
			// A blank or cancelled name stops the copy.
			if (string.IsNullOrWhiteSpace(newName)) return;
			StringList errorList = new StringList();
			wordTemplate.DuplicateTemplate(Helper.GetReportsFolder(), wordReportListBox.SelectedItem.ToString(), newName, ref errorList);
			ShowErrors(errorList);
			LoadReportLists();
		}

		private void printReportButton_Click(object sender, EventArgs e)
		{
			if (reportListBox.SelectedItem == null) return;
			using (ReportPreviewForm form = new ReportPreviewForm())
			{
				// ".rpt" is added back because the list shows names without their extension.
				form.FileName = Path.Combine(Helper.GetReportsFolder(), reportListBox.SelectedItem + ".rpt");
				form.ID = IDOfContract;
				form.ShowDialog();
			}
		}

		private void reportListBox_DoubleClick(object sender, EventArgs e)
		{
			printReportButton_Click(sender, e);
		}

		private void tabPage_Resize(object sender, EventArgs e)
		{
			foreach (Control control in ((Control)sender).Controls)
			{
				// Each panel is widened to fill the page with equal margins on both sides. For
				// example, a 962-wide page and a panel at Left 10 give a width of 942.
				if (control is Panel) control.Width = ((Control)sender).ClientSize.Width - control.Left * 2;
			}
		}
	}
}
