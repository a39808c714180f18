#region References
using System.Windows.Forms;
using Cello.StandardControls;
using Cello.Documents;
#endregion

namespace Cello
{
    public partial class AgencyDetailForm : FormControl
    {
    }
}
