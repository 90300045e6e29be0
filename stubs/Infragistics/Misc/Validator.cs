// Stand-in for the Infragistics Windows Forms library: Infragistics.Win.Misc validator (checks the controls it is
// given settings for: required value, data type, condition; reports through Validating, an error icon and a message box).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum ValidationStatus { Valid, InvalidValue, ValueMissing, NullValue, NullOrEmpty, NonDataIsNotValid, NoData, NeedsValidation, IsNotValid, InvalidType }
    public enum NotificationAction
    {
        Default, None, Image, MessageBox, MessageBoxError, LabelAndMessageBox, MessageBoxAndErrorIcon, ShowToolTipWhenInvalid,
        ErrorProviderAndBalloonTip
    }
    public enum ValidationTrigger { Default, OnValidating, OnPropertyValueChanged, Programmatic }

    public class NotificationSettings
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public NotificationAction Action { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>What a validator checks on one control.</summary>
    public class ValidationSettings
    {
        public bool IsRequired { get; set; }
        public Type DataType { get; set; }
        /// <summary>
        /// Condition is stored but never evaluated by Check in this stub, whereas the real
        /// validator also tests the value against the condition set here.
        /// </summary>
        public object Condition { get; set; }
        public bool RetainFocusOnError { get; set; }
        public bool Enabled { get; set; } = true;
        public ValidationTrigger ValidationTrigger { get; set; }
        public string ValidationPropertyName { get; set; } = "Text";
        public NotificationSettings NotificationSettings { get; } = new NotificationSettings();
    }

    public class ValidatingEventArgs : EventArgs
    {
        public ValidatingEventArgs(Control control, object value, ValidationSettings settings, ValidationStatus status)
        { Control = control; Value = value; ValidationSettings = settings; Status = status; IsValid = status == ValidationStatus.Valid; }
        public Control Control { get; }
        public object Value { get; }
        public ValidationSettings ValidationSettings { get; }
        public ValidationStatus Status { get; }
        public bool IsValid { get; set; }
    }
    public delegate void ValidatingHandler(object sender, ValidatingEventArgs e);

    public class ValidationErrorEventArgs : EventArgs
    {
        public ValidationErrorEventArgs(Control control, ValidationSettings settings) { Control = control; ValidationSettings = settings; }
        public Control Control { get; }
        public ValidationSettings ValidationSettings { get; }
        public bool Handled { get; set; }
    }
    public delegate void ValidationErrorHandler(object sender, ValidationErrorEventArgs e);

    /// <summary>The result of validating all controls.</summary>
    public class Validation
    {
        public bool IsValid => Errors.Count == 0;
        public List<Control> Errors { get; } = new List<Control>();
    }

    public class UltraValidator : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, ValidationSettings> settings = new Dictionary<Control, ValidationSettings>();
        private readonly ErrorProvider errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public UltraValidator() { }
        public UltraValidator(IContainer container) : this() { container?.Add(this); }

        public NotificationSettings NotificationSettings { get; } = new NotificationSettings();
        /// <summary>
        /// ErrorAppearance is never applied in this stub; the real validator uses it to style a
        /// control whose value is invalid.
        /// </summary>
        public Appearance ErrorAppearance { get; set; } = new Appearance();
        public ErrorIconAlignment ErrorImageAlignment { get => errorImageAlignment; set => errorImageAlignment = value; }
        private ErrorIconAlignment errorImageAlignment = ErrorIconAlignment.MiddleRight;
        public int ErrorImagePadding { get; set; }
        public MessageBoxIcon MessageBoxIcon { get; set; } = MessageBoxIcon.Error;
        public bool Enabled { get; set; } = true;
        public event ValidatingHandler Validating;
        public event ValidationErrorHandler ValidationError;
        public void BeginInit() { }
        public void EndInit() { }

        public ValidationSettings GetValidationSettings(Control control)
        {
            if (!settings.TryGetValue(control, out var s)) SetValidationSettings(control, s = new ValidationSettings());
            return s;
        }

        public void SetValidationSettings(Control control, ValidationSettings validationSettings)
        {
            if (!settings.ContainsKey(control)) control.Validating += ControlValidating;
            settings[control] = validationSettings;
        }

        private void ControlValidating(object sender, CancelEventArgs e)
        {
            var control = (Control)sender;
            // Only the control's Validating event starts a check here, so OnPropertyValueChanged
            // behaves like OnValidating, unlike the real validator, which also checks when the
            // validated property changes.
            if (!Enabled || !settings.TryGetValue(control, out var s) || !s.Enabled || s.ValidationTrigger == ValidationTrigger.Programmatic) return;
            if (!Check(control, s, false) && s.RetainFocusOnError) e.Cancel = true;
        }

        public Validation Validate() => Validate(true, true);
        public Validation Validate(bool showMessageBox) => Validate(true, showMessageBox);
        /// <summary>Checks every control with settings (only the visible ones unless told otherwise).</summary>
        public Validation Validate(bool validateHiddenControls, bool showMessageBox)
        {
            var result = new Validation();
            foreach (var pair in settings)
            {
                if (!pair.Value.Enabled || (!validateHiddenControls && !pair.Key.Visible)) continue;
                if (!Check(pair.Key, pair.Value, showMessageBox && result.Errors.Count == 0)) result.Errors.Add(pair.Key);
            }
            return result;
        }

        private bool Check(Control control, ValidationSettings s, bool showMessageBox)
        {
            object value = ValueOf(control, s);
            string text = Convert.ToString(value, CultureInfo.CurrentCulture);
            ValidationStatus status = ValidationStatus.Valid;
            if (value == null || value is DBNull || text.Trim().Length == 0) { if (s.IsRequired) status = ValidationStatus.ValueMissing; }
            else if (s.DataType != null && s.DataType != typeof(string) && !Converts(text, s.DataType)) status = ValidationStatus.InvalidValue;

            var args = new ValidatingEventArgs(control, value, s, status);
            Validating?.Invoke(this, args);
            if (args.IsValid) { errors.SetError(control, ""); return true; }

            var err = new ValidationErrorEventArgs(control, s);
            ValidationError?.Invoke(this, err);
            if (!err.Handled)
            {
                NotificationAction action = s.NotificationSettings.Action != NotificationAction.Default ? s.NotificationSettings.Action : NotificationSettings.Action;
                string message = s.NotificationSettings.Text ?? NotificationSettings.Text ?? "";
                errors.SetIconAlignment(control, ErrorImageAlignment);
                errors.SetIconPadding(control, ErrorImagePadding);
                errors.SetError(control, message.Length > 0 ? message : " ");
                string header = Resources.Customizer.GetCustomizedString("Validate_ErrorNotificationMessageHeader");
                if (!string.IsNullOrEmpty(header)) message = header + Environment.NewLine + message;
                if (showMessageBox && action != NotificationAction.Image && action != NotificationAction.None && message.Length > 0)
                    MessageBox.Show(control.FindForm(), message, s.NotificationSettings.Caption ?? NotificationSettings.Caption ?? "", MessageBoxButtons.OK, MessageBoxIcon);
            }
            return false;
        }

        private static object ValueOf(Control control, ValidationSettings s)
        {
            var prop = TypeDescriptor.GetProperties(control)[s.ValidationPropertyName == "Text" && TypeDescriptor.GetProperties(control)["Value"] != null ? "Value" : s.ValidationPropertyName ?? "Text"];
            return prop != null ? prop.GetValue(control) : control.Text;
        }

        private static bool Converts(string text, Type type)
        {
            try { Convert.ChangeType(text, System.Nullable.GetUnderlyingType(type) ?? type, CultureInfo.CurrentCulture); return true; }
            catch (Exception) { return false; }
        }

        protected override void Dispose(bool disposing) { if (disposing) errors.Dispose(); base.Dispose(disposing); }
    }
}
