/*
 * Routes each toolbar click, by its lower-cased key, to an action method and passes one shared
 * db_conn to the actions that need the data layer. Deleting an order loads its header through its
 * own EF context, refuses if another user holds the lock or if lines exist, saves the removal, and
 * then deletes the order's documents and reloads the list. The period action takes a new date
 * range from a dialog and reloads, keeping the selected order. Adding an order lets the user pick
 * an active supplier and a delivery address, then fills a new header from the supplier row,
 * currency, VAT code and payment terms. It saves that header through the form's
 * PurchaseOrderContext, reloads and selects it, and calls ToolClick_indlaes. Cancelling the
 * supplier choice puts the toolbar and tabs back in list state.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Z.BulkOperations;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win.Misc;
using EntityState = System.Data.Entity.EntityState;


using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {
        /// <summary>
        /// Every toolbar button lands here and is routed by its key, compared in lower case. The
        /// toolbar stays disabled while an action runs; errors are logged and the form stays open.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The try covers every action, so an exception from any of them is logged by
            // Error_log_email instead of leaving the event handler.
            try
            {
                // Disabling first stops a second click from starting another action while this
                // one, or a modal dialog it opens, is still running.
                ultraToolbarsManager1.Enabled = false;
                // One connection per click, named after the form, is disposed when the switch
                // ends, so an action must not keep conn after it returns.
                using (db_conn conn = new db_conn(Name))
                    switch (e.Tool.Key.ToLower())
                    {
                        // The five add keys share one handler; the lower-cased key goes along so
                        // ToolClick_add can choose the starting status, e.g. "AddRequest" arrives
                        // as "addrequest" and gives PurchStatus.Request.
                        case "add":
                        case "addrequest":
                        case "addrequisition":
                        case "adddeliverynote":
                        case "addinvoice":
                            ToolClick_add(e.Tool.Key.ToLower(), conn);
                            break;
                        case "copy":
                            ToolClick_copy(conn);
                            break;
                        case "period":
                            ToolClick_Periode();
                            break;
                        case "indlæs":
                            ToolClick_indlaes();
                            break;
                        case "udlæs":
                            ToolClick_udlaes(true, conn);
                            break;
                        case "book":
                            ToolClick_book();
                            break;
                        case "delline":
                            ToolClick_delline();
                            break;
                        case "refresh":
                            ToolClick_refresh();
                            break;
                        case "transakt":
                            ToolClick_Transakt();
                            break;
                        // This key contains a space and is handled apart from "print"; it prints
                        // through PrintOrderStatusInvoice with the shared connection.
                        case "print draft":
                            PrintOrderStatusInvoice(conn);
                            break;
                        case "print":
                            ToolClick_print();
                            break;
                        case "search":
                            SearchItem();
                            break;
                        case "showposter":
                            ToolClick_showposter();
                            break;
                        case "documents":
                            ToolClick_documents();
                            break;
                        case "purchrequest":
                            ToolClick_Request(conn);
                            break;
                        case "purchrequisition":
                            ToolClick_Requisition(conn);
                            break;
                        case "purchdeliverynote":
                            ToolClick_DeliveryNote(conn);
                            break;
                        case "purchreadyinvoice":
                            ToolClick_Invoice(conn);
                            break;
                        case "localmenu":
                            // Toggles the side panel; focus goes into local_menu when the panel
                            // opens and back to GridOrders when it closes, so the keyboard follows
                            // the visible control.
                            if (local_menu_splitter.Collapsed)
                            {
                                local_menu_splitter.Collapsed = false;
                                local_menu.Focus();
                            }
                            else
                            {
                                local_menu_splitter.Collapsed = true;
                                GridOrders.Focus();
                            }
                            break;
                        case "exitform":
                            // Close runs inside the using block; the finally below still
                            // re-enables the toolbar.
                            Close();
                            break;
                    }
            }
            catch (Exception ex)
            {
                // The culture-dependent DateTime.Now text has slashes and spaces turned into
                // underscores and colons removed before logging; the user gets no message from
                // this catch.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs ultraToolbarsManager1_ToolClick (#FULL)", ex, "");
            }
            finally
            {
                // Runs after success, after a logged error and after Close alike.
                ultraToolbarsManager1.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes the selected unsent order when it is not locked by another user and holds no
        /// lines; its documents go with it. The list is reloaded afterwards.
        /// </summary>
        private void ToolClick_delline()
        {
            // Needs an active row and exactly one selected row; with none or several selected it
            // returns without a message.
            if (GridOrders.ActiveRow == null || GridOrders.Selected.Rows.Count != 1)
                return;
            int purchId = 0;
            // TryParse leaves purchId at 0 when the id cell is empty or not a number.
            int.TryParse(Convert.ToString(GridOrders.ActiveRow.Cells["id"].Value), out purchId);
            // A separate EF context, built from the ChangeConnStr connection string and disposed
            // at the end of this block, carries the delete, not the form's PurchaseOrderContext.
            using (Landaro.Utilities.EF.LandaroPurchaseOrdersEntities Context = new Landaro.Utilities.EF.LandaroPurchaseOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
            {
                // The lookup is limited to the active company, so a matching id under another
                // company is not found.
                Landaro.Utilities.EF.PurchTable_TMP Head = Context.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.id == purchId).FirstOrDefault();
                if (Head == null)
                    return;
                // Only a set lock with a non-empty user name that differs from the current user
                // blocks the delete; the current user's own lock, or a lock without a name, does
                // not.
                if (Head.Locked == true && !string.IsNullOrEmpty(Head.LockedBy) && Head.LockedBy != GlobalVar._CurrentUser)
                {
                    LandaroMessageBox.Show("Købsordre [ " + Head.BilagsNr.ToString() + " ] er låst af " + Head.LockedBy + ", og kan ikke slettes!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Lines belong to a header by company, BilagsType and BilagsNr, not by the header
                // id.
                if (Context.PurchLine_TMP.Any(w => w.Company == GlobalVar.ActiveId && w.BilagsType == Head.BilagsType && w.BilagsNr == Head.BilagsNr))
                {
                    LandaroMessageBox.Show("Købsordre [ " + Head.BilagsNr.ToString() + " ] indeholder linjer, og kan ikke slettes!" + "\n\n" + "Slet linjer først!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Any answer but Yes cancels before anything is changed.
                if (LandaroMessageBox.Show("Vil du slette " + Head.BilagsNr.ToString() + " til kreditor: ( " + Head.FakKundeNavn + " ) ?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // Supplier number and document number are copied before the removal because the
                // document lookup below needs them afterwards.
                string fakKundeNr = Head.FakKundeNr;
                string bilagsNr = Head.BilagsNr.ToString();
                Context.PurchTable_TMP.Remove(Head);
                // The header deletion is committed before the documents are touched, so the
                // document step runs only once the order itself is gone.
                Context.SaveChanges();
                using (db_conn conn = new db_conn(Name))
                {
                    // Documents are looked up by supplier number and document number;
                    // get_documents runs only when document_exist reports a match.
                    if (db_documents_func.document_exist(fakKundeNr, 2, 1, bilagsNr, conn.da))
                    {
                        DataTable dtDocs = db_documents_func.get_documents(fakKundeNr, 2, 1, bilagsNr, conn.da);
                        // Each returned row is deleted through DoDelete, keyed on its DocumentId
                        // column.
                        for (int y = 0; y <= dtDocs.Rows.Count - 1; y++)
                            ToolLib.DbFunctionsAll.DoDelete(dtDocs, y, "DocumentId");
                    }
                }
            }
            // Reached only when the delete went ahead; every earlier return skips this reload.
            MainListData(-1);
        }

        #region javakode for PurchOrders
        /// <summary>
        /// Any exception here is discarded by the empty catch below, so it never reaches the
        /// toolbar handler's logging.
        /// </summary>
        private void ToolClick_Periode()
        {
            try
            {
                GlobalFormLib.SelectFromToDates SelectFromToDates = new GlobalFormLib.SelectFromToDates();
                SelectFromToDates.dtpListStartDate.DateTime = StartDate;
                SelectFromToDates.dtpListSlutDate.DateTime = EndDate;

                DateTime dt_d; dt_d = new DateTime();
                // When FromYear does not parse, TryParse sets dt_d to DateTime.MinValue, and that
                // is passed as the fiscal year start.
                DateTime.TryParse(Landaro.Utilities.GlobalVar.FromYear, out dt_d);
                SelectFromToDates.ThisFiscalYear_start = dt_d;

                if (SelectFromToDates.ShowDialog() == DialogResult.OK)
                {
                    StartDate = SelectFromToDates.dtpListStartDate.DateTime;
                    EndDate = SelectFromToDates.dtpListSlutDate.DateTime;
                    // pos stays 0 unless exactly one order is selected; otherwise it carries that
                    // order's id so the reload can select the same row again.
                    int pos = 0;
                    if (this.GridOrders.ActiveRow != null && this.GridOrders.Selected.Rows.Count == 1)
                    {
                        int.TryParse(Convert.ToString(GridOrders.ActiveRow.Cells["id"].Value), out pos);
                    }
                    MainListData(true, pos, PurchaseOrder.SelectRowOn.rowid);
                }
                // Dispose is skipped if anything above throws.
                SelectFromToDates.Dispose();
            }
            catch { }

        }

        /// <summary>
        /// ButtonClicked is the lower-cased toolbar key and decides only the new order's starting
        /// status.
        /// </summary>
        private void ToolClick_add(string ButtonClicked, db_conn conn)
        {

            // While a supplier is being chosen, these toolbar keys are switched off and the lines
            // grid is disabled; the cancel branch at the end switches most of the keys back on.
            Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("",
             "indlæs|add|delline|book|udlæs|refresh|print draft|exitform|orderflow|documents", this.ultraToolbarsManager1);
            this.GridLines.Enabled = false;

            SelectSearchFromGridForm_3 SelectForm = new SelectSearchFromGridForm_3();



            // Only suppliers with is_active == 1 are offered; the list is turned into a DataTable
            // named "Kreditor" and kept in _dtKreditor.
            _dtKreditor = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(Landaro.Functions.InMemoryLists.Suppliers(true).Where(w => w.is_active == 1).ToList(), "Kreditor");



            SelectForm._dtValgFra = _dtKreditor;

            // The five dialog columns take their names and captions from GridFunction by index 0
            // to 4; the first four can be searched and the fifth cannot.
            SelectForm._field1_name = Landaro.Utilities.GridFunction.Database_column_names(0);
            SelectForm._field1_title = Landaro.Utilities.GridFunction.Database_column_names_captions(0);
            SelectForm._field1_search = true;
            SelectForm._field1_width = 100;

            SelectForm._field2_name = Landaro.Utilities.GridFunction.Database_column_names(1);
            SelectForm._field2_title = Landaro.Utilities.GridFunction.Database_column_names_captions(1);
            SelectForm._field2_search = true;
            SelectForm._field2_width = 195;

            SelectForm._field3_name = Landaro.Utilities.GridFunction.Database_column_names(2);
            SelectForm._field3_title = Landaro.Utilities.GridFunction.Database_column_names_captions(2);
            SelectForm._field3_search = true;
            SelectForm._field3_width = 100;

            SelectForm._field4_name = Landaro.Utilities.GridFunction.Database_column_names(3);
            SelectForm._field4_title = Landaro.Utilities.GridFunction.Database_column_names_captions(3);
            SelectForm._field4_search = true;
            SelectForm._field4_width = 195;

            SelectForm._field5_name = Landaro.Utilities.GridFunction.Database_column_names(4);
            SelectForm._field5_title = Landaro.Utilities.GridFunction.Database_column_names_captions(4);
            SelectForm._field5_search = false;
            SelectForm._field5_width = 94;

            SelectForm.tbx_search_col1.Text = "";
            // Search method and single-field search come from general settings, and the search box
            // starts empty.
            SelectForm.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
            SelectForm.empty_grid = false;
            SelectForm.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;


            // Everything in this branch reads SelectForm.gridValgFrom.ActiveRow, so it depends on
            // the dialog returning OK only with a supplier row active.
            if (SelectForm.ShowDialog() == DialogResult.OK)
            {
                // Moves to tab 1 and enables tabs 2 and 3 only when tab 1 is not already showing;
                // tab 0 is disabled in either case while the new draft is open.
                if (this.mcTab.SelectedTab.Index != 1)
                {
                    this.mcTab.Tabs[1].Enabled = true;
                    this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                    this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                    this.mcTab.Tabs[2].Enabled = true;
                    this.mcTab.Tabs[3].Enabled = true;
                }
                this.mcTab.Tabs[0].Enabled = false;

                // A non-empty PopupNotat shows a desktop alert with the note, supplier number and
                // name before the order is built.
                if (SelectForm.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString() != "")
                {
                    string _notat = SelectForm.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString();
                    string _kontonr = SelectForm.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();
                    string _kontonavn = SelectForm.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                    Landaro.Functions.GlobalFunctionsFunc.CreatePopUpKreditor(this.DesktopAlert_header, _notat, _kontonr, _kontonavn);
                }

                // The supplier key is read from the column named by Database_column_names(0), the
                // first dialog column, and used for the address lookup.
                string SelectKunde = SelectForm.gridValgFrom.ActiveRow.Cells[GridFunction.Database_column_names(0)].Value.ToString();



                // The next number of the "Købsordre"/"Køb" series is fetched here; it becomes
                // BilagsNr and, further down, requisition_number.
                BilagsNr = Landaro.Functions.BookingFuncs.NummerSerie_Next_No("Købsordre", "Køb");

                DataTable dt_addrese = new DataTable();
                bool addresse_found = false;
                // Zero delivery addresses leave addresse_found false, one address is used
                // directly, and several open AddressesForm; an exception is discarded and the
                // order is built anyway.
                try
                {
                    DataTable _dt_adresse = db_addresses_func.get_address_by_type(SelectKunde, "kreditor", AddresseTypes.Leveringsadresse, conn.da);
                    dt_addrese = _dt_adresse.Copy();

                    if (_dt_adresse.Rows.Count >= 1)
                    {
                        if (_dt_adresse.Rows.Count > 1)
                        {
                            AddressesForm ShowAddressesForm = new AddressesForm(SelectKunde, "kreditor", (int)AddresseTypes.Leveringsadresse);
                            try
                            {
                            DialogResult res4 = ShowAddressesForm.ShowDialog();
                            addresse_found = false;
                            // The copy is cleared so that a cancelled choice leaves none of the
                            // first query's rows behind.
                            dt_addrese.Clear();

                            if (res4 == DialogResult.OK)
                            {
                                if (ShowAddressesForm.GridAddresses.ActiveRow != null)
                                {
                                    // The chosen address is fetched again by its addresse_id, so
                                    // dt_addrese then holds just that address.
                                    dt_addrese = db_addresses_func.get_addresse_by_id(ShowAddressesForm.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "kreditor", conn.da);
                                    addresse_found = true;
                                }
                                else
                                {
                                    addresse_found = false;
                                }
                            }
                            }
                            finally
                            {
                            // The address form is disposed even if the dialog or the lookup
                            // throws.
                            ShowAddressesForm.Dispose();
                            }
                        }
                        else
                        {
                            addresse_found = true;
                            dt_addrese = _dt_adresse.Copy();
                        }
                    }
                }
                catch { }


                // The header is built in memory field by field; BilagsType is always 4 here, and
                // the delete and line checks match on it together with BilagsNr.
                Landaro.Utilities.EF.PurchTable_TMP PurchOrders = new Landaro.Utilities.EF.PurchTable_TMP();
                PurchOrders.Company = Landaro.Utilities.GlobalVar.ActiveId;
                PurchOrders.BilagsType = 4;
                PurchOrders.BilagsNr = BilagsNr;
                PurchOrders.Locked = false;
                PurchOrders.LockedBy = "";
                // All three dates start as today; the payment-terms block below replaces
                // ForfaldsDato.
                PurchOrders.BilagsDato = DateTime.Now.Date;
                PurchOrders.ForfaldsDato = DateTime.Now.Date;
                PurchOrders.LeveringsDato = DateTime.Now.Date;
                PurchOrders.FakKundeNr = SelectForm.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();
                PurchOrders.FakKundeNavn = SelectForm.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                PurchOrders.FakKundeAtt = SelectForm.gridValgFrom.ActiveRow.Cells["Kontakt"].Value.ToString();
                PurchOrders.FakKundeAdr1 = SelectForm.gridValgFrom.ActiveRow.Cells["Adresse1"].Value.ToString();
                PurchOrders.FakKundeAdr2 = SelectForm.gridValgFrom.ActiveRow.Cells["Adresse2"].Value.ToString();
                PurchOrders.FakKundePostNr = SelectForm.gridValgFrom.ActiveRow.Cells["PostNr"].Value.ToString();
                PurchOrders.FakKundeBy = SelectForm.gridValgFrom.ActiveRow.Cells["Bynavn"].Value.ToString();
                // The supplier's Land value is passed through get_county_name and the result is
                // stored.
                PurchOrders.FakKundeLand = Landaro.DAL.DBLandFunc.get_county_name(SelectForm.gridValgFrom.ActiveRow.Cells["Land"].Value.ToString());
                short _fakGruppe = 0;
                // A group that is not a number becomes 0.
                short.TryParse(Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["Gruppe"].Value), out _fakGruppe);
                PurchOrders.FakKundeGruppe = _fakGruppe;
                PurchOrders.KreditorFinansKonto = "";
                PurchOrders.FakKundeDim = "";

                // With an address, the delivery fields come from the first row of dt_addrese;
                // LevKundeNr and LevKundeGruppe are blank or 0 on both paths.
                if (addresse_found)
                {
                    PurchOrders.LevKundeNr = "";
                    PurchOrders.LevKundeNavn = Convert.ToString(dt_addrese.Rows[0]["name"]);
                    PurchOrders.LevKundeAtt = Convert.ToString(dt_addrese.Rows[0]["att"]);
                    PurchOrders.LevKundeAdr1 = Convert.ToString(dt_addrese.Rows[0]["addr_1"]);
                    PurchOrders.LevKundeAdr2 = Convert.ToString(dt_addrese.Rows[0]["addr_2"]);
                    PurchOrders.LevKundePostNr = Convert.ToString(dt_addrese.Rows[0]["zipcode"]);
                    PurchOrders.LevKundeBy = Convert.ToString(dt_addrese.Rows[0]["city"]);
                    PurchOrders.LevKundeGruppe = 0;
                }
                else if (!addresse_found)
                {
                    PurchOrders.LevKundeNr = "";
                    PurchOrders.LevKundeNavn = "";
                    PurchOrders.LevKundeAtt = "";
                    PurchOrders.LevKundeAdr1 = "";
                    PurchOrders.LevKundeAdr2 = "";
                    PurchOrders.LevKundePostNr = "";
                    PurchOrders.LevKundeBy = "";
                    PurchOrders.LevKundeGruppe = 0;
                }



                PurchOrders.Levering = "";
                PurchOrders.OrdreNr = 0;
                // An empty supplier currency falls back to the active standard currency;
                // ExistValutaGetKurs then supplies both rates through its out arguments and may
                // return an updated _dtCurrency.
                CurrencyLabel = SelectForm.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? SelectForm.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() : Landaro.Utilities.GlobalVar.ActiveStdValuta;
                CurrencyRate = (decimal)100.00;
                CurrencyRateDecimal = (decimal)1.00;
                Landaro.Functions.GlobalFunctionsFunc.ExistValutaGetKurs(CurrencyLabel, _dtCurrency, out _dtCurrency, out CurrencyRate, out CurrencyRateDecimal);
                this.tbValutaInvoice.Text = CurrencyLabel;
                PurchOrders.Valuta = CurrencyLabel;
                PurchOrders.Kurs = CurrencyRate;
                int _sal_vat = Landaro.Parameters.finance_settings.default_sales_vat;
                // StdMomsKtoNr comes from the default_sales_vat setting, not from the supplier.
                PurchOrders.StdMomsKtoNr = Landaro.Parameters.finance_settings.default_sales_vat;
                int _MomsKode;
                // MomsKode starts from the supplier's MomsKode cell (0 if it is not a number) and
                // is overridden below when a tax code matches.
                int.TryParse(Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["MomsKode"].Value), out _MomsKode);
                PurchOrders.MomsKode = _MomsKode;
                decimal _moms_pct = 25.00M;
                int vat_code = Landaro.Parameters.finance_settings.default_no_vat;
                int.TryParse(Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["vat_code"].Value), out vat_code);

                Landaro.Utilities.EF.tax_code r_tax_code;


                // The supplier's vat_code picks the tax code by id from the in-memory VatCodes
                // list.
                var v_db = Landaro.Functions.InMemoryLists.VatCodes().Where(tc => tc.id == vat_code).ToList();

                r_tax_code = v_db.FirstOrDefault();
                if (r_tax_code != null)
                {
                    // vat_type is mapped to MomsKode as 0 to 0, 1 to 2 and 2 to 1; for example,
                    // vat_type 1 stores MomsKode 2, and any other type keeps the supplier's value.
                    switch (r_tax_code.vat_type)
                    {
                        case 0:
                            PurchOrders.MomsKode = 0;
                            break;
                        case 1:
                            PurchOrders.MomsKode = 2;
                            break;
                        case 2:
                            PurchOrders.MomsKode = 1;
                            break;
                        default:
                            break;
                    }
                    PurchOrders.tax_code = r_tax_code.id;
                    // The rate is stored only when the code id is above 0 and has no
                    // vat_import_offset_account; a 25% code with such an account stores MomsPct 0.
                    if (r_tax_code.id > 0 && String.IsNullOrEmpty(r_tax_code.vat_import_offset_account))
                    {
                        PurchOrders.MomsPct = r_tax_code.vat_rate;
                    }
                    else
                    {
                        PurchOrders.MomsPct = 0.00M;
                    }
                    decimal.TryParse(Convert.ToString(r_tax_code.vat_rate), out _moms_pct);
                }
                else
                {
                    // With no matching code, MomsKode stays as parsed, MomsPct is 0 and tax_code
                    // takes default_no_vat.
                    PurchOrders.MomsPct = 0.00M;
                    PurchOrders.tax_code = Landaro.Parameters.finance_settings.default_no_vat;
                }

                try
                {
                    string _BetalingTxt = "";
                    DateTime _forfaldsdato = DateTime.Today;
                    // int.Parse throws on an empty or non-numeric Betalingskode; the catch then
                    // stores BetalBetNr -1, empty text and a due date of today.
                    int _betalingsId = int.Parse(SelectForm.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value.ToString());


                    Landaro.Utilities.EF.BETALBET id = Landaro.Functions.InMemoryLists.TermsOfPayment().Where(w => w.Nr == _betalingsId).FirstOrDefault();

                    // A number with no matching terms still proceeds, with empty text and the due
                    // date from GetdueDate.
                    if (id != null)
                    {
                        _BetalingTxt = id.Tekst;
                    }
                    short _betnr = 0;
                    short.TryParse(Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value), out _betnr);
                    PurchOrders.BetalBetNr = _betnr; ;
                    PurchOrders.BetalBetTxt = _BetalingTxt;

                    PurchOrders.ForfaldsDato = Landaro.Functions.GlobalFunctionsFunc.GetdueDate(_betalingsId, DateTime.Today);

                }
                catch
                {
                    PurchOrders.BetalBetNr = -1;
                    PurchOrders.BetalBetTxt = "";
                    PurchOrders.ForfaldsDato = DateTime.Today;
                }
                // The new order has no lines yet, so every total, discount, freight and weight
                // starts at zero.
                PurchOrders.Subtotal = 0.00M;
                decimal _Bundrabat_pct = 0.00M;
                PurchOrders.BundRabatPct = _Bundrabat_pct;
                PurchOrders.Fragt = 0.00M;
                PurchOrders.Momspligtigt = 0.00M;
                PurchOrders.Moms = 0.00M;
                PurchOrders.Ialt = 0.00M;
                PurchOrders.Alfa1 = "";
                PurchOrders.Alfa2 = "";
                PurchOrders.Alfa3 = "";
                PurchOrders.Weight = 0.00M;
                PurchOrders.TransaktionsArt = "F";
                PurchOrders.TransportMaade = "";
                PurchOrders.ProjNr = 0;
                PurchOrders.KontantRabat = 0.00M;

                PurchOrders.EkspNr = "";
                PurchOrders.Kasse = "";
                PurchOrders.PBSNr = "";
                PurchOrders.EDato = DateTime.Now;
                // Convert.ToString turns a DBNull cell into an empty string, while the cells read
                // with Value.ToString() need a non-null Value.
                PurchOrders.PDFEmail = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["email_p_default"].Value);
                PurchOrders.email_p_request = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["email_p_request"].Value);
                PurchOrders.email_p_requisition = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["email_p_requisition"].Value);
                PurchOrders.email_p_delivery_note = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["email_p_delivery_note"].Value);



                PurchOrders.Betalingskontrol = "";
                PurchOrders.FIK_ID = "";
                PurchOrders.EANNr = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["EANNr"].Value);
                PurchOrders.EANKontakt = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["EANKontakt"].Value);
                PurchOrders.added_from = 0;
                bool _pdfByMail = false;
                PurchOrders.PDFviaEmail = _pdfByMail;
                PurchOrders.CreatedFrom = (int)PurchOrdreCreatedFrom.Disk;
                // Plain "add" keeps AllPurchase and the other keys map to one status each, e.g.
                // "adddeliverynote" gives Followups; the description text and the enum number are
                // both stored.
                PurchStatus ps = PurchStatus.AllPurchase;
                try
                {
                    if (ButtonClicked == "addrequest") { ps = PurchStatus.Request; }
                    if (ButtonClicked == "addrequisition") { ps = PurchStatus.Requisition; }
                    if (ButtonClicked == "adddeliverynote") { ps = PurchStatus.Followups; }
                    if (ButtonClicked == "addinvoice") { ps = PurchStatus.Invoiced; }
                }
                catch (Exception)
                {
                }

                PurchOrders.OrdreStatus = Landaro.Utilities.SystemEnums.GetDescription(ps);
                PurchOrders.OrdreStatus_id = (int)ps;
                PurchOrders.BankNavn = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["BankNavn"].Value);
                PurchOrders.BankRegNr = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["BankRegNr"].Value);
                PurchOrders.BankKontoNr = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["BankKontoNr"].Value);
                PurchOrders.BankIBAN = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["BankIBAN"].Value);
                PurchOrders.BankSWITFT = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["BankSWITFT"].Value);
                int _BankOcrArtId = 0;
                int.TryParse(Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["BankOcrArtId"].Value), out _BankOcrArtId);
                PurchOrders.BankOcrArtId = _BankOcrArtId;
                PurchOrders.BankCreditorNoOCR = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["BankCreditorNoOCR"].Value);
                // bool.TryParse accepts only "True" or "False", in any case; anything else leaves
                // BankOcrLinje false.
                bool _BankOcrLinje = false; bool.TryParse(SelectForm.gridValgFrom.ActiveRow.Cells["BankOcrLinje"].Value.ToString(), out _BankOcrLinje);
                PurchOrders.BankOcrLinje = _BankOcrLinje;


                PurchOrders.RoundingAmount = 0.00M;
                int _order_processing = 0;
                PurchOrders.order_processing = _order_processing;
                PurchOrders.Dim = Convert.ToString(SelectForm.gridValgFrom.ActiveRow.Cells["Dim"].Value);
                PurchOrders.requisition_number = BilagsNr.ToString();
                // use_total_check follows the creditor setting buy_use_total_check, and the check
                // value starts at 0.
                if (Landaro.Parameters.creditor_settings.buy_use_total_check)
                {
                    PurchOrders.use_total_check=true;
                }else{ PurchOrders.use_total_check =false; }
                PurchOrders.total_check_value = 0.00M;
                PurchOrders.ship_to_id = 0;
                // Creator and last modifier are both the current user, stamped with the same
                // moment.
                PurchOrders.c_by = Utilities.GlobalVar._CurrentUserId;
                PurchOrders.c_date = DateTime.Now;
                PurchOrders.m_by = Utilities.GlobalVar._CurrentUserId;
                PurchOrders.m_date = DateTime.Now;

                // The header joins the form's shared PurchaseOrderContext, and its id is read only
                // after SavePurchaseOrderContext(false) has run.
                this.PurchaseOrderContext.PurchTable_TMP.Add(PurchOrders);

                SavePurchaseOrderContext(false);

                int purchOrder_Id = PurchOrders.id;
                // A window opened for one order takes the new draft as its one order.
                if (SingleAnnexNo > 0) { SingleAnnexNo = PurchOrders.BilagsNr; SingleCreditorNo = PurchOrders.FakKundeNr; }
                // The list reloads with the new id as its target, select_row_from_id then selects
                // that row in GridOrders, and ToolClick_indlaes runs with it selected.
                MainListData(true, purchOrder_Id, PurchaseOrder.SelectRowOn.rowid);

                Landaro.Utilities.GridFunction.select_row_from_id(this.GridOrders, purchOrder_Id);
                ToolClick_indlaes();
            }
            else
            {
                // Cancelling returns the toolbar to list state, with book, udlæs and print draft
                // left off, and closes any supplier-note alert.
                Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|orderflow|documents",
                    "book|udlæs|print draft", this.ultraToolbarsManager1);

                if (this.DesktopAlert_header.HasOpenWindows) { this.DesktopAlert_header.CloseAll(); }

                // When tab 0 is not already showing, tabs 1 to 3 are disabled and the view returns
                // to the list tab.
                if (this.mcTab.SelectedTab.Index != 0)
                {
                    this.mcTab.Tabs[1].Enabled = false;
                    this.mcTab.Tabs[2].Enabled = false;
                    this.mcTab.Tabs[3].Enabled = false;
                    this.mcTab.Tabs[0].Enabled = true;
                    this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                    this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                }

            }
            // The selection form is disposed only after all its grid values have been read, on
            // both the OK and the cancel path.
            SelectForm.Dispose();
        }


        #endregion
    }

}
