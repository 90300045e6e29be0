/*
 * Lookup, validation and layout handlers for the project form. Helpers search cached DataTables
 * (_dtVare, _dtFinans, _dtRessource) with DataTable.Select and return a default value when nothing
 * matches or an exception occurs. ShowActiveCellValueList loads the item or finance-account cache
 * on first use and writes the chosen key into the active project line. GetSamleVare expands a
 * composite item into component rows of PROJLIN_TMP. SetMedarbejder and lbcMedarbejder_ItemCheck
 * share the OkSelected flag and the row order of _dtRessource, so the checked list must be filled
 * by SetMedarbejder before its check events can map list indexes to employees.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ToolLib;

#endregion

namespace Landaro.Opgaver
{
    public partial class ProjListe : Form
    {
        /// <summary>
        /// Returns false only for an empty "text" cell, with errormessage set. The values checked
        /// are read from grid_proj_budget's active row; _cell only selects which column rule
        /// applies. "quantity" and "amount" are rewritten rather than rejected, so they always
        /// return true.
        /// </summary>
        private bool ValidateDataCellInGrid_budget(UltraGridCell _cell, ref string errormessage)
        {
            Boolean status = true;

            // With no active row or cell nothing is checked and the result is true.
            if (grid_proj_budget.ActiveRow != null && grid_proj_budget.ActiveCell != null)
            {
                String regExpression = "";
                String errormessage2 = "";

                // "art_id" has no rule, so any value is accepted.
                if (_cell.Column.Key == "art_id")
                {
                }
                else if (_cell.Column.Key == "text")
                {
                    if (
                        string.IsNullOrEmpty(grid_proj_budget.ActiveRow.Cells["text"].Text)
                    )
                    {
                        errormessage = "Betegnelse skal udfyldes !";
                        status = false;
                    }
                }
                else if (_cell.Column.Key == "quantity")
                {
                    Decimal TestConvertDecimal = 0;
                    // TryParse uses the current culture and leaves 0 on failure, so text such as
                    // "abc" is written back as "0". The cell receives the decimal's string form,
                    // not the decimal itself.
                    Decimal.TryParse(grid_proj_budget.ActiveRow.Cells["quantity"].Text, out TestConvertDecimal);
                    grid_proj_budget.ActiveRow.Cells["quantity"].Value = TestConvertDecimal.ToString();
                }
                else if (_cell.Column.Key == "amount")
                {
                    Decimal TestConvertDecimal = 0;
                    Decimal.TryParse(grid_proj_budget.ActiveRow.Cells["amount"].Text, out TestConvertDecimal);
                    grid_proj_budget.ActiveRow.Cells["amount"].Value = TestConvertDecimal.ToString();
                }
                else
                {
                    status = true;
                }
            }
            else
            {
                status = true;
            }

            return status;
        }

        // hent vare nr. fra vare baskode læser
        private String GetVareNrFromBarcode(String _barCode)
        {
            String _value = "";

            try
            {
                DataRow[] foundRows;
                // If several rows share the barcode, the loop keeps the last VareNr. No match, or
                // any exception from Select, gives "".
                foundRows = _dtVare.Select("Barcode='" + _barCode + "'");
                foreach (DataRow dr in foundRows)
                {
                    _value = dr["VareNr"].ToString();
                }
            }
            catch
            {
            }
            return _value;
        }

        // Show listboxen management
        private void ShowActiveCellValueList()
        {
            // Acts only on the VareNr and Betegnelse columns of grid_proj_lines, and branches on
            // the row's LinieType text. "Vare" and "Finans" each fill a SelectSearchFromGridForm_2
            // with a cached table and its columns. The picked value is always written to VareNr,
            // even when the user started in Betegnelse. "Ressource" and any other LinieType do
            // nothing.
            String selectvalue = "";
            String errormessage = "";

            if (grid_proj_lines.ActiveRow != null && grid_proj_lines.ActiveCell != null)
            {
                UltraGridCell _cell = grid_proj_lines.ActiveCell;

                if (_cell.Column.Key == "VareNr" || _cell.Column.Key == "Betegnelse")
                {
                    GlobalFormLib.SelectSearchFromGridForm_2 SelectSearchFromGridDialog = new GlobalFormLib.SelectSearchFromGridForm_2();

                    if (grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                    {
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                        // The item list is fetched only while the cached table is empty. Later
                        // calls reuse it, so items added elsewhere are not seen until the cache is
                        // cleared. _dtVare must already be a non-null table.
                        if (_dtVare.Rows.Count == 0) _dtVare = DBVareFunc.GetVareNewList(active_status.aktiv);
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        SelectSearchFromGridDialog._dtValgFra = _dtVare;

                        SelectSearchFromGridDialog._field1_name = "VareNr";
                        SelectSearchFromGridDialog._field1_title = "Vare Nr";
                        SelectSearchFromGridDialog._field1_search = true;

                        SelectSearchFromGridDialog._field2_name = "QuickNr";
                        SelectSearchFromGridDialog._field2_title = "Quicknr.";
                        SelectSearchFromGridDialog._field2_search = true;
                        SelectSearchFromGridDialog._field2_width = 50;

                        SelectSearchFromGridDialog._field3_name = "Navn";
                        SelectSearchFromGridDialog._field3_title = "Betegnelse";
                        SelectSearchFromGridDialog._field3_search = true;
                        SelectSearchFromGridDialog._field3_width = 150;

                        SelectSearchFromGridDialog._field4_name = "Beskrivelse";
                        SelectSearchFromGridDialog._field4_title = "Beskrivelse";
                        SelectSearchFromGridDialog._field4_search = true;

                        SelectSearchFromGridDialog._field5_name = "Beholdning";
                        SelectSearchFromGridDialog._field5_title = "Beholdning";
                        SelectSearchFromGridDialog._field5_search = false;

                        SelectSearchFromGridDialog.tbSearchText.Focus();
                        DialogResult dr1 = SelectSearchFromGridDialog.ShowDialog();
                        if (dr1 == DialogResult.OK)
                        {
                            // The value is read by column index from the dialog's grid, not by
                            // name. Index 2 here and index 1 in the Finans branch depend on how
                            // the dialog orders its columns.
                            selectvalue = SelectSearchFromGridDialog.gridValgFrom.ActiveRow.Cells[2].Value.ToString();
                        }
                        // Cancelling leaves selectvalue as "", so the line is not changed.
                        if (selectvalue != "")
                        {
                            // Activating VareNr before setting its value makes it the grid's
                            // ActiveCell. The Finans branch depends on this, because it validates
                            // grid_proj_lines.ActiveCell.
                            grid_proj_lines.ActiveRow.Cells["VareNr"].Activate();
                            grid_proj_lines.ActiveRow.Cells["VareNr"].Value = selectvalue;
                        }
                        SelectSearchFromGridDialog.Dispose();
                    }
                    else if (grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Finanskonti ]..", 500);
                        // Finance accounts use the same load-once rule, with _dtFinans as the
                        // cache.
                        if (_dtFinans.Rows.Count == 0) _dtFinans = DBFinansKontiFunc.GetAllFianskonti();
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        SelectSearchFromGridDialog._dtValgFra = _dtFinans;

                        SelectSearchFromGridDialog._field1_name = "KontoNr";
                        SelectSearchFromGridDialog._field1_title = "Konto";
                        SelectSearchFromGridDialog._field1_search = true;

                        SelectSearchFromGridDialog._field2_name = "Beskrivelse";
                        SelectSearchFromGridDialog._field2_title = "Beskrivelse";
                        SelectSearchFromGridDialog._field2_search = true;

                        SelectSearchFromGridDialog._field3_name = "KontoType";
                        SelectSearchFromGridDialog._field3_title = "Konto type";
                        SelectSearchFromGridDialog._field3_search = false;

                        SelectSearchFromGridDialog.tbSearchText.Focus();
                        DialogResult dr1 = SelectSearchFromGridDialog.ShowDialog();
                        if (dr1 == DialogResult.OK)
                        {
                            selectvalue = SelectSearchFromGridDialog.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
                        }
                        if (selectvalue != "")
                        {
                            grid_proj_lines.ActiveRow.Cells["VareNr"].Activate();
                            grid_proj_lines.ActiveRow.Cells["VareNr"].Value = selectvalue;

                            // Only a chosen finance account is validated at once. On failure the
                            // message is shown and focus stays on the cell. On success a Tab
                            // keystroke moves to the next cell.
                            if (!ValidateDataCellInGrid(grid_proj_lines.ActiveCell, ref errormessage))
                            {
                                MessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                SendKeys.Send("{TAB}");
                            }
                        }

                        SelectSearchFromGridDialog.Dispose();
                    }
                    else if (grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the components of hovedvarenr and appends one PROJLIN_TMP row per component,
        /// stamped with HovedVareNr. Each row takes item data from DBVareFunc, posting accounts
        /// from the item group and the current head row's FakKundeGruppe, and VAT from the head's
        /// MomsPct. Each row is saved as soon as it is added. An item with no components adds
        /// nothing.
        /// </summary>
        private void GetSamleVare(string hovedvarenr, DataRow ControlRow)
        {
            int exist = 0;
            Decimal Ialt = 0.0m;
            Decimal VareKostPris = 0.0m;
            Decimal VareMoms = 0.0m;

            //samlevarenumre findes ?
            DataRow drHead = ((System.Data.DataRowView)_bsHead_proj.Current).Row;
            DataTable dtSamleVare = new DataTable();
            dtSamleVare = DBSamleVareFunc.GetSamleVareOnVareNr(hovedvarenr);
            if (dtSamleVare.Rows.Count > 0)
            {
                int linienr = 0;

                // New rows continue after the last grid row's LinieNr. If the last LinieNr is 4,
                // three components get 5, 6 and 7. An empty grid starts at 0, and an unparsable
                // last LinieNr parses as 0, so numbering starts at 1.
                if (grid_proj_lines.Rows.Count > 0)
                {
                    int current_linienr = 0;
                    int.TryParse(grid_proj_lines.Rows[grid_proj_lines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out current_linienr);
                    linienr = current_linienr + 1;
                }
                else
                {
                    linienr = 0;
                }

                foreach (DataRow drsample in dtSamleVare.Rows)
                {
                    DataTable dtvare = new DataTable();
                    dtvare = DBVareFunc.GetVareByVareNr((String)drsample["VareNr"]);
                    DataTable dtAccountConfigVaresalg = new DataTable();
                    // Both lookups are indexed at Rows[0] with no count check. Each component must
                    // exist as an item and have a sales posting row for its group pair, or
                    // indexing throws.
                    dtAccountConfigVaresalg = DBSalgskonteringFunc.GetSalgskonteringskonti(Convert.ToInt32(dtvare.Rows[0]["Gruppe"]), Convert.ToInt32(drHead["FakKundeGruppe"]));

                    DataRow dr = _ds_proj.Tables["PROJLIN_TMP"].NewRow();
                    DbFunctionsAll.InitRecord(_ds_proj.Tables["PROJLIN_TMP"], dr);

                    dr["Company"] = GlobalVar.ActiveId;
                    dr["BilagsType"] = bilagstype_proj;
                    dr["BilagsNr"] = BilagsNr;
                    dr["LinieNr"] = linienr;
                    linienr++;
                    dr["LinieType"] = 1;
                    dr["VareNr"] = (String)dtvare.Rows[0]["VareNr"];
                    dr["Betegnelse"] = (String)dtvare.Rows[0]["Navn"];
                    dr["Antal"] = (decimal)drsample["Antal"];
                    dr["Enhed"] = (String)dtvare.Rows[0]["Enhedsalg"];
                    dr["RabatPct"] = 0.0m;
                    dr["Ialt"] = 0.0m;

                    dr["VareMomsKode"] = (int)dtvare.Rows[0]["Salgsmomskode"];
                    dr["VareGruppe"] = (int)dtvare.Rows[0]["Gruppe"];
                    // A missing standard cost (DBNull) is stored as 0.
                    dr["VareKøbsPris"] = (dtvare.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dtvare.Rows[0]["StdKost"] : 0.0m);
                    dr["VareSalgsFinansNr"] = dtAccountConfigVaresalg.Rows[0]["VareSalgFinansNr"];
                    dr["VareForbrugFinansNr"] = dtAccountConfigVaresalg.Rows[0]["VareForbrugFinansNr"];
                    dr["LagerFinansNr"] = dtAccountConfigVaresalg.Rows[0]["LagerFinansNr"];
                    // Each of the three accounts is checked on its own. Only an empty one is
                    // replaced by fejlkonto, so a row can mix configured accounts and fejlkonto.
                    if (Convert.ToString(dtAccountConfigVaresalg.Rows[0]["VareSalgFinansNr"]) == "")
                    {
                        dr["VareSalgsFinansNr"] = fejlkonto;
                    }
                    if (Convert.ToString(dtAccountConfigVaresalg.Rows[0]["VareForbrugFinansNr"]) == "")
                    {
                        dr["VareForbrugFinansNr"] = fejlkonto;
                    }
                    if (Convert.ToString(dtAccountConfigVaresalg.Rows[0]["LagerFinansNr"]) == "")
                    {
                        dr["LagerFinansNr"] = fejlkonto;
                    }
                    dr["LeveringsDato"] = DateTime.Now.Date;
                    dr["VægtPrEnhed"] = 0.0m;

                    dr["LagerKode"] = (int)dtvare.Rows[0]["Lagerkode"];
                    dr["Lokation"] = (String)dtvare.Rows[0]["Lokation"];
                    dr["TransaktionsArt"] = "F";
                    dr["TransportMåde"] = (String)dtvare.Rows[0]["Transportmaade"];
                    dr["Lager"] = "";
                    dr["BatchNr"] = 0;
                    dr["SnBnKode"] = 0;
                    dr["IntrastatLøbeNr"] = 0;
                    dr["Pris"] = (decimal)dtvare.Rows[0]["StdSalg"];
                    // MomsPct is set from the head before the branches, so a Salgsmomskode other
                    // than 0, 1 or 2 keeps the head's rate. Such a code never sets Moms here, so
                    // Moms keeps what InitRecord gave it.
                    dr["MomsPct"] = (decimal)drHead["MomsPct"];

                    // Code 0 adds VAT on top of the price. With StdSalg 100, Antal 2 and MomsPct
                    // 25, Moms = 100 × 2 × 25 / 100 = 50.00, rounded to two decimals away from
                    // zero.
                    if ((int)dtvare.Rows[0]["Salgsmomskode"] == 0)
                    {
                        dr["MomsPct"] = (decimal)drHead["MomsPct"];
                        decimal moms = ((decimal)dtvare.Rows[0]["StdSalg"] * (decimal)drsample["Antal"] * (decimal)drHead["MomsPct"] / 100);
                        dr["Moms"] = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                    }

                    // Code 1 treats the price as including VAT and extracts the VAT. With StdSalg
                    // 125, Antal 2 and MomsPct 25, the gross is 250, the net is 250 / 1.25 = 200,
                    // and Moms = 50.00.
                    if ((int)dtvare.Rows[0]["Salgsmomskode"] == 1) // skal omreguleres
                    {
                        dr["MomsPct"] = (decimal)drHead["MomsPct"];
                        decimal moms = ((decimal)dtvare.Rows[0]["StdSalg"] * (decimal)drsample["Antal"]) - ((decimal)dtvare.Rows[0]["StdSalg"] * (decimal)drsample["Antal"] / ((decimal)1 + ((decimal)drHead["MomsPct"] / 100)));
                        dr["Moms"] = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                    }

                    // Code 2 carries no VAT: rate and amount are both 0.
                    if ((int)dtvare.Rows[0]["Salgsmomskode"] == 2)
                    {
                        dr["MomsPct"] = 0.0m;
                        dr["Moms"] = 0.0m;
                    }

                    dr["AfgiftPrEnhed"] = 0.0m;
                    dr["EkspNr"] = "";
                    dr["StrTab"] = 0;
                    dr["StrKod"] = 0;
                    dr["Varetype"] = 10;
                    dr["HovedVareNr"] = hovedvarenr;
                    //prisen der regneres på samelevarene
                    decimal prisekslmp = (decimal)dtvare.Rows[0]["StdSalg"];
                    decimal antalekslmp = (decimal)drsample["Antal"];
                    decimal RabattektkktEksklMp = 0.00m;

                    // The discount percent is fixed at 0, so the discount is 0 and Ialt = Antal ×
                    // StdSalg for every moms code. With 2 × 125 that is 250, which for code 1
                    // includes the VAT.
                    decimal rabrktEksklMp = (antalekslmp * prisekslmp * RabattektkktEksklMp) / (100);
                    decimal isaltxklMp = (antalekslmp * prisekslmp) - rabrktEksklMp;
                    dr["Ialt"] = isaltxklMp;


                    if (exist == 1)
                    {
                        VareKostPris = VareKostPris + (decimal)dr["VareKøbsPris"];
                        Ialt = Ialt + isaltxklMp;
                        VareMoms = VareMoms + (decimal)dr["Moms"];
                        dr["VareKøbsPris"] = 0.00m;
                        dr["Moms"] = 0.00m;
                        dr["Pris"] = 0.00m;
                        dr["MomsPct"] = 0.00m;
                        dr["Ialt"] = 0.00m;
                    }

                    // The row is added to the table before the binding source is moved and the
                    // save is run, so the save sees the new row in PROJLIN_TMP.
                    _ds_proj.Tables["PROJLIN_TMP"].Rows.Add(dr);
                    _bsLines_proj.Position = _ds_proj.Tables["PROJLIN_TMP"].Rows.Count;
                    // Runs "save" on PROJLIN_TMP, keyed on Id, once per component rather than once
                    // for the batch. The result replaces _currentrecord each time.
                    _currentrecord = DbFunctionsAll.DoInsertUpdateCancel("save", _bsLines_proj, _ds_proj, "PROJLIN_TMP", 1, true, "Id");
                    grid_proj_lines.Refresh();

                    if (exist == 1)
                    {
                        ControlRow["Antal"] = 1.00m;
                        ControlRow["VareKøbsPris"] = VareKostPris;
                        ControlRow["Moms"] = VareMoms;
                        ControlRow["Pris"] = Ialt;
                        ControlRow["Ialt"] = Ialt;
                        int _Irow = _ds_proj.Tables["PROJLIN_TMP"].Rows.IndexOf(ControlRow);
                        int _UpRes = DbFunctionsAll.DoUpdate(_ds_proj.Tables["PROJLIN_TMP"], _Irow, 1, true, "Id");

                        grid_proj_lines.UpdateData();
                        grid_proj_lines.Rows[grid_proj_lines.ActiveRow.ListIndex].Selected = false;
                        _ds_proj.AcceptChanges();
                        grid_proj_lines.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the _dtFinans helpers, this one searches the table passed in. It returns -1 when
        /// no DebitorNr matches, when Gruppe does not parse as Int32, or on any exception. With
        /// several matches the last one wins.
        /// </summary>
        private Int32 GetDebitorGruppe(DataTable _dtFindDebitor, String _debNr)
        {
            Int32 _value = -1;

            try
            {
                DataRow[] foundRows;
                foundRows = _dtFindDebitor.Select("DebitorNr='" + _debNr + "'");
                foreach (DataRow dr in foundRows)
                {
                    _value = Int32.Parse(dr["Gruppe"].ToString());
                }
            }
            catch
            {
            }
            return _value;
        }

        /// <summary>
        /// Returns a table with the source's schema that holds copies of the rows matching KontoNr.
        /// Copies are made through ItemArray, so changing them does not touch the source rows.
        /// </summary>
        private DataTable GetFinansKontoDataRow(DataTable _dtFindFinansKonto, String _kontoNr)
        {
            DataTable _value = new DataTable();

            try
            {
                // The schema is cloned only when the source has rows. An empty source yields a new
                // DataTable with no columns, which callers must allow for.
                if (_dtFindFinansKonto.Rows.Count > 0)
                {
                    _value = _dtFindFinansKonto.Clone();
                    _value.Rows.Clear();
                    _value.AcceptChanges();

                    DataRow[] foundRows;
                    foundRows = _dtFindFinansKonto.Select("KontoNr='" + _kontoNr + "'");
                    foreach (DataRow dr in foundRows)
                    {
                        Object[] _arrayRow = dr.ItemArray;

                        _value.Rows.Add(_arrayRow);
                    }
                    // AcceptChanges marks the copied rows Unchanged, so the result carries no
                    // pending inserts.
                    _value.AcceptChanges();
                }
            }
            catch
            {
            }
            return _value;
        }

        /// <summary>
        /// Searches the cached _dtFinans. With several matches the last row's Beskrivelse wins; no
        /// match or an exception gives "".
        /// </summary>
        private String GetFinanskontoNavn(String _kontoNr)
        {
            String _value = "";

            try
            {
                DataRow[] foundRows;
                foundRows = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow dr in foundRows)
                {
                    _value = dr["Beskrivelse"].ToString();
                }
            }
            catch
            {
            }
            return _value;
        }

        /// <summary>
        /// Same lookup pattern as GetFinanskontoNavn, returning KontoType, or "" when not found.
        /// </summary>
        private String GetFinanskontoKontoType(String _kontoNr)
        {
            String _value = "";

            try
            {
                DataRow[] foundRows;
                foundRows = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow dr in foundRows)
                {
                    _value = dr["KontoType"].ToString();
                }
            }
            catch
            {
            }
            return _value;
        }

        /// <summary>
        /// Returns false when the account is not found or when any exception occurs.
        /// </summary>
        private Boolean GetFinanskontoBlocked(String _kontoNr)
        {
            Boolean _value = false;

            try
            {
                DataRow[] foundRows;
                foundRows = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow dr in foundRows)
                {
                    // A DBNull Blocked value makes the cast throw InvalidCastException. That is
                    // caught, so the result is the last value set before the throw: false, or an
                    // earlier match's flag when several rows matched.
                    _value = (Boolean)dr["Blocked"];
                }
            }
            catch
            {
            }
            return _value;
        }

        /// <summary>
        /// Searches the cached _dtRessource. It takes the first matching row, unlike the finance
        /// helpers, which keep the last. No match or an exception gives "".
        /// </summary>
        private String GetMedarbejderNameFromId(Int32 _medarbejderId)
        {
            String _value = "";
            try
            {
                DataRow[] foundRows;
                // Id is compared as a number, so the value is not quoted in the filter.
                foundRows = _dtRessource.Select("Id=" + _medarbejderId + "");
                if (foundRows.Length > 0)
                {
                    _value = foundRows[0]["Name"].ToString();
                }
            }
            catch
            {
                _value = "";
            }

            return _value;
        }

        /// <summary>
        /// Same lookup as GetMedarbejderNameFromId, returning Username instead of Name.
        /// </summary>
        private String GetMedarbejderUserNameFromId(Int32 _medarbejderId)
        {
            String _value = "";
            try
            {
                DataRow[] foundRows;
                foundRows = _dtRessource.Select("Id=" + _medarbejderId + "");
                if (foundRows.Length > 0)
                {
                    _value = foundRows[0]["Username"].ToString();
                }
            }
            catch
            {
                _value = "";
            }
            return _value;
        }

        /// <summary>
        /// Hides every column of the drop-down's first band, then shows only Username and Name, in
        /// that order. Clicking any cell selects the whole row, and only one row can be selected.
        /// </summary>
        private void cbResponsible_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Int32 posx = 0;

            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand Band = e.Layout.Bands[0];
            // Every column is hidden first, so a column added to the data source later stays
            // hidden unless it is listed below.
            for (int i = 0; i <= Band.Columns.Count - 1; ++i)
            {
                Band.Columns[i].Hidden = true;
                GridFilter.@default = Band.Columns[i];
            }

            // posx counts up from 1, so Username takes VisiblePosition 1 and Name takes 2.
            posx = posx + 1;
            Band.Columns["Username"].Header.Caption = "Bruger";
            Band.Columns["Username"].Width = 100;
            Band.Columns["Username"].Header.VisiblePosition = posx;
            Band.Columns["Username"].Hidden = false;
            Band.Columns["Username"].CellAppearance.TextHAlign = HAlign.Left;

            posx = posx + 1;
            Band.Columns["Name"].Header.Caption = "Navn";
            Band.Columns["Name"].Width = 150;
            Band.Columns["Name"].Header.VisiblePosition = posx;
            Band.Columns["Name"].Hidden = false;
            Band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Loads the employees assigned to the active project row's BilagsNr, then adds one list
        /// item per _dtRessource row, in that table's order. Each item is checked when its Id
        /// appears among the assigned MedarbejderId values.
        /// </summary>
        private void SetMedarbejder(CheckedListBox clb)
        {
            try
            {
                // grid_proj_list must have an active row. If it has none, or the value is not an
                // int, the exception is caught and the list is left as it was before this call.
                _dtEmployees = DBProjbilagFunc.GetAllProjMedarbejderByProjId((int)grid_proj_list.ActiveRow.Cells["BilagsNr"].Value);
                clb.Items.Clear();

                // OkSelected is 1 while the list is filled, so lbcMedarbejder_ItemCheck ignores
                // any check events raised by the fill and writes nothing to the database.
                OkSelected = 1;
                foreach (DataRow dr in _dtRessource.Rows)
                {
                    _foundMedarbejder = 0;

                    foreach (DataRow drMed in _dtEmployees.Rows)
                    {
                        // Ids are compared as strings, so both columns must format the same way
                        // for a match.
                        if (drMed["MedarbejderId"].ToString() == dr["Id"].ToString())
                        {
                            _foundMedarbejder = 1;
                        }
                    }

                    if (_foundMedarbejder == 0)
                    {
                        clb.Items.Add(dr["Name"].ToString(), CheckState.Unchecked);
                    }
                    else if (_foundMedarbejder == 1)
                    {
                        clb.Items.Add(dr["Name"].ToString(), CheckState.Checked);
                    }
                }
                OkSelected = 0;
            }
            catch
            {
                // The flag is cleared on failure as well; otherwise every later user check would
                // be ignored.
                OkSelected = 0;
            }
        }

        /// <summary>
        /// Saves or removes a project-employee link at the moment the user toggles an item, while
        /// OkSelected is 0. e.Index is used directly as a row index into _dtRessource. This works
        /// only while the list holds exactly _dtRessource's rows in the order SetMedarbejder added
        /// them.
        /// </summary>
        private void lbcMedarbejder_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (OkSelected == 0)
                {
                    // BilagsNr of the active project row is used as ProjId, so that row must be
                    // the same one SetMedarbejder loaded.
                    string MedarbejderId = _dtRessource.Rows[e.Index]["Id"].ToString();
                    string _Name = _dtRessource.Rows[e.Index]["Name"].ToString();
                    string ProjId = grid_proj_list.ActiveRow.Cells["BilagsNr"].Value.ToString();
                    // Only Checked and Unchecked are handled; an Indeterminate new value does
                    // nothing.
                    if (e.NewValue == CheckState.Checked)
                    {
                        DataRow dr = _dtEmployees.NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["MedarbejderId"] = MedarbejderId;
                        dr["ProjId"] = ProjId;
                        _dtEmployees.Rows.Add(dr);
                        // Inserts the row just added, at the last index, and then accepts changes
                        // so the row no longer counts as Added.
                        int _UpRes = DbFunctionsAll.DoInsert(_dtEmployees, _dtEmployees.Rows.Count - 1, 1, true);
                        _dtEmployees.AcceptChanges();
                    }
                    else if (e.NewValue == CheckState.Unchecked)
                    {
                        int _Current_row = -1;
                        int i = -1;
                        // With duplicate links for one employee, the last one found is the one
                        // deleted.
                        foreach (DataRow dr in _dtEmployees.Rows)
                        {
                            i++;
                            if (dr["MedarbejderId"].ToString() == MedarbejderId)
                            {
                                _Current_row = i;
                            }
                        }
                        int _DelRes = DbFunctionsAll.DoDelete(_dtEmployees, _Current_row, "Id");
                        // The local row is removed only when DoDelete reports 1, so a failed
                        // delete leaves the table in step with the database.
                        if (_DelRes == 1)
                        {
                            _dtEmployees.Rows[_Current_row].Delete();
                            _dtEmployees.AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reverting NewValue puts the check box back to its earlier state, so the list
                // keeps showing what is stored.
                e.NewValue = e.CurrentValue;
                MessageBox.Show("Medarbejder kunne ikke gemmes: " + ex.Message, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Fills the city from the postal code when the code box is left non-empty. An empty code
        /// leaves any city already typed.
        /// </summary>
        private void tbFakPostNr_Leave(object sender, EventArgs e)
        {
            if ((this.tb_proj_FakPostNr.Text != String.Empty))
            {
                this.tb_proj_FakBy.Text = Landaro.Functions.GlobalFunctionsFunc.get_zity_by_zip_code(this.tb_proj_FakPostNr.Text);
            }
        }

        /// <summary>
        /// Each tab change first hides ribbon groups 1 and 2 on ribbon tab 0, then shows at most
        /// one of them. Tabs 0 and 1 show group 1, tabs 3 and 4 show group 2, and tab 2 or any
        /// other tab shows neither.
        /// </summary>
        private void tab_control_main_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            this.toolbar_top.Ribbon.Tabs[0].Groups[1].Visible = false;
            this.toolbar_top.Ribbon.Tabs[0].Groups[2].Visible = false;

            // Tabs are matched by position, so reordering the tabs or groups changes which group
            // appears.
            if (this.tab_control_main.SelectedTab == this.tab_control_main.Tabs[0] || this.tab_control_main.SelectedTab == this.tab_control_main.Tabs[1])
            {
                this.toolbar_top.Ribbon.Tabs[0].Groups[1].Visible = true;
            }
            else if (this.tab_control_main.SelectedTab == this.tab_control_main.Tabs[2])
            {
            }
            else if (this.tab_control_main.SelectedTab == this.tab_control_main.Tabs[3] || this.tab_control_main.SelectedTab == this.tab_control_main.Tabs[4])
            {
                this.toolbar_top.Ribbon.Tabs[0].Groups[2].Visible = true;
            }

        }

        /// <summary>
        /// Applies the custom layout only when is_project is false. When it is true, the drop-down
        /// keeps its default columns.
        /// </summary>
        private void cbProjekt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // BilagsNr is shown under the caption "Projekt", right-aligned, and ProjBeskrivelse
            // follows it. All other columns are hidden.
            if (!is_project)
            {
                Int32 posx = 0;

                e.Layout.Override.RowSelectors = DefaultableBoolean.True;
                e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

                UltraGridBand Band = e.Layout.Bands[0];
                for (int i = 0; i <= Band.Columns.Count - 1; ++i)
                {
                    Band.Columns[i].Hidden = true;
                    GridFilter.@default = Band.Columns[i];
                }

                posx = posx + 1;
                Band.Columns["BilagsNr"].Header.Caption = "Projekt";
                Band.Columns["BilagsNr"].Width = 100;
                Band.Columns["BilagsNr"].Header.VisiblePosition = posx;
                Band.Columns["BilagsNr"].Hidden = false;
                Band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

                posx = posx + 1;
                Band.Columns["ProjBeskrivelse"].Header.Caption = "Beskrivelse";
                Band.Columns["ProjBeskrivelse"].Width = 250;
                Band.Columns["ProjBeskrivelse"].Header.VisiblePosition = posx;
                Band.Columns["ProjBeskrivelse"].Hidden = false;
                Band.Columns["ProjBeskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            }
        }

        /// <summary>
        /// Runs only while cbProjekt is visible. A non-zero project number loads that project's
        /// budget lines and uses them as the value list of the line grid's art_id column, showing
        /// id and displaying text. Otherwise art_id is unbound and hidden.
        /// </summary>
        private void cbProjekt_TextChanged(object sender, EventArgs e)
        {
            if (this.cbProjekt.Visible == true)
            {
                try
                {
                    Int32 intProjektNr = 0;
                    // Text that is empty, not an integer, or "0" all parse as 0 and take the hide
                    // branch.
                    Int32.TryParse(cbProjekt.Text, out intProjektNr);
                    if (intProjektNr != 0)
                    {
                        _dtBudget_proj = DBProjbilagFunc.GetAll_proj_ProjBudget(intProjektNr);
                        cb_proj_LinjeArter.DataSource = _dtBudget_proj;
                        cb_proj_LinjeArter.DisplayMember = "text";
                        cb_proj_LinjeArter.ValueMember = "id";
                        // The budget is reloaded on every text change, so typing "123" loads
                        // projects 1, 12 and 123 in turn.
                        grid_proj_lines.DisplayLayout.Bands[0].Columns["art_id"].ValueList = cb_proj_LinjeArter;
                        grid_proj_lines.DisplayLayout.Bands[0].Columns["art_id"].Hidden = false;
                    }
                    else
                    {
                        grid_proj_lines.DisplayLayout.Bands[0].Columns["art_id"].ValueList = null;
                        grid_proj_lines.DisplayLayout.Bands[0].Columns["art_id"].Hidden = true;
                    }
                }
                catch
                {
                    // Any failure while loading or binding also hides art_id, so the column is
                    // never left bound to a stale list after an error.
                    grid_proj_lines.DisplayLayout.Bands[0].Columns["art_id"].ValueList = null;
                    grid_proj_lines.DisplayLayout.Bands[0].Columns["art_id"].Hidden = true;
                }
            }
        }
    }
}
