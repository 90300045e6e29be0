using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Shared_forms;
using Landaro.Utilities;
using GlobalCacheAll;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Timer = System.Threading.Timer;

namespace Landaro
{
    public partial class LandaroGlobalSearch : Form
    {
    }
}
