/*
 * Shows a document count as a notification badge on one large ribbon tool. When documents exist,
 * the badge is styled and filled with the quantity, and the tool gets one image. Otherwise the
 * badge text is cleared and the tool gets the other image.
 */
using Infragistics.Win;
using Infragistics.Win.Notifications;
using Infragistics.Win.UltraWinToolbars;
using System.Drawing;

namespace Landaro.Functions
{
    public class RibbonMenu
    {
        public RibbonMenu()
        {
        }

        public static void Documents(UltraToolbarsManager Menu, string MenuName, bool DocumentsExits, int DocumentsQuantity, System.Drawing.Image ImageDocumentsExits, System.Drawing.Image ImageDocumentsDoNotExits)
        {
            // Badge visibility and styling are set on the toolbars manager, so they apply to every
            // tool of Menu, not only to MenuName.
            Menu.NotificationBadgeSettings.Visibility = NotificationBadgeVisibility.Always;
            if (DocumentsExits)
            {
                // Alpha 0 makes the badge background fully transparent, so with no border only the
                // blue count text shows.
                Menu.NotificationBadgeSettings.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
                Menu.NotificationBadgeSettings.BorderStyle = UIElementBorderStyle.None;
                Menu.NotificationBadgeSettings.AppearanceLarge.FontData.SizeInPoints = 10F;
                Menu.NotificationBadgeSettings.AppearanceLarge.ForeColor = System.Drawing.Color.FromArgb(255, 0, 132, 200);
                Menu.NotificationBadgeSettings.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;


                Menu.NotificationBadgeSettings.PreferredDisplayArea = DisplayArea.ToolArea;
                Menu.NotificationBadgeSettings.PreferredDisplayPosition = DisplayPosition.BottomLeft;

                //Set Image
                Menu.Tools[MenuName].SharedProps.AppearancesLarge.Appearance.Image = ImageDocumentsExits;

                //Set Text
                Menu.Tools[MenuName].SharedProps.NotificationBadgeText = DocumentsQuantity.ToString();
            }
            else
            {
                Menu.Tools[MenuName].SharedProps.NotificationBadgeText = null;
                Menu.Tools[MenuName].SharedProps.AppearancesLarge.Appearance.Image = ImageDocumentsDoNotExits;
            }


        }


    }
}
