/*
 * Runs a three-page wizard that turns one agency invoice into a contractor payment. Page 1 checks
 * the invoice and collects the period, payment date and deductions. Page 2 copies those values
 * into the payment, builds the payroll entries and then either exports a file and imports the
 * results, or opens a manual entry dialog, depending on the PayrollAppCode global setting. Page 3
 * runs the calculation and shows a summary or the errors. Every step works on the one
 * ContractorPayment held by the form, and the form disposes it. The currentPage counter and
 * ShowPage decide what is visible, and Finish or Cancel either saves the payment or removes it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using Cello.StandardControls;

namespace Cello
{
	public class ContractorPaymentForm : Cello.StandardControls.FormControl
	{
		private bool NotRunningInDesignMode = true;

		#region Constants

		/// <summary>
		/// nextButton_Click compares the button's text with this constant, so the label also marks
		/// whether ShowPage has reached page 3.
		/// </summary>
		private const string TEXT_FINISHBUTTON = "Finish";
		private const string QUERY_CANCEL = "The payment is not complete, are you sure you " +
																				"want to quit?";

		/// <summary>
		/// These three names prefix the messages built in ValidatePaymentValues, for example "Bank
		/// charge:Field cannot be a negative.".
		/// </summary>
		private const string TEXT_ALLOWABLEEXPENSES = "Allowable expenses";
		private const string TEXT_BANKCHARGE = "Bank charge";
		private const string TEXT_SHAREPURCHASE = "Share purchase";

		/// <summary>
		/// ValidateInvoice adds this heading first and then the joined list of settings as a second
		/// entry.
		/// </summary>
		private const string ERROR_MISSINGGLOBALSETTINGS = "The following global values have not been supplied:";
		/// <summary>
		/// ShowPage puts this on the page 2 error panel whenever the Access or manual route returns
		/// false. It overwrites any text those routes set first.
		/// </summary>
		private const string ERROR_CANCELLEDPAYMENT = "The calculation for this payment has been cancelled.";
		/// <summary>
		/// A "No" answer stops the flow after the file has been written and the invoice locked. The
		/// payment stays on page 2.
		/// </summary>
		private const string QUERY_PROCESS = "Has the payment file been imported and calculated in the payroll application? Click 'No' to cancel payment.";

		/// <summary>
		/// This is an instance field rather than a constant because its text is built from global
		/// settings at run time.
		/// </summary>
		private string TEXT_INVOICEDETAILS = Setting.Global.AgencyNameSingular +
																				" invoice ref.:'{0}' for " +
																		Setting.Global.ContractorNameSingular + ": {1}.";
		#endregion

		#region Variables

		/// <summary>
		/// Holds a 1-based page number that ShowPage branches on. NextPage and LastPage keep it
		/// between 1 and 3, and the export and manual routes set it to 3 directly.
		/// </summary>
		private int currentPage = 1;
		private int maxNoOfPages = 3;

		/// <summary>
		/// Shared by every step of the wizard. It is null only when the designer constructor was
		/// used, and each method that uses it as a whole checks for that first.
		/// </summary>
		private ContractorPayment contractorPayment;

		/// <summary>
		/// Set when page 1 is shown. The validation and the deduction copy read it later, so page 1
		/// must be shown before either runs.
		/// </summary>
		private bool deductContractorSharePurchase;

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private Cello.StandardControls.ButtonControl cancelButton;
		private System.Windows.Forms.GroupBox divBox;
		private Cello.StandardControls.ButtonControl nextButton;
		private Cello.StandardControls.ButtonControl backButton;
		private System.Windows.Forms.Panel pageOnePanel;
		private System.Windows.Forms.Panel pageTwoPanel;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.Panel pageTwoErrorPanel;
		private System.Windows.Forms.Label pageTwoErrorTextLabel;
		private System.Windows.Forms.Label pageTwoErrorHeaderTextLabel;
		private System.Windows.Forms.PictureBox pageTwoErrorPictureBox;
		private System.Windows.Forms.Panel pageThreePanel;
		private System.Windows.Forms.Panel pageThreeErrorPanel;
		private System.Windows.Forms.Label pageThreeErrorTextLabel;
		private System.Windows.Forms.Label pageThreeErrorHeaderTextLabel;
		private System.Windows.Forms.PictureBox pageThreeErrorPictureBox;
		private System.Windows.Forms.ProgressBar pageTwoProgressBar;
		private System.Windows.Forms.Panel pageThreeSuccessPanel;
		private System.Windows.Forms.PictureBox pageThreSuccessPictureBox;
		private System.Windows.Forms.Label pageThreeSuccessHeaderTextLabel;
		private System.Windows.Forms.Label pageThreeSummaryTextLabel;
		private System.Windows.Forms.Label periodForPaymentLabel;
		private Janus.Windows.GridEX.EditControls.NumericEditBox paymentPeriodEditBox;
		private System.Windows.Forms.Panel pageOneCalculatetPanel;
		private System.Windows.Forms.PictureBox sharePurchasePictureBox;
		private System.Windows.Forms.Label sharePurchase2label;
		private Janus.Windows.GridEX.EditControls.NumericEditBox sharePurchaseEditBox;
		private System.Windows.Forms.Label sharePurchaselabel;
		private Janus.Windows.GridEX.EditControls.NumericEditBox bankChargeEditBox;
		private System.Windows.Forms.Label bankChargelabel;
		private System.Windows.Forms.DateTimePicker paymentDateDateTimePicker;
		private System.Windows.Forms.Label dateOfPaymentlabel;
		private Janus.Windows.GridEX.EditControls.NumericEditBox allowableExpensesTextBox;
		private System.Windows.Forms.Label pageTwoAllowableExpensesLabel;
		private System.Windows.Forms.Label pageTwoCalculateHeaderTextLabel;
		private System.Windows.Forms.PictureBox pageTwoCalculatePictureBox;
		private System.Windows.Forms.Panel pageOneErrorPanel;
		private System.Windows.Forms.Label pageOneErrorTextLabel;
		private System.Windows.Forms.Label pageOneErrorHeaderTextLabel;
		private System.Windows.Forms.PictureBox pageOneErrorPictureBox;
		private System.Windows.Forms.Panel pageTwoExportPanel;
		private System.Windows.Forms.Label pageOneExportHeaderText3Label;
		private System.Windows.Forms.PictureBox pageOneExportHeaderText2PictureBox;
		private System.Windows.Forms.Label pageOneExportHeaderText2Label;
		private System.Windows.Forms.Label exportfileLocationLabel;
		private Cello.StandardControls.ButtonControl exportPaymentsButton;
		private System.Windows.Forms.TextBox exportFileTextBox;
		private Cello.StandardControls.ButtonControl browseExportFileButton;
		private System.Windows.Forms.Label pageOneExportHeaderTextLabel;
		private System.Windows.Forms.PictureBox pageOneExportPictureBox;

    /// <summary>
    /// Parameterless constructor for the designer. It only sets header texts and never calls
    /// Initialize, so no payment is attached.
    /// </summary>
    public ContractorPaymentForm()
		{
			InitializeComponent();

			if (NotRunningInDesignMode)
			{
				header2Label.Text = "Make payments from " + Setting.Global.AgencyNameSingular + 
					" invoices.";

				pageOneErrorHeaderTextLabel.Text = "This " +
					Setting.Global.AgencyNameSingular +
					" invoice cannot be processed into a " +
					"payment because of the following reason(s):";

				pageTwoErrorHeaderTextLabel.Text = "The details for this " +
					Setting.Global.AgencyNameSingular +
					" invoice could not be imported for the " +
					"following reason(s):";
			}
    }

    /// <summary>
    /// Opens the wizard for one agency invoice. A -1 ID is treated as missing and throws. The
    /// payment is built with ID -1 for a new record, before the controls exist, because Initialize
    /// and ShowPage read it straight away.
    /// </summary>
    public ContractorPaymentForm(int agencyInvoiceID)
    {
      if (agencyInvoiceID == -1)
        throw Log.ArgumentNullException(this.GetType(),
            System.Reflection.MethodBase.GetCurrentMethod(), "agencyInvoiceID");

      contractorPayment = new ContractorPayment(-1, agencyInvoiceID);

      InitializeComponent();
			
      // Initialize ends by showing page 1, which loads the invoice and contractor through this
      // payment, so the dialog opens already filled in.
      Initialize();
    }

		protected override void Dispose(bool disposing)
		{
			// Only the designer container depends on disposing. The bindings and the payment are
			// released on both the disposing and the finalizer path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
					
				}
			}

			// Bindings are cleared before the payment is disposed, so no control is left bound to
			// a disposed record.
			UI.ClearDataBindings(this);

			if (contractorPayment != null) contractorPayment.Dispose();

			base.Dispose(disposing);
		}

		private void backButton_Click(object sender, System.EventArgs e)
    {
			LastPage();
    }

    private void nextButton_Click(object sender, System.EventArgs e)
    {
			// Finish is only reached on the last page after ShowPage has relabelled the button. On
			// any other page the click moves forward instead.
			if ((currentPage == maxNoOfPages) && (nextButton.Text == TEXT_FINISHBUTTON))
			{
				// The payment is saved or removed before DialogResult is set, because setting it
				// closes a modal dialog once this handler returns.
				UpdatePayment();

				this.DialogResult = DialogResult.OK;
			}
			else
				NextPage();
    }

    private void cancelButton_Click(object sender, System.EventArgs e)
    {			
			if (UI.ShowQueryDialog(QUERY_CANCEL) == DialogResult.Yes)
			{
				// Cancelling after the user confirms deletes the payment record, including one
				// already exported or locked.
				RemovePayment();

				this.DialogResult = DialogResult.Cancel;
			}
    }

    private void RemovePayment()
    {
			if (contractorPayment != null)
			{
				StringList errors = new StringList();

				// Remove reports its problems into the errors list, and this method does not show
				// them.
				contractorPayment.Remove(ref errors);
			}
    }

    /// <summary>
    /// A payment whose calculation ended in error is removed rather than saved, so Finish never
    /// stores a failed calculation.
    /// </summary>
    private void UpdatePayment()
    {
			if (contractorPayment != null)
			{
				if (contractorPayment.HasError)
				{
					RemovePayment();
					return;
				}

				StringList errors = new StringList();
				// The errors joined in Text are shown after two carriage returns, under the fixed
				// heading.
				if (!contractorPayment.Save(ref errors))
				{
          UI.ShowErrorDialog("Changes cannot be saved due to errors " +
            "on this form." + "\r\r" + errors.Text);
				}
			}
    }

		#region Page Two Functions

		private void exportFileTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Every key is swallowed, so the export folder can only change through the folder
			// browser.
			e.SuppressKeyPress = true;
		}

		private void browseExportFileButton_Click(object sender, System.EventArgs e)
		{
			BrowseExportFileFolder();
		}

		/// <summary>
		/// The export path jumps straight to page 3 when the import succeeds, skipping NextPage and
		/// its validation.
		/// </summary>
		private void exportPaymentsButton_Click(object sender, System.EventArgs e)
		{
			// Each step runs only if the one before it succeeded, so a failed export or a "No"
			// answer leaves the wizard on page 2.
			if (ExportPayDetailsToFile())
			{
				if (UI.ShowQueryDialog(QUERY_PROCESS) == DialogResult.Yes)
				{
					if (ImportPayDetails())
					{
						currentPage = 3;
						ShowPage();
					}
				}
			}
		}

		#endregion


    private void Initialize()
    {
      // The finally block makes sure the busy state is cleared even if layout or the first
      // ShowPage throws.
      try
      {
        UI.ShowBusy(true);

        //
        //	Form itself
        //
        Text = Setting.Global.ContractorNameSingular + " payments";
        // The designer's client area is 936 by 444 so that every page fits side by side. These
        // sizes shrink the form to the footprint of one page.
        Width = 463;
        Height = 404;

        //
        //	Page One
        //
        pageOnePanel.Left = 6;
        // Every page panel is moved to the same spot here, so from this point only the Visible
        // flags set by ShowPage decide which page is seen.
        pageOnePanel.Top = 62;
        pageOnePanel.Visible = true;

				// Page One Errors
				pageOneErrorPanel.Left = 6;
				pageOneErrorPanel.Top = 50;
				pageOneErrorPanel.Visible = false;

				// Page Two Export
				pageTwoExportPanel.Left = 6;
				pageTwoExportPanel.Top = 20;
				pageTwoExportPanel.Visible = false;

				//
				// Page Two
				//
				pageTwoPanel.Left = 6;
				pageTwoPanel.Top = 62;
				pageTwoPanel.Visible = false;

				// Date of payment
				paymentDateDateTimePicker.Value = DateTime.Today;

				// Page Two Errors
				pageTwoErrorPanel.Left = 6;
				pageTwoErrorPanel.Top = 50;
				pageTwoErrorPanel.Visible = false;

				//Page One Calculate
				pageOneCalculatetPanel.Left = 6;
				pageOneCalculatetPanel.Top = 50;
				pageTwoErrorPanel.Visible = false;

				// Export file path
				string exportFilePath = Setting.User.ExportFilePath;

				// Falls back to the desktop when the saved export folder no longer exists.
				if (Helper.DoesFolderExist(exportFilePath))
					exportFileTextBox.Text = exportFilePath;
				else
					exportFileTextBox.Text = 
						Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

				//
				// Page Three
				//
				pageThreePanel.Left = 6;
				pageThreePanel.Top = 62;
				pageThreePanel.Visible = false;

				// Page Three Errors
				pageThreeErrorPanel.Left = 6;
				pageThreeErrorPanel.Top = 50;
				pageThreeErrorPanel.Visible = false;

				// Page Three Success
				pageThreeSuccessPanel.Left = 13;
				pageThreeSuccessPanel.Top = 12;
				pageThreeSuccessPanel.Visible = false;

				// Layout must be finished first, because ShowPage reads and changes the panels
				// that were just placed.
				ShowPage();

        ToggleControls();
      }
			finally
			{
				UI.ShowBusy(false);
			}
    }

    private void ToggleControls()
    {

    }

		private void LastPage()
    {
      // Page 1 is the lower bound. Back on page 1 does nothing even if the button were enabled.
      if (currentPage <= 1)
        return;

      currentPage--;

      ShowPage();
    }

		/// <summary>
		/// The current page must validate before the counter moves. A failed check leaves the user
		/// on the same page.
		/// </summary>
		private void NextPage()
    {
			if ((currentPage > maxNoOfPages) || !(ValidatePage()))
        return;
				
			currentPage++;

      ShowPage();
    }

    /// <summary>
    /// Page 1 checks the period and deductions, and page 2 always passes. Any other page returns
    /// false, so NextPage cannot go past page 3.
    /// </summary>
    private bool ValidatePage()
    {
      if (currentPage == 1)
      {
        if (ValidatePageOne())
        {

          return true;
        }
      }
      else if (currentPage == 2)
        return true;

			// Something has gone wrong in processing pages
      return false;
    }

    /// <summary>
    /// Page 1 is rebuilt every time it is shown. Going back to it reloads the period from the
    /// payroll link and the bank charge and share purchase from global settings, which overwrites
    /// values the user typed.
    /// </summary>
    private void ShowPage()
    {
      //
      // Hide all pages
      //
      pageOnePanel.Visible = false;
      // All three top-level page panels are hidden first, so whichever page is shown next is the
      // only one visible.
      pageTwoPanel.Visible = false;
			pageThreePanel.Visible = false;

      //
      // Sets button defaults for every page.
      // Can be overriden per page.
      //
      Togglebuttons();

			//
			// Page one
			//
			if (currentPage == 1)
			{
				// Get Agency details from invoice
				GetAgencyInvoiceDetails();

				// validate invoice
				StringList errors = new StringList();

				if (ValidateInvoice(ref errors))
				{
					// Bank Charge
					decimal bankCharge = 
						Setting.Global.GetFieldAsDecimal("BankChargeAmount");

					bankChargeEditBox.Text = bankCharge.ToString();


					// Share Purchase
					ContractorPaymentScheme.SchemeTypes schemetype = 
						contractorPayment.GetPaymentSchemeTypeForPayment();

					// Only composite-company schemes can carry a share purchase deduction, and
					// only while the contractor has not bought a share.
					if(schemetype == ContractorPaymentScheme.SchemeTypes.CompositeCompany)
					{
						// The Composite company will be deducted until he has purchased a share
						using (Contractor contractor = 
						contractorPayment.GetContractor())
						{
							// The using block disposes the contractor as soon as its flag has been
							// read.
							deductContractorSharePurchase = 
								!contractor.GetFieldAsBool("IsSharePurchased");
						}
					}
					else
					{
						// Any other contractor will not have any deductions 
						// made to his/her payment, ever
						deductContractorSharePurchase = false;
					}

					// The share fields are hidden when no deduction applies. Validation and
					// GetPaymentDeductions skip them on the same flag, so a hidden value is never
					// used.
					if (deductContractorSharePurchase)
					{
						sharePurchasePictureBox.Visible = true;
						sharePurchaselabel.Visible = true;
						sharePurchaseEditBox.Visible = true;
						sharePurchase2label.Visible = true;

						decimal sharePurchase = Setting.Global.GetFieldAsDecimal("SharePurchaseAmount");
						sharePurchaseEditBox.Text = sharePurchase.ToString();
					}
					else
					{
						sharePurchasePictureBox.Visible = false;
						sharePurchaselabel.Visible = false;
						sharePurchaseEditBox.Visible = false;
						sharePurchase2label.Visible = false;
					}

					pageOneCalculatetPanel.Visible = true;
					nextButton.Enabled = true;
				}
				else
				{
					// An invalid invoice hides the deduction fields and disables Next, so the user
					// can only cancel from here.
					pageOneCalculatetPanel.Visible = false;
					pageOneErrorTextLabel.Text = errors.Text;
					pageOneErrorPanel.Visible = true;

					nextButton.Enabled = false;
				}

				// Show page
				pageOnePanel.Visible = true;
			}
			
			// Page 2 copies the deductions into the payment first, then builds the payroll entries
			// from them, then hands over to the payroll application. Changing this order would
			// build the entries from stale values.
			if (currentPage == 2)
			{
				// Validate that the informtion is corret in the payment record
				StringList errors = new StringList();


				// Next stays disabled on page 2. The wizard leaves page 2 only through the export,
				// import or manual-entry calls, which set currentPage to 3 themselves.
				nextButton.Enabled = false;
				pageTwoPanel.Visible = true;
				pageTwoErrorPanel.Visible = false;

				GetPaymentDeductions();

				// Entries are built only after GetPaymentDeductions has stored the deductions. If
				// they cannot be built, the page stops here and shows the reasons.
				if (!contractorPayment.CreateListOfPayrollPaymentEntries(ref errors))
				{
					pageTwoErrorTextLabel.Text = errors.Text;
					pageTwoErrorPanel.Visible = true;

					return;
				}

				// Determine the payroll method to use
				bool accessPayroll = 
					(Setting.Global.GetFieldAsString("PayrollAppCode") == 
					"ACCESS");

				bool manualPayroll = 
					(Setting.Global.GetFieldAsString("PayrollAppCode") == 
					"MANUAL");

				// Access and MAnual Payroll applications skip screen to progress 
				// bar and import automatically.
				if (accessPayroll | manualPayroll)
				{
					pageTwoProgressBar.Enabled = false;
					pageTwoProgressBar.Visible = false;
				
					bool success = true;
					// When ExportPayDetails succeeds it has already moved to page 3 through a
					// nested ShowPage call.
					if (accessPayroll)
					{
						// Export pay details
            success = ExportPayDetails();
					}
					else if (manualPayroll)
					{
						// Manual screen input
						success = InputPayDetails();
					}

					// A false result here can follow a nested ShowPage that already failed on page
					// 3, or an error text written by ImportPayDetails or InputPayDetails. Either
					// way this overwrites the label with the cancelled message.
					if (!success)
					{
						pageTwoErrorTextLabel.Text = ERROR_CANCELLEDPAYMENT;
						pageTwoErrorPanel.Visible = true;
					}
				}
			}
			
			else if (currentPage == 3)
			{
				// The calculation runs on every visit to page 3 and shows its own success or error
				// panel before the page panel itself becomes visible.
				Calculate();

				pageThreePanel.Visible = true;
				// Renaming the button is what lets the next click on nextButton count as Finish
				// instead of a move forward.
				nextButton.Text = TEXT_FINISHBUTTON;
				nextButton.Enabled = true;
				// Cancel is disabled on page 3, so the dialog can only close through Finish, which
				// saves the payment or removes it.
				cancelButton.Enabled = false;
			}
    }

		private void Togglebuttons()
    {
			// Back is disabled on page 1 because LastPage cannot move below page 1.
			if (currentPage == 1)
			{
				backButton.Enabled = false;
				nextButton.Enabled = true;
				cancelButton.Enabled = true;
			}
    }

		#region Page One Calculations

		private void GetAgencyInvoiceDetails()
		{
			AgencyInvoice agencyInvoice = null;
			Contractor contractor = null;

			try
			{
				// Both records are disposed in the finally block, including when an exception is
				// shown to the user.
				agencyInvoice = contractorPayment.GetAgencyInvoice();
				contractor = contractorPayment.GetContractor();

				string message = string.Format(TEXT_INVOICEDETAILS, agencyInvoice.GetFieldAsString("Reference"), contractor.GetFullName());

				// Get the next payroll period for this contractor
				PayrollDatabaseLink payrollDatabaseLink = 
					PayrollDatabaseLinkFactory.GetClass(this.contractorPayment); 

				StringList errors = new StringList();

				string contractorReference = contractor.GetFieldAsString("Reference");

				if (payrollDatabaseLink != null)
				{
          // A return of -1 means no earlier period was found, so the period starts at 1. Otherwise
          // the next period follows on, for example 4 gives 5.
          int nextPayrollPeriod = payrollDatabaseLink.GetCurrenntPayrollPeriodForContractor(ref errors, contractorReference);

					if (nextPayrollPeriod != -1)
            paymentPeriodEditBox.Value = nextPayrollPeriod + 1;
					else
						paymentPeriodEditBox.Value = 1;
				}
				else
					paymentPeriodEditBox.Value = 1;
			
			}
			catch (Exception ex)
			{
				// Any failure is reported as a plain message and does not stop the wizard. The
				// period box then keeps its earlier value, which for a new form is the designer's
				// 0, and ValidatePaymentPeriod later rejects that.
				UI.ShowMessageDialog(ex.Message.ToString());
			}

			finally
			{
				if (agencyInvoice != null) agencyInvoice.Dispose();
				if(contractor != null) contractor.Dispose();
			}
			
		}

		/// <summary>
		/// The checks run in order and stop at the first failure. Timesheets must share one period,
		/// the invoice must be fully paid, and then the global settings are checked.
		/// </summary>
		private bool ValidateInvoice(ref StringList errorlist)
		{
			int agencyInvoiceID = contractorPayment.AgencyInvoiceID;

			bool isAgencyInvoiceFullyPaid = contractorPayment.IsAgencyInvoiceFullyPaid();

			//
			// Validation
			//
			if (!contractorPayment.AreTimesheetsForSamePeriod())
			{
				// The order matters: a timesheet period problem hides every later check, so the
				// user sees one reason at a time.
				errorlist.Add(ContractorPayment.ERROR_TIMESHEETMUSTBEFORSAMEPERIOD);
				return false;
			}

			if (!contractorPayment.IsAgencyInvoiceFullyPaid())
			{
				errorlist.Add(ContractorPayment.ERROR_INVOICEMUSTBEPAID);
				return false;
			}

			StringList errors = new StringList();
			if (contractorPayment.ValidateGlobalSettings(ref errors))
			{
				errorlist.Add(ERROR_MISSINGGLOBALSETTINGS);
				errorlist.Add(errors.Text);
				return false;
			}

			return true;
		}

		private bool ValidatePageOne()
		{
			// Period of payment
			if (!ValidatePaymentPeriod())
				return false;

			// Deductions
			if (!ValidatePaymentValues())
				return false;

			return true;
		}

		private bool ValidatePaymentPeriod()
		{
			// Valid value and non-zero integer
			if (!Helper.IsValidInt(paymentPeriodEditBox.Value) || Convert.ToInt32(paymentPeriodEditBox.Value) < 1)
			{
				UI.ShowErrorDialog("Period" + ": Field must be a valid value.");
				return false;
			}

			return true;
		}

		/// <summary>
		/// All three amounts are checked, but each later failure replaces the message. Only the
		/// last failure is shown, for example a bad bank charge hides a bad expense value.
		/// </summary>
		private bool ValidatePaymentValues()
		{
			bool error = false;
			string errormessage = string.Empty;

			//
			//	Allowable expenses
			//
			if (Helper.IsValidDecimal(allowableExpensesTextBox.Text))
			{
				// Zero passes and only values below zero fail, for example -5 gives "Allowable
				// expenses:Field cannot be a negative.".
				if (Convert.ToDecimal(allowableExpensesTextBox.Text) < 0)
				{
					error = true;
					errormessage = TEXT_ALLOWABLEEXPENSES + ":Field cannot be a negative.";
				}
			}
			else
			{
				error = true;
				errormessage = TEXT_ALLOWABLEEXPENSES + ":Field must be a valid value.";
			}



			//
			//	Bank Charge
			//
			if (Helper.IsValidDecimal(bankChargeEditBox.Text))
			{
				if (Convert.ToDecimal(bankChargeEditBox.Text) < 0)
				{
					error = true;
					errormessage = TEXT_BANKCHARGE + ":Field cannot be a negative.";
				}
			}
			else
			{
				error = true;
				errormessage = TEXT_BANKCHARGE + ":Field must be a valid value.";
			}


			//
			//	Share Purchase
			//
			if (deductContractorSharePurchase)
			{
				if (Helper.IsValidDecimal(sharePurchaseEditBox.Text))
				{
					if (Convert.ToDecimal(sharePurchaseEditBox.Text) < 0)
					{
						error = true;
						errormessage = TEXT_SHAREPURCHASE + ":Field cannot be a negative.";
					}
				}
				else
				{
					error = true;
					errormessage = TEXT_SHAREPURCHASE + ":Field must be a valid value.";
				}
			}

			if (error)
			{
				UI.ShowErrorDialog(errormessage);
				return false;
			}
			else
				return true;
		}

		#endregion
		#region Page Two Functions

		private void BrowseExportFileFolder()
		{
			// The dialog preselects the current folder only if it still exists. Cancelling the
			// dialog leaves the text box unchanged.
			if (Helper.DoesFolderExist(exportFileTextBox.Text))
				folderBrowserDialog.SelectedPath = exportFileTextBox.Text;

			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
				exportFileTextBox.Text = folderBrowserDialog.SelectedPath;
		}

		/// <summary>
		/// Sets up the export file for the payroll application. The period is checked first, then
		/// the invoice is locked, then the folder is chosen and the file is written.
		/// </summary>
		private bool ExportPayDetailsToFile()
		{
			// Validation
			if (!ValidatePaymentPeriod())
				return false;

			UI.ShowBusy(true);

			// Lock invoice
			contractorPayment.LockAgencyInvoice();

			// Export
			StringList errors = new StringList();

			// The folder browser is always shown before export, even when a folder is already set.
			BrowseExportFileFolder();

			string file = exportFileTextBox.Text;

			// The period must be stored on the payment before the link exports it.
			contractorPayment.PeriodOfPayment = Convert.ToInt32(paymentPeriodEditBox.Value);

      PayrollDatabaseLink payrollDatabaseLink = 
				PayrollDatabaseLinkFactory.GetClass(contractorPayment);

      // The file path is passed by ref. The shown name comes back from the export call rather than
      // from the text box.
      if (!payrollDatabaseLink.ExportPaymentDetails(ref file, ref errors))
			{
				// Busy must be cleared here as well, because this return skips the clear at the
				// end.
				UI.ShowBusy(false);
        UI.ShowErrorDialog(Helper.GetStandarError(errors.Text));
				return false;
			}

			// Start the relavent software if the corresponding 
			// payrollAppCode is checked in Global Settings
			if (contractorPayment.RunPayrollApplication) payrollDatabaseLink.RunPayrollApplication();

			// Update
			pageOneExportHeaderText2Label.Visible = true;
			pageOneExportHeaderText2PictureBox.Visible = true;

			// The quoted path comes from the file value returned by the export call.
			pageOneExportHeaderText3Label.Text = "'" + file + "'";
			pageOneExportHeaderText3Label.Visible = true;

			// After a successful export the folder, export button and Back are disabled, so the
			// same invoice cannot be exported twice from this dialog.
			exportPaymentsButton.Enabled = false;
			browseExportFileButton.Enabled = false;
			backButton.Enabled = false;

			UI.ShowBusy(false);

			return true;
		}

		/// <summary>
		/// This runs only after page 1 has validated these boxes, so the Convert calls receive
		/// valid decimals.
		/// </summary>
		private void GetPaymentDeductions()
		{
			// The date is copied unconditionally, and the picker defaults to today in Initialize.
			contractorPayment.DateOfPayment = paymentDateDateTimePicker.Value;

			if (deductContractorSharePurchase)
			{
				// This flag and the cost travel together. When no share purchase applies, the flag
				// is cleared and the earlier cost is left untouched.
				contractorPayment.DeductSharePurchaseCost = true;

				decimal sharePurchase = Convert.ToDecimal(sharePurchaseEditBox.Text);
				contractorPayment.SharePurchaseCost = sharePurchase;
			}
			else
				contractorPayment.DeductSharePurchaseCost = false;

			decimal allowableExpenses = Convert.ToDecimal(allowableExpensesTextBox.Text);
			contractorPayment.AllowableExpenses = allowableExpenses;
			
			decimal bankCharge = Convert.ToDecimal(bankChargeEditBox.Text);
			contractorPayment.BankCharge = bankCharge;
		}

		private bool ImportPayDetails()
		{
			// Update Page
			UI.ShowBusy(true);
			// The export panel is hidden before the import so that, on failure, only the error
			// panel remains on page 2.
			pageTwoExportPanel.Visible = false;

			StringList errors = new StringList();
      PayrollDatabaseLink payrollDatabaseLink =
				PayrollDatabaseLinkFactory.GetClass(contractorPayment);

			// The link is built again from the payment instead of reusing the one from the export,
			// so it reads the period stored by ExportPayDetailsToFile.
			bool success = payrollDatabaseLink.ImportPaymentDetails(ref errors);

			UI.ShowBusy(false);

			// On failure the text shown comes from the payment's "Details" field, not from the
			// errors list.
			if (!success)
			{
				pageTwoErrorTextLabel.Text = contractorPayment.GetFieldAsString("Details");
				pageTwoErrorPanel.Visible = true;

				return false;
			}
			else
				pageOneCalculatetPanel.Visible = true;


			return true;
		}

		/// <summary>
		/// Access route for page 2. It runs the same export, confirm and import steps as the export
		/// button, but it also reports whether page 3 was reached.
		/// </summary>
		private bool ExportPayDetails()
		{
			if (ExportPayDetailsToFile())
			{
				if (UI.ShowQueryDialog(QUERY_PROCESS) == DialogResult.Yes)
				{
					if (ImportPayDetails())
					{
						this.currentPage = 3;
						this.ShowPage();

						return true;
					}
					else
						return false;
				}
				else
				{
					// Answering "No" is reported as a cancelled payment. ShowPage then writes the
					// same message again when this returns false.
					pageTwoErrorTextLabel.Text = ERROR_CANCELLEDPAYMENT;
					pageTwoErrorPanel.Visible = true;

					return false;
				}

			}

			return false;
		}

		/// <summary>
		/// Manual entry succeeds only when the values dialog returns OK. Any other result is
		/// treated as a cancelled payment.
		/// </summary>
		private bool InputPayDetails()
		{
			bool success = false;
			// The period is stored before the dialog opens, because PayrollValuesDetailForm
			// receives the payment and works on it directly.
			contractorPayment.PeriodOfPayment = Convert.ToInt32(paymentPeriodEditBox.Value);

			// The using block disposes the dialog whatever the result.
			using (PayrollValuesDetailForm payrollForm =
				new PayrollValuesDetailForm(contractorPayment))
			{
				if (payrollForm.ShowDialog() == DialogResult.OK)
					success = true;
				else
					success = false;
			}

			if (!success)
			{
				pageTwoErrorTextLabel.Text = contractorPayment.GetFieldAsString("Details");
				pageTwoErrorPanel.Visible = true;

				return false;
			}
			else
				pageOneCalculatetPanel.Visible = true;

			// As after an import, the values entered go straight to the calculation on page 3.
			this.currentPage = 3;
			this.ShowPage();

			return true;
		}
		#endregion
		#region Page Three Calculations

		/// <summary>
		/// HasError decides which panel is shown. UpdatePayment later reads the same flag to choose
		/// between saving and removing.
		/// </summary>
		private void Calculate()
		{
			// Update Page
			UI.ShowBusy(true);

			StringList errors = new StringList();
			contractorPayment.Calculate(ref errors);

			// The panel is chosen by the payment's HasError flag and not by any return value, so
			// errors found by Calculate reach the user only through that flag and the errors list.
			if (contractorPayment.HasError)
			{
				pageThreeErrorTextLabel.Text = errors.Text;
				pageThreeErrorPanel.Visible = true;
			}
			else
			{
				pageThreeSuccessPanel.Visible = true;

				// The summary text comes only from the payment, after a successful calculation.
				pageThreeSummaryTextLabel.Text =
					contractorPayment.GetSummaryOfPayment();
			}


			UI.ShowBusy(false);
		}

		#endregion

		/// <summary>
		/// Builds every control and wires the button click handlers. At design time the three page
		/// panels are laid out apart on a 936 by 444 client area, for example page 2 at 485,62 and
		/// page 3 at 491,402. Initialize moves them all to one position and shrinks the form, so
		/// changes to page positions made here are overridden at run time.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorPaymentForm));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.headerLabel = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.cancelButton = new Cello.StandardControls.ButtonControl();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.nextButton = new Cello.StandardControls.ButtonControl();
			this.backButton = new Cello.StandardControls.ButtonControl();
			this.pageOnePanel = new System.Windows.Forms.Panel();
			this.pageOneCalculatetPanel = new System.Windows.Forms.Panel();
			this.sharePurchasePictureBox = new System.Windows.Forms.PictureBox();
			this.sharePurchase2label = new System.Windows.Forms.Label();
			this.sharePurchaseEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.sharePurchaselabel = new System.Windows.Forms.Label();
			this.bankChargeEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.bankChargelabel = new System.Windows.Forms.Label();
			this.paymentDateDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.dateOfPaymentlabel = new System.Windows.Forms.Label();
			this.allowableExpensesTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.pageTwoAllowableExpensesLabel = new System.Windows.Forms.Label();
			this.pageTwoCalculateHeaderTextLabel = new System.Windows.Forms.Label();
			this.pageTwoCalculatePictureBox = new System.Windows.Forms.PictureBox();
			this.pageOneErrorPanel = new System.Windows.Forms.Panel();
			this.pageOneErrorTextLabel = new System.Windows.Forms.Label();
			this.pageOneErrorHeaderTextLabel = new System.Windows.Forms.Label();
			this.pageOneErrorPictureBox = new System.Windows.Forms.PictureBox();
			this.paymentPeriodEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.periodForPaymentLabel = new System.Windows.Forms.Label();
			this.pageTwoPanel = new System.Windows.Forms.Panel();
			this.pageTwoExportPanel = new System.Windows.Forms.Panel();
			this.pageOneExportHeaderText3Label = new System.Windows.Forms.Label();
			this.pageOneExportHeaderText2PictureBox = new System.Windows.Forms.PictureBox();
			this.pageOneExportHeaderText2Label = new System.Windows.Forms.Label();
			this.exportfileLocationLabel = new System.Windows.Forms.Label();
			this.exportPaymentsButton = new Cello.StandardControls.ButtonControl();
			this.exportFileTextBox = new System.Windows.Forms.TextBox();
			this.browseExportFileButton = new Cello.StandardControls.ButtonControl();
			this.pageOneExportHeaderTextLabel = new System.Windows.Forms.Label();
			this.pageOneExportPictureBox = new System.Windows.Forms.PictureBox();
			this.pageTwoProgressBar = new System.Windows.Forms.ProgressBar();
			this.pageTwoErrorPanel = new System.Windows.Forms.Panel();
			this.pageTwoErrorTextLabel = new System.Windows.Forms.Label();
			this.pageTwoErrorHeaderTextLabel = new System.Windows.Forms.Label();
			this.pageTwoErrorPictureBox = new System.Windows.Forms.PictureBox();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.pageThreePanel = new System.Windows.Forms.Panel();
			this.pageThreeSuccessPanel = new System.Windows.Forms.Panel();
			this.pageThreeSummaryTextLabel = new System.Windows.Forms.Label();
			this.pageThreSuccessPictureBox = new System.Windows.Forms.PictureBox();
			this.pageThreeSuccessHeaderTextLabel = new System.Windows.Forms.Label();
			this.pageThreeErrorPanel = new System.Windows.Forms.Panel();
			this.pageThreeErrorTextLabel = new System.Windows.Forms.Label();
			this.pageThreeErrorHeaderTextLabel = new System.Windows.Forms.Label();
			this.pageThreeErrorPictureBox = new System.Windows.Forms.PictureBox();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.pageOnePanel.SuspendLayout();
			this.pageOneCalculatetPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sharePurchasePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pageTwoCalculatePictureBox)).BeginInit();
			this.pageOneErrorPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageOneErrorPictureBox)).BeginInit();
			this.pageTwoPanel.SuspendLayout();
			this.pageTwoExportPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageOneExportHeaderText2PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pageOneExportPictureBox)).BeginInit();
			this.pageTwoErrorPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageTwoErrorPictureBox)).BeginInit();
			this.pageThreePanel.SuspendLayout();
			this.pageThreeSuccessPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageThreSuccessPictureBox)).BeginInit();
			this.pageThreeErrorPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageThreeErrorPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.headerLabel);
			this.headerPanel.Controls.Add(this.header2Label);
			this.headerPanel.Controls.Add(this.headerPictureBox);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.ForeColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(936, 54);
			this.headerPanel.TabIndex = 5;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(-10, 50);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(520, 4);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			// 
			// headerLabel
			// 
			this.headerLabel.BackColor = System.Drawing.Color.Transparent;
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.headerLabel.Location = new System.Drawing.Point(58, 2);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(271, 25);
			this.headerLabel.TabIndex = 6;
			this.headerLabel.Text = "Crew payment";
			// 
			// header2Label
			// 
			this.header2Label.BackColor = System.Drawing.Color.Transparent;
			this.header2Label.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header2Label.ForeColor = System.Drawing.SystemColors.WindowText;
			this.header2Label.Location = new System.Drawing.Point(59, 26);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(401, 20);
			this.header2Label.TabIndex = 4;
			this.header2Label.Text = "Make payments from Agency invoices.";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(8, 0);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(48, 48);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 0;
			this.headerPictureBox.TabStop = false;
			// 
			// cancelButton
			// 
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(366, 341);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(-5, 325);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(491, 8);
			this.divBox.TabIndex = 12;
			this.divBox.TabStop = false;
			// 
			// nextButton
			// 
			this.nextButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.nextButton.Location = new System.Drawing.Point(279, 341);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(75, 23);
			this.nextButton.TabIndex = 1;
			this.nextButton.Text = "Next";
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// backButton
			// 
			this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.backButton.Location = new System.Drawing.Point(196, 341);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(75, 23);
			this.backButton.TabIndex = 0;
			this.backButton.Text = "Back";
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// pageOnePanel
			// 
			this.pageOnePanel.Controls.Add(this.pageOneCalculatetPanel);
			this.pageOnePanel.Controls.Add(this.pageOneErrorPanel);
			this.pageOnePanel.Controls.Add(this.paymentPeriodEditBox);
			this.pageOnePanel.Controls.Add(this.periodForPaymentLabel);
			this.pageOnePanel.Location = new System.Drawing.Point(6, 62);
			this.pageOnePanel.Name = "pageOnePanel";
			this.pageOnePanel.Size = new System.Drawing.Size(451, 259);
			this.pageOnePanel.TabIndex = 13;
			// 
			// pageOneCalculatetPanel
			// 
			this.pageOneCalculatetPanel.Controls.Add(this.sharePurchasePictureBox);
			this.pageOneCalculatetPanel.Controls.Add(this.sharePurchase2label);
			this.pageOneCalculatetPanel.Controls.Add(this.sharePurchaseEditBox);
			this.pageOneCalculatetPanel.Controls.Add(this.sharePurchaselabel);
			this.pageOneCalculatetPanel.Controls.Add(this.bankChargeEditBox);
			this.pageOneCalculatetPanel.Controls.Add(this.bankChargelabel);
			this.pageOneCalculatetPanel.Controls.Add(this.paymentDateDateTimePicker);
			this.pageOneCalculatetPanel.Controls.Add(this.dateOfPaymentlabel);
			this.pageOneCalculatetPanel.Controls.Add(this.allowableExpensesTextBox);
			this.pageOneCalculatetPanel.Controls.Add(this.pageTwoAllowableExpensesLabel);
			this.pageOneCalculatetPanel.Controls.Add(this.pageTwoCalculateHeaderTextLabel);
			this.pageOneCalculatetPanel.Controls.Add(this.pageTwoCalculatePictureBox);
			this.pageOneCalculatetPanel.Location = new System.Drawing.Point(10, 55);
			this.pageOneCalculatetPanel.Name = "pageOneCalculatetPanel";
			this.pageOneCalculatetPanel.Size = new System.Drawing.Size(426, 200);
			this.pageOneCalculatetPanel.TabIndex = 28;
			this.pageOneCalculatetPanel.Visible = false;
			// 
			// sharePurchasePictureBox
			// 
			this.sharePurchasePictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject("sharePurchasePictureBox.Image")));
			this.sharePurchasePictureBox.Location = new System.Drawing.Point(249, 100);
			this.sharePurchasePictureBox.Name = "sharePurchasePictureBox";
			this.sharePurchasePictureBox.Size = new System.Drawing.Size(16, 16);
			this.sharePurchasePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.sharePurchasePictureBox.TabIndex = 36;
			this.sharePurchasePictureBox.TabStop = false;
			this.sharePurchasePictureBox.Visible = false;
			// 
			// sharePurchase2label
			// 
			this.sharePurchase2label.Location = new System.Drawing.Point(271, 99);
			this.sharePurchase2label.Name = "sharePurchase2label";
			this.sharePurchase2label.Size = new System.Drawing.Size(143, 42);
			this.sharePurchase2label.TabIndex = 35;
			this.sharePurchase2label.Text = "This is amount will be deducted from the Crew\'s payment.";
			this.sharePurchase2label.Visible = false;
			// 
			// sharePurchaseEditBox
			// 
			this.sharePurchaseEditBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
			this.sharePurchaseEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.sharePurchaseEditBox.FormatString = "#,##0.00#";
			this.sharePurchaseEditBox.Location = new System.Drawing.Point(249, 70);
			this.sharePurchaseEditBox.Name = "sharePurchaseEditBox";
			this.sharePurchaseEditBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.ZeroValue;
			this.sharePurchaseEditBox.Size = new System.Drawing.Size(81, 21);
			this.sharePurchaseEditBox.TabIndex = 33;
			this.sharePurchaseEditBox.Text = "0.00";
			this.sharePurchaseEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.sharePurchaseEditBox.Value = new decimal(new int[] {
																	  0,
																	  0,
																	  0,
																	  131072});
			this.sharePurchaseEditBox.Visible = false;
			// 
			// sharePurchaselabel
			// 
			this.sharePurchaselabel.AutoSize = true;
			this.sharePurchaselabel.Location = new System.Drawing.Point(246, 51);
			this.sharePurchaselabel.Name = "sharePurchaselabel";
			this.sharePurchaselabel.Size = new System.Drawing.Size(129, 13);
			this.sharePurchaselabel.TabIndex = 34;
			this.sharePurchaselabel.Text = "Share purchase cost:";
			this.sharePurchaselabel.Visible = false;
			// 
			// bankChargeEditBox
			// 
			this.bankChargeEditBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
			this.bankChargeEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.bankChargeEditBox.FormatString = "#,##0.00#";
			this.bankChargeEditBox.Location = new System.Drawing.Point(58, 168);
			this.bankChargeEditBox.Name = "bankChargeEditBox";
			this.bankChargeEditBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.ZeroValue;
			this.bankChargeEditBox.Size = new System.Drawing.Size(81, 21);
			this.bankChargeEditBox.TabIndex = 2;
			this.bankChargeEditBox.Text = "0.00";
			this.bankChargeEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.bankChargeEditBox.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 131072});
			// 
			// bankChargelabel
			// 
			this.bankChargelabel.AutoSize = true;
			this.bankChargelabel.Location = new System.Drawing.Point(56, 149);
			this.bankChargelabel.Name = "bankChargelabel";
			this.bankChargelabel.Size = new System.Drawing.Size(87, 13);
			this.bankChargelabel.TabIndex = 32;
			this.bankChargelabel.Text = "Bank Charge:";
			// 
			// paymentDateDateTimePicker
			// 
			this.paymentDateDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.paymentDateDateTimePicker.Location = new System.Drawing.Point(58, 70);
			this.paymentDateDateTimePicker.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.paymentDateDateTimePicker.Name = "paymentDateDateTimePicker";
			this.paymentDateDateTimePicker.Size = new System.Drawing.Size(108, 21);
			this.paymentDateDateTimePicker.TabIndex = 0;
			// 
			// dateOfPaymentlabel
			// 
			this.dateOfPaymentlabel.AutoSize = true;
			this.dateOfPaymentlabel.Location = new System.Drawing.Point(56, 51);
			this.dateOfPaymentlabel.Name = "dateOfPaymentlabel";
			this.dateOfPaymentlabel.Size = new System.Drawing.Size(108, 13);
			this.dateOfPaymentlabel.TabIndex = 30;
			this.dateOfPaymentlabel.Text = "Date of payment:";
			// 
			// allowableExpensesTextBox
			// 
			this.allowableExpensesTextBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
			this.allowableExpensesTextBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.allowableExpensesTextBox.FormatString = "#,##0.00#";
			this.allowableExpensesTextBox.Location = new System.Drawing.Point(58, 119);
			this.allowableExpensesTextBox.Name = "allowableExpensesTextBox";
			this.allowableExpensesTextBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.ZeroValue;
			this.allowableExpensesTextBox.Size = new System.Drawing.Size(81, 21);
			this.allowableExpensesTextBox.TabIndex = 1;
			this.allowableExpensesTextBox.Text = "0.00";
			this.allowableExpensesTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.allowableExpensesTextBox.Value = new decimal(new int[] {
																			0,
																			0,
																			0,
																			131072});
			// 
			// pageTwoAllowableExpensesLabel
			// 
			this.pageTwoAllowableExpensesLabel.AutoSize = true;
			this.pageTwoAllowableExpensesLabel.Location = new System.Drawing.Point(56, 100);
			this.pageTwoAllowableExpensesLabel.Name = "pageTwoAllowableExpensesLabel";
			this.pageTwoAllowableExpensesLabel.Size = new System.Drawing.Size(124, 13);
			this.pageTwoAllowableExpensesLabel.TabIndex = 22;
			this.pageTwoAllowableExpensesLabel.Text = "Allowable expenses:";
			// 
			// pageTwoCalculateHeaderTextLabel
			// 
			this.pageTwoCalculateHeaderTextLabel.Location = new System.Drawing.Point(56, 9);
			this.pageTwoCalculateHeaderTextLabel.Name = "pageTwoCalculateHeaderTextLabel";
			this.pageTwoCalculateHeaderTextLabel.Size = new System.Drawing.Size(345, 44);
			this.pageTwoCalculateHeaderTextLabel.TabIndex = 2;
			this.pageTwoCalculateHeaderTextLabel.Text = "Enter into the fields below the deductions applying to this payment.";
			// 
			// pageTwoCalculatePictureBox
			// 
			this.pageTwoCalculatePictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject("pageTwoCalculatePictureBox.Image")));
			this.pageTwoCalculatePictureBox.Location = new System.Drawing.Point(15, 10);
			this.pageTwoCalculatePictureBox.Name = "pageTwoCalculatePictureBox";
			this.pageTwoCalculatePictureBox.Size = new System.Drawing.Size(24, 24);
			this.pageTwoCalculatePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pageTwoCalculatePictureBox.TabIndex = 0;
			this.pageTwoCalculatePictureBox.TabStop = false;
			// 
			// pageOneErrorPanel
			// 
			this.pageOneErrorPanel.Controls.Add(this.pageOneErrorTextLabel);
			this.pageOneErrorPanel.Controls.Add(this.pageOneErrorHeaderTextLabel);
			this.pageOneErrorPanel.Controls.Add(this.pageOneErrorPictureBox);
			this.pageOneErrorPanel.Location = new System.Drawing.Point(19, 92);
			this.pageOneErrorPanel.Name = "pageOneErrorPanel";
			this.pageOneErrorPanel.Size = new System.Drawing.Size(426, 114);
			this.pageOneErrorPanel.TabIndex = 27;
			this.pageOneErrorPanel.Visible = false;
			// 
			// pageOneErrorTextLabel
			// 
			this.pageOneErrorTextLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pageOneErrorTextLabel.Location = new System.Drawing.Point(55, 53);
			this.pageOneErrorTextLabel.Name = "pageOneErrorTextLabel";
			this.pageOneErrorTextLabel.Size = new System.Drawing.Size(362, 53);
			this.pageOneErrorTextLabel.TabIndex = 2;
			this.pageOneErrorTextLabel.Text = "ERROR TEXT";
			// 
			// pageOneErrorHeaderTextLabel
			// 
			this.pageOneErrorHeaderTextLabel.Location = new System.Drawing.Point(55, 9);
			this.pageOneErrorHeaderTextLabel.Name = "pageOneErrorHeaderTextLabel";
			this.pageOneErrorHeaderTextLabel.Size = new System.Drawing.Size(345, 29);
			this.pageOneErrorHeaderTextLabel.TabIndex = 1;
			this.pageOneErrorHeaderTextLabel.Text = "This Agency invoice cannot be processed into a payment because of the following re" +
				"ason(s):";
			// 
			// pageOneErrorPictureBox
			// 
			this.pageOneErrorPictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject("pageOneErrorPictureBox.Image")));
			this.pageOneErrorPictureBox.Location = new System.Drawing.Point(15, 10);
			this.pageOneErrorPictureBox.Name = "pageOneErrorPictureBox";
			this.pageOneErrorPictureBox.Size = new System.Drawing.Size(24, 24);
			this.pageOneErrorPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pageOneErrorPictureBox.TabIndex = 0;
			this.pageOneErrorPictureBox.TabStop = false;
			// 
			// paymentPeriodEditBox
			// 
			this.paymentPeriodEditBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
			this.paymentPeriodEditBox.DecimalDigits = 0;
			this.paymentPeriodEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Numeric;
			this.paymentPeriodEditBox.FormatString = "0";
			this.paymentPeriodEditBox.Location = new System.Drawing.Point(346, 25);
			this.paymentPeriodEditBox.Name = "paymentPeriodEditBox";
			this.paymentPeriodEditBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.ZeroValue;
			this.paymentPeriodEditBox.Size = new System.Drawing.Size(24, 21);
			this.paymentPeriodEditBox.TabIndex = 0;
			this.paymentPeriodEditBox.Text = "0";
			this.paymentPeriodEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.paymentPeriodEditBox.Value = new decimal(new int[] {
																		0,
																		0,
																		0,
																		0});
			// 
			// periodForPaymentLabel
			// 
			this.periodForPaymentLabel.AutoSize = true;
			this.periodForPaymentLabel.Location = new System.Drawing.Point(16, 28);
			this.periodForPaymentLabel.Name = "periodForPaymentLabel";
			this.periodForPaymentLabel.Size = new System.Drawing.Size(325, 13);
			this.periodForPaymentLabel.TabIndex = 4;
			this.periodForPaymentLabel.Text = "Specify the period this payment should be exported as:";
			// 
			// pageTwoPanel
			// 
			this.pageTwoPanel.Controls.Add(this.pageTwoExportPanel);
			this.pageTwoPanel.Controls.Add(this.pageTwoProgressBar);
			this.pageTwoPanel.Controls.Add(this.pageTwoErrorPanel);
			this.pageTwoPanel.Location = new System.Drawing.Point(485, 62);
			this.pageTwoPanel.Name = "pageTwoPanel";
			this.pageTwoPanel.Size = new System.Drawing.Size(451, 256);
			this.pageTwoPanel.TabIndex = 14;
			this.pageTwoPanel.Visible = false;
			// 
			// pageTwoExportPanel
			// 
			this.pageTwoExportPanel.Controls.Add(this.pageOneExportHeaderText3Label);
			this.pageTwoExportPanel.Controls.Add(this.pageOneExportHeaderText2PictureBox);
			this.pageTwoExportPanel.Controls.Add(this.pageOneExportHeaderText2Label);
			this.pageTwoExportPanel.Controls.Add(this.exportfileLocationLabel);
			this.pageTwoExportPanel.Controls.Add(this.exportPaymentsButton);
			this.pageTwoExportPanel.Controls.Add(this.exportFileTextBox);
			this.pageTwoExportPanel.Controls.Add(this.browseExportFileButton);
			this.pageTwoExportPanel.Controls.Add(this.pageOneExportHeaderTextLabel);
			this.pageTwoExportPanel.Controls.Add(this.pageOneExportPictureBox);
			this.pageTwoExportPanel.Location = new System.Drawing.Point(22, 204);
			this.pageTwoExportPanel.Name = "pageTwoExportPanel";
			this.pageTwoExportPanel.Size = new System.Drawing.Size(430, 220);
			this.pageTwoExportPanel.TabIndex = 28;
			this.pageTwoExportPanel.Visible = false;
			this.pageTwoExportPanel.Click += new System.EventHandler(this.exportPaymentsButton_Click);
			// 
			// pageOneExportHeaderText3Label
			// 
			this.pageOneExportHeaderText3Label.ForeColor = System.Drawing.SystemColors.WindowText;
			this.pageOneExportHeaderText3Label.Location = new System.Drawing.Point(47, 182);
			this.pageOneExportHeaderText3Label.Name = "pageOneExportHeaderText3Label";
			this.pageOneExportHeaderText3Label.Size = new System.Drawing.Size(363, 30);
			this.pageOneExportHeaderText3Label.TabIndex = 26;
			this.pageOneExportHeaderText3Label.Text = "FILE_NAME";
			this.pageOneExportHeaderText3Label.Visible = false;
			// 
			// pageOneExportHeaderText2PictureBox
			// 
			this.pageOneExportHeaderText2PictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject("pageOneExportHeaderText2PictureBox.Image")));
			this.pageOneExportHeaderText2PictureBox.Location = new System.Drawing.Point(15, 153);
			this.pageOneExportHeaderText2PictureBox.Name = "pageOneExportHeaderText2PictureBox";
			this.pageOneExportHeaderText2PictureBox.Size = new System.Drawing.Size(24, 24);
			this.pageOneExportHeaderText2PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pageOneExportHeaderText2PictureBox.TabIndex = 25;
			this.pageOneExportHeaderText2PictureBox.TabStop = false;
			this.pageOneExportHeaderText2PictureBox.Visible = false;
			// 
			// pageOneExportHeaderText2Label
			// 
			this.pageOneExportHeaderText2Label.ForeColor = System.Drawing.SystemColors.WindowText;
			this.pageOneExportHeaderText2Label.Location = new System.Drawing.Point(47, 151);
			this.pageOneExportHeaderText2Label.Name = "pageOneExportHeaderText2Label";
			this.pageOneExportHeaderText2Label.Size = new System.Drawing.Size(372, 29);
			this.pageOneExportHeaderText2Label.TabIndex = 24;
			this.pageOneExportHeaderText2Label.Text = "Import this file into the payroll application, and calculate the pay for this peri" +
				"od. Next, return to this screen to proceed:";
			this.pageOneExportHeaderText2Label.Visible = false;
			// 
			// exportfileLocationLabel
			// 
			this.exportfileLocationLabel.AutoSize = true;
			this.exportfileLocationLabel.Location = new System.Drawing.Point(56, 51);
			this.exportfileLocationLabel.Name = "exportfileLocationLabel";
			this.exportfileLocationLabel.Size = new System.Drawing.Size(135, 13);
			this.exportfileLocationLabel.TabIndex = 22;
			this.exportfileLocationLabel.Text = "Location to create file:";
			// 
			// exportPaymentsButton
			// 
			this.exportPaymentsButton.Location = new System.Drawing.Point(145, 106);
			this.exportPaymentsButton.Name = "exportPaymentsButton";
			this.exportPaymentsButton.Size = new System.Drawing.Size(159, 23);
			this.exportPaymentsButton.TabIndex = 23;
			this.exportPaymentsButton.Text = "Create Payment File";
			this.exportPaymentsButton.UseVisualStyleBackColor = true;
			this.exportPaymentsButton.Click += new System.EventHandler(this.exportPaymentsButton_Click);
			// 
			// exportFileTextBox
			// 
			this.exportFileTextBox.Location = new System.Drawing.Point(58, 70);
			this.exportFileTextBox.Name = "exportFileTextBox";
			this.exportFileTextBox.Size = new System.Drawing.Size(289, 21);
			this.exportFileTextBox.TabIndex = 21;
			// 
			// browseExportFileButton
			// 
			this.browseExportFileButton.Location = new System.Drawing.Point(353, 69);
			this.browseExportFileButton.Name = "browseExportFileButton";
			this.browseExportFileButton.Size = new System.Drawing.Size(28, 23);
			this.browseExportFileButton.TabIndex = 20;
			this.browseExportFileButton.Text = "...";
			this.browseExportFileButton.UseVisualStyleBackColor = true;
			this.browseExportFileButton.Click += new System.EventHandler(this.browseExportFileButton_Click);
			// 
			// pageOneExportHeaderTextLabel
			// 
			this.pageOneExportHeaderTextLabel.Location = new System.Drawing.Point(56, 9);
			this.pageOneExportHeaderTextLabel.Name = "pageOneExportHeaderTextLabel";
			this.pageOneExportHeaderTextLabel.Size = new System.Drawing.Size(345, 44);
			this.pageOneExportHeaderTextLabel.TabIndex = 2;
			this.pageOneExportHeaderTextLabel.Text = "Click the button below to export the pay details for this Crew to file. ";
			// 
			// pageOneExportPictureBox
			// 
			this.pageOneExportPictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject("pageOneExportPictureBox.Image")));
			this.pageOneExportPictureBox.Location = new System.Drawing.Point(15, 10);
			this.pageOneExportPictureBox.Name = "pageOneExportPictureBox";
			this.pageOneExportPictureBox.Size = new System.Drawing.Size(24, 24);
			this.pageOneExportPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pageOneExportPictureBox.TabIndex = 0;
			this.pageOneExportPictureBox.TabStop = false;
			// 
			// pageTwoProgressBar
			// 
			this.pageTwoProgressBar.Location = new System.Drawing.Point(47, 47);
			this.pageTwoProgressBar.Name = "pageTwoProgressBar";
			this.pageTwoProgressBar.Size = new System.Drawing.Size(357, 23);
			this.pageTwoProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.pageTwoProgressBar.TabIndex = 25;
			this.pageTwoProgressBar.Visible = false;
			// 
			// pageTwoErrorPanel
			// 
			this.pageTwoErrorPanel.Controls.Add(this.pageTwoErrorTextLabel);
			this.pageTwoErrorPanel.Controls.Add(this.pageTwoErrorHeaderTextLabel);
			this.pageTwoErrorPanel.Controls.Add(this.pageTwoErrorPictureBox);
			this.pageTwoErrorPanel.Location = new System.Drawing.Point(15, 81);
			this.pageTwoErrorPanel.Name = "pageTwoErrorPanel";
			this.pageTwoErrorPanel.Size = new System.Drawing.Size(426, 114);
			this.pageTwoErrorPanel.TabIndex = 23;
			this.pageTwoErrorPanel.Visible = false;
			// 
			// pageTwoErrorTextLabel
			// 
			this.pageTwoErrorTextLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pageTwoErrorTextLabel.Location = new System.Drawing.Point(55, 53);
			this.pageTwoErrorTextLabel.Name = "pageTwoErrorTextLabel";
			this.pageTwoErrorTextLabel.Size = new System.Drawing.Size(362, 53);
			this.pageTwoErrorTextLabel.TabIndex = 2;
			this.pageTwoErrorTextLabel.Text = "TEXT";
			// 
			// pageTwoErrorHeaderTextLabel
			// 
			this.pageTwoErrorHeaderTextLabel.Location = new System.Drawing.Point(55, 9);
			this.pageTwoErrorHeaderTextLabel.Name = "pageTwoErrorHeaderTextLabel";
			this.pageTwoErrorHeaderTextLabel.Size = new System.Drawing.Size(345, 29);
			this.pageTwoErrorHeaderTextLabel.TabIndex = 1;
			this.pageTwoErrorHeaderTextLabel.Text = "The details for this Agency invoice could not be imported for the following reason" +
				"(s):";
			// 
			// pageTwoErrorPictureBox
			// 
			this.pageTwoErrorPictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject("pageTwoErrorPictureBox.Image")));
			this.pageTwoErrorPictureBox.Location = new System.Drawing.Point(15, 10);
			this.pageTwoErrorPictureBox.Name = "pageTwoErrorPictureBox";
			this.pageTwoErrorPictureBox.Size = new System.Drawing.Size(24, 24);
			this.pageTwoErrorPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pageTwoErrorPictureBox.TabIndex = 0;
			this.pageTwoErrorPictureBox.TabStop = false;
			// 
			// pageThreePanel
			// 
			this.pageThreePanel.Controls.Add(this.pageThreeSuccessPanel);
			this.pageThreePanel.Controls.Add(this.pageThreeErrorPanel);
			this.pageThreePanel.Location = new System.Drawing.Point(491, 402);
			this.pageThreePanel.Name = "pageThreePanel";
			this.pageThreePanel.Size = new System.Drawing.Size(423, 250);
			this.pageThreePanel.TabIndex = 26;
			// 
			// pageThreeSuccessPanel
			// 
			this.pageThreeSuccessPanel.Controls.Add(this.pageThreeSummaryTextLabel);
			this.pageThreeSuccessPanel.Controls.Add(this.pageThreSuccessPictureBox);
			this.pageThreeSuccessPanel.Controls.Add(this.pageThreeSuccessHeaderTextLabel);
			this.pageThreeSuccessPanel.Location = new System.Drawing.Point(21, 131);
			this.pageThreeSuccessPanel.Name = "pageThreeSuccessPanel";
			this.pageThreeSuccessPanel.Size = new System.Drawing.Size(426, 114);
			this.pageThreeSuccessPanel.TabIndex = 25;
			this.pageThreeSuccessPanel.Visible = false;
			// 
			// pageThreeSummaryTextLabel
			// 
			this.pageThreeSummaryTextLabel.Location = new System.Drawing.Point(55, 55);
			this.pageThreeSummaryTextLabel.Name = "pageThreeSummaryTextLabel";
			this.pageThreeSummaryTextLabel.Size = new System.Drawing.Size(345, 29);
			this.pageThreeSummaryTextLabel.TabIndex = 4;
			this.pageThreeSummaryTextLabel.Text = "SUMMARY";
			// 
			// pageThreSuccessPictureBox
			// 
			this.pageThreSuccessPictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject("pageThreSuccessPictureBox.Image")));
			this.pageThreSuccessPictureBox.Location = new System.Drawing.Point(15, 10);
			this.pageThreSuccessPictureBox.Name = "pageThreSuccessPictureBox";
			this.pageThreSuccessPictureBox.Size = new System.Drawing.Size(24, 24);
			this.pageThreSuccessPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pageThreSuccessPictureBox.TabIndex = 3;
			this.pageThreSuccessPictureBox.TabStop = false;
			// 
			// pageThreeSuccessHeaderTextLabel
			// 
			this.pageThreeSuccessHeaderTextLabel.Location = new System.Drawing.Point(55, 9);
			this.pageThreeSuccessHeaderTextLabel.Name = "pageThreeSuccessHeaderTextLabel";
			this.pageThreeSuccessHeaderTextLabel.Size = new System.Drawing.Size(345, 29);
			this.pageThreeSuccessHeaderTextLabel.TabIndex = 1;
			this.pageThreeSuccessHeaderTextLabel.Text = "The calculation for this payment has been succesfully completed.";
			// 
			// pageThreeErrorPanel
			// 
			this.pageThreeErrorPanel.Controls.Add(this.pageThreeErrorTextLabel);
			this.pageThreeErrorPanel.Controls.Add(this.pageThreeErrorHeaderTextLabel);
			this.pageThreeErrorPanel.Controls.Add(this.pageThreeErrorPictureBox);
			this.pageThreeErrorPanel.Location = new System.Drawing.Point(13, 11);
			this.pageThreeErrorPanel.Name = "pageThreeErrorPanel";
			this.pageThreeErrorPanel.Size = new System.Drawing.Size(426, 114);
			this.pageThreeErrorPanel.TabIndex = 24;
			this.pageThreeErrorPanel.Visible = false;
			// 
			// pageThreeErrorTextLabel
			// 
			this.pageThreeErrorTextLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pageThreeErrorTextLabel.Location = new System.Drawing.Point(55, 53);
			this.pageThreeErrorTextLabel.Name = "pageThreeErrorTextLabel";
			this.pageThreeErrorTextLabel.Size = new System.Drawing.Size(362, 53);
			this.pageThreeErrorTextLabel.TabIndex = 2;
			this.pageThreeErrorTextLabel.Text = "ERROR TEXT";
			// 
			// pageThreeErrorHeaderTextLabel
			// 
			this.pageThreeErrorHeaderTextLabel.Location = new System.Drawing.Point(55, 9);
			this.pageThreeErrorHeaderTextLabel.Name = "pageThreeErrorHeaderTextLabel";
			this.pageThreeErrorHeaderTextLabel.Size = new System.Drawing.Size(345, 29);
			this.pageThreeErrorHeaderTextLabel.TabIndex = 1;
			this.pageThreeErrorHeaderTextLabel.Text = "The calculation for this payment could not be completed for the following reason(" +
				"s):";
			// 
			// pageThreeErrorPictureBox
			// 
			this.pageThreeErrorPictureBox.Image = ((System.Drawing.Bitmap)(resources.GetObject("pageThreeErrorPictureBox.Image")));
			this.pageThreeErrorPictureBox.Location = new System.Drawing.Point(15, 10);
			this.pageThreeErrorPictureBox.Name = "pageThreeErrorPictureBox";
			this.pageThreeErrorPictureBox.Size = new System.Drawing.Size(24, 24);
			this.pageThreeErrorPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pageThreeErrorPictureBox.TabIndex = 0;
			this.pageThreeErrorPictureBox.TabStop = false;
			// 
			// ContractorPaymentForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(936, 444);
			this.ControlBox = false;
			this.Controls.Add(this.pageThreePanel);
			this.Controls.Add(this.pageTwoPanel);
			this.Controls.Add(this.pageOnePanel);
			this.Controls.Add(this.backButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.divBox);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContractorPaymentForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ContractorPaymentForm";
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.pageOnePanel.ResumeLayout(false);
			this.pageOnePanel.PerformLayout();
			this.pageOneCalculatetPanel.ResumeLayout(false);
			this.pageOneCalculatetPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sharePurchasePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pageTwoCalculatePictureBox)).EndInit();
			this.pageOneErrorPanel.ResumeLayout(false);
			this.pageOneErrorPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageOneErrorPictureBox)).EndInit();
			this.pageTwoPanel.ResumeLayout(false);
			this.pageTwoExportPanel.ResumeLayout(false);
			this.pageTwoExportPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageOneExportHeaderText2PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pageOneExportPictureBox)).EndInit();
			this.pageTwoErrorPanel.ResumeLayout(false);
			this.pageTwoErrorPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageTwoErrorPictureBox)).EndInit();
			this.pageThreePanel.ResumeLayout(false);
			this.pageThreeSuccessPanel.ResumeLayout(false);
			this.pageThreeSuccessPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageThreSuccessPictureBox)).EndInit();
			this.pageThreeErrorPanel.ResumeLayout(false);
			this.pageThreeErrorPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageThreeErrorPictureBox)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
