/*
 * Shows a desktop alert in the bottom-right corner through the passed UltraDesktopAlert, then
 * records the same caption, text, footer and key through db_dialog_popup_func.add_dialog_popup.
 * The appearance, size, opacity and auto-close settings are written onto the passed control on
 * every call. They therefore apply to that control as a whole, not only to this one alert.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win.Misc;
using System.Drawing;

namespace Landaro.Functions
{
    public class MessageBoxLandaro_popup
    {
        public static void Show(UltraDesktopAlert ctrl_deskTop_alert, string caption, string text, string footer, string key, Size popup_size)
        {
            var showInfo = new UltraDesktopAlertShowWindowInfo();
            bool show_image = false;
            // Display an alert.
            ctrl_deskTop_alert.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.OverlapStacking;
            showInfo.Caption = caption;
            showInfo.Text = text.ToHtml();
            showInfo.FooterText = footer;
            // A tick count is appended so that repeated calls with the same key still give each
            // stacked alert its own key, e.g. "saved" becomes "saved 123456". The database row
            // written below gets the key without this suffix.
            showInfo.Key = key + " " + System.DateTime.Now.Ticks.ToString();
            showInfo.Image = null;
            showInfo.ScreenPosition = Infragistics.Win.Misc.ScreenPosition.BottomRight;
            ctrl_deskTop_alert.Appearance.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            ctrl_deskTop_alert.Appearance.BackColor2 = System.Drawing.Color.FromArgb(250, 250, 250);
            ctrl_deskTop_alert.CaptionAreaAppearance.BackColor = System.Drawing.Color.FromArgb(5, 134, 202);
            ctrl_deskTop_alert.CaptionAreaImageSize = new System.Drawing.Size(12, 12);
            ctrl_deskTop_alert.GripAreaAppearance.BackColor = System.Drawing.Color.FromArgb(5, 134, 202);
            ctrl_deskTop_alert.AutoClose = Infragistics.Win.DefaultableBoolean.True;
            ctrl_deskTop_alert.AutoCloseDelay = 3000;
            ctrl_deskTop_alert.FixedSize = popup_size;
            ctrl_deskTop_alert.Opacity = 0.95f;
            ctrl_deskTop_alert.CaptionAppearance.FontData.SizeInPoints = 18;
            ctrl_deskTop_alert.TextAppearance.FontData.SizeInPoints = 14;
            ctrl_deskTop_alert.FooterTextAppearance.FontData.SizeInPoints = 12;
            ctrl_deskTop_alert.ImageSize = new Size(0, 0);
            ctrl_deskTop_alert.Show(showInfo);
            // The record is written only after Show returns, and the connection is disposed when
            // the block ends. The stored text is the raw text, not the ToHtml result shown in the
            // alert.
            using (var id_conn = new db_conn())
            {
                db_dialog_popup_func.add_dialog_popup(caption, text, footer, key, id_conn.da, id_conn.cn);
            }
        }
    }
}
