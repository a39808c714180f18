/*
 * Static helpers shared by the forms: message dialogs that reset the busy cursor, a busy flag
 * raised to any listener, and binding of DataObject fields to controls. The binding helpers clear
 * a control's old bindings before adding one. They handle ComboControl bindings through that
 * type's own collection, which UpdateDataBoundControl and ClearDataBindings also reach. The grid
 * helpers read the ID of the current record row and turn an empty selection into -1, which the
 * forms test before acting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cello.StandardControls;
using Janus.Windows.GridEX;

namespace Cello
{
    /// <summary>
    /// Dialogs, the busy state, data binding of controls to DataObjects and grid helpers.
    /// </summary>
    public static class UI
    {
        #region Busy

        public delegate void OnBusyDelegate(bool busy);
        public static event OnBusyDelegate OnBusytEvent;

        public static void ShowBusy(bool busy)
        {
            // The cursor changes first and then listeners are told; with no listener attached only
            // the cursor changes.
            Cursor.Current = busy ? Cursors.WaitCursor : Cursors.Default;
            if (OnBusytEvent != null)
                OnBusytEvent(busy);
        }

        #endregion

        #region Dialogs

        private static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            // The wait cursor is reset so that it does not stay over the message box.
            Cursor.Current = Cursors.Default;
            return MessageBox.Show(text, "Cello", buttons, icon, defaultButton);
        }

        public static void ShowErrorDialog(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarningDialog(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowMessageDialog(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowQueryDialog(string text)
        {
            return Show(text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowQueryDialogDefaultNo(string text)
        {
            // Button2 makes No the default, so pressing Enter answers No.
            return Show(text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        public static bool ShowYesNoDialog(string text)
        {
            return ShowQueryDialog(text) == DialogResult.Yes;
        }

        /// <summary>
        /// Asks for a line of text; Cancel gives an empty string.
        /// </summary>
        public static string ShowQueryDialogText(string caption, string prompt)
        {
            using (Form form = new Form())
            {
                Label label = new Label() { Text = prompt, Left = 10, Top = 10, Width = 360, Height = 35 };
                TextBox textBox = new TextBox() { Left = 10, Top = 50, Width = 360 };
                Button okButton = new Button() { Text = "OK", Left = 214, Top = 80, DialogResult = DialogResult.OK };
                Button cancelButton = new Button() { Text = "Cancel", Left = 295, Top = 80, DialogResult = DialogResult.Cancel };
                form.Text = caption;
                form.ClientSize = new Size(380, 115);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.Controls.AddRange(new Control[] { label, textBox, okButton, cancelButton });
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;
                // Enter clicks OK and Escape clicks Cancel through AcceptButton and CancelButton.
                // Any way out but OK, including closing the box, gives an empty string, and so
                // does OK with nothing typed.
                return form.ShowDialog() == DialogResult.OK ? textBox.Text : string.Empty;
            }
        }

        #endregion

        #region Data binding

        /// <summary>
        /// The property of a control that holds its value.
        /// </summary>
        private static string GetValueProperty(Control control)
        {
            // The checks run in order, so BaseControl wins first and reflection then catches any
            // other control with a Binding property; a TextBox falls through to Text.
            if (control is BaseControl) return "Binding";
            if (control is CheckBox) return "Checked";
            if (control is DateTimePicker || control is NumericUpDown) return "Value";
            if (control.GetType().GetProperty("Binding") != null) return "Binding";
            return "Text";
        }

        private static ControlBindingsCollection GetBindings(Control control)
        {
            return (control is ComboControl) ? ((ComboControl)control).DataBindings : control.DataBindings;
        }

        /// <summary>
        /// Binds a field of the data object to the value of the control.
        /// </summary>
        public static void BindObjectToControl(DataObject dataObject, string fieldName, Control control)
        {
            string property = GetValueProperty(control);
            // Old bindings are cleared because WinForms refuses a second binding of the same
            // property, which lets this be called again to rebind.
            control.DataBindings.Clear();
            Binding binding = new Binding(property, dataObject.DataSet, dataObject.GetDataBindingName(fieldName), true);
            if (control is CheckBox)
                binding.NullValue = false;
            control.DataBindings.Add(binding);
        }

        /// <summary>
        /// Fills a combo box with the strings of a list and binds its text to a field.
        /// </summary>
        public static void BindObjectToControl(StringList list, DataObject dataObject, string fieldName, ComboBox comboBox)
        {
            List<string> items = new List<string>();
            // The strings are copied into a List to give the combo an indexable source; the field
            // binds to Text, so it stores the chosen string itself.
            foreach (string item in list)
                items.Add(item);
            comboBox.DataSource = items;
            comboBox.DataBindings.Clear();
            comboBox.DataBindings.Add("Text", dataObject.DataSet, dataObject.GetDataBindingName(fieldName), true);
        }

        /// <summary>
        /// Fills a combo with the rows of a list, showing one field and keeping another as value,
        /// and binds that value to a field of the data object.
        /// </summary>
        public static void BindObjectToControl(DataObject list, string displayMember, string valueMember, DataObject dataObject, string fieldName, Control combo)
        {
            // A list whose DataSet is already a DataView is used as it is; otherwise the rows come
            // from its table's default view.
            object source = (list.DataSet is DataView) ? list.DataSet : list.DataTable.DefaultView;
            if (combo is ComboControl)
            {
                // The members are set before the rows, so that the text shown is never the row's type name.
                ComboControl comboControl = (ComboControl)combo;
                comboControl.DisplayMember = displayMember;
                comboControl.ValueMember = valueMember;
                comboControl.DataSource = source;
            }
            else
            {
                // Any other control must be a ListControl; anything else throws
                // InvalidCastException here.
                ListControl listControl = (ListControl)combo;
                listControl.DisplayMember = displayMember;
                listControl.ValueMember = valueMember;
                listControl.DataSource = source;
            }

            ControlBindingsCollection bindings = GetBindings(combo);
            bindings.Clear();
            // Binds SelectedValue, so the field gets the valueMember of the chosen row, for
            // example the ID while the reference is shown.
            bindings.Add("SelectedValue", dataObject.DataSet, dataObject.GetDataBindingName(fieldName), true);
        }

        /// <summary>
        /// Writes the value shown in a bound control back to its field.
        /// </summary>
        public static void UpdateDataBoundControl(Control control)
        {
            // Writes each binding of the control, and for a ComboControl also those of its own
            // collection, since the list overload above puts its binding there.
            foreach (Binding binding in control.DataBindings)
                binding.WriteValue();
            if (control is ComboControl)
            {
                foreach (Binding binding in ((ComboControl)control).DataBindings)
                    binding.WriteValue();
            }
        }

        /// <summary>
        /// Removes the bindings of a form or control and all the controls on it.
        /// </summary>
        public static void ClearDataBindings(Control control)
        {
            // Clears both collections, which are one and the same for a plain control, then
            // recurses into every child.
            GetBindings(control).Clear();
            control.DataBindings.Clear();
            foreach (Control child in control.Controls)
                ClearDataBindings(child);
        }

        /// <summary>
        /// Empties the bound field of a combo so that nothing is selected.
        /// </summary>
        public static void ClearSelectionForBoundComboControl(ComboControl combo)
        {
            foreach (Binding binding in combo.DataBindings)
            {
                // The field of the current row is set to DBNull directly, then ReadValue shows the
                // emptied value; a binding with no current DataRowView is only read again.
                DataRowView row = binding.BindingManagerBase.Current as DataRowView;
                if (row != null)
                    row[binding.BindingMemberInfo.BindingField] = DBNull.Value;
                binding.ReadValue();
            }
        }

        #endregion

        #region Lists and grids

        public static object GetColumnValueForBoundList(GridEX grid, string columnName)
        {
            GridEXRow row = grid.GetRow();
            // Null when there is no current row or the current row is not a record.
            if (row == null || row.RowType != RowType.Record)
                return null;
            return row.Cells[columnName].Value;
        }

        public static object GetColumnValueForBoundList(ListBox listBox, string columnName)
        {
            DataRowView row = listBox.SelectedItem as DataRowView;
            // Null when nothing is selected or the selected item is not a DataRowView.
            return row == null ? null : row[columnName];
        }

        public static object GetColumnForBoundList(GridEX grid, string columnName)
        {
            return GetColumnValueForBoundList(grid, columnName);
        }

        public static int GetIDColumnForBoundList(GridEX grid)
        {
            return ToID(GetColumnValueForBoundList(grid, "ID"));
        }

        public static int GetIDColumnForBoundList(ListBox listBox)
        {
            return ToID(GetColumnValueForBoundList(listBox, "ID"));
        }

        private static int ToID(object value)
        {
            // Null or DBNull gives -1; any other value goes through Convert.ToInt32, so a stored
            // 42L gives 42.
            return (value == null || value == DBNull.Value) ? -1 : Convert.ToInt32(value);
        }

        public static void SetIDColumnForBoundList(CodeList list, int id, ComboBox comboBox)
        {
            // Selects the item whose value equals id.
            comboBox.SelectedValue = id;
        }

        /// <summary>
        /// Selects the grid row with this ID and gives its index, or -1.
        /// </summary>
        public static int SelectGridRowIndexByID(GridEX grid, int id)
        {
            // A linear scan that stops at the first match and skips non-record rows. An empty ID
            // reads as -1, so a search for -1 stops at the first record row with no ID.
            for (int i = 0; i < grid.RowCount; i++)
            {
                GridEXRow row = grid.GetRow(i);
                if (row.RowType == RowType.Record && ToID(row.Cells["ID"].Value) == id)
                {
                    grid.Row = i;
                    return i;
                }
            }
            return -1;
        }

        public static void ScrollToPosition(GridEX grid, int position)
        {
            // position is the index of the row to show at the top of the grid.
            grid.FirstRow = position;
        }

        public static void UpdateGridCaptions(GridEX grid, Dictionary<string, string> captions)
        {
            foreach (KeyValuePair<string, string> caption in captions)
            {
                // Captions for columns the grid lacks are skipped, so one dictionary can serve
                // grids with differing columns.
                if (grid.RootTable.Columns.Contains(caption.Key))
                    grid.RootTable.Columns[caption.Key].Caption = caption.Value;
            }
        }

        #endregion
    }
}
