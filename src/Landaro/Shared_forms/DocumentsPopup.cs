using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// The documents of one record as a popup: lists, opens and attaches them (see Documents),
    /// and deletes the active one when AllowDelete is set. With combine, every document of the
    /// account in the module is listed, not only those of the one link id.
    /// </summary>
    public class DocumentsPopup : Landaro.Functions.Documents
    {
        public bool AllowDelete;
        public string DocFolderPath = ""; //if blank, use path from company setup
        public string Prefix = ""; //if blank, use prefix from company setup
        private readonly DocumentFromModule _module;
        private readonly string _konto;
        private readonly bool _combine;
        private UltraButton buDelete;

        public DocumentsPopup(DocumentFromModule fromModule, DocumentFromSubModule fromSubModule, string kontoNr, string fromLinkId, bool combine = false)
            : base(fromModule, fromSubModule, kontoNr, fromLinkId, false)
        {
            _module = fromModule;
            _konto = kontoNr;
            _combine = combine;
            buDelete = new UltraButton { Text = "Slet", Width = 90, Left = 200 };
            Controls[1].Controls.Add(buDelete); // the button panel of Documents
            buDelete.Click += buDelete_Click;
            Load += DocumentsPopup_Load;
        }

        private void DocumentsPopup_Load(object sender, EventArgs e)
        {
            buDelete.Enabled = AllowDelete;
            if (_combine)
            {
                using (db_conn _conn = new db_conn(this.Name))
                {
                    gridDocuments.DataSource = db_documents_func.get_documents(_konto, (int)_module, _conn.da);
                }
            }
        }

        private void buDelete_Click(object sender, EventArgs e)
        {
            if (!AllowDelete || gridDocuments.ActiveRow == null) return;
            if (MessageBox.Show("Slet dokumentet?", "Dokumenter", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            long id = Convert.ToInt64(gridDocuments.ActiveRow.Cells["DocumentId"].Value);
            using (db_conn _conn = new db_conn(this.Name))
            {
                using (SqlCommand cmd = new SqlCommand("DELETE FROM Documents WHERE DocumentId = @DocumentId AND Company = @Company", _conn.cn))
                {
                    cmd.Parameters.AddWithValue("@DocumentId", id);
                    cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                    if (cmd.Connection.State != ConnectionState.Open) cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            if (_combine) DocumentsPopup_Load(this, EventArgs.Empty); else LoadDocuments();
        }
    }
}
