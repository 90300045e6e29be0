/*
 * Drives the project line grid and the budget grid on the ProjListe form. When the selection
 * changes, it shows the discount and cost for the active line and locks or unlocks the quantity
 * cell by line type. It adds new lines with default values to the PROJLIN_TMP table, renumbers
 * LinieNr and writes every row back after a drag-and-drop, and deletes a line from the database
 * and then from the table. It also looks up item and resource sales prices. The _moreRows and
 * _firstAndEmtyStart flags link the click, double-click, insert and delete handlers, so an unsaved
 * new line can be dropped before another one is added. The budget grid part sets up the column
 * layout and a value list of arter, and tracks whether a cell was edited.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Opgaver.Alm;
using ToolLib;
using MG_WIN;

namespace Landaro.Opgaver
{
    public partial class ProjListe : Form
    {
        /**************************************
         *           Linje Grid               *
         *                                    *
         **************************************/
        #region Grid_proj_lines

        private void grid_proj_lines_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            decimal RabatPct;
            decimal LinjeRabat = 0;
            decimal LinjeAntal;
            decimal LinjePris;
            decimal LinjeKostPris = 0.00M;

            // These zero defaults mean that if a parse below throws, the textboxes still show 0.00
            // for every value not yet computed.
            RabatPct = 0.00M;
            LinjeAntal = 0.00M;
            LinjePris = 0.00M;

            if (grid_proj_lines.ActiveRow != null)
            {
                try
                {
                    // An empty discount text leaves RabatPct at 0, so no discount is computed.
                    // Antal and Pris have no such guard, so empty text there makes
                    // Convert.ToDecimal throw and control jumps to the catch.
                    if (grid_proj_lines.ActiveRow.Cells["RabatPct"].Text != "")
                    {
                        RabatPct = Convert.ToDecimal(grid_proj_lines.ActiveRow.Cells["RabatPct"].Text);
                    }

                    LinjeAntal = Convert.ToDecimal(grid_proj_lines.ActiveRow.Cells["Antal"].Text);
                    LinjePris = Convert.ToDecimal(grid_proj_lines.ActiveRow.Cells["Pris"].Text);
                    // A failed TryParse, including a DBNull cell whose text is empty, leaves the
                    // cost at 0.
                    decimal.TryParse((grid_proj_lines.ActiveRow.Cells["VareKøbsPris"].Value).ToString(), out LinjeKostPris);

                    if (RabatPct > (decimal)0.00)
                    {
                        // Discount is a percentage of quantity times price. For example, Antal 4,
                        // Pris 250 and RabatPct 10 give 4*250/100*10 = 100.
                        LinjeRabat = (LinjeAntal * LinjePris / 100M) * RabatPct;
                    }
                }
                catch (Exception _e)
                {
                    // The error is logged and swallowed, so the textboxes below are still filled
                    // from whatever values were parsed before the failure.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_lines_AfterSelectChange (#_rabatBelob)", _e, "");
                }
                // The value is already a string after ToString("#,##0.00"), so the {0:F2}
                // specifier has no effect. For example, 1234.5 shows as 1,234.50, with separators
                // following the current culture.
                tbLinjeRabatBelob.Text = String.Format("{0:F2}", LinjeRabat.ToString("#,##0.00"));
                tbLinjeKostPris.Text = String.Format("{0:F2}", LinjeKostPris.ToString("#,##0.00"));

                // Only Vare and Ressource lines may edit the quantity. Tekst and Finans lock it
                // and remove it from the tab order, and any other type text leaves the cell's
                // earlier settings in place.
                if (grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                {
                    grid_proj_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                    grid_proj_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                }
                else if (grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    grid_proj_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                    grid_proj_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                }
                else if (grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    grid_proj_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                    grid_proj_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                }
                else if (grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                {
                    grid_proj_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                    grid_proj_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                }

                try
                {
                    // The total including moms is the sum of two textboxes filled elsewhere. For
                    // example, 800 and 200 give 1,000.00. If either box is empty or not numeric,
                    // the conversion throws and the total shows 0,00.
                    tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (Convert.ToDecimal(tbLinjeMomsPligtigBelob.Text) + Convert.ToDecimal(tbLinjeMomsBelob.Text)).ToString("#,##0.00"));
                }
                catch
                {
                    tbLinjeTotalBelobInklMoms.Text = "0,00";
                }
            }
        }

        private void grid_proj_lines_DoubleClick(object sender, EventArgs e)
        {
            // Insert_proj_line commits the dataset before it adds its row, so that row is the only
            // Added row. RejectChanges therefore removes the still-untouched new line, and reverts
            // any other uncommitted edits, before another line is inserted. EndEdit first pushes
            // any pending binding-source edit into the table.
            if (_firstAndEmtyStart || !_moreRows)
            {
                _moreRows = true;
                _firstAndEmtyStart = false;
                _bsLines_proj.EndEdit();
                _ds_proj.Tables["PROJLIN_TMP"].RejectChanges();
                grid_proj_lines.PerformAction(UltraGridAction.ExitEditMode);
            }
            Insert_proj_line();
        }

        private void grid_proj_lines_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on an empty grid creates the first line, so the user does not need a double
            // click to start.
            if (grid_proj_lines.Rows.Count == 0)
            {
                Insert_proj_line();
                _moreRows = false;
            }
        }

        private void grid_proj_lines_AfterRowActivate(object sender, EventArgs e)
        {
            // Clears any value list set on the VareNr cell of the row that just became active.
            grid_proj_lines.ActiveRow.Cells["VareNr"].ValueList = null;
        }

        private void grid_proj_lines_SelectionDrag(object sender, CancelEventArgs e)
        {
            // The selected rows collection is the drag payload. The drop handler reads it back by
            // the SelectedRowsCollection type.
            grid_proj_lines.DoDragDrop(grid_proj_lines.Selected.Rows, DragDropEffects.Move);
        }

        private void grid_proj_lines_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            UltraGrid m_grid = sender as UltraGrid;
            // The drag event gives screen coordinates, so they are converted to grid client
            // coordinates before the edge test.
            Point p = m_grid.PointToClient(new Point(e.X, e.Y));
            // The grid scrolls one line while the cursor is within 20 pixels of its top or bottom
            // edge, so rows out of view can be reached during a drag.
            if (p.Y < 20)
                grid_proj_lines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (p.Y > m_grid.Height - 20)
                grid_proj_lines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }

        private void grid_proj_lines_DragDrop(object sender, DragEventArgs e)
        {
            int rowIndex;
            // The drop target is found by hit-testing the element under the cursor. GetContext
            // with true also searches parent elements for the row. A drop on the header or an
            // empty area gives null, and nothing moves.
            UIElement element = grid_proj_lines.DisplayLayout.UIElement.ElementFromPoint(grid_proj_lines.PointToClient(new Point(e.X, e.Y)));
            UltraGridRow row_TO = element.GetContext(typeof(UltraGridRow), true) as UltraGridRow;
            if (row_TO != null)
            {
                rowIndex = row_TO.Index;

                SelectedRowsCollection rows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
                foreach (UltraGridRow row in rows)
                {
                    // Each selected row moves to the target index. After every move, all rows get
                    // LinieNr equal to their new grid position. For example, rows A,B,C with C
                    // dropped on A become C,A,B with LinieNr 0,1,2.
                    RowMoved = true;
                    grid_proj_lines.Rows.Move(row, rowIndex);

                    //UPdate Sorting på Tmp filer
                    foreach (UltraGridRow rw in grid_proj_lines.Rows)
                    {
                        DataRow dr = (rw.ListObject as DataRowView).Row;
                        // The DataRow's position in the table can differ from its grid index,
                        // because Move reorders only the grid. IndexOf finds the table position
                        // that DoUpdate needs.
                        int Row_Index = _ds_proj.Tables["PROJLIN_TMP"].Rows.IndexOf(dr);
                        _ds_proj.Tables["PROJLIN_TMP"].Rows[Row_Index]["LinieNr"] = rw.Index;
                        // Each row is written back through DoUpdate keyed on the Id column, one
                        // row per call.
                        int DbReturn = DbFunctionsAll.DoUpdate(_ds_proj.Tables["PROJLIN_TMP"], Row_Index, 1, true, "Id");
                    }
                    // AcceptChanges clears the pending LinieNr edits, so a later RejectChanges
                    // does not undo the new order.
                    _ds_proj.Tables["PROJLIN_TMP"].AcceptChanges();
                    grid_proj_lines.Refresh();
                }
            }
        }

        private void Insert_proj_line()
        {
            // Committing everything first makes the new row the only Added row, which the
            // double-click handler relies on when it calls RejectChanges.
            _ds_proj.AcceptChanges();
            tbLinjeTotalBelobInklMoms.Text = "0,00";

            bool db_Return = false;
            // Convert.ToInt32 throws on an empty or non-numeric document number. That exception is
            // not caught here and reaches the calling event handler.
            BilagsNr = Convert.ToInt32(tb_proj_BilagsNr.Text);

            DataRow drNewLine = _ds_proj.Tables["PROJLIN_TMP"].NewRow();
            drNewLine["Company"] = GlobalVar.ActiveId;
            if (is_project) drNewLine["BilagsType"] = bilagstype_proj;
            else drNewLine["BilagsType"] = bilagstype_task;
            drNewLine["BilagsNr"] = BilagsNr;
            // The next line number is looked up with the same document type as the new line.
            drNewLine["LinieNr"] = Landaro.DAL.DBProjbilagFunc.GetNextLinieNrProj(is_project ? bilagstype_proj : bilagstype_task, BilagsNr);
            drNewLine["LinieType"] = 1;
            drNewLine["VareNr"] = "";
            drNewLine["Betegnelse"] = "";
            // A new line starts with quantity 1, no discount and a null price, and it is dated
            // today.
            drNewLine["Antal"] = 1.00M;
            drNewLine["Enhed"] = "";
            drNewLine["RabatPct"] = 0.00M;
            drNewLine["Ialt"] = 0.00M;
            drNewLine["VareMomsKode"] = DBNull.Value;
            drNewLine["VareGruppe"] = DBNull.Value;
            drNewLine["VareKøbsPris"] = 0.00M;
            drNewLine["VareSalgsFinansNr"] = DBNull.Value;
            drNewLine["VareForbrugFinansNr"] = DBNull.Value;
            drNewLine["LagerFinansNr"] = DBNull.Value;
            drNewLine["LeveringsDato"] = DateTime.Now.Date;
            drNewLine["VægtPrEnhed"] = 0.00M;
            drNewLine["LagerKode"] = DBNull.Value;
            drNewLine["Lokation"] = DBNull.Value;
            drNewLine["TransaktionsArt"] = "F";
            drNewLine["TransportMåde"] = DBNull.Value;
            drNewLine["Lager"] = "";
            drNewLine["BatchNr"] = 0;
            drNewLine["SnBnKode"] = 0;
            drNewLine["IntrastatLøbeNr"] = 0;
            drNewLine["Pris"] = DBNull.Value;
            drNewLine["MomsPct"] = DBNull.Value;
            drNewLine["AfgiftPrEnhed"] = 0.00M;
            drNewLine["EkspNr"] = "";
            drNewLine["StrTab"] = 0;
            drNewLine["StrKod"] = 0;
            drNewLine["Varetype"] = 0;
            drNewLine["HovedVareNr"] = "";
            drNewLine["OrdreAntal"] = 0.00M;
            drNewLine["LevAntal"] = 0.00M;
            drNewLine["RestAntal"] = 0.00M;
            db_Return = true;
            // Adding the row to the table makes it appear in the bound grid. The code below treats
            // the last grid row as this new line.
            if (db_Return) _ds_proj.Tables["PROJLIN_TMP"].Rows.Add(drNewLine);
            _moreRows = false;
            if (grid_proj_lines.Rows.Count > 0)
            {
                grid_proj_lines.Rows[grid_proj_lines.Rows.Count - 1].Activate();
                grid_proj_lines.Rows[grid_proj_lines.Rows.Count - 1].Selected = true;
                // Editing starts on the delivery date with its dropdown open.
                grid_proj_lines.ActiveRow.Cells["LeveringsDato"].Activate();
                grid_proj_lines.PerformAction(UltraGridAction.EnterEditModeAndDropdown);
            }
        }


        /// <summary>
        /// Finds an item's net sales price. An empty item number, or an item number that does not
        /// match exactly one item, gives 0. Without a price code, the item's StdSalg is used. With
        /// a price code, its specific VarePris is used if one exists, and StdSalg otherwise. Any
        /// exception is logged, and the value reached so far is returned.
        /// </summary>
        private decimal GetPrisVare(string _vareNr, string _prisKode)
        {
            decimal vare_Pris = 0.00M;
            try
            {
                if (_vareNr != "")
                {
                    DataTable dtV = new DataTable();
                    DataTable dtSalgsPris = new DataTable();
                    DataTable dtSalgsPrisKode = new DataTable();

                    dtV = DBVareFunc.GetVareByVareNr(_vareNr);
                    if (dtV.Rows.Count == 1)
                    {
                        if (_prisKode != "")
                        {
                            dtSalgsPris = Landaro.DAL.DBPrisKodeFunc.GetVareSalgPris(_vareNr, _prisKode, GlobalVar.ActiveId);
                            // All price codes are loaded only to find the one matching _prisKode
                            // and check whether its prices include moms.
                            dtSalgsPrisKode = DBPrisKodeFunc.GetAllVareSalgPrisKode();
                            if (dtSalgsPris.Rows.Count > 0)
                            {
                                // A DBNull price makes this cast throw. The outer catch then logs
                                // it and returns 0.
                                vare_Pris = (decimal)dtSalgsPris.Rows[0]["VarePris"];
                                if (dtSalgsPrisKode.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dtSalgsPrisKode.Rows)
                                    {
                                        if (dr["PrisKode"].ToString() == _prisKode)
                                        {
                                            // A price that includes moms is converted to net by
                                            // dividing by 1 + MomsPct/100. For example, 125 with
                                            // MomsPct 25 gives 125/1.25 = 100. The loop stops at
                                            // the first matching code that includes moms.
                                            if ((bool)dr["InklMoms"])
                                            {
                                                try
                                                {
                                                    // An empty moms percentage leaves the gross price.
                                                    // Non-numeric text throws inside the inner catch,
                                                    // which also leaves the price unchanged.
                                                    if (tb_proj_MomsPct.Text != "")
                                                    {
                                                        decimal sum = ((Convert.ToDecimal(tb_proj_MomsPct.Text) + 100M) / 100M);
                                                        vare_Pris = vare_Pris / sum;
                                                    }
                                                }
                                                catch { }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                vare_Pris = (decimal)dtV.Rows[0]["StdSalg"];
                            }
                        }
                        else
                        {
                            vare_Pris = (decimal)dtV.Rows[0]["StdSalg"];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs GetPrisVare (#GetPrisVare)", e, "");
            }
            return vare_Pris;
        }

        /// <summary>
        /// Prices a resource the same way as GetPrisVare, through the item linked to an employee.
        /// The employee's Product_no and Name are returned through the ref parameters, which are
        /// set before any pricing, so the caller gets the name even when no price is found.
        /// </summary>
        private decimal GetPrisRessource(string _ressourceId, string _prisKode, ref string _betegnelseRessource, ref string _vareNr)
        {
            decimal vare_Pris = 0.00M;
            try
            {
                if (_ressourceId != "")
                {
                    DataTable dtMad = new DataTable();
                    try
                    {
                        // A non-numeric resource id makes int.Parse throw. The inner catch
                        // swallows this without logging, so the result is 0 and the ref values
                        // stay as passed in.
                        dtMad = Landaro.DAL.DBMedarbejderFunc.GetMedarbejder(int.Parse(_ressourceId));
                        if (dtMad.Rows.Count > 0)
                        {
                            _vareNr = dtMad.Rows[0]["Product_no"].ToString();
                            _betegnelseRessource = dtMad.Rows[0]["Name"].ToString();
                            // An employee with no linked item number still returns its name, but
                            // the price stays 0.
                            if (_vareNr != "")
                            {
                                DataTable dtV = new DataTable();
                                DataTable dtSalgsPris = new DataTable();
                                DataTable dtSalgsPrisKode = new DataTable();

                                dtV = DBVareFunc.GetVareByVareNr(_vareNr);
                                if (dtV.Rows.Count == 1)
                                {
                                    if (_prisKode != "")
                                    {
                                        dtSalgsPris = Landaro.DAL.DBPrisKodeFunc.GetVareSalgPris(_vareNr, _prisKode, GlobalVar.ActiveId);
                                        dtSalgsPrisKode = DBPrisKodeFunc.GetAllVareSalgPrisKode();
                                        if (dtSalgsPris.Rows.Count > 0)
                                        {
                                            vare_Pris = (decimal)dtSalgsPris.Rows[0]["VarePris"];
                                            if (dtSalgsPrisKode.Rows.Count > 0)
                                            {
                                                foreach (DataRow dr in dtSalgsPrisKode.Rows)
                                                {
                                                    if (dr["PrisKode"].ToString() == _prisKode)
                                                    {
                                                        if ((bool)dr["InklMoms"])
                                                        {
                                                            try
                                                            {
                                                                if (tb_proj_MomsPct.Text != "")
                                                                {
                                                                    decimal sum = ((Convert.ToDecimal(tb_proj_MomsPct.Text) + 100M) / 100M);
                                                                    vare_Pris = vare_Pris / sum;
                                                                }
                                                            }
                                                            catch { }
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            vare_Pris = (decimal)dtV.Rows[0]["StdSalg"];
                                        }
                                    }
                                    else
                                    {
                                        vare_Pris = (decimal)dtV.Rows[0]["StdSalg"];
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            catch (Exception e)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs GetPrisRessource (#GetPrisRessource)", e, "");
            }
            return vare_Pris;
        }

        //Sletter linjer
        private void DeleteKey_Pressed()
        {
            // Deletes the active line after confirmation. Only Yes proceeds, and No or Cancel
            // leave everything unchanged. The grid must have an active row, because the prompt
            // reads its Betegnelse.
            DialogResult svar;
            bool dbReturn = true;

            svar = MessageBox.Show("Er du sikker?\nSlet linje : [ " + grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value.ToString() + " ]", "www.vendor.example", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (svar == DialogResult.Yes) //Ja
            {
                // The row to delete is taken from the lines binding source's current item. Its
                // table index is used both for the database delete and for choosing the next row
                // to select.
                System.Data.DataRow ldr = ((System.Data.DataRowView)_bsLines_proj.Current).Row;
                int Row_Index = _ds_proj.Tables["PROJLIN_TMP"].Rows.IndexOf(ldr);

                if (dbReturn)
                {
                    grid_proj_lines.Refresh();
                    // The database delete is keyed on Company, BilagsType, BilagsNr and LinieNr.
                    // Only a result of 1 removes the row from the grid. Otherwise the line stays
                    // visible.
                    int DbReturn = DbFunctionsAll.DoDelete(_ds_proj.Tables["PROJLIN_TMP"], Row_Index, "Company|BilagsType|BilagsNr|LinieNr");
                    if (DbReturn == 1)
                    {
                        // Passing false deletes the row without the grid's own confirmation
                        // prompt, since the user has already confirmed above.
                        grid_proj_lines.ActiveRow.Delete(false);
                        // AcceptChanges commits the removal, so a later RejectChanges cannot bring
                        // the deleted line back.
                        _ds_proj.AcceptChanges();
                        System.Data.DataRow drH = ((System.Data.DataRowView)_bsHead_proj.Current).Row;
                        int Row_Index_H = _ds_proj.Tables["PROJHVD_TMP"].Rows.IndexOf(drH);
                        try
                        {
                            if (grid_proj_lines.Rows.Count > 0)
                            {
                                // The row before the deleted one becomes active, or the first row
                                // if the deleted row was first. For example, deleting index 3
                                // selects row 2.
                                if (Row_Index > 0)
                                {
                                    grid_proj_lines.Rows[Row_Index - 1].Activate();
                                    grid_proj_lines.Rows[Row_Index - 1].Selected = true;
                                }
                                else
                                {
                                    grid_proj_lines.Rows[0].Activate();
                                    grid_proj_lines.Rows[0].Selected = true;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs DeleteKey_Pressed (#ActivateRow)", e, "");
                        }
                        // Setting this flag makes the next double click discard uncommitted
                        // changes before it inserts.
                        _firstAndEmtyStart = true;
                        CalcTotals();
                    }
                    // The head record is saved whenever the user answered Yes, even if the line
                    // delete did not return 1.
                    int Db_Return = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHead_proj, _ds_proj, "PROJHVD_TMP", 1, true, "id");

                }
            }
        }

        #endregion

        /**************************************
       *           Budget Grid               *
       *                                    *
       **************************************/
        #region Grid_proj_budget

        private void grid_proj_budget_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridLayout _layout = e.Layout;

            // The value list is built only once per layout. This avoids adding the same key again
            // on a later InitializeLayout, and it lets art_id cells show the art name instead of
            // the id.
            if (!_layout.ValueLists.Exists("ValueListArter"))
            {
                DataTable dt_arter = Landaro.DAL.DBProjbilagFunc.GetAll_Arter();
                ValueList _profitArter = _layout.ValueLists.Add("ValueListArter");
                foreach (DataRow dr in dt_arter.Rows)
                {
                    _profitArter.ValueListItems.Add(dr["art_id"], dr["name"].ToString());
                }
            }

            
            int indexer = 0;

            grid_proj_budget.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            grid_proj_budget.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_proj_budget.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            grid_proj_budget.DisplayLayout.TabNavigation = TabNavigation.NextRow;

            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = e.Layout.Bands[0];
            // Every column is first hidden and made unsortable. Then exactly four columns are
            // shown, in the order art_id, text, quantity, amount, at visible positions 1 to 4.
            for (int colH = 0; colH <= band0.Columns.Count - 1; colH++)
            {
                band0.Columns[colH].Hidden = true;
                GridFilter.@default = band0.Columns[colH];
                band0.Columns[colH].SortIndicator = SortIndicator.Disabled;
            }

            indexer++;
            band0.Columns["art_id"].Header.Caption = "Art";
            band0.Columns["art_id"].Width = 90;
            band0.Columns["art_id"].Header.VisiblePosition = indexer;
            band0.Columns["art_id"].Hidden = false;
            band0.Columns["art_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["art_id"].ValueList = e.Layout.ValueLists["ValueListArter"];
            // A missing art is stored as an empty string and shown as a blank space.
            band0.Columns["art_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band0.Columns["art_id"].NullText = " ";
            band0.Columns["art_id"].SortIndicator = SortIndicator.Disabled;

            indexer++;
            band0.Columns["text"].Header.Caption = "Betegnelse";
            band0.Columns["text"].Width = 250;
            band0.Columns["text"].Header.VisiblePosition = indexer;
            band0.Columns["text"].Hidden = false;
            band0.Columns["text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["text"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            band0.Columns["text"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band0.Columns["text"].SortIndicator = SortIndicator.Disabled;

            indexer++;
            band0.Columns["quantity"].Header.Caption = "Antal";
            band0.Columns["quantity"].Width = 150;
            band0.Columns["quantity"].Header.VisiblePosition = indexer;
            band0.Columns["quantity"].Hidden = false;
            band0.Columns["quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band0.Columns["quantity"].ValueList = null;
            band0.Columns["quantity"].SortIndicator = SortIndicator.Disabled;
            
            indexer++;
            band0.Columns["amount"].Header.Caption = "Beløb";
            band0.Columns["amount"].Width = 100;
            band0.Columns["amount"].Header.VisiblePosition = indexer;
            band0.Columns["amount"].Hidden = false;
            band0.Columns["amount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Amounts show with group separators and two decimals, so 1234.5 appears as 1,234.50.
            band0.Columns["amount"].Format = "#,##0.00";
            band0.Columns["amount"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band0.Columns["amount"].SortIndicator = SortIndicator.Disabled;

            //To enable the selection of one row at a time
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            ultragrid.set_grid_override_settings(grid_proj_budget, true, true, true, false);

        }

        private void grid_proj_budget_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
        }

        private void grid_proj_budget_ClickCell(object sender, ClickCellEventArgs e)
        {
            // A click in any row except the last calls remove_empty_line. For example, with 3
            // rows, a click in row index 2 gives 3 < 3, which is false, so nothing is removed.
            if (e.Cell.Row.Index + 1 < grid_proj_budget.Rows.Count) remove_empty_line();
       }

        private void grid_proj_budget_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // upd_line is set true only when the active cell's value changed before the update is
            // committed. With no active cell, upd_line keeps its previous value.
            if (this.grid_proj_budget.ActiveCell != null)
            {
                if (this.grid_proj_budget.ActiveCell.DataChanged) upd_line = true;
                else upd_line = false;
            }
        }

        #endregion

    }
}
