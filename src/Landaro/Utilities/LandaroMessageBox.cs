/*
 * Gives the program one static entry point for message boxes. Each overload hands its arguments
 * unchanged to the MessageBox.Show overload with the same parameter list and returns that call's
 * DialogResult. So the dialog behaves exactly like the standard one, and nothing is kept between
 * calls.
 */
using System.Windows.Forms;

namespace Landaro.Utilities
{
    /// <summary>
    /// The program's message box. It takes the same arguments as MessageBox.Show, shows the
    /// standard box and returns the button the user chose, so callers can test the result the same
    /// way (e.g. == DialogResult.OK).
    /// </summary>
    public static class LandaroMessageBox
    {
        /// <summary>
        /// With only text, the standard box shows no caption and a single OK button.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// defaultButton picks the button that has focus when the box opens, so pressing Enter
        /// chooses it.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// This is the only overload here that takes MessageBoxOptions. The owner overloads stop at
        /// the default button, so no overload here combines an owner with options.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton, options);
        }

        /// <summary>
        /// The owner overloads show the box in front of the given window instead of the currently
        /// active one.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
