namespace Landaro.Utilities
{
    /// <summary>
    /// These is the custom minimal object for landaro core objects
    /// </summary>
    public class MiniEntities
    {
    }
}
