namespace Landaro.Functions
{
    namespace prompt
    {
        /// <summary>
        /// Produktsalgsstatistik per periode og statistikgrupper. The screen is the extended one
        /// (same periods, groups and output); this name is the one the inventory menu opens.
        /// </summary>
        public class Item_sold_stat_more : Item_sold_stat_more_extended
        {
        }
    }
}
