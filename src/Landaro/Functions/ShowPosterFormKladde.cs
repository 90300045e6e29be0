using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// Lists the posted entries of one account: a finance account ("Finans"), a customer
    /// ("Debitor") or a supplier ("Kreditor"), as the journal line's type names it.
    /// </summary>
    public class ShowPosterFormKladde : Form
    {
        private readonly string _kontoNr;
        private readonly string _type;
        public UltraGrid gridPoster;

        public ShowPosterFormKladde(string kontoNr, string type)
        {
            _kontoNr = kontoNr;
            _type = type;
            gridPoster = new UltraGrid { Dock = DockStyle.Fill };
            gridPoster.InitializeLayout += gridPoster_InitializeLayout;
            Controls.Add(gridPoster);
            ClientSize = new System.Drawing.Size(900, 500);
            StartPosition = FormStartPosition.CenterParent;
            Load += ShowPosterFormKladde_Load;
        }

        private void ShowPosterFormKladde_Load(object sender, EventArgs e)
        {
            gridPoster.DataSource = GetPoster();
        }

        /// <summary>
        /// The entries of the account, by its type; an unknown type gives an empty table.
        /// </summary>
        public DataTable GetPoster()
        {
            using (db_conn _conn = new db_conn(this.Name))
            {
                switch (_type.ToLower())
                {
                    case "finans":
                        return DBFinansposterFunc.GetFinansPosterPrKonto(_kontoNr, new DateTime(1900, 1, 1), new DateTime(9999, 12, 31), false);
                    case "debitor":
                        return db_debitorpost_func.get_debitor_posts(_kontoNr, _conn.da);
                    case "kreditor":
                        return db_creditorpost_func.get_creditor_posts(_kontoNr, _conn.da);
                    default:
                        return new DataTable();
                }
            }
        }

        private void gridPoster_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            foreach (UltraGridColumn _column in e.Layout.Bands[0].Columns)
                GridFilter.set_default(_column);
        }
    }
}
