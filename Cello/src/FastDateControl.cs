/*
 * Wraps a DateTimePicker so a date can be edited and data-bound with an empty state. The empty
 * state is the picker's check box being shown and unchecked. Value, Text and Binding all read and
 * write through it, mapping empty to InitialValue, "" and DBNull. Changing DateFormat, TimeFormat
 * or HasTime reapplies the picker's custom format at once.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Unlabelled date entry for grids of fields: a DateTimePicker whose check box clears the date
    /// when IsNullDate is set.
    /// </summary>
    [DefaultBindingProperty("Binding")]
    public class FastDateControl : UserControl
    {
        private DateTimePicker datePicker;
        private string dateFormat = "dd MMMM yyyy";
        private string timeFormat = "dd MMMM yyyy HH:mm";
        private bool hasTime;

        public FastDateControl()
        {
            datePicker = new DateTimePicker();
            datePicker.Dock = DockStyle.Fill;
            datePicker.Format = DateTimePickerFormat.Custom;
            datePicker.CustomFormat = dateFormat;
            // Picker changes are raised as this control's TextChanged, so listeners on the control
            // see the edits.
            datePicker.ValueChanged += (s, e) => OnTextChanged(e);
            Controls.Add(datePicker);
            Size = new System.Drawing.Size(150, 21);
        }

        public string DateFormat
        {
            get { return dateFormat; }
            set { dateFormat = value; SetFormat(); }
        }

        public string TimeFormat
        {
            get { return timeFormat; }
            set { timeFormat = value; SetFormat(); }
        }

        public bool HasTime
        {
            get { return hasTime; }
            set { hasTime = value; SetFormat(); }
        }

        /// <summary>
        /// Equals SqlDateTime.MinValue and the picker's minimum, so a Value read from an empty
        /// control and written back leaves the control empty.
        /// </summary>
        public DateTime InitialValue { get; set; } = new DateTime(1753, 1, 1);

        public bool IsNullDate
        {
            // Stays false until the check box has been shown, so a control becomes empty only once
            // IsNullDate is set, either directly or through Value, Text or Binding.
            get { return datePicker.ShowCheckBox && !datePicker.Checked; }
            set
            {
                datePicker.ShowCheckBox = true;
                datePicker.Checked = !value;
            }
        }

        public DateTime Value
        {
            get { return IsNullDate ? InitialValue : datePicker.Value; }
            set
            {
                // A date at or before the picker's first one (as the designer's zero date) leaves it blank.
                if (value <= DateTimePicker.MinimumDateTime) { IsNullDate = true; return; }
                datePicker.Value = value;
                // The date is ticked only if the check box is already shown, so setting a date
                // never adds one.
                if (datePicker.ShowCheckBox) datePicker.Checked = true;
            }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return IsNullDate ? "" : datePicker.Text; }
            set
            {
                DateTime date;
                // Text that does not parse under the current culture empties the control instead
                // of throwing.
                if (DateTime.TryParse(value, out date)) Value = date;
                else IsNullDate = true;
            }
        }

        public new bool Enabled
        {
            get { return datePicker.Enabled; }
            set { datePicker.Enabled = value; }
        }

        public object Binding
        {
            get { return IsNullDate ? (object)DBNull.Value : Value; }
            set
            {
                // A null SqlDateTime becomes null and a set one becomes its DateTime, so both fall
                // into the cases below; any other value is parsed from its string.
                if (value is SqlDateTime) value = ((SqlDateTime)value).IsNull ? null : (object)((SqlDateTime)value).Value;
                if (value is DateTime) Value = (DateTime)value;
                else if (value == null || value == DBNull.Value || value.ToString() == "") IsNullDate = true;
                else Text = value.ToString();
            }
        }

        private void SetFormat()
        {
            datePicker.CustomFormat = hasTime ? timeFormat : dateFormat;
        }
    }
}
