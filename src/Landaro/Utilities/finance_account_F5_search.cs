/*
 * Holds one finance account search row; every property is initialized, so none is null on a new
 * instance.
 */
namespace Landaro.Utilities {
    public class finance_account_F5_search {
        public int account_no { get; set; } = 0;
        public string Beskrivelse { get; set; } = "";
        public string KontoType { get; set; } = "";
        public string Search_content { get; set; } = "";
    }
}
