/*
 * A window whose grid fills it and, on Load, is bound to the proposal table read through a
 * connection opened only for that read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;

namespace Landaro.Vare
{
    /// <summary>
    /// The purchase proposals (InvenProposal) that the reorder calculation made for the active company, in a grid.
    /// </summary>
    public class InvenProposal : Form
    {
        public UltraGrid grid_proposal;

        public InvenProposal()
        {
            grid_proposal = new UltraGrid();
            grid_proposal.Dock = DockStyle.Fill;
            this.Controls.Add(grid_proposal);
            this.Width = 900;
            this.Height = 600;
            this.Load += new EventHandler(InvenProposal_Load);
        }

        private void InvenProposal_Load(object sender, EventArgs e)
        {
            // The connection is named after the form and disposed once the table is read; the grid
            // keeps the DataTable.
            using (db_conn conn = new db_conn(this.Name))
            {
                DataTable dt = db_inven_proposal_func.get_inven_proposal(conn.da);
                grid_proposal.DataSource = dt;
            }
        }
    }
}
