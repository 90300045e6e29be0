/*
 * Event handlers of the sales order form for the product-line editor. One runs the line
 * autocomplete search on the form's thread when the product assistant goes idle. The other chooses
 * a dropdown layout from the active grid row's line type.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;
using static Landaro.Utilities.SystemEnums;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        private void Product_assistant_Idled(object sender, EventArgs e)
        {
            try
            {
                // Autocomplete runs only when the setting is on and the idle did not follow a Tab
                // or Enter press. Invoke runs the search on the thread that owns the form.
                if (!TabEnterReturn_pressed && sales_settings.sales_product_lines_auto_complete)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        Functions.Search.LineSearch.MethodInvoker_code(Product_LineSearch, AutoCompleteColumn.VareNr);
                    });
                }
            }
            catch (Exception str_err)
            {
                string s = str_err.Message;
            }
        }

        private void CbProductsOnLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            if ((GridLines.ActiveRow != null) && (GridLines.ActiveCell != null))
            {
                // The line type comes from the cell's display text, mapped back through the enum
                // description. Line types other than product and financial leave the layout
                // untouched.
                _FakturaLineTypes_now = GetEnumFromDescription<FakturaLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                if (_FakturaLineTypes_now == FakturaLineTypes.Produkt) ProductsOnLines_InitializeLayout(e);
                else if (_FakturaLineTypes_now == FakturaLineTypes.Finans) FinancialOnLines_InitializeLayout(e);
            }
        }
    }
}
