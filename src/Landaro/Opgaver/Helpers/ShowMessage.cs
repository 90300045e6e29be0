// The message helper that the work order pieces call through Landaro.Opgaver.Helpers; no file held it.
using System.Windows.Forms;

namespace Landaro.Opgaver.Helpers
{
    public static class ShowMessage
    {
        /// <summary>
        /// Shows the text as an information message.
        /// </summary>
        public static void show_information(string text)
        {
            MessageBox.Show(text, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
