using System.Windows.Forms;
using LanriDor.Properties;
using Vrf;
using Vrf.Persistence;

namespace LanriDor
{
    public partial class TfrmWizard : Form
    {
    }
}
