/*
 * Modal dialog that edits one ContractScheme record belonging to a contract. The constructor loads
 * the record by ID, and Initialize stamps it with the contract, gives it a default start date and
 * binds it to the controls. The form has two states: at first only the template combo and Select
 * button show, and Select copies the template's values into the record through PullInFromTemplate
 * before SelectScheme swaps in the detail controls. SchemeSelected links these steps, and
 * ValidateFields refuses to save until it is set. OK validates and saves, closing with
 * DialogResult.OK, while Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
  public class ContractSchemeDetailsForm : Form
  {
    #region Components

    private System.ComponentModel.IContainer components;

    private Cello.StandardControls.ButtonControl SaveButton;
    private Cello.StandardControls.ButtonControl ExitButton;
    private Label EmployerContributionPercentageLabel;
    private Label EmployeeContributionPercentageLabel;
    private CheckBox EmployerContributionIsPercentageCheckBox;
    private CheckBox EmployeeContributionIsPercentageCheckBox;
    private Cello.StandardControls.NumberControl EmployerContributionNumber;
    private Cello.StandardControls.NumberControl EmployeeContributionNumber;
    private Cello.StandardControls.TextControl ProviderText;
    private CheckBox EmployerPaysBothCheckBox;
    private Cello.StandardControls.DateControl StartDate;
    private Cello.StandardControls.DateControl EndDate;
    private Cello.StandardControls.TextControl NoteText;
    private Cello.StandardControls.ComboControl TemplateCombo;
    private Cello.StandardControls.ButtonControl SelectSchemeButton;
    private Cello.StandardControls.TextControl NameText;
    private Cello.StandardControls.ComboControl EmployeeBatchCodeCombo;
    private Cello.StandardControls.ComboControl EmployerBatchCodeCombo;

    #endregion

    #region Properties

    /// <summary>
    /// Record key passed to the ContractScheme constructor; the list control passes -1 when adding
    /// a new scheme.
    /// </summary>
    public int ID { get; private set; }
    public int ContractID { get; private set; }
    /// <summary>
    /// Used by Initialize as the scheme's start date when the loaded record has none.
    /// </summary>
    public DateTime ContractStartDate { get; set; }
    /// <summary>
    /// Set only by SelectScheme; ValidateFields blocks saving while it is false, so the scheme must
    /// either be chosen from a template or already carry a template ID.
    /// </summary>
    public bool SchemeSelected { get; set; }
    private ContractScheme Data { get; set; }
    /// <summary>
    /// Source for the template combo; Initialize builds a new list when it is null, which is always
    /// the case on the constructor path because nothing assigns it earlier.
    /// </summary>
    public SchemeTemplateList TemplateData { get; set; }
    /// <summary>
    /// Built in Initialize, and only Initialize binds these lists to the two batch code combos.
    /// </summary>
    public BatchCodeList EmployeeBatchCodeList { get; set; }
    public BatchCodeList EmployerBatchCodeList { get; set; }

    #endregion

    #region Constructor

    public ContractSchemeDetailsForm(int ID, int ContractID, DateTime StartDate)
    {
      // Controls must exist before Initialize binds to them, so this runs first.
      InitializeComponent();

      // Set properties

      this.ID = ID;
      this.ContractID = ContractID;
      this.ContractStartDate = StartDate;

      // Initialize data object

      Data = new ContractScheme(ID);

      // Initialize form
      Initialize();
    }

    #endregion

    #region Private Functions

    /// <summary>
    /// Runs once from the constructor after the properties are set, because it reads ContractID and
    /// ContractStartDate.
    /// </summary>
    private void Initialize()
    {
      // Set the contract ID to the value passed into this form.
      // For ContractScheme objects, the ContractID is immaterial since EITHER the user will select a scheme (and the
      // ContractID obviously won't/doesn't change, or the user will use the ContractScheme grid to add/edit schemes in
      // which case the ContractID will have been maintained by the ContractSchemeGrid itself.
      // But what this *does* now mean is that the scheme will now have a reference to the Contract so you wouldn't
      // get notifications about schemes that had a reference to a non-existent (or at least a deleted) Contract.

      Data.SetFieldValue("ContractID", ContractID);

      // We also give the scheme the start date of the contract if it doesn't already have one.
      // e.g newly entered schemes will have a NULL start date until the user manually sets one.

      if (Data.GetFieldAsDateTime("StartDate").IsNull)
      {
        // Done before the bindings below, so the value is already in Data when the StartDate
        // control is bound to it.
        Data.SetFieldValue("StartDate", ContractStartDate);
      }

      // Ensure the templates are loaded
      if (TemplateData == null)
      {
        TemplateData = new SchemeTemplateList();
      }

      // Ties the template list to Data's SchemeTemplateID field, the value that PullInFromTemplate
      // and SelectScheme both read.
      UI.BindObjectToControl(TemplateData, "Name", "ID", Data, "SchemeTemplateID", TemplateCombo);

      // Disable the select button if there are no templates available
      // This prevents errors in SelectScheme() e.g trying to read data after a blank template has been selected.

      if (!TemplateCombo.HasItems)
      {
        SelectSchemeButton.Enabled = false;
      }

      // These detail controls start hidden in the designer and only appear once SelectScheme runs.
      UI.BindObjectToControl(Data, "Name", NameText);
      UI.BindObjectToControl(Data, "Provider", ProviderText);
      UI.BindObjectToControl(Data, "EmployeeContribution", EmployeeContributionNumber);
      UI.BindObjectToControl(Data, "EmployeeContributionIsPercentage", EmployeeContributionIsPercentageCheckBox);
      UI.BindObjectToControl(Data, "EmployerContribution", EmployerContributionNumber);
      UI.BindObjectToControl(Data, "EmployerContributionIsPercentage", EmployerContributionIsPercentageCheckBox);
      UI.BindObjectToControl(Data, "EmployerPaysBoth", EmployerPaysBothCheckBox);
      UI.BindObjectToControl(Data, "StartDate", StartDate);
      UI.BindObjectToControl(Data, "EndDate", EndDate);

      //Batch Code lists
      EmployeeBatchCodeList = new BatchCodeList(BatchCode.BatchTypes.SchemeEE, true);
      // The two lists differ only in batch type, one for each combo below.
      EmployerBatchCodeList = new BatchCodeList(BatchCode.BatchTypes.SchemeER, true);
      
      UI.BindObjectToControl(EmployeeBatchCodeList, "Description", "ID", Data, "EmployeeBatchCodeID", EmployeeBatchCodeCombo);
      UI.BindObjectToControl(EmployerBatchCodeList, "Description", "ID", Data, "EmployerBatchCodeID", EmployerBatchCodeCombo);

      // Called once here so the unit labels match the loaded values, then again on each checkbox
      // change.
      UpdateTypeNames();
      EmployeeContributionIsPercentageCheckBox.CheckedChanged += (s, e) => UpdateTypeNames();
      EmployerContributionIsPercentageCheckBox.CheckedChanged += (s, e) => UpdateTypeNames();

      // If the template ID has been set, pull it all in so the user can verify
      // (No point leaving it to just implicitly pull it in on save since they might go in and expect to see stuff)
      // where the user grid doesnt have templates selectable anyway it only has this dialog where we are forcing
      // the user to choose or ok the selection

      if (Data.GetFieldAsInt("SchemeTemplateID") > 0)
      {
        // Select scheme
        SelectScheme();
      }
    }

    /// <summary>
    /// Updates all related text fields for the support labels.
    /// </summary>
    private void UpdateTypeNames()
    {
      // Example: with the employee checkbox ticked the label reads %, and unticking it makes it
      // read units; the designer default is %.
      EmployeeContributionPercentageLabel.Text = EmployeeContributionIsPercentageCheckBox.Checked ? "%" : "units";
      EmployerContributionPercentageLabel.Text = EmployerContributionIsPercentageCheckBox.Checked ? "%" : "units";
    }

    /// <summary>
    /// Validates the values in the fields of the form.
    /// </summary>
    /// <returns>True if all of the values are valid and contain sensible values.</returns>
    public bool ValidateFields()
    {
      // Limits apply only in percentage mode: 100 passes, 100.5 fails, and 150 passes when the box
      // is unticked because the value is then in units.
      if (EmployeeContributionIsPercentageCheckBox.Checked && EmployeeContributionNumber.Value > 100)
      {
        UI.ShowErrorDialog("Employee contribution percentage cannot be more than 100%");
        return false;
      }
      if (EmployerContributionIsPercentageCheckBox.Checked && EmployerContributionNumber.Value > 100)
      {
        UI.ShowErrorDialog("Employer contribution percentage cannot be more than 100%");
        return false;
      }
      // Checked after the range checks, so a contribution error is reported before a missing
      // selection.
      if (!SchemeSelected)
      {
        UI.ShowErrorDialog("Please select a scheme");
        return false;
      }
      return true;
    }

    /// <summary>
    /// Pulls all of the settings in from the selected template
    /// </summary>
    public void PullInFromTemplate()
    {
      // Only Name, Provider, the two contribution values and their percentage flags are copied
      // below; dates, EmployerPaysBoth and the batch codes keep their current values.
      int TemplateID = Data.GetFieldAsInt("SchemeTemplateID");

      if (TemplateID == 0)
      {
        // We have selected no template
        // Ignore
        return;
      }

      // The template is loaded only to read six fields and is disposed when the block ends.
      using (SchemeTemplate SchemeTemplate = new SchemeTemplate(TemplateID))
      {
        Data.SetFieldValue("Name", SchemeTemplate.GetFieldAsString("Name"));
        Data.SetFieldValue("Provider", SchemeTemplate.GetFieldAsString("Provider"));
        Data.SetFieldValue("EmployeeContribution", SchemeTemplate.GetFieldAsDecimal("EmployeeContribution"));
        Data.SetFieldValue("EmployeeContributionIsPercentage", SchemeTemplate.GetFieldAsBool("EmployeeContributionIsPercentage"));
        Data.SetFieldValue("EmployerContribution", SchemeTemplate.GetFieldAsDecimal("EmployerContribution"));
        Data.SetFieldValue("EmployerContributionIsPercentage", SchemeTemplate.GetFieldAsBool("EmployerContributionIsPercentage"));
      }
    }

    /// <summary>
    /// Selects the scheme, which locks in the selection.
    /// </summary>
    public void SelectScheme()
    {
      //Checks the fields to ensure everything is in place to be able to set the scheme.
      if (Data.GetFieldAsInt("SchemeTemplateID") == 0)
      {
        // Leaves the form in its selection state, so ValidateFields still blocks saving.
        return;
      }

      // Nothing in this form resets the flag, so once a scheme is selected the template combo
      // stays hidden for the life of the form.
      SchemeSelected = true;

      // NameText sits at the same position as TemplateCombo, so hiding one and showing the other
      // swaps them in place; NoteText, OK and Cancel are not toggled.
      TemplateCombo.Visible = !SchemeSelected;
      SelectSchemeButton.Visible = !SchemeSelected;
      NameText.Visible = SchemeSelected;
      ProviderText.Visible = SchemeSelected;
      EmployeeContributionNumber.Visible = SchemeSelected;
      EmployeeContributionPercentageLabel.Visible = SchemeSelected;
      EmployeeContributionIsPercentageCheckBox.Visible = SchemeSelected;
      EmployerContributionNumber.Visible = SchemeSelected;
      EmployerContributionPercentageLabel.Visible = SchemeSelected;
      EmployerContributionIsPercentageCheckBox.Visible = SchemeSelected;
      EmployerPaysBothCheckBox.Visible = SchemeSelected;
      StartDate.Visible = SchemeSelected;
      EndDate.Visible = SchemeSelected;
      EmployeeBatchCodeCombo.Visible = SchemeSelected;
      EmployerBatchCodeCombo.Visible = SchemeSelected;
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Event handler for the click on the save button.
    /// </summary>
    private void SaveButton_Click(object Sender, EventArgs E)
    {
      // Returns before Save, leaving the dialog open so the user can correct the fields.
      if (!ValidateFields())
      {
        return;
      }

      StringList SaveErrors = new StringList();
      // Only a successful save sets DialogResult.OK, which closes a form shown with ShowDialog.
      if (Data.Save(ref SaveErrors))
      {
        DialogResult = DialogResult.OK;
      }
      else
      {
        // The dialog stays open after this, so the user can retry or cancel.
        UI.ShowErrorDialog("The scheme could not be saved." + Environment.NewLine + SaveErrors.Text);
      }
    }

    private void ExitButton_Click(object sender, EventArgs e)
    {
      // Closes without saving; the list control refreshes its data only when the result is OK.
      DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Event handler for the select scheme button.
    /// </summary>
    private void SelectSchemeButton_Click(object Sender, EventArgs E)
    {
      // Order matters: the values are copied first, the labels are then refreshed to match the
      // copied percentage flags, and only then are the detail controls shown.
      PullInFromTemplate();
      UpdateTypeNames();
      SelectScheme();
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Detail controls start with Visible false, and Name and Provider start disabled, so the user
    /// cannot edit the values copied from the template; ControlBox is off, so the form closes
    /// through its OK and Cancel buttons.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractSchemeDetailsForm));
      this.EmployerContributionPercentageLabel = new System.Windows.Forms.Label();
      this.EmployeeContributionPercentageLabel = new System.Windows.Forms.Label();
      this.EmployerContributionIsPercentageCheckBox = new System.Windows.Forms.CheckBox();
      this.EmployeeContributionIsPercentageCheckBox = new System.Windows.Forms.CheckBox();
      this.EmployerPaysBothCheckBox = new System.Windows.Forms.CheckBox();
      this.EmployerBatchCodeCombo = new Cello.StandardControls.ComboControl();
      this.EmployeeBatchCodeCombo = new Cello.StandardControls.ComboControl();
      this.SelectSchemeButton = new Cello.StandardControls.ButtonControl();
      this.TemplateCombo = new Cello.StandardControls.ComboControl();
      this.NoteText = new Cello.StandardControls.TextControl();
      this.EndDate = new Cello.StandardControls.DateControl();
      this.StartDate = new Cello.StandardControls.DateControl();
      this.EmployerContributionNumber = new Cello.StandardControls.NumberControl();
      this.EmployeeContributionNumber = new Cello.StandardControls.NumberControl();
      this.ProviderText = new Cello.StandardControls.TextControl();
      this.ExitButton = new Cello.StandardControls.ButtonControl();
      this.SaveButton = new Cello.StandardControls.ButtonControl();
      this.NameText = new Cello.StandardControls.TextControl();
      this.SuspendLayout();
      // 
      // EmployerContributionPercentageLabel
      // 
      this.EmployerContributionPercentageLabel.AutoSize = true;
      this.EmployerContributionPercentageLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.EmployerContributionPercentageLabel.Location = new System.Drawing.Point(346, 210);
      this.EmployerContributionPercentageLabel.Name = "EmployerContributionPercentageLabel";
      this.EmployerContributionPercentageLabel.Size = new System.Drawing.Size(19, 17);
      this.EmployerContributionPercentageLabel.TabIndex = 7;
      this.EmployerContributionPercentageLabel.Text = "%";
      this.EmployerContributionPercentageLabel.Visible = false;
      // 
      // EmployeeContributionPercentageLabel
      // 
      this.EmployeeContributionPercentageLabel.AutoSize = true;
      this.EmployeeContributionPercentageLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.EmployeeContributionPercentageLabel.Location = new System.Drawing.Point(346, 159);
      this.EmployeeContributionPercentageLabel.Name = "EmployeeContributionPercentageLabel";
      this.EmployeeContributionPercentageLabel.Size = new System.Drawing.Size(19, 17);
      this.EmployeeContributionPercentageLabel.TabIndex = 4;
      this.EmployeeContributionPercentageLabel.Text = "%";
      this.EmployeeContributionPercentageLabel.Visible = false;
      // 
      // EmployerContributionIsPercentageCheckBox
      // 
      this.EmployerContributionIsPercentageCheckBox.AutoSize = true;
      this.EmployerContributionIsPercentageCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.EmployerContributionIsPercentageCheckBox.Location = new System.Drawing.Point(383, 209);
      this.EmployerContributionIsPercentageCheckBox.Name = "EmployerContributionIsPercentageCheckBox";
      this.EmployerContributionIsPercentageCheckBox.Size = new System.Drawing.Size(105, 21);
      this.EmployerContributionIsPercentageCheckBox.TabIndex = 8;
      this.EmployerContributionIsPercentageCheckBox.Text = "Is Percentage";
      this.EmployerContributionIsPercentageCheckBox.UseVisualStyleBackColor = true;
      this.EmployerContributionIsPercentageCheckBox.Visible = false;
      // 
      // EmployeeContributionIsPercentageCheckBox
      // 
      this.EmployeeContributionIsPercentageCheckBox.AutoSize = true;
      this.EmployeeContributionIsPercentageCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.EmployeeContributionIsPercentageCheckBox.Location = new System.Drawing.Point(383, 158);
      this.EmployeeContributionIsPercentageCheckBox.Name = "EmployeeContributionIsPercentageCheckBox";
      this.EmployeeContributionIsPercentageCheckBox.Size = new System.Drawing.Size(105, 21);
      this.EmployeeContributionIsPercentageCheckBox.TabIndex = 5;
      this.EmployeeContributionIsPercentageCheckBox.Text = "Is Percentage";
      this.EmployeeContributionIsPercentageCheckBox.UseVisualStyleBackColor = true;
      this.EmployeeContributionIsPercentageCheckBox.Visible = false;
      // 
      // EmployerPaysBothCheckBox
      // 
      this.EmployerPaysBothCheckBox.AutoSize = true;
      this.EmployerPaysBothCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.EmployerPaysBothCheckBox.Location = new System.Drawing.Point(12, 238);
      this.EmployerPaysBothCheckBox.Name = "EmployerPaysBothCheckBox";
      this.EmployerPaysBothCheckBox.Size = new System.Drawing.Size(149, 21);
      this.EmployerPaysBothCheckBox.TabIndex = 9;
      this.EmployerPaysBothCheckBox.Text = "Employer pays 100%";
      this.EmployerPaysBothCheckBox.UseVisualStyleBackColor = true;
      this.EmployerPaysBothCheckBox.Visible = false;
      // 
      // EmployerBatchCodeCombo
      // 
      this.EmployerBatchCodeCombo.BackColor = System.Drawing.Color.Transparent;
      this.EmployerBatchCodeCombo.Binding = "";
      this.EmployerBatchCodeCombo.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.EmployerBatchCodeCombo.ForeColor = System.Drawing.SystemColors.WindowText;
      this.EmployerBatchCodeCombo.Label = "Employer Batch Code";
      this.EmployerBatchCodeCombo.Location = new System.Drawing.Point(12, 418);
      this.EmployerBatchCodeCombo.MaximumSize = new System.Drawing.Size(0, 0);
      this.EmployerBatchCodeCombo.MinimumSize = new System.Drawing.Size(110, 31);
      this.EmployerBatchCodeCombo.Name = "EmployerBatchCodeCombo";
      this.EmployerBatchCodeCombo.SelectedValue = null;
      this.EmployerBatchCodeCombo.Size = new System.Drawing.Size(328, 45);
      this.EmployerBatchCodeCombo.TabIndex = 26;
      this.EmployerBatchCodeCombo.Visible = false;
      // 
      // EmployeeBatchCodeCombo
      // 
      this.EmployeeBatchCodeCombo.BackColor = System.Drawing.Color.Transparent;
      this.EmployeeBatchCodeCombo.Binding = "";
      this.EmployeeBatchCodeCombo.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.EmployeeBatchCodeCombo.ForeColor = System.Drawing.SystemColors.WindowText;
      this.EmployeeBatchCodeCombo.Label = "Employee Batch Code";
      this.EmployeeBatchCodeCombo.Location = new System.Drawing.Point(12, 367);
      this.EmployeeBatchCodeCombo.MaximumSize = new System.Drawing.Size(0, 0);
      this.EmployeeBatchCodeCombo.MinimumSize = new System.Drawing.Size(110, 31);
      this.EmployeeBatchCodeCombo.Name = "EmployeeBatchCodeCombo";
      this.EmployeeBatchCodeCombo.SelectedValue = null;
      this.EmployeeBatchCodeCombo.Size = new System.Drawing.Size(328, 45);
      this.EmployeeBatchCodeCombo.TabIndex = 25;
      this.EmployeeBatchCodeCombo.Visible = false;
      // 
      // SelectSchemeButton
      // 
      this.SelectSchemeButton.Location = new System.Drawing.Point(346, 32);
      this.SelectSchemeButton.Name = "SelectSchemeButton";
      this.SelectSchemeButton.Size = new System.Drawing.Size(97, 25);
      this.SelectSchemeButton.TabIndex = 1;
      this.SelectSchemeButton.Text = "Select";
      this.SelectSchemeButton.Click += new System.EventHandler(this.SelectSchemeButton_Click);
      // 
      // TemplateCombo
      // 
      this.TemplateCombo.BackColor = System.Drawing.Color.Transparent;
      this.TemplateCombo.Binding = "";
      this.TemplateCombo.Label = "Scheme";
      this.TemplateCombo.Location = new System.Drawing.Point(12, 12);
      this.TemplateCombo.MaximumSize = new System.Drawing.Size(0, 0);
      this.TemplateCombo.MinimumSize = new System.Drawing.Size(110, 31);
      this.TemplateCombo.Name = "TemplateCombo";
      this.TemplateCombo.SelectedValue = null;
      this.TemplateCombo.Size = new System.Drawing.Size(328, 45);
      this.TemplateCombo.TabIndex = 0;
      // 
      // NoteText
      // 
      this.NoteText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.NoteText.BackColor = System.Drawing.Color.Transparent;
      this.NoteText.Binding = "";
      this.NoteText.ErrorMessage = "Label Text Field cannot be blank.";
      this.NoteText.Label = "Note";
      this.NoteText.Location = new System.Drawing.Point(519, 12);
      this.NoteText.MaximumSize = new System.Drawing.Size(0, 0);
      this.NoteText.MinimumSize = new System.Drawing.Size(110, 31);
      this.NoteText.MultiLine = true;
      this.NoteText.Name = "NoteText";
      this.NoteText.Size = new System.Drawing.Size(328, 451);
      this.NoteText.TabIndex = 12;
      // 
      // EndDate
      // 
      this.EndDate.BackColor = System.Drawing.Color.Transparent;
      this.EndDate.Binding = ((object)(resources.GetObject("EndDate.Binding")));
      this.EndDate.DateFormat = "dd MMMM yyyy";
      this.EndDate.ErrorMessage = "Label Text Field cannot be blank.";
      this.EndDate.HasTime = false;
      this.EndDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.EndDate.IsNullDate = true;
      this.EndDate.Label = "End Date";
      this.EndDate.Location = new System.Drawing.Point(12, 316);
      this.EndDate.MaximumSize = new System.Drawing.Size(0, 0);
      this.EndDate.MinimumSize = new System.Drawing.Size(110, 31);
      this.EndDate.Name = "EndDate";
      this.EndDate.Size = new System.Drawing.Size(328, 45);
      this.EndDate.TabIndex = 11;
      this.EndDate.TimeFormat = "dd MMMM yyyy HH:mm";
      this.EndDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.EndDate.Visible = false;
      // 
      // StartDate
      // 
      this.StartDate.BackColor = System.Drawing.Color.Transparent;
      this.StartDate.Binding = ((object)(resources.GetObject("StartDate.Binding")));
      this.StartDate.DateFormat = "dd MMMM yyyy";
      this.StartDate.ErrorMessage = "Label Text Field cannot be blank.";
      this.StartDate.HasTime = false;
      this.StartDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.StartDate.IsNullDate = true;
      this.StartDate.Label = "Start Date";
      this.StartDate.Location = new System.Drawing.Point(12, 265);
      this.StartDate.MaximumSize = new System.Drawing.Size(0, 0);
      this.StartDate.MinimumSize = new System.Drawing.Size(110, 31);
      this.StartDate.Name = "StartDate";
      this.StartDate.Size = new System.Drawing.Size(328, 45);
      this.StartDate.TabIndex = 10;
      this.StartDate.TimeFormat = "dd MMMM yyyy HH:mm";
      this.StartDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.StartDate.Visible = false;
      // 
      // EmployerContributionNumber
      // 
      this.EmployerContributionNumber.BackColor = System.Drawing.Color.Transparent;
      this.EmployerContributionNumber.Binding = (new decimal(new int[] {
            0,
            0,
            0,
            131072}));
      this.EmployerContributionNumber.ErrorMessage = "Label Text Field cannot be blank.";
      this.EmployerContributionNumber.Label = "Employer Contribution";
      this.EmployerContributionNumber.Location = new System.Drawing.Point(12, 187);
      this.EmployerContributionNumber.MaximumSize = new System.Drawing.Size(0, 0);
      this.EmployerContributionNumber.MinimumSize = new System.Drawing.Size(110, 31);
      this.EmployerContributionNumber.Name = "EmployerContributionNumber";
      this.EmployerContributionNumber.Size = new System.Drawing.Size(328, 45);
      this.EmployerContributionNumber.TabIndex = 6;
      this.EmployerContributionNumber.Visible = false;
      // 
      // EmployeeContributionNumber
      // 
      this.EmployeeContributionNumber.BackColor = System.Drawing.Color.Transparent;
      this.EmployeeContributionNumber.Binding = (new decimal(new int[] {
            0,
            0,
            0,
            131072}));
      this.EmployeeContributionNumber.ErrorMessage = "Label Text Field cannot be blank.";
      this.EmployeeContributionNumber.Label = "Employee Contribution";
      this.EmployeeContributionNumber.Location = new System.Drawing.Point(12, 136);
      this.EmployeeContributionNumber.MaximumSize = new System.Drawing.Size(0, 0);
      this.EmployeeContributionNumber.MinimumSize = new System.Drawing.Size(110, 31);
      this.EmployeeContributionNumber.Name = "EmployeeContributionNumber";
      this.EmployeeContributionNumber.Size = new System.Drawing.Size(328, 45);
      this.EmployeeContributionNumber.TabIndex = 3;
      this.EmployeeContributionNumber.Visible = false;
      // 
      // ProviderText
      // 
      this.ProviderText.BackColor = System.Drawing.Color.Transparent;
      this.ProviderText.Binding = "";
      this.ProviderText.Enabled = false;
      this.ProviderText.ErrorMessage = "Label Text Field cannot be blank.";
      this.ProviderText.Label = "Provider";
      this.ProviderText.Location = new System.Drawing.Point(12, 63);
      this.ProviderText.MaximumSize = new System.Drawing.Size(0, 0);
      this.ProviderText.MinimumSize = new System.Drawing.Size(110, 31);
      this.ProviderText.Name = "ProviderText";
      this.ProviderText.Size = new System.Drawing.Size(328, 45);
      this.ProviderText.TabIndex = 2;
      this.ProviderText.Visible = false;
      // 
      // ExitButton
      // 
      this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ExitButton.Location = new System.Drawing.Point(749, 483);
      this.ExitButton.Name = "ExitButton";
      this.ExitButton.Size = new System.Drawing.Size(97, 25);
      this.ExitButton.TabIndex = 14;
      this.ExitButton.Text = "Cancel";
      this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
      // 
      // SaveButton
      // 
      this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.SaveButton.Location = new System.Drawing.Point(646, 483);
      this.SaveButton.Name = "SaveButton";
      this.SaveButton.Size = new System.Drawing.Size(97, 25);
      this.SaveButton.TabIndex = 13;
      this.SaveButton.Text = "OK";
      this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
      // 
      // NameText
      // 
      this.NameText.BackColor = System.Drawing.Color.Transparent;
      this.NameText.Binding = "";
      this.NameText.Enabled = false;
      this.NameText.ErrorMessage = "Label Text Field cannot be blank.";
      this.NameText.Label = "Name";
      this.NameText.Location = new System.Drawing.Point(12, 12);
      this.NameText.MaximumSize = new System.Drawing.Size(0, 0);
      this.NameText.MinimumSize = new System.Drawing.Size(110, 31);
      this.NameText.Name = "NameText";
      this.NameText.Size = new System.Drawing.Size(328, 45);
      this.NameText.TabIndex = 24;
      this.NameText.Visible = false;
      // 
      // ContractSchemeDetailsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(858, 521);
      this.ControlBox = false;
      this.Controls.Add(this.EmployerBatchCodeCombo);
      this.Controls.Add(this.EmployeeBatchCodeCombo);
      this.Controls.Add(this.SelectSchemeButton);
      this.Controls.Add(this.TemplateCombo);
      this.Controls.Add(this.NoteText);
      this.Controls.Add(this.EndDate);
      this.Controls.Add(this.StartDate);
      this.Controls.Add(this.EmployerPaysBothCheckBox);
      this.Controls.Add(this.EmployerContributionPercentageLabel);
      this.Controls.Add(this.EmployeeContributionPercentageLabel);
      this.Controls.Add(this.EmployerContributionIsPercentageCheckBox);
      this.Controls.Add(this.EmployeeContributionIsPercentageCheckBox);
      this.Controls.Add(this.EmployerContributionNumber);
      this.Controls.Add(this.EmployeeContributionNumber);
      this.Controls.Add(this.ProviderText);
      this.Controls.Add(this.ExitButton);
      this.Controls.Add(this.SaveButton);
      this.Controls.Add(this.NameText);
      this.Name = "ContractSchemeDetailsForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Contract Scheme";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
