/*
 * A nested holder class carries two strings that can be set and read freely, with no code tying
 * them together or checking them.
 */
using System.Timers;
using System.Windows.Forms;
using Landaro.Functions.Events;
using GlobalFormLib;
using GlobalCacheAll;
using Landaro.Functions.CrossTableClasses;
using Landaro.Functions.GridConfig;
using Landaro.BestillingsKurv;
using Landaro.DAL;
using Landaro.Functions;
using FormLib;
using Landaro.Functions.DataSet;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions.UltraWinToolbars;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Win.UltraListBar;
using Landaro.GemDocuments;
using Landaro.TreeView;
using Infragistics.Win.UltraWinStatusBar;
using Landaro.BusinessLogic;
using NorraRix.Properties;
using Infragistics.Win.UltraWinSchedule;

namespace NorraRix
{
    public partial class FinansKartotek  : Form
    {

        /// <summary>
        /// Instances have only the implicit parameterless constructor, so both properties start as
        /// null until assigned.
        /// </summary>
        public class combobox_values
        {
            /// <summary>
            /// Any string, including null or duplicates across instances, is accepted here.
            /// </summary>
            public string ValueMember { get; set; }
            /// <summary>
            /// Independent of ValueMember; setting one never changes the other.
            /// </summary>
            public string DisplayMember { get; set; }
        }

    }

}
