/*
 * Loads the invoice types from InvoiceType_List, keyed on Type, as soon as it is built; Refresh
 * reports true whatever the base returns.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
	public class InvoiceTypeList : DataObject
	{
		#region Constructor
		public InvoiceTypeList()
		{
			Open();
		}
		#endregion

		public override bool Open()
		{
			return Open("InvoiceType_List", "Type");
		}

		public override bool Refresh()
		{
			base.Refresh();
			return true;
		}
	}
}
