/*
 * Edits the names the application shows for its records, tabs and user fields. One set of names
 * lives on the global Setting row and the other on a ContractCustomName record. Initialize binds
 * each text box to its column through two dictionaries that map column names to controls. Save
 * pushes every box back through its binding and then saves the ContractCustomName. The colour and
 * splash image handlers write into Setting.Global as soon as the user picks them. This control
 * calls no save on Setting.Global, so Initialize must run before Save and the Setting row is
 * written elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
	public partial class SettingsCustomNamesControl
	{
		/// <summary>
		/// Null until Initialize runs, and replaced by a new record on each Initialize; Save relies
		/// on it.
		/// </summary>
		private ContractCustomName contractCustomName;

		/// <summary>
		/// Only builds the child controls. No setting is read or bound until Initialize is called.
		/// </summary>
		public SettingsCustomNamesControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Binds each name box to its global setting (first list) or contract custom name (second
		/// list).
		/// </summary>
		public void Initialize()
		{
			// A fresh ContractCustomName is created on each call, so the boxes in the second loop
			// bind to it and not to any earlier instance.
			contractCustomName = new ContractCustomName();
			// Each key is a column name and each value is the box bound to that column of
			// Setting.Global.
			foreach (KeyValuePair<string, TextControl> pair in GlobalNameControls())
			{
				UI.BindObjectToControl(Setting.Global, pair.Key, pair.Value);
			}
			foreach (KeyValuePair<string, TextControl> pair in ContractNameControls())
			{
				UI.BindObjectToControl(contractCustomName, pair.Key, pair.Value);
			}
			// Checked only when the singular name is exactly "Contractor", with case counting.
			// Because that property falls back to "Contractor" when its column is blank, a blank
			// column also checks this button. Setting Checked here raises CheckedChanged, but that
			// handler ignores it because the button has no focus.
			SystemContractorRadioButton.Checked = Setting.Global.ContractorNameSingular == "Contractor";
			// Colour and splash image are read directly rather than bound; they change only
			// through the click handlers below.
			SystemPreviewButton.BackColor = Setting.Global.GetFieldAsColor("DefaultColour");
			SystemCustomBootImagePictureBox.BackgroundImage = Setting.Global.GetFieldAsImage("SplashImage");
		}

		public void Save()
		{
			// Contract-name boxes are pushed before the global ones. The order has no effect on
			// the outcome, since each box only goes back to its own bound object.
			foreach (KeyValuePair<string, TextControl> pair in ContractNameControls())
			{
				// Each box goes back through the binding that Initialize made for it, so the keys
				// must match the ones Initialize used.
				UI.UpdateDataBoundControl(pair.Value);
			}
			foreach (KeyValuePair<string, TextControl> pair in GlobalNameControls())
			{
				UI.UpdateDataBoundControl(pair.Value);
			}
			// Only the contract record is saved here; the global names pushed above stay on
			// Setting.Global until that row is saved.
			contractCustomName.Save();
		}

		/// <summary>
		/// Builds a new dictionary on every call, so Initialize and Save always walk the same
		/// pairs. A duplicated key makes the collection initializer throw ArgumentException on the
		/// first call. A box listed under two keys would be bound twice, and only the later binding
		/// would be in force.
		/// </summary>
		private Dictionary<string, TextControl> GlobalNameControls()
		{
			// Each key is a column of the Setting row, and the boxes beside it show the custom
			// name for that column. Schedule and contractor user fields are listed in pairs of the
			// same number, for example ScheduleUserField1 with ContractorUserField01.
			return new Dictionary<string, TextControl>
			{
			{ "AgencyNameSingular", singularAgencyNameControl },
			{ "AgencyNamePlural", pluralAgencyNameControl },
			{ "ContractorNameSingular", singleContractorNameControl },
			{ "ContractorNamePlural", pluralContractorNameControl },
			{ "TimesheetNameSingular", singularTimesheetNameControl },
			{ "TimesheetNamePlural", pluralTimesheetNameControl },
			{ "EndClientNameSingular", singularEndClientNameControl },
			{ "EndClientNamePlural", pluralEndClientNameControl },
			{ "CompanyNameSingular", singularCompanyNameControl },
			{ "CompanyNamePlural", pluralCompanyNameControl },
			{ "PayslipNameSingular", singularPayslipNameControl },
			{ "PayslipNamePlural", pluralPayslipNameControl },
			{ "QualificationNameSingular", singularQualNameControl },
			{ "QualificationNamePlural", pluralQualNameControl },
			{ "YachtQualificationNameSingular", singularAgencyQualControl },
			{ "YachtQualificationNamePlural", pluralAgencyQualControl },
			{ "CharteringNameSingular", agencySingularCharteringControl },
			{ "CharteringNamePlural", agencyPluralCharteringControl },
			{ "HolidayNameSingular", singularHolidayNameControl },
			{ "HolidayNamePlural", pluralHolidayNameControl },
			{ "CVNameSingular", singularCVNameControl },
			{ "CVNamePlural", pluralCVNameControl },
			{ "NextOfKinName", nextOfKinControl },
			{ "EmergencyName", emergencyNameControl },
			{ "AviationCode", agencyAviationCodeControl },
			{ "AccountsAppCode", agencyAccontCodeControl },
			{ "UserSort1", contractorUserSort1Control },
			{ "UserSort2", contractorUserSort2Control },
			{ "UserSort3", contractorUserSort3Control },
			{ "UserSort4", contractorUserSort4Control },
			{ "UserSort5", contractorUserSort5Control },
			{ "UserSort6", contractorUserSort6Control },
			{ "UserSort7", contractorUserSort7Control },
			{ "UserSort8", contractorUserSort8Control },
			{ "UserSort9", contractorUserSort9Control },
			{ "UserSort10", contractorUserSort10Control },
			{ "AgencyUserSort1", agencyUserSort1Control },
			{ "AgencyUserSort2", agencyUserSort2Control },
			{ "AgencyUserSort3", agencyUserSort3Control },
			{ "AgencyUserSort4", agencyUserSort4Control },
			{ "AgencyUserSort5", agencyUserSort5Control },
			{ "AgencyUserSort6", agencyUserSort6Control },
			{ "AgencyUserSort7", agencyUserSort7Control },
			{ "AgencyUserSort8", agencyUserSort8Control },
			{ "AgencyUserSort9", agencyUserSort9Control },
			{ "AgencyUserSort10", agencyUserSort10Control },
			{ "AgencyUserSort11", agencyUserSort11Control },
			{ "AgencyUserSort12", agencyUserSort12Control },
			{ "AgencyUserSort13", agencyUserSort13Control },
			{ "AgencyUserSort14", agencyUserSort14Control },
			{ "AgencyUserSort15", agencyUserSort15Control },
			{ "AgencyUserSort16", agencyUserSort16Control },
			{ "AgencyUserSort17", agencyUserSort17Control },
			{ "AgencyUserSort18", agencyUserSort18Control },
			{ "AgencyUserSort19", agencyUserSort19Control },
			{ "AgencyUserSort20", agencyUserSort20Control },
			{ "ScheduleUserField1", scheduleUserField1Control },
			{ "ContractorUserField01", CextUserField1Control },
			{ "ScheduleUserField2", scheduleUserField2Control },
			{ "ContractorUserField02", CextUserField2Control },
			{ "ScheduleUserField3", scheduleUserField3Control },
			{ "ContractorUserField03", CextUserField3Control },
			{ "ScheduleUserField4", scheduleUserField4Control },
			{ "ContractorUserField04", CextUserField4Control },
			{ "ScheduleUserField5", scheduleUserField5Control },
			{ "ContractorUserField05", CextUserField5Control },
			{ "ScheduleUserField6", scheduleUserField6Control },
			{ "ContractorUserField06", CextUserField6Control },
			{ "ScheduleUserField7", scheduleUserField7Control },
			{ "ContractorUserField07", CextUserField7Control },
			{ "ScheduleUserField8", scheduleUserField8Control },
			{ "ContractorUserField08", CextUserField8Control },
			{ "ScheduleUserField9", scheduleUserField9Control },
			{ "ContractorUserField09", CextUserField9Control },
			{ "ScheduleUserField10", scheduleUserField10Control },
			{ "ContractorUserField10", CextUserField10Control },
			{ "ScheduleUserDate1", scheduleUserDate1Control },
			{ "ContractorUserDate01", CextUserDate1Control },
			{ "ScheduleUserDate2", scheduleUserDate2Control },
			{ "ContractorUserDate02", CextUserDate2Control },
			{ "ScheduleUserDate3", scheduleUserDate3Control },
			{ "ContractorUserDate03", CextUserDate3Control },
			{ "ScheduleUserDate4", scheduleUserDate4Control },
			{ "ContractorUserDate04", CextUserDate4Control },
			{ "ScheduleUserDate5", scheduleUserDate5Control },
			{ "ContractorUserDate05", CextUserDate5Control },
			{ "ScheduleUserDate6", scheduleUserDate6Control },
			{ "ContractorUserDate06", CextUserDate6Control },
			{ "ScheduleUserDate7", scheduleUserDate7Control },
			{ "ContractorUserDate07", CextUserDate7Control },
			{ "ScheduleUserDate8", scheduleUserDate8Control },
			{ "ContractorUserDate08", CextUserDate8Control },
			{ "ScheduleUserDate9", scheduleUserDate9Control },
			{ "ContractorUserDate09", CextUserDate9Control },
			{ "ScheduleUserDate10", scheduleUserDate10Control },
			{ "ContractorUserDate10", CextUserDate10Control },
			{ "ScheduleUserValue1", scheduleUserValue1Control },
			{ "ContractorUserValue01", CextUserValue1Control },
			{ "ScheduleUserValue2", scheduleUserValue2Control },
			{ "ContractorUserValue02", CextUserValue2Control },
			{ "ScheduleUserValue3", scheduleUserValue3Control },
			{ "ContractorUserValue03", CextUserValue3Control },
			{ "ScheduleUserValue4", scheduleUserValue4Control },
			{ "ContractorUserValue04", CextUserValue4Control },
			{ "ScheduleUserValue5", scheduleUserValue5Control },
			{ "ContractorUserValue05", CextUserValue5Control },
			{ "ScheduleUserValue6", scheduleUserValue6Control },
			{ "ContractorUserValue06", CextUserValue6Control },
			{ "ScheduleUserValue7", scheduleUserValue7Control },
			{ "ContractorUserValue07", CextUserValue7Control },
			{ "ScheduleUserValue8", scheduleUserValue8Control },
			{ "ContractorUserValue08", CextUserValue8Control },
			{ "ScheduleUserValue9", scheduleUserValue9Control },
			{ "ContractorUserValue09", CextUserValue9Control },
			{ "ScheduleUserValue10", scheduleUserValue10Control },
			{ "ContractorUserValue10", CextUserValue10Control },
			{ "ScheduleUserFlag1", scheduleUserFlag1Control },
			{ "ContractorUserFlag01", CextUserFlag1Control },
			{ "ScheduleUserFlag2", scheduleUserFlag2Control },
			{ "ContractorUserFlag02", CextUserFlag2Control },
			{ "ScheduleUserFlag3", scheduleUserFlag3Control },
			{ "ContractorUserFlag03", CextUserFlag3Control },
			{ "ScheduleUserFlag4", scheduleUserFlag4Control },
			{ "ContractorUserFlag04", CextUserFlag4Control },
			{ "ScheduleUserFlag5", scheduleUserFlag5Control },
			{ "ContractorUserFlag05", CextUserFlag5Control },
			{ "ScheduleUserFlag6", scheduleUserFlag6Control },
			{ "ContractorUserFlag06", CextUserFlag6Control },
			{ "ScheduleUserFlag7", scheduleUserFlag7Control },
			{ "ContractorUserFlag07", CextUserFlag7Control },
			{ "ScheduleUserFlag8", scheduleUserFlag8Control },
			{ "ContractorUserFlag08", CextUserFlag8Control },
			{ "ScheduleUserFlag9", scheduleUserFlag9Control },
			{ "ContractorUserFlag09", CextUserFlag9Control },
			{ "ScheduleUserFlag10", scheduleUserFlag10Control },
			{ "ContractorUserFlag10", CextUserFlag10Control },
			};
		}

		/// <summary>
		/// Maps the ContractCustomName columns in four blocks of forty: fields, dates, values and
		/// flags. Within each block, numbers 01 to 10 go to the contract boxes, 11 to 20 to custom
		/// tab 1, 21 to 30 to tab 2 and 31 to 40 to tab 3. For example, UserField23 is bound to
		/// Custom2UserField3Text and UserFlag40 to Custom3UserFlag10Text.
		/// </summary>
		private Dictionary<string, TextControl> ContractNameControls()
		{
			// The four tab-name keys come first, and then the blocks in field, date, value and
			// flag order.
			return new Dictionary<string, TextControl>
			{
			{ "CustomTab", CustomTabNameTextControl },
			{ "Custom01Tab", CustomTab1TabName },
			{ "Custom02Tab", CustomTab2TabName },
			{ "Custom03Tab", CustomTab3TabName },
			{ "UserField01", contractUserField1Control },
			{ "UserField02", contractUserField2Control },
			{ "UserField03", contractUserField3Control },
			{ "UserField04", contractUserField4Control },
			{ "UserField05", contractUserField5Control },
			{ "UserField06", contractUserField6Control },
			{ "UserField07", contractUserField7Control },
			{ "UserField08", contractUserField8Control },
			{ "UserField09", contractUserField9Control },
			{ "UserField10", contractUserField10Control },
			{ "UserField11", Custom1UserField1Text },
			{ "UserField12", Custom1UserField2Text },
			{ "UserField13", Custom1UserField3Text },
			{ "UserField14", Custom1UserField4Text },
			{ "UserField15", Custom1UserField5Text },
			{ "UserField16", Custom1UserField6Text },
			{ "UserField17", Custom1UserField7Text },
			{ "UserField18", Custom1UserField8Text },
			{ "UserField19", Custom1UserField9Text },
			{ "UserField20", Custom1UserField10Text },
			{ "UserField21", Custom2UserField1Text },
			{ "UserField22", Custom2UserField2Text },
			{ "UserField23", Custom2UserField3Text },
			{ "UserField24", Custom2UserField4Text },
			{ "UserField25", Custom2UserField5Text },
			{ "UserField26", Custom2UserField6Text },
			{ "UserField27", Custom2UserField7Text },
			{ "UserField28", Custom2UserField8Text },
			{ "UserField29", Custom2UserField9Text },
			{ "UserField30", Custom2UserField10Text },
			{ "UserField31", Custom3UserField1Text },
			{ "UserField32", Custom3UserField2Text },
			{ "UserField33", Custom3UserField3Text },
			{ "UserField34", Custom3UserField4Text },
			{ "UserField35", Custom3UserField5Text },
			{ "UserField36", Custom3UserField6Text },
			{ "UserField37", Custom3UserField7Text },
			{ "UserField38", Custom3UserField8Text },
			{ "UserField39", Custom3UserField9Text },
			{ "UserField40", Custom3UserField10Text },
			{ "UserDate01", contractUserDate1Control },
			{ "UserDate02", contractUserDate2Control },
			{ "UserDate03", contractUserDate3Control },
			{ "UserDate04", contractUserDate4Control },
			{ "UserDate05", contractUserDate5Control },
			{ "UserDate06", contractUserDate6Control },
			{ "UserDate07", contractUserDate7Control },
			{ "UserDate08", contractUserDate8Control },
			{ "UserDate09", contractUserDate9Control },
			{ "UserDate10", contractUserDate10Control },
			{ "UserDate11", Custom1UserDate1Text },
			{ "UserDate12", Custom1UserDate2Text },
			{ "UserDate13", Custom1UserDate3Text },
			{ "UserDate14", Custom1UserDate4Text },
			{ "UserDate15", Custom1UserDate5Text },
			{ "UserDate16", Custom1UserDate6Text },
			{ "UserDate17", Custom1UserDate7Text },
			{ "UserDate18", Custom1UserDate8Text },
			{ "UserDate19", Custom1UserDate9Text },
			{ "UserDate20", Custom1UserDate10Text },
			{ "UserDate21", Custom2UserDate1Text },
			{ "UserDate22", Custom2UserDate2Text },
			{ "UserDate23", Custom2UserDate3Text },
			{ "UserDate24", Custom2UserDate4Text },
			{ "UserDate25", Custom2UserDate5Text },
			{ "UserDate26", Custom2UserDate6Text },
			{ "UserDate27", Custom2UserDate7Text },
			{ "UserDate28", Custom2UserDate8Text },
			{ "UserDate29", Custom2UserDate9Text },
			{ "UserDate30", Custom2UserDate10Text },
			{ "UserDate31", Custom3UserDate1Text },
			{ "UserDate32", Custom3UserDate2Text },
			{ "UserDate33", Custom3UserDate3Text },
			{ "UserDate34", Custom3UserDate4Text },
			{ "UserDate35", Custom3UserDate5Text },
			{ "UserDate36", Custom3UserDate6Text },
			{ "UserDate37", Custom3UserDate7Text },
			{ "UserDate38", Custom3UserDate8Text },
			{ "UserDate39", Custom3UserDate9Text },
			{ "UserDate40", Custom3UserDate10Text },
			{ "UserValue01", contractUserValue1Control },
			{ "UserValue02", contractUserValue2Control },
			{ "UserValue03", contractUserValue3Control },
			{ "UserValue04", contractUserValue4Control },
			{ "UserValue05", contractUserValue5Control },
			{ "UserValue06", contractUserValue6Control },
			{ "UserValue07", contractUserValue7Control },
			{ "UserValue08", contractUserValue8Control },
			{ "UserValue09", contractUserValue9Control },
			{ "UserValue10", contractUserValue10Control },
			{ "UserValue11", Custom1UserValue1Text },
			{ "UserValue12", Custom1UserValue2Text },
			{ "UserValue13", Custom1UserValue3Text },
			{ "UserValue14", Custom1UserValue4Text },
			{ "UserValue15", Custom1UserValue5Text },
			{ "UserValue16", Custom1UserValue6Text },
			{ "UserValue17", Custom1UserValue7Text },
			{ "UserValue18", Custom1UserValue8Text },
			{ "UserValue19", Custom1UserValue9Text },
			{ "UserValue20", Custom1UserValue10Text },
			{ "UserValue21", Custom2UserValue1Text },
			{ "UserValue22", Custom2UserValue2Text },
			{ "UserValue23", Custom2UserValue3Text },
			{ "UserValue24", Custom2UserValue4Text },
			{ "UserValue25", Custom2UserValue5Text },
			{ "UserValue26", Custom2UserValue6Text },
			{ "UserValue27", Custom2UserValue7Text },
			{ "UserValue28", Custom2UserValue8Text },
			{ "UserValue29", Custom2UserValue9Text },
			{ "UserValue30", Custom2UserValue10Text },
			{ "UserValue31", Custom3UserValue1Text },
			{ "UserValue32", Custom3UserValue2Text },
			{ "UserValue33", Custom3UserValue3Text },
			{ "UserValue34", Custom3UserValue4Text },
			{ "UserValue35", Custom3UserValue5Text },
			{ "UserValue36", Custom3UserValue6Text },
			{ "UserValue37", Custom3UserValue7Text },
			{ "UserValue38", Custom3UserValue8Text },
			{ "UserValue39", Custom3UserValue9Text },
			{ "UserValue40", Custom3UserValue10Text },
			{ "UserFlag01", contractUserFlag1Control },
			{ "UserFlag02", contractUserFlag2Control },
			{ "UserFlag03", contractUserFlag3Control },
			{ "UserFlag04", contractUserFlag4Control },
			{ "UserFlag05", contractUserFlag5Control },
			{ "UserFlag06", contractUserFlag6Control },
			{ "UserFlag07", contractUserFlag7Control },
			{ "UserFlag08", contractUserFlag8Control },
			{ "UserFlag09", contractUserFlag9Control },
			{ "UserFlag10", contractUserFlag10Control },
			{ "UserFlag11", Custom1UserFlag1Text },
			{ "UserFlag12", Custom1UserFlag2Text },
			{ "UserFlag13", Custom1UserFlag3Text },
			{ "UserFlag14", Custom1UserFlag4Text },
			{ "UserFlag15", Custom1UserFlag5Text },
			{ "UserFlag16", Custom1UserFlag6Text },
			{ "UserFlag17", Custom1UserFlag7Text },
			{ "UserFlag18", Custom1UserFlag8Text },
			{ "UserFlag19", Custom1UserFlag9Text },
			{ "UserFlag20", Custom1UserFlag10Text },
			{ "UserFlag21", Custom2UserFlag1Text },
			{ "UserFlag22", Custom2UserFlag2Text },
			{ "UserFlag23", Custom2UserFlag3Text },
			{ "UserFlag24", Custom2UserFlag4Text },
			{ "UserFlag25", Custom2UserFlag5Text },
			{ "UserFlag26", Custom2UserFlag6Text },
			{ "UserFlag27", Custom2UserFlag7Text },
			{ "UserFlag28", Custom2UserFlag8Text },
			{ "UserFlag29", Custom2UserFlag9Text },
			{ "UserFlag30", Custom2UserFlag10Text },
			{ "UserFlag31", Custom3UserFlag1Text },
			{ "UserFlag32", Custom3UserFlag2Text },
			{ "UserFlag33", Custom3UserFlag3Text },
			{ "UserFlag34", Custom3UserFlag4Text },
			{ "UserFlag35", Custom3UserFlag5Text },
			{ "UserFlag36", Custom3UserFlag6Text },
			{ "UserFlag37", Custom3UserFlag7Text },
			{ "UserFlag38", Custom3UserFlag8Text },
			{ "UserFlag39", Custom3UserFlag9Text },
			{ "UserFlag40", Custom3UserFlag10Text },
			};
		}

		/// <summary>
		/// The tooltip is shown against whichever control raised the event, so one handler can
		/// serve several info icons.
		/// </summary>
		private void InfoButtonIconControl_MouseEnter(object sender, EventArgs e)
		{
			// The sender is cast to Control, so wiring this to a non-control source would throw
			// InvalidCastException.
			CustomTabInfoToolTip.Show("A field or tab with a blank name is hidden.", (Control)sender);
		}

		private void InfoButtonIconControl_MouseLeave(object sender, EventArgs e)
		{
			// Hides the tooltip for the same sender that showed it.
			CustomTabInfoToolTip.Hide((Control)sender);
		}

		/// <summary>
		/// The dialog opens on the current preview colour. Cancel leaves both the setting and the
		/// preview unchanged.
		/// </summary>
		private void SystemColourButton_Click(object sender, EventArgs e)
		{
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = SystemPreviewButton.BackColor;
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					// The chosen colour goes into DefaultColour and onto the preview button
					// together, so the two keep matching.
					Setting.Global.SetFieldValue("DefaultColour", dialog.Color);
					SystemPreviewButton.BackColor = dialog.Color;
				}
			}
		}

		private void SystemPreviewButton_Click(object sender, EventArgs e)
		{
			// Passes the form that contains this control; ParentForm is null when the control is
			// not hosted on a form.
			Setting.Global.ChangeColours(ParentForm);
		}

		private void SystemCustomBootImagePictureBox_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				// Only .png, .jpg and .bmp files are offered.
				dialog.Filter = "Images (*.png;*.jpg;*.bmp)|*.png;*.jpg;*.bmp";
				// Cancel returns before anything is read or changed.
				if (dialog.ShowDialog() != DialogResult.OK) return;
				// A file that is not a valid image makes Image.FromFile throw before the setting
				// is touched. The loaded Image keeps its file open while it exists.
				Image image = Image.FromFile(dialog.FileName);
				using (MemoryStream stream = new MemoryStream())
				{
					// The image is re-encoded as PNG whatever the source format, so SplashImage
					// holds PNG bytes even when a .jpg or .bmp was chosen.
					image.Save(stream, ImageFormat.Png);
					// ToArray copies the written bytes, so they stay valid after the stream is
					// disposed.
					Setting.Global.SetFieldValue("SplashImage", stream.ToArray());
				}
				// The picture box shows the decoded image, while the setting holds the PNG bytes
				// made from it.
				SystemCustomBootImagePictureBox.BackgroundImage = image;
			}
		}

		/// <summary>
		/// Offers the industry's default name for the people the system pays.
		/// </summary>
		private void SystemNamesRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Shared by both name radio buttons. Each click raises CheckedChanged on the button
			// that is cleared as well as on the one that is set.
			RadioButton button = (RadioButton)sender;
			// Skips the button being cleared, and also any change made without focus, such as the
			// one Initialize makes.
			if (!button.Checked || !button.Focused) return;
			// The names change only when the user answers Yes.
			if (UI.ShowQueryDialog(SETTOINDUSTRYDEFAULTS) != DialogResult.Yes) return;
			// Any button other than SystemContractorRadioButton counts as the crew choice.
			bool contractor = button == SystemContractorRadioButton;
			// Only the box text changes here. These boxes are bound to ContractorNameSingular and
			// ContractorNamePlural, so Save pushes the new names into Setting.Global.
			singleContractorNameControl.Text = contractor ? "Contractor" : "Crew Member";
			pluralContractorNameControl.Text = contractor ? "Contractors" : "Crew Members";
		}
	}
}
