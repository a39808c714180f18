/*
 * Labelled date entry on BaseControl, with a DateTimePicker as the value control. A blank date
 * means the picker shows its check box and it is unchecked. A blank date reads as InitialValue
 * through Value, as "" through Text and as DBNull through Binding. Changing any format property
 * reapplies the picker's custom format. Binding accepts DateTime, SqlDateTime, null, DBNull or
 * text, and sends each to Value, IsNullDate or Text.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello.StandardControls
{
    /// <summary>
    /// Labelled date entry: a DateTimePicker as BaseControl's value control, whose check box
    /// clears the date when the control may be blank (IsNullDate).
    /// </summary>
    public class DateControl : BaseControl
    {
        private string _DateFormat = "dd MMMM yyyy";
        private string _TimeFormat = "dd MMMM yyyy HH:mm";
        private bool _HasTime;

        protected DateTimePicker TypedControl
        {
            get { return (DateTimePicker)ValueControl; }
        }

        [Description("Date format"), Category("Data")]
        public string DateFormat
        {
            get { return _DateFormat; }
            set { _DateFormat = value; SetFormat(); }
        }

        [Description("Date and time format"), Category("Data")]
        public string TimeFormat
        {
            get { return _TimeFormat; }
            set { _TimeFormat = value; SetFormat(); }
        }

        [Description("Show the time as well as the date"), Category("Data")]
        public bool HasTime
        {
            get { return _HasTime; }
            set { _HasTime = value; SetFormat(); }
        }

        [Description("The date shown when the control is blank"), Category("Data")]
        public DateTime InitialValue { get; set; } = new DateTime(1753, 1, 1);

        [Description("The date is blank"), Category("Data")]
        public bool IsNullDate
        {
            // Blank only while the check box is shown. A control that never shows it cannot be
            // blank.
            get { return TypedControl.ShowCheckBox && !TypedControl.Checked; }
            set
            {
                // Setting either true or false shows the check box, so the user can blank the
                // control afterwards.
                TypedControl.ShowCheckBox = true;
                TypedControl.Checked = !value;
            }
        }

        public bool HasDate
        {
            get { return !IsNullDate; }
        }

        public DateTime Value
        {
            // Without HasTime the picker's time of day is dropped, so the chosen day is given.
            get { return IsNullDate ? InitialValue : HasTime ? TypedControl.Value : TypedControl.Value.Date; }
            set
            {
                // A blank control given its InitialValue (as the designer does) stays blank.
                if (TypedControl.ShowCheckBox) TypedControl.Checked = value != InitialValue;
                // Dates below the picker's minimum are raised to that minimum instead of making
                // the picker throw; DateTime.MinValue, for example, becomes
                // DateTimePicker.MinimumDateTime.
                if (value < DateTimePicker.MinimumDateTime) value = DateTimePicker.MinimumDateTime;
                TypedControl.Value = value;
            }
        }

        public new string Text
        {
            // A blank control reads as "" rather than the picker's displayed text.
            get { return IsNullDate ? "" : TypedControl.Text; }
            set
            {
                DateTime date;
                // Parsing uses the current culture. Text that does not parse, such as "abc",
                // blanks the control instead of throwing.
                if (DateTime.TryParse(value, out date)) Value = date;
                else IsNullDate = true;
            }
        }

        public override object Binding
        {
            // A blank date is given as DBNull so that a database column receives null.
            get { return IsNullDate ? (object)DBNull.Value : Value; }
            set
            {
                // A null SqlDateTime becomes null and so blanks the control; any other SqlDateTime
                // is unwrapped to its DateTime.
                if (value is SqlDateTime) value = ((SqlDateTime)value).IsNull ? null : (object)((SqlDateTime)value).Value;
                if (value is DateTime) Value = (DateTime)value;
                else if (value == null || value == DBNull.Value || value.ToString() == "") IsNullDate = true;
                else Text = value.ToString();
            }
        }

        public DateControl() : base()
        {
            // Every picker change, including ticking its check box, raises this control's
            // TextChanged.
            TypedControl.ValueChanged += TypedControl_ValueChanged;
            TypedControl.Enter += (s, e) => { ValueControlHasFocus = true; Refresh(); };
            TypedControl.Leave += (s, e) => { ValueControlHasFocus = false; CheckValue(); Refresh(); };
        }

        protected override void PositionsChecked()
        {
            ValuePanel.Padding = new Padding(0);
        }

        protected override bool CheckText()
        {
            // A control that is not required always passes; a required one passes only when it
            // holds a date.
            return !Required || HasDate;
        }

        private void SetFormat()
        {
            TypedControl.Format = DateTimePickerFormat.Custom;
            // HasTime chooses between the two formats, so switching it redraws the picker with or
            // without the time.
            TypedControl.CustomFormat = HasTime ? _TimeFormat : _DateFormat;
        }

        private void TypedControl_ValueChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        protected override Control GetValueControl()
        {
            // Returns the existing picker, so repeated calls never create a second one.
            if (this.ValueControl != null)
            {
                return this.ValueControl;
            }

            DateTimePicker picker = new DateTimePicker();
            picker.Format = DateTimePickerFormat.Custom;
            // Only the date format is applied at creation; HasTime and TimeFormat take effect
            // later through SetFormat.
            picker.CustomFormat = _DateFormat ?? "dd MMMM yyyy";
            return picker;
        }
    }
}
