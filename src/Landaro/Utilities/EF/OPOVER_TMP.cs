namespace Landaro.Utilities.EF
{
    /// <summary>
    /// Work order overview row; named by an alias only, no table maps to it.
    /// </summary>
    public partial class OPOVER_TMP
    {
    }
}
