namespace Landaro.Salg.Forms
{
    partial class sales_order_form
    {
    }
}
