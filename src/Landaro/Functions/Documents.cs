/*
 * A Windows Forms dialog that lists the documents stored for one record in a grid, opens the one
 * picked and stores new files. The record is keyed by account number, module, sub-module and link
 * id. On Load it decides whether adding is allowed, fills the grid from the database and, when
 * asked, opens a lone row at once. Adding reads the whole file into memory, saves it with the
 * current user and time, then reloads the grid so the new row shows. Opening copies the row's
 * stored bytes to the temp folder under its stored file name and hands that file to the shell.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// The documents attached to one record: a module and sub-module, an account (kontoNr) and a
    /// link id. Lists them, opens the one picked and attaches new files.
    /// </summary>
    public class Documents : Form
    {
        /// <summary>
        /// These five values are fixed at construction and form the key for both the query in
        /// LoadDocuments and each document saved by AddDocument.
        /// </summary>
        private readonly DocumentFromModule _fromModule;
        private readonly DocumentFromSubModule _fromSubModule;
        private readonly string _kontoNr;
        private readonly string _fromLinkId;
        private readonly bool _readOnly;
        /// <summary>
        /// Read only in Documents_Load, so a change made after construction counts only if it
        /// happens before the form loads.
        /// </summary>
        public bool AutoOpenSingleDoc;
        public bool AllowAdd;
        public UltraLabel lNavnDocumentFrom;
        public UltraGrid gridDocuments;
        private UltraButton buAdd;
        private UltraButton buOpen;

        public Documents(DocumentFromModule fromModule, DocumentFromSubModule fromSubModule, string kontoNr, string fromLinkId, bool readOnly, bool autoOpenSingleDoc = false, bool allowAdd = true)
        {
            _fromModule = fromModule;
            _fromSubModule = fromSubModule;
            _kontoNr = kontoNr;
            _fromLinkId = fromLinkId;
            _readOnly = readOnly;
            AutoOpenSingleDoc = autoOpenSingleDoc;
            AllowAdd = allowAdd;
            lNavnDocumentFrom = new UltraLabel { Dock = DockStyle.Top, Height = 24 };
            gridDocuments = new UltraGrid { Dock = DockStyle.Fill };
            buAdd = new UltraButton { Text = "Tilføj", Width = 90 };
            buOpen = new UltraButton { Text = "Åbn", Width = 90, Left = 100 };
            // Controls are added grid, bottom panel, label; docking handles later-added controls
            // first, so the label takes the top and the panel the bottom before the grid fills
            // what is left.
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            bottom.Controls.Add(buAdd);
            bottom.Controls.Add(buOpen);
            Controls.Add(gridDocuments);
            Controls.Add(bottom);
            Controls.Add(lNavnDocumentFrom);
            ClientSize = new System.Drawing.Size(700, 400);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Dokumenter";
            buAdd.Click += buAdd_Click;
            buOpen.Click += buOpen_Click;
            gridDocuments.InitializeLayout += gridDocuments_InitializeLayout;
            Load += Documents_Load;
        }

        private void Documents_Load(object sender, EventArgs e)
        {
            // Adding is enabled only when AllowAdd is true and the form is not read-only; opening
            // stays available either way.
            buAdd.Enabled = AllowAdd && !_readOnly;
            LoadDocuments();
            // With AutoOpenSingleDoc set and exactly one row, that row is made active and opened;
            // with zero or several rows the user chooses.
            if (AutoOpenSingleDoc && gridDocuments.Rows.Count == 1)
            {
                gridDocuments.ActiveRow = gridDocuments.Rows[0];
                OpenActive();
            }
        }

        /// <summary>
        /// Reads the record's documents into the grid.
        /// </summary>
        public DataTable LoadDocuments()
        {
            DataTable dt;
            // The connection lives only for the query; the returned DataTable outlives it and is
            // bound to the grid.
            using (db_conn _conn = new db_conn(this.Name))
            {
                dt = db_documents_func.get_documents(_kontoNr, (int)_fromModule, (int)_fromSubModule, _fromLinkId, _conn.da);
            }
            gridDocuments.DataSource = dt;
            return dt;
        }

        /// <summary>
        /// Attaches the file to the record.
        /// </summary>
        public bool AddDocument(string fileName)
        {
            // A missing or locked file throws here, before anything is saved.
            byte[] data = File.ReadAllBytes(fileName);
            // Names come from the path, e.g. C:\tmp\report.pdf gives fileName report.pdf,
            // fileExtension .pdf and description report.
            Landaro.Utilities.Documents doc = new Landaro.Utilities.Documents
            {
                documentData = data,
                fromModule = (int)_fromModule,
                fromSubModule = (int)_fromSubModule,
                fromLinkId = _fromLinkId,
                kontoNr = _kontoNr,
                fileName = Path.GetFileName(fileName),
                fileExtension = Path.GetExtension(fileName),
                fileSize = data.Length,
                description = Path.GetFileNameWithoutExtension(fileName),
                createdDate = DateTime.Now,
                modifiedDate = DateTime.Now,
                createdBy = GlobalVar._CurrentUserId,
                modifiedBy = GlobalVar._CurrentUserId
            };
            bool ok;
            using (DBDocuments db = new DBDocuments())
            {
                ok = db.OpretDocuments(doc);
            }
            // The grid is reloaded whether or not the save succeeded, and the save result is
            // passed back to the caller.
            LoadDocuments();
            return ok;
        }

        private void buAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // A cancelled dialog adds nothing.
                if (dlg.ShowDialog() == DialogResult.OK) AddDocument(dlg.FileName);
            }
        }

        private void buOpen_Click(object sender, EventArgs e)
        {
            OpenActive();
        }

        /// <summary>
        /// Writes the active document to a temporary file and opens it with its program.
        /// </summary>
        private void OpenActive()
        {
            if (gridDocuments.ActiveRow == null) return;
            // A row whose DocumentData cell holds no byte array is skipped without a message.
            byte[] data = gridDocuments.ActiveRow.Cells["DocumentData"].Value as byte[];
            if (data == null) return;
            string file = Path.Combine(Path.GetTempPath(), Convert.ToString(gridDocuments.ActiveRow.Cells["FileName"].Value));
            File.WriteAllBytes(file, data);
            // Starting a file path makes the shell open it with the program tied to its extension.
            System.Diagnostics.Process.Start(file);
        }

        private void gridDocuments_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            foreach (UltraGridColumn _column in e.Layout.Bands[0].Columns)
                GridFilter.set_default(_column);
            // The check keeps a result without the bytes column from throwing; when present, the
            // raw data is hidden from view.
            if (e.Layout.Bands[0].Columns.Exists("DocumentData")) e.Layout.Bands[0].Columns["DocumentData"].Hidden = true;
        }
    }
}
