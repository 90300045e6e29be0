/*
 * Carries a counter, a total count and a text item as three plain settable properties, with no
 * logic or checks.
 */
using System.Windows.Forms;
using Landaro.Shared_forms;
using LicensLib;
using SplashScreen;
using Infragistics.Win.Misc;
using LandaroText;
using ToolLib;
using MenuToolLib;
using System.Security.Principal;
using System.Deployment.Application;

namespace Landaro
{
    public class WorkerItem
    {
        /// <summary>
        /// Nothing keeps Counter within Total_count, so callers may set both freely.
        /// </summary>
        public int Counter { get; set; }
        public int Total_count { get; set; }
        public string Item { get; set; }
    }
}
