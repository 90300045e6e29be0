namespace Landaro.Functions
{
    /// <summary>
    /// The two-list product chooser under the name the stock screens call it by: the caller fills
    /// list_1, moves products to list_2 and reads list_2 after OK. The key column and the two flags
    /// of the older call are taken as given; the products chooser keys on VareNr itself.
    /// </summary>
    public class QueryForm_list : QueryForm_list_adv
    {
        public QueryForm_list(string _key_column, bool _flag1 = false, bool _flag2 = false)
            : base(ListContent.products, FormPurpose.Select)
        {
        }
    }
}
