using Landaro.Utilities;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// Whether a line of the given module needs batch or serial numbers: the item's batch or
        /// serial code names the steps it is tracked in (Køb = 1, Salg = 2, MPS = 4, summed).
        /// </summary>
        public static bool check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type line_module, LagerBatch_SerieNrkoder batch_code, LagerBatch_SerieNrkoder serie_code)
        {
            int step;
            switch (line_module)
            {
                case batch_seriel_line_module_type.purch:
                case batch_seriel_line_module_type.CreatePurchaseOrder:
                    step = (int)LagerBatch_SerieNrkoder.Køb;
                    break;
                case batch_seriel_line_module_type.mps:
                    step = (int)LagerBatch_SerieNrkoder.MPS;
                    break;
                default:
                    step = (int)LagerBatch_SerieNrkoder.Salg;
                    break;
            }
            return uses_step(batch_code, step) || uses_step(serie_code, step);
        }

        private static bool uses_step(LagerBatch_SerieNrkoder code, int step)
        {
            int value = (int)code;
            return value > 0 && value <= (int)LagerBatch_SerieNrkoder.Køb_og_MPS_og_salg && (value & step) == step;
        }
    }
}
