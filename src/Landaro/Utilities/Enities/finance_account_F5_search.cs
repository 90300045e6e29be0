/*
 * Mutable data holder for an account number, description, type and search text.
 */
namespace Landaro.Utilities.Enities
{
    public class finance_account_F5_search
    {
        /// <summary>
        /// Defaults of zero and empty strings keep new instances free of nulls.
        /// </summary>
        public int account_no { get; set; } = 0;
        public string Beskrivelse { get; set; } = "";
        public string KontoType { get; set; } = "";
        public string Search_content { get; set; } = "";
        public finance_account_F5_search()
        {

        }
    }
}
