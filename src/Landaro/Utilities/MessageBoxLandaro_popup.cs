/*
 * Shows a desktop alert near the bottom-right corner of the main form and can also store the
 * message in dialog_popup_messages. Both short overloads pass on to the full one. The full
 * overload sets the style, fonts, colours and animation of the passed UltraDesktopAlert control on
 * every call before showing it, so each call overwrites the settings of the one before.
 */
using Landaro.Utilities.EF;
using Infragistics.Win.Misc;
using System;
using System.Drawing;
using ToolLib;

namespace Landaro.Utilities
{
    public class MessageBoxLandaro_popup
    {
        /// <summary>
        /// Shorthand overload with the usual 300 x 200 alert size.
        /// </summary>
        public static void Show(UltraDesktopAlert ctrl_deskTop_alert, string caption, string text, string footer, string key)
            => Show(ctrl_deskTop_alert, caption, text, footer, key, new System.Drawing.Size(300, 200));

        /// <summary>
        /// Fills in the defaults: fixed size on, saving to the database on, auto-close after 3000
        /// ms, a grey-to-near-white background and caption font size 14.
        /// </summary>
        public static void Show(UltraDesktopAlert ctrl_deskTop_alert, string caption, string text, string footer, string key, System.Drawing.Size FixedSize)
            => Show(ctrl_deskTop_alert, caption, text, footer, key, true, FixedSize, true, Infragistics.Win.DefaultableBoolean.True, 3000, System.Drawing.Color.FromArgb(200, 200, 200), System.Drawing.Color.FromArgb(250, 250, 250), 14);


        /// <summary>
        /// FontSizeKey sets three sizes. With 14, the caption is 14 pt, the text 12 pt and the
        /// footer 10 pt.
        /// </summary>
        public static void Show(UltraDesktopAlert ctrl_deskTop_alert, string caption, string text, string footer, string key, bool UseFixedSize, System.Drawing.Size FixedSize, bool save2db, Infragistics.Win.DefaultableBoolean AutoClose, int AutoCloseDelay, System.Drawing.Color BackColor, System.Drawing.Color BackColor2,int FontSizeKey)
        {

            UltraDesktopAlertShowWindowInfo ShowInfo;

            ShowInfo = new UltraDesktopAlertShowWindowInfo();

            ctrl_deskTop_alert.MultipleWindowDisplayStyle = MultipleWindowDisplayStyle.StackAllWindowsFromNewest;
            ShowInfo.Caption = caption;
            // The alert shows the converted text, but the database row further down stores the raw
            // text.
            ShowInfo.Text = text.ToHtml();
            ShowInfo.FooterText = footer;
            // Ticks are added to the key so that repeated alerts with the same key still get
            // different window keys. The saved row keeps the key without the suffix.
            ShowInfo.Key = key + " " + DateTime.Now.Ticks.ToString();
            ShowInfo.Image = null;
            ShowInfo.ScreenPosition = ScreenPosition.BottomRight;
            // With the main form's Right at 1920, Bottom at 1080 and a 300 x 200 size, the alert
            // is placed at (1605, 830). FixedSize is used for this position even when UseFixedSize
            // is false.
            ShowInfo.ScreenLocation = new Point(GlobalVar.MainForm.Right - FixedSize.Width-15, GlobalVar.MainForm.Bottom - FixedSize.Height-50);
            ctrl_deskTop_alert.TreatCaptionAsLink = Infragistics.Win.DefaultableBoolean.False;
            ctrl_deskTop_alert.TreatTextAsLink = Infragistics.Win.DefaultableBoolean.False;
            ctrl_deskTop_alert.TreatFooterTextAsLink = Infragistics.Win.DefaultableBoolean.False;
            ctrl_deskTop_alert.AnimationSpeed = AnimationSpeed.Normal;
            ctrl_deskTop_alert.AnimationStyleAutoClose = AnimationStyle.SlideLeft;
            ctrl_deskTop_alert.AnimationStyleShow = AnimationStyle.SlideLeft;
            ctrl_deskTop_alert.DropDownButtonVisible = Infragistics.Win.DefaultableBoolean.True;

            ctrl_deskTop_alert.Style = DesktopAlertStyle.Office2013;
            ctrl_deskTop_alert.UseAppStyling = true;
            ctrl_deskTop_alert.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            ctrl_deskTop_alert.CaptionAppearance.FontData.SizeInPoints = FontSizeKey;
            ctrl_deskTop_alert.TextAppearance.FontData.SizeInPoints = FontSizeKey-2;
            ctrl_deskTop_alert.FooterTextAppearance.FontData.SizeInPoints = FontSizeKey-4;

            ctrl_deskTop_alert.Appearance.BackColor = BackColor;
            ctrl_deskTop_alert.Appearance.BackColor2 = BackColor2;

            ctrl_deskTop_alert.CaptionAreaAppearance.BackColor = System.Drawing.Color.FromArgb(5, 134, 202);
            ctrl_deskTop_alert.GripAreaAppearance.BackColor = System.Drawing.Color.FromArgb(5, 134, 202);

            ctrl_deskTop_alert.CaptionAreaImageSize = new System.Drawing.Size(12, 12);

            // A zero image size together with the null Image leaves no image area in the alert
            // body.
            ctrl_deskTop_alert.ImageSize = new System.Drawing.Size(0, 0);


            ctrl_deskTop_alert.AutoClose = AutoClose;
            ctrl_deskTop_alert.AutoCloseDelay = AutoCloseDelay;

            // When UseFixedSize is false, FixedSize is not assigned, so the control keeps whatever
            // value an earlier call gave it.
            if (UseFixedSize)
                ctrl_deskTop_alert.FixedSize = FixedSize;

            ctrl_deskTop_alert.Opacity = (float).95;
            ctrl_deskTop_alert.Show(ShowInfo);

            // The save runs after the alert is already showing. If the database write throws, the
            // exception leaves Show even though the user has seen the alert.
            if (save2db)
            {
                using (LandaroGeneralDataEntities context = new LandaroGeneralDataEntities(EF_Tools.ChangeConnStr(nameof(LandaroGeneralDataEntities))))
                {
                    // The creator and modifier fields both take the current user and the current
                    // time, because this is a new row.
                    var data = new dialog_popup_messages
                    {
                        Company = GlobalVar.ActiveId,
                        caption = caption,
                        text = text,
                        footer = footer,
                        key = key,
                        c_by = GlobalVar._CurrentUserId,
                        c_date = DateTime.Now,
                        m_by = GlobalVar._CurrentUserId,
                        m_date = DateTime.Now,
                    };

                    context.dialog_popup_messages.Add(data);
                    context.SaveChanges();

                }

            }

        }

    }
}
