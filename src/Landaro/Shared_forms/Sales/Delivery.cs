namespace Landaro.Shared_forms.Sales
{
    /// <summary>Delivery methods and addresses (Delivery) that customers and orders point at (delivery_id).</summary>
    public class Delivery : Landaro.Functions.RegisterForm
    {
        public Delivery() : base("Delivery", "id", true, true) { Name = "Delivery"; }
    }
}
