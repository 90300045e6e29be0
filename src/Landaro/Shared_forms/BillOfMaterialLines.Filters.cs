/*
 * Predicates for the bill-of-material lines form: one matches a currency record against the first
 * header entry's currency, two match a string against the column key of the current grid cell.
 */
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Parameters;
using System.Data.Entity;
using Landaro.Utilities.Enities;
using Landaro.Utilities.EF;
using Landaro.Functions;


namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {
        /// <summary>
        /// lambdaExpression - Alene produkter af samme valuta kan arbejdes i en ordre
        /// </summary>
        private bool ProductEditFilterValuta(VALUTA w)
        {
            // Assumes _head_list already holds at least one entry; index 0 acts as the order's
            // reference currency.
            return w.Valuta == _head_list[0].Valuta;
        }

        private bool Lev_dato_filter(string x)
        {
            // Reads _current_cell at call time, so the result follows whichever cell is current
            // when the predicate runs.
            return x == _current_cell.Column.Key;
        }

        private bool grpFilter(string x)
        {
            return x == _current_cell.Column.Key;
        }
    }
}
