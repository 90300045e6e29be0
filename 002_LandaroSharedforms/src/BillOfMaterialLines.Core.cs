using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using product_F5_search = Landaro.Utilities.ProductEnities.product_F5_search;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {
        Landaro.Functions.Search.LineSearch Product_LineSearch = new Landaro.Functions.Search.LineSearch(new List<finance_account_F5_search>(), new List<product_F5_search>(), new List<debitor_F5_search>(), new List<creditor_F5_search>(), new UltraGrid(), new UltraCombo());

        public BillOfMaterialLines()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the sub-lines of the line group (group_parent_id = LineGroupId) of the order head
        /// into the grid and totals them.
        /// </summary>
        private void BillOfMaterials_Load(object sender, EventArgs e)
        {
            KeyPreview = true;
            _bs_lines = new BindingSource();
            _ds_lines = new System.Data.DataSet();
            GridLines.DataSource = null;
            int HvdId = _head_list[0].id;
            using (LandaroSalesOrdersEntities db = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
            {
                List<FAKLIN_TMP> sq = db.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == HvdId && w.group_parent_id == LineGroupId).OrderBy(ob => ob.BilagsNr).ThenBy(tb => tb.LinieNr).ToList();
                _dt_lines = ListConverter.ListConverter_ToDataTable(sq, "FAKLIN_TMP");
            }
            if (_head_list[0].id == 0) _dt_lines.Rows.Clear();
            _ds_lines.Tables.Add(_dt_lines);
            _ds_lines.AcceptChanges();
            _bs_lines.DataSource = _ds_lines;
            _bs_lines.DataMember = _line_table_name;
            GridLines.SetDataBinding(_bs_lines, "");
            CalcTotals(false);
        }

        private void BillOfMaterials_Shown(object sender, EventArgs e)
        {
            grid_display_lines = ultragrid.get_displaylayout(GridLines);
            GridLines.Focus();
        }

        private void BillOfMaterials_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape outside the lines grid leaves as Cancel; inside it the grid's own handler runs.
            if (e.KeyCode == Keys.Escape && !GridLines.ContainsFocus)
            {
                buCancel_Click(sender, e);
            }
        }

        private void BillOfMaterials_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A line still being edited is committed, so its row-update handlers store it.
            if (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged)
            {
                GridLines.ActiveRow.Update();
            }
        }

        /// <summary>
        /// An edited cell changes the line's amounts: the totals below the grid are worked out again.
        /// </summary>
        private void GridLines_AfterCellUpdate(object sender, CellEventArgs e)
        {
            CalcTotals(false);
        }
    }
}
