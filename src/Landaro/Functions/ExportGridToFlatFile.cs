using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Landaro.Functions
{
    /// <summary>
    /// Saves the text of a grid (fields ending in ';', lines in CRLF) to a file the user picks.
    /// OK when the file was written, Cancel when the user cancelled.
    /// </summary>
    public class ExportGridToFlatFile : Form
    {
        private readonly string _content;

        public ExportGridToFlatFile(string content)
        {
            _content = content;
            ShowInTaskbar = false;
            Text = "Gem liste til fil";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Tekstfil (*.csv;*.txt)|*.csv;*.txt|Alle filer (*.*)|*.*";
                sfd.FileName = "liste.csv";
                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    File.WriteAllText(sfd.FileName, _content, Encoding.UTF8);
                    DialogResult = DialogResult.OK;
                }
                else
                    DialogResult = DialogResult.Cancel;
            }
            Close();
        }
    }
}
