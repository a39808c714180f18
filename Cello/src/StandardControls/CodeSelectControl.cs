/*
 * Combo box whose items come from a CodeList chosen by CodeType. Bind shows each code's
 * Description and holds its ID as the value, and the options button opens CodeListForm and
 * reselects the row it returns.
 */
using System.Windows.Forms;

namespace Cello.StandardControls
{
    public class CodeSelectControl : ComboControl
    {
        #region Properties

        private CodeList _CodeList = null;

        private Code.CodeTypes _CodeType;

        public Code.CodeTypes CodeType
        {
            get
            {
                return _CodeType;
            }
            set
            {
                _CodeType = value;
                // Each assignment builds a fresh list, so set CodeType before Bind, RefreshList or
                // SelectRowID, which use that list.
                _CodeList = new CodeList(_CodeType);
            }
        }

        public int SelectedID
        {
            get
            {
                // -1 means nothing is selected; a value that is not a boxed int makes the cast
                // throw.
                if (base.SelectedValue == null)
                {
                    return -1;
                }
                else
                {
                    return (int)base.SelectedValue;
                }
            }
            set
            {
                base.SelectedValue = value;
            }
        }

        #endregion Properties

        #region shared public functions

        public CodeSelectControl()
        {
        }

        public void Bind(DataObject Parent, string ColumnName)
        {
            UI.BindObjectToControl(_CodeList, nameof(Code.Description), nameof(Code.ID), Parent, ColumnName, this);
        }

        public void RefreshList()
        {
            if (_CodeList != null)
            {
                _CodeList.Refresh();
            }
        }

        protected override void Button_Clicked()
        {
            // The current selection seeds the dialog, and only OK reloads the list and selects the
            // returned row.
            using (var refTable = new CodeListForm(_CodeType, base.SelectedItem.Value))
            {
                if (refTable.ShowDialog() == DialogResult.OK)
                {
                    RefreshList();
                    SelectRowID(refTable.SelectedRowID);
                }
            }
        }

        public void SelectRowID(int SelectedRowID)
        {
            UI.SetIDColumnForBoundList(_CodeList, SelectedRowID, TypedControl);
        }

        #endregion shared public functions
    }
}
