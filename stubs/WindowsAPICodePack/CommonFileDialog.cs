// Stand-in for the Windows API Code Pack dialogs (no registry serves it): CommonOpenFileDialog and
// CommonSaveFileDialog show the Windows Forms OpenFileDialog, FolderBrowserDialog and SaveFileDialog.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2
    }

    /// <summary>One filter entry: a display name and its extensions ("*.txt;*.csv", "txt,csv" or "txt").</summary>
    public class CommonFileDialogFilter
    {
        public CommonFileDialogFilter() { }

        public CommonFileDialogFilter(string displayName, string extensionList)
        {
            DisplayName = displayName;
            foreach (string ext in (extensionList ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string e = ext.Trim();
                if (e.StartsWith("*.")) e = e.Substring(2);
                else if (e.StartsWith(".")) e = e.Substring(1);
                if (e.Length > 0) Extensions.Add(e);
            }
        }

        public string DisplayName { get; set; }

        public Collection<string> Extensions { get; } = new Collection<string>();

        /// <summary>The filter as a Windows Forms filter pair: "Name (*.a;*.b)|*.a;*.b".</summary>
        internal string ToWinFormsFilter()
        {
            string pattern = Extensions.Count == 0 ? "*.*" : string.Join(";", Extensions.Select(e => "*." + e));
            return (DisplayName ?? "") + " (" + pattern + ")|" + pattern;
        }
    }

    public class CommonFileDialogFilterCollection : Collection<CommonFileDialogFilter>
    {
        internal string ToWinFormsFilter()
        {
            return string.Join("|", this.Select(f => f.ToWinFormsFilter()));
        }
    }

    public abstract class CommonFileDialog : IDisposable
    {
        public string Title { get; set; }

        public string InitialDirectory { get; set; }

        public string DefaultFileName { get; set; }

        public CommonFileDialogFilterCollection Filters { get; } = new CommonFileDialogFilterCollection();

        public string FileName { get; protected set; }

        public abstract CommonFileDialogResult ShowDialog();

        /// <summary>
        /// Dispose does nothing here, since each Windows Forms dialog is created and disposed
        /// inside ShowDialog; the Code Pack's Dispose releases the native dialog it holds.
        /// </summary>
        public void Dispose() { }
    }

    public class CommonOpenFileDialog : CommonFileDialog
    {
        private List<string> _fileNames = new List<string>();

        public bool IsFolderPicker { get; set; }

        public bool Multiselect { get; set; }

        public IEnumerable<string> FileNames => _fileNames;

        public override CommonFileDialogResult ShowDialog()
        {
            if (IsFolderPicker)
            {
                // As a folder picker this returns only one folder and does not use Multiselect,
                // Filters or DefaultFileName, whereas the Code Pack dialog can return several
                // folders when Multiselect is set.
                using (var dlg = new FolderBrowserDialog())
                {
                    dlg.Description = Title ?? "";
                    if (!string.IsNullOrEmpty(InitialDirectory)) dlg.SelectedPath = InitialDirectory;
                    if (dlg.ShowDialog() != DialogResult.OK) return CommonFileDialogResult.Cancel;
                    FileName = dlg.SelectedPath;
                    _fileNames = new List<string> { dlg.SelectedPath };
                    return CommonFileDialogResult.Ok;
                }
            }
            using (var dlg = new OpenFileDialog())
            {
                dlg.Title = Title ?? "";
                dlg.Multiselect = Multiselect;
                if (!string.IsNullOrEmpty(InitialDirectory)) dlg.InitialDirectory = InitialDirectory;
                if (!string.IsNullOrEmpty(DefaultFileName)) dlg.FileName = DefaultFileName;
                if (Filters.Count > 0) dlg.Filter = Filters.ToWinFormsFilter();
                if (dlg.ShowDialog() != DialogResult.OK) return CommonFileDialogResult.Cancel;
                FileName = dlg.FileName;
                _fileNames = dlg.FileNames.ToList();
                return CommonFileDialogResult.Ok;
            }
        }
    }

    public class CommonSaveFileDialog : CommonFileDialog
    {
        public override CommonFileDialogResult ShowDialog()
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Title = Title ?? "";
                if (!string.IsNullOrEmpty(InitialDirectory)) dlg.InitialDirectory = InitialDirectory;
                if (!string.IsNullOrEmpty(DefaultFileName)) dlg.FileName = DefaultFileName;
                if (Filters.Count > 0) dlg.Filter = Filters.ToWinFormsFilter();
                if (dlg.ShowDialog() != DialogResult.OK) return CommonFileDialogResult.Cancel;
                FileName = dlg.FileName;
                return CommonFileDialogResult.Ok;
            }
        }
    }
}
