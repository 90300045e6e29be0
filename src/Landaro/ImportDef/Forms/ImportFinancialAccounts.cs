/*
 * Reading and importing are separate steps. ReadFile replaces dtFile with the file's contents and
 * binds it to the grid. ImportAccounts then reads that table, loads the active company's existing
 * accounts, and inserts one parameterized row per new account number. Before any file is read,
 * dtFile has no columns, so Importer adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.ImportDef.Forms
{
    /// <summary>
    /// Chart of accounts import: a semicolon-separated file whose first line names FinansKonti
    /// columns (KontoNr, Beskrivelse, Type, …) is shown in the grid, and "Importer" adds each account
    /// that the active company does not have yet.
    /// </summary>
    public class ImportFinancialAccounts : Form
    {
        public UltraGrid GridFileList;
        public DataTable dtFile = new DataTable("FinansKonti");
        private ToolStrip toolStrip;

        public ImportFinancialAccounts()
        {
            GridFileList = new UltraGrid() { Name = "GridFileList", Dock = DockStyle.Fill };
            toolStrip = new ToolStrip() { Dock = DockStyle.Top };
            toolStrip.Items.Add("Vælg fil", null, (s, e) =>
            {
                using (OpenFileDialog openFileDialog1 = new OpenFileDialog() { Filter = "csv (*.csv;*.txt)|*.csv;*.txt|Alle (*.*)|*.*" })
                    if (openFileDialog1.ShowDialog() == DialogResult.OK) ReadFile(openFileDialog1.FileName);
            });
            toolStrip.Items.Add("Importer", null, (s, e) => LandaroMessageBox.Show(ImportAccounts() + " konti importeret", Text));
            Controls.Add(GridFileList);
            Controls.Add(toolStrip);
            ClientSize = new System.Drawing.Size(900, 500);
        }

        /// <summary>Reads the file into the grid: the first line holds the column names.</summary>
        public void ReadFile(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName, System.Text.Encoding.UTF8).Where(l => l.Trim() != "").ToArray();
            dtFile = new DataTable("FinansKonti");
            if (lines.Length > 0)
            {
                // A repeated header name makes Columns.Add throw, so such a file cannot be loaded.
                foreach (string column in lines[0].Split(';')) dtFile.Columns.Add(column.Trim());
                foreach (string line in lines.Skip(1))
                    dtFile.Rows.Add(line.Split(';').Take(dtFile.Columns.Count).Select(v => (object)v.Trim()).ToArray());
            }
            GridFileList.DataSource = dtFile;
        }

        /// <summary>Adds the file's accounts that the active company lacks; returns how many were added.</summary>
        public int ImportAccounts()
        {
            int added = 0;
            // Without a KontoNr column nothing is inserted, and the in-memory account list is not
            // refreshed either.
            if (!dtFile.Columns.Contains("KontoNr")) return added;
            using (db_conn conn = new db_conn(Name))
            {
                DataTable existing = new DataTable();
                conn.da.SelectCommand.Parameters.Clear();
                conn.da.SelectCommand.CommandText = "SELECT * FROM FinansKonti WHERE Company = @Company";
                conn.da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                conn.da.Fill(existing);
                // The set starts with the company's stored account numbers, and each file row adds
                // its own. A number already stored, or repeated later in the file, is skipped, so
                // the first occurrence in the file wins.
                HashSet<string> accounts = new HashSet<string>(existing.AsEnumerable().Select(r => Convert.ToString(r["KontoNr"])));
                // Only file columns that also exist in FinansKonti are written; Id is never taken
                // from the file, and Company always comes from the active id.
                List<string> columns = dtFile.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                    .Where(c => existing.Columns.Contains(c) && c != "Id" && c != "Company").ToList();
                foreach (DataRow row in dtFile.Rows)
                {
                    if (!accounts.Add(Convert.ToString(row["KontoNr"]))) continue;
                    using (SqlCommand cmd = new SqlCommand("INSERT INTO FinansKonti (Company, " + string.Join(", ", columns.Select(c => "[" + c + "]"))
                        + ") VALUES (@Company, " + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")", conn.cn))
                    {
                        cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                        for (int i = 0; i < columns.Count; i++)
                        {
                            Type type = existing.Columns[columns[i]].DataType;
                            string value = Convert.ToString(row[columns[i]]);
                            // Empty text becomes NULL. For bool columns "1" or "true" in any case
                            // gives true and anything else false. Other types go through
                            // Convert.ChangeType, and text it cannot convert throws, ending the
                            // import while earlier inserts remain.
                            cmd.Parameters.AddWithValue("@p" + i, value == "" ? DBNull.Value : (object)(type == typeof(bool) ? (object)(value == "1" || value.ToLower() == "true") : Convert.ChangeType(value, type)));
                        }
                        added += cmd.ExecuteNonQuery();
                    }
                }
            }
            // The cached account list is refreshed once after the loop, even when no account was
            // added.
            UpdInMemoryLists.upd_FinancialAccountList(true);
            return added;
        }
    }
}
