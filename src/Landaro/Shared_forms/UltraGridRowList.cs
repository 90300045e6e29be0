using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// A grid row noted before its grid is reloaded (its Id, the row and whether it was active),
    /// so that expanded and active rows can be restored by Id afterwards.
    /// </summary>
    public class UltraGridRowList
    {
        public int Id { get; set; }
        public UltraGridRow Row { get; set; }
        public bool IsActiveRow { get; set; }
    }
}
