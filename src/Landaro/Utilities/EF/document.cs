namespace Landaro.Utilities.EF
{
    // The document entity, named by the purchase posting's using lines; no member of it is read.
    public partial class document
    {
    }
}
