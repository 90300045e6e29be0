using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace Landaro.Functions
{
    /// <summary>
    /// Hjælper til dialoger i .NET WinForms.
    /// Alle metoder er statiske og klar til kald på tværs af projektet.
    /// </summary>
    public static class DialogHelper
    {
        /// <summary>
        /// Viser CommonOpenFileDialog til at vælge en mappe.
        /// Returnerer sti eller null ved annullering.
        /// </summary>
        public static string SelectFolder(string title = "Vælg en mappe", string initialPath = null)
        {
            // The code pack dialog is used for folders because it can be switched to a folder
            // picker; it is disposed when the using block ends.
            using (var dialog = new CommonOpenFileDialog())
            {
                dialog.IsFolderPicker = true;
                dialog.Title = title;
                // Blank or whitespace paths are not passed on, so the dialog picks its own
                // starting folder.
                if (!string.IsNullOrWhiteSpace(initialPath))
                    dialog.InitialDirectory = initialPath;

                var result = dialog.ShowDialog();
                // Any result other than Ok, including cancel, gives null, so callers must check
                // for null before using the path.
                return result == CommonFileDialogResult.Ok ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Viser CommonOpenFileDialog til at vælge en fil.
        /// Returnerer sti eller null ved annullering.
        /// </summary>
        public static string SelectFile(string title = "Vælg en fil", string filter = null, string initialPath = null)
        {
            using (var dialog = new CommonOpenFileDialog())
            {
                dialog.IsFolderPicker = false;
                dialog.Title = title;
                if (!string.IsNullOrWhiteSpace(initialPath))
                    dialog.InitialDirectory = initialPath;

                // The filter string is added under a single fixed display name; with no filter,
                // every file type is shown.
                if (!string.IsNullOrWhiteSpace(filter))
                    dialog.Filters.Add(new CommonFileDialogFilter("Tilladte filer", filter));

                var result = dialog.ShowDialog();
                return result == CommonFileDialogResult.Ok ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Viser CommonOpenFileDialog til at vælge flere filer.
        /// Returnerer liste af filstier eller tom liste ved annullering.
        /// </summary>
        public static string[] SelectFiles(string title = "Vælg filer", string filter = null, string initialPath = null)
        {
            using (var dialog = new CommonOpenFileDialog())
            {
                dialog.IsFolderPicker = false;
                // Multiselect is what lets FileNames hold more than one path.
                dialog.Multiselect = true;
                dialog.Title = title;
                if (!string.IsNullOrWhiteSpace(initialPath))
                    dialog.InitialDirectory = initialPath;

                if (!string.IsNullOrWhiteSpace(filter))
                    dialog.Filters.Add(new CommonFileDialogFilter("Tilladte filer", filter));

                var result = dialog.ShowDialog();
                // Cancel gives an empty array, never null, so callers can loop over the result
                // without a null check.
                return result == CommonFileDialogResult.Ok ? dialog.FileNames.ToArray() : Array.Empty<string>();
            }
        }

        /// <summary>
        /// Viser CommonSaveFileDialog til at gemme en fil.
        /// Returnerer sti eller null ved annullering.
        /// </summary>
        public static string SelectSaveLocation(string title = "Gem fil som", string defaultFileName = "ny_fil.txt",
            string filter = null, string initialPath = null)
        {
            using (var dialog = new CommonSaveFileDialog())
            {
                dialog.Title = title;
                // The default name is set even when a filter is given, so it may not match the
                // filter's extensions.
                dialog.DefaultFileName = defaultFileName;
                if (!string.IsNullOrWhiteSpace(initialPath))
                    dialog.InitialDirectory = initialPath;

                if (!string.IsNullOrWhiteSpace(filter))
                    dialog.Filters.Add(new CommonFileDialogFilter("Tilladte filer", filter));

                // The returned path is not checked for existence; an existing file may be chosen
                // and overwritten by the caller.
                var result = dialog.ShowDialog();
                return result == CommonFileDialogResult.Ok ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Viser WinForms ColorDialog og returnerer den valgte farve.
        /// </summary>
        public static Color? SelectColor(Color? initial = null)
        {
            using (var dialog = new ColorDialog())
            {
                if (initial.HasValue)
                    dialog.Color = initial.Value;

                // The cast to Color? is needed so both branches of the conditional share a
                // nullable type; null means cancel.
                return dialog.ShowDialog() == DialogResult.OK ? (Color?)dialog.Color : null;
            }
        }

        /// <summary>
        /// Viser WinForms FontDialog og returnerer den valgte font.
        /// </summary>
        public static Font SelectFont(Font initial = null)
        {
            using (var dialog = new FontDialog())
            {
                if (initial != null)
                    dialog.Font = initial;

                // The returned Font is read from the dialog before it is disposed; null means the
                // user cancelled.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.Font : null;
            }
        }
    }
}
