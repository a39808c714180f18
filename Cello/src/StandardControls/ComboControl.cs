/*
 * Wraps a WinForms ComboBox so it can be filled either from a data source (a DataView, DataTable
 * or DataSet, whose items are DataRowView rows) or by hand through the ManualBind overloads (whose
 * items are SelectItem objects). IsDataBound picks the mode, and SelectedItem, ItemList, SetValue
 * and SetText each branch on it, so every caller gets SelectItem results in both modes. In bound
 * mode the display and value columns are read from each row, with any table-name prefix removed
 * from the member names. Changes to the selection run CheckValue and then raise SelectionChanged
 * or SelectionChangedByTheUser unless SuppressEvents is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Cello.StandardControls
{
    public class ComboControl : BaseControl
    {
        public event EventHandler SelectionChanged;
        public event EventHandler SelectionChangedByTheUser;

        protected ComboBox TypedControl
        {
            get { return (ComboBox)ValueControl; }
            set { ValueControl = value; }
        }

        /// <summary>
        /// Reads and writes the visible text, not the selected value; the setter calls ToString, so
        /// the assigned value must be non-null.
        /// </summary>
        public override object Binding
        {
            get { return TypedControl.Text; }
            set { TypedControl.Text = value.ToString(); }
        }

        /// <summary>
        /// When true, the inner combo's items are DataRowView rows; when false, they are SelectItem
        /// objects, and the casts below depend on that.
        /// </summary>
        public bool IsDataBound
        {
            get { return DataSource != null; }
        }


        [Description("TextIsEditable")]
        [Category("Appearance")]
        public bool TextIsEditable
        {
            get { return TypedControl.DropDownStyle == ComboBoxStyle.DropDown; }
            set { TypedControl.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }

        /// <summary>
        /// Serialized only when true, because GetValueControl creates the combo as DropDownList,
        /// which reads back as false.
        /// </summary>
        public bool ShouldSerializeTextIsEditable()
        {
            return TextIsEditable;
        }


        [Description("SuppressEvents")]
        [Category("Data")]
        public bool SuppressEvents { get; set; }

        public bool ShouldSerializeSuppressEvents()
        {
            return Inline;
        }


        [Description("SelectedItem")]
        [Category("Data")]
        public SelectItem SelectedItem
        {
            get
            {
                // Manual mode returns the stored SelectItem itself, or null when nothing is
                // selected.
                if (!IsDataBound) return (SelectItem)TypedControl.SelectedItem;

                // Bound mode returns a placeholder with Value -1 instead of null, and
                // HasSelectedItem reads -1 as no selection.
                if (string.IsNullOrWhiteSpace(DisplayMember) || string.IsNullOrWhiteSpace(ValueMember) || TypedControl.SelectedItem == null)
                    return (new SelectItem { Text = "", Value = -1 });

                var item = (DataRowView)TypedControl.SelectedItem;
                if (item == null) return new SelectItem { Text = "", Value = -1 };

                return new SelectItem { Text = GetDisplayMember(item.Row), Value = GetValueMember(item.Row) };
            }
            set
            {
                // Assigning null does nothing; otherwise the selection is found by Value through
                // SetValue, so the assigned item's Text is ignored.
                if (value == null) return;
                SetValue(value.Value);
            }
        }

        public bool ShouldSerializeSelectedItem()
        {
            return false;
        }

        /// <summary>
        /// Builds a new list on each call: bound mode makes a fresh SelectItem for each row, while
        /// manual mode adds the stored objects themselves, which lets SetValue select them by
        /// reference.
        /// </summary>
        public List<SelectItem> ItemList
        {
            get
            {
                var itemList = new List<SelectItem>();
                if (IsDataBound)
                {
                    foreach (DataRowView item in TypedControl.Items)
                    {
                        itemList.Add(new SelectItem { Text = GetDisplayMember(item.Row), Value = GetValueMember(item.Row) });
                    }

                    return itemList;
                }

                foreach (SelectItem selectItem in TypedControl.Items)
                {
                    itemList.Add(selectItem);
                }

                return itemList;
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        [Browsable(false)]
        public bool HasItems
        {
            get { return TypedControl.Items.Count > 0; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        [Browsable(false)]
        public bool HasSelectedItem
        {
            // Any item whose Value is -1, such as the "All" entry from ManualBind, counts as no
            // selection.
            get { return SelectedItem != null && SelectedItem.Value != -1; }
        }

        public object SelectedValue
        {
            get { return TypedControl.SelectedValue; }
            set
            {
                // Sets the combo's own SelectedValue first; an int is then also matched against
                // item values through SetValue.
                TypedControl.SelectedValue = value;
                if (value is int) SetValue((int)value);
            }
        }


        [Description("DataSource")]
        [Category("Data")]
        public object DataSource
        {
            get { return TypedControl.DataSource; }
            set { TypedControl.DataSource = value; }
        }

        public bool ShouldSerializeDataSource()
        {
            return DataSource != null;
        }


        [Description("DisplayMember")]
        [Category("Data")]
        public string DisplayMember
        {
            get { return TypedControl.DisplayMember; }
            set { TypedControl.DisplayMember = value; }
        }

        /// <summary>
        /// The member names are written by the designer only when they are non-empty, and the same
        /// holds for ValueMember.
        /// </summary>
        public bool ShouldSerializeDisplayMember()
        {
            return DisplayMember != "";
        }


        [Description("ValueMember")]
        [Category("Data")]
        public string ValueMember
        {
            get { return TypedControl.ValueMember; }
            set { TypedControl.ValueMember = value; }
        }

        public bool ShouldSerializeValueMember()
        {
            return ValueMember != "";
        }

        public ControlBindingsCollection DataBindings
        {
            get { return TypedControl.DataBindings; }
        }

        private DataTable SourceTable
        {
            get
            {
                if (DataSource == null) return null;

                // A DataView or DataTable gives its table; any other DataSource is cast to DataSet
                // and uses its first table, so other source types throw here.
                if (DataSource.GetType() == typeof(DataView))
                    return ((DataView)DataSource).Table;
                else if (DataSource is DataTable)
                    return (DataTable)DataSource;
                else
                    return ((DataSet)DataSource).Tables[0];
            }
        }

        public ComboControl()
        {
            // SelectedIndexChanged fires for changes made by code and by the user, while
            // SelectionChangeCommitted fires only for user changes; they feed the two public
            // events.
            TypedControl.SelectedIndexChanged += SelectControl_SelectedIndexChanged;
            TypedControl.SelectionChangeCommitted += SelectControl_SelectionChangeCommitted;
            TypedControl.DropDownClosed += SelectControl_DropDownClosed;
            TypedControl.Enter += TypedControl_Enter;
            TypedControl.Leave += TypedControl_Leave;

            Paint += SelectControl_Paint;

            // Starts false, so a selection set before the control is first drawn is still raised;
            // any Invalidated event clears it again.
            SuppressEvents = false;

            Invalidated += SelectControl_Invalidated;
        }

        protected override void Initialized()
        {
            TypedControl.FlatStyle = FlatStyle.Flat;
            Boarder = 1;
        }

        protected override void PositionsChecked()
        {
            // Inline editable combos get 3 pixels of top padding and drop-down lists get 2;
            // non-inline layout uses no top padding.
            if (Inline)
            {
                if (TextIsEditable)
                    ValuePanel.Padding = new Padding(3, 3, 3, 3);
                else
                    ValuePanel.Padding = new Padding(3, 2, 3, 3);
            }
            else
            {
                ValuePanel.Padding = new Padding(3, 0, 3, 3);
            }
        }

        private void SelectControl_Invalidated(object sender, InvalidateEventArgs e)
        {
            // Any repaint request re-enables events, so a caller must set SuppressEvents again
            // after something invalidates the control.
            SuppressEvents = false;
        }

        protected override Control GetValueControl()
        {
            // Returns the existing combo so that repeated calls never replace it along with its
            // attached handlers.
            if(ValueControl != null) return ValueControl;

            var returnControl = new ComboBox();
            returnControl.DropDownStyle = ComboBoxStyle.DropDownList;

            return returnControl;
        }

        protected override void CheckValue()
        {
            // Valid when the field is optional or its text is not blank.
            if (!Required || !string.IsNullOrWhiteSpace(ValueControl.Text))
            {
                SetState(true);
            }
            else
            {
                SetState(false);
            }

        }

        /// <summary>
        /// Selects the first item whose value equals NewValue and returns true; with no match it
        /// returns false and leaves the selection as it was.
        /// </summary>
        public bool SetValue(int NewValue)
        {
            if (!IsDataBound)
            {
                foreach (var item in ItemList)
                {
                    if (item.Value != NewValue) continue;

                    // The object from ItemList is the same one stored in the combo, so this
                    // reference match selects it.
                    TypedControl.SelectedItem = item;
                    return true;
                }

                return false;
            }
            // In bound mode each row's value column is parsed through GetValueMember, so rows with
            // non-integer values read as -1.
            foreach (DataRowView item in TypedControl.Items)
            {
                if (GetValueMember(item.Row) != NewValue) continue;

                TypedControl.SelectedItem = item;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Matches by exact, case-sensitive display text, taking the first match in the same way as
        /// SetValue.
        /// </summary>
        public bool SetText(string TextValue)
        {
            if (!IsDataBound)
            {
                foreach (var item in ItemList)
                {
                    if (item.Text != TextValue) continue;

                    // Goes through the SelectedItem setter, which selects again by Value, so with
                    // duplicate values the item selected is the first one holding that value.
                    SelectedItem = item;
                    return true;
                }
                return false;
            }

            foreach (DataRowView item in TypedControl.Items)
            {
                if (GetDisplayMember(item.Row) != TextValue) continue;

                TypedControl.SelectedItem = item;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes the table-name prefix from the member name; for example, with table "Customers"
        /// and DisplayMember "Customers.Name", the column read is "Name".
        /// </summary>
        private string GetDisplayMember(DataRow RowItem)
        {
            if (string.IsNullOrWhiteSpace(DisplayMember)) return "";

            var sourcePrefix = SourceTable != null ? SourceTable.TableName + "." : "";
            var columnName = DisplayMember.Replace(sourcePrefix, "");
            return RowItem[columnName].ToString();
        }

        private int GetValueMember(DataRow RowItem)
        {
            if (string.IsNullOrWhiteSpace(ValueMember)) return -1;

            var sourcePrefix = SourceTable != null ? SourceTable.TableName + "." : "";
            var columnName = ValueMember.Replace(sourcePrefix, "");
            var returnValue = -1;

            // A cell whose text does not parse as an int, including DBNull, gives -1.
            if (!int.TryParse(RowItem[columnName].ToString(), out returnValue)) return -1;

            return returnValue;
        }

        /// <summary>
        /// UserOnly chooses which event is raised: true raises SelectionChangedByTheUser and false
        /// raises SelectionChanged.
        /// </summary>
        private void CheckAndInvokeSelectionChanged(bool UserOnly)
        {
            if (TypedControl.SelectedItem == null) return;
            // Returns early, with no validation and no event, when the selected item's runtime
            // type has this name.
            if (TypedControl.SelectedItem.GetType().Name == "DataViewManagerListItemTypeDescriptor") return;

            // Validation runs before the suppression check, so the valid state stays current even
            // while events are withheld.
            CheckValue();
            if (SuppressEvents) return;
            if (UserOnly)
            {
                SelectionChangedByTheUser?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }

        }

        private void SelectControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckAndInvokeSelectionChanged(false);
        }

        private void SelectControl_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CheckAndInvokeSelectionChanged(true);
        }

        private void SelectControl_DropDownClosed(object sender, EventArgs e)
        {
            //Hacky, but a solution for issue in .NET
            if (TypedControl.SelectionStart > 2000) TypedControl.Select(0, 0);
        }

        /// <summary>
        /// Repeats the DropDownClosed reset whenever the outer control paints.
        /// </summary>
        private void SelectControl_Paint(object sender, PaintEventArgs e)
        {
            //Hacky, but a solution for issue in .NET
            if (TypedControl.SelectionStart > 2000) TypedControl.Select(0, 0);
        }

        private void TypedControl_Enter(object sender, EventArgs e)
        {
            // Records focus and repaints at once; Leave does the reverse.
            ValueControlHasFocus = true;
            Refresh();
        }

        private void TypedControl_Leave(object sender, EventArgs e)
        {
            ValueControlHasFocus = false;
            Refresh();
        }

        /// <summary>
        /// Appends without clearing, and each string's value is its zero-based position, so
        /// ["Red","Blue"] gives Red=0 and Blue=1.
        /// </summary>
        public void ManualBind(List<string> itemsList)
        {
            // "Text" and "Value" name the SelectItem properties, so the combo shows Text and its
            // SelectedValue reads Value.
            TypedControl.DisplayMember = "Text";
            TypedControl.ValueMember = "Value";

            for (int valueCounter = 0; valueCounter < itemsList.Count; valueCounter++)
            {
                var textValue = itemsList[valueCounter];
                TypedControl.Items.Add(new SelectItem { Text = textValue, Value = valueCounter });
            }

        }

        public void ManualBind(List<SelectItem> itemsList, int SelectedValue = -1)
        {
            TypedControl.DisplayMember = "Text";
            TypedControl.ValueMember = "Value";

            TypedControl.Items.Clear();
            TypedControl.Items.AddRange(itemsList.ToArray());

            // Only a SelectedValue above 0 that exists in the list is selected, so 0 and -1 leave
            // the selection unchanged.
            if (SelectedValue > 0 && ItemList.Any(i => i.Value == SelectedValue))
                TypedControl.SelectedItem = ItemList.Where(i => i.Value == SelectedValue).First();
        }

        /// <summary>
        /// Replaces the items with one entry for each enum member, showing its name and holding its
        /// numeric value.
        /// </summary>
        public void ManualBind(Type EnumType)
        {
            TypedControl.DisplayMember = "Text";
            TypedControl.ValueMember = "Value";

            TypedControl.Items.Clear();
            foreach (var item in Enum.GetValues(EnumType))
            {
                string valueName = Enum.GetName(EnumType, item);
                // Unboxing to int works only for enums whose underlying type is int; others throw
                // InvalidCastException here.
                int valueInt = (int)item;
                TypedControl.Items.Add(new SelectItem { Text = valueName, Value = valueInt });
            }
        }

        /// <summary>
        /// Each item in DataSource.Items must be a dynamic object that can be cast to
        /// IDictionary&lt;string, object&gt; and has an ID; the TextFieldName entry becomes the
        /// item's text.
        /// </summary>
        public void ManualBind(DataObject DataSource, int SelectedID, bool AddAllOption = false, string TextFieldName = "Name")
        {
            TypedControl.DisplayMember = "Text";
            TypedControl.ValueMember = "Value";

            var itemList = new List<SelectItem>();
            SelectItem selectedItem = null;

            if (AddAllOption)
            {
                itemList.Add(new SelectItem { Text = "All", Value = -1 });
            }

            foreach (dynamic item in DataSource.Items)
            {
                // Writes a ManualBindName member onto each source item, so the caller's objects
                // are changed.
                item.ManualBindName = ((IDictionary<string, object>)item)[TextFieldName];

                var newItem = new SelectItem
                {
                    Text = item.ManualBindName,
                    Value = item.ID,
                };
                itemList.Add(newItem);

                // SelectedID is compared with each item's ID at run time; if several match, the
                // last one is kept.
                if (SelectedID == item.ID)
                    selectedItem = newItem;
            }

            TypedControl.Items.Clear();
            TypedControl.Items.AddRange(itemList.ToArray());

            // Selection is made by text: the matched item, or else the first entry, which is "All"
            // when AddAllOption is set; with an empty list Text is left as it was.
            if (selectedItem != null)
                Text = selectedItem.Text;
            else if (itemList.Count > 0)
                Text = itemList[0].Text;

        }
    }

    /// <summary>
    /// Item type for manual binding, pairing display Text with an integer Value.
    /// </summary>
    public class SelectItem
    {
        public string Text { get; set; }
        public int Value { get; set; }
        /// <summary>
        /// Each instance gets its own ExpandoObject, so keys are never shared between items.
        /// </summary>
        public dynamic Key { get; set; } = new System.Dynamic.ExpandoObject();
    }
}
