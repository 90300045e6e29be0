/*
 * Opens a nested bill-of-materials editor for the active grid row and, once it closes, rolls the
 * child lines' totals up into that row. OpenBillOfMaterials saves the row, reloads the head record
 * and shows a second instance of this form as a modal dialog for the row's group_id.
 * UpdBillOfMaterialsLine then sums the child lines in the database, stores the sums on the parent
 * item line and copies them into the grid. Both methods need _head_list, _line_list and
 * GridLines.ActiveRow to be filled.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.EF;
using LineType = Landaro.Utilities.SalesLineTypes;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {
        private void OpenBillOfMaterials()
        {
            SaveLine();
            BillOfMaterialLines frmBOMlines = new BillOfMaterialLines();
            if (_head_list.Any())
            {
                using (db_conn conn = new db_conn(Name))
                {
                    // When a head exists, it is re-read by id and _head_list is rebuilt from the
                    // result, so the child form gets a fresh copy.
                    _dt_head = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(_head_list[0].id, conn.da);
                }
                _head_list = null;
                _head_list = list_converter.make_sales_head_data_list_from_table(_dt_head);
            }

            // group_id must hold a Guid string; Guid.Parse throws on an empty or malformed value.
            Guid LineGroupId = Guid.Parse(Convert.ToString(GridLines.ActiveRow.Cells["group_id"].Value));

            frmBOMlines._head_list = _head_list;
            frmBOMlines.LineGroupId = LineGroupId;
            frmBOMlines.AllowBOMlines= false;
            frmBOMlines.StartPosition = FormStartPosition.Manual;
            // With the Manual start position set above, the dialog opens 30 pixels right of and
            // below this form.
            Point Po = new Point
            {

                X = Location.X + 30,
                Y = Location.Y + 30

            };
            frmBOMlines.Location = Po;
            // When the first line has no Betegnelse, the title falls back to the fixed text and
            // the text box starts empty.
            frmBOMlines.Text = String.IsNullOrEmpty(_line_list[0].Betegnelse) ? "Ny stykliste": _line_list[0].Betegnelse;
            frmBOMlines.TbxLinetext.Text = String.IsNullOrEmpty(_line_list[0].Betegnelse) ? "" : _line_list[0].Betegnelse;
            DialogResult SubResult = frmBOMlines.ShowDialog();
            
            // OK, Cancel and Ignore all lead to the roll-up; any other dialog result leaves the
            // row unchanged.
            if (SubResult == DialogResult.OK ||
                SubResult == DialogResult.Cancel ||
                SubResult == DialogResult.Ignore)
            {
                GridLines.ActiveRow.Cells["Betegnelse"].Value = frmBOMlines.TbxLinetext.Text;
                _line_list[0].Betegnelse = frmBOMlines.TbxLinetext.Text;
                UpdBillOfMaterialsLine(LineGroupId);
                // TryParse leaves 0 when a value does not parse, so an empty cell counts as 0.
                Decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["calculated_work_hours_pct"].Value), out Decimal calculated_work_hours_pct);
                Decimal.TryParse(Convert.ToString(frmBOMlines.TbxEstWorkHoursPct.Text), out Decimal estimated_work_hours_pct);

                // A current value of 0 is overwritten without asking. Otherwise the user is asked
                // only when the values differ. For example, 0 and 12.5 gives 12.5 directly.
                if (calculated_work_hours_pct == 0.00m ||
                   (calculated_work_hours_pct != estimated_work_hours_pct && LandaroMessageBox.Show("Der er beregnet en ny P-Andel. Ønsker du at overskrive P-Andel med den beregnet P-Andel?",
                         "stykliste P-Andel", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    GridLines.ActiveRow.Cells["calculated_work_hours_pct"].Value = estimated_work_hours_pct;
                }
            }
        }

        private void UpdBillOfMaterialsLine(Guid LineGroupId)
        {
            // Turns the discount fraction computed below into a percentage.
            int markup_percentage = 100;
            using (var conn = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
            {
                var HvdId = _head_list[0].id;
                var Head = conn.FAKHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.id == HvdId);
                // The parent is the item-type line carrying this group_id; the children are the
                // lines whose group_parent_id points to it.
                var BlgLine = conn.FAKLIN_TMP.FirstOrDefault(w =>
                                                   w.Company == GlobalVar.ActiveId &&
                                                   w.FakHvd_id == HvdId &&
                                                   w.group_id == LineGroupId &&
                                                   w.LinieType == (int)LineType.Varelinie);

                var BlgLines = conn.FAKLIN_TMP.Where(w =>
                                                   w.Company == GlobalVar.ActiveId &&
                                                   w.FakHvd_id == HvdId &&
                                                   w.group_parent_id == LineGroupId).OrderBy(ob => ob.BilagsNr).ThenBy(tb => tb.LinieNr).ToList();
                decimal VareKostPris = 0.00m;
                decimal list_price = 0.00m;
                decimal Pris = 0.00m;
                decimal IAlt = 0.00m;
                // With no children, all four totals stay 0 and the parent is zeroed.
                if (BlgLines.Any())
                {
                    VareKostPris = BlgLines.Sum(s => s.Antal * s.VareKøbsPris).Value;
                    list_price = BlgLines.Sum(s => s.Antal * s.list_price).Value;
                    Pris = BlgLines.Sum(s => s.Antal * s.Pris).Value;
                    IAlt = BlgLines.Sum(s => s.Ialt).Value;
                }
                if (BlgLine is not null)
                {
                    // Quantity is fixed at 1, so the parent's unit price equals the sum of the
                    // children's quantity-times-price.
                    BlgLine.Antal = 1.00m;
                    BlgLine.VareKøbsPris = VareKostPris;
                    BlgLine.list_price = list_price;
                    BlgLine.Pris = Pris;
                    BlgLine.Ialt = IAlt;

                    Decimal RabatPct = 0.00m;
                    // The zero check avoids dividing by zero. For example, Pris 200 and Ialt 150
                    // gives (200 - 150) / 200 * 100 = 25.
                    if (BlgLine.Pris != 0.00m)
                        RabatPct = Convert.ToDecimal(((BlgLine.Pris - BlgLine.Ialt) / BlgLine.Pris) * markup_percentage);
                    BlgLine.avance = 1.00m;
                    BlgLine.RabatPct = RabatPct;

                    conn.SaveChanges();

                    BookingFuncs.calc_sales_line(Head, BlgLine, GlobalVar.round_decimals_to, false);

                    GridLines.ActiveRow.Cells["Antal"].Value = 1.00m;
                    GridLines.ActiveRow.Cells["VareKøbsPris"].Value = BlgLine.VareKøbsPris;
                    GridLines.ActiveRow.Cells["list_price"].Value = BlgLine.list_price;
                    Decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Pris"].Value), out Decimal ThisPris);
                    // The same rule as for P-Andel applies: a zero price is replaced silently, and
                    // a differing price only on Yes.
                    if (ThisPris == 0.00m || (ThisPris != BlgLine.Pris && LandaroMessageBox.Show("Der er beregnet en ny pris. Ønsker du at overskrive prisen med den beregnet pris?",
                         "Stykliste pris", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                    {
                        GridLines.ActiveRow.Cells["Pris"].Value = BlgLine.Pris;
                        GridLines.ActiveRow.Cells["Ialt"].Value = BlgLine.Ialt;
                        GridLines.ActiveRow.Cells["avance"].Value = BlgLine.avance;
                        // The grid's discount is reset to 0, while the computed RabatPct stays on
                        // the stored line.
                        GridLines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                    }
                    GridFunction.active_row_select_cell(GridLines, null, "Betegnelse");
                    // Commits and redraws the edited row before SaveLine stores it again.
                    GridLines.ActiveRow.Update();
                    GridLines.ActiveRow.Refresh();
                    SaveLine();
                }
            }
        }
    }
}
