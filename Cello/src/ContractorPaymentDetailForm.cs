/*
 * Shows one contractor payment as a read-only summary and lets the user run the payment's
 * follow-up tasks: print or view the payslip, send an SMS, send an email, and mark the payment as
 * processed. The ID constructor loads a ContractorPayment first, then builds the controls, then
 * calls Initialize, which binds the date and value, fills the Breakdown tab through
 * RefreshBreakdown, and turns task buttons on or off by processed state and permissions. Every
 * task handler works on the same shared contractorPayment instance. Dispose clears the data
 * bindings before it disposes that instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
	/// <summary>
	/// Dialog form built on FormControl; the Details tab holds the task buttons and the Breakdown
	/// tab holds the label pairs filled from the payment record and its payment lines.
	/// </summary>
	public class ContractorPaymentDetailForm : FormControl
	{
		/// <summary>
		/// Each task asks a confirmation question first; QUERY_TASKCOMPLETED replaces the normal
		/// question when the payment already records that task as done.
		/// </summary>
		private const string QUERY_PRINTPAYSLIP = "Are you sure you want to print the payslip for this payment?";
		private const string QUERY_SENDSMS = "Are you sure you want to send an SMS message for this payment?";
		private const string QUERY_SENDEMAIL = "Are you sure you want to send an Email message for this payment?";
		private const string QUERY_PROCESSPAYMENT = "Are you sure you want to mark this payment as processed?";
		private const string QUERY_TASKCOMPLETED = "This task has already been marked as completed, continue anyway?";
		/// <summary>
		/// Yes/No texts that RefreshBreakdown writes for the printed, exported and SMS-sent flags.
		/// </summary>
		private const string TEXT_YES = "Yes";
		private const string TEXT_NO = "No";
		private const string TEXT_NA = "n/a";

		/// <summary>
		/// Shared by all task handlers and RefreshBreakdown; only the ID constructor assigns it,
		/// and Dispose disposes it.
		/// </summary>
		ContractorPayment contractorPayment = null;
		/// <summary>
		/// RefreshBreakdown uses this ID, not contractorPayment.ID, to query the payment lines.
		/// </summary>
		private int IDOfContractorPayment;
		private System.ComponentModel.IContainer components;
		private ButtonControl OKButton;
		private ButtonControl doneButton;
		private TabControl contractorPaymentTabControl;
		private TabPage tabPage1;
		private DateControl PaymentDateControl;
		private NumberControl PaymentValueNumberControl;
		private Label label1;
		private PictureBox headerPictureBox;
		private TabPage tabPage2;
		private Label processLabel;
		private ButtonControl markAsProcessedButton;
		private Label divLabel;
		private Label sendSMSLabel;
		private Label printPayslipLabel;
		private Label tasksHeader3Label;
		private ButtonControl smsButton;
		private ButtonControl payslipButton;
		private Label tasksHeader2Label;
		private Label tasksHeaderLabel;
		private Panel breakdownPanel;
		private Panel panel1;
		private Label startTaskLabel;
		private System.Windows.Forms.Label taxYear1Label;
		private System.Windows.Forms.Label period1Label;
		private System.Windows.Forms.Label created1Label;
		private System.Windows.Forms.Label SMSSent1Label;
		private System.Windows.Forms.Label paymentExported1Label;
		private System.Windows.Forms.Label payslipPrinted1Label;
		private System.Windows.Forms.Label status1Label;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label employerNI1Label;
		private System.Windows.Forms.Label employeeNI1Label;
		private System.Windows.Forms.Label gross1Label;
		private System.Windows.Forms.Label invoice1Label;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label tax1Label;
		private System.Windows.Forms.Label adminFeePercent1Label;
		private System.Windows.Forms.Label adminFee1Label;
		private System.Windows.Forms.Label bankCharge1Label;
		private System.Windows.Forms.Label allowableExpenses1Label;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label totalDeduction1Label;
		private System.Windows.Forms.Label amount1Label;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label createByUser1Label;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label period2Label;
		private System.Windows.Forms.Label created2Label;
		private System.Windows.Forms.Label tax2Label;
		private System.Windows.Forms.Label employerNI12abel;
		private System.Windows.Forms.Label employeeNI2Label;
		private System.Windows.Forms.Label gross2Label;
		private System.Windows.Forms.Label invoice2Label;
		private System.Windows.Forms.Label SMSSent2Label;
		private System.Windows.Forms.Label paymentExported2Label;
		private System.Windows.Forms.Label payslipPrinted2Label;
		private System.Windows.Forms.Label status2Label;
		private System.Windows.Forms.Label bankCharge2Label;
		private System.Windows.Forms.Label allowableExpenses2Label;
		private System.Windows.Forms.Label createByUser2Label;
		private System.Windows.Forms.Label amount2Label;
		private System.Windows.Forms.Label totalDeduction2Label;
		private System.Windows.Forms.Label adminFeePercent2Label;
		private System.Windows.Forms.Label adminFee2Label;
		private System.Windows.Forms.Label taxYear2Label;
		private System.Windows.Forms.Label VAT1Label;
		private System.Windows.Forms.Label VAT2Label;
		private System.Windows.Forms.Label currencyLabel;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label amountPayedLabel;
		private System.Windows.Forms.Label BankAccCat5Label;
		private System.Windows.Forms.Label BankAccCat4Label;
		private System.Windows.Forms.Label BankAccCat3Label;
		private System.Windows.Forms.Label BankAccCat2Label;
		private System.Windows.Forms.Label BankAccCat1Label;
		private System.Windows.Forms.Label amountPaid5Label;
		private System.Windows.Forms.Label amountPaid4Label;
		private System.Windows.Forms.Label amountPaid3Label;
		private System.Windows.Forms.Label amountPaid2Label;
		private System.Windows.Forms.Label amountPaid1Label;
		private System.Windows.Forms.Label bankAccCatLabel;
		private System.Windows.Forms.Label rate5Label;
		private System.Windows.Forms.Label rate4Label;
		private System.Windows.Forms.Label rate3Label;
		private System.Windows.Forms.Label rate2Label;
		private System.Windows.Forms.Label rate1Label;
		private System.Windows.Forms.Label rateLabel;
		private System.Windows.Forms.Label sendEmailLabel;
		private ButtonControl emailButton;

		/// <summary>
		/// Builds the controls only: no payment is loaded and Initialize is not called, so
		/// contractorPayment stays null.
		/// </summary>
		public ContractorPaymentDetailForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Only stores the number; setting it does not load or refresh the payment shown.
		/// </summary>
		public int ID
		{
			set
			{
				this.IDOfContractorPayment = value;
			}
			get
			{
				return this.IDOfContractorPayment;
			}
		}


		/// <summary>
		/// The payment must exist before Initialize runs, and Initialize needs the controls from
		/// InitializeComponent, so these three steps must stay in this order.
		/// </summary>
		public ContractorPaymentDetailForm(int ID)
		{
			this.IDOfContractorPayment = ID;
			contractorPayment = new ContractorPayment(ID);

			this.InitializeComponent();
			this.Initialize();
		}

		/// <summary>
		/// When the payment already links to a stored document (DocumentID &gt; 0), that document
		/// opens directly, with no confirmation prompt and no report generated.
		/// </summary>
		private void payslipButton_Click(object sender, System.EventArgs e)
		{
			if (contractorPayment.GetFieldAsInt("DocumentID") > 0)
			{
				this.ViewCachedPayslip();
				return;
			}
			this.PrintPayslip();
		}

		private void smsButton_Click(object sender, System.EventArgs e)
		{
			this.SendSMS();
		}

		private void markAsProcessedButton_Click(object sender, System.EventArgs e)
		{
			this.Process();
		}

		private void doneButton_Click(object sender, System.EventArgs e)
		{
			this.Save();
		}

		/// <summary>
		/// Sets up the form from the loaded payment; a button switched off by a later step stays
		/// off, because no later step switches any button back on.
		/// </summary>
		private void Initialize()
		{
			this.Text = Setting.Global.ContractorNameSingular + " Payment.";

			try
			{
				// The date and value are bound for display and then disabled, so the user cannot
				// edit them.
				UI.BindObjectToControl(contractorPayment, "DateOfPayment", this.PaymentDateControl);
				PaymentDateControl.Enabled = false;

				UI.BindObjectToControl(contractorPayment, "Net", this.PaymentValueNumberControl);
				PaymentValueNumberControl.Enabled = false;

				RefreshBreakdown();

				// Processed state only governs the SMS and Processed buttons; Print and Email are
				// not touched here.
				if (contractorPayment.IsProcessed)
				{
					this.tasksHeader3Label.Text = "This payment has been processed.";
					this.smsButton.Enabled = false;
					this.markAsProcessedButton.Enabled = false;
				}
				else
				{
					this.tasksHeader3Label.Text = "This payment has not been processed.";
					this.smsButton.Enabled = true;
					this.markAsProcessedButton.Enabled = true;
				}

				// Permission checks come after the processed check so they can only disable
				// buttons; e.g. an unprocessed payment first enables SMS, then a user without edit
				// rights has it disabled again.
				if (!Security.CanEditContractorPayments)
				{
					this.OKButton.Enabled = false;
					this.smsButton.Enabled = false;
					this.markAsProcessedButton.Enabled = false;
					this.emailButton.Enabled = false;
				}

				if (!Security.CanViewContractorPayments)
				{
					this.payslipButton.Enabled = false;
				}

				//Currency
				int currencyID = contractorPayment.GetFieldAsInt("CurrencyID");
				// The symbol is appended to the designer text "Currency: ", so each call to
				// Initialize adds one more symbol.
				string currencyLabelString = "";

				using (DataObject currency = new DataObject())
				{
					currency.AddParameter("@currencyID", currencyID);
					currency.Open("Currency_GetSymbolByID");
					currencyLabelString = currency.GetFieldAsString("CurrencySymbol");
				}
				currencyLabel.Text += currencyLabelString;
			}
			finally
			{
				// Runs even if binding or the currency lookup throws, so the edit-contractors
				// restriction still applies in that case.
				if (!Security.CanEditContractors)
				{
					this.smsButton.Enabled = false;
					this.emailButton.Enabled = false;
					this.markAsProcessedButton.Enabled = false;
					this.OKButton.Enabled = false;
				}
				UI.ShowBusy(false);
			}
		}

		private void PrintPayslip()
		{
			string query = string.Empty;
			// Shows the "already completed" question when the payslip is recorded as printed; the
			// user may still print again.
			if (contractorPayment.HasPrintedPayslip)
				query = ContractorPaymentDetailForm.QUERY_TASKCOMPLETED;
			else
				query = ContractorPaymentDetailForm.QUERY_PRINTPAYSLIP;
			// Only an explicit No cancels; any other dialog result goes on to print.
			if (UI.ShowQueryDialog(query) == DialogResult.No)
				return;

			UI.ShowBusy(true);

			try
			{
				// The report file comes from the payment's scheme, so each scheme can have its own
				// payslip layout.
				string reportFileName = contractorPayment.GetPaymentSchemeForPayment().GetReportName();

				using (ReportPreviewForm reportPreviewForm = new ReportPreviewForm())
				{
					// An agency payslip folder, when it is not blank, takes priority over the
					// general reports folder; the file name is joined to it with a backslash.
					if (!string.IsNullOrWhiteSpace(contractorPayment.GetAgency().GetFieldAsString("AgencyPayslipFolder")))
						reportPreviewForm.FileName = contractorPayment.GetAgency().GetFieldAsString("AgencyPayslipFolder") + @"\" + reportFileName;
					else
						reportPreviewForm.FileName = Helper.GetReportsFolder() + @"\" + reportFileName;
					// The preview receives the payment ID, and ShowDialog blocks until the preview
					// closes; the using block then disposes it.
					reportPreviewForm.ID = contractorPayment.ID;

					reportPreviewForm.ShowDialog();
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void ViewCachedPayslip()
		{
			// Opens the document already stored against this payment instead of generating the
			// report again.
			QualificationDocument document = new QualificationDocument(contractorPayment.GetFieldAsInt("DocumentID"));
			document.ViewDocument();
		}

		private void SendSMS()
		{
			string query = string.Empty;

			if (contractorPayment.HasSentSMS)
				query = ContractorPaymentDetailForm.QUERY_TASKCOMPLETED;
			else
				query = ContractorPaymentDetailForm.QUERY_SENDSMS;

			if (UI.ShowQueryDialog(query) == DialogResult.No)
				return;

			try
			{
				// DoEvents lets the closed question dialog repaint away before the busy indicator
				// appears.
				System.Windows.Forms.Application.DoEvents();
				UI.ShowBusy(true);

				StringList syncResult = new StringList();

				// SendSMS reports failure reasons through syncResult; the busy indicator is
				// cleared before either message dialog so it does not show behind it.
				bool smsSynced = contractorPayment.SendSMS(ref syncResult);
				UI.ShowBusy(false);
				if (smsSynced)
				{
					// The SMS is recorded as sent only on success; the Breakdown labels are not
					// refreshed afterwards.
					contractorPayment.MarkSMSSent();
					UI.ShowMessageDialog("The task has completed.");
				}
				else
					UI.ShowMessageDialog("The task failed because of the following reason:" + "\r\n" + syncResult.Text);

				return;
			}
			catch (Exception exc)
			{
				// Exceptions are logged, and the user sees no message for them.
				Log.AddException(exc);
				return;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		/// <summary>
		/// Asks for confirmation and emails the payslip; no success or failure message follows.
		/// </summary>
		private void SendEmail()
		{
			string query = string.Empty;

			if (contractorPayment.HasSentEmail)
				query = ContractorPaymentDetailForm.QUERY_TASKCOMPLETED;
			else
				query = ContractorPaymentDetailForm.QUERY_SENDEMAIL;

			if (UI.ShowQueryDialog(query) == DialogResult.No)
				return;

			try
			{
				UI.ShowBusy(true);

				StringList syncResult = new StringList();

				// The payslip folder comes from the payment's own PayslipFolder field, and
				// whatever syncResult collects is not shown.
				contractorPayment.EmailPayslip(contractorPayment.GetFieldAsString("PayslipFolder"), ref syncResult);

				return;
			}
			catch (Exception exc)
			{
				Log.AddException(exc);
				return;
			}
			finally
			{
				UI.ShowBusy(false);
			}

		}
		/// <summary>
		/// Marks the payment as processed after confirmation; unlike SendSMS, this method has no
		/// catch, so an exception passes to the caller after the finally block clears the busy
		/// indicator.
		/// </summary>
		private void Process()
		{
			if (UI.ShowQueryDialog(ContractorPaymentDetailForm.QUERY_PROCESSPAYMENT) == DialogResult.No)
				return;

			try
			{
				System.Windows.Forms.Application.DoEvents();
				UI.ShowBusy(true);

				StringList syncResult = new StringList();
				bool processed = false;

				// OffShore, OffshoreNI and SSScheme payments go through MarkOffshoreAsProcessed;
				// every other scheme type uses MarkAsProcessed.
				if (contractorPayment.GetPaymentSchemeTypeForPayment() == ContractorPaymentScheme.SchemeTypes.OffShore || contractorPayment.GetPaymentSchemeTypeForPayment() == ContractorPaymentScheme.SchemeTypes.OffshoreNI || contractorPayment.GetPaymentSchemeTypeForPayment() == ContractorPaymentScheme.SchemeTypes.SSScheme)
					processed = contractorPayment.MarkOffshoreAsProcessed(ref syncResult, true);
				else
					processed = contractorPayment.MarkAsProcessed(ref syncResult, true);

				if (processed)
				{
					UI.ShowMessageDialog("The task has completed.");
					// Only the Processed button is disabled on success; the status text and the
					// SMS button keep their state until the form is opened again.
					this.markAsProcessedButton.Enabled = false;
				}
				else
					UI.ShowMessageDialog("The task failed because of the following reason:" + "\r\n" + syncResult.Text);
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Both the hidden OK button and the Done button call this; both have DialogResult OK, so
		/// the form closes after the click and the sync result is not shown.
		/// </summary>
		private void Save()
		{
			StringList syncResult = new StringList();

			contractorPayment.UpdateTasksStatus(ref syncResult);
		}


		private void RefreshBreakdown()
		{
			// DateOfPayment must have a value, because .Value is read without a check.
			created2Label.Text = contractorPayment.GetFieldAsDateTime("DateOfPayment").Value.ToShortDateString();
			period2Label.Text = contractorPayment.GetFieldAsInt("Period").ToString();
			taxYear2Label.Text = Helper.GetFullTaxYear(contractorPayment.GetFieldAsInt("TaxYear"));
			string status = ContractorPayment.GetStatusTypeStringFromOrdinal(contractorPayment.GetFieldAsInt("Status"));
			status2Label.Text = status;
			// Status -1 colours the breakdown Moccasin; every other status value gives PaleGreen.
			if (contractorPayment.GetFieldAsInt("Status") == -1)
				breakdownPanel.BackColor = Color.Moccasin;
			else
				breakdownPanel.BackColor = Color.PaleGreen;



			// One variable is reused in turn for the three Yes/No flags.
			string retValue;
			if (contractorPayment.GetFieldAsBool("HasPrintedPayslip"))
				retValue = ContractorPaymentDetailForm.TEXT_YES;
			else
				retValue = ContractorPaymentDetailForm.TEXT_NO;
			this.payslipPrinted2Label.Text = retValue;

			if (contractorPayment.GetFieldAsBool("HasExportedBankPayment"))
				retValue = ContractorPaymentDetailForm.TEXT_YES;
			else
				retValue = ContractorPaymentDetailForm.TEXT_NO;
			this.paymentExported2Label.Text = retValue;

			if (contractorPayment.GetFieldAsBool("HasSentSMS"))
				retValue = ContractorPaymentDetailForm.TEXT_YES;
			else
				retValue = ContractorPaymentDetailForm.TEXT_NO;
			this.SMSSent2Label.Text = retValue;

			// Net fills both the Nett and the Amount labels, and InvoiceCost fills the Gross
			// label.
			invoice2Label.Text = contractorPayment.GetFieldAsDecimal("Net").ToFormatString();
			VAT2Label.Text = contractorPayment.GetFieldAsDecimal("VAT").ToFormatString();
			gross2Label.Text = contractorPayment.GetFieldAsDecimal("InvoiceCost").ToFormatString();
			employeeNI2Label.Text = contractorPayment.GetFieldAsDecimal("EmployeeNI").ToFormatString();
			employerNI12abel.Text = contractorPayment.GetFieldAsDecimal("EmployerNI").ToFormatString();
			tax2Label.Text = contractorPayment.GetFieldAsDecimal("Tax").ToFormatString();
			allowableExpenses2Label.Text = contractorPayment.GetFieldAsDecimal("Expenses").ToFormatString();
			bankCharge2Label.Text = contractorPayment.GetFieldAsDecimal("BankCharge").ToFormatString();
			adminFee2Label.Text = contractorPayment.GetFieldAsDecimal("AdminFee").ToFormatString();
			// Percentages get a "%" suffix after formatting, e.g. 12.5 shows as its formatted text
			// followed by "%".
			adminFeePercent2Label.Text = contractorPayment.GetFieldAsDecimal("AdminFeePercent").ToFormatString() + "%";
			totalDeduction2Label.Text = contractorPayment.GetFieldAsDecimal("TotalDeductionPercent").ToFormatString() + "%";
			amount2Label.Text = contractorPayment.GetFieldAsDecimal("Net").ToFormatString();
			// Defaults for the five payment-line rows: the first row shows "0.00" and "N/A", the
			// rest stay blank, and any row not filled by the loop keeps these values.
			amountPaid1Label.Text = "0.00";
			amountPaid2Label.Text = "";
			amountPaid3Label.Text = "";
			amountPaid4Label.Text = "";
			amountPaid5Label.Text = "";

			BankAccCat1Label.Text = "N/A";
			BankAccCat2Label.Text = "";
			BankAccCat3Label.Text = "";
			BankAccCat4Label.Text = "";
			BankAccCat5Label.Text = "";

			rate1Label.Text = "";
			rate2Label.Text = "";
			rate3Label.Text = "";
			rate4Label.Text = "";
			rate5Label.Text = "";



			using (DataObject ent = new DataObject())
			{
				// Fetches this payment's lines, passing -1 as @Line.
				ent.AddParameter("@ContractorPaymentID", this.IDOfContractorPayment);
				ent.AddParameter("@Line", -1);
				ent.Open("ContractorPaymentLine_Get");

				DataRow dataRow = null;
				// Rows are read in order until one has no bank account; e.g. accounts 12, 0, 15
				// fill only row one, because the loop stops at the second line. Only indices 0 to
				// 4 have labels, so later lines change nothing.
				for (int i = 0; i < ent.Count; i++)
				{
					dataRow = ent.GetRow(i);

					int bankAccID = ent.GetFieldAsInt(i, "BankAccountID");
					if (bankAccID > 0)
					{
						BankAccount bankAcc = new BankAccount(bankAccID);
						// The amount is the account currency's ISO code followed directly by the
						// raw Value text, with no separator and no number formatting.
						string amountPaid = Helper.GetCurrencyISO(bankAcc.GetFieldAsInt("CurrencyID")) + dataRow["Value"].ToString();
						string bankAccCat = Code.GetDescription(bankAcc.GetFieldAsInt("CategoryID"));
						// The rate is the raw APIRate column text.
						string rate = dataRow["APIRate"].ToString();

						if (i == 0)
						{
							this.amountPaid1Label.Text = amountPaid;
							this.BankAccCat1Label.Text = bankAccCat;
							this.rate1Label.Text = rate;
						}
						if (i == 1)
						{
							this.amountPaid2Label.Text = amountPaid;
							this.BankAccCat2Label.Text = bankAccCat;
							this.rate2Label.Text = rate;
						}
						if (i == 2)
						{
							this.amountPaid3Label.Text = amountPaid;
							this.BankAccCat3Label.Text = bankAccCat;
							rate3Label.Text = rate;
						}
						if (i == 3)
						{
							this.amountPaid4Label.Text = amountPaid;
							this.BankAccCat4Label.Text = bankAccCat;
							rate4Label.Text = rate;
						}
						if (i == 4)
						{
							this.amountPaid5Label.Text = amountPaid;
							this.BankAccCat5Label.Text = bankAccCat;
							rate5Label.Text = rate;
						}
					}
					else
						break;

				}

			}

			// Looks up the creating user's name from the payment's CreatedByUserID; the using
			// block disposes the user object.
			using (User user = new User(contractorPayment.GetFieldAsInt("CreatedByUserID")))
			{
				createByUser2Label.Text = user.GetFieldAsString("Name");
			}
		}

		/// <summary>
		/// Wired to currencyLabel's Click event by the designer; it does nothing.
		/// </summary>
		private void currencyLabel_Click(object sender, EventArgs e)
		{ }
		/// <summary>
		/// Runs SendEmail.
		/// </summary>
		private void emailButton_Click(object sender, EventArgs e)
		{
			this.SendEmail();
		}

		#region Component Designer generated code
		/// <summary>
		/// Releases the designer components, then the bindings, then the payment, then the base
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing & components != null)
				components.Dispose();

			// Bindings are removed before the bound payment is disposed, so no control is still
			// bound to a disposed object.
			UI.ClearDataBindings(this);

			if (contractorPayment != null)
				contractorPayment.Dispose();

			base.Dispose(disposing);
		}

		//NOTE: The following procedure is required by the Component Designer
		//It can be modified using the Component Designer
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorPaymentDetailForm));
			this.OKButton = new Cello.StandardControls.ButtonControl();
			this.doneButton = new Cello.StandardControls.ButtonControl();
			this.contractorPaymentTabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.PaymentValueNumberControl = new Cello.StandardControls.NumberControl();
			this.PaymentDateControl = new Cello.StandardControls.DateControl();
			this.sendEmailLabel = new System.Windows.Forms.Label();
			this.emailButton = new Cello.StandardControls.ButtonControl();
			this.currencyLabel = new System.Windows.Forms.Label();
			this.processLabel = new System.Windows.Forms.Label();
			this.markAsProcessedButton = new Cello.StandardControls.ButtonControl();
			this.divLabel = new System.Windows.Forms.Label();
			this.sendSMSLabel = new System.Windows.Forms.Label();
			this.printPayslipLabel = new System.Windows.Forms.Label();
			this.tasksHeader3Label = new System.Windows.Forms.Label();
			this.smsButton = new Cello.StandardControls.ButtonControl();
			this.payslipButton = new Cello.StandardControls.ButtonControl();
			this.tasksHeader2Label = new System.Windows.Forms.Label();
			this.tasksHeaderLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.breakdownPanel = new System.Windows.Forms.Panel();
			this.rate5Label = new System.Windows.Forms.Label();
			this.rate4Label = new System.Windows.Forms.Label();
			this.rate3Label = new System.Windows.Forms.Label();
			this.rate2Label = new System.Windows.Forms.Label();
			this.rate1Label = new System.Windows.Forms.Label();
			this.rateLabel = new System.Windows.Forms.Label();
			this.BankAccCat5Label = new System.Windows.Forms.Label();
			this.BankAccCat4Label = new System.Windows.Forms.Label();
			this.BankAccCat3Label = new System.Windows.Forms.Label();
			this.BankAccCat2Label = new System.Windows.Forms.Label();
			this.BankAccCat1Label = new System.Windows.Forms.Label();
			this.amountPaid5Label = new System.Windows.Forms.Label();
			this.amountPaid4Label = new System.Windows.Forms.Label();
			this.amountPaid3Label = new System.Windows.Forms.Label();
			this.amountPaid2Label = new System.Windows.Forms.Label();
			this.amountPaid1Label = new System.Windows.Forms.Label();
			this.bankAccCatLabel = new System.Windows.Forms.Label();
			this.amountPayedLabel = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.VAT2Label = new System.Windows.Forms.Label();
			this.VAT1Label = new System.Windows.Forms.Label();
			this.createByUser2Label = new System.Windows.Forms.Label();
			this.amount2Label = new System.Windows.Forms.Label();
			this.totalDeduction2Label = new System.Windows.Forms.Label();
			this.adminFeePercent2Label = new System.Windows.Forms.Label();
			this.adminFee2Label = new System.Windows.Forms.Label();
			this.bankCharge2Label = new System.Windows.Forms.Label();
			this.allowableExpenses2Label = new System.Windows.Forms.Label();
			this.tax2Label = new System.Windows.Forms.Label();
			this.employerNI12abel = new System.Windows.Forms.Label();
			this.employeeNI2Label = new System.Windows.Forms.Label();
			this.gross2Label = new System.Windows.Forms.Label();
			this.invoice2Label = new System.Windows.Forms.Label();
			this.SMSSent2Label = new System.Windows.Forms.Label();
			this.paymentExported2Label = new System.Windows.Forms.Label();
			this.payslipPrinted2Label = new System.Windows.Forms.Label();
			this.status2Label = new System.Windows.Forms.Label();
			this.taxYear2Label = new System.Windows.Forms.Label();
			this.period2Label = new System.Windows.Forms.Label();
			this.created2Label = new System.Windows.Forms.Label();
			this.createByUser1Label = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.label30 = new System.Windows.Forms.Label();
			this.amount1Label = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.label27 = new System.Windows.Forms.Label();
			this.totalDeduction1Label = new System.Windows.Forms.Label();
			this.adminFeePercent1Label = new System.Windows.Forms.Label();
			this.adminFee1Label = new System.Windows.Forms.Label();
			this.bankCharge1Label = new System.Windows.Forms.Label();
			this.allowableExpenses1Label = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label21 = new System.Windows.Forms.Label();
			this.tax1Label = new System.Windows.Forms.Label();
			this.employerNI1Label = new System.Windows.Forms.Label();
			this.employeeNI1Label = new System.Windows.Forms.Label();
			this.gross1Label = new System.Windows.Forms.Label();
			this.invoice1Label = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label14 = new System.Windows.Forms.Label();
			this.SMSSent1Label = new System.Windows.Forms.Label();
			this.paymentExported1Label = new System.Windows.Forms.Label();
			this.payslipPrinted1Label = new System.Windows.Forms.Label();
			this.status1Label = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.taxYear1Label = new System.Windows.Forms.Label();
			this.period1Label = new System.Windows.Forms.Label();
			this.created1Label = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.startTaskLabel = new System.Windows.Forms.Label();
			this.contractorPaymentTabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.breakdownPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(515, 700);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 6;
			this.OKButton.Text = "OK";
			this.OKButton.Visible = false;
			this.OKButton.Click += new System.EventHandler(this.doneButton_Click);
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(596, 700);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 7;
			this.doneButton.Text = "Done";
			// 
			// contractorPaymentTabControl
			// 
			this.contractorPaymentTabControl.Controls.Add(this.tabPage1);
			this.contractorPaymentTabControl.Controls.Add(this.tabPage2);
			this.contractorPaymentTabControl.Location = new System.Drawing.Point(16, 16);
			this.contractorPaymentTabControl.Name = "contractorPaymentTabControl";
			this.contractorPaymentTabControl.SelectedIndex = 0;
			this.contractorPaymentTabControl.Size = new System.Drawing.Size(655, 678);
			this.contractorPaymentTabControl.TabIndex = 233;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.PaymentValueNumberControl);
			this.tabPage1.Controls.Add(this.PaymentDateControl);
			this.tabPage1.Controls.Add(this.sendEmailLabel);
			this.tabPage1.Controls.Add(this.emailButton);
			this.tabPage1.Controls.Add(this.currencyLabel);
			this.tabPage1.Controls.Add(this.processLabel);
			this.tabPage1.Controls.Add(this.markAsProcessedButton);
			this.tabPage1.Controls.Add(this.divLabel);
			this.tabPage1.Controls.Add(this.sendSMSLabel);
			this.tabPage1.Controls.Add(this.printPayslipLabel);
			this.tabPage1.Controls.Add(this.tasksHeader3Label);
			this.tabPage1.Controls.Add(this.smsButton);
			this.tabPage1.Controls.Add(this.payslipButton);
			this.tabPage1.Controls.Add(this.tasksHeader2Label);
			this.tabPage1.Controls.Add(this.tasksHeaderLabel);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.headerPictureBox);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(647, 652);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Details";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// PaymentValueNumberControl
			// 
			this.PaymentValueNumberControl.BackColor = System.Drawing.Color.Transparent;
			this.PaymentValueNumberControl.Binding = "0.00";
			this.PaymentValueNumberControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.PaymentValueNumberControl.Inline = true;
			this.PaymentValueNumberControl.Label = "Value of Payment:";
			this.PaymentValueNumberControl.LabelWidth = 130;
			this.PaymentValueNumberControl.Location = new System.Drawing.Point(42, 107);
			this.PaymentValueNumberControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.PaymentValueNumberControl.Name = "PaymentValueNumberControl";
			this.PaymentValueNumberControl.Size = new System.Drawing.Size(260, 31);
			this.PaymentValueNumberControl.TabIndex = 227;
			// 
			// PaymentDateControl
			// 
			this.PaymentDateControl.BackColor = System.Drawing.Color.Transparent;
			this.PaymentDateControl.Binding = ((object)(resources.GetObject("PaymentDateControl.Binding")));
			this.PaymentDateControl.DateFormat = "dd MMMM yyyy";
			this.PaymentDateControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.PaymentDateControl.HasTime = false;
			this.PaymentDateControl.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.PaymentDateControl.Inline = true;
			this.PaymentDateControl.IsNullDate = true;
			this.PaymentDateControl.Label = "Date of Payment:";
			this.PaymentDateControl.LabelWidth = 130;
			this.PaymentDateControl.Location = new System.Drawing.Point(42, 70);
			this.PaymentDateControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.PaymentDateControl.Name = "PaymentDateControl";
			this.PaymentDateControl.Size = new System.Drawing.Size(260, 31);
			this.PaymentDateControl.TabIndex = 226;
			this.PaymentDateControl.TimeFormat = "dd MMMM yyyy HH:mm";
			this.PaymentDateControl.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// sendEmailLabel
			// 
			this.sendEmailLabel.AutoSize = true;
			this.sendEmailLabel.Location = new System.Drawing.Point(173, 295);
			this.sendEmailLabel.Name = "sendEmailLabel";
			this.sendEmailLabel.Size = new System.Drawing.Size(130, 13);
			this.sendEmailLabel.TabIndex = 221;
			this.sendEmailLabel.Text = "Send Email message.";
			// 
			// emailButton
			// 
			this.emailButton.Location = new System.Drawing.Point(69, 293);
			this.emailButton.Name = "emailButton";
			this.emailButton.Size = new System.Drawing.Size(88, 23);
			this.emailButton.TabIndex = 220;
			this.emailButton.Text = "Email";
			this.emailButton.UseVisualStyleBackColor = true;
			this.emailButton.Click += new System.EventHandler(this.emailButton_Click);
			// 
			// currencyLabel
			// 
			this.currencyLabel.AutoSize = true;
			this.currencyLabel.Location = new System.Drawing.Point(69, 398);
			this.currencyLabel.Name = "currencyLabel";
			this.currencyLabel.Size = new System.Drawing.Size(69, 13);
			this.currencyLabel.TabIndex = 219;
			this.currencyLabel.Text = "Currency: ";
			this.currencyLabel.UseMnemonic = false;
			this.currencyLabel.Click += new System.EventHandler(this.currencyLabel_Click);
			// 
			// processLabel
			// 
			this.processLabel.AutoSize = true;
			this.processLabel.Location = new System.Drawing.Point(173, 356);
			this.processLabel.Name = "processLabel";
			this.processLabel.Size = new System.Drawing.Size(118, 13);
			this.processLabel.TabIndex = 15;
			this.processLabel.Text = "Mark as processed.";
			// 
			// markAsProcessedButton
			// 
			this.markAsProcessedButton.Location = new System.Drawing.Point(69, 354);
			this.markAsProcessedButton.Name = "markAsProcessedButton";
			this.markAsProcessedButton.Size = new System.Drawing.Size(88, 23);
			this.markAsProcessedButton.TabIndex = 14;
			this.markAsProcessedButton.Text = "Processed";
			this.markAsProcessedButton.UseVisualStyleBackColor = true;
			this.markAsProcessedButton.Click += new System.EventHandler(this.markAsProcessedButton_Click);
			// 
			// divLabel
			// 
			this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.divLabel.Location = new System.Drawing.Point(115, 336);
			this.divLabel.Name = "divLabel";
			this.divLabel.Size = new System.Drawing.Size(120, 2);
			this.divLabel.TabIndex = 13;
			// 
			// sendSMSLabel
			// 
			this.sendSMSLabel.AutoSize = true;
			this.sendSMSLabel.Location = new System.Drawing.Point(173, 255);
			this.sendSMSLabel.Name = "sendSMSLabel";
			this.sendSMSLabel.Size = new System.Drawing.Size(124, 13);
			this.sendSMSLabel.TabIndex = 12;
			this.sendSMSLabel.Text = "Send SMS message.";
			// 
			// printPayslipLabel
			// 
			this.printPayslipLabel.AutoSize = true;
			this.printPayslipLabel.Location = new System.Drawing.Point(173, 215);
			this.printPayslipLabel.Name = "printPayslipLabel";
			this.printPayslipLabel.Size = new System.Drawing.Size(81, 13);
			this.printPayslipLabel.TabIndex = 9;
			this.printPayslipLabel.Text = "Print payslip.";
			// 
			// tasksHeader3Label
			// 
			this.tasksHeader3Label.AutoSize = true;
			this.tasksHeader3Label.Location = new System.Drawing.Point(66, 186);
			this.tasksHeader3Label.Name = "tasksHeader3Label";
			this.tasksHeader3Label.Size = new System.Drawing.Size(51, 13);
			this.tasksHeader3Label.TabIndex = 7;
			this.tasksHeader3Label.Text = "STATUS";
			// 
			// smsButton
			// 
			this.smsButton.Location = new System.Drawing.Point(69, 253);
			this.smsButton.Name = "smsButton";
			this.smsButton.Size = new System.Drawing.Size(88, 23);
			this.smsButton.TabIndex = 11;
			this.smsButton.Text = "SMS";
			this.smsButton.UseVisualStyleBackColor = true;
			this.smsButton.Click += new System.EventHandler(this.smsButton_Click);
			// 
			// payslipButton
			// 
			this.payslipButton.Location = new System.Drawing.Point(69, 213);
			this.payslipButton.Name = "payslipButton";
			this.payslipButton.Size = new System.Drawing.Size(88, 23);
			this.payslipButton.TabIndex = 8;
			this.payslipButton.Text = "Print";
			this.payslipButton.UseVisualStyleBackColor = true;
			this.payslipButton.Click += new System.EventHandler(this.payslipButton_Click);
			// 
			// tasksHeader2Label
			// 
			this.tasksHeader2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tasksHeader2Label.Location = new System.Drawing.Point(114, 165);
			this.tasksHeader2Label.Name = "tasksHeader2Label";
			this.tasksHeader2Label.Size = new System.Drawing.Size(174, 2);
			this.tasksHeader2Label.TabIndex = 6;
			// 
			// tasksHeaderLabel
			// 
			this.tasksHeaderLabel.AutoSize = true;
			this.tasksHeaderLabel.Location = new System.Drawing.Point(66, 158);
			this.tasksHeaderLabel.Name = "tasksHeaderLabel";
			this.tasksHeaderLabel.Size = new System.Drawing.Size(39, 13);
			this.tasksHeaderLabel.TabIndex = 5;
			this.tasksHeaderLabel.Text = "Tasks";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(61, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(237, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "A summary of the Seafarer payment is displayed below.";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 218;
			this.headerPictureBox.TabStop = false;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.breakdownPanel);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(647, 652);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Breakdown";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// breakdownPanel
			// 
			this.breakdownPanel.AutoScroll = true;
			this.breakdownPanel.BackColor = System.Drawing.Color.White;
			this.breakdownPanel.Controls.Add(this.rate5Label);
			this.breakdownPanel.Controls.Add(this.rate4Label);
			this.breakdownPanel.Controls.Add(this.rate3Label);
			this.breakdownPanel.Controls.Add(this.rate2Label);
			this.breakdownPanel.Controls.Add(this.rate1Label);
			this.breakdownPanel.Controls.Add(this.rateLabel);
			this.breakdownPanel.Controls.Add(this.BankAccCat5Label);
			this.breakdownPanel.Controls.Add(this.BankAccCat4Label);
			this.breakdownPanel.Controls.Add(this.BankAccCat3Label);
			this.breakdownPanel.Controls.Add(this.BankAccCat2Label);
			this.breakdownPanel.Controls.Add(this.BankAccCat1Label);
			this.breakdownPanel.Controls.Add(this.amountPaid5Label);
			this.breakdownPanel.Controls.Add(this.amountPaid4Label);
			this.breakdownPanel.Controls.Add(this.amountPaid3Label);
			this.breakdownPanel.Controls.Add(this.amountPaid2Label);
			this.breakdownPanel.Controls.Add(this.amountPaid1Label);
			this.breakdownPanel.Controls.Add(this.bankAccCatLabel);
			this.breakdownPanel.Controls.Add(this.amountPayedLabel);
			this.breakdownPanel.Controls.Add(this.panel7);
			this.breakdownPanel.Controls.Add(this.label2);
			this.breakdownPanel.Controls.Add(this.VAT2Label);
			this.breakdownPanel.Controls.Add(this.VAT1Label);
			this.breakdownPanel.Controls.Add(this.createByUser2Label);
			this.breakdownPanel.Controls.Add(this.amount2Label);
			this.breakdownPanel.Controls.Add(this.totalDeduction2Label);
			this.breakdownPanel.Controls.Add(this.adminFeePercent2Label);
			this.breakdownPanel.Controls.Add(this.adminFee2Label);
			this.breakdownPanel.Controls.Add(this.bankCharge2Label);
			this.breakdownPanel.Controls.Add(this.allowableExpenses2Label);
			this.breakdownPanel.Controls.Add(this.tax2Label);
			this.breakdownPanel.Controls.Add(this.employerNI12abel);
			this.breakdownPanel.Controls.Add(this.employeeNI2Label);
			this.breakdownPanel.Controls.Add(this.gross2Label);
			this.breakdownPanel.Controls.Add(this.invoice2Label);
			this.breakdownPanel.Controls.Add(this.SMSSent2Label);
			this.breakdownPanel.Controls.Add(this.paymentExported2Label);
			this.breakdownPanel.Controls.Add(this.payslipPrinted2Label);
			this.breakdownPanel.Controls.Add(this.status2Label);
			this.breakdownPanel.Controls.Add(this.taxYear2Label);
			this.breakdownPanel.Controls.Add(this.period2Label);
			this.breakdownPanel.Controls.Add(this.created2Label);
			this.breakdownPanel.Controls.Add(this.createByUser1Label);
			this.breakdownPanel.Controls.Add(this.panel6);
			this.breakdownPanel.Controls.Add(this.label30);
			this.breakdownPanel.Controls.Add(this.amount1Label);
			this.breakdownPanel.Controls.Add(this.panel5);
			this.breakdownPanel.Controls.Add(this.label27);
			this.breakdownPanel.Controls.Add(this.totalDeduction1Label);
			this.breakdownPanel.Controls.Add(this.adminFeePercent1Label);
			this.breakdownPanel.Controls.Add(this.adminFee1Label);
			this.breakdownPanel.Controls.Add(this.bankCharge1Label);
			this.breakdownPanel.Controls.Add(this.allowableExpenses1Label);
			this.breakdownPanel.Controls.Add(this.panel4);
			this.breakdownPanel.Controls.Add(this.label21);
			this.breakdownPanel.Controls.Add(this.tax1Label);
			this.breakdownPanel.Controls.Add(this.employerNI1Label);
			this.breakdownPanel.Controls.Add(this.employeeNI1Label);
			this.breakdownPanel.Controls.Add(this.gross1Label);
			this.breakdownPanel.Controls.Add(this.invoice1Label);
			this.breakdownPanel.Controls.Add(this.panel3);
			this.breakdownPanel.Controls.Add(this.label14);
			this.breakdownPanel.Controls.Add(this.SMSSent1Label);
			this.breakdownPanel.Controls.Add(this.paymentExported1Label);
			this.breakdownPanel.Controls.Add(this.payslipPrinted1Label);
			this.breakdownPanel.Controls.Add(this.status1Label);
			this.breakdownPanel.Controls.Add(this.panel2);
			this.breakdownPanel.Controls.Add(this.label8);
			this.breakdownPanel.Controls.Add(this.taxYear1Label);
			this.breakdownPanel.Controls.Add(this.period1Label);
			this.breakdownPanel.Controls.Add(this.created1Label);
			this.breakdownPanel.Controls.Add(this.panel1);
			this.breakdownPanel.Controls.Add(this.startTaskLabel);
			this.breakdownPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.breakdownPanel.Location = new System.Drawing.Point(3, 3);
			this.breakdownPanel.Name = "breakdownPanel";
			this.breakdownPanel.Size = new System.Drawing.Size(641, 646);
			this.breakdownPanel.TabIndex = 0;
			// 
			// rate5Label
			// 
			this.rate5Label.AutoSize = true;
			this.rate5Label.Location = new System.Drawing.Point(408, 132);
			this.rate5Label.Name = "rate5Label";
			this.rate5Label.Size = new System.Drawing.Size(25, 13);
			this.rate5Label.TabIndex = 119;
			this.rate5Label.Text = "0.0";
			// 
			// rate4Label
			// 
			this.rate4Label.AutoSize = true;
			this.rate4Label.Location = new System.Drawing.Point(408, 115);
			this.rate4Label.Name = "rate4Label";
			this.rate4Label.Size = new System.Drawing.Size(25, 13);
			this.rate4Label.TabIndex = 118;
			this.rate4Label.Text = "0.0";
			// 
			// rate3Label
			// 
			this.rate3Label.AutoSize = true;
			this.rate3Label.Location = new System.Drawing.Point(408, 99);
			this.rate3Label.Name = "rate3Label";
			this.rate3Label.Size = new System.Drawing.Size(25, 13);
			this.rate3Label.TabIndex = 117;
			this.rate3Label.Text = "0.0";
			// 
			// rate2Label
			// 
			this.rate2Label.AutoSize = true;
			this.rate2Label.Location = new System.Drawing.Point(408, 83);
			this.rate2Label.Name = "rate2Label";
			this.rate2Label.Size = new System.Drawing.Size(25, 13);
			this.rate2Label.TabIndex = 116;
			this.rate2Label.Text = "0.0";
			// 
			// rate1Label
			// 
			this.rate1Label.AutoSize = true;
			this.rate1Label.Location = new System.Drawing.Point(408, 66);
			this.rate1Label.Name = "rate1Label";
			this.rate1Label.Size = new System.Drawing.Size(25, 13);
			this.rate1Label.TabIndex = 115;
			this.rate1Label.Text = "0.0";
			// 
			// rateLabel
			// 
			this.rateLabel.AutoSize = true;
			this.rateLabel.Location = new System.Drawing.Point(408, 41);
			this.rateLabel.Name = "rateLabel";
			this.rateLabel.Size = new System.Drawing.Size(33, 13);
			this.rateLabel.TabIndex = 114;
			this.rateLabel.Text = "Rate";
			// 
			// BankAccCat5Label
			// 
			this.BankAccCat5Label.AutoSize = true;
			this.BankAccCat5Label.Location = new System.Drawing.Point(458, 132);
			this.BankAccCat5Label.Name = "BankAccCat5Label";
			this.BankAccCat5Label.Size = new System.Drawing.Size(142, 13);
			this.BankAccCat5Label.TabIndex = 113;
			this.BankAccCat5Label.Text = "Bank Account Category";
			// 
			// BankAccCat4Label
			// 
			this.BankAccCat4Label.AutoSize = true;
			this.BankAccCat4Label.Location = new System.Drawing.Point(458, 115);
			this.BankAccCat4Label.Name = "BankAccCat4Label";
			this.BankAccCat4Label.Size = new System.Drawing.Size(142, 13);
			this.BankAccCat4Label.TabIndex = 112;
			this.BankAccCat4Label.Text = "Bank Account Category";
			// 
			// BankAccCat3Label
			// 
			this.BankAccCat3Label.AutoSize = true;
			this.BankAccCat3Label.Location = new System.Drawing.Point(458, 99);
			this.BankAccCat3Label.Name = "BankAccCat3Label";
			this.BankAccCat3Label.Size = new System.Drawing.Size(142, 13);
			this.BankAccCat3Label.TabIndex = 111;
			this.BankAccCat3Label.Text = "Bank Account Category";
			// 
			// BankAccCat2Label
			// 
			this.BankAccCat2Label.AutoSize = true;
			this.BankAccCat2Label.Location = new System.Drawing.Point(458, 83);
			this.BankAccCat2Label.Name = "BankAccCat2Label";
			this.BankAccCat2Label.Size = new System.Drawing.Size(142, 13);
			this.BankAccCat2Label.TabIndex = 110;
			this.BankAccCat2Label.Text = "Bank Account Category";
			// 
			// BankAccCat1Label
			// 
			this.BankAccCat1Label.AutoSize = true;
			this.BankAccCat1Label.Location = new System.Drawing.Point(458, 66);
			this.BankAccCat1Label.Name = "BankAccCat1Label";
			this.BankAccCat1Label.Size = new System.Drawing.Size(142, 13);
			this.BankAccCat1Label.TabIndex = 109;
			this.BankAccCat1Label.Text = "Bank Account Category";
			// 
			// amountPaid5Label
			// 
			this.amountPaid5Label.AutoSize = true;
			this.amountPaid5Label.Location = new System.Drawing.Point(301, 132);
			this.amountPaid5Label.Name = "amountPaid5Label";
			this.amountPaid5Label.Size = new System.Drawing.Size(79, 13);
			this.amountPaid5Label.TabIndex = 108;
			this.amountPaid5Label.Text = "Amount paid";
			// 
			// amountPaid4Label
			// 
			this.amountPaid4Label.AutoSize = true;
			this.amountPaid4Label.Location = new System.Drawing.Point(301, 115);
			this.amountPaid4Label.Name = "amountPaid4Label";
			this.amountPaid4Label.Size = new System.Drawing.Size(79, 13);
			this.amountPaid4Label.TabIndex = 107;
			this.amountPaid4Label.Text = "Amount paid";
			// 
			// amountPaid3Label
			// 
			this.amountPaid3Label.AutoSize = true;
			this.amountPaid3Label.Location = new System.Drawing.Point(301, 99);
			this.amountPaid3Label.Name = "amountPaid3Label";
			this.amountPaid3Label.Size = new System.Drawing.Size(79, 13);
			this.amountPaid3Label.TabIndex = 106;
			this.amountPaid3Label.Text = "Amount paid";
			// 
			// amountPaid2Label
			// 
			this.amountPaid2Label.AutoSize = true;
			this.amountPaid2Label.Location = new System.Drawing.Point(301, 83);
			this.amountPaid2Label.Name = "amountPaid2Label";
			this.amountPaid2Label.Size = new System.Drawing.Size(79, 13);
			this.amountPaid2Label.TabIndex = 105;
			this.amountPaid2Label.Text = "Amount paid";
			// 
			// amountPaid1Label
			// 
			this.amountPaid1Label.AutoSize = true;
			this.amountPaid1Label.Location = new System.Drawing.Point(301, 66);
			this.amountPaid1Label.Name = "amountPaid1Label";
			this.amountPaid1Label.Size = new System.Drawing.Size(79, 13);
			this.amountPaid1Label.TabIndex = 104;
			this.amountPaid1Label.Text = "Amount paid";
			// 
			// bankAccCatLabel
			// 
			this.bankAccCatLabel.AutoSize = true;
			this.bankAccCatLabel.Location = new System.Drawing.Point(458, 41);
			this.bankAccCatLabel.Name = "bankAccCatLabel";
			this.bankAccCatLabel.Size = new System.Drawing.Size(142, 13);
			this.bankAccCatLabel.TabIndex = 103;
			this.bankAccCatLabel.Text = "Bank Account Category";
			// 
			// amountPayedLabel
			// 
			this.amountPayedLabel.AutoSize = true;
			this.amountPayedLabel.Location = new System.Drawing.Point(301, 41);
			this.amountPayedLabel.Name = "amountPayedLabel";
			this.amountPayedLabel.Size = new System.Drawing.Size(79, 13);
			this.amountPayedLabel.TabIndex = 102;
			this.amountPayedLabel.Text = "Amount Paid";
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
			this.panel7.Location = new System.Drawing.Point(295, 28);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(180, 1);
			this.panel7.TabIndex = 101;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(302, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(97, 15);
			this.label2.TabIndex = 100;
			this.label2.Text = "Payment Details";
			// 
			// VAT2Label
			// 
			this.VAT2Label.AutoSize = true;
			this.VAT2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.VAT2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.VAT2Label.Location = new System.Drawing.Point(158, 255);
			this.VAT2Label.Name = "VAT2Label";
			this.VAT2Label.Size = new System.Drawing.Size(29, 13);
			this.VAT2Label.TabIndex = 99;
			this.VAT2Label.Text = "VAT";
			// 
			// VAT1Label
			// 
			this.VAT1Label.AutoSize = true;
			this.VAT1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.VAT1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.VAT1Label.Location = new System.Drawing.Point(19, 255);
			this.VAT1Label.Name = "VAT1Label";
			this.VAT1Label.Size = new System.Drawing.Size(33, 13);
			this.VAT1Label.TabIndex = 98;
			this.VAT1Label.Text = "VAT:";
			// 
			// createByUser2Label
			// 
			this.createByUser2Label.AutoSize = true;
			this.createByUser2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.createByUser2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.createByUser2Label.Location = new System.Drawing.Point(158, 606);
			this.createByUser2Label.Name = "createByUser2Label";
			this.createByUser2Label.Size = new System.Drawing.Size(100, 13);
			this.createByUser2Label.TabIndex = 97;
			this.createByUser2Label.Text = "Created by user";
			// 
			// amount2Label
			// 
			this.amount2Label.AutoSize = true;
			this.amount2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.amount2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.amount2Label.Location = new System.Drawing.Point(158, 553);
			this.amount2Label.Name = "amount2Label";
			this.amount2Label.Size = new System.Drawing.Size(51, 13);
			this.amount2Label.TabIndex = 96;
			this.amount2Label.Text = "Amount";
			// 
			// totalDeduction2Label
			// 
			this.totalDeduction2Label.AutoSize = true;
			this.totalDeduction2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.totalDeduction2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.totalDeduction2Label.Location = new System.Drawing.Point(158, 451);
			this.totalDeduction2Label.Name = "totalDeduction2Label";
			this.totalDeduction2Label.Size = new System.Drawing.Size(111, 13);
			this.totalDeduction2Label.TabIndex = 95;
			this.totalDeduction2Label.Text = "Total Deduction %";
			// 
			// adminFeePercent2Label
			// 
			this.adminFeePercent2Label.AutoSize = true;
			this.adminFeePercent2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.adminFeePercent2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.adminFeePercent2Label.Location = new System.Drawing.Point(158, 435);
			this.adminFeePercent2Label.Name = "adminFeePercent2Label";
			this.adminFeePercent2Label.Size = new System.Drawing.Size(83, 13);
			this.adminFeePercent2Label.TabIndex = 90;
			this.adminFeePercent2Label.Text = "Admin Fee %";
			// 
			// adminFee2Label
			// 
			this.adminFee2Label.AutoSize = true;
			this.adminFee2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.adminFee2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.adminFee2Label.Location = new System.Drawing.Point(158, 418);
			this.adminFee2Label.Name = "adminFee2Label";
			this.adminFee2Label.Size = new System.Drawing.Size(67, 13);
			this.adminFee2Label.TabIndex = 89;
			this.adminFee2Label.Text = "Admin Fee";
			// 
			// bankCharge2Label
			// 
			this.bankCharge2Label.AutoSize = true;
			this.bankCharge2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.bankCharge2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bankCharge2Label.Location = new System.Drawing.Point(158, 401);
			this.bankCharge2Label.Name = "bankCharge2Label";
			this.bankCharge2Label.Size = new System.Drawing.Size(82, 13);
			this.bankCharge2Label.TabIndex = 87;
			this.bankCharge2Label.Text = "Bank Charge";
			// 
			// allowableExpenses2Label
			// 
			this.allowableExpenses2Label.AutoSize = true;
			this.allowableExpenses2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.allowableExpenses2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.allowableExpenses2Label.Location = new System.Drawing.Point(158, 384);
			this.allowableExpenses2Label.Name = "allowableExpenses2Label";
			this.allowableExpenses2Label.Size = new System.Drawing.Size(119, 13);
			this.allowableExpenses2Label.TabIndex = 86;
			this.allowableExpenses2Label.Text = "Allowable Expenses";
			// 
			// tax2Label
			// 
			this.tax2Label.AutoSize = true;
			this.tax2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.tax2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tax2Label.Location = new System.Drawing.Point(158, 324);
			this.tax2Label.Name = "tax2Label";
			this.tax2Label.Size = new System.Drawing.Size(27, 13);
			this.tax2Label.TabIndex = 85;
			this.tax2Label.Text = "Tax";
			// 
			// employerNI12abel
			// 
			this.employerNI12abel.AutoSize = true;
			this.employerNI12abel.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.employerNI12abel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.employerNI12abel.Location = new System.Drawing.Point(158, 307);
			this.employerNI12abel.Name = "employerNI12abel";
			this.employerNI12abel.Size = new System.Drawing.Size(86, 13);
			this.employerNI12abel.TabIndex = 84;
			this.employerNI12abel.Text = "Employer N.I.";
			// 
			// employeeNI2Label
			// 
			this.employeeNI2Label.AutoSize = true;
			this.employeeNI2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.employeeNI2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.employeeNI2Label.Location = new System.Drawing.Point(158, 290);
			this.employeeNI2Label.Name = "employeeNI2Label";
			this.employeeNI2Label.Size = new System.Drawing.Size(88, 13);
			this.employeeNI2Label.TabIndex = 83;
			this.employeeNI2Label.Text = "Employee N.I.";
			// 
			// gross2Label
			// 
			this.gross2Label.AutoSize = true;
			this.gross2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.gross2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gross2Label.Location = new System.Drawing.Point(158, 273);
			this.gross2Label.Name = "gross2Label";
			this.gross2Label.Size = new System.Drawing.Size(40, 13);
			this.gross2Label.TabIndex = 82;
			this.gross2Label.Text = "Gross";
			// 
			// invoice2Label
			// 
			this.invoice2Label.AutoSize = true;
			this.invoice2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.invoice2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.invoice2Label.Location = new System.Drawing.Point(158, 238);
			this.invoice2Label.Name = "invoice2Label";
			this.invoice2Label.Size = new System.Drawing.Size(49, 13);
			this.invoice2Label.TabIndex = 81;
			this.invoice2Label.Text = "Invoice";
			// 
			// SMSSent2Label
			// 
			this.SMSSent2Label.AutoSize = true;
			this.SMSSent2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.SMSSent2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.SMSSent2Label.Location = new System.Drawing.Point(158, 180);
			this.SMSSent2Label.Name = "SMSSent2Label";
			this.SMSSent2Label.Size = new System.Drawing.Size(66, 13);
			this.SMSSent2Label.TabIndex = 80;
			this.SMSSent2Label.Text = "SMS sent?";
			// 
			// paymentExported2Label
			// 
			this.paymentExported2Label.AutoSize = true;
			this.paymentExported2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.paymentExported2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.paymentExported2Label.Location = new System.Drawing.Point(158, 163);
			this.paymentExported2Label.Name = "paymentExported2Label";
			this.paymentExported2Label.Size = new System.Drawing.Size(118, 13);
			this.paymentExported2Label.TabIndex = 79;
			this.paymentExported2Label.Text = "Payment exported?";
			// 
			// payslipPrinted2Label
			// 
			this.payslipPrinted2Label.AutoSize = true;
			this.payslipPrinted2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.payslipPrinted2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.payslipPrinted2Label.Location = new System.Drawing.Point(158, 146);
			this.payslipPrinted2Label.Name = "payslipPrinted2Label";
			this.payslipPrinted2Label.Size = new System.Drawing.Size(97, 13);
			this.payslipPrinted2Label.TabIndex = 78;
			this.payslipPrinted2Label.Text = "Payslip printed?";
			// 
			// status2Label
			// 
			this.status2Label.AutoSize = true;
			this.status2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.status2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.status2Label.Location = new System.Drawing.Point(158, 129);
			this.status2Label.Name = "status2Label";
			this.status2Label.Size = new System.Drawing.Size(43, 13);
			this.status2Label.TabIndex = 77;
			this.status2Label.Text = "Status";
			// 
			// taxYear2Label
			// 
			this.taxYear2Label.AutoSize = true;
			this.taxYear2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.taxYear2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.taxYear2Label.Location = new System.Drawing.Point(158, 72);
			this.taxYear2Label.Name = "taxYear2Label";
			this.taxYear2Label.Size = new System.Drawing.Size(56, 13);
			this.taxYear2Label.TabIndex = 76;
			this.taxYear2Label.Text = "Tax Year";
			// 
			// period2Label
			// 
			this.period2Label.AutoSize = true;
			this.period2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.period2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.period2Label.Location = new System.Drawing.Point(158, 55);
			this.period2Label.Name = "period2Label";
			this.period2Label.Size = new System.Drawing.Size(43, 13);
			this.period2Label.TabIndex = 75;
			this.period2Label.Text = "Period";
			// 
			// created2Label
			// 
			this.created2Label.AutoSize = true;
			this.created2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.created2Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.created2Label.Location = new System.Drawing.Point(158, 38);
			this.created2Label.Name = "created2Label";
			this.created2Label.Size = new System.Drawing.Size(53, 13);
			this.created2Label.TabIndex = 74;
			this.created2Label.Text = "Created";
			// 
			// createByUser1Label
			// 
			this.createByUser1Label.AutoSize = true;
			this.createByUser1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.createByUser1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.createByUser1Label.Location = new System.Drawing.Point(19, 606);
			this.createByUser1Label.Name = "createByUser1Label";
			this.createByUser1Label.Size = new System.Drawing.Size(105, 13);
			this.createByUser1Label.TabIndex = 73;
			this.createByUser1Label.Text = "Created by user:";
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
			this.panel6.Location = new System.Drawing.Point(5, 596);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(180, 1);
			this.panel6.TabIndex = 72;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label30.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label30.Location = new System.Drawing.Point(19, 579);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(35, 15);
			this.label30.TabIndex = 71;
			this.label30.Text = "Misc.";
			// 
			// amount1Label
			// 
			this.amount1Label.AutoSize = true;
			this.amount1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.amount1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.amount1Label.Location = new System.Drawing.Point(19, 553);
			this.amount1Label.Name = "amount1Label";
			this.amount1Label.Size = new System.Drawing.Size(56, 13);
			this.amount1Label.TabIndex = 70;
			this.amount1Label.Text = "Amount:";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
			this.panel5.Location = new System.Drawing.Point(5, 543);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(180, 1);
			this.panel5.TabIndex = 69;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label27.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label27.Location = new System.Drawing.Point(19, 526);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(28, 15);
			this.label27.TabIndex = 68;
			this.label27.Text = "Net";
			// 
			// totalDeduction1Label
			// 
			this.totalDeduction1Label.AutoSize = true;
			this.totalDeduction1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.totalDeduction1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.totalDeduction1Label.Location = new System.Drawing.Point(19, 451);
			this.totalDeduction1Label.Name = "totalDeduction1Label";
			this.totalDeduction1Label.Size = new System.Drawing.Size(126, 13);
			this.totalDeduction1Label.TabIndex = 67;
			this.totalDeduction1Label.Text = "Total Deduction (%):";
			// 
			// adminFeePercent1Label
			// 
			this.adminFeePercent1Label.AutoSize = true;
			this.adminFeePercent1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.adminFeePercent1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.adminFeePercent1Label.Location = new System.Drawing.Point(19, 435);
			this.adminFeePercent1Label.Name = "adminFeePercent1Label";
			this.adminFeePercent1Label.Size = new System.Drawing.Size(98, 13);
			this.adminFeePercent1Label.TabIndex = 62;
			this.adminFeePercent1Label.Text = "Admin Fee (%):";
			// 
			// adminFee1Label
			// 
			this.adminFee1Label.AutoSize = true;
			this.adminFee1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.adminFee1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.adminFee1Label.Location = new System.Drawing.Point(19, 418);
			this.adminFee1Label.Name = "adminFee1Label";
			this.adminFee1Label.Size = new System.Drawing.Size(72, 13);
			this.adminFee1Label.TabIndex = 61;
			this.adminFee1Label.Text = "Admin Fee:";
			// 
			// bankCharge1Label
			// 
			this.bankCharge1Label.AutoSize = true;
			this.bankCharge1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.bankCharge1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bankCharge1Label.Location = new System.Drawing.Point(19, 401);
			this.bankCharge1Label.Name = "bankCharge1Label";
			this.bankCharge1Label.Size = new System.Drawing.Size(87, 13);
			this.bankCharge1Label.TabIndex = 59;
			this.bankCharge1Label.Text = "Bank Charge:";
			// 
			// allowableExpenses1Label
			// 
			this.allowableExpenses1Label.AutoSize = true;
			this.allowableExpenses1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.allowableExpenses1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.allowableExpenses1Label.Location = new System.Drawing.Point(19, 384);
			this.allowableExpenses1Label.Name = "allowableExpenses1Label";
			this.allowableExpenses1Label.Size = new System.Drawing.Size(124, 13);
			this.allowableExpenses1Label.TabIndex = 58;
			this.allowableExpenses1Label.Text = "Allowable Expenses:";
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
			this.panel4.Location = new System.Drawing.Point(5, 374);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(180, 1);
			this.panel4.TabIndex = 57;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label21.Location = new System.Drawing.Point(19, 357);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(106, 15);
			this.label21.TabIndex = 56;
			this.label21.Text = "Other Deductions";
			// 
			// tax1Label
			// 
			this.tax1Label.AutoSize = true;
			this.tax1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.tax1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tax1Label.Location = new System.Drawing.Point(19, 324);
			this.tax1Label.Name = "tax1Label";
			this.tax1Label.Size = new System.Drawing.Size(32, 13);
			this.tax1Label.TabIndex = 55;
			this.tax1Label.Text = "Tax:";
			// 
			// employerNI1Label
			// 
			this.employerNI1Label.AutoSize = true;
			this.employerNI1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.employerNI1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.employerNI1Label.Location = new System.Drawing.Point(19, 307);
			this.employerNI1Label.Name = "employerNI1Label";
			this.employerNI1Label.Size = new System.Drawing.Size(104, 13);
			this.employerNI1Label.TabIndex = 54;
			this.employerNI1Label.Text = "Employer NI/SS:";
			// 
			// employeeNI1Label
			// 
			this.employeeNI1Label.AutoSize = true;
			this.employeeNI1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.employeeNI1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.employeeNI1Label.Location = new System.Drawing.Point(19, 290);
			this.employeeNI1Label.Name = "employeeNI1Label";
			this.employeeNI1Label.Size = new System.Drawing.Size(106, 13);
			this.employeeNI1Label.TabIndex = 53;
			this.employeeNI1Label.Text = "Employee NI/SS:";
			// 
			// gross1Label
			// 
			this.gross1Label.AutoSize = true;
			this.gross1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.gross1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gross1Label.Location = new System.Drawing.Point(19, 273);
			this.gross1Label.Name = "gross1Label";
			this.gross1Label.Size = new System.Drawing.Size(45, 13);
			this.gross1Label.TabIndex = 52;
			this.gross1Label.Text = "Gross:";
			// 
			// invoice1Label
			// 
			this.invoice1Label.AutoSize = true;
			this.invoice1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.invoice1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.invoice1Label.Location = new System.Drawing.Point(19, 238);
			this.invoice1Label.Name = "invoice1Label";
			this.invoice1Label.Size = new System.Drawing.Size(35, 13);
			this.invoice1Label.TabIndex = 51;
			this.invoice1Label.Text = "Nett:";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
			this.panel3.Location = new System.Drawing.Point(5, 228);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(180, 1);
			this.panel3.TabIndex = 50;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label14.Location = new System.Drawing.Point(19, 211);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(141, 15);
			this.label14.TabIndex = 49;
			this.label14.Text = "Tax && NI/Social Security";
			// 
			// SMSSent1Label
			// 
			this.SMSSent1Label.AutoSize = true;
			this.SMSSent1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.SMSSent1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.SMSSent1Label.Location = new System.Drawing.Point(19, 180);
			this.SMSSent1Label.Name = "SMSSent1Label";
			this.SMSSent1Label.Size = new System.Drawing.Size(67, 13);
			this.SMSSent1Label.TabIndex = 48;
			this.SMSSent1Label.Text = "SMS Sent:";
			// 
			// paymentExported1Label
			// 
			this.paymentExported1Label.AutoSize = true;
			this.paymentExported1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.paymentExported1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.paymentExported1Label.Location = new System.Drawing.Point(19, 163);
			this.paymentExported1Label.Name = "paymentExported1Label";
			this.paymentExported1Label.Size = new System.Drawing.Size(117, 13);
			this.paymentExported1Label.TabIndex = 47;
			this.paymentExported1Label.Text = "Payment Exported:";
			// 
			// payslipPrinted1Label
			// 
			this.payslipPrinted1Label.AutoSize = true;
			this.payslipPrinted1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.payslipPrinted1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.payslipPrinted1Label.Location = new System.Drawing.Point(19, 146);
			this.payslipPrinted1Label.Name = "payslipPrinted1Label";
			this.payslipPrinted1Label.Size = new System.Drawing.Size(96, 13);
			this.payslipPrinted1Label.TabIndex = 46;
			this.payslipPrinted1Label.Text = "Payslip Printed:";
			// 
			// status1Label
			// 
			this.status1Label.AutoSize = true;
			this.status1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.status1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.status1Label.Location = new System.Drawing.Point(19, 129);
			this.status1Label.Name = "status1Label";
			this.status1Label.Size = new System.Drawing.Size(48, 13);
			this.status1Label.TabIndex = 45;
			this.status1Label.Text = "Status:";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
			this.panel2.Location = new System.Drawing.Point(5, 119);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(180, 1);
			this.panel2.TabIndex = 44;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label8.Location = new System.Drawing.Point(19, 102);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(42, 15);
			this.label8.TabIndex = 43;
			this.label8.Text = "Status";
			// 
			// taxYear1Label
			// 
			this.taxYear1Label.AutoSize = true;
			this.taxYear1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.taxYear1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.taxYear1Label.Location = new System.Drawing.Point(19, 72);
			this.taxYear1Label.Name = "taxYear1Label";
			this.taxYear1Label.Size = new System.Drawing.Size(61, 13);
			this.taxYear1Label.TabIndex = 42;
			this.taxYear1Label.Text = "Tax Year:";
			// 
			// period1Label
			// 
			this.period1Label.AutoSize = true;
			this.period1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.period1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.period1Label.Location = new System.Drawing.Point(19, 55);
			this.period1Label.Name = "period1Label";
			this.period1Label.Size = new System.Drawing.Size(48, 13);
			this.period1Label.TabIndex = 41;
			this.period1Label.Text = "Period:";
			// 
			// created1Label
			// 
			this.created1Label.AutoSize = true;
			this.created1Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.created1Label.ForeColor = System.Drawing.SystemColors.ControlText;
			this.created1Label.Location = new System.Drawing.Point(19, 38);
			this.created1Label.Name = "created1Label";
			this.created1Label.Size = new System.Drawing.Size(58, 13);
			this.created1Label.TabIndex = 40;
			this.created1Label.Text = "Created:";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
			this.panel1.Location = new System.Drawing.Point(5, 28);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(180, 1);
			this.panel1.TabIndex = 39;
			// 
			// startTaskLabel
			// 
			this.startTaskLabel.AutoSize = true;
			this.startTaskLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.startTaskLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.startTaskLabel.Location = new System.Drawing.Point(19, 11);
			this.startTaskLabel.Name = "startTaskLabel";
			this.startTaskLabel.Size = new System.Drawing.Size(101, 15);
			this.startTaskLabel.TabIndex = 38;
			this.startTaskLabel.Text = "Date of Payment";
			// 
			// ContractorPaymentDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(683, 732);
			this.Controls.Add(this.contractorPaymentTabControl);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.doneButton);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContractorPaymentDetailForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ContractorPaymentDetailForm";
			this.contractorPaymentTabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.breakdownPanel.ResumeLayout(false);
			this.breakdownPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
