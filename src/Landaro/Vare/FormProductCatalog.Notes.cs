/*
 * Event handlers for the product catalog form, mostly around a notes grid for the current item.
 * load_notes queries the notes for the item number in eVareNr, replaces the shared _dsnotes,
 * _bsnotes and _dtnotes objects and binds them to grid_notes. When a new row is activated,
 * add_empty_row fills it with defaults. Each committed row edit is then saved through _bsnotes and
 * _dsnotes, so load_notes must run before any note is edited. Other handlers lay out combo and
 * grid columns, fill the production variant name, filter the item statistics combo by the selected
 * group, open the variable pick list default dialog, and dispose the form's components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.table_entries; using Landaro.Utilities;
using Landaro.BusinessLogic;
using System.Data.SqlClient;
using Z.BulkOperations;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using GemBox.Spreadsheet;

namespace Landaro.Vare
{
    public partial class FormProductCatalog : Form
    {
        #region Form
        /// <summary>
        /// Hides every column, hands each one in turn to GridFilter.Column, and then shows only
        /// categorie_name at visible position 1. Clicking anywhere in a row selects that single
        /// row.
        /// </summary>
        private void cb_production_variant_categorie_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _count = 0;
            cb_production_variant_categorie.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_production_variant_categorie.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.Column = band.Columns[i];
            }
            _count = _count + 1;
            band.Columns["categorie_name"].Header.Caption = "Kategori";
            band.Columns["categorie_name"].Width = 162;
            band.Columns["categorie_name"].Header.VisiblePosition = _count;
            band.Columns["categorie_name"].Hidden = false;
            band.Columns["categorie_name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
        #endregion
        #region Form notes
        /// <summary>
        /// Uses the band from grid_notes.DisplayLayout rather than from e.Layout. Every column is
        /// hidden and made non-editable, and then only three are shown: Dato at position 1, Title
        /// at 2 and Tekst at 3, as _count goes from 1 to 3.
        /// </summary>
        private void grid_notes_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _count = 0;            
            UltraGridBand band = grid_notes.DisplayLayout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.Column = band.Columns[i];                
                // With no cell editable in the grid, note text is changed through the Ctrl+N
                // dialog, which writes the cell value from code.
                band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }                       
            _count = _count + 1;
            band.Columns["c_date"].Header.Caption = "Dato";
            band.Columns["c_date"].Width = 100;
            band.Columns["c_date"].Header.VisiblePosition = _count;
            band.Columns["c_date"].Hidden = false;
            band.Columns["c_date"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _count++;
            band.Columns["text"].Header.Caption = "Title";
            band.Columns["text"].Width = 200;
            band.Columns["text"].Header.VisiblePosition = _count;
            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _count++;
            band.Columns["longtext"].Header.Caption = "Tekst";
            band.Columns["longtext"].Width = 350;
            band.Columns["longtext"].Header.VisiblePosition = _count;
            band.Columns["longtext"].Hidden = false;
            band.Columns["longtext"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Functions.ultragrid.set_grid_override_settings(grid_notes, true, true, true, false, null, Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect);
        }
        private void grid_notes_AfterRowUpdate(object sender, RowEventArgs e)
        {
            UltraGridRow row = e.Row;
            // Runs once for each row the grid commits. It passes the binding source and dataset
            // from the latest load_notes call, with table "TextArchiv" and key column "id".
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsnotes, _dsnotes, "TextArchiv", 1, true, "id");
        }
        private void grid_notes_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // By De Morgan the first part means IsAddRow or IsTemplateAddRow, so defaults are
            // written only for add rows and template add rows.
            if (!(!e.Row.IsAddRow && !e.Row.IsTemplateAddRow) || e.Row.IsUnmodifiedTemplateAddRow)
                add_empty_row();
        }
        void grid_notes_KeyDown(object sender, KeyEventArgs e)
        {
            string _out_msg = "";
            // Rows whose Index is -1 are excluded, so the Delete key has no effect on them here.
            if (e.KeyCode == Keys.Delete && grid_notes.ActiveRow != null && !(grid_notes.ActiveRow.Index == -1)) //Delete a row
            {
                // While a cell is being edited, Delete goes through to the editor and removes text
                // rather than the row.
                if (grid_notes.ActiveCell != null && grid_notes.ActiveCell.IsInEditMode)
                {
                    e.Handled = false;
                }
                else
                {
                    if (grid_notes.ActiveRow != null && grid_notes.Selected.Rows.Count == 1)
                    {
                        // The Delete key is passed on to the grid only when the active row is the single
                        // selected row. A partly marked or multi-row selection gets the message
                        // below instead, and the key is consumed.
                        e.Handled = false;
                    }
                    else
                    {
                        MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.N) //Notes dialog
            {
                // The key press is suppressed for Ctrl+N in every column, so it never reaches the
                // cell as input. The dialog itself opens only when the active cell is in the
                // longtext column.
                e.SuppressKeyPress = true;
                if (grid_notes.ActiveCell != null)
                {
                    if (grid_notes.ActiveCell.Column.Key == "longtext")
                    {
                        note_dialog_popup();
                    }
                }
            }
        }
        private void grid_notes_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGridRow row = grid_notes.ActiveRow;
            // Object + string concatenation turns a null value into an empty string, so an empty
            // title still gives a newline followed by the long text.
            tbx_full_text.Value = row.Cells["text"].Value + Environment.NewLine + row.Cells["longtext"].Value;
        }
        /// <summary>
        /// Writes into the binding source's current row, which is the new row while an add row is
        /// being activated. The module "Lager", the form "Vare" and the relation eVareNr.Value are
        /// the same keys load_notes filters by, so a saved note appears again on the next load for
        /// the same item.
        /// </summary>
        private void add_empty_row()
        {
            if (_bsnotes.Current != null)
            {
                System.Data.DataRow _row = ((System.Data.DataRowView)_bsnotes.Current).Row;
                _row["Company"] = Utilities.GlobalVar.ActiveId;
                _row["modul"] = "Lager";
                _row["form"] = "Vare";
                _row["text"] = "";
                _row["shortcut"] = "";
                _row["relation"] = eVareNr.Value;
                _row["category"] = 0;
                _row["longtext"] = "";
                _row["c_date"] = DateTime.Now;
                _row["c_by"] = Utilities.GlobalVar._CurrentUserId;
                _row["m_date"] = DateTime.Now;
                _row["m_by"] = Utilities.GlobalVar._CurrentUserId;
            }
        }
        private void load_notes()
        {
            // The connection wrapper exists only for this one load and is disposed when the using
            // block ends. The overload below lets callers that already hold an adapter pass it in.
            using (Landaro.DAL.db_conn _cls = new Landaro.DAL.db_conn(this.Name))
            {
                load_notes(_cls.da);
            }
        }
        private void load_notes(SqlDataAdapter da)
        {
            _dsnotes = new System.Data.DataSet();
            _bsnotes = new System.Windows.Forms.BindingSource();
            _dtnotes = new System.Data.DataTable();
            if (_dsnotes.Tables.Contains("TextArchiv"))
            {
                _dsnotes.Tables.Remove("TextArchiv");
                _dsnotes.Tables.Clear();
            }
            if (_bsnotes.Contains("TextArchiv"))
            {
                _bsnotes.Remove("TextArchiv");
            }
            grid_notes.DataBindings.Clear();
            // With no item number, no query runs and the new, empty binding source is not attached
            // to the grid.
            if (eVareNr.Value != null)
            {
                // Notes come back newest first because of "c_date DESC".
                _dtnotes = DAL.db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Lager", "Vare", eVareNr.Value.ToString(), "c_date DESC", da);
                _dsnotes.Tables.Add(_dtnotes);
                // AcceptChanges marks the loaded rows as unchanged, so only edits made afterwards
                // count as changes when the save runs.
                _dsnotes.AcceptChanges();
                _bsnotes.DataSource = _dsnotes;
                // DataMember refers to the table by name, so the returned table has to be called
                // "TextArchiv", the same name the save call uses.
                _bsnotes.DataMember = "TextArchiv";
                grid_notes.SetDataBinding(_bsnotes, "");
                grid_notes.Refresh();
            }
        }
        string note_dialog_popup()
        {
            string updated_note = "";
            Landaro.Functions.NotatForm _notat = new Landaro.Functions.NotatForm();
            _notat.tbNotat.Text = grid_notes.ActiveRow.Cells["longtext"].Value.ToString();
            // Select(0, 0) puts the caret at the start of the text with nothing selected, so the
            // existing note is not highlighted when the dialog opens.
            _notat.tbNotat.Select(0, 0);
            DialogResult _answer = _notat.ShowDialog();
            if (_answer == DialogResult.OK)
            {
                // Only OK writes the dialog text back to the cell. Cancel leaves the note as it
                // was.
                grid_notes.ActiveRow.Cells["longtext"].Value = _notat.tbNotat.Text;
                // UpdateData commits the edited cell to the bound row straight away, instead of
                // waiting until the user leaves the row.
                grid_notes.UpdateData();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // on every path.
            _notat.Dispose();
            return updated_note;
        }

        #endregion


        private void GridBelongToPickList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            // Every column is made read-only and sized to its header, to the cells of the visible
            // rows and to any summary rows.
            for (int i = 0; i <= band.Columns.Count - 1; ++i)
            {
                Landaro.Utilities.GridFilter.Column = band.Columns[i];
                band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                band.Columns[i].PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows, Infragistics.Win.UltraWinGrid.AutoResizeColumnWidthOptions.IncludeCells | Infragistics.Win.UltraWinGrid.AutoResizeColumnWidthOptions.IncludeHeader | Infragistics.Win.UltraWinGrid.AutoResizeColumnWidthOptions.IncludeSummaryRows);
            }
            band.Columns["SamleVareNr"].Header.Caption = "VarNr.";
            band.Columns["Navn"].Header.Caption = "VareNavn";
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["VareType"].Header.Caption = "VareType";
            band.Columns["VareType"].Width = 100;
            band.Columns["VareType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // The value list makes the stored item type code appear as its matching entry in
            // cb_varetype_list.
            band.Columns["VareType"].ValueList = cb_varetype_list;
            e.Layout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;           
            // ExtendLastColumn stretches the last column to fill the width of the grid.
            Functions.ultragrid.set_grid_override_settings(GridBelongToPickList, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect);            
        }

        private void btn_mps_name_popup_Click(object sender, EventArgs e)
        {
            // The field is replaced with whatever text the long text dialog returns, and the caret
            // is then placed at the start.
            tb_production_variant_name.Text = Landaro.Functions.global.longtext_dialog_popup(tb_production_variant_name.Text);
            tb_production_variant_name.Refresh();
            tb_production_variant_name.Focus();
            tb_production_variant_name.Select(0, 0);
        }

        private void btn_mps_name_get_iten_name_Click(object sender, EventArgs e)
        {
            // Only an exactly empty string is copied into without asking. A field holding only
            // spaces still gets the overwrite question.
            if (tb_production_variant_name.Text == "")
            {
                tb_production_variant_name.Text = eVarenavn.Text;
                tb_production_variant_name.Refresh();
                tb_production_variant_name.Focus();
                tb_production_variant_name.Select(0, 0);
            }
            else
            {
                // The question shows the current text and the item name on separate lines.
                // Answering No leaves the variant name unchanged.
                DialogResult res = MessageBoxLandaroUtil.Show("", "Vil du overskrive \n" + tb_production_variant_name.Text + "\nmed \n" + eVarenavn.Text + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    tb_production_variant_name.Text = eVarenavn.Text;
                    tb_production_variant_name.Refresh();
                    tb_production_variant_name.Focus();
                    tb_production_variant_name.Select(0, 0);
                }
            }
        }

        /// <summary>
        /// Same layout as the category combo: every column is hidden and only Name is shown, at
        /// width 150 and position 1.
        /// </summary>
        private void cb_item_statistics_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _count = 0;
            cb_item_statistics.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_item_statistics.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.Column = band.Columns[i];
            }
            _count = _count + 1;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 150;
            band.Columns["Name"].Header.VisiblePosition = _count;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Compares the item's stored group (the first row of _dtvare) with the group now chosen in
        /// the combo. Either value stays -1 when it is null or DBNull. If the text cannot be
        /// parsed, TryParse sets it to 0 instead. In both branches the item statistics combo is
        /// rebound to the entries of the full list whose group_no equals the chosen group.
        /// </summary>
        private void eGruppe_AfterCloseUp(object sender, EventArgs e)
        {
            int _vare_gruppe_no = -1;
            if (_dtvare.Rows[0]["Gruppe"] != System.DBNull.Value) int.TryParse(_dtvare.Rows[0]["Gruppe"].ToString(), out _vare_gruppe_no);
            int _vare_gruppe_no_combo = -1;
            if (eGruppe.Value != null) int.TryParse(eGruppe.Value.ToString(), out _vare_gruppe_no_combo);
            int _vare_item_statistics_id = -1;
            if (_dtvare.Rows[0]["item_statistics_id"] != System.DBNull.Value) int.TryParse(_dtvare.Rows[0]["item_statistics_id"].ToString(), out _vare_item_statistics_id);
            int _vare_item_statistics_id_combo = -1;
            if (cb_item_statistics.Value != null) int.TryParse(cb_item_statistics.Value.ToString(), out _vare_item_statistics_id_combo);
            // Example: an item stored with group 3 and statistic 7. Choosing group 4 gives a list
            // of group 4 entries and resets the combo to 0 if a statistic above 0 was selected.
            // Choosing group 3 again restores 7.
            if (_vare_gruppe_no != _vare_gruppe_no_combo)
            {
                // Clearing DataSource first drops the old binding before the filtered list is
                // assigned.
                cb_item_statistics.DataSource = null;
                varegrp_Item_Statistics_Combo_list = new List<Utilities.Enities.inven_class.varegrp_item_statistics_combo>();
                varegrp_Item_Statistics_Combo_list = varegrp_Item_Statistics_Combo_list_all.Where(x => x.group_no.Equals(_vare_gruppe_no_combo)).ToList();

                if (varegrp_Item_Statistics_Combo_list.Count() > 0)
                {
                    cb_item_statistics.DataSource = varegrp_Item_Statistics_Combo_list;
                    cb_item_statistics.DisplayMember = "name";
                    cb_item_statistics.ValueMember = "item_statistics_id";
                }
                else
                {
                    cb_item_statistics.DataSource = varegrp_Item_Statistics_Combo_list;
                    cb_item_statistics.DisplayMember = "name";
                    cb_item_statistics.ValueMember = "item_statistics_id";
                }
                // When the group changes but the combo holds no statistic above 0, its value is
                // left as it is.
                if (_vare_item_statistics_id_combo > 0)
                    cb_item_statistics.Value = 0;
            }
            else
            {
                cb_item_statistics.DataSource = null;
                varegrp_Item_Statistics_Combo_list = new List<Utilities.Enities.inven_class.varegrp_item_statistics_combo>();
                varegrp_Item_Statistics_Combo_list = varegrp_Item_Statistics_Combo_list_all.Where(x => x.group_no.Equals(_vare_gruppe_no_combo)).ToList();
                if (varegrp_Item_Statistics_Combo_list.Count() > 0)
                {
                    cb_item_statistics.DataSource = varegrp_Item_Statistics_Combo_list;
                    cb_item_statistics.DisplayMember = "name";
                    cb_item_statistics.ValueMember = "item_statistics_id";
                }
                else
                {
                    cb_item_statistics.DataSource = varegrp_Item_Statistics_Combo_list;
                    cb_item_statistics.DisplayMember = "name";
                    cb_item_statistics.ValueMember = "item_statistics_id";
                }
                // Back on the stored group, the item's own saved statistic id is selected again.
                cb_item_statistics.Value = _vare_item_statistics_id;
            }
        }
        private void bu_make_default_with_categorie_Click(object sender, EventArgs e)
        {
            // Without both license flags the button does nothing and shows no message.
            if (Utilities.LicenseUtils.ModProduktion_2 && Utilities.LicenseUtils.ModStykSamleListe)
            {
                if (gridVare_new.ActiveRow != null)
                {
                    System.Data.DataRow _row = ((System.Data.DataRowView)_bsVare.Current).Row;
                    // The current row of _bsVare is found in the Vare table by IndexOf, and the
                    // type and production flags are read from that row.
                    int _rowNo = _dsvare.Tables["Vare"].Rows.IndexOf(_row);
                    int _varetype = 0;
                    // A value that cannot be parsed leaves _varetype at 0, which does not pass the
                    // check for type 5.
                    if (_dsvare.Tables["Vare"].Rows[_rowNo]["VareType"] != null) int.TryParse(_dsvare.Tables["Vare"].Rows[_rowNo]["VareType"].ToString(), out _varetype);
                    int _own_production = 0;
                    if (_dsvare.Tables["Vare"].Rows[_rowNo]["own_production"] != null) int.TryParse(_dsvare.Tables["Vare"].Rows[_rowNo]["own_production"].ToString(), out _own_production);
                    // The dialog is opened only for items with type 5 and own_production equal to
                    // 1. Any other combination gets the information message.
                    if (_own_production == 1 && _varetype == 5)
                    {
                        if (gridSamlevare.ActiveRow != null)
                        {
                            int _production_variant = 0;
                            // The variant comes from the first entry of item_Entrie_list. With an
                            // empty list it stays 0 and no dialog opens.
                            if (item_Entrie_list.Count() > 0) _production_variant = item_Entrie_list[0].production_variant;
                            string _SamleVareNr = gridSamlevare.ActiveRow.Cells["SamleVareNr"].Value.ToString();
                            string _VareNr = gridSamlevare.ActiveRow.Cells["VareNr"].Value.ToString();
                            if (_production_variant > 0)
                            {
                                Landaro.Functions.prompt.mps_sales_pick_list_default_form _frm = new Landaro.Functions.prompt.mps_sales_pick_list_default_form(_SamleVareNr, _production_variant);
                                if (_frm.ShowDialog() == DialogResult.OK)
                                {
                                }
                                _frm.Dispose();
                            }
                        }
                    }
                    else
                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Information", "Variable stykliste kan kun bruges ved varetype [stykliste] og [egen produktions] vare", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void eVareNr_Leave(object sender, EventArgs e)
        {
            // Leading and trailing spaces are removed when the field loses focus, so " 123 "
            // becomes "123".
            eVareNr.Text = eVareNr.Text.Trim();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true. The base class
            // Dispose runs last in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
