using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.mps_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
    }
}
