/*
 * Collects new variants of one head item before the dialog closes. The head item number in
 * tbToVareNrEditFrom plus a variant part of up to three characters, a text and a stock amount form
 * one row in _dtVarianter, which gridVareVarianter shows. OpretVariant first checks that row
 * against the existing variants in gridVarianter and the rows already queued. The other grid shows
 * _dtVareVarianter with an editable BeholdningMore column. F3 adds a row, and F6 and F7 press Ok
 * and Cancel, which set DialogResult OK and Cancel. Closing the dialog does not write anything
 * itself; callers read the public tables and fields.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    public partial class VareVarianterOpret : Form
    {
        /// <summary>
        /// Pending variants bound to gridVareVarianter. Load replaces this instance with a fresh
        /// table from MakeVariantTable, so rows a caller put here before the form loads are
        /// discarded.
        /// </summary>
        public DataTable _dtVarianter = new DataTable();
        /// <summary>
        /// Existing variants of the head item, bound to gridVarianter. Load adds a BeholdningMore
        /// column to it, so it must not already have a column of that name, or Columns.Add throws.
        /// gridVarianter_InitializeLayout also expects VareNr, Navn, Beholdning, StdKost and
        /// StdSalg columns to be present.
        /// </summary>
        public DataTable _dtVareVarianter = new DataTable();
        /// <summary>
        /// Head item text. It is the prefix for the variant text that tbVareVariantText_Enter
        /// builds, and the value that text box is reset to after each add.
        /// </summary>
        public string _hovedVareText = "";

        /// <summary>
        /// Builds the controls, then applies the shared styling to the whole control tree. The
        /// styling must come second, because the controls must exist first.
        /// </summary>
        public VareVarianterOpret()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);
        }

        /// <summary>
        /// KeyPreview lets the form see key presses before the focused control does. The focus goes
        /// to the variant part box, because that field starts each entry.
        /// </summary>
        private void VareVarianterOpret_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;

            _dtVarianter = MakeVariantTable();
            gridVareVarianter.DataSource = _dtVarianter;

            // Extra per-row stock amount that the user edits in gridVarianter. It defaults to 0.00
            // for rows added later, and AcceptChanges marks the present rows unchanged, so later
            // grid edits are the only pending changes.
            DataColumn col = new DataColumn("BeholdningMore");
            col.DataType = System.Type.GetType("System.Decimal");
            col.AllowDBNull = true;
            col.DefaultValue = 0.00m;
            _dtVareVarianter.Columns.Add(col);
            _dtVareVarianter.AcceptChanges();
            gridVarianter.DataSource = _dtVareVarianter;

            tbVareNrVariant.Focus();
        }

        /// <summary>
        /// Handles keys pressed while the group box itself has focus. The mapping is the same as in
        /// the field handlers below: F3 adds, F6 confirms and F7 cancels.
        /// </summary>
        private void gbCopyTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
                buAddVariantToGrid.PerformClick();
            if (e.KeyCode == Keys.F6)
                buOk.PerformClick();
            if (e.KeyCode == Keys.F7)
                buCancel.PerformClick();
        }

        /// <summary>
        /// Returns an empty table named Varianter with four string columns (HovedVareNr,
        /// VariantPartVareNr, VariantVareNr, VareText) and a decimal Beholdning column, all
        /// nullable. It is static, so it needs no form instance, and each call returns a new table.
        /// </summary>
        public static DataTable MakeVariantTable()
        {
            DataTable Varianter = new DataTable();
            try
            {
                Varianter.Clear();
                Varianter.TableName = "Varianter";
                DataColumn col = new DataColumn("HovedVareNr");
                col.DataType = System.Type.GetType("System.String");
                col.AllowDBNull = true;
                Varianter.Columns.Add(col);

                col = new DataColumn("VariantPartVareNr");
                col.DataType = System.Type.GetType("System.String");
                col.AllowDBNull = true;
                Varianter.Columns.Add(col);

                col = new DataColumn("VariantVareNr");
                col.DataType = System.Type.GetType("System.String");
                col.AllowDBNull = true;
                Varianter.Columns.Add(col);

                col = new DataColumn("VareText");
                col.DataType = System.Type.GetType("System.String");
                col.AllowDBNull = true;
                Varianter.Columns.Add(col);

                col = new DataColumn("Beholdning");
                col.DataType = System.Type.GetType("System.Decimal");
                col.AllowDBNull = true;
                Varianter.Columns.Add(col);
            }
            catch
            {
                Varianter.Clear();
                Varianter.TableName = "Varianter";
                DataColumn col = new DataColumn("HovedVareNr");
                col.DataType = System.Type.GetType("System.String");
                col.AllowDBNull = true;
                Varianter.Columns.Add(col);

                col = new DataColumn("VariantPartVareNr");
                col.DataType = System.Type.GetType("System.String");
                col.AllowDBNull = true;
                Varianter.Columns.Add(col);

                col = new DataColumn("VariantVareNr");
                col.DataType = System.Type.GetType("System.String");
                col.AllowDBNull = true;
                Varianter.Columns.Add(col);

                col = new DataColumn("VareText");
                col.DataType = System.Type.GetType("System.String");
                col.AllowDBNull = true;
                Varianter.Columns.Add(col);

                col = new DataColumn("Beholdning");
                col.DataType = System.Type.GetType("System.Decimal");
                col.AllowDBNull = true;
                Varianter.Columns.Add(col);
            }

            return Varianter;
        }

        /// <summary>
        /// Validates the current input and appends one pending variant. It returns true only when a
        /// row was added. A full number equal to an existing VareNr in gridVarianter or a part
        /// equal to a queued VariantPartVareNr gives false, and so does an empty part. String
        /// comparison is exact and case-sensitive.
        /// </summary>
        private bool OpretVariant()
        {
            bool Opret = true;
            if (gridVarianter.Rows.Count > 0)
            {
                foreach (UltraGridRow DtRow in gridVarianter.Rows)
                {
                    // The full variant number is the head number, then
                    // GlobalVar.VariantSkilleTegn, then the part. With head "1000" and part "A",
                    // this compares VareNr against "1000", the separator and "A" joined together.
                    if (DtRow.Cells["VareNr"].Value.ToString() == tbToVareNrEditFrom.Text + GlobalVar.VariantSkilleTegn + tbVareNrVariant.Text)
                    {
                        Opret = false;
                        break;
                    }
                }
            }
            // The queued rows are compared by part only, because every queued row shares the same
            // head number. Entering "A" twice is therefore caught here even before either is
            // saved.
            if (gridVareVarianter.Rows.Count > 0 & Opret)
            {
                foreach (UltraGridRow DtRow in gridVareVarianter.Rows)
                {
                    if (DtRow.Cells["VariantPartVareNr"].Value.ToString() == tbVareNrVariant.Text)
                    {
                        Opret = false;
                        break;
                    }
                }
            }
            // The emptiness check comes after the duplicate scans, so an empty part also yields
            // false.
            if (tbVareNrVariant.Text != "" & Opret)
            {
                DataRow dr = _dtVarianter.NewRow();
                dr["HovedVareNr"] = tbToVareNrEditFrom.Text;
                dr["VariantPartVareNr"] = tbVareNrVariant.Text;
                dr["VariantVareNr"] = tbToVareNrEditFrom.Text + GlobalVar.VariantSkilleTegn + tbVareNrVariant.Text;
                dr["VareText"] = tbVareVariantText.Text;
                // tbBeholdning is nullable, so a cleared editor stores DBNull rather than a
                // number. Otherwise the value lies in the designer range of 0 to 1000.
                dr["Beholdning"] = (object)tbBeholdning.Value ?? DBNull.Value;

                _dtVarianter.Rows.Add(dr);
                // AcceptChanges marks the new row as Unchanged. Anyone reading _dtVarianter should
                // iterate its rows rather than rely on GetChanges or RowState Added.
                _dtVarianter.AcceptChanges();

                Opret = true;
            }
            else
                Opret = false;

            return Opret;
        }

        /// <summary>
        /// On failure the inputs stay as they are, so the user can correct the part and retry. On
        /// success the fields are prepared for the next variant: stock 1.00, the head text, an
        /// empty part and the focus on the part box.
        /// </summary>
        private void buAddVariantToGrid_Click(object sender, EventArgs e)
        {
            if (!OpretVariant())
            {
                LandaroMessageBox.Show("Fejl ved oprettelse af denne variant!\n\n-Tjek om variant findes i forvejen?", "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbVareNrVariant.Focus();
                return;
            }

            tbBeholdning.Value = 1.00m;
            tbVareVariantText.Text = _hovedVareText;
            tbVareNrVariant.Text = "";
            tbVareNrVariant.Focus();
        }

        /// <summary>
        /// Overwrites the text on every entry into the box, so text typed before leaving and
        /// re-entering is lost. With head text "Jakke" and part "L" it becomes "Jakke-L". SelectAll
        /// followed by a sent Right arrow leaves the caret at the end with nothing selected.
        /// </summary>
        private void tbVareVariantText_Enter(object sender, EventArgs e)
        {
            tbVareVariantText.Text = _hovedVareText + "-" + tbVareNrVariant.Text;
            tbVareVariantText.SelectAll();
            SendKeys.Send("{RIGHT}");
        }

        /// <summary>
        /// Hides every column, then shows four of them in visible positions 1 to 4: full number,
        /// part, text and stock. HovedVareNr stays hidden because it is the same on every row.
        /// </summary>
        private void gridVareVarianter_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int pos_col = 0;

            gridVareVarianter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridVareVarianter.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            gridVareVarianter.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            pos_col += 1;
            band.Columns["VariantVareNr"].Header.Caption = "Vare Nr.";
            band.Columns["VariantVareNr"].Width = 125;
            band.Columns["VariantVareNr"].Header.VisiblePosition = pos_col;
            band.Columns["VariantVareNr"].Hidden = false;
            band.Columns["VariantVareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            pos_col += 1;
            band.Columns["VariantPartVareNr"].Header.Caption = "#";
            band.Columns["VariantPartVareNr"].Width = 50;
            band.Columns["VariantPartVareNr"].Header.VisiblePosition = pos_col;
            band.Columns["VariantPartVareNr"].Hidden = false;
            band.Columns["VariantPartVareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            pos_col += 1;
            band.Columns["VareText"].Header.Caption = "Varetekst";
            band.Columns["VareText"].Width = 200;
            band.Columns["VareText"].Header.VisiblePosition = pos_col;
            band.Columns["VareText"].Hidden = false;
            band.Columns["VareText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            pos_col += 1;
            band.Columns["Beholdning"].Header.Caption = "Beholdning";
            band.Columns["Beholdning"].Width = 100;
            band.Columns["Beholdning"].Header.VisiblePosition = pos_col;
            band.Columns["Beholdning"].Hidden = false;
            band.Columns["Beholdning"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.EditAndSelectText;

            ultragrid.set_grid_override_settings(gridVareVarianter, true, true, true, false);
        }

        private void tbBeholdning_Enter(object sender, EventArgs e)
        {
            tbBeholdning.SelectAll();
        }

        /// <summary>
        /// Enter with a part filled in sends a Tab to move on. A real Tab is left to its normal
        /// handling. An empty part shows an error and keeps the focus. Only Tab is marked handled,
        /// so focus does not move.
        /// </summary>
        private void tbVareNrVariant_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) && tbVareNrVariant.Text != "")
            {
                if (e.KeyCode != Keys.Tab)
                    SendKeys.Send("{TAB}");
            }
            else if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) && tbVareNrVariant.Text == "")
            {
                LandaroMessageBox.Show("Variant del skal udfyldes!", "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbVareNrVariant.Focus();
                if (e.KeyCode == Keys.Tab)
                    e.Handled = true;
            }
            else if (e.KeyCode == Keys.F3)
                buAddVariantToGrid.PerformClick();
            else if (e.KeyCode == Keys.F6)
                buOk.PerformClick();
            else if (e.KeyCode == Keys.F7)
                buCancel.PerformClick();
        }

        /// <summary>
        /// Enter advances to the next field like Tab. The function keys mirror the other handlers
        /// so they work from this box too.
        /// </summary>
        private void tbVareVariantText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                SendKeys.Send("{TAB}");
            else if (e.KeyCode == Keys.F3)
                buAddVariantToGrid.PerformClick();
            else if (e.KeyCode == Keys.F6)
                buOk.PerformClick();
            else if (e.KeyCode == Keys.F7)
                buCancel.PerformClick();
        }

        /// <summary>
        /// Enter in the last field adds the variant directly, as F3 does, so a whole entry can be
        /// typed without using the mouse.
        /// </summary>
        private void tbBeholdning_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                buAddVariantToGrid.PerformClick();
            else if (e.KeyCode == Keys.F3)
                buAddVariantToGrid.PerformClick();
            else if (e.KeyCode == Keys.F6)
                buOk.PerformClick();
            else if (e.KeyCode == Keys.F7)
                buCancel.PerformClick();
        }

        /// <summary>
        /// Enter and F3 on the focused add button both trigger its click.
        /// </summary>
        private void buAddVariantToGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                buAddVariantToGrid.PerformClick();
            else if (e.KeyCode == Keys.F3)
                buAddVariantToGrid.PerformClick();
            else if (e.KeyCode == Keys.F6)
                buOk.PerformClick();
            else if (e.KeyCode == Keys.F7)
                buCancel.PerformClick();
        }

        /// <summary>
        /// Shows six columns. Only BeholdningMore allows editing, and it is formatted with two
        /// decimals. The cost and sales price columns are set up as currency columns.
        /// </summary>
        private void gridVarianter_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int pos_col = 0;

            UltraGridBand band = gridVarianter.DisplayLayout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            pos_col += 1;
            band.Columns["VareNr"].Header.Caption = "Varenr.";
            band.Columns["VareNr"].Width = 180;
            band.Columns["VareNr"].Header.VisiblePosition = pos_col;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["VareNr"].CellActivation = Activation.NoEdit;

            pos_col += 1;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 300;
            band.Columns["Navn"].Header.VisiblePosition = pos_col;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Navn"].CellActivation = Activation.NoEdit;

            pos_col += 1;
            band.Columns["Beholdning"].Header.Caption = "Behold";
            band.Columns["Beholdning"].Width = 90;
            band.Columns["Beholdning"].Header.VisiblePosition = pos_col;
            band.Columns["Beholdning"].Hidden = false;
            band.Columns["Beholdning"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Beholdning"].CellActivation = Activation.NoEdit;

            pos_col += 1;
            band.Columns["BeholdningMore"].Header.Caption = "+Behold";
            band.Columns["BeholdningMore"].Width = 90;
            band.Columns["BeholdningMore"].Header.VisiblePosition = pos_col;
            band.Columns["BeholdningMore"].Hidden = false;
            band.Columns["BeholdningMore"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["BeholdningMore"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["BeholdningMore"].Format = "#,##0.00";
            band.Columns["BeholdningMore"].CellActivation = Activation.AllowEdit;

            pos_col += 1;
            band.Columns["StdKost"].Header.Caption = "Kostpris";
            band.Columns["StdKost"].Width = 100;
            band.Columns["StdKost"].Header.VisiblePosition = pos_col;
            band.Columns["StdKost"].Hidden = false;
            band.Columns["StdKost"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["StdKost"].CellActivation = Activation.NoEdit;

            pos_col += 1;
            band.Columns["StdSalg"].Header.Caption = "Salgspris";
            band.Columns["StdSalg"].Width = 100;
            band.Columns["StdSalg"].Header.VisiblePosition = pos_col;
            band.Columns["StdSalg"].Hidden = false;
            band.Columns["StdSalg"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["StdSalg"].CellActivation = Activation.NoEdit;

            GridValues.amount_2_decimal_column(band.Columns["BeholdningMore"], false);
            GridValues.amount_2_decimal_column(band.Columns["Beholdning"], false);
            GridValues.currency_column(band.Columns["StdKost"], false);
            GridValues.currency_column(band.Columns["StdSalg"], false);

            ultragrid.set_grid_override_settings(gridVarianter, true, true, true, true);

            // The grid's current layout is saved as bytes into df_grid_display_vare_varianter
            // before sel_displaylayout is called with the form's Name.
            df_grid_display_vare_varianter = ultragrid.get_displaylayout(gridVarianter);
            ultragrid.sel_displaylayout(gridVarianter, this.Name);
        }

        /// <summary>
        /// Layout bytes captured in gridVarianter_InitializeLayout. It starts as an empty array so
        /// it is never null before the grid initializes.
        /// </summary>
        private byte[] df_grid_display_vare_varianter = new byte[0];
        /// <summary>
        /// Enter is handled only when there is an active row. With no active cell it starts
        /// editing. In BeholdningMore, a changed value is checked and committed, and an unchanged
        /// one leaves edit mode and moves down a row. Enter in any other column does nothing here.
        /// </summary>
        private void gridVarianter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (gridVarianter.ActiveRow != null)
                {
                    if (gridVarianter.ActiveCell != null)
                    {
                        if (gridVarianter.ActiveCell.Column.Key == "BeholdningMore")
                        {
                            if (gridVarianter.ActiveCell.DataChanged == true)
                            {
                                bool ok = true;
                                // A numeric text below zero sets ok to false. The message then
                                // names the column, and the method returns before committing, so
                                // the cell stays in edit mode for correction.
                                if (ToolLib.ToolCase.IsNumeric(gridVarianter.ActiveCell.Text))
                                {
                                    if (Convert.ToDecimal(gridVarianter.ActiveCell.Text) < 0.00m)
                                        ok = false;
                                }
                                if (!ok)
                                {
                                    LandaroMessageBox.Show(gridVarianter.ActiveCell.Column.Key + " skal være et tal >= 0");
                                    return;
                                }
                                gridVarianter.PerformAction(UltraGridAction.CommitRow, false, false);
                            }
                            else
                            {
                                gridVarianter.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                gridVarianter.PerformAction(UltraGridAction.NextRow, false, false);
                            }
                        }
                    }
                    else
                    {
                        gridVarianter.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Runs later through BeginInvoke from gridVarianter_DoubleClickCell, and its signature
        /// fits MethodInvoker.
        /// </summary>
        private void EnterEditMode()
        {
            gridVarianter.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        /// <summary>
        /// A double-click on BeholdningMore activates that cell. Edit mode is then queued with
        /// BeginInvoke, so it starts on the UI thread after the double-click event has finished. A
        /// cell already in edit mode is left alone.
        /// </summary>
        private void gridVarianter_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.IsInEditMode == true)
                return;

            if (e.Cell.Column.Key == "BeholdningMore")
            {
                gridVarianter.ActiveCell = e.Cell;
                this.BeginInvoke(new MethodInvoker(EnterEditMode));
            }
        }
    }
}
