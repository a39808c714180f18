#region References
using System.Windows.Forms;
using Cello.StandardControls;
#endregion

namespace Cello
{
    public partial class AgencyDetailForm : FormControl
    {
    }
}
