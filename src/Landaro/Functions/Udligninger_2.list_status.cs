/*
 * Defines the list_status enum nested in the Udligninger_2 form, naming four choices for which
 * entries a list shows: all, open, closed and belonging. Each member carries a Description
 * attribute with a Danish label that code can read through reflection.
 */
using Xml = System.Xml;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Microsoft.Exchange.WebServices;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using Hashtable = System.Collections.Hashtable;

using Landaro.DataLayer;
using Landaro.Utilities;
using GlobalFormLib;

using Noter_2 = Landaro.Functions.Noter_2;
using KundeForm = Landaro.Functions.KundeForm;
using ProjektForm = Landaro.Functions.ProjektForm;
using Mail = Landaro.Functions.Mail;
using MailBee = Landaro.Functions.MailBee;
using Bilag_2 = Landaro.Functions.Bilag_2;
using Landaro.Parameters;

namespace Landaro.Functions
{
    public partial class Udligninger_2 : Form
    {
        /// <summary>
        /// Member order fixes the underlying values, so all is 0 and belonging is 3.
        /// </summary>
        public enum list_status
        {
            /// <summary>
            /// Label for showing every entry regardless of state.
            /// </summary>
            [Description("Vis alle poster")]
            all,

            /// <summary>
            /// Label for showing only open entries.
            /// </summary>
            [Description("Vis åbne poster")]
            open,

            /// <summary>
            /// Label for showing only closed entries.
            /// </summary>
            [Description("Vis lukkede poster")]
            closed,

            /// <summary>
            /// Label for showing the entries that belong together.
            /// </summary>
            [Description("Vis tilhørende poster")]
            belonging
        }
    }
}
