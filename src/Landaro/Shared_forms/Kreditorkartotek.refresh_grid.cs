/*
 * Rebuilds the creditor card form from the database: LoadFormDataRefresh loads all creditors with
 * balances into a DataSet named by the table "Kreditor", binds one BindingSource to the grid and
 * to every detail editor, then loads posts and notes for whichever creditor is current.
 * refresh_grid wraps that reload: it captures the active creditor number, its visible index and
 * optionally the grid layout, reloads, restores the layout, then tries to reselect the same
 * creditor or a nearby row. add_empty_row fills default values into the current notes row.
 * invoice_line_settings opens a product or account picker depending on the chosen invoice line
 * type and writes the pick back into the invoice line number box. Because LoadFormDataRefresh
 * replaces bs_kreditor, any selection work must run after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;
using ToolLib;

using Loader = Landaro.Utilities.Loader;
using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Shared_forms
{
    public partial class Kreditorkartotek : Form
    {
        /// <summary>
        /// Each call builds fresh tables, DataSets and BindingSources and rebinds everything, so it
        /// serves both first load and refresh. Any exception is logged and swallowed, which can
        /// leave the form only partly bound when a step in the middle fails.
        /// </summary>
        private void LoadFormDataRefresh()
        {
            try
            {
                //Init
                dt_kreditor = new DataTable();
                dt_Poster = new DataTable();
                dt_search = new DataTable();
                _dtnotes = new DataTable();

                // The new DataSet and BindingSources replace the ones bound on an earlier call;
                // the grid and editors are pointed at these new instances further down.
                ds_kreditor = new DataSet();
                _dsnotes = new DataSet();

                bs_kreditor = new BindingSource();
                bs_Poster = new BindingSource();
                _bsnotes = new BindingSource();

                // The connection is named after the form and its data adapter is passed to the
                // load call; the using block disposes it once binding, posts and notes are done.
                using (db_conn _conn = new db_conn(this.Name))
                {
                    //Load menu settings
                    LoadMenuData();
                    // With KeyPreview on, the form sees key presses before the focused child
                    // control, so form-level keyboard handling works whichever editor has focus.
                    KeyPreview = true;
                    Infragistics.Win.Office2007ColorTable.ColorScheme = (Infragistics.Win.Office2007ColorScheme)3;
                    Local_menu_splitter.Collapsed = true;

                    //global databind
                    this.dt_kreditor = db_creditor_func.get_all_creditor_with_balance(show_on_list, null, _conn.da);
                    // The table is added to the DataSet so the BindingSource can address it by
                    // name; the lines below assume the returned table is named "Kreditor",
                    // otherwise Tables["Kreditor"] yields null and the Copy call throws into the
                    // catch.
                    this.ds_kreditor.Tables.Add(this.dt_kreditor);
                    // AcceptChanges marks every loaded row as unchanged, so later edits register
                    // as modifications against the loaded state.
                    this.ds_kreditor.AcceptChanges();
                    // dt_search is a separate copy of the rows and is not bound to the grid, so
                    // filtering or editing the grid does not change it.
                    this.dt_search = ds_kreditor.Tables["Kreditor"].Copy();
                    bs_kreditor.DataSource = this.ds_kreditor;
                    bs_kreditor.DataMember = "Kreditor";
                    // The data member is empty because bs_kreditor already points at the
                    // "Kreditor" table; grid and editors share this one BindingSource, so moving
                    // the grid's active row moves every bound editor too.
                    this.gridKreditor.SetDataBinding(bs_kreditor, "");
                    // These clears run before any DataBindings.Add below; a control that still had
                    // a binding on the same property from an earlier call would make Add throw
                    // ArgumentException, stopping the rest of the binding.
                    DbFunctionsAll.ClearBindingInControl(GbSupplliere);
                    DbFunctionsAll.ClearBindingInControl(GbReports);
                    DbFunctionsAll.ClearBindingInControl(GbSuppliereInfo);
                    DbFunctionsAll.ClearBindingInControl(GbBankInfo);
                    DbFunctionsAll.ClearBindingInControl(GbFinance);
                    DbFunctionsAll.ClearBindingInControl(GbMoreSettings);
                    DbFunctionsAll.ClearBindingInControl(GbDocImport);
                    DbFunctionsAll.ClearBindingInControl(GbPoDescription);
                    DbFunctionsAll.ClearBindingInControl(GbEmailAdr);
                    DbFunctionsAll.ClearBindingInControl(GbBin);
                    DbFunctionsAll.ClearBindingInControl(GbTags);

                    //Tap 1. Kreditorinfo
                    eId.DataBindings.Add("Text", bs_kreditor, "Id");
                    eKreditorNr.DataBindings.Add("Text", bs_kreditor, "KreditorNr");
                    eNavn.DataBindings.Add("Text", bs_kreditor, "Navn");
                    // ReadValue pulls the current row's value into the control at once rather than
                    // waiting for the next position change.
                    eAdresse1.DataBindings.Add("Text", bs_kreditor, "Adresse1").ReadValue();
                    eAdresse2.DataBindings.Add("Text", bs_kreditor, "Adresse2");
                    ePostNr.DataBindings.Add("Text", bs_kreditor, "PostNr");
                    eBynavn.DataBindings.Add("Text", bs_kreditor, "Bynavn");
                    eLand.DataBindings.Add("Value", bs_kreditor, "Land");
                    eTelefon.DataBindings.Add("Text", bs_kreditor, "Telefon");
                    eCVRNr.DataBindings.Add("Text", bs_kreditor, "SECVR");
                    eEmail.DataBindings.Add("Text", bs_kreditor, "Email");
                    eHjemmeside.DataBindings.Add("Text", bs_kreditor, "Homepage");
                    ePopupNotat.DataBindings.Add("Text", bs_kreditor, "PopupNotat");
                    eValuta.DataBindings.Add("Value", bs_kreditor, "Valuta");
                    eKontakt.DataBindings.Add("Text", bs_kreditor, "Kontakt");
                    eGruppe.DataBindings.Add("Value", bs_kreditor, "Gruppe");

                    eEANNr.DataBindings.Add("Text", bs_kreditor, "EANNr");
                    eEANKontakt.DataBindings.Add("Text", bs_kreditor, "EANKontakt");

                    eBetalingskode.DataBindings.Add("Value", bs_kreditor, "Betalingskode");
                    eRentesats.DataBindings.Add("Text", bs_kreditor, "Rentesats");
                    eDim.DataBindings.Add("Value", bs_kreditor, "Dim");
                    eVortNr.DataBindings.Add("Text", bs_kreditor, "VortNr");

                    // For these check boxes, formatting is enabled and the value is written back
                    // to the row only when the control validates, e.g. when focus leaves it.
                    eInclMoms.DataBindings.Add("Checked", bs_kreditor, "InclMoms", true, DataSourceUpdateMode.OnValidation);
                    eUdskrivKontoUdtog.DataBindings.Add("Checked", bs_kreditor, "UdskrivKontoudtog", true, DataSourceUpdateMode.OnValidation);
                    eLineText.DataBindings.Add("Text", bs_kreditor, "LineText");
                    cb_vat_code.DataBindings.Add("Value", bs_kreditor, "vat_code").ReadValue();
                    TbxPoDescriptionTags.DataBindings.Add("Text", bs_kreditor, "PoDescriptionTags").ReadValue();
                    ePDFMail.DataBindings.Add("Text", bs_kreditor, "email_p_default").ReadValue();
                    // ePDFMail and tbx_email_p_default are both bound to email_p_default, so an
                    // edit committed through one shows in the other through the shared row.
                    tbx_email_p_default.DataBindings.Add("Text", bs_kreditor, "email_p_default").ReadValue();
                    tbx_email_p_request.DataBindings.Add("Text", bs_kreditor, "email_p_request").ReadValue();
                    tbx_email_p_requisition.DataBindings.Add("Text", bs_kreditor, "email_p_requisition").ReadValue();
                    tbx_email_p_delivery_note.DataBindings.Add("Text", bs_kreditor, "email_p_delivery_note").ReadValue();

                    //Tap 2. Bankinfo
                    tbVortNr.DataBindings.Add("Text", bs_kreditor, "VortNr").ReadValue();

                    tbBankNavn.DataBindings.Add("Text", bs_kreditor, "BankNavn").ReadValue();
                    tbBankAdr1.DataBindings.Add("Text", bs_kreditor, "BankAdr1").ReadValue();
                    tbBankAdr2.DataBindings.Add("Text", bs_kreditor, "BankAdr2").ReadValue();
                    tbBankRegNr.DataBindings.Add("Text", bs_kreditor, "BankRegNr").ReadValue();
                    tbBankkonto.DataBindings.Add("Text", bs_kreditor, "BankKontoNr").ReadValue();
                    tbBankIBAN.DataBindings.Add("Text", bs_kreditor, "BankIBAN").ReadValue();
                    tbBankSWITFT.DataBindings.Add("Text", bs_kreditor, "BankSWITFT").ReadValue();
                    cbBankThisCreditor.DataBindings.Add("Value", bs_kreditor, "BankForslag").ReadValue();
                    cbBankPaymentProposals.DataBindings.Add("Value", bs_kreditor, "BankPaymentProposals").ReadValue();

                    // These two boxes are set to unchecked before their bindings are added; the
                    // ReadValue calls below then put the current row's value into them.
                    cbDanOCRLinje.Checked = false;
                    cbPopupOCRKassekladde.Checked = false;

                    cbIndbetalArt.DataBindings.Add("Value", bs_kreditor, "BankOcrArtId").ReadValue();
                    cbPopupOCRKassekladde.DataBindings.Add("Checked", bs_kreditor, "BankPopupFinKladde", true, DataSourceUpdateMode.OnValidation).ReadValue();
                    cbDanOCRLinje.DataBindings.Add("Checked", bs_kreditor, "BankOcrLinje", true, DataSourceUpdateMode.OnValidation).ReadValue();
                    tbCreditorNoOCR.DataBindings.Add("Text", bs_kreditor, "BankCreditorNoOCR").ReadValue();

                    //General settings
                    rbIs_active.DataBindings.Add("Value", bs_kreditor, "is_active").ReadValue();
                    rbIs_use_for_template.DataBindings.Add("Value", bs_kreditor, "use_for_template").ReadValue();

                    cb_invoice_line_types.DataBindings.Add("Value", bs_kreditor, "invoice_line_type").ReadValue();
                    tbx_invoice_line_number.DataBindings.Add("Text", bs_kreditor, "invoice_line_number").ReadValue();
                    rbIs_invoice_line_action.DataBindings.Add("Value", bs_kreditor, "invoice_line_action").ReadValue();
                    TbxTags.DataBindings.Add("Value", bs_kreditor, "tags").ReadValue();

                    //Load Table 2 - Posts - Transaction list (Kreditorposter)
                    GetPosts(eKreditorNr.Text, true);

                    //Menu cleanup
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = this.ds_kreditor.Tables["Kreditor"].Rows.Count > 0;

                    // LoadNotes reads eKreditorNr.Value, so it has to come after the bindings
                    // above have filled that editor from the current row.
                    LoadNotes();
                    // An existing creditor number is locked against editing; nothing in this
                    // method sets ReadOnly back to false.
                    if (eKreditorNr.Text != string.Empty)
                    {
                        eKreditorNr.ReadOnly = true;
                    }

                    //sel_display_layout
                    ultragrid.sel_displaylayout(gridKreditor, this.Name);
                }
            }
            catch (Exception exp)
            {
                // The second argument is the current time as text with '/' and ' ' turned into '_'
                // and ':' removed; the exception is not rethrown.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Kreditorkartotek.cs LoadOnStartRefresh (#FULL)", exp, "");
            }
        }

        /// <summary>
        /// Loads the notes for the creditor shown in eKreditorNr and binds them to grid_notes
        /// through fresh _dsnotes, _bsnotes and _dtnotes instances.
        /// </summary>
        private void LoadNotes()
        {
            using (db_conn _conn = new db_conn(this.Name))
            {
                _dsnotes = new DataSet();
                _bsnotes = new BindingSource();
                _dtnotes = new DataTable();

                if (this._dsnotes.Tables.Contains("TextArchiv"))
                {
                    this._dsnotes.Tables.Remove("TextArchiv");
                    this._dsnotes.Tables.Clear();
                }

                if (this._bsnotes.Contains("TextArchiv"))
                {
                    this._bsnotes.Remove("TextArchiv");
                }

                grid_notes.DataBindings.Clear();

                // When no creditor number is present, grid_notes is not rebound and keeps whatever
                // source it had before, while _bsnotes is now a new empty BindingSource;
                // add_empty_row then finds no current row and does nothing.
                if (eKreditorNr.Value != null)
                {
                    // Notes are selected by module "Kob", form "Kreditor" and the creditor number
                    // as relation, newest first by c_date; the DataMember below expects the
                    // returned table to be named "TextArchiv".
                    _dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Kob", "Kreditor", eKreditorNr.Value.ToString(), "c_date DESC", _conn.da);
                    _dsnotes.Tables.Add(this._dtnotes);
                    _dsnotes.AcceptChanges();
                    _bsnotes.DataSource = this._dsnotes;
                    _bsnotes.DataMember = "TextArchiv";

                    grid_notes.SetDataBinding(this._bsnotes, "");
                    grid_notes.Refresh();
                };
            };

        }

        /// <summary>
        /// Sets three form flags about existing document, purchase and post lists using its own
        /// connection, which is open at the same time as the caller's connection in
        /// LoadFormDataRefresh.
        /// </summary>
        private void LoadMenuData()
        {
            using (db_conn _conn = new db_conn(this.Name))
            {
                this.CreditorHasDocumentList = db_documents_func.HasDocumentList(DocListArchivType.PO_Kreditorkartotek, _conn.da);
                this.CreditorHasPurchaseList = db_purchase_func.CreditorHasPurchaseList(_conn.da);
                this.CreditorHasPostList = db_creditorpost_func.CreditorHasPostList(_conn.da);
            }
        }

        /// <summary>
        /// Reloads all form data and then restores the user's position. With reload_layout true,
        /// the grid layout is copied before the reload and put back after, replacing the layout
        /// that sel_displaylayout applies during the reload.
        /// </summary>
        private void refresh_grid(bool reselect_row, bool reload_layout = false)
        {
            try
            {
                bool reload = false;

                int currentMcTabIndex = mcTab.SelectedTab.Index;
                // Stays -1 when no row is active; the fallback paths below then move to the last
                // visible row whenever GetRowAtVisibleIndex returns no row for it.
                int visibleIndex = -1;
                if (gridKreditor.ActiveRow != null)
                {
                    visibleIndex = gridKreditor.ActiveRow.VisibleIndex;
                }

                UltraGridLayout cloneLayout = new UltraGridLayout();
                if (reload_layout) { cloneLayout.CopyFrom(this.gridKreditor.DisplayLayout); }

                //v4.8 - Get current selected row
                string _debitor_no = "";
                // Falls back to an empty number when there is no active row or its KreditorNr cell
                // has no value; an empty number then matches no row, so the code below picks a
                // fallback row.
                try { _debitor_no = gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString(); }
                catch { _debitor_no = ""; }

                //kald loading
                this.LoadFormDataRefresh();

                // PropertyCategories.All restores every part of the saved layout, including column
                // order, widths, sorting and filters held in it.
                if (reload_layout) { this.gridKreditor.DisplayLayout.Load(cloneLayout, Infragistics.Win.UltraWinGrid.PropertyCategories.All); }

                //v4.8 Try to select original row - By field 'KreditorNr'
                var searchedRow = gridKreditor.Rows.FirstOrDefault(r => r.Cells["KreditorNr"].Value.ToString() == _debitor_no);
                if (searchedRow != null)
                {
                    if (!searchedRow.IsFilteredOut)
                    {
                        searchedRow.Activate();
                        searchedRow.Selected = true;
                        ScrollRowToMiddle(gridKreditor.ActiveRow);
                    }
                    else if (searchedRow.IsFilteredOut)
                    {
                        // dr starts as No, so the No branch below runs unless the prompt is shown
                        // and the user answers Yes.
                        DialogResult dr = DialogResult.No;

                        if (reload)
                        {
                            if (gridKreditor.Rows.VisibleRowCount > 0)
                            {
                                dr = LandaroMessageBox.Show("Kreditor [" + _debitor_no + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dr == DialogResult.Yes)
                                {
                                    // Clearing DataSource and binding again rebuilds the grid's
                                    // rows from bs_kreditor before the creditor is searched for
                                    // once more.
                                    gridKreditor.DataSource = null;
                                    gridKreditor.SetDataBinding(bs_kreditor, "");

                                    searchedRow = gridKreditor.Rows.FirstOrDefault(r => r.Cells["KreditorNr"].Value.ToString() == _debitor_no);
                                    if (searchedRow != null)
                                    {
                                        searchedRow.Activate();
                                        searchedRow.Selected = true;
                                    }
                                    else if (gridKreditor.Rows.Count > 0)
                                    {
                                        gridKreditor.Rows[0].Activate();
                                        gridKreditor.Rows[0].Selected = true;
                                    }
                                }
                            }

                            reload = false;
                        }

                        // The creditor is filtered out, so the row at its old visible index is
                        // taken. Example: it was at visible index 7 and only 5 rows remain
                        // visible; index 7 gives no row, so visible index 4, the last one, is
                        // activated.
                        if (dr == DialogResult.No)
                        {
                            if (gridKreditor.Rows.VisibleRowCount > 0)
                            {
                                UltraGridRow selRow = gridKreditor.Rows.GetRowAtVisibleIndex(visibleIndex);
                                if (selRow != null)
                                {
                                    selRow.Activate();
                                    gridKreditor.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    selRow = gridKreditor.Rows.GetRowAtVisibleIndex(gridKreditor.Rows.VisibleRowCount - 1);
                                    if (selRow != null)
                                    {
                                        selRow.Activate();
                                        gridKreditor.ActiveRow.Selected = true;
                                    }
                                }
                            }
                            else
                            {
                                // No rows are visible at all, so the grid is rebound and the
                                // search repeated, falling back to the first row when the creditor
                                // still cannot be found.
                                gridKreditor.DataSource = null;
                                gridKreditor.SetDataBinding(bs_kreditor, "");

                                searchedRow = gridKreditor.Rows.FirstOrDefault(r => r.Cells["KreditorNr"].Value.ToString() == _debitor_no);
                                if (searchedRow != null)
                                {
                                    searchedRow.Activate();
                                    searchedRow.Selected = true;
                                }
                                else if (gridKreditor.Rows.Count > 0)
                                {
                                    gridKreditor.Rows[0].Activate();
                                    gridKreditor.Rows[0].Selected = true;
                                }
                            }
                        }
                    }
                }
                else if (this.gridKreditor.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                {
                    if (gridKreditor.Rows.VisibleRowCount > 0)
                    {
                        UltraGridRow selRow = gridKreditor.Rows.GetRowAtVisibleIndex(visibleIndex);
                        if (selRow != null)
                        {
                            selRow.Activate();
                            gridKreditor.ActiveRow.Selected = true;
                        }
                        else
                        {
                            selRow = gridKreditor.Rows.GetRowAtVisibleIndex(gridKreditor.Rows.VisibleRowCount - 1);
                            if (selRow != null)
                            {
                                selRow.Activate();
                                gridKreditor.ActiveRow.Selected = true;
                            }
                        }
                    }
                    else
                    {
                        gridKreditor.DataSource = null;
                        gridKreditor.SetDataBinding(bs_kreditor, "");

                        searchedRow = gridKreditor.Rows.FirstOrDefault(r => r.Cells["KreditorNr"].Value.ToString() == _debitor_no);
                        if (searchedRow != null)
                        {
                            searchedRow.Activate();
                            searchedRow.Selected = true;
                        }
                        else if (gridKreditor.Rows.Count > 0)
                        {
                            gridKreditor.Rows[0].Activate();
                            gridKreditor.Rows[0].Selected = true;
                        }
                    }
                }
                else
                {
                    gridKreditor.DataSource = null;
                    gridKreditor.SetDataBinding(bs_kreditor, "");

                    searchedRow = gridKreditor.Rows.FirstOrDefault(r => r.Cells["KreditorNr"].Value.ToString() == _debitor_no);
                    if (searchedRow != null)
                    {
                        searchedRow.Activate();
                        searchedRow.Selected = true;
                    }
                    else if (gridKreditor.Rows.Count > 0)
                    {
                        gridKreditor.Rows[0].Activate();
                        gridKreditor.Rows[0].Selected = true;
                    }
                }
            }
            catch (Exception exp)
            {
                // Logged and swallowed like the load itself, so a failure in reselection leaves
                // the data loaded but possibly no row selected.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Kreditorkartotek.cs refresh_form (#FULL)", exp, "");
            }
        }

        /// <summary>
        /// Writes defaults into whatever row is current in _bsnotes, so it must run right after a
        /// new row has been added there; called on an existing note it would overwrite that note's
        /// text and dates. With no current row it does nothing.
        /// </summary>
        private void add_empty_row()
        {
            if (this._bsnotes.Current != null)
            {
                var newRowView = ((DataRowView)this._bsnotes.Current).Row;
                newRowView["Company"] = GlobalVar.ActiveId;
                newRowView["modul"] = "Kob";
                newRowView["form"] = "Kreditor";
                newRowView["text"] = "";
                newRowView["shortcut"] = "";
                // relation and the module and form values match the filter used in LoadNotes, so
                // the note shows up for this creditor on the next load, newest first by c_date.
                newRowView["relation"] = this.eKreditorNr.Value;
                newRowView["category"] = 0;
                newRowView["longtext"] = "";
                newRowView["c_date"] = DateTime.Now;
                newRowView["c_by"] = GlobalVar._CurrentUserId;
                newRowView["m_date"] = DateTime.Now;
                newRowView["m_by"] = GlobalVar._CurrentUserId;
            }
        }

        /// <summary>
        /// Opens a picker for the invoice line number depending on the line type: 1 searches
        /// products, 2 searches finance accounts.
        /// </summary>
        private void invoice_line_settings()
        {
            var value = cb_invoice_line_types.Text;
            int number;
            // The type value is turned into text and parsed; null or non-numeric values leave
            // number at 0, which matches no case, so nothing opens. Example: Value 2 gives "2",
            // which parses to 2 and opens the account search.
            int.TryParse(Convert.ToString(cb_invoice_line_types.Value), out number);
            switch (number)
            {
                case 1:
                    //Products
                    var vare_search_form = new SelectSearchFromGridForm_3();

                    // The wait form is shown while the product list is loaded and is closed and
                    // disposed before the search dialog opens.
                    _runWaitForm = new Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);

                    _runWaitForm.SetLoaderText("Validering - [ Henter produktkartotek ]..", 10);
                    using (var _conn = new db_conn())
                    {
                        ProductTools.GetStaticProductsList(true);
                    }

                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    var _result = DialogResult.None;
                    // The search starts from the current box text and reports the outcome through
                    // the ref argument; only an OK result writes the chosen number back into the
                    // box.
                    var _slg_search = F5_search.search_of_products(tbx_invoice_line_number.Text, ref _result, this.Name);
                    if (_result == DialogResult.OK)
                    {
                        tbx_invoice_line_number.Text = _slg_search;
                    };

                    vare_search_form.Dispose();
                    break;
                case 2:
                    //Accounts
                    var konto_search_form = new SelectSearchFromGridForm_3();

                    _runWaitForm = new Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 500);

                    // dt_finance_number must already hold a DataTable here; accounts are fetched
                    // only while it has no rows, so later calls reuse the loaded list.
                    if (this.dt_finance_number.Rows.Count == 0)
                    {
                        using (var _conn = new db_conn(this.Name))
                        {
                            this.dt_finance_number = db_finance_accounts_func.get_all_finance_accounts(false, false, false, _conn.da);
                        }
                    }

                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // The picker is set up with five columns by name, title, search flag and
                    // width; only the Blocked column is left out of searching.
                    konto_search_form._dtValgFra = dt_finance_number;
                    konto_search_form._field1_name = "KontoNr";
                    konto_search_form._field1_title = "Konto Nr";
                    konto_search_form._field1_search = true;
                    konto_search_form._field1_width = 100;
                    konto_search_form._field2_name = "Beskrivelse";
                    konto_search_form._field2_title = "Beskrivelse";
                    konto_search_form._field2_search = true;
                    konto_search_form._field2_width = 195;
                    konto_search_form._field3_name = "KontoType";
                    konto_search_form._field3_title = "Kontotype";
                    konto_search_form._field3_search = true;
                    konto_search_form._field3_width = 100;
                    konto_search_form._field4_name = "Momskode";
                    konto_search_form._field4_title = "Momskode";
                    konto_search_form._field4_search = true;
                    konto_search_form._field4_width = 100;
                    konto_search_form._field5_name = "Blocked";
                    konto_search_form._field5_title = "Spærret";
                    konto_search_form._field5_search = false;
                    konto_search_form._field5_width = 80;
                    // The search box starts with the current invoice line number so the picker
                    // opens already narrowed to it.
                    konto_search_form.tbx_search_col1.Text = this.tbx_invoice_line_number.Text;

                    konto_search_form.searchtext_method.Value = generally_settings.F5_searchtext_method;
                    konto_search_form.empty_grid = false;
                    konto_search_form.use_single_search_field = generally_settings.F5_single_search_field;

                    if (konto_search_form.ShowDialog() == DialogResult.OK)
                    {
                        // An OK result is taken to mean the picker has an active row, whose
                        // KontoNr becomes the new invoice line number.
                        tbx_invoice_line_number.Text = konto_search_form.gridValgFrom.ActiveRow.Cells["KontoNr"].Value.ToString();
                    }

                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    konto_search_form.Dispose();
                    break;
            }
        }
    }
}
