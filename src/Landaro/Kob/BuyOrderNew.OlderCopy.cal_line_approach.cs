/*
 * Declares an enum nested inside the BuyOrderNew form with two members, so the form's other
 * partial parts can refer to it as BuyOrderNew.cal_line_approach.
 */
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Ordre;
using Landaro.Artikel;
using Landaro.TerugMelding;
using Landaro.Provider;
using Landaro.Functions;
using Microsoft.Win32;
using System.Management;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Excel;
using Transitions = Landaro.ThirdParty.Transitions;
using Infragistics;
using Infragistics.Win.Excel;
using Infragistics.Win.UltraWinToolbars;
using AutocompleteMenuNS;
using Landaro.Kob;

namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {
        public enum cal_line_approach
        {
            total = 0,
            /// <summary>
            /// avance takes the implicit value 1, one after total's explicit 0.
            /// </summary>
            avance
        }
    }
}
