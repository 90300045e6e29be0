using Landaro.Utilities;

namespace Landaro.Vare.Language
{
    /// <summary>
    /// The goods flow of an Intrastat line (GoodsFlow): 1 a receipt (import, purchase), 2 a
    /// dispatch (export, sale), as the Intrastat screen totals and colours them.
    /// </summary>
    public enum GoodFlowType
    {
        Modtagelse = 1,
        Dispatch = 2,
    }

    /// <summary>
    /// A product's item type (VareType) as the Intrastat screen tests it: resources are not goods
    /// and are never reported.
    /// </summary>
    public enum ItemType
    {
        Ressource = LagerVareTyper.Ressource,
    }
}
