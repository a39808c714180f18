/*
 * Shows a dialog for editing one schedule entry: its name, the detail flags, the leave and shore
 * flags, a colour, and the email settings. The constructor either marks the form as new or calls
 * Initialize, which loads the entry through ScheduleItem_GetByID. Save runs when the Save button
 * is clicked. For a new entry it first creates a row with ScheduleItem_Add, then writes every
 * field with ScheduleItem_UpdateByID. The fields ItemID, isNew, isSystem and isAgency carry state
 * between the constructor, Initialize, Save and the CheckedChanged handlers. The handlers keep the
 * enabled and checked states of related boxes consistent.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{

	public class ScheduleCustomForm : Cello.StandardControls.FormControl
	{
		/// <summary>
		/// The entry's database ID. It is set by the constructor for an existing entry and filled
		/// in through the ref argument of ScheduleItem_Add for a new one, so it is 0 only for a new
		/// entry that has not been saved yet.
		/// </summary>
		private int ItemID;
		/// <summary>
		/// True only when the constructor received -1. Save reads it to decide whether a row must
		/// be added before the update.
		/// </summary>
		private bool isNew;
		private bool isAgency;
		/// <summary>
		/// Set by Initialize when the loaded entry is flagged IsSystem.
		/// LeaveAdjustmentCheckBox_CheckedChanged reads it so that unticking a leave adjustment
		/// does not unlock a system entry's detail boxes.
		/// </summary>
		private bool isSystem;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label NameLabel;
		private System.Windows.Forms.TextBox NameTextBox;
		private System.Windows.Forms.CheckBox FromCheckBox;
		private System.Windows.Forms.CheckBox ToCheckBox;
		private System.Windows.Forms.CheckBox OperatorDetailsCheckBox;
		private System.Windows.Forms.CheckBox BookingLocatorCheckBox;
		private System.Windows.Forms.CheckBox CrewMemberNotesCheckBox;
		private System.Windows.Forms.CheckBox LocationCheckBox;
		private System.Windows.Forms.CheckBox TypeCheckBox;
		private System.Windows.Forms.CheckBox DaysCheckBox;
		private System.Windows.Forms.CheckBox ContractCheckBox;
		private Cello.StandardControls.ButtonControl ColourButton;
		private Cello.StandardControls.ButtonControl SaveButton;
		private Cello.StandardControls.ButtonControl ExitButton;
		private System.Windows.Forms.CheckBox CabinCheckBox;
		private System.Windows.Forms.CheckBox AccruesLeaveCheckBox;
		private System.Windows.Forms.CheckBox IsFlightCheckBox;
		private System.Windows.Forms.CheckBox onBoardCheckBox;
		private System.Windows.Forms.CheckBox TakesLeaveCheckBox;
		private CheckBox OnCreateCheckBox;
		private Label EmailLabel;
		private CheckBox OnUpdateCheckBox;
		private RadioButton MandatoryRadioButton;
		private RadioButton OptionalRadioButton;
		private CheckBox LeaveAdjustmentCheckBox;
		private FlowLayoutPanel LayoutPanel;
		private CheckBox TakesShoreCheckBox;
		private CheckBox AccruesShoreCheckBox;
        private CheckBox ShoreAdjustmentCheckBox;

        /// <summary>
        /// ScheduleItemID is -1 for a new entry or the ID of an existing one. IsAgency is passed
        /// through to the database on save.
        /// </summary>
        public ScheduleCustomForm ( int ScheduleItemID, bool IsAgency )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// -1 marks a new entry: nothing is loaded, and ItemID stays 0 until Save obtains an ID
			// from ScheduleItem_Add.
			if( ScheduleItemID == -1 ){
				// A new entry gets no Initialize call, so every box starts at its designer state.
				// Neither email radio button is checked, so Save sends false for EmailMandatory
				// unless Mandatory is picked.
				isNew = true;

			// Only hides the shore boxes. A new entry's boxes are already unticked, so Save writes
			// false for them.
			if ( !Setting.Global.GetFieldAsBool("EnableShoreLeave") )
			{
				AccruesShoreCheckBox.Visible = false;
				TakesShoreCheckBox.Visible = false;
				ShoreAdjustmentCheckBox.Visible = false;
			}

			}else{
                // ItemID is stored before loading, so Save updates this same row.
                ItemID = ScheduleItemID;
				Initialize( ScheduleItemID );
			}

			isAgency = IsAgency; 
		}

		/// <summary>
		/// Loads one schedule entry by ID into the controls.
		/// </summary>
		void Initialize( int ScheduleItemID ){
		
			// The data object is disposed when the block ends, whether or not a field read fails.
			using( DataObject dataObject = new DataObject() ){
				dataObject.AddParameter( "ID", ScheduleItemID );

				// Each GetField call below reads a named column from the result of this procedure.
				// The order of most reads does not matter; the exceptions are noted below.
				dataObject.Open( "ScheduleItem_GetByID" );

				NameTextBox.Text = dataObject.GetFieldAsString( "Name" );
				FromCheckBox.Checked = dataObject.GetFieldAsBool( "From" );
				ToCheckBox.Checked = dataObject.GetFieldAsBool( "To" );
				OperatorDetailsCheckBox.Checked = dataObject.GetFieldAsBool( "OperatorDetails" );
				BookingLocatorCheckBox.Checked = dataObject.GetFieldAsBool( "BookingLocator" );
				CrewMemberNotesCheckBox.Checked = dataObject.GetFieldAsBool( "CrewMemberNotes" );
				LocationCheckBox.Checked = dataObject.GetFieldAsBool( "Location" );
				CabinCheckBox.Checked = dataObject.GetFieldAsBool( "Cabin" );
				DaysCheckBox.Checked = dataObject.GetFieldAsBool( "Days" );
				TypeCheckBox.Checked = dataObject.GetFieldAsBool( "Type" );
				ContractCheckBox.Checked = dataObject.GetFieldAsBool( "Contract" );
				AccruesLeaveCheckBox.Checked = dataObject.GetFieldAsBool( "DoesAccrue" );
				TakesLeaveCheckBox.Checked = dataObject.GetFieldAsBool( "DoesTake" );

				// When shore leave is switched off, the shore boxes are hidden and forced unticked
				// rather than left at their stored values. Save always sends them, so saving such
				// an entry writes false for the shore fields.
				if (Setting.Global.GetFieldAsBool("EnableShoreLeave"))
				{
					AccruesShoreCheckBox.Checked = dataObject.GetFieldAsBool("DoesAccrueShore");
					TakesShoreCheckBox.Checked = dataObject.GetFieldAsBool("DoesTakeShore");
                    ShoreAdjustmentCheckBox.Checked = dataObject.GetFieldAsBool("ShoreAdjustment");
                }
                else
                {
                    AccruesShoreCheckBox.Visible = false;
                    TakesShoreCheckBox.Visible = false;
                    ShoreAdjustmentCheckBox.Visible = false;

                    AccruesShoreCheckBox.Checked = false;
                    TakesShoreCheckBox.Checked = false;
                    ShoreAdjustmentCheckBox.Checked = false;
                }
				
                IsFlightCheckBox.Checked = dataObject.GetFieldAsBool( "IsFlight" );
				onBoardCheckBox.Checked = dataObject.GetFieldAsBool( "Onboard" );
				// The colour is shown as the button's background and read back from there by Save.
				ColourButton.BackColor = dataObject.GetFieldAsColor( "Colour" );
				// Setting these from false to true raises OnCreateCheckBox_CheckedChanged, which
				// enables the radio buttons. If both stored flags are false the value does not
				// change, no event fires, and the radio buttons keep their designer state.
				OnCreateCheckBox.Checked = dataObject.GetFieldAsBool("EmailOnCreate");
				OnUpdateCheckBox.Checked = dataObject.GetFieldAsBool("EmailOnUpdate");
				// Both radio buttons are set from the same field, so exactly one is checked after
				// loading.
				MandatoryRadioButton.Checked = dataObject.GetFieldAsBool("EmailMandatory");
				OptionalRadioButton.Checked = !dataObject.GetFieldAsBool("EmailMandatory");
				// This must stay after the detail and leave flags are loaded. Ticking it raises
				// LeaveAdjustmentCheckBox_CheckedChanged, which clears and disables those flags,
				// so a stored leave adjustment always opens with them unticked. Moving it earlier
				// would let the stored values overwrite that.
				LeaveAdjustmentCheckBox.Checked = dataObject.GetFieldAsBool("LeaveAdjustment");

				// System entries keep their name and recorded details fixed. Leave, shore, colour
				// and email settings stay editable.
				if (dataObject.GetFieldAsBool("IsSystem")) {
					// This runs after the leave-adjustment line above. The handler it raised
					// therefore saw isSystem as false, and the lines below then lock the detail
					// boxes regardless of that outcome.
					isSystem = true;
					NameTextBox.Enabled = false;
					FromCheckBox.Enabled = false;
					ToCheckBox.Enabled = false;
					OperatorDetailsCheckBox.Enabled = false;
					BookingLocatorCheckBox.Enabled = false;
					CrewMemberNotesCheckBox.Enabled = false;
					LocationCheckBox.Enabled = false;
					CabinCheckBox.Enabled = false;
					DaysCheckBox.Enabled = false;
					TypeCheckBox.Enabled = false;
					ContractCheckBox.Enabled = false;
				}
			}
		}

		private void ColourButton_Click(object sender, System.EventArgs e) {
		
			// The click only forwards to ChangeColour.
			ChangeColour();
		}

		/// <summary>
		/// Cancelling the colour dialog leaves the current colour unchanged.
		/// </summary>
		void ChangeColour(){
		
			// The dialog's Color is not set from the button, so it opens on its own default rather
			// than the entry's current colour.
			ColorDialog colorDialog = new ColorDialog();

			if( colorDialog.ShowDialog() == DialogResult.OK ){
			
				ColourButton.BackColor = colorDialog.Color;
			}
		}

		private void SaveButton_Click(object sender, System.EventArgs e) {
		
			// Save runs first. The button's DialogResult then closes the form.
			Save();
		}

		/// <summary>
		/// Writes the form to the database. The Save button also carries DialogResult.OK, so the
		/// dialog closes after this handler returns, and Save reports nothing on failure.
		/// </summary>
		void Save(){
		
			if( isNew ){
			
				using( DataObject dataObject = new DataObject() ){
					// An output parameter. Open passes its returned value back into ItemID through
					// the ref argument.
					dataObject.AddParameter( "ID", -1, ParameterDirection.Output );

					// The new entry is created first so that its ID comes back through ItemID. The
					// update below then writes every field, so a new entry is saved by the same
					// code path as an existing one.
					dataObject.Open( "ScheduleItem_Add", ref ItemID );
				}
			}

			using( DataObject dataObject = new DataObject() ){
				// Every field is sent on each update, including disabled and hidden boxes, so what
				// the user sees unticked is what gets stored.
				dataObject.AddParameter( "@ID", ItemID );
				dataObject.AddParameter( "@Name", NameTextBox.Text );
				dataObject.AddParameter( "@From", FromCheckBox.Checked );
				dataObject.AddParameter( "@To", ToCheckBox.Checked );
				dataObject.AddParameter( "@OperatorDetails", OperatorDetailsCheckBox.Checked );
				dataObject.AddParameter( "@BookingLocator", BookingLocatorCheckBox.Checked );
				dataObject.AddParameter( "@CrewMemberNotes", CrewMemberNotesCheckBox.Checked );
				dataObject.AddParameter( "@Location", LocationCheckBox.Checked );
				dataObject.AddParameter( "@Cabin", CabinCheckBox.Checked );
				dataObject.AddParameter( "@Days", DaysCheckBox.Checked );
				dataObject.AddParameter( "@Type", TypeCheckBox.Checked );
				dataObject.AddParameter( "@Contract", ContractCheckBox.Checked );
				dataObject.AddParameter( "@DoesAccrue", AccruesLeaveCheckBox.Checked );
				dataObject.AddParameter( "@DoesTake", TakesLeaveCheckBox.Checked );

				dataObject.AddParameter( "@DoesAccrueShore", AccruesShoreCheckBox.Checked );
				dataObject.AddParameter( "@DoesTakeShore", TakesShoreCheckBox.Checked );

				dataObject.AddParameter( "@IsFlight", IsFlightCheckBox.Checked );
				dataObject.AddParameter( "@Onboard", onBoardCheckBox.Checked );
				// The colour is stored as a 32-bit ARGB integer, which GetFieldAsColor reads back
				// when the form loads.
				dataObject.AddParameter( "@Colour", ColourButton.BackColor.ToArgb() );
				// isAgency is set by the constructor after Initialize runs, but it is only read
				// here.
				dataObject.AddParameter( "@IsAgency", isAgency );
				dataObject.AddParameter( "@EmailOnCreate", this.OnCreateCheckBox.Checked );
				dataObject.AddParameter( "@EmailOnUpdate", this.OnUpdateCheckBox.Checked );
				// Only Mandatory is sent. Optional is the same choice inverted, and Initialize
				// rebuilds both radio buttons from this one value.
				dataObject.AddParameter( "@EmailMandatory", this.MandatoryRadioButton.Checked );
				dataObject.AddParameter( "@LeaveAdjustment", this.LeaveAdjustmentCheckBox.Checked );
				dataObject.AddParameter( "@ShoreAdjustment", this.ShoreAdjustmentCheckBox.Checked );

				// Execute runs the update without reading a result set, unlike the Open calls used
				// for loading and adding.
				dataObject.Execute( "ScheduleItem_UpdateByID" );
			}
		}

		/// <summary>
		/// This handler is wired to both OnCreateCheckBox and OnUpdateCheckBox.
		/// </summary>
		private void OnCreateCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ToggleRadioButtons();
		}

		/// <summary>
		/// For example, if OnCreate is false and OnUpdate is true, both radio buttons are enabled.
		/// If both are false, both are disabled, but whichever one was checked stays checked and is
		/// still saved.
		/// </summary>
		void ToggleRadioButtons()
		{
			// The mandatory/optional choice only applies when at least one email trigger is
			// ticked. Both trigger checkboxes are wired to this handler, so either change
			// re-evaluates it.
			this.MandatoryRadioButton.Enabled = this.OnCreateCheckBox.Checked || this.OnUpdateCheckBox.Checked;
			this.OptionalRadioButton.Enabled = this.OnCreateCheckBox.Checked || this.OnUpdateCheckBox.Checked;

		}

		/// <summary>
		/// This handler runs both when the user clicks the box and when Initialize sets it from a
		/// stored value, as long as the value actually changes.
		/// </summary>
		private void LeaveAdjustmentCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// A leave adjustment records none of the entry details and does not accrue or take
			// leave. Those flags are cleared and locked while it is ticked. Unticking it
			// re-enables them but does not restore their previous values.
			if (this.LeaveAdjustmentCheckBox.Checked )
			{
				// Clearing a box here raises no other handler in this form. None of these boxes
				// has a CheckedChanged handler.
				this.FromCheckBox.Checked = false;
				this.ToCheckBox.Checked = false;
				this.OperatorDetailsCheckBox.Checked = false;
				this.BookingLocatorCheckBox.Checked = false;
				this.CrewMemberNotesCheckBox.Checked = false;
				this.LocationCheckBox.Checked = false;
				this.CabinCheckBox.Checked = false;
				this.DaysCheckBox.Checked = false;
				this.TypeCheckBox.Checked = false;
				this.ContractCheckBox.Checked = false;
				this.AccruesLeaveCheckBox.Checked = false;
				this.TakesLeaveCheckBox.Checked = false;
				this.IsFlightCheckBox.Checked = false;
				this.onBoardCheckBox.Checked = false;
			}
			
			// The detail boxes stay locked for system entries even after a leave adjustment is
			// unticked. For example, with isSystem true and the adjustment unticked, this gives
			// !false && !true, which is false.
			this.FromCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked && !isSystem;
			this.ToCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked && !isSystem;
			this.OperatorDetailsCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked && !isSystem;
			this.BookingLocatorCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked && !isSystem;
			this.CrewMemberNotesCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked && !isSystem;
			this.LocationCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked && !isSystem;
			this.CabinCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked && !isSystem;
			this.DaysCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked && !isSystem;
			this.TypeCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked && !isSystem;
			this.ContractCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked && !isSystem;
			// The leave and flight boxes depend only on the adjustment state, because Initialize
			// does not lock them for system entries.
			this.AccruesLeaveCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked;
			this.TakesLeaveCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked;
			this.IsFlightCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked;
			this.onBoardCheckBox.Enabled = !this.LeaveAdjustmentCheckBox.Checked;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
		
			// The designer container is released only on an explicit Dispose, not during
			// finalization.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			// The base form then releases its own controls and handle.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.NameLabel = new System.Windows.Forms.Label();
			this.NameTextBox = new System.Windows.Forms.TextBox();
			this.FromCheckBox = new System.Windows.Forms.CheckBox();
			this.ToCheckBox = new System.Windows.Forms.CheckBox();
			this.OperatorDetailsCheckBox = new System.Windows.Forms.CheckBox();
			this.BookingLocatorCheckBox = new System.Windows.Forms.CheckBox();
			this.CrewMemberNotesCheckBox = new System.Windows.Forms.CheckBox();
			this.LocationCheckBox = new System.Windows.Forms.CheckBox();
			this.TypeCheckBox = new System.Windows.Forms.CheckBox();
			this.DaysCheckBox = new System.Windows.Forms.CheckBox();
			this.ContractCheckBox = new System.Windows.Forms.CheckBox();
			this.ColourButton = new Cello.StandardControls.ButtonControl();
			this.SaveButton = new Cello.StandardControls.ButtonControl();
			this.ExitButton = new Cello.StandardControls.ButtonControl();
			this.CabinCheckBox = new System.Windows.Forms.CheckBox();
			this.AccruesLeaveCheckBox = new System.Windows.Forms.CheckBox();
			this.IsFlightCheckBox = new System.Windows.Forms.CheckBox();
			this.onBoardCheckBox = new System.Windows.Forms.CheckBox();
			this.TakesLeaveCheckBox = new System.Windows.Forms.CheckBox();
			this.EmailLabel = new System.Windows.Forms.Label();
			this.OnCreateCheckBox = new System.Windows.Forms.CheckBox();
			this.OnUpdateCheckBox = new System.Windows.Forms.CheckBox();
			this.MandatoryRadioButton = new System.Windows.Forms.RadioButton();
			this.OptionalRadioButton = new System.Windows.Forms.RadioButton();
			this.LeaveAdjustmentCheckBox = new System.Windows.Forms.CheckBox();
			this.TakesShoreCheckBox = new System.Windows.Forms.CheckBox();
			this.AccruesShoreCheckBox = new System.Windows.Forms.CheckBox();
			this.LayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.ShoreAdjustmentCheckBox = new System.Windows.Forms.CheckBox();
			this.LayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// NameLabel
			// 
			this.NameLabel.AutoSize = true;
			this.NameLabel.Location = new System.Drawing.Point(12, 9);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(35, 13);
			this.NameLabel.TabIndex = 0;
			this.NameLabel.Text = "Name";
			// 
			// NameTextBox
			// 
			this.NameTextBox.Location = new System.Drawing.Point(53, 6);
			this.NameTextBox.Multiline = true;
			this.NameTextBox.Name = "NameTextBox";
			this.NameTextBox.Size = new System.Drawing.Size(193, 20);
			this.NameTextBox.TabIndex = 1;
			// 
			// FromCheckBox
			// 
			this.FromCheckBox.Location = new System.Drawing.Point(8, 3);
			this.FromCheckBox.Name = "FromCheckBox";
			this.FromCheckBox.Size = new System.Drawing.Size(122, 17);
			this.FromCheckBox.TabIndex = 2;
			this.FromCheckBox.Text = "From";
			this.FromCheckBox.UseVisualStyleBackColor = true;
			// 
			// ToCheckBox
			// 
			this.ToCheckBox.Location = new System.Drawing.Point(8, 26);
			this.ToCheckBox.Name = "ToCheckBox";
			this.ToCheckBox.Size = new System.Drawing.Size(122, 17);
			this.ToCheckBox.TabIndex = 3;
			this.ToCheckBox.Text = "To";
			this.ToCheckBox.UseVisualStyleBackColor = true;
			// 
			// OperatorDetailsCheckBox
			// 
			this.OperatorDetailsCheckBox.Location = new System.Drawing.Point(8, 49);
			this.OperatorDetailsCheckBox.Name = "OperatorDetailsCheckBox";
			this.OperatorDetailsCheckBox.Size = new System.Drawing.Size(122, 17);
			this.OperatorDetailsCheckBox.TabIndex = 4;
			this.OperatorDetailsCheckBox.Text = "Operator Details";
			this.OperatorDetailsCheckBox.UseVisualStyleBackColor = true;
			// 
			// BookingLocatorCheckBox
			// 
			this.BookingLocatorCheckBox.Location = new System.Drawing.Point(8, 72);
			this.BookingLocatorCheckBox.Name = "BookingLocatorCheckBox";
			this.BookingLocatorCheckBox.Size = new System.Drawing.Size(122, 17);
			this.BookingLocatorCheckBox.TabIndex = 5;
			this.BookingLocatorCheckBox.Text = "Booking Locator";
			this.BookingLocatorCheckBox.UseVisualStyleBackColor = true;
			// 
			// CrewMemberNotesCheckBox
			// 
			this.CrewMemberNotesCheckBox.Location = new System.Drawing.Point(8, 95);
			this.CrewMemberNotesCheckBox.Name = "CrewMemberNotesCheckBox";
			this.CrewMemberNotesCheckBox.Size = new System.Drawing.Size(122, 17);
			this.CrewMemberNotesCheckBox.TabIndex = 6;
			this.CrewMemberNotesCheckBox.Text = "Crew Member Notes";
			this.CrewMemberNotesCheckBox.UseVisualStyleBackColor = true;
			// 
			// LocationCheckBox
			// 
			this.LocationCheckBox.Location = new System.Drawing.Point(136, 3);
			this.LocationCheckBox.Name = "LocationCheckBox";
			this.LocationCheckBox.Size = new System.Drawing.Size(101, 17);
			this.LocationCheckBox.TabIndex = 7;
			this.LocationCheckBox.Text = "Location";
			this.LocationCheckBox.UseVisualStyleBackColor = true;
			// 
			// TypeCheckBox
			// 
			this.TypeCheckBox.Location = new System.Drawing.Point(136, 72);
			this.TypeCheckBox.Name = "TypeCheckBox";
			this.TypeCheckBox.Size = new System.Drawing.Size(101, 17);
			this.TypeCheckBox.TabIndex = 8;
			this.TypeCheckBox.Text = "Type";
			this.TypeCheckBox.UseVisualStyleBackColor = true;
			// 
			// DaysCheckBox
			// 
			this.DaysCheckBox.Location = new System.Drawing.Point(136, 49);
			this.DaysCheckBox.Name = "DaysCheckBox";
			this.DaysCheckBox.Size = new System.Drawing.Size(101, 17);
			this.DaysCheckBox.TabIndex = 9;
			this.DaysCheckBox.Text = "Days";
			this.DaysCheckBox.UseVisualStyleBackColor = true;
			// 
			// ContractCheckBox
			// 
			this.ContractCheckBox.Location = new System.Drawing.Point(136, 95);
			this.ContractCheckBox.Name = "ContractCheckBox";
			this.ContractCheckBox.Size = new System.Drawing.Size(101, 17);
			this.ContractCheckBox.TabIndex = 10;
			this.ContractCheckBox.Text = "Contract";
			this.ContractCheckBox.UseVisualStyleBackColor = true;
			// 
			// ColourButton
			// 
			this.ColourButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ColourButton.Location = new System.Drawing.Point(9, 320);
			this.ColourButton.Name = "ColourButton";
			this.ColourButton.Size = new System.Drawing.Size(75, 23);
			this.ColourButton.TabIndex = 11;
			this.ColourButton.Text = "Colour";
			this.ColourButton.UseVisualStyleBackColor = true;
			this.ColourButton.Click += new System.EventHandler(this.ColourButton_Click);
			// 
			// SaveButton
			// 
			this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SaveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.SaveButton.Location = new System.Drawing.Point(90, 320);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(75, 23);
			this.SaveButton.TabIndex = 12;
			this.SaveButton.Text = "Save";
			this.SaveButton.UseVisualStyleBackColor = true;
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// ExitButton
			// 
			this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ExitButton.Location = new System.Drawing.Point(171, 320);
			this.ExitButton.Name = "ExitButton";
			this.ExitButton.Size = new System.Drawing.Size(75, 23);
			this.ExitButton.TabIndex = 13;
			this.ExitButton.Text = "Cancel";
			this.ExitButton.UseVisualStyleBackColor = true;
			// 
			// CabinCheckBox
			// 
			this.CabinCheckBox.Location = new System.Drawing.Point(136, 26);
			this.CabinCheckBox.Name = "CabinCheckBox";
			this.CabinCheckBox.Size = new System.Drawing.Size(101, 17);
			this.CabinCheckBox.TabIndex = 14;
			this.CabinCheckBox.Text = "Cabin";
			this.CabinCheckBox.UseVisualStyleBackColor = true;
			// 
			// AccruesLeaveCheckBox
			// 
			this.AccruesLeaveCheckBox.Location = new System.Drawing.Point(8, 118);
			this.AccruesLeaveCheckBox.Name = "AccruesLeaveCheckBox";
			this.AccruesLeaveCheckBox.Size = new System.Drawing.Size(122, 17);
			this.AccruesLeaveCheckBox.TabIndex = 15;
			this.AccruesLeaveCheckBox.Text = "Accrues Leave";
			this.AccruesLeaveCheckBox.UseVisualStyleBackColor = true;
			// 
			// IsFlightCheckBox
			// 
			this.IsFlightCheckBox.Location = new System.Drawing.Point(136, 141);
			this.IsFlightCheckBox.Name = "IsFlightCheckBox";
			this.IsFlightCheckBox.Size = new System.Drawing.Size(101, 17);
			this.IsFlightCheckBox.TabIndex = 17;
			this.IsFlightCheckBox.Text = "Is Flight";
			this.IsFlightCheckBox.UseVisualStyleBackColor = true;
			// 
			// onBoardCheckBox
			// 
			this.onBoardCheckBox.Location = new System.Drawing.Point(8, 141);
			this.onBoardCheckBox.Name = "onBoardCheckBox";
			this.onBoardCheckBox.Size = new System.Drawing.Size(122, 17);
			this.onBoardCheckBox.TabIndex = 18;
			this.onBoardCheckBox.Text = "On board";
			this.onBoardCheckBox.UseVisualStyleBackColor = true;
			// 
			// TakesLeaveCheckBox
			// 
			this.TakesLeaveCheckBox.Location = new System.Drawing.Point(136, 118);
			this.TakesLeaveCheckBox.Name = "TakesLeaveCheckBox";
			this.TakesLeaveCheckBox.Size = new System.Drawing.Size(101, 17);
			this.TakesLeaveCheckBox.TabIndex = 19;
			this.TakesLeaveCheckBox.Text = "Takes Leave";
			this.TakesLeaveCheckBox.UseVisualStyleBackColor = true;
			// 
			// EmailLabel
			// 
			this.EmailLabel.Location = new System.Drawing.Point(8, 207);
			this.EmailLabel.Name = "EmailLabel";
			this.EmailLabel.Size = new System.Drawing.Size(217, 13);
			this.EmailLabel.TabIndex = 20;
			this.EmailLabel.Text = "Email:";
			// 
			// OnCreateCheckBox
			// 
			this.OnCreateCheckBox.Location = new System.Drawing.Point(8, 223);
			this.OnCreateCheckBox.Name = "OnCreateCheckBox";
			this.OnCreateCheckBox.Size = new System.Drawing.Size(122, 17);
			this.OnCreateCheckBox.TabIndex = 21;
			this.OnCreateCheckBox.Text = "On Creation";
			this.OnCreateCheckBox.UseVisualStyleBackColor = true;
			this.OnCreateCheckBox.CheckedChanged += new System.EventHandler(this.OnCreateCheckBox_CheckedChanged);
			// 
			// OnUpdateCheckBox
			// 
			this.OnUpdateCheckBox.Location = new System.Drawing.Point(136, 223);
			this.OnUpdateCheckBox.Name = "OnUpdateCheckBox";
			this.OnUpdateCheckBox.Size = new System.Drawing.Size(78, 17);
			this.OnUpdateCheckBox.TabIndex = 22;
			this.OnUpdateCheckBox.Text = "On Update";
			this.OnUpdateCheckBox.UseVisualStyleBackColor = true;
			this.OnUpdateCheckBox.CheckedChanged += new System.EventHandler(this.OnCreateCheckBox_CheckedChanged);
			// 
			// MandatoryRadioButton
			// 
			this.MandatoryRadioButton.Location = new System.Drawing.Point(136, 246);
			this.MandatoryRadioButton.Name = "MandatoryRadioButton";
			this.MandatoryRadioButton.Size = new System.Drawing.Size(75, 17);
			this.MandatoryRadioButton.TabIndex = 23;
			this.MandatoryRadioButton.TabStop = true;
			this.MandatoryRadioButton.Text = "Mandatory";
			this.MandatoryRadioButton.UseVisualStyleBackColor = true;
			// 
			// OptionalRadioButton
			// 
			this.OptionalRadioButton.Location = new System.Drawing.Point(8, 246);
			this.OptionalRadioButton.Name = "OptionalRadioButton";
			this.OptionalRadioButton.Size = new System.Drawing.Size(122, 17);
			this.OptionalRadioButton.TabIndex = 24;
			this.OptionalRadioButton.TabStop = true;
			this.OptionalRadioButton.Text = "Optional";
			this.OptionalRadioButton.UseVisualStyleBackColor = true;
			// 
			// LeaveAdjustmentCheckBox
			// 
			this.LeaveAdjustmentCheckBox.Location = new System.Drawing.Point(8, 187);
			this.LeaveAdjustmentCheckBox.Name = "LeaveAdjustmentCheckBox";
			this.LeaveAdjustmentCheckBox.Size = new System.Drawing.Size(122, 17);
			this.LeaveAdjustmentCheckBox.TabIndex = 25;
			this.LeaveAdjustmentCheckBox.Text = "Leave Adjustment";
			this.LeaveAdjustmentCheckBox.UseVisualStyleBackColor = true;
			this.LeaveAdjustmentCheckBox.CheckedChanged += new System.EventHandler(this.LeaveAdjustmentCheckBox_CheckedChanged);
			// 
			// TakesShoreCheckBox
			// 
			this.TakesShoreCheckBox.Location = new System.Drawing.Point(136, 164);
			this.TakesShoreCheckBox.Name = "TakesShoreCheckBox";
			this.TakesShoreCheckBox.Size = new System.Drawing.Size(101, 17);
			this.TakesShoreCheckBox.TabIndex = 26;
			this.TakesShoreCheckBox.Text = "Takes Shore";
			this.TakesShoreCheckBox.UseVisualStyleBackColor = true;
			// 
			// AccruesShoreCheckBox
			// 
			this.AccruesShoreCheckBox.Location = new System.Drawing.Point(8, 164);
			this.AccruesShoreCheckBox.Name = "AccruesShoreCheckBox";
			this.AccruesShoreCheckBox.Size = new System.Drawing.Size(122, 17);
			this.AccruesShoreCheckBox.TabIndex = 25;
			this.AccruesShoreCheckBox.Text = "Accrues Shore";
			this.AccruesShoreCheckBox.UseVisualStyleBackColor = true;
			// 
			// LayoutPanel
			// 
			this.LayoutPanel.Controls.Add(this.FromCheckBox);
			this.LayoutPanel.Controls.Add(this.LocationCheckBox);
			this.LayoutPanel.Controls.Add(this.ToCheckBox);
			this.LayoutPanel.Controls.Add(this.CabinCheckBox);
			this.LayoutPanel.Controls.Add(this.OperatorDetailsCheckBox);
			this.LayoutPanel.Controls.Add(this.DaysCheckBox);
			this.LayoutPanel.Controls.Add(this.BookingLocatorCheckBox);
			this.LayoutPanel.Controls.Add(this.TypeCheckBox);
			this.LayoutPanel.Controls.Add(this.CrewMemberNotesCheckBox);
			this.LayoutPanel.Controls.Add(this.ContractCheckBox);
			this.LayoutPanel.Controls.Add(this.AccruesLeaveCheckBox);
			this.LayoutPanel.Controls.Add(this.TakesLeaveCheckBox);
			this.LayoutPanel.Controls.Add(this.onBoardCheckBox);
			this.LayoutPanel.Controls.Add(this.IsFlightCheckBox);
			this.LayoutPanel.Controls.Add(this.AccruesShoreCheckBox);
			this.LayoutPanel.Controls.Add(this.TakesShoreCheckBox);
			this.LayoutPanel.Controls.Add(this.LeaveAdjustmentCheckBox);
			this.LayoutPanel.Controls.Add(this.ShoreAdjustmentCheckBox);
			this.LayoutPanel.Controls.Add(this.EmailLabel);
			this.LayoutPanel.Controls.Add(this.OnCreateCheckBox);
			this.LayoutPanel.Controls.Add(this.OnUpdateCheckBox);
			this.LayoutPanel.Controls.Add(this.OptionalRadioButton);
			this.LayoutPanel.Controls.Add(this.MandatoryRadioButton);
			this.LayoutPanel.Location = new System.Drawing.Point(9, 32);
			this.LayoutPanel.Name = "LayoutPanel";
			this.LayoutPanel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.LayoutPanel.Size = new System.Drawing.Size(240, 282);
			this.LayoutPanel.TabIndex = 27;
			// 
			// ShoreAdjustmentCheckBox
			// 
			this.ShoreAdjustmentCheckBox.Location = new System.Drawing.Point(136, 187);
			this.ShoreAdjustmentCheckBox.Name = "ShoreAdjustmentCheckBox";
			this.ShoreAdjustmentCheckBox.Size = new System.Drawing.Size(89, 17);
			this.ShoreAdjustmentCheckBox.TabIndex = 27;
			this.ShoreAdjustmentCheckBox.Text = "Shore Adjust";
			this.ShoreAdjustmentCheckBox.UseVisualStyleBackColor = true;
			// 
			// ScheduleCustomForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(261, 355);
			this.ControlBox = false;
			this.Controls.Add(this.ExitButton);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.ColourButton);
			this.Controls.Add(this.NameTextBox);
			this.Controls.Add(this.NameLabel);
			this.Controls.Add(this.LayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScheduleCustomForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Schedule Customiser";
			this.LayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
