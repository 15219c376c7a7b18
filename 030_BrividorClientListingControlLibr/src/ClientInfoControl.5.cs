using System.Windows.Forms;

namespace Brividor.ClientListingControlLibrary
{
    public partial class ClientInfoControl : UserControl
    {
    }
}
