/*
 * Shows two caller-supplied DataTables in side-by-side grids. A double click or Enter on a row
 * copies it into the other table, removes it from its own and records its key in _moved. The
 * caller must set _dt_list1 and _dt_list2 before the form loads, because Load binds them to the
 * grids. In pick mode, moves into list2 stop at the quantity limit and OK writes nothing.
 * Otherwise OK writes one UPDATE per moved key, setting is_active to 0 for keys last moved to
 * list2 and 1 for keys last moved back; Annuller writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// Two lists side by side (_dt_list1 and _dt_list2); a double click or Enter on a row moves it
    /// to the other list. In pick mode (serial numbers) list2 collects the rows chosen, up to
    /// GlobalVar.quantity_seriel_no_to_take. Else list1 holds the active and list2 the inactive
    /// records (key column DebitorNr, KreditorNr or VareNr), and OK saves is_active of the moved.
    /// </summary>
    public class QueryForm_2 : Form
    {
        public DataTable _dt_list1;
        public DataTable _dt_list2;
        public UltraLabel lbl_list1;
        public UltraLabel lbl_list2;
        public UltraLabel ultraLabel2;
        private UltraGrid grid_list1;
        private UltraGrid grid_list2;
        private UltraButton bu_ok;
        private UltraButton bu_cancel;
        private readonly string _key_column;
        private readonly bool _move_on_select;
        private readonly bool _pick_mode;
        /// <summary>
        /// Holds the last direction of each moved key, keyed by the key value as a string. A row
        /// moved to list2 and back ends with the value 1, so each key gets exactly one UPDATE.
        /// </summary>
        private readonly Dictionary<string, int> _moved = new Dictionary<string, int>();

        public QueryForm_2(string key_column, bool move_on_select, bool pick_mode = false)
        {
            _key_column = key_column;
            _move_on_select = move_on_select;
            _pick_mode = pick_mode;
            lbl_list1 = new UltraLabel { Left = 10, Top = 34, Width = 330, Height = 20 };
            lbl_list2 = new UltraLabel { Left = 350, Top = 34, Width = 330, Height = 20 };
            ultraLabel2 = new UltraLabel { Left = 10, Top = 8, Width = 670, Height = 20, Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen." };
            grid_list1 = new UltraGrid { Left = 10, Top = 56, Width = 330, Height = 330, Name = "grid_list1" };
            grid_list2 = new UltraGrid { Left = 350, Top = 56, Width = 330, Height = 330, Name = "grid_list2" };
            bu_ok = new UltraButton { Text = "OK", Left = 524, Top = 396, Width = 75, DialogResult = DialogResult.OK };
            bu_cancel = new UltraButton { Text = "Annuller", Left = 605, Top = 396, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { ultraLabel2, lbl_list1, lbl_list2, grid_list1, grid_list2, bu_ok, bu_cancel });
            AcceptButton = bu_ok;
            CancelButton = bu_cancel;
            ClientSize = new System.Drawing.Size(690, 430);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "QueryForm_2";
            // The lambdas read _dt_list1 and _dt_list2 when they fire, not here, so tables the
            // caller assigns after construction are the ones moved between; the last argument is 1
            // when the target is list2.
            grid_list1.DoubleClickRow += (s, e) => MoveRow(grid_list1, _dt_list1, _dt_list2, 1);
            grid_list2.DoubleClickRow += (s, e) => MoveRow(grid_list2, _dt_list2, _dt_list1, 0);
            grid_list1.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { MoveRow(grid_list1, _dt_list1, _dt_list2, 1); e.Handled = true; } };
            grid_list2.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { MoveRow(grid_list2, _dt_list2, _dt_list1, 0); e.Handled = true; } };
            bu_ok.Click += bu_ok_Click;
            Load += QueryForm_2_Load;
        }

        private void QueryForm_2_Load(object sender, EventArgs e)
        {
            // Binding on Load rather than in the constructor lets the caller fill the public
            // tables between constructing the form and showing it.
            grid_list1.DataSource = _dt_list1;
            grid_list2.DataSource = _dt_list2;
        }

        /// <summary>
        /// Moves the active row of the grid from one list to the other; to_list2 is 1 when it goes
        /// to list2.
        /// </summary>
        private void MoveRow(UltraGrid grid, DataTable from, DataTable to, int to_list2)
        {
            // With _move_on_select false both grids are view-only: nothing moves, _moved stays
            // empty and OK saves nothing.
            if (!_move_on_select || grid.ActiveRow == null || from == null || to == null) return;
            // The grid row is bound to a DataRowView, and its Row is the DataRow inside the source
            // table.
            DataRow row = (grid.ActiveRow.ListObject as DataRowView)?.Row;
            if (row == null) return;
            // Example: with a limit of 3 and three rows already in list2, a fourth move is
            // ignored. A limit of 0 or less means no cap, and moves back to list1 are never
            // capped.
            if (_pick_mode && to_list2 == 1 && GlobalVar.quantity_seriel_no_to_take > 0 && to.Rows.Count >= GlobalVar.quantity_seriel_no_to_take) return;
            // The copy into the target is taken before the original is removed from its own table
            // below.
            to.ImportRow(row);
            // A row from a table without the key column still moves between the lists, but it is
            // not recorded, so OK never saves it.
            if (from.Columns.Contains(_key_column))
                _moved[Convert.ToString(row[_key_column])] = to_list2 == 1 ? 0 : 1;
            from.Rows.Remove(row);
        }

        private void bu_ok_Click(object sender, EventArgs e)
        {
            // In pick mode list2 itself is the result the caller reads, so nothing goes to the
            // database; the button's DialogResult closes the form either way.
            if (_pick_mode || _moved.Count == 0) return;
            // Only these three key columns map to a table; any other key column leaves table null,
            // and OK writes nothing.
            string table = _key_column == "DebitorNr" ? "Debitor" : _key_column == "KreditorNr" ? "Kreditor" : _key_column == "VareNr" ? "Vare" : null;
            if (table == null) return;
            using (db_conn _conn = new db_conn(this.Name))
            {
                if (_conn.cn.State != ConnectionState.Open) _conn.cn.Open();
                foreach (KeyValuePair<string, int> kv in _moved)
                {
                    // The key column name goes into the statement text, and the key value is
                    // passed as a string; the Company condition limits each update to the active
                    // company.
                    using (SqlCommand cmd = new SqlCommand("UPDATE " + table + " SET is_active = @status WHERE " + _key_column + " = @no AND Company = @Company", _conn.cn))
                    {
                        cmd.Parameters.AddWithValue("@status", kv.Value);
                        cmd.Parameters.AddWithValue("@no", kv.Key);
                        cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
