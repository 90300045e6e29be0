using System.Windows.Forms;

namespace Landaro.Shared_forms
{
	public partial class AppUsersForm : Form
	{
	}
}
