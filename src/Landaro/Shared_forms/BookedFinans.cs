/*
 * Builds a form whose only control is a grid that fills it. The row id is stored in the
 * constructor, and the rows are fetched and bound only when the form loads. Binding raises
 * InitializeLayout, and its handler makes the columns filterable and read-only.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Shows the posted cash journal lines (KasseKladdeBogf) of one posting, found by its
    /// unique_guid, read only.
    /// </summary>
    public class BookedFinans : Form
    {
        private readonly string _unique_guid;
        public UltraGrid gridBookedFinans;

        public BookedFinans(string unique_guid)
        {
            _unique_guid = unique_guid;
            gridBookedFinans = new UltraGrid { Dock = DockStyle.Fill, Name = "gridBookedFinans" };
            Controls.Add(gridBookedFinans);
            ClientSize = new System.Drawing.Size(900, 450);
            Name = "BookedFinans";
            Text = "Bogført kassekladde";
            gridBookedFinans.InitializeLayout += gridBookedFinans_InitializeLayout;
            // The query waits for Load, so constructing the form does not touch the database.
            Load += BookedFinans_Load;
        }

        private void BookedFinans_Load(object sender, EventArgs e)
        {
            using (DBKassekladder db = new DBKassekladder())
            {
                gridBookedFinans.DataSource = db.get_booked_ledger_journal_lines(_unique_guid);
            }
        }

        private void gridBookedFinans_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only the first band is set up, so any child bands keep their default filtering and
            // editing.
            foreach (UltraGridColumn _column in e.Layout.Bands[0].Columns)
            {
                GridFilter.set_default(_column);
                _column.CellActivation = Activation.NoEdit;
            }
        }
    }
}
