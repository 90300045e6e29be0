using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    // The global message box form, named by the purchase posting's using lines; no member of it is used.
    public partial class frm_GlobalMessageBox : Form
    {
    }
}
