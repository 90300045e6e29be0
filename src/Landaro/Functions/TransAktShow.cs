/*
 * Opens a fixed-size window with a grid docked to fill it, and loads into that grid every
 * Finansposter row for the active company that has the given TransAkt id, ordered by id.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// Shows the finance entries posted under one transaction id (TransAkt), read-only.
    /// </summary>
    public partial class TransAktShow : Form
    {
        public UltraGrid gridTransAkt;

        public TransAktShow(long _transAkt)
        {
            gridTransAkt = new UltraGrid() { Dock = DockStyle.Fill };
            Controls.Add(gridTransAkt);
            Width = 900; Height = 400;
            using (db_conn dbc = new db_conn())
            {
                DataTable dt = new DataTable();
                // Company and TransAkt are passed as parameters rather than written into the SQL
                // text, and SELECT * makes the grid's columns follow the table's columns.
                dbc.da.SelectCommand = new SqlCommand("SELECT * FROM Finansposter WHERE Company = @Company AND TransAkt = @TransAkt ORDER BY id", dbc.cn);
                dbc.da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                dbc.da.SelectCommand.Parameters.AddWithValue("@TransAkt", _transAkt);
                dbc.da.Fill(dt);
                // An id with no entries still shows the column headers, because Fill adds the
                // columns even when no rows match.
                gridTransAkt.DataSource = dt;
            }
        }
    }
}
