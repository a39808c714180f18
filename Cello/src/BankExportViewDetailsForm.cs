/*
 * Shows a payment batch's bank export values as nested tabs: an outer tab per payer account, and
 * inside it a tab per contractor payment listing its payee rows followed by one payer block. The
 * constructor sorts values by beneficiary forename, groups them by payer account, and builds each
 * page's labels through CreateGeneralControls, CreatePayeeDetails and CreatePayerDetails, all of
 * which reach the page by looking up tab and control names built from the account and payment IDs.
 * The per-payment dictionaries carry row counts and running totals from the payee pass to the
 * payer pass. Tab selection handlers keep SelectedContractorPaymentID current, and the View File
 * button opens the stored file for that payment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using Cello.StandardControls;

namespace Cello
{
    public partial class BankExportViewDetailsForm : StandardControls.FormControl
    {
        #region Private Member Attributes

        /// <summary>
        /// Payee values grouped by payer account ID as a string; each key becomes both an outer tab
        /// page name and the name of the TabControl inside that page.
        /// </summary>
        private Dictionary<string, List<BankPaymentExportValues>> TabSets = new Dictionary<string, List<BankPaymentExportValues>>();
        /// <summary>
        /// Per contractor payment ID: whether its payer block has been drawn, so the block is drawn
        /// once per page.
        /// </summary>
        Dictionary<int, bool> HasPayerDetails = new Dictionary<int, bool>();
        /// <summary>
        /// Per contractor payment ID: number of payee rows drawn so far, which is also the row
        /// index of the latest row.
        /// </summary>
        Dictionary<int, int> IDCount = new Dictionary<int, int>();
        /// <summary>
        /// Per contractor payment ID: running sum of Nett over its payee rows, later shown as the
        /// payer Amount.
        /// </summary>
        Dictionary<int, decimal> TotalValues = new Dictionary<int, decimal>();
        /// <summary>
        /// Column width for payee and payer labels, a quarter of the form width; columns start at
        /// 5, 15 + D, 25 + 2D and 35 + 3D, so with a width of 700 (D = 175) they fall at 5, 190,
        /// 375 and 560.
        /// </summary>
        int DividePayee;
        int DividePayer;
        /// <summary>
        /// Set from the first sorted value and from tab changes; SelectedContractorPaymentID is the
        /// payment the View File button loads.
        /// </summary>
        int SelectedBankAccountID;
        int SelectedContractorPaymentID;

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless constructor; builds only the empty tab control and the two buttons.
        /// </summary>
        public BankExportViewDetailsForm()
        {
            InitializeComponent();
        }

        public BankExportViewDetailsForm(Cello.PaymentBatchList paymentBatchList)
        {
            InitializeComponent();

            // Read after InitializeComponent so the width reflects the designed form size.
            DividePayee = this.Width / 4;
            DividePayer = this.Width / 4;
            // Sorting first means pages are created in beneficiary forename order, and the initial
            // selection is the first sorted value.
            var sortedValues = SortedArray(paymentBatchList.GetExportValues());
            // For an empty batch the selected IDs stay 0 and no tabs are built.
            if (sortedValues.Length > 0)
            {
                SelectedBankAccountID = sortedValues[0].PayerAccountID;
                SelectedContractorPaymentID = sortedValues[0].ContractorPaymentID;
            }
            foreach (BankPaymentExportValues value in sortedValues)
            {
                if (!TabSets.ContainsKey(value.PayerAccountID.ToString())) TabSets.Add(value.PayerAccountID.ToString(), new List<BankPaymentExportValues>());
                TabSets[value.PayerAccountID.ToString()].Add(value);
            }
            foreach (KeyValuePair<string, List<BankPaymentExportValues>> set in TabSets)
            {
                // Outer page is keyed by account ID and captioned with the first value's payer
                // account name.
                ExportValuesBankControl.TabPages.Add(set.Key, set.Value[0].PayerAccountName);

                // The inner TabControl gets the same name as its page so the Create methods can
                // find it with Controls[key].
                TabControl Root = new TabControl();
                Root.Name = set.Key;
                Root.Dock = DockStyle.Fill;
                Root.SelectedIndexChanged += new EventHandler(ContractorPaymentTabControl_SelectedIndexChanged);

                ExportValuesBankControl.TabPages[set.Key].Controls.Add(Root);
                foreach (BankPaymentExportValues value in set.Value)
                {
                    int ID = value.ContractorPaymentID;
                    // The first value for a payment creates its page, header row and payee row 1;
                    // later values for the same payment only add rows.
                    if (!Root.TabPages.ContainsKey(ID.ToString()))
                    {
                        // These dictionaries are form-wide and keyed by payment ID alone, so the
                        // same payment ID under a second payer account would make Add throw.
                        HasPayerDetails.Add(ID, false);
                        IDCount.Add(ID, 1);
                        TotalValues.Add(ID, 0m);

                        // Page is keyed by payment ID; the caption is forename and surname joined
                        // by a space character.
                        Root.TabPages.Add(ID.ToString(), value.BeneficiaryForename + ' ' + value.BeneficiarySurname);
                        // Must follow the page add, since every Create method looks the page up by
                        // its key.
                        CreateGeneralControls(value);
                        CreatePayeeDetails(value, 1);

                        Root.TabPages[ID.ToString()].AutoScroll = true;
                        Root.TabPages[ID.ToString()].BackColor = Color.White;
                    }
                    else
                    {
                        // A second payee of this payment gets row index 2, placing it at top 5 +
                        // 25 * 2 = 55.
                        IDCount[ID]++;
                        CreatePayeeDetails(value, IDCount[ID]);
                    }
                }

                // Payer blocks are drawn only after all payee rows so the row count and the total
                // in TotalValues are final; the flag stops a second block when several values
                // share a payment.
                foreach (TabPage page in Root.TabPages)
                {
                    foreach (BankPaymentExportValues value in sortedValues)
                    {
                        if (value.ContractorPaymentID.ToString() == page.Name && !HasPayerDetails[value.ContractorPaymentID])
                        {
                            // The block starts one row below the last payee: with two payee rows
                            // Count is 3, so the divider sits at 75 and the Payer heading at 80.
                            CreatePayerDetails(value, IDCount[value.ContractorPaymentID] + 1);
                            HasPayerDetails[value.ContractorPaymentID] = true;
                        }
                    }
                }
            }
        }

        #endregion

        #region Form Control Creation

        /// <summary>
        /// Draws payee row Count at top 5 + 25 * Count across the four columns and adds the value's
        /// Nett to the payment's total; the Count suffix keeps label names unique on the page. The
        /// sort code label is then switched to auto-size so it fits its text rather than the fixed
        /// column width.
        /// </summary>
        private void CreatePayeeDetails(BankPaymentExportValues Value, int Count)
        {
            int pmt_id = Value.ContractorPaymentID;

            TotalValues[pmt_id] += Value.Nett;

            CreateLabel(Value, "AccountNameValueLabel" + Count.ToString(), Value.AccountName, 5, 5 + 25 * Count, DividePayee, false);
            CreateLabel(Value, "AccountNumberValueLabel" + Count.ToString(), Value.AccountNumber, 15 + DividePayee, 5 + 25 * Count,DividePayee, false);
            CreateLabel(Value, "AmountValueLabel"+ Count.ToString(), Value.Nett.ToCurrency() + " " + Helper.GetCurrencyISO(Value.CurrencyID), 25 + DividePayee *2, 5 + 25 * Count, DividePayee, false);
            CreateLabel(Value, "SortCodeValueLabel" + Count.ToString(), Value.AccountSortCode, 35 + DividePayee * 3, 5 + 25 * Count, DividePayee, false);

            ((TabControl)ExportValuesBankControl.TabPages[Value.PayerAccountID.ToString()].Controls[Value.PayerAccountID.ToString()]).TabPages[pmt_id.ToString()].Controls["SortCodeValueLabel" + Count.ToString()].Width = 0;
            ((Label)((TabControl)ExportValuesBankControl.TabPages[Value.PayerAccountID.ToString()].Controls[Value.PayerAccountID.ToString()]).TabPages[pmt_id.ToString()].Controls["SortCodeValueLabel" + Count.ToString()]).AutoSize = true;
        }

        /// <summary>
        /// Moves the divider line to top 25 * Count, then draws the payer block in rows Count to
        /// Count + 4: a heading, then name, amount and number captions over their values, then sort
        /// code, IBAN and SWIFT captions over theirs. Label names carry no suffix, so it runs once
        /// per page; Amount shows the total summed by CreatePayeeDetails.
        /// </summary>
        private void CreatePayerDetails(BankPaymentExportValues Value, int Count)
        {
            int pmt_id = Value.ContractorPaymentID;

            ((TabControl)ExportValuesBankControl.TabPages[Value.PayerAccountID.ToString()].Controls[Value.PayerAccountID.ToString()]).TabPages[pmt_id.ToString()].Controls["DividerBox" + pmt_id.ToString()].Location = new Point(0, 25 * Count);

            CreateLabel(Value, "PayerLabel", "Payer", 5, 5 + 25 * Count, DividePayer, true);
            CreateLabel(Value, "PayerAccountNameLabel", "Payer Account Name", 5, 5 + 25 * (Count + 1), DividePayer, true);
            CreateLabel(Value, "PayerAccountNameValueLabel", Value.PayerAccountName, 5, 5+25*(Count + 2), DividePayer, false);
            CreateLabel(Value, "PayerAmountLabel", "Amount", 15 + DividePayer, 5 + 25 * (Count + 1), DividePayer, true);
            CreateLabel(Value, "PayerAmountValueLabel", TotalValues[pmt_id].ToCurrency() + " " + Helper.GetCurrencyISO(Value.CurrencyID), 15 + DividePayer, 5 + 25 * (Count + 2), DividePayer, false);
            CreateLabel(Value, "PayerAccountNumberLabel", "Payer Account Number", 25 + DividePayer * 2, 5 + 25 * (Count + 1), DividePayer, true);
            CreateLabel(Value, "PayerAccountNumberValueLabel", Value.PayerAccountNumber, 25 + DividePayer * 2, 5 + 25 * (Count + 2), DividePayer, false);
            CreateLabel(Value, "PayerSortLabel", "Sort Code", 5, 5 + 25 * (Count + 3), DividePayer, true);
            CreateLabel(Value, "PayerSortValueLabel", Value.PayerSortCode, 5, 5 + 25 * (Count + 4), DividePayer, false);
            CreateLabel(Value, "PayerIBANLabel", "IBAN", 15 + DividePayer, 5 + 25 * (Count + 3), DividePayer, true);
            CreateLabel(Value, "PayerIBANValueLabel", Value.PayerIBAN, 15 + DividePayer, 5 + 25 * (Count + 4), DividePayer, false);
            CreateLabel(Value, "PayerSWIFTLabel", "SWIFT", 25 + DividePayer * 2, 5 + 25 * (Count + 3), DividePayer, true);
            CreateLabel(Value, "PayerSWIFTValueLabel", Value.PayerSWIFT, 25 + DividePayer * 2, 5 + 25 * (Count + 4), DividePayer, false);
        }

        /// <summary>
        /// Draws the bold column headings at top 5 and a divider named with the payment ID at the
        /// top of the page, which CreatePayerDetails later moves below the payee rows.
        /// </summary>
        private void CreateGeneralControls(BankPaymentExportValues Value)
        {
            CreateLabel(Value, "AccountNameLabel", "Account Name", 5, 5, DividePayee, true);
            CreateLabel(Value, "AccountNumberLabel", "Account Number", 15 + DividePayee, 5, DividePayee, true);
            CreateLabel(Value, "AmountLabel", "Amount", 25 + DividePayee * 2, 5, DividePayee, true);
            CreateLabel(Value, "SortLabel", "Sort Code", 35 + DividePayee * 3, 5, DividePayee, true);

            ((TabControl)ExportValuesBankControl.TabPages[Value.PayerAccountID.ToString()].Controls[Value.PayerAccountID.ToString()]).TabPages[Value.ContractorPaymentID.ToString()].Controls["SortLabel"].Width = 0;
            ((Label)((TabControl)ExportValuesBankControl.TabPages[Value.PayerAccountID.ToString()].Controls[Value.PayerAccountID.ToString()]).TabPages[Value.ContractorPaymentID.ToString()].Controls["SortLabel"]).AutoSize = true;

            CreateGroupBox(Value, "DividerBox" + Value.ContractorPaymentID.ToString(), 0, 0, ExportValuesBankControl.Width, 2, Color.Black);

        }

        /// <summary>
        /// Adds a label to the inner page for Value's account and payment, found by name, then
        /// positions it; the page must already exist or the lookup fails. Bold labels get a new
        /// Font based on the label's current font.
        /// </summary>
        private void CreateLabel(BankPaymentExportValues Value, string name, string text, int left, int top, int width, bool bold)
        {
            Label labelControl = new Label();
            labelControl.Name = name;
            labelControl.Text = text;

            ((TabControl)ExportValuesBankControl.TabPages[Value.PayerAccountID.ToString()].Controls[Value.PayerAccountID.ToString()]).TabPages[Value.ContractorPaymentID.ToString()].Controls.Add(labelControl);

            labelControl.Left = left;
	        labelControl.Top = top;
            labelControl.Width = width;

            if (bold) labelControl.Font = new Font(labelControl.Font, FontStyle.Bold);
        }
        /// <summary>
        /// Adds a GroupBox used as a coloured line on the same page; anchored left and right it
        /// stretches with the page, and SendToBack puts it behind the labels.
        /// </summary>
        private void CreateGroupBox(BankPaymentExportValues Value, string name, int left, int top, int width, int height, Color back)
        {
            GroupBox boxControl = new GroupBox();
            boxControl.Name = name;
            
            ((TabControl)ExportValuesBankControl.TabPages[Value.PayerAccountID.ToString()].Controls[Value.PayerAccountID.ToString()]).TabPages[Value.ContractorPaymentID.ToString()].Controls.Add(boxControl);

            boxControl.Left = left;
            boxControl.Top = top;
            boxControl.Width = width;
            boxControl.Height = height;

            boxControl.BackColor = back;
            boxControl.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            boxControl.SendToBack();
        }

        #endregion

        /// <summary>
        /// Orders values by BeneficiaryForename using a dictionary keyed by each value; OrderBy is
        /// stable, so equal forenames keep their input order.
        /// </summary>
        private BankPaymentExportValues[] SortedArray(BankPaymentExportValues[] Unsorted)
        {
            List<BankPaymentExportValues> Sorted = new List<BankPaymentExportValues>();
            Dictionary<BankPaymentExportValues, string> UnSortDict = new Dictionary<BankPaymentExportValues, string>();

            foreach (BankPaymentExportValues value in Unsorted)
                UnSortDict.Add(value, value.BeneficiaryForename);

            foreach (KeyValuePair<BankPaymentExportValues, string> pair in UnSortDict.OrderBy(pair => pair.Value))
                Sorted.Add(pair.Key);

            return Sorted.ToArray();
        }

        #region Buttons

        /// <summary>
        /// Loads the file record for the selected payment; a non-empty DocumentBlob is written to a
        /// temp file and opened, otherwise the stored FileLocation path is opened if it exists.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("@ContractorPaymentID", SelectedContractorPaymentID);
                dataObject.Open("BankPaymentFile_GetByID");

                if (dataObject.Count != 0)
                {
                    if (dataObject.GetFieldAsMemoryStream("DocumentBlob").Length != 0)
                    {
                        // The name is a new GUID plus the stored FileExtension, so repeated views
                        // do not overwrite one another and the extension decides which program
                        // opens it.
                        string tempFile = Helper.GetTempDocumentsFolder() + Guid.NewGuid() + dataObject.GetFieldAsString("FileExtension");

                        using (MemoryStream stream = dataObject.GetFieldAsMemoryStream("DocumentBlob"))
                        {
                            using (FileStream fileStream = new FileStream(tempFile, FileMode.Create))
                            {
                                fileStream.Write(stream.ToArray(), 0, Convert.ToInt32(stream.Length));
                            }
                        }

                        // Process.Start on a file path opens it with the program associated with
                        // its extension.
                        Process.Start(tempFile);
                    }
                    else
                    {
                        string FileLocation = dataObject.GetFieldAsString("FileLocation");
                        if (File.Exists(FileLocation)) Process.Start(FileLocation);
                        else System.Windows.Forms.MessageBox.Show("File not found.", "Invalid File", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("No file with this name was found.", "Invalid File", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Opens the file chosen in an OpenFileDialog; sender must be that dialog for the cast to
        /// succeed.
        /// </summary>
        private void Dialog_FileOK(Object sender, EventArgs e)
        {
            Process.Start(((OpenFileDialog)sender).FileName);
        }

        #endregion
        
        #region Event Handles
        /// <summary>
        /// On an outer tab change, reads the account ID from the tab name and the payment ID from
        /// the inner TabControl's selected page, so View File follows the visible payment; TryParse
        /// leaves 0 if a name is not numeric.
        /// </summary>
        private void ExportValuesBankControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int32.TryParse(ExportValuesBankControl.SelectedTab.Name, out SelectedBankAccountID);
            Int32.TryParse(((TabControl)ExportValuesBankControl.SelectedTab.Controls[ExportValuesBankControl.SelectedTab.Name]).SelectedTab.Name, out SelectedContractorPaymentID);
        }

        /// <summary>
        /// On an inner tab change, the sender's selected page name is the payment ID.
        /// </summary>
        private void ContractorPaymentTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int32.TryParse(((TabControl)sender).SelectedTab.Name, out SelectedContractorPaymentID);
        }
        #endregion

    }
}
