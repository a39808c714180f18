/*
 * Picks the import list class from the global BankPaymentImportCode setting: "BBM" yields
 * EQPaymentFileImportList, and any other value yields null, which callers must handle.
 */
using System.Windows.Forms;

namespace Cello
{
    public static class AgencyPaymentImportListFactory
    {
        public static AgencyPaymentImportList GetClass()
        {
            if (Setting.Global.GetFieldAsString("BankPaymentImportCode") == AgencyPaymentImportList.BankFileImportTypes.BBM.ToString())
                return new EQPaymentFileImportList();

            return null;
        }
    }
}
