namespace Landaro.Vare
{
    /// <summary>Stock positions (InvenPosition) within the stock locations.</summary>
    public class InvenPositionForm : Landaro.Functions.RegisterForm
    {
        public InvenPositionForm() : base("InvenPosition", "id", true, true) { Name = "InvenPositionForm"; }
    }

    /// <summary>Stock per item (InvenSum) of one stock location, updated in place.</summary>
    public class inven_location_book : Landaro.Functions.RegisterForm
    {
        public inven_location_book(int location_id) : base("InvenSum", "id", true, true)
        {
            Name = "inven_location_book";
            FixedValues["location_id"] = location_id;
        }
    }
}
