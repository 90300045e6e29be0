/*
 * Computes the markup percentage of a chosen price, measured against either the cost price or the
 * list price depending on a sales setting.
 */
using Landaro.Global.MenuTool;
using Landaro.Name;
using Landaro.Parameters;

namespace Landaro.Functions
{
    public class LineCalculations
    {
        public LineCalculations()
        {
        }

        /// <summary>
        /// Avancen procent at the current price
        /// </summary>
        /// <param name="CostPrice">Bruttopris</param>
        /// <param name="ListPrice">Listpris</param>
        /// <param name="Price">Valgt pris</param>
        public static decimal AvancePct(decimal CostPrice, decimal ListPrice, decimal Price)
        {
            decimal Avance = 0.00M;
            // If the setting matches neither string, the result stays 0.
            if (sales_settings.cal_avance_from == "cost_price")
            {
                // A zero or negative base returns 100 instead of dividing. For example, price 150
                // over cost 100 gives (1.5 - 1) * 100 = 50.
                if (CostPrice > 0.00M)
                    Avance = ((Price / CostPrice) - 1) * 100;
                else
                    Avance = 100.00M;
            }
            else if (sales_settings.cal_avance_from == "list_price")
            {
                // The list-price branch uses the same formula and the same fallback of 100.
                if (ListPrice > 0.00M)
                    Avance = ((Price / ListPrice) - 1) * 100;
                else
                    Avance = 100.00M;

            }
            return Avance;
        }
    }

}
