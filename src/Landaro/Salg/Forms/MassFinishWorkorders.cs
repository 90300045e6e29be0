using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;

namespace Landaro.Salg.Forms
{
    /// <summary>
    /// Finishes many work orders at once: the open work orders (OPGHVD_TMP) are listed, and on OK each
    /// marked one is moved to the archive with its lines marked as sent to invoice and then removed
    /// from the open orders, as finishing a single work order does.
    /// </summary>
    public class MassFinishWorkorders : Form
    {
        public const string SelectColumn = "Vælg";
        public UltraGrid gridWorkOrders;
        public DataTable dtWorkOrders = new DataTable();
        private Infragistics.Win.Misc.UltraButton bu_ok;
        private Infragistics.Win.Misc.UltraButton bu_cancel;

        public MassFinishWorkorders()
        {
            gridWorkOrders = new UltraGrid() { Name = "gridWorkOrders", Dock = DockStyle.Top, Height = 420 };
            bu_ok = new Infragistics.Win.Misc.UltraButton() { Text = "Afslut valgte", Left = 600, Top = 430, Width = 100 };
            bu_cancel = new Infragistics.Win.Misc.UltraButton() { Text = "Annuller", Left = 710, Top = 430, Width = 80, DialogResult = DialogResult.Cancel };
            bu_ok.Click += (s, e) => { FinishSelected(); DialogResult = DialogResult.OK; };
            gridWorkOrders.InitializeLayout += gridWorkOrders_InitializeLayout;
            Controls.Add(gridWorkOrders);
            Controls.Add(bu_ok);
            Controls.Add(bu_cancel);
            CancelButton = bu_cancel;
            ClientSize = new System.Drawing.Size(800, 465);
            StartPosition = FormStartPosition.CenterParent;
            Load += (s, e) => GetData();
        }

        public void GetData()
        {
            using (db_conn conn = new db_conn(Name))
            {
                dtWorkOrders = db_work_order_func.get_all_opghvd_tmp(0, conn.da);
            }
            dtWorkOrders.Columns.Add(SelectColumn, typeof(bool)).SetOrdinal(0);
            foreach (DataRow row in dtWorkOrders.Rows) row[SelectColumn] = false;
            gridWorkOrders.DataSource = dtWorkOrders;
        }

        private void gridWorkOrders_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                column.CellActivation = column.Key == SelectColumn ? Activation.AllowEdit : Activation.NoEdit;
        }

        /// <summary>Archives and removes each marked work order; returns how many were finished.</summary>
        public int FinishSelected()
        {
            gridWorkOrders.UpdateData();
            int finished = 0;
            foreach (DataRow row in dtWorkOrders.Rows)
            {
                if (row[SelectColumn] is bool selected && selected)
                {
                    int woHeadId = Convert.ToInt32(row["Id"]);
                    // Finished as a final invoice finishes a single work order (Work_order_2024).
                    using (db_conn conn = new db_conn(Name)) db_work_order_func.upd_work_order_status(woHeadId, (int)Utilities.OpgaveStatusTypes.Afsluttet, conn.da, conn.cn);
                    if (DBOpgavebilagFunc.MoveToFinishToArcive(woHeadId, true) && DBOpgavebilagFunc.SletTempBilagOpgave(woHeadId))
                        finished++;
                }
            }
            return finished;
        }
    }
}
