/*
 * Defines a three-member enumeration that names query kinds: all owners, all appointments, or
 * appointments by owner.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Landaro.Schedule.Properties;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using MenuToolLib;
using GlobalCacheAll;
using Infragistics.Win.UltraWinGanttView;
using ToolLib;

namespace Landaro.Schedule
{
    public enum QueryType
    {
        /// <summary>
        /// Zero is the default of any unassigned QueryType, so such a value reads as AllOwners.
        /// </summary>
        AllOwners = 0,
        AllAppointments = 1,
        /// <summary>
        /// Explicit numbers keep each member's value fixed even if members are reordered.
        /// </summary>
        AppointmentsByOwner = 2,
    }

    
}
