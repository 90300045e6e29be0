// Stand-in for the Infragistics Windows Forms library: the notification badge settings' enums.
namespace Infragistics.Win.Notifications
{
    /// <summary>When a tool's notification badge shows.</summary>
    public enum NotificationBadgeVisibility { Default, Always, Never }

    /// <summary>The part of a tool a notification badge is drawn on.</summary>
    public enum DisplayArea { Default, ToolArea, ImageArea }

    /// <summary>The corner of the display area a notification badge is drawn at.</summary>
    public enum DisplayPosition { Default, TopLeft, TopRight, BottomLeft, BottomRight }
}
