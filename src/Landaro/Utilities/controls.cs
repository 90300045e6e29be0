/*
 * Selects the whole content of an Infragistics editor or combo passed as an event sender, and logs
 * any exception instead of letting it escape.
 */
namespace Landaro.Utilities
{
    using System;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;

    public class controls
    {
        public controls()
        {

        }

        public static void select_all(object sender)
        {
            try
            {
                // Types are matched exactly with GetType, so a subclass of these controls, or any
                // other control, falls through every branch and nothing is selected.
                if (sender.GetType() == typeof(UltraDateTimeEditor))
                {
                    UltraDateTimeEditor editor = (UltraDateTimeEditor)sender;
                    editor.SelectAll();
                }
                else if (sender.GetType() == typeof(UltraCombo))
                {
                    UltraCombo combo = (UltraCombo)sender;
                    combo.SelectAll();
                }
                else if (sender.GetType() == typeof(UltraTextEditor))
                {
                    UltraTextEditor editor = (UltraTextEditor)sender;
                    editor.SelectAll();
                }
                else if (sender.GetType() == typeof(UltraNumericEditor))
                {
                    UltraNumericEditor editor = (UltraNumericEditor)sender;
                    editor.SelectAll();
                }

            }
            catch(Exception ex)
            {
                // A null sender ends up here as a NullReferenceException; the second argument is
                // the current time text with slashes and spaces turned into underscores and colons
                // removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "controls.cs select_all (#sender)", ex, "");
            }
        }
    }

    
}
