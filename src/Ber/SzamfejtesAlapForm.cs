using System.Windows.Forms;

namespace Ber
{
    public partial class SzamfejtesAlapForm : Form
    {
    }
}
