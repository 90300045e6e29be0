namespace Landaro.Functions
{
    /// <summary>
    /// The search-and-pick dialog of SelectSearchFromGridForm_3, opened with the name of the
    /// screen it picks for.
    /// </summary>
    public class SelectSearchFromGridForm_4 : GlobalFormLib.SelectSearchFromGridForm_3
    {
        public string from_form_name = "";

        public SelectSearchFromGridForm_4(string _from_form_name)
            : base()
        {
            from_form_name = _from_form_name;
        }
    }
}
