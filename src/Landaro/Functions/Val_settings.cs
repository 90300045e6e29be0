/*
 * Static helpers that set up an Infragistics UltraValidator for one control and return that
 * control's ValidationSettings, so callers can tweak them further. condition_required and
 * none_condition_required also set validator-wide options (error icon, alignment, padding, message
 * box icon, caption, notification action); these apply to every control on that validator, and the
 * last call wins. condition_required_int and condition_password change only the per-control
 * settings and leave the validator-wide ones as they are.
 */
using System;
using Infragistics.Win.Misc;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public class Val_settings
    {
        /// <summary>
        /// Derives from EventArgs without adding members, so it carries no data beyond the event
        /// itself.
        /// </summary>
        public class FormOnChangeValidationEventArgs : EventArgs { }
        /// <summary>
        /// Makes the control mandatory. A null caption becomes empty and a null text becomes a
        /// default Danish message; keep_focus defaults to false, so focus may leave an invalid
        /// control.
        /// </summary>
        public static ValidationSettings condition_required(UltraValidator theValidator, Control theControl, string caption, string text,bool keep_focus = false)
        {
            if (caption == null) caption = "";
            if (text == null) text = "Skal udfyldes";
            theValidator.ErrorImageAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            // A new Bitmap is built from the resource on every call and assigned to the
            // validator-wide error appearance.
            theValidator.ErrorAppearance.Image = new System.Drawing.Bitmap(Functions.Properties.Resources.icon_mandatory_16);
            theValidator.ErrorImagePadding = 2;

            //Global stuff
            theValidator.MessageBoxIcon = System.Windows.Forms.MessageBoxIcon.Asterisk;
            theValidator.NotificationSettings.Caption = "Form validering";
            theValidator.NotificationSettings.Action = NotificationAction.LabelAndMessageBox;

            //Local stuff
            ValidationSettings theValidationSettings = theValidator.GetValidationSettings(theControl);
            theValidationSettings.NotificationSettings.Image = new System.Drawing.Bitmap(Functions.Properties.Resources.icon_error_message_16);
            theValidationSettings.NotificationSettings.Action = NotificationAction.LabelAndMessageBox;
            theValidationSettings.NotificationSettings.Caption = caption;
            theValidationSettings.NotificationSettings.Text = text;
            theValidationSettings.IsRequired = true;
            theValidationSettings.RetainFocusOnError = keep_focus;
            return theValidationSettings;

        }
        /// <summary>
        /// Same validator-wide setup as condition_required, but marks the control optional; caption
        /// and text are not touched, so earlier values stay on the control.
        /// </summary>
        public static ValidationSettings none_condition_required(UltraValidator theValidator, Control theControl)
        {
            theValidator.ErrorImageAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            theValidator.ErrorAppearance.Image = new System.Drawing.Bitmap(Functions.Properties.Resources.icon_mandatory_16);
            theValidator.ErrorImagePadding = 2;           

            //Global stuff
            theValidator.MessageBoxIcon = System.Windows.Forms.MessageBoxIcon.Asterisk;
            theValidator.NotificationSettings.Caption = "Form validering";
            theValidator.NotificationSettings.Action = NotificationAction.LabelAndMessageBox;

            //Local stuff
            ValidationSettings theValidationSettings = theValidator.GetValidationSettings(theControl);
            theValidationSettings.NotificationSettings.Image = new System.Drawing.Bitmap(Functions.Properties.Resources.icon_error_message_16);
            theValidationSettings.NotificationSettings.Action = NotificationAction.LabelAndMessageBox;           
            theValidationSettings.IsRequired = false;
            return theValidationSettings;
        }
        /// <summary>
        /// Required, and the value must convert to int; for example "42" passes and "4a" fails.
        /// Null caption and text get Danish defaults.
        /// </summary>
        public static ValidationSettings condition_required_int(UltraValidator theValidator, Control theControl, string caption, string text, bool keep_focus)
        {
            if (caption == null) caption = "Skal udfyldes";
            if (text == null) text = "Må kun indholde tal";
            //Local stuff
            ValidationSettings local = theValidator.GetValidationSettings(theControl);
            local.NotificationSettings.Action = NotificationAction.LabelAndMessageBox;
            local.NotificationSettings.Caption = caption;
            local.NotificationSettings.Text = text;            
            local.DataType = typeof(int);
            local.IsRequired = true;
            // Focus is kept on error only when keep_focus is true.
            local.RetainFocusOnError = keep_focus;
            return local;

        }
        /// <summary>
        /// Required string checked against a regex: 8 to 20 characters, each an ASCII letter or
        /// digit.
        /// </summary>
        public static ValidationSettings condition_password(UltraValidator theValidator, Control theControl, string caption, string text, bool keep_focus)
        {
            if (caption == null) caption = "Password";
            if (text == null) text = "Password skal være mellem 8-20 tegn og må kun indeholde tal og bogstaver";
            //Local stuff
            ValidationSettings local = theValidator.GetValidationSettings(theControl);
            local.NotificationSettings.Action = NotificationAction.LabelAndMessageBox;
            local.NotificationSettings.Caption = caption;
            local.NotificationSettings.Text = text;
            // The anchors make the whole value match, so "abc12345" (8 chars) passes, while
            // "abc1234" (7 chars) and "abc_12345" (underscore) fail.
            local.Condition = new Infragistics.Win.OperatorCondition(Infragistics.Win.ConditionOperator.Matches, "^[a-zA-Z0-9]{8,20}$");
            local.DataType = typeof(string);
            local.IsRequired = true;
            // As in condition_required_int, keep_focus decides whether focus is retained.
            local.RetainFocusOnError = keep_focus;
            return local;

        }
    }
}
