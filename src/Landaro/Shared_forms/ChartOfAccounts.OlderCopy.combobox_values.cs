/*
 * Declares a small class nested in the partial ChartOfAccounts form that holds two independent,
 * settable strings.
 */
using Landaro.Functions;
using Landaro.Shared_forms.ari;
using Landaro.Shared_forms.Tools;
using Landaro.Utilities;
using static Landaro.Utilities.BusinessAuthorityStandard_DK;
using Landaro.Utilities.DK;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.finance_transactions;
using Finance;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Microsoft.Extensions.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;
using static Landaro.Shared_forms.VATController;
using static Finance.FinanceHelper;
using Timer = System.Windows.Forms.Timer;

namespace Landaro.Shared_forms
{
    public partial class ChartOfAccounts : Form
    {
        /// <summary>
        /// Outside code refers to it as ChartOfAccounts.combobox_values; with no constructor or
        /// initializers, new instances start with both strings null.
        /// </summary>
        public class combobox_values
        {
            /// <summary>
            /// Neither property checks its input, so null or empty values stay as they were set.
            /// </summary>
            public string ValueMember { get; set; }
            public string DisplayMember { get; set; }
        }
    }
}
