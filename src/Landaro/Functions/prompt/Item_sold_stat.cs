/*
 * Shows a dialog that lists the product groups of the company in GlobalVar.ActiveId, each with an
 * unchecked MakeThis box, and offers a filtered set of output types. It also reads that company's
 * month-0 finance periods, ordered by start date, into a public list. The constructor builds the
 * controls first, then fills the output types, then runs both queries on one connection. Setting
 * RemoveFromList rebuilds the offered types and resets the selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    namespace prompt
    {
        /// <summary>
        /// Produktsalgsstatistik for a financial year: the caller reads cb_output.SelectedIndex
        /// (a RepOutputType value), the product groups marked in Grid_ProductGroups (MakeThis,
        /// GruppeNr) and the primo period of the year from finance_period_list_primo after OK.
        /// </summary>
        public class Item_sold_stat : Form
        {
            public PromptPrint.OutputTypeComboBox cb_output;
            public UltraGrid Grid_ProductGroups;
            public Label lbl_output;
            public Button btnOK;
            public Button btnCancel;

            /// <summary>The primo period (month 0) of each financial year.</summary>
            public List<finance_period_primo> finance_period_list_primo = new List<finance_period_primo>();

            private List<RepOutputType> _removeFromList = new List<RepOutputType>();
            private DataTable _dt_item_groups = new DataTable();

            /// <summary>
            /// One row of the month-0 query; period_year_id holds the year_start column.
            /// </summary>
            public class finance_period_primo
            {
                public int id { get; set; }
                public int period_year_id { get; set; }
                public DateTime start_date { get; set; }
                public string year_text { get; set; }
            }

            public Item_sold_stat()
            {
                InitializeComponent();
                // Must follow InitializeComponent, because FillOutputTypes writes to cb_output.
                FillOutputTypes();

                using (db_conn conn = new db_conn())
                {
                    _dt_item_groups = DAL.db_product_group_func.get_product_groups(conn.da);
                    // The column is added only when the query lacks it, and it is moved to
                    // position 0 so it shows first. The loop below then clears every box, so no
                    // group starts selected.
                    if (!_dt_item_groups.Columns.Contains("MakeThis"))
                        _dt_item_groups.Columns.Add("MakeThis", typeof(bool)).SetOrdinal(0);
                    foreach (DataRow row in _dt_item_groups.Rows)
                        row["MakeThis"] = false;
                    // Binding happens after the column is added, so the grid shows it.
                    Grid_ProductGroups.DataSource = _dt_item_groups;

                    // The adapter's SelectCommand may still hold parameters and settings from
                    // get_product_groups. These are cleared and reset before the query is reused.
                    conn.da.SelectCommand.Parameters.Clear();
                    conn.da.SelectCommand.CommandType = CommandType.Text;
                    conn.da.SelectCommand.CommandText = "SELECT id, year_start, start_date, year_text FROM finance_period WHERE Company = @Company AND month = 0 ORDER BY start_date";
                    conn.da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                    DataTable dt_primo = new DataTable();
                    conn.da.Fill(dt_primo);
                    foreach (DataRow row in dt_primo.Rows)
                        finance_period_list_primo.Add(new finance_period_primo { id = Convert.ToInt32(row["id"]), period_year_id = Convert.ToInt32(row["year_start"]), start_date = Convert.ToDateTime(row["start_date"]), year_text = Convert.ToString(row["year_text"]) });
                }
            }

            /// <summary>Output types that are not offered.</summary>
            public List<RepOutputType> RemoveFromList
            {
                get { return _removeFromList; }
                set
                {
                    // A null value becomes an empty list, so Contains in FillOutputTypes never
                    // sees null.
                    _removeFromList = value ?? new List<RepOutputType>();
                    FillOutputTypes();
                }
            }

            private void FillOutputTypes()
            {
                List<RepOutputType> offered = new List<RepOutputType>();
                // Candidates are kept in this fixed order, minus any removed type.
                foreach (RepOutputType t in new[] { RepOutputType.Screen, RepOutputType.Printer, RepOutputType.Email, RepOutputType.Outlook, RepOutputType.Preview })
                    if (!_removeFromList.Contains(t)) offered.Add(t);
                cb_output.SetOutputTypes(offered);
                // The selection is the enum value of the first offered type, not its position.
                // When every type is removed, the selection is -1.
                cb_output.SelectedIndex = offered.Count > 0 ? (int)offered[0] : -1;
            }

            private void InitializeComponent()
            {
                lbl_output = new Label();
                cb_output = new PromptPrint.OutputTypeComboBox();
                Grid_ProductGroups = new UltraGrid();
                btnOK = new Button();
                btnCancel = new Button();
                SuspendLayout();

                lbl_output.Text = "Udskriv til";
                lbl_output.Location = new Point(12, 15);
                lbl_output.Size = new Size(100, 20);

                cb_output.DropDownStyle = ComboBoxStyle.DropDownList;
                cb_output.Location = new Point(120, 12);
                cb_output.Size = new Size(170, 21);

                Grid_ProductGroups.Location = new Point(12, 45);
                Grid_ProductGroups.Size = new Size(380, 300);
                Grid_ProductGroups.Name = "Grid_ProductGroups";

                btnOK.Text = "OK";
                btnOK.DialogResult = DialogResult.OK;
                btnOK.Location = new Point(236, 355);
                btnOK.Size = new Size(75, 25);

                btnCancel.Text = "Annuller";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.Location = new Point(317, 355);
                btnCancel.Size = new Size(75, 25);

                AcceptButton = btnOK;
                CancelButton = btnCancel;
                ClientSize = new Size(404, 392);
                Controls.Add(lbl_output);
                Controls.Add(cb_output);
                Controls.Add(Grid_ProductGroups);
                Controls.Add(btnOK);
                Controls.Add(btnCancel);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                StartPosition = FormStartPosition.CenterParent;
                Text = "Produktsalgsstatistik";
                ResumeLayout(false);
            }
        }
    }
}
