// Stand-in for the Infragistics Windows Forms library: the tab settings shared by the tabbed controls.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonVisibility { Default, Always, Never, WhenSelected, WhenSelectedOrHotTracked, WhenHotTracked }
    public enum TabCloseButtonLocation { Default, None, HeaderArea, Tab }
}
