/*
 * Declares, inside the Rentekørsel form, a settings holder with paired interest and reminder
 * values for print, default print, PDF, OIO and output method; it has no logic of its own.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Shared_forms;
using Landaro.Utilities.EF;
using Landaro.Parameters;
using Landaro.Functions;
using System.Linq.Expressions;
using Infragistics.Documents.Excel;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Z.BulkOperations;
using Landaro.Utilities;
using Infragistics.Win.UltraWinToolbars;

namespace Landaro.Shared_forms.Customer
{
    public partial class Rentekørsel : Form
    {
        /// <summary>
        /// Has public setters and no constructor, so every bool starts false, both strings null and
        /// both OutputMetodeRenteRykker values at their enum default until set.
        /// </summary>
        public class InterestReminder_Output
        {
            public bool PrintInterest { get; set; }
            public bool PrintReminder { get; set; }

            public string DefaultPrintInterest { get; set; }
            public string DefaultPrintReminder { get; set; }

            public bool PdfInterest { get; set; }
            public bool PdfReminder { get; set; }

            public bool OioInterest { get; set; }
            public bool OioReminder { get; set; }

            /// <summary>
            /// Each setting comes as an Interest/Reminder pair.
            /// </summary>
            public Landaro.Utilities.OutputMetodeRenteRykker OutputMetodeInterest { get; set; }
            public Landaro.Utilities.OutputMetodeRenteRykker OutputMetodeReminder { get; set; }


        }

    }
}
