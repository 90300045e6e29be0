/*
 * When a Kreditor number is shown, locks that field and enables the delete tool only while the
 * Kreditor table has rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SplashScreen;
using Infragistics.Win.UltraWinGrid;
using PrototypeReport;
using Landaro.Reports;
using GlobalCacheAll;
using ApplicationGlobalVariables;

using Landaro.BusinessLogic;

namespace Landaro.Shared_forms
{
    public partial class Kreditorkartotek : Form
    {


        private void fnDisplayPosition()
        {
            // An empty number changes nothing, so the field and the delete tool keep their earlier
            // states.
            if (eKreditorNr.Text != string.Empty)
            {
                eKreditorNr.ReadOnly = true;
                // Zero rows disables delete even though the number is locked.
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = ds_kreditor.Tables["Kreditor"].Rows.Count > 0;

            }
        }



    }
}
