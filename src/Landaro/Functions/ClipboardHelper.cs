using System;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Functions
{
    /// <summary>
    /// Hjælper til clipboard-operationer i .NET WinForms.
    /// Alle metoder er statiske og klar til kald på tværs af projektet.
    /// </summary>
    public static class ClipboardHelper
    {
        /// <summary>
        /// Kopierer tekst til udklipsholderen.
        /// </summary>
        public static void CopyText(string text)
        {
            // Null and empty text are skipped silently, so callers get no warning and the
            // clipboard keeps its previous content.
            if (string.IsNullOrEmpty(text)) return;
            try
            {
                Clipboard.SetText(text);
            }
            catch (Exception ex)
            {
                // A failed copy only shows a warning box; the exception is not passed on, so
                // callers cannot tell that the copy failed.
                MessageBox.Show("Kunne ikke kopiere tekst til udklipsholder.\n" + ex.Message,
                    "Clipboard fejl", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Henter tekst fra udklipsholderen.
        /// Returnerer null hvis der ikke er tekst.
        /// </summary>
        public static string GetText()
        {
            try
            {
                // Null means either no text on the clipboard or a read failure, since the catch
                // below maps every exception to null.
                return Clipboard.ContainsText() ? Clipboard.GetText() : null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Kopierer et billede til udklipsholderen.
        /// </summary>
        public static void CopyImage(Image image)
        {
            // A null image is ignored without a warning, the same rule as for empty text.
            if (image == null) return;
            try
            {
                Clipboard.SetImage(image);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunne ikke kopiere billede til udklipsholder.\n" + ex.Message,
                    "Clipboard fejl", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Henter et billede fra udklipsholderen.
        /// Returnerer null hvis der ikke er et billede.
        /// </summary>
        public static Image GetImage()
        {
            try
            {
                // As with text, null covers both "no image" and any error while reading.
                return Clipboard.ContainsImage() ? Clipboard.GetImage() : null;
            }
            catch
            {
                return null;
            }
        }
    }
}
