namespace Landaro.Utilities.Enities
{
    // Container of nested entity classes, imported with "using static".
    public class SalesFakDest_Enities
    {
    }
}
