/*
 * Tests a finance period's start date against the range chosen in the form's primo and ultimo date
 * controls.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using Infragistics.Win;

using Landaro.Utilities.Common;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Tables;
using Landaro.Utilities.Setup;
using Landaro.Utilities.DataSets;
using static Landaro.Utilities.Reports;
using Landaro.Reports.Finance;
using Landaro.Utilities;
using Landaro.Reports.Temp.Finance;
using Landaro.Functions.Finance;
using Z.BulkOperations;


namespace NorraRix
{
    public partial class finance_close_year_old : Form
    {
        /// <summary>
        /// Both bounds are inclusive and only the start date is compared, so with primo Jan 1 and
        /// ultimo Dec 31 a period starting Dec 31 passes.
        /// </summary>
        bool IsPeriodInRange(finance_period_class.finance_period_data x) => x.start_date >= dtmPrimoDate.DateTime && x.start_date <= dtmUltimoDate.DateTime;
    }
}
