/*
 * Copies rows of chosen registers from another company into the active one, using a small form to
 * pick the source company and the registers. The copy button calls CopyFromCompany, which opens
 * one connection and, for each register, reads the table's columns and runs a single INSERT ...
 * SELECT. Rows whose key number the active company already has are skipped. The total row count is
 * shown in a message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro
{
    /// <summary>
    /// Data between companies: copies the registers chosen (chart of accounts, customers, suppliers,
    /// items) from another company into the active one. A row whose number the active company
    /// already has is left as it is.
    /// </summary>
    public class Sync_between_companies : Form
    {
        /// <summary>The registers that can be copied: the table and the number that tells its rows apart.</summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> Registers = new Dictionary<string, KeyValuePair<string, string>>
        {
            { "Finanskonti", new KeyValuePair<string, string>("FinansKonti", "KontoNr") },
            { "Debitorer", new KeyValuePair<string, string>("Debitor", "DebitorNr") },
            { "Kreditorer", new KeyValuePair<string, string>("Kreditor", "KreditorNr") },
            { "Varer", new KeyValuePair<string, string>("Vare", "VareNr") },
        };

        public ComboBox cb_from_company;
        public CheckedListBox cl_registers;
        private Button bu_copy;

        public Sync_between_companies()
        {
            Text = "Data mellem regnskaber";
            cb_from_company = new ComboBox() { Left = 12, Top = 12, Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
            cl_registers = new CheckedListBox() { Left = 12, Top = 44, Width = 300, Height = 100 };
            bu_copy = new Button() { Text = "Kopier", Left = 237, Top = 152, Width = 75 };
            // The list items are the dictionary keys, so the checked items can index Registers
            // directly in CopyFromCompany.
            cl_registers.Items.AddRange(Registers.Keys.ToArray());
            // With no company selected, SelectedValue is null and Convert.ToInt32 turns it into 0.
            bu_copy.Click += (s, e) => LandaroMessageBox.Show(CopyFromCompany(Convert.ToInt32(cb_from_company.SelectedValue), cl_registers.CheckedItems.Cast<string>()) + " rækker kopieret", Text);
            Controls.AddRange(new Control[] { cb_from_company, cl_registers, bu_copy });
            ClientSize = new System.Drawing.Size(324, 188);
            Load += (s, e) =>
            {
                DataTable companies = new CompanyDAL().GetCompanyList();
                // Select returns an array, so rows can be removed while looping. Removing the
                // active company keeps it from being picked as the source.
                foreach (DataRow active in companies.Select("id = " + GlobalVar.ActiveId)) companies.Rows.Remove(active);
                cb_from_company.DataSource = companies;
                cb_from_company.DisplayMember = "NAME";
                // SelectedValue then returns the id column, which CopyFromCompany receives as the
                // source company.
                cb_from_company.ValueMember = "id";
            };
        }

        /// <summary>Copies the rows of the registers from one company into the active company; returns the number of rows copied.</summary>
        public static int CopyFromCompany(int fromCompany, IEnumerable<string> registers)
        {
            int copied = 0;
            using (db_conn conn = new db_conn("Sync_between_companies"))
            {
                foreach (string register in registers)
                {
                    // A name that is not a key in Registers throws KeyNotFoundException.
                    string table = Registers[register].Key, key = Registers[register].Value;
                    DataTable schema = new DataTable();
                    // The adapter's select command is reused for every register, so old parameters
                    // are cleared first.
                    conn.da.SelectCommand.Parameters.Clear();
                    // TOP 0 returns no rows, only the schema, which gives the table's column
                    // names.
                    conn.da.SelectCommand.CommandText = "SELECT TOP 0 * FROM [" + table + "]";
                    conn.da.Fill(schema);
                    // id is left out so the target table assigns its own. Company is left out
                    // because the insert sets it to the active company.
                    List<string> columns = schema.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                        .Where(c => !c.Equals("id", StringComparison.OrdinalIgnoreCase) && c != "Company").Select(c => "[" + c + "]").ToList();
                    // For example, if the source holds keys 1, 2 and 3 and the active company
                    // already has 2, only 1 and 3 are inserted, adding 2 to copied.
                    using (SqlCommand cmd = new SqlCommand("INSERT INTO [" + table + "] (Company, " + string.Join(", ", columns) + ") SELECT @ToCompany, "
                        + string.Join(", ", columns.Select(c => "s." + c)) + " FROM [" + table + "] s WHERE s.Company = @FromCompany AND NOT EXISTS (SELECT 1 FROM ["
                        + table + "] d WHERE d.Company = @ToCompany AND d.[" + key + "] = s.[" + key + "])", conn.cn))
                    {
                        cmd.Parameters.AddWithValue("@FromCompany", fromCompany);
                        cmd.Parameters.AddWithValue("@ToCompany", GlobalVar.ActiveId);
                        copied += cmd.ExecuteNonQuery();
                    }
                }
            }
            // With no registers ticked, the loop does not run and 0 is returned.
            return copied;
        }
    }
}
