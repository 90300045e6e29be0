/*
 * Form holding two stacked grids laid out by its designer part; the constructor only builds those
 * controls and loads no data.
 */
using System.Data.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using System.Data.SqlClient;
using Landaro.DAL;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.Config;
using Landaro.Utilities.Grid;
using Landaro.Utilities.Export;
using Landaro.Utilities.Data_class.WO;

namespace Landaro.Functions
{
    public partial class test_form : Form
    {
        public test_form()
        {
            InitializeComponent();
        }
    }
}
