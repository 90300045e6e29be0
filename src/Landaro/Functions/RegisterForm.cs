/*
 * Binds one database table to an editable grid. GetData selects the rows, filtered on the company
 * and on FixedValues, into a fresh DataTable and binds it. The grid's add row, its edits and Slet
 * change that table's row states, and Save turns each pending row into an INSERT, UPDATE or DELETE
 * built from the table's columns, then reloads. Subclasses pass the table name, the key column,
 * whether the key is an identity and whether rows belong to a company. They may fill FixedValues
 * and add toolbar items in their own constructors, since GetData first runs on Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// Register screen of one table: the rows (of the active company, where the table has a
    /// Company column) in a grid that is edited in place. "Gem" writes the added, changed and
    /// deleted rows to the table, "Opdater" reloads it.
    /// </summary>
    public class RegisterForm : Form
    {
        protected readonly string TableName;
        /// <summary>
        /// KeyField orders the rows and locates them in UPDATE and DELETE. When IsIdentity is set,
        /// it is also left out of inserts and updates and hidden in the grid.
        /// </summary>
        protected readonly string KeyField;
        protected readonly bool IsIdentity;
        /// <summary>
        /// When false, rows are shared by all companies: no Company filter is applied, and new rows
        /// get no Company value.
        /// </summary>
        protected readonly bool CompanyColumn;
        /// <summary>Fixed column values: the rows shown are filtered on them and new rows get them.</summary>
        protected readonly Dictionary<string, object> FixedValues = new Dictionary<string, object>();

        public UltraGrid gridRegister;
        public DataTable dtRegister = new DataTable();
        protected ToolStrip toolStrip;

        public RegisterForm() : this("", "id", true, true) { }

        public RegisterForm(string tableName, string keyField, bool isIdentity, bool companyColumn)
        {
            TableName = tableName;
            KeyField = keyField;
            IsIdentity = isIdentity;
            CompanyColumn = companyColumn;

            gridRegister = new UltraGrid() { Name = "gridRegister", Dock = DockStyle.Fill };
            toolStrip = new ToolStrip() { Dock = DockStyle.Top };
            toolStrip.Items.Add("Gem", null, (s, e) => Save());
            toolStrip.Items.Add("Slet", null, (s, e) => DeleteActiveRow());
            toolStrip.Items.Add("Opdater", null, (s, e) => GetData());
            toolStrip.Items.Add("Luk", null, (s, e) => Close());
            Controls.Add(gridRegister);
            Controls.Add(toolStrip);
            ClientSize = new System.Drawing.Size(900, 500);
            KeyPreview = true;
            Load += (s, e) => GetData();
            gridRegister.InitializeLayout += gridRegister_InitializeLayout;
        }

        private void gridRegister_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            // Hides Company, api_id, every fixed column and an identity key; the Exists check is
            // needed because not every table has these columns.
            foreach (string hidden in new[] { "Company", "api_id" }.Concat(FixedValues.Keys).Concat(IsIdentity ? new[] { KeyField } : new string[0]))
            {
                if (band.Columns.Exists(hidden)) band.Columns[hidden].Hidden = true;
            }
            e.Layout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
            e.Layout.Override.AllowUpdate = DefaultableBoolean.True;
            e.Layout.Override.AllowDelete = DefaultableBoolean.True;
        }

        private string Where(SqlCommand cmd)
        {
            List<string> where = new List<string>();
            if (CompanyColumn)
            {
                where.Add("Company = @Company");
                cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            }
            int i = 0;
            foreach (var fixedValue in FixedValues)
            {
                where.Add("[" + fixedValue.Key + "] = @f" + i);
                cmd.Parameters.AddWithValue("@f" + i, fixedValue.Value);
                i++;
            }
            return where.Count == 0 ? "" : " WHERE " + string.Join(" AND ", where);
        }

        /// <summary>
        /// Reads the rows of the table into the grid.
        /// </summary>
        public void GetData()
        {
            // A new table on each call drops the old one along with its TableNewRow handler, so
            // the handler below is attached exactly once per table.
            dtRegister = new DataTable(TableName);
            using (db_conn conn = new db_conn())
            using (SqlCommand cmd = new SqlCommand("", conn.cn))
            {
                cmd.CommandText = "SELECT * FROM [" + TableName + "]" + Where(cmd) + " ORDER BY [" + KeyField + "]";
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dtRegister);
                }
            }
            // Each row made by NewRow, including the grid's add row, gets the company and fixed
            // values, so it passes the same filter and shows again after a reload.
            dtRegister.TableNewRow += (s, e) =>
            {
                if (CompanyColumn) e.Row["Company"] = GlobalVar.ActiveId;
                foreach (var fixedValue in FixedValues) e.Row[fixedValue.Key] = fixedValue.Value;
            };
            // Detaches the old table from the grid before the new one is bound.
            gridRegister.DataSource = null;
            gridRegister.SetDataBinding(dtRegister, "");
        }

        public void DeleteActiveRow()
        {
            if (gridRegister.ActiveRow != null && gridRegister.ActiveRow.ListObject is DataRowView view)
            {
                // Delete marks a loaded row Deleted and drops an Added row outright; nothing
                // reaches the database until Save.
                view.Delete();
            }
        }

        /// <summary>
        /// Writes the added, changed and deleted rows to the table; returns how many were written.
        /// </summary>
        public virtual int Save()
        {
            // Commits the cell being edited in the grid into the DataTable, so that change shows
            // in the row states read below.
            gridRegister.UpdateData();
            int written = 0;
            using (db_conn conn = new db_conn())
            {
                if (conn.cn.State != ConnectionState.Open) conn.cn.Open();
                // Iterates over a snapshot, because AcceptChanges on a Deleted row removes it from
                // Rows during the loop.
                foreach (DataRow row in dtRegister.Rows.Cast<DataRow>().ToList())
                {
                    using (SqlCommand cmd = new SqlCommand("", conn.cn))
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            // Null values are skipped so the database applies its own defaults.
                            // Example: columns id, Company and Tekst with Tekst null give "INSERT
                            // INTO [T] ([Company]) VALUES (@p0); SELECT SCOPE_IDENTITY()".
                            var columns = dtRegister.Columns.Cast<DataColumn>()
                                .Where(c => !(IsIdentity && c.ColumnName == KeyField) && row[c] != DBNull.Value).ToList();
                            cmd.CommandText = "INSERT INTO [" + TableName + "] (" + string.Join(", ", columns.Select(c => "[" + c.ColumnName + "]")) + ") VALUES ("
                                + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")" + (IsIdentity ? "; SELECT SCOPE_IDENTITY()" : "");
                            for (int i = 0; i < columns.Count; i++) cmd.Parameters.AddWithValue("@p" + i, row[columns[i]]);
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            // Every non-identity column is written, changed or not. The WHERE uses
                            // the Original key, so a row whose non-identity key was edited is
                            // still found under its old key.
                            var columns = dtRegister.Columns.Cast<DataColumn>().Where(c => !(IsIdentity && c.ColumnName == KeyField)).ToList();
                            cmd.CommandText = "UPDATE [" + TableName + "] SET " + string.Join(", ", columns.Select((c, i) => "[" + c.ColumnName + "] = @p" + i))
                                + " WHERE [" + KeyField + "] = @key";
                            for (int i = 0; i < columns.Count; i++) cmd.Parameters.AddWithValue("@p" + i, row[columns[i]]);
                            cmd.Parameters.AddWithValue("@key", row[KeyField, DataRowVersion.Original]);
                        }
                        else if (row.RowState == DataRowState.Deleted)
                        {
                            cmd.CommandText = "DELETE FROM [" + TableName + "] WHERE [" + KeyField + "] = @key";
                            // A Deleted row only has its Original version; reading the current
                            // value would throw.
                            cmd.Parameters.AddWithValue("@key", row[KeyField, DataRowVersion.Original]);
                        }
                        else
                        {
                            continue;
                        }
                        // A row written is saved (an added one takes its new key): after a refused row, when the
                        // reload below is skipped, the next Gem writes only the rows still unsaved.
                        if (IsIdentity && row.RowState == DataRowState.Added) { row[KeyField] = cmd.ExecuteScalar(); written++; }
                        else written += cmd.ExecuteNonQuery();
                        // An exception from the statement leaves the method before this line, so
                        // the failing row and every row after it keep their pending state.
                        row.AcceptChanges();
                    }
                }
            }
            // The reload replaces dtRegister, so any reference to the old table goes stale. Each
            // identity insert counts as 1; every other statement counts the rows the database
            // reports as affected.
            GetData();
            return written;
        }
    }
}
