/*
 * Adds a nested value/display string pair type and two predicates that match import errors against
 * the current fallback text boxes.
 */
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.GemDocuments;
using Landaro.Utilities;
using GemBox.Spreadsheet;
using Infragistics.Win;
using Utilities.Classes;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using Infragistics.Win.UltraWinGrid;
namespace Landaro.ImportDef.Forms
{
    public partial class ImportSalesOrder : Form
    {
        public class combobox_values
        {
            public string ValueMember { get; set; }
            public string DisplayMember { get; set; }
        }

        /// <summary>
        /// Matches only category "product" with exact, case-sensitive text; the text box is read on
        /// each call, so a changed fallback value alters matches.
        /// </summary>
        private bool IsFallbackProductError(ImportErrors x) => x.Category == "product" && x.Text == TbxFallbackLineItemNo.Text;

        /// <summary>
        /// Same check as above for category "debitor" against the fallback debitor box.
        /// </summary>
        private bool IsFallbackDebitorError(ImportErrors x) => x.Category == "debitor" && x.Text == TbxFallbackDebitor.Text;
    }
}
