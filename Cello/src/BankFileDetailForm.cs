/*
 * Edits one BankFileFormat record in a dialog. The constructor builds the controls, then copies
 * the record's file format, charge payer, FX API credentials, SEPA fields and fee currency into
 * them. Picking an FX API tab writes the API type into the record at once, and Save later reads
 * that type to decide which tab's credential boxes to copy back. Save validates first, maps the
 * controls back onto the record, and sets DialogResult to OK only when the record's own Save
 * succeeds. Cancel sets DialogResult to Cancel without copying the controls back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Inherits ShowValidateMessagesIfAny and HasErrors from StandardControls.FormControl, and Save
    /// depends on both.
    /// </summary>
    public class BankFileDetailForm : StandardControls.FormControl
    {
        #region Constructor 
        /// <summary>
        /// InitializeComponent must run first because Initialize writes into controls that stay
        /// null until it creates them. BankFile is already set by its field initializer, which runs
        /// before this body.
        /// </summary>
        public BankFileDetailForm()
        {
            InitializeComponent();

            Initialize();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Every control value set here comes from the record, overriding designer defaults such as
        /// the pre-checked Barclays and payer-pays-all buttons.
        /// </summary>
        private void Initialize()
        {
            // Any format not matched below is shown as JalraRia, and saving maps it back to JalraRia.
            if (BankFile.FormatType == BankFileFormat.FileFormatType.Barclays)
            {
                barclaysRadioButton.Checked = true;
            }
            else if (BankFile.FormatType == BankFileFormat.FileFormatType.EQ)
            {
                EQRadioButton.Checked = true;
            }
            else if (BankFile.FormatType == BankFileFormat.FileFormatType.SEPA)
            {
                SepaRadioButton.Checked = true;
            }
            else if(BankFile.FormatType == BankFileFormat.FileFormatType.BarclaysMT103)
            {
                barclaysMT103RadioButton.Checked = true;
            }
            else if(BankFile.FormatType == BankFileFormat.FileFormatType.Ebury)
            {
                EburyFileRadioButton.Checked = true;
            }
            else
            {
                JalraRiaRadioButton.Checked = true;
            }

            // A charge payer other than the two named values is shown as respective charges, which
            // matches the final else in Save.
            if (BankFile.ChargePayer == BankFileFormat.ChargePayerType.PayerPaysAll)
            {
                payerPaysAllRadioButton.Checked = true;
            }
            else if (BankFile.ChargePayer == BankFileFormat.ChargePayerType.BenPaysAll)
            {
                beneficiaryPaysAllRadioButton.Checked = true;
            }
            else
            {
                payRespectiveChargesRadioButton.Checked = true;
            }

            DisableEarliestValueDateCheckBox.Checked = BankFile.DisableEarliestValueDate;
            // The Global Reach and Ebury boxes load the same PaymentProcessing properties, so both
            // tabs start with the same URL, client code and user name. Save copies back only the
            // tab of the current API type, so edits on the other tab are dropped.
            globalServiceURLControl.Text = BankFile.PaymentProcessingURL;
            eburyServiceURLControl.Text = BankFile.PaymentProcessingURL;
            globalClientCodeControl.Text = BankFile.PaymentProcessingClientCode;
            eburyClientCodeControl.Text = BankFile.PaymentProcessingClientCode;
            globalUserNameControl.Text = BankFile.PaymentProcessingUserName;
            eburyUserNameControl.Text = BankFile.PaymentProcessingUserName;
            // Auth URL, client secret and client ID exist only on the Ebury tab.
            eburyAuthURLControl.Text = BankFile.PaymentProcessingAuthURL;
            eburyClientSecretControl.Text = BankFile.PaymentProcessingClientSecret;
            eburyClientIDControl.Text = BankFile.PaymentProcessingClientID;

            // Cambridge FX has its own properties, so its tab never shares values with the other
            // two.
            cambridgeServiceURLControl.Text = BankFile.CambridgeFXURL;
            cambridgeClientSecretControl.Text = BankFile.CambridgeFXClientSecret;
            // The client code is held as an integer and shown as text; Save parses it back.
            cambridgeClientCodeControl.Text = BankFile.CambridgeFXClientCode.ToString();
            cambridgePartnerKeyControl.Text = BankFile.CambridgeFXPartnerKey;

            // The three checks are independent, and at most one matches. For any other API type no
            // tab is chosen here, so the designer's SelectedIndex of 0 leaves Global Reach
            // showing.
            if (BankFile.PaymentProcessingAPIType == BankFileFormat.APIType.GlobalReachPartners)
            {
                FxApiTabControl.SelectedTab = GRPTabPage;
            }
            if (BankFile.PaymentProcessingAPIType == BankFileFormat.APIType.Ebury)
            {
                FxApiTabControl.SelectedTab = EburyTabPage;
            }
            if (BankFile.PaymentProcessingAPIType == BankFileFormat.APIType.CambridgeFX)
            {
                FxApiTabControl.SelectedTab = CambridgeFXTabPage;
            }
            custToCustControl.Text = BankFile.CustToCust;
            debtorNameControl.Text = BankFile.DebtorName;
            originatorControl.Text = BankFile.OriginatorID;

            // The list is created on the first call; later calls call Refresh on the existing list
            // instead of creating a new one.
            if (listOfCurrency == null)
            {
                listOfCurrency = new CurrencyList();
            }
            else
            {
                listOfCurrency.Refresh();
            }

            // Setting Checked raises CheckedChanged only when the value changes, so the explicit
            // Refresh call below is still needed when the value stays false.
            feeInAccountCheckBox.Checked = BankFile.FeeInAccountCurrency;

            var list = new System.Collections.Generic.List<StandardControls.SelectItem>();
            // Items are read through dynamic, so Symbol and ID are resolved at run time, and an
            // item without either member throws here. Each item becomes a SelectItem that shows
            // the symbol and carries the ID as its value.
            foreach (dynamic item in listOfCurrency.Items)
            {
                list.Add(new StandardControls.SelectItem { Text = item.Symbol, Value = item.ID });
            }

            currencyCustomComboBox.ManualBind(list, -1);
            // The current fee currency is shown by writing its symbol, looked up from
            // FeeCurrencyID through Helper, into the combo text.
            currencyCustomComboBox.Text = Helper.GetCurrencySymbolForAAC(BankFile.FeeCurrencyID);

            Setting.Global.ChangeColours(this);
            // This calls the private Refresh below, not Control.Refresh, to set the combo's
            // enabled state once the checkbox holds the record's value.
            Refresh();
        }

        private void Save()
        {
            // validate
            ShowValidateMessagesIfAny();
            // When validation fails, nothing is copied into BankFile and DialogResult stays unset.
            if (HasErrors)
            {
                return;
            }

            // The radio buttons share one group box, so exactly one is checked. The final else
            // therefore means JalraRia.
            if (barclaysRadioButton.Checked)
            {
                BankFile.FormatType = BankFileFormat.FileFormatType.Barclays;
            }
            else if (EQRadioButton.Checked)
            {
                BankFile.FormatType = BankFileFormat.FileFormatType.EQ;
            }
            else if (SepaRadioButton.Checked)
            {
                BankFile.FormatType = BankFileFormat.FileFormatType.SEPA;
            }
            else if(barclaysMT103RadioButton.Checked)
            {
                BankFile.FormatType = BankFileFormat.FileFormatType.BarclaysMT103;
            }
            else if (EburyFileRadioButton.Checked)
            {
                BankFile.FormatType = BankFileFormat.FileFormatType.Ebury;
            }
            else
            {
                BankFile.FormatType = BankFileFormat.FileFormatType.JalraRia;
            }

            if (payerPaysAllRadioButton.Checked)
            {
                BankFile.ChargePayer = BankFileFormat.ChargePayerType.PayerPaysAll;
            }
            else if(beneficiaryPaysAllRadioButton.Checked)
            {
                BankFile.ChargePayer = BankFileFormat.ChargePayerType.BenPaysAll;
            }
            else
            {
                BankFile.ChargePayer = BankFileFormat.ChargePayerType.PayRespective;
            }

            BankFile.DisableEarliestValueDate = DisableEarliestValueDateCheckBox.Checked;

            // ChangeFXAPI has already set PaymentProcessingAPIType from the chosen tab, so only
            // that tab's boxes are copied. The other APIs' properties keep the values they were
            // loaded with.
            if (BankFile.PaymentProcessingAPIType == BankFileFormat.APIType.GlobalReachPartners)
            {
                BankFile.PaymentProcessingURL = globalServiceURLControl.Text;
                BankFile.PaymentProcessingClientCode = globalClientCodeControl.Text;
                BankFile.PaymentProcessingUserName = globalUserNameControl.Text;
            }
            if (BankFile.PaymentProcessingAPIType == BankFileFormat.APIType.Ebury)
            {
                BankFile.PaymentProcessingURL = eburyServiceURLControl.Text;
                BankFile.PaymentProcessingClientCode = eburyClientCodeControl.Text;
                BankFile.PaymentProcessingUserName = eburyUserNameControl.Text;
                BankFile.PaymentProcessingAuthURL = eburyAuthURLControl.Text;
                BankFile.PaymentProcessingClientSecret = eburyClientSecretControl.Text;
                BankFile.PaymentProcessingClientID = eburyClientIDControl.Text;
            }
            if (BankFile.PaymentProcessingAPIType == BankFileFormat.APIType.CambridgeFX)
            {
                BankFile.CambridgeFXURL = cambridgeServiceURLControl.Text;
                BankFile.CambridgeFXClientSecret = cambridgeClientSecretControl.Text;
                BankFile.CambridgeFXPartnerKey = cambridgePartnerKeyControl.Text;

                // TryParse sets ClientCode to 0 on failure, but the code is stored only on
                // success. For example, "4021" stores 4021, while an empty box, letters or a
                // number beyond int range leave the stored code unchanged.
                int ClientCode = -1;
                if (int.TryParse(cambridgeClientCodeControl.Text, out ClientCode))
                {
                    BankFile.CambridgeFXClientCode = ClientCode;
                }
            }

            BankFile.FeeInAccountCurrency = feeInAccountCheckBox.Checked;

            // -1 means no fee currency. The selection is saved even while the combo is disabled
            // because the fee is in account currency.
            if (currencyCustomComboBox.SelectedItem == null)
            {
                BankFile.FeeCurrencyID = -1;
            }
            else
            {
                BankFile.FeeCurrencyID = currencyCustomComboBox.SelectedItem.Value;
            }

            BankFile.CustToCust = custToCustControl.Text;
            BankFile.DebtorName = debtorNameControl.Text;
            BankFile.OriginatorID = originatorControl.Text;

            // The record's own Save decides the result. When it returns false, DialogResult stays
            // unset and the edits remain only in the in-memory record.
            if (BankFile.Save())
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Within this class this method hides the inherited Control.Refresh, so it repaints
        /// nothing. It only enables the currency combo while the fee is not in account currency.
        /// </summary>
        private void Refresh()
        {
            currencyCustomComboBox.Enabled = !feeInAccountCheckBox.Checked;
        }

        /// <summary>
        /// BankFile.Save is not called here, but an API type chosen by a tab click stays set on the
        /// in-memory record.
        /// </summary>
        private void Cancel()
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Maps the selected page to the record's API type. A page other than the three known ones
        /// leaves the type unchanged.
        /// </summary>
        private void ChangeFXAPI(TabPage Page)
        {
            if (Page == GRPTabPage)
            {
                BankFile.PaymentProcessingAPIType = BankFileFormat.APIType.GlobalReachPartners;
            }
            if (Page == EburyTabPage)
            {
                BankFile.PaymentProcessingAPIType = BankFileFormat.APIType.Ebury;
            }
            if (Page == CambridgeFXTabPage)
            {
                BankFile.PaymentProcessingAPIType = BankFileFormat.APIType.CambridgeFX;
            }
        }
        #endregion

        #region Event handlers
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void feeInAccountCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// TabControl raises Selected after the tab changes, so the record's API type follows the
        /// visible tab before Save reads it.
        /// </summary>
        private void FxApiTabControl_Selected(object sender, TabControlEventArgs e)
        {
            ChangeFXAPI(e.TabPage);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, when disposing is true.
        /// The base class then releases the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            OKButton = new StandardControls.ButtonControl();
            cancelButton = new StandardControls.ButtonControl();
            barclaysRadioButton = new RadioButton();
            EQRadioButton = new RadioButton();
            payerPaysAllRadioButton = new RadioButton();
            beneficiaryPaysAllRadioButton = new RadioButton();
            payRespectiveChargesRadioButton = new RadioButton();
            fileFormatGroupBox = new GroupBox();
            EburyFileRadioButton = new RadioButton();
            barclaysMT103RadioButton = new RadioButton();
            SepaRadioButton = new RadioButton();
            JalraRiaRadioButton = new RadioButton();
            chargePayerGroupBox = new GroupBox();
            feeInAccountCheckBox = new CheckBox();
            feeGroupBox = new GroupBox();
            currencyCustomComboBox = new StandardControls.ComboControl();
            DisableEarliestValueDateCheckBox = new CheckBox();
            FXAPIGroupBox = new GroupBox();
            FxApiTabControl = new TabControl();
            GRPTabPage = new TabPage();
            globalUserNameControl = new StandardControls.TextControl();
            globalClientCodeControl = new StandardControls.TextControl();
            globalServiceURLControl = new StandardControls.TextControl();
            EburyTabPage = new TabPage();
            eburyClientIDControl = new StandardControls.TextControl();
            eburyUserNameControl = new StandardControls.TextControl();
            eburyClientCodeControl = new StandardControls.TextControl();
            eburyAuthURLControl = new StandardControls.TextControl();
            eburyServiceURLControl = new StandardControls.TextControl();
            eburyClientSecretControl = new StandardControls.TextControl();
            CambridgeFXTabPage = new TabPage();
            cambridgeClientSecretControl = new StandardControls.TextControl();
            cambridgePartnerKeyControl = new StandardControls.TextControl();
            cambridgeServiceURLControl = new StandardControls.TextControl();
            cambridgeClientCodeControl = new StandardControls.TextControl();
            SEPAGroupBox = new GroupBox();
            originatorControl = new StandardControls.TextControl();
            debtorNameControl = new StandardControls.TextControl();
            custToCustControl = new StandardControls.TextControl();
            fileFormatGroupBox.SuspendLayout();
            chargePayerGroupBox.SuspendLayout();
            feeGroupBox.SuspendLayout();
            FXAPIGroupBox.SuspendLayout();
            FxApiTabControl.SuspendLayout();
            GRPTabPage.SuspendLayout();
            EburyTabPage.SuspendLayout();
            CambridgeFXTabPage.SuspendLayout();
            SEPAGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // OKButton
            // 
            OKButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            OKButton.Location = new Point(425, 585);
            OKButton.Name = "OKButton";
            OKButton.Size = new Size(75, 23);
            OKButton.TabIndex = 7;
            OKButton.Text = "OK";
            OKButton.UseVisualStyleBackColor = true;
            OKButton.Click += OKButton_Click;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            cancelButton.Location = new Point(506, 585);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 8;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // 
            // barclaysRadioButton
            // 
            barclaysRadioButton.AutoSize = true;
            barclaysRadioButton.Checked = true;
            barclaysRadioButton.Location = new Point(12, 19);
            barclaysRadioButton.Name = "barclaysRadioButton";
            barclaysRadioButton.Size = new Size(65, 17);
            barclaysRadioButton.TabIndex = 0;
            barclaysRadioButton.TabStop = true;
            barclaysRadioButton.Text = "Barclays";
            barclaysRadioButton.UseVisualStyleBackColor = true;
            // 
            // EQRadioButton
            // 
            EQRadioButton.AutoSize = true;
            EQRadioButton.Location = new Point(12, 42);
            EQRadioButton.Name = "EQRadioButton";
            EQRadioButton.Size = new Size(40, 17);
            EQRadioButton.TabIndex = 1;
            EQRadioButton.Text = "EQ";
            EQRadioButton.UseVisualStyleBackColor = true;
            // 
            // payerPaysAllRadioButton
            // 
            payerPaysAllRadioButton.AutoSize = true;
            payerPaysAllRadioButton.Checked = true;
            payerPaysAllRadioButton.Location = new Point(12, 19);
            payerPaysAllRadioButton.Name = "payerPaysAllRadioButton";
            payerPaysAllRadioButton.Size = new Size(131, 17);
            payerPaysAllRadioButton.TabIndex = 0;
            payerPaysAllRadioButton.TabStop = true;
            payerPaysAllRadioButton.Text = "Payer pays all charges";
            payerPaysAllRadioButton.UseVisualStyleBackColor = true;
            // 
            // beneficiaryPaysAllRadioButton
            // 
            beneficiaryPaysAllRadioButton.AutoSize = true;
            beneficiaryPaysAllRadioButton.Location = new Point(12, 41);
            beneficiaryPaysAllRadioButton.Name = "beneficiaryPaysAllRadioButton";
            beneficiaryPaysAllRadioButton.Size = new Size(156, 17);
            beneficiaryPaysAllRadioButton.TabIndex = 1;
            beneficiaryPaysAllRadioButton.Text = "Beneficiary pays all charges";
            beneficiaryPaysAllRadioButton.UseVisualStyleBackColor = true;
            // 
            // payRespectiveChargesRadioButton
            // 
            payRespectiveChargesRadioButton.AutoSize = true;
            payRespectiveChargesRadioButton.Location = new Point(12, 64);
            payRespectiveChargesRadioButton.Name = "payRespectiveChargesRadioButton";
            payRespectiveChargesRadioButton.Size = new Size(222, 17);
            payRespectiveChargesRadioButton.TabIndex = 2;
            payRespectiveChargesRadioButton.Text = "Payer/Beneficiary pay respective charges";
            payRespectiveChargesRadioButton.UseVisualStyleBackColor = true;
            // 
            // fileFormatGroupBox
            // 
            fileFormatGroupBox.Controls.Add(EburyFileRadioButton);
            fileFormatGroupBox.Controls.Add(barclaysMT103RadioButton);
            fileFormatGroupBox.Controls.Add(SepaRadioButton);
            fileFormatGroupBox.Controls.Add(JalraRiaRadioButton);
            fileFormatGroupBox.Controls.Add(barclaysRadioButton);
            fileFormatGroupBox.Controls.Add(EQRadioButton);
            fileFormatGroupBox.Location = new Point(12, 12);
            fileFormatGroupBox.Name = "fileFormatGroupBox";
            fileFormatGroupBox.Size = new Size(286, 119);
            fileFormatGroupBox.TabIndex = 0;
            fileFormatGroupBox.TabStop = false;
            fileFormatGroupBox.Text = "File Format";
            // 
            // EburyFileRadioButton
            // 
            EburyFileRadioButton.AutoSize = true;
            EburyFileRadioButton.Location = new Point(103, 42);
            EburyFileRadioButton.Name = "EburyFileRadioButton";
            EburyFileRadioButton.Size = new Size(52, 17);
            EburyFileRadioButton.TabIndex = 5;
            EburyFileRadioButton.Text = "Ebury";
            EburyFileRadioButton.UseVisualStyleBackColor = true;
            // 
            // barclaysMT103RadioButton
            // 
            barclaysMT103RadioButton.AutoSize = true;
            barclaysMT103RadioButton.Location = new Point(103, 19);
            barclaysMT103RadioButton.Name = "barclaysMT103RadioButton";
            barclaysMT103RadioButton.Size = new Size(102, 17);
            barclaysMT103RadioButton.TabIndex = 4;
            barclaysMT103RadioButton.Text = "Barclays MT103";
            barclaysMT103RadioButton.UseVisualStyleBackColor = true;
            // 
            // SepaRadioButton
            // 
            SepaRadioButton.AutoSize = true;
            SepaRadioButton.Location = new Point(12, 88);
            SepaRadioButton.Name = "SepaRadioButton";
            SepaRadioButton.Size = new Size(53, 17);
            SepaRadioButton.TabIndex = 3;
            SepaRadioButton.Text = "SEPA";
            SepaRadioButton.UseVisualStyleBackColor = true;
            // 
            // JalraRiaRadioButton
            // 
            JalraRiaRadioButton.AutoSize = true;
            JalraRiaRadioButton.Location = new Point(12, 65);
            JalraRiaRadioButton.Name = "JalraRiaRadioButton";
            JalraRiaRadioButton.Size = new Size(48, 17);
            JalraRiaRadioButton.TabIndex = 2;
            JalraRiaRadioButton.Text = "JalraRia";
            JalraRiaRadioButton.UseVisualStyleBackColor = true;
            // 
            // chargePayerGroupBox
            // 
            chargePayerGroupBox.Controls.Add(payerPaysAllRadioButton);
            chargePayerGroupBox.Controls.Add(beneficiaryPaysAllRadioButton);
            chargePayerGroupBox.Controls.Add(payRespectiveChargesRadioButton);
            chargePayerGroupBox.Location = new Point(12, 137);
            chargePayerGroupBox.Name = "chargePayerGroupBox";
            chargePayerGroupBox.Size = new Size(286, 100);
            chargePayerGroupBox.TabIndex = 1;
            chargePayerGroupBox.TabStop = false;
            chargePayerGroupBox.Text = "Charge Payer";
            // 
            // feeInAccountCheckBox
            // 
            feeInAccountCheckBox.Location = new Point(6, 19);
            feeInAccountCheckBox.Name = "feeInAccountCheckBox";
            feeInAccountCheckBox.Size = new Size(218, 24);
            feeInAccountCheckBox.TabIndex = 0;
            feeInAccountCheckBox.Text = "Fee in Account Currency";
            feeInAccountCheckBox.UseVisualStyleBackColor = true;
            feeInAccountCheckBox.CheckedChanged += feeInAccountCheckBox_CheckedChanged;
            // 
            // feeGroupBox
            // 
            feeGroupBox.Controls.Add(currencyCustomComboBox);
            feeGroupBox.Controls.Add(feeInAccountCheckBox);
            feeGroupBox.Location = new Point(12, 243);
            feeGroupBox.Name = "feeGroupBox";
            feeGroupBox.Size = new Size(286, 100);
            feeGroupBox.TabIndex = 2;
            feeGroupBox.TabStop = false;
            feeGroupBox.Text = "Fee";
            // 
            // currencyCustomComboBox
            // 
            currencyCustomComboBox.BackColor = Color.Transparent;
            currencyCustomComboBox.Binding = "";
            currencyCustomComboBox.Label = "Currency:";
            currencyCustomComboBox.Location = new Point(6, 46);
            currencyCustomComboBox.MaximumSize = new Size(0, 0);
            currencyCustomComboBox.MinimumSize = new Size(110, 31);
            currencyCustomComboBox.Name = "currencyCustomComboBox";
            currencyCustomComboBox.Required = true;
            currencyCustomComboBox.SelectedValue = null;
            currencyCustomComboBox.Size = new Size(274, 45);
            currencyCustomComboBox.TabIndex = 13;
            // 
            // DisableEarliestValueDateCheckBox
            // 
            DisableEarliestValueDateCheckBox.Location = new Point(309, 271);
            DisableEarliestValueDateCheckBox.Name = "DisableEarliestValueDateCheckBox";
            DisableEarliestValueDateCheckBox.Size = new Size(246, 24);
            DisableEarliestValueDateCheckBox.TabIndex = 6;
            DisableEarliestValueDateCheckBox.Text = "Disable earliest value date";
            DisableEarliestValueDateCheckBox.UseVisualStyleBackColor = true;
            // 
            // FXAPIGroupBox
            // 
            FXAPIGroupBox.Controls.Add(FxApiTabControl);
            FXAPIGroupBox.Location = new Point(12, 349);
            FXAPIGroupBox.Name = "FXAPIGroupBox";
            FXAPIGroupBox.Size = new Size(569, 229);
            FXAPIGroupBox.TabIndex = 3;
            FXAPIGroupBox.TabStop = false;
            FXAPIGroupBox.Text = "FX API";
            // 
            // FxApiTabControl
            // 
            FxApiTabControl.Appearance = TabAppearance.Buttons;
            FxApiTabControl.Controls.Add(GRPTabPage);
            FxApiTabControl.Controls.Add(EburyTabPage);
            FxApiTabControl.Controls.Add(CambridgeFXTabPage);
            FxApiTabControl.Location = new Point(11, 19);
            FxApiTabControl.Name = "FxApiTabControl";
            FxApiTabControl.SelectedIndex = 0;
            FxApiTabControl.Size = new Size(552, 204);
            FxApiTabControl.TabIndex = 0;
            FxApiTabControl.Selected += FxApiTabControl_Selected;
            // 
            // GRPTabPage
            // 
            GRPTabPage.Controls.Add(globalUserNameControl);
            GRPTabPage.Controls.Add(globalClientCodeControl);
            GRPTabPage.Controls.Add(globalServiceURLControl);
            GRPTabPage.Location = new Point(4, 25);
            GRPTabPage.Name = "GRPTabPage";
            GRPTabPage.Padding = new Padding(3);
            GRPTabPage.Size = new Size(544, 175);
            GRPTabPage.TabIndex = 0;
            GRPTabPage.Text = "Global Reach Partners";
            GRPTabPage.UseVisualStyleBackColor = true;
            // 
            // globalUserNameControl
            // 
            globalUserNameControl.BackColor = Color.Transparent;
            globalUserNameControl.Binding = "";
            globalUserNameControl.Inline = true;
            globalUserNameControl.Label = "UserName:";
            globalUserNameControl.Location = new Point(3, 63);
            globalUserNameControl.MaxLength = 50;
            globalUserNameControl.MinimumSize = new Size(110, 20);
            globalUserNameControl.Name = "globalUserNameControl";
            globalUserNameControl.Size = new Size(530, 20);
            globalUserNameControl.TabIndex = 2;
            // 
            // globalClientCodeControl
            // 
            globalClientCodeControl.BackColor = Color.Transparent;
            globalClientCodeControl.Binding = "";
            globalClientCodeControl.Inline = true;
            globalClientCodeControl.Label = "Client Code:";
            globalClientCodeControl.Location = new Point(3, 37);
            globalClientCodeControl.MaxLength = 50;
            globalClientCodeControl.MinimumSize = new Size(110, 20);
            globalClientCodeControl.Name = "globalClientCodeControl";
            globalClientCodeControl.Size = new Size(530, 20);
            globalClientCodeControl.TabIndex = 1;
            // 
            // globalServiceURLControl
            // 
            globalServiceURLControl.BackColor = Color.Transparent;
            globalServiceURLControl.Binding = "";
            globalServiceURLControl.Inline = true;
            globalServiceURLControl.Label = "Service URL:";
            globalServiceURLControl.Location = new Point(3, 11);
            globalServiceURLControl.MaxLength = 150;
            globalServiceURLControl.MinimumSize = new Size(110, 20);
            globalServiceURLControl.Name = "globalServiceURLControl";
            globalServiceURLControl.Size = new Size(530, 20);
            globalServiceURLControl.TabIndex = 0;
            // 
            // EburyTabPage
            // 
            EburyTabPage.Controls.Add(eburyClientIDControl);
            EburyTabPage.Controls.Add(eburyUserNameControl);
            EburyTabPage.Controls.Add(eburyClientCodeControl);
            EburyTabPage.Controls.Add(eburyAuthURLControl);
            EburyTabPage.Controls.Add(eburyServiceURLControl);
            EburyTabPage.Controls.Add(eburyClientSecretControl);
            EburyTabPage.Location = new Point(4, 25);
            EburyTabPage.Name = "EburyTabPage";
            EburyTabPage.Padding = new Padding(3);
            EburyTabPage.Size = new Size(539, 175);
            EburyTabPage.TabIndex = 1;
            EburyTabPage.Text = "Ebury";
            EburyTabPage.UseVisualStyleBackColor = true;
            // 
            // eburyClientIDControl
            // 
            eburyClientIDControl.BackColor = Color.Transparent;
            eburyClientIDControl.Binding = "";
            eburyClientIDControl.Inline = true;
            eburyClientIDControl.Label = "Client ID:";
            eburyClientIDControl.Location = new Point(3, 141);
            eburyClientIDControl.MaxLength = 150;
            eburyClientIDControl.MinimumSize = new Size(110, 20);
            eburyClientIDControl.Name = "eburyClientIDControl";
            eburyClientIDControl.Size = new Size(530, 20);
            eburyClientIDControl.TabIndex = 22;
            // 
            // eburyUserNameControl
            // 
            eburyUserNameControl.BackColor = Color.Transparent;
            eburyUserNameControl.Binding = "";
            eburyUserNameControl.Inline = true;
            eburyUserNameControl.Label = "UserName:";
            eburyUserNameControl.Location = new Point(3, 63);
            eburyUserNameControl.MaxLength = 50;
            eburyUserNameControl.MinimumSize = new Size(110, 20);
            eburyUserNameControl.Name = "eburyUserNameControl";
            eburyUserNameControl.Size = new Size(530, 20);
            eburyUserNameControl.TabIndex = 18;
            // 
            // eburyClientCodeControl
            // 
            eburyClientCodeControl.BackColor = Color.Transparent;
            eburyClientCodeControl.Binding = "";
            eburyClientCodeControl.Inline = true;
            eburyClientCodeControl.Label = "Client Code:";
            eburyClientCodeControl.Location = new Point(3, 37);
            eburyClientCodeControl.MaxLength = 50;
            eburyClientCodeControl.MinimumSize = new Size(110, 20);
            eburyClientCodeControl.Name = "eburyClientCodeControl";
            eburyClientCodeControl.Size = new Size(530, 20);
            eburyClientCodeControl.TabIndex = 17;
            // 
            // eburyAuthURLControl
            // 
            eburyAuthURLControl.BackColor = Color.Transparent;
            eburyAuthURLControl.Binding = "";
            eburyAuthURLControl.Inline = true;
            eburyAuthURLControl.Label = "Auth URL:";
            eburyAuthURLControl.Location = new Point(3, 115);
            eburyAuthURLControl.MaxLength = 150;
            eburyAuthURLControl.MinimumSize = new Size(110, 20);
            eburyAuthURLControl.Name = "eburyAuthURLControl";
            eburyAuthURLControl.Size = new Size(530, 20);
            eburyAuthURLControl.TabIndex = 21;
            // 
            // eburyServiceURLControl
            // 
            eburyServiceURLControl.BackColor = Color.Transparent;
            eburyServiceURLControl.Binding = "";
            eburyServiceURLControl.Inline = true;
            eburyServiceURLControl.Label = "Service URL:";
            eburyServiceURLControl.Location = new Point(3, 11);
            eburyServiceURLControl.MaxLength = 150;
            eburyServiceURLControl.MinimumSize = new Size(110, 20);
            eburyServiceURLControl.Name = "eburyServiceURLControl";
            eburyServiceURLControl.Size = new Size(530, 20);
            eburyServiceURLControl.TabIndex = 16;
            // 
            // eburyClientSecretControl
            // 
            eburyClientSecretControl.BackColor = Color.Transparent;
            eburyClientSecretControl.Binding = "";
            eburyClientSecretControl.Inline = true;
            eburyClientSecretControl.Label = "Client Secret:";
            eburyClientSecretControl.Location = new Point(3, 89);
            eburyClientSecretControl.MaxLength = 150;
            eburyClientSecretControl.MinimumSize = new Size(110, 20);
            eburyClientSecretControl.Name = "eburyClientSecretControl";
            eburyClientSecretControl.Size = new Size(530, 20);
            eburyClientSecretControl.TabIndex = 20;
            // 
            // CambridgeFXTabPage
            // 
            CambridgeFXTabPage.Controls.Add(cambridgeClientSecretControl);
            CambridgeFXTabPage.Controls.Add(cambridgePartnerKeyControl);
            CambridgeFXTabPage.Controls.Add(cambridgeServiceURLControl);
            CambridgeFXTabPage.Controls.Add(cambridgeClientCodeControl);
            CambridgeFXTabPage.Location = new Point(4, 25);
            CambridgeFXTabPage.Name = "CambridgeFXTabPage";
            CambridgeFXTabPage.Size = new Size(539, 175);
            CambridgeFXTabPage.TabIndex = 2;
            CambridgeFXTabPage.Text = "Cambridge FX";
            CambridgeFXTabPage.UseVisualStyleBackColor = true;
            // 
            // cambridgeClientSecretControl
            // 
            cambridgeClientSecretControl.BackColor = Color.Transparent;
            cambridgeClientSecretControl.Binding = "";
            cambridgeClientSecretControl.Inline = true;
            cambridgeClientSecretControl.Label = "Client Secret:";
            cambridgeClientSecretControl.Location = new Point(3, 63);
            cambridgeClientSecretControl.MaxLength = 150;
            cambridgeClientSecretControl.MinimumSize = new Size(110, 20);
            cambridgeClientSecretControl.Name = "cambridgeClientSecretControl";
            cambridgeClientSecretControl.Size = new Size(530, 20);
            cambridgeClientSecretControl.TabIndex = 48;
            // 
            // cambridgePartnerKeyControl
            // 
            cambridgePartnerKeyControl.BackColor = Color.Transparent;
            cambridgePartnerKeyControl.Binding = "";
            cambridgePartnerKeyControl.Inline = true;
            cambridgePartnerKeyControl.Label = "Partner Key:";
            cambridgePartnerKeyControl.Location = new Point(3, 89);
            cambridgePartnerKeyControl.MaxLength = 200;
            cambridgePartnerKeyControl.MinimumSize = new Size(110, 20);
            cambridgePartnerKeyControl.Name = "cambridgePartnerKeyControl";
            cambridgePartnerKeyControl.Size = new Size(530, 20);
            cambridgePartnerKeyControl.TabIndex = 49;
            // 
            // cambridgeServiceURLControl
            // 
            cambridgeServiceURLControl.BackColor = Color.Transparent;
            cambridgeServiceURLControl.Binding = "";
            cambridgeServiceURLControl.Inline = true;
            cambridgeServiceURLControl.Label = "Service URL:";
            cambridgeServiceURLControl.Location = new Point(3, 11);
            cambridgeServiceURLControl.MaxLength = 150;
            cambridgeServiceURLControl.MinimumSize = new Size(110, 20);
            cambridgeServiceURLControl.Name = "cambridgeServiceURLControl";
            cambridgeServiceURLControl.Size = new Size(530, 20);
            cambridgeServiceURLControl.TabIndex = 46;
            // 
            // cambridgeClientCodeControl
            // 
            cambridgeClientCodeControl.BackColor = Color.Transparent;
            cambridgeClientCodeControl.Binding = "";
            cambridgeClientCodeControl.Inline = true;
            cambridgeClientCodeControl.Label = "Client Code:";
            cambridgeClientCodeControl.Location = new Point(3, 37);
            cambridgeClientCodeControl.MinimumSize = new Size(110, 20);
            cambridgeClientCodeControl.Name = "cambridgeClientCodeControl";
            cambridgeClientCodeControl.Size = new Size(530, 20);
            cambridgeClientCodeControl.TabIndex = 47;
            // 
            // SEPAGroupBox
            // 
            SEPAGroupBox.Controls.Add(originatorControl);
            SEPAGroupBox.Controls.Add(debtorNameControl);
            SEPAGroupBox.Location = new Point(304, 137);
            SEPAGroupBox.Name = "SEPAGroupBox";
            SEPAGroupBox.Size = new Size(277, 128);
            SEPAGroupBox.TabIndex = 5;
            SEPAGroupBox.TabStop = false;
            SEPAGroupBox.Text = "SEPA";
            // 
            // originatorControl
            // 
            originatorControl.BackColor = Color.Transparent;
            originatorControl.Binding = "";
            originatorControl.Inline = true;
            originatorControl.Label = "Originator ID:";
            originatorControl.LabelWidth = 100;
            originatorControl.Location = new Point(6, 70);
            originatorControl.MaxLength = 200;
            originatorControl.MinimumSize = new Size(110, 31);
            originatorControl.Name = "originatorControl";
            originatorControl.Size = new Size(260, 31);
            originatorControl.TabIndex = 1;
            // 
            // debtorNameControl
            // 
            debtorNameControl.BackColor = Color.Transparent;
            debtorNameControl.Binding = "";
            debtorNameControl.Inline = true;
            debtorNameControl.Label = "Debtor Name:";
            debtorNameControl.LabelWidth = 100;
            debtorNameControl.Location = new Point(6, 25);
            debtorNameControl.MaxLength = 200;
            debtorNameControl.MinimumSize = new Size(110, 31);
            debtorNameControl.Name = "debtorNameControl";
            debtorNameControl.Size = new Size(260, 31);
            debtorNameControl.TabIndex = 0;
            // 
            // custToCustControl
            // 
            custToCustControl.BackColor = Color.Transparent;
            custToCustControl.Binding = "";
            custToCustControl.Label = "Customer to customer instructions EQ only";
            custToCustControl.Location = new Point(304, 12);
            custToCustControl.MaximumSize = new Size(0, 0);
            custToCustControl.MaxLength = 200;
            custToCustControl.MinimumSize = new Size(110, 31);
            custToCustControl.MultiLine = true;
            custToCustControl.Name = "custToCustControl";
            custToCustControl.Size = new Size(277, 119);
            custToCustControl.TabIndex = 4;
            // 
            // BankFileDetailForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(593, 620);
            ControlBox = false;
            Controls.Add(custToCustControl);
            Controls.Add(SEPAGroupBox);
            Controls.Add(DisableEarliestValueDateCheckBox);
            Controls.Add(FXAPIGroupBox);
            Controls.Add(feeGroupBox);
            Controls.Add(chargePayerGroupBox);
            Controls.Add(fileFormatGroupBox);
            Controls.Add(cancelButton);
            Controls.Add(OKButton);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BankFileDetailForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Bank File Format";
            fileFormatGroupBox.ResumeLayout(false);
            fileFormatGroupBox.PerformLayout();
            chargePayerGroupBox.ResumeLayout(false);
            chargePayerGroupBox.PerformLayout();
            feeGroupBox.ResumeLayout(false);
            FXAPIGroupBox.ResumeLayout(false);
            FxApiTabControl.ResumeLayout(false);
            GRPTabPage.ResumeLayout(false);
            EburyTabPage.ResumeLayout(false);
            CambridgeFXTabPage.ResumeLayout(false);
            SEPAGroupBox.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion

        #region Fields
        private StandardControls.ButtonControl OKButton;
        private StandardControls.ButtonControl cancelButton;
        private RadioButton barclaysRadioButton;
        private RadioButton EQRadioButton;
        private RadioButton payerPaysAllRadioButton;
        private RadioButton beneficiaryPaysAllRadioButton;
        private RadioButton payRespectiveChargesRadioButton;
        private GroupBox fileFormatGroupBox;
        private GroupBox chargePayerGroupBox;
        private RadioButton JalraRiaRadioButton;
        private CheckBox feeInAccountCheckBox;
        private GroupBox feeGroupBox;
        /// <summary>
        /// Supplies the currencies for the fee combo; it is created on the first Initialize and
        /// refreshed on later ones.
        /// </summary>
        private CurrencyList listOfCurrency;
        private CheckBox DisableEarliestValueDateCheckBox;
        private GroupBox FXAPIGroupBox;

        /// <summary>
        /// The record being edited. Its initializer runs before the constructor body, so Initialize
        /// reads a freshly constructed BankFileFormat, which the form changes in place and persists
        /// through its Save method.
        /// </summary>
        private BankFileFormat BankFile = new BankFileFormat();
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private GroupBox SEPAGroupBox;
        private RadioButton SepaRadioButton;
        private RadioButton barclaysMT103RadioButton;
        private RadioButton EburyFileRadioButton;
        /// <summary>
        /// Changing the selected tab sets BankFile.PaymentProcessingAPIType through
        /// FxApiTabControl_Selected.
        /// </summary>
        private TabControl FxApiTabControl;
        private TabPage GRPTabPage;
        private TabPage EburyTabPage;
        private TabPage CambridgeFXTabPage;
        private StandardControls.TextControl custToCustControl;
        private StandardControls.TextControl debtorNameControl;
        private StandardControls.TextControl originatorControl;
        private StandardControls.TextControl globalServiceURLControl;
        private StandardControls.TextControl globalClientCodeControl;
        private StandardControls.TextControl globalUserNameControl;
        private StandardControls.TextControl eburyUserNameControl;
        private StandardControls.TextControl eburyClientCodeControl;
        private StandardControls.TextControl eburyServiceURLControl;
        private StandardControls.TextControl eburyClientIDControl;
        private StandardControls.TextControl eburyAuthURLControl;
        private StandardControls.TextControl eburyClientSecretControl;
        private StandardControls.TextControl cambridgeClientSecretControl;
        private StandardControls.TextControl cambridgePartnerKeyControl;
        private StandardControls.TextControl cambridgeServiceURLControl;
        private StandardControls.TextControl cambridgeClientCodeControl;
        /// <summary>
        /// Bound in Initialize to currency symbols with their IDs as values; its SelectedItem.Value
        /// becomes FeeCurrencyID on save.
        /// </summary>
        private StandardControls.ComboControl currencyCustomComboBox;
        #endregion
    }
}
