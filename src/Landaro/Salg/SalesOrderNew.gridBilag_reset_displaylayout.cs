/*
 * Drives the sales-order header grid and the line grid that follows it. Activating a header sets
 * the currency labels and the window title, then GetDataMore loads that header's lines into a new
 * DataSet. That DataSet feeds gridLines and a set of single-value editors through one
 * BindingSource, so the editors follow the current line. The header layout is rebuilt on each
 * InitializeLayout: every column is hidden, a fixed set is shown and ordered, captions come from a
 * label table, and saved settings are applied. Deleting a header needs an unlocked header with no
 * lines and a Yes answer. It then removes the database row, the header's documents and the local
 * row.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Landaro.Salg
{
    public partial class SalesOrderNew : Form
    {
        /// <summary>
        /// Rebuilds the line binding from scratch for the given header id, using one connection
        /// that is disposed at the end. Any exception is only shown in a message box, and gridLines
        /// is left with whatever binding state had been reached.
        /// </summary>
        private void GetDataMore(int _Hvd_id)
        {
            using (db_conn conn = new db_conn())
            {
                try
                {
                    // A new BindingSource and DataSet are made on every call. This is why each
                    // editor below must drop its old binding, which still points at the previous
                    // source.
                    _bsLines = new BindingSource();
                    _dsLines = new DataSet();

                    // The grid is unbound first so it never shows the old table while the new one
                    // is being attached.
                    gridLines.DataSource = null;

                    _dtLines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_Hvd_id, conn.da); //Linjer på bilag og tal formatering
                    if (_Hvd_id == 0) { _dtLines.Rows.Clear(); } //for at undgå linjer med tomt bilag sendes "0" til funktion der returnere en tom tabel

                    // The DataMember set below must equal this table's name, since a BindingSource
                    // over a DataSet finds its list by table name.
                    _dsLines.Tables.Add(_dtLines);
                    // AcceptChanges marks all loaded rows Unchanged, so only edits made after
                    // loading show up as changes.
                    _dsLines.AcceptChanges();

                    _bsLines.DataSource = _dsLines;
                    _bsLines.DataMember = "FAKLIN_TMP";

                    // Tell the UltraGrid to bind to the BindingSource.
                    gridLines.SetDataBinding(_bsLines, "");
                    gridLines.Refresh();

                    //For binding til data (formatering)
                    tbLevDato_line.DataBindings.Clear();    //clear all bindings 
                    // Adding a second binding to the same property of a control throws in
                    // WinForms, so each editor is cleared before it is bound. ReadValue pushes the
                    // current line's value into the editor at once instead of waiting for a
                    // position change.
                    tbLevDato_line.DataBindings.Add("Value", _bsLines, "LeveringsDato").ReadValue();  //Add the new one

                    cbLinjeType.DataBindings.Clear();    //clear all bindings 
                    cbLinjeType.DataBindings.Add("Value", _bsLines, "LinieType").ReadValue();

                    tbVareNrEdit.DataBindings.Clear();    //clear all bindings 
                    tbVareNrEdit.DataBindings.Add("Text", _bsLines, "VareNr").ReadValue();

                    tbBetegnelse_line.DataBindings.Clear();    //clear all bindings 
                    tbBetegnelse_line.DataBindings.Add("Text", _bsLines, "Betegnelse").ReadValue();

                    tbAntal_line.DataBindings.Clear();    //clear all bindings 
                    tbAntal_line.DataBindings.Add("Value", _bsLines, "Antal").ReadValue();

                    tbLeverNu_line.DataBindings.Clear();    //clear all bindings 
                    tbLeverNu_line.DataBindings.Add("Value", _bsLines, "LevAntal").ReadValue();

                    cbLokation.DataBindings.Clear();    //clear all bindings 
                    cbLokation.DataBindings.Add("Value", _bsLines, "Lokation"); //.ReadValue().WriteValue() - makes the editor not fill in!

                    cbDim.DataBindings.Clear();    //clear all bindings 
                    // Like cbLokation, this editor is bound without ReadValue.
                    cbDim.DataBindings.Add("Value", _bsLines, "Dim");

                    tbPris_line.DataBindings.Clear();    //clear all bindings 
                    tbPris_line.DataBindings.Add("Value", _bsLines, "Pris").ReadValue();

                    tbRabatPct_line.DataBindings.Clear();    //clear all bindings 
                    tbRabatPct_line.DataBindings.Add("Value", _bsLines, "RabatPct").ReadValue();

                    tbAvance_line.DataBindings.Clear();    //clear all bindings 
                    tbAvance_line.DataBindings.Add("Value", _bsLines, "Avance").ReadValue();

                    tbIalt_line.DataBindings.Clear();    //clear all bindings 
                    tbIalt_line.DataBindings.Add("Value", _bsLines, "Ialt").ReadValue();

                    tblistprice_line.DataBindings.Clear();    //clear all bindings 
                    tblistprice_line.DataBindings.Add("Value", _bsLines, "list_price").ReadValue();

                    tbCostprice_line.DataBindings.Clear();    //clear all bindings 
                    tbCostprice_line.DataBindings.Add("Value", _bsLines, "VareKøbsPris").ReadValue();
                    //slut

                    gridLines.DisplayLayout.Bands[0].RowEditTemplate = rowEditTemplateLine;
                    // The row edit template is attached to band 0 of the freshly bound line grid.
                    rowEditTemplateLine.Height = 20;

                    //documents - check om de eksisterer og så set ikon på toolbar
                    if (gridBilag.ActiveRow != null)
                    {
                        bool exist_documents = false;

                        // The document check uses the customer number and document number of the
                        // active header, with the fixed arguments 1 and 1. delete_order_head uses
                        // the same key.
                        exist_documents = db_documents_func.document_exist(gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), 1, 1, gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), conn.da);
                        if (exist_documents == true)
                        { ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents_exits; }
                        else
                        { ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents; }
                    }
                    else
                    { ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents; }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }

        /// <summary>
        /// Works only when there is an active header and exactly one selected row; in every other
        /// case it does nothing. The steps run in order: lock check, line check, confirmation,
        /// database delete, document removal, and finally the local delete and row move.
        /// </summary>
        private void delete_order_head()
        {
            if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
            {
                int _hvd_id = 0;
                // TryParse leaves 0 when the cell text is not a number, so an unparsable id reads
                // the header with id 0.
                int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out _hvd_id);

                int BilagsType = 0;
                int _BilagsNr = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out BilagsType);
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _BilagsNr);

                string _KundeNr = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                // The header is read again from the database, so the lock test uses the stored
                // state rather than the grid's copy.
                DataTable dt_head = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(_hvd_id);

                bool _IsLocked_byThisUser = false;
                string IsLockedBy = "";
                try
                {
                    // The Locked text is lowercased, so "True" and "true" both count. The flag is
                    // set whenever Locked reads true, whatever name LockedBy holds. If no row
                    // comes back, Rows[0] throws; the error is logged and the flag stays false.
                    if (dt_head.Rows[0]["Locked"].ToString().ToLower() == "true")
                    {
                        _IsLocked_byThisUser = true;
                        IsLockedBy = dt_head.Rows[0]["LockedBy"].ToString();
                    }
                }
                catch (Exception err) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalgsOrderNew.cs delete_order_head (#_byThisUser)", err, ""); }

                if (_IsLocked_byThisUser == false)
                {
                    // gridLines holds the lines GetDataMore loaded for the active header, so a
                    // header with one or more lines is refused.
                    if (gridLines.Rows.Count > 0)
                    {
                        MessageBox.Show(cbBilagsType.Text + " indeholder linjer, og kan ikke slettes!\n\nSlet linjer først!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        DialogResult dlgRes = DialogResult.No;
                        dlgRes = MessageBox.Show("Vil du slette " + cbBilagsType.Text + " til kunde: ( " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " ) ?", " www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (dlgRes == DialogResult.Yes)
                        {
                            // The row to delete comes from the current item of _bs_heads, not from
                            // gridBilag.ActiveRow. Both are expected to point at the same header,
                            // and idx is that row's position in FAKHVD_TMP.
                            DataRow dr = ((DataRowView)_bs_heads.Current).Row;
                            int idx = _dsBilag.Tables["FAKHVD_TMP"].Rows.IndexOf(dr);
                            int i = 0;
                            // DoDelete gets the table, the row index and the key column name. Only
                            // a result of 1 is taken as success; any other value skips the
                            // document and local steps, and the grid is just refreshed.
                            i = ToolLib.DbFunctionsAll.DoDelete(_dsBilag.Tables["FAKHVD_TMP"], idx, "Id");
                            

                            if (i == 1) //hvis der er slettet i database - slet også lokalt
                            {
                                //alle dokumenter fjernes!!
                                using (db_conn conn = new db_conn())
                                {
                                    try
                                    {
                                        // The customer number and document number used here were
                                        // captured before the delete, so they do not depend on the
                                        // row state after it.
                                        if ((gridBilag.ActiveRow != null))
                                        {
                                            bool exist_documents = false;
                                            exist_documents = db_documents_func.document_exist(_KundeNr, 1, 1, _BilagsNr.ToString(), conn.da);

                                            if (exist_documents == true)
                                            {
                                                // The documents are fetched with the same four
                                                // arguments as the existence check, so the loop
                                                // covers exactly the documents that check found.
                                                DataTable dt_documents = db_documents_func.get_documents(_KundeNr, 1, 1, _BilagsNr.ToString(), conn.da);
                                                // Each document is deleted from the table by index,
                                                // and the result of each delete is not checked. A
                                                // failure here is shown to the user, as the order
                                                // can be gone while some of its documents remain.
                                                for (int rw = 0; rw <= dt_documents.Rows.Count - 1; rw++)
                                                {
                                                    int i_doc = ToolLib.DbFunctionsAll.DoDelete(dt_documents, rw, "DocumentId");
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception err)
                                    {
                                        MessageBox.Show(err.Message);
                                    }
                                }
                                //og nu lokalt... - og gå til forrige

                                int _curr_index_row = gridBilag.ActiveRow.Index - 1;

                                // The target index was taken as the row before the deleted one,
                                // before the row was marked Deleted. For example, deleting the row
                                // at index 3 makes index 2 active.
                                _dsBilag.Tables["FAKHVD_TMP"].Rows[idx].Delete();
                                // Deleting the first row gives -1, which becomes 0 while rows
                                // remain. It stays -1 only when the grid has no rows left.
                                if (_curr_index_row < 0 && gridBilag.Rows.Count > 0) { _curr_index_row = 0; }

                                // An index of -1 means no order is left, so the
                                // toolbar is reduced to add and refresh only.
                                if (_curr_index_row >= 0)
                                {
                                    gridBilag.Rows[_curr_index_row].Activate();
                                    gridBilag.Rows[_curr_index_row].Selected = true;

                                    //check der har nogen records i.g.
                                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                }
                                else  //meaning nothing left under this folder
                                {
                                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                }

                                // AcceptChanges removes the row marked Deleted from FAKHVD_TMP, so
                                // it no longer counts as a pending change.
                                _dsBilag.AcceptChanges();
                            }
                            gridBilag.Refresh();
                        }
                    }
                }
                else if(_IsLocked_byThisUser == true)
                {
                    // The message names the user in LockedBy and tells them to refresh when the
                    // grid shows no lock.
                    MessageBox.Show("Bilaget er låst af " + IsLockedBy + "!\nKan ikke slettes, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Builds the header grid layout in four steps. First every column is hidden and left out
        /// of the column chooser. Then the columns in labelnames are put back in the chooser, with
        /// captions from the label table. Next a fixed list of columns gets caption, width,
        /// alignment and position. Last, the grid utility settings and the layout saved under the
        /// form's name are applied.
        /// </summary>
        private void gridBilag_reset_displaylayout()
        {
            // i is the next VisiblePosition. It is raised once after the loop, so BilagsNr gets 1,
            // BilagsDato 2, OrdreStatus 3 and so on, up to LockedBy 16 and Moms 17.
            int i = 0;
            UltraGridBand band = gridBilag.DisplayLayout.Bands[0];

            //forespørg database for labels
            string[] labelnames = { "FakKundeAdr1", "FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "FakKundeNavn", "LockedBy", "FakKundePostNr", "FakKundeLand", "OrdreStatus", "Moms", "Subtotal", "Ialt", "EANNr", "EANKontakt", "LevKundeNavn", "LevKundeAdr1", "OrdreReference", "KundeReference", "PDFEmail", "Alfa1", "LeveringsDato", "Alfa2", "Alfa3" };
            DataView dv_labels = new DataView();
            // Labels are looked up by the form's Name and the language code "dk".
            dv_labels = DBLabelsFunc.get_form_labels(this.Name, "dk");

            foreach (UltraGridColumn col in band.Columns)
            {
                col.Hidden = true;
                col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                // The match against labelnames is exact and case-sensitive. A column whose key
                // differs only in case stays hidden and out of the chooser.
                if (labelnames.Any(col.Key.Equals))
                {
                    col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

                    // The filter keeps only the label row for this column key. When no row
                    // matches, the column keeps its default caption.
                    dv_labels.RowFilter = "label_name = '" + col.Key + "'";
                    if (dv_labels.Count > 0)
                    {
                        string _str = dv_labels[0]["text"].ToString();
                        col.Header.Caption = _str;
                        col.ColumnChooserCaption = _str; 
                    }
                }

                GridFilter.@default = col;
            }
            i++;

            // The captions set from here on replace the header caption taken from the label table.
            // ColumnChooserCaption still shows the label text.
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Width = 50;
            band.Columns["BilagsNr"].MinWidth = 50;
            band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            band.Columns["BilagsNr"].Header.VisiblePosition = i;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            i++;

            band.Columns["BilagsDato"].Header.Caption = "Dato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = i;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            i++;

            band.Columns["OrdreStatus"].Header.Caption = "Status";
            band.Columns["OrdreStatus"].Width = 100;
            band.Columns["OrdreStatus"].Header.VisiblePosition = i;
            band.Columns["OrdreStatus"].Hidden = false;
            band.Columns["OrdreStatus"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i++;

            band.Columns["FakKundeNr"].Header.Caption = "Kunde";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = i;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i++;

            band.Columns["FakKundeNavn"].Header.Caption = "Kundenavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i++;

            band.Columns["FakKundeLand"].Header.Caption = "Kunde land";
            band.Columns["FakKundeLand"].Width = 150;
            band.Columns["FakKundeLand"].Header.VisiblePosition = i;
            band.Columns["FakKundeLand"].Hidden = false;
            band.Columns["FakKundeLand"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i++;

            band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = i;
            band.Columns["FakKundeAdr1"].Hidden = false;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i++;

            band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = i;
            band.Columns["FakKundePostNr"].Hidden = false;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            i++;

            band.Columns["FakKundeBy"].Header.Caption = "By";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = i;
            band.Columns["FakKundeBy"].Hidden = false;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i++;

            // department is placed at its position but kept hidden and out of the chooser.
            band.Columns["department"].Width = 100;
            band.Columns["department"].Header.VisiblePosition = i;
            band.Columns["department"].Hidden = true;
            band.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            i++;

            // department_str is added as an unbound column when the data has none. The Exists
            // check stops a second add when the layout is reset again.
            if (!band.Columns.Exists("department_str"))
                band.Columns.Add("department_str");
            band.Columns["department_str"].Header.Caption = "Afdeling";
            band.Columns["department_str"].Width = 100;
            band.Columns["department_str"].Header.VisiblePosition = i;
            band.Columns["department_str"].Hidden = true;
            band.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Disabled activation stops the cells of this column from being entered or edited.
            band.Columns["department_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            // The column is shown and offered in the chooser only when LicenseUtils.ModDepartments
            // is true; otherwise it stays hidden and excluded.
            if (LicenseUtils.ModDepartments)
            { band.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False; band.Columns["department_str"].Hidden = false; }
            i++;

            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = i;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            i++;

            band.Columns["Alfa1"].Header.Caption = "Ordretekst";
            band.Columns["Alfa1"].Width = 150;
            band.Columns["Alfa1"].Header.VisiblePosition = i;
            band.Columns["Alfa1"].Hidden = false;
            band.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i++;

            band.Columns["Alfa2"].Header.Caption = "Tekst(1)";
            band.Columns["Alfa2"].Width = 150;
            band.Columns["Alfa2"].Header.VisiblePosition = i;
            band.Columns["Alfa2"].Hidden = false;
            band.Columns["Alfa2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i++;

            band.Columns["Alfa3"].Header.Caption = "Tekst(2)";
            band.Columns["Alfa3"].Width = 150;
            band.Columns["Alfa3"].Header.VisiblePosition = i;
            band.Columns["Alfa3"].Hidden = false;
            band.Columns["Alfa3"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i++;

            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = i;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            i++;

            // Moms is hidden but stays in the chooser, since it is in labelnames. Its values are
            // formatted with two decimals and thousands separators, and it is the last positioned
            // column, so i is not raised after it.
            band.Columns["Moms"].Header.Caption = "Moms";
            band.Columns["Moms"].Width = 80;
            band.Columns["Moms"].Header.VisiblePosition = i;
            band.Columns["Moms"].Hidden = true;
            band.Columns["Moms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Moms"].Format = "###,###,###,##0.00";
            band.Columns["Moms"].SortIndicator = SortIndicator.Descending;

            // This list holds the same keys as labelnames. The default selection is the set of
            // columns shown above, plus department_str.
            string[] addcolumns_to_utils_BI = { "FakKundeAdr1", "FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "FakKundeNavn", "LockedBy", "FakKundePostNr", "FakKundeLand", "OrdreStatus", "Moms", "Subtotal", "Ialt", "EANNr", "EANKontakt", "LevKundeNavn", "LevKundeAdr1", "OrdreReference", "KundeReference", "PDFEmail", "Alfa1", "LeveringsDato", "Alfa2", "Alfa3" };
            string[] default_selected_BI = { "BilagsNr", "BilagsDato", "OrdreStatus", "FakKundeNr", "FakKundeNavn", "FakKundeLand", "FakKundeAdr1", "FakKundePostNr", "FakKundeBy", "department_str", "LeveringsDato", "Alfa1", "Alfa2", "Alfa3", "LockedBy" };

            #region insæt kolonner til grid utils

            ultragrid.set_grid_column_default_settings(band, addcolumns_to_utils_BI, default_selected_BI);
            ultragrid.set_grid_override_settings(gridBilag, true, true, true, true, AutoFitStyle.ExtendLastColumn, null);

            #endregion

            #region restore gridbilag column positions (og grid size)

            // The layout is read here, after the defaults above are set and before the layout
            // saved under this form's name is applied, so df_grid_display holds the layout built
            // above.
            df_grid_display = ultragrid.get_displaylayout(gridBilag);
            ultragrid.sel_displaylayout(gridBilag, this.Name);

            #endregion
        }
        #region Forms - Landaro.no
        /// <summary>
        /// The full reset runs on every InitializeLayout, so each time the grid lays out new data,
        /// any column changes made by the user are replaced with the defaults and the saved layout.
        /// </summary>
        private void gridBilag_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            gridBilag_reset_displaylayout();
        }

        /// <summary>
        /// Acts only while the first tab is selected and a row with an index other than -1 is
        /// active. It sets both SelectedTab and ActiveTab to the second tab before IndlaesBilag
        /// runs.
        /// </summary>
        private void gridBilag_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (mcTab.SelectedTab.Index == 0)
            {
                if ((gridBilag.ActiveRow != null) && (gridBilag.ActiveRow.Index != -1))
                {
                    mcTab.SelectedTab = mcTab.Tabs[1];
                    mcTab.ActiveTab = mcTab.Tabs[1];
                    IndlaesBilag();
                }
            }
        }

        /// <summary>
        /// Runs only for an active row with an index of 0 or more. It fills the currency labels and
        /// the window title from the header cells, then reloads the lines for that header.
        /// </summary>
        private void gridBilag_AfterRowActivate(object sender, EventArgs e)
        {
            if ((gridBilag.ActiveRow != null) && (gridBilag.ActiveRow.Index >= 0))
            {
                // get header info
                int _hvd_id = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out _hvd_id);

                int _BilagsNr = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _BilagsNr);

                // An empty Valuta cell falls back to GlobalVar.ActiveStdValuta. Both the header
                // totals and the line totals show this currency.
                _valuta_label = gridBilag.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? gridBilag.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;

                lTotalFakInklMoms.Text = "Total";
                lTotalFakInklMomsFirst.Text = "Valuta  (" + _valuta_label + ")";
                lTotalFakInklMomsLine.Text = "Total";
                lTotalFakInklMomsFirstLine.Text = "Valuta  (" + _valuta_label + ")";

                this.Text = "Salgsordre:  ( " + _BilagsNr.ToString() + " ) - " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString();

                // find lines
                if (_hvd_id > 0)
                {
                    GetDataMore(_hvd_id);
                }
                else
                {
                    GetDataMore(0);
                }
            }
        }
        #endregion
    }
}
