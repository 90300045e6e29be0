/*
 * Finishes a production order for an assembled item by turning its head row and component lines
 * into inventory records, ledger journal lines and batch or serial records, then writing them
 * together in one tracked database transaction. mps_finish first checks the setup: item groups and
 * the active company's fixed accounts must exist, and any group account that ends as "" falls back
 * to the error account. It then builds everything in memory: one inventory record for the finished
 * item and one per component, plus four lists of ledger records that become numbered system
 * journal lines. Once the journal check passes, book_system_kladde_mps builds the finance
 * transactions. Only after that are the voucher number drawn, the finance, inventory, archive and
 * batch records written and the temporary order deleted, all committing or rolling back as one.
 * Journal lines that fail the check are stored in the system journal table instead, and the method
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.mps_class;
using Landaro.Utilities.Enities;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities.Interfaces;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.Enities.annex_class;
using Landaro.Utilities.Enities.freight_class;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using Landaro.Utilities.Enities.mps_job_serie_class;
using Landaro.Utilities.Enities.mps_exe_class;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using Landaro.Utilities.Enities.attachment_class_util;
using ToolLib;
using Landaro.DAL;
using Landaro.Parameters;
using SplashScreen;
using Mps_status_enum = Landaro.Utilities.mps_status;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// Finishes one production order. It reads the head from _head_list[0] and the components
        /// from _line_list. It builds inventory postings, ledger lines and batch or serial records,
        /// books the ledger through book_system_kladde_mps, and then writes everything in one
        /// tracked transaction. It returns true only when that transaction commits. On success,
        /// mps_hvd_id holds the new archived head id and _mps_number_booked holds the voucher
        /// number. Setup problems are added to error_msg. _head_list must hold at least one
        /// element, because index 0 is read without a check.
        /// </summary>
        public static bool mps_finish(List<mps_table> _head_list, List<mps_line> _line_list, ref int mps_hvd_id, ref int _mps_number_booked, ref List<string> error_msg, ref List<string> msg_to_user, bool show_loader)
        {
            // status stays false unless the tracked transaction commits. Setup failures, a
            // rejected component and a failed journal check all leave it false or set it false
            // explicitly.
            bool status = false;

            // _thistransnr holds -1 until just before booking. There it is set to 0 and then
            // replaced through the out parameter of book_system_kladde_mps. The resulting number
            // is stamped on Good inventory records, the archived head, its lines and the batch or
            // serial records.
            long _thistransnr = -1;
            Guid _newguid;

            // These _pampo_ values describe the finished item taken from the head row. They are
            // filled once and reused for every component, so the component postings carry the
            // head's batch number and item number in their texts.
            string _pampo_varenr = "";           
            // _pampo_mængde is the order quantity of the finished item. Its sign chooses the line
            // type of new finished-item records, and it also chooses which side of every ledger
            // pair is built, for the finished item and for each component.
            decimal _pampo_mængde = 0.00M;
            // The zero-rate tax code found below is stored here. It is then written as tax_code on
            // every new inventory record and on every system journal line, and it stays 0 when no
            // single matching code exists.
            int _pampo_momskode = 0;
            // _pampo_kostpris is the unit cost of the finished item. Multiplied by _pampo_mængde
            // and rounded to two decimals, it gives both the inventory amount and the ledger
            // amounts of the finished item.
            decimal _pampo_kostpris = 0.00M;

            // The head dimension is copied onto the finished-item inventory record only. Every
            // ledger record built in this method gets an empty dimension instead.
            string _pampo_dim = "";
            // The head batch number is copied onto the finished-item record, onto every component
            // record and onto each batch or serial record, so all postings of one order share the
            // same batch.
            string _pampo_batch_no = "";

            // This exchange rate is written on every new inventory record. The ledger lines
            // likewise use a fixed rate of 100 in the company's standard currency, so everything
            // here is booked in that currency.
            decimal _exchange_rate = 100.00M;

            // These six accounts come from the active company's fixed-accounts row. The four stock
            // accounts are the starting values for each item's group accounts, and the error
            // account catches any group account that ends as "".
            string _faelkonto = "";
            string _afrundingskonto = "";
            string _lagkontoAfgangDrift = "";
            string _lagkontoAfgangStatus = "";
            string _lagkontoTilgangDrift = "";
            string _lagkontoTilgangStatus = "";

            // Both statuses start at their default here and are set to 0 again before posting. The
            // first is written on the finished-item record and the second on every component
            // record.
            Inven_trans_line_status _LT_status_fromcompletion = new Inven_trans_line_status();
            Inven_trans_line_status _LT_status_frombom = new Inven_trans_line_status();
            // _Lagermetode is read from the finished item's product row. Besides choosing the
            // finished item's ledger pattern, it also feeds the component ledger rule and the
            // final gate before journaling.
            Lagerkoder _Lagermetode = new Lagerkoder();

            // _annexno stays 0 while inventory records and texts are built. The real voucher
            // number is only drawn inside the tracked transaction and is then appended to texts
            // and stamped on records. Anything built before that point carries 0 until it is
            // overwritten.
            int _annexno = 0;
            // _doknr numbers the system journal lines from 1 upward. Later it is reset to 0 and
            // reused as a plain counter while the lines are archived.
            int _doknr = 0;

            // Despite its name, error means "still OK". It is set true before validation, and any
            // failed check sets it false to stop the later steps.
            bool error = false;

            // dt supplies the data adapter dt.da used for every read in this method, and the
            // connection dt.cn used to read back the new head identity. The using block disposes
            // it when the block ends, after any commit or rollback.
            using (db_conn dt = new db_conn())
            {

                // A null item number becomes "", which the final else branch reports as a missing
                // head item number.
                _pampo_varenr = _head_list[0].item_number != null ? _head_list[0].item_number : "";
                // A missing dimension or batch number becomes "", so the later string compares and
                // concatenations never see null.
                _pampo_dim = _head_list[0].Dim != null ? _head_list[0].Dim : "";
                _pampo_batch_no = _head_list[0].batch_number != null ? _head_list[0].batch_number : "";

                // If the head cost price is missing or cannot be parsed, the cost stays 0. All
                // amounts for the finished item then become 0, and their ledger lines are skipped
                // later because zero amounts are not journaled.
                _pampo_kostpris = 0.00M;
                // The head cost is read through ToString and TryParse. Any value whose text does
                // not parse in the current culture therefore leaves the cost at 0.
                if (_head_list[0].cost_price != null)
                    decimal.TryParse(_head_list[0].cost_price.ToString(), out _pampo_kostpris);

                // Without a loaded tax code list the zero-rate lookup is skipped, and
                // _pampo_momskode stays 0 for every posting.
                if (GlobalVar.tax_code_list != null)
                {
                    List<Landaro.Utilities.Enities.tax_code_class.tax_code_data> _tax_list = new List<Landaro.Utilities.Enities.tax_code_class.tax_code_data>();
                    // The tax code applied to all postings is the company's zero-rate code with
                    // short code "momsfri". It is used only when exactly one such code exists.
                    // With none or several matches it stays 0.
                    _tax_list = GlobalVar.tax_code_list.Where(x => x.Company == GlobalVar.ActiveId && x.vat_rate == 0.00M && x.vat_short_code.ToLower()== "momsfri").ToList();

                    // The short code is lowercased before it is compared, so "MomsFri" or
                    // "MOMSFRI" also match. The filter also requires the active company and a rate
                    // of exactly 0.
                    if (_tax_list.Count == 1)
                        _pampo_momskode = _tax_list[0].id;
                }

                // This is the last fallback location. It is used when neither the order row nor
                // the product gives a location greater than 0.
                int _Lokation_stdLokation = inventory_settings.default_location;

                List<accounting_record.accounting_record_1> _Bogfør_datatable_krediterings = new List<accounting_record.accounting_record_1>();
                List<accounting_record.accounting_record_1> _Bogfør_datatable_debitorings = new List<accounting_record.accounting_record_1>();

                // These two lists hold the component ledger records. They are journaled first,
                // debits before credits.
                List<accounting_record.accounting_record_1> _Bogfør_datatable_debitorings_lager = new List<accounting_record.accounting_record_1>();
                List<accounting_record.accounting_record_1> _Bogfør_datatable_krediterings_lager = new List<accounting_record.accounting_record_1>();

                // These two lists hold the finished item's ledger records. They are journaled
                // after the component lists, again debits before credits, and this order fixes the
                // sequence of journal line numbers.
                List<accounting_record.accounting_record_1> _Bogfør_datatable_debitorings_pampo = new List<accounting_record.accounting_record_1>();
                List<accounting_record.accounting_record_1> _Bogfør_datatable_krediterings_pampo = new List<accounting_record.accounting_record_1>();

                // _invenrec_list gathers every inventory record to be written, whether new or
                // reused. During the commit a record with id 0 is inserted and any other record is
                // updated.
                List<inven_transaction.InvenTransactions> _invenrec_list = new List<inven_transaction.InvenTransactions>();
                // _invenrec_list_in is a scratch list for the record fetched by identification id.
                // It is replaced on each lookup, and only its single element is moved into
                // _invenrec_list.
                List<inven_transaction.InvenTransactions> _invenrec_list_in = new List<inven_transaction.InvenTransactions>();
                // Batch and serial records are collected here without a head id or a voucher
                // number. They are linked to both only after the archived head exists inside the
                // transaction.
                List<inven_serie_no> _invensernos = new List<inven_serie_no>();

                // _varegrupper holds all item groups of the accounting. _varegrupper_list is
                // reused for each group lookup, first for the finished item and then for each
                // component in turn.
                List<VARGRP> _varegrupper = new List<VARGRP>();
                List<VARGRP> _varegrupper_list = new List<VARGRP>();


                DataTable _dt_invenrec = new DataTable();
                // These empty tables supply the schema needed to insert the matching records.
                // _dt_syskladde is only written back when the journal check fails.
                _dt_invenrec = db_get_empty_tables_func.get_empty_table(dt.da, "InvenTransactions");

                DataTable _dt_syskladde = new DataTable();
                // This table is filled from the current system journal. It becomes the target that
                // the journal lines are copied into and inserted from when the journal check
                // fails.
                _dt_syskladde = db_system_kladde_func.GetSysKladdeSales(dt.da);

                DataTable _dt_inven_seriernos = new DataTable();
                _dt_inven_seriernos = db_get_empty_tables_func.get_empty_table(dt.da, "inven_serie_no");

                DataTable _dt_inven_seriernos_in = new DataTable();
                _dt_inven_seriernos_in = db_get_empty_tables_func.get_empty_table(dt.da, "inven_serie_no");

                // From here on, error is true and each failed check below sets it false. Every
                // later step tests it before doing any work.
                error = true;

                DataTable _dt_vargrp = new DataTable();
                // The groups are read as a table and converted to a list, so that they can be
                // searched with LINQ by group number.
                _dt_vargrp = db_product_group_func.get_product_groups(dt.da);
                _varegrupper = list_converter.make_VARGRP_list_from_table(_dt_vargrp);

                // Posting accounts are chosen per item group. Without any groups, no account could
                // be resolved, so the run stops before any posting is built.
                if (!(_varegrupper.Count() > 0))
                {
                    error_msg.Add("Varegruppe fejl: Der findes ingen varegrupper i regnskabet!!");
                    error = false;
                }

                DataTable _dt_fastekonti = new DataTable();
                // The fixed accounts are read only when item groups exist. Without groups this
                // block is skipped, so only the group message is reported.
                if (error)
                {
                    // An empty result table is handled by the last else below, which adds the same
                    // message as a null converted list.
                    _dt_fastekonti = db_finance_accounts_func.get_faste_konti(dt.da);
                    if (_dt_fastekonti.Rows.Count > 0)
                    {
                        // The converted list is stored in GlobalVar.fastekonti_list_to_book, so
                        // this call replaces whatever that global held before.
                        GlobalVar.fastekonti_list_to_book = list_converter.create_faste_konti_list_from_table(_dt_fastekonti);
                        if (GlobalVar.fastekonti_list_to_book != null)
                        {
                            // Only the fixed-accounts row of the active company is used. If it is
                            // missing, every account stays "" and each check below adds its own
                            // message.
                            FasteKonti_class _foundrow = GlobalVar.fastekonti_list_to_book.FirstOrDefault(x => x.Company == GlobalVar.ActiveId);

                            // Leaving every account as "" here makes each of the six checks below
                            // fail. A missing company row therefore produces six separate
                            // messages.
                            if (_foundrow == null)
                            {
                                _faelkonto = "";
                                _afrundingskonto = "";
                                _lagkontoAfgangDrift = "";
                                _lagkontoAfgangStatus = "";
                                _lagkontoTilgangDrift = "";
                                _lagkontoTilgangStatus = "";
                            }
                            else
                            {
                                // Null and "" both end as "". The checks below therefore only need
                                // to test for "".
                                _faelkonto = _foundrow.Fejlkonto != null ? (_foundrow.Fejlkonto != "" ? _foundrow.Fejlkonto : "") : "";
                                _afrundingskonto = _foundrow.RoundingAccount != null ? (_foundrow.RoundingAccount != "" ? _foundrow.RoundingAccount : "") : "";
                                _lagkontoAfgangDrift = _foundrow.LagRegFinansKontoAfgang != null ? (_foundrow.LagRegFinansKontoAfgang != "" ? _foundrow.LagRegFinansKontoAfgang : "") : "";
                                _lagkontoAfgangStatus = _foundrow.LagFinansKontoAfgang != null ? (_foundrow.LagFinansKontoAfgang != "" ? _foundrow.LagFinansKontoAfgang : "") : "";
                                _lagkontoTilgangDrift = _foundrow.LagRegFinansKontoTilgang != null ? (_foundrow.LagRegFinansKontoTilgang != "" ? _foundrow.LagRegFinansKontoTilgang : "") : "";
                                _lagkontoTilgangStatus = _foundrow.LagFinansKontoTilgang != null ? (_foundrow.LagFinansKontoTilgang != "" ? _foundrow.LagFinansKontoTilgang : "") : "";
                            }
                        }
                        else
                        {
                            // This branch runs when the table had rows but the conversion gave
                            // null. The run stops, and the checks below still add a message for
                            // every account.
                            error_msg.Add("Fastekonti fejl: Kartotek indeholder ingen data!!");
                            error = false;
                            _faelkonto = "";
                            _afrundingskonto = "";
                            _lagkontoAfgangDrift = "";
                            _lagkontoAfgangStatus = "";
                            _lagkontoTilgangDrift = "";
                            _lagkontoTilgangStatus = "";
                        }
                    }
                    else
                    {
                        // This branch runs when the fixed-accounts table has no rows. The six
                        // checks below then add their own messages as well as this one.
                        error_msg.Add("Fastekonti fejl: Kartotek indeholder ingen data!!");
                        error = false;
                        _faelkonto = "";
                        _afrundingskonto = "";
                        _lagkontoAfgangDrift = "";
                        _lagkontoAfgangStatus = "";
                        _lagkontoTilgangDrift = "";
                        _lagkontoTilgangStatus = "";
                    }

                    // The error account is the fallback for every group account that resolves to
                    // "". That is why it must be present before any posting is built.
                    if (_faelkonto == "")
                    {
                        error_msg.Add("Opsætningsfejl: Fejlkonto mangler i fastekonti");
                        error = false;
                    }

                    // A missing rounding account stops the run in the same way as any other
                    // missing account.
                    if (_afrundingskonto == "")
                    {
                        error_msg.Add("Opsætningsfejl: Afrundningskonto mangler i fastekonti");
                        error = false;
                    }

                    // The four stock accounts checked below are the company-wide defaults for
                    // consumption, stock issue, purchase and stock receipt, and each item group
                    // may override them.
                    if (_lagkontoAfgangDrift == "")
                    {
                        error_msg.Add("Opsætningsfejl: Lager drift [Afgang] mangler i fastekonti");
                        error = false;
                    }

                    if (_lagkontoAfgangStatus == "")
                    {
                        error_msg.Add("Opsætningsfejl: Lager status [Afgang] mangler i fastekonti");
                        error = false;
                    }

                    if (_lagkontoTilgangDrift == "")
                    {
                        error_msg.Add("Opsætningsfejl: Lager drift [Tilgang] mangler i fastekonti");
                        error = false;
                    }
                    if (_lagkontoTilgangStatus == "")
                    {
                        error_msg.Add("Opsætningsfejl: Lager status [Tilgang] mangler i fastekonti");
                        error = false;
                    }
                }

                // _dt_p first holds the finished item's product row. It is later reused for the
                // identification-id lookups of the finished item and of each component.
                DataTable _dt_p = new DataTable();
                
                // All posting work happens only for a non-empty head item number and a fully valid
                // setup. Otherwise the method returns false without touching the database.
                if (_pampo_varenr != "" && error)
                {
                    // The wait dialog is shown here regardless of show_loader, and it is always
                    // closed at the end of this block. Inside the booking branch it is closed
                    // early and reopened only when show_loader is true.
                    CWaitFormSmall _waitdialog = new CWaitFormSmall();
                    _waitdialog.Show();
                    _waitdialog.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                    // Status 0 is written on every inventory record built here. During the commit,
                    // only records whose status equals Good receive the transaction number.
                    _LT_status_fromcompletion = 0;
                    _LT_status_frombom = 0;

                    _dt_p.Clear();
                    // The head item must resolve to exactly one product. If none or several are
                    // found, nothing is posted, error stays true, and the journal step then runs
                    // on empty lists.
                    _dt_p = db_products_func.get_product_by_product_no(_pampo_varenr, true, dt.da);

                    // Inside this branch the order quantity is parsed. If it is missing or cannot
                    // be parsed it stays 0, and a new finished-item record then gets quantity 0
                    // and line type 1.
                    if (_dt_p.Rows.Count == 1)
                    {
                        // The order quantity may be negative. Its sign picks the line type and
                        // decides which side of each ledger pair is booked.
                        if (_head_list[0].quantity != null)
                            decimal.TryParse(_head_list[0].quantity.ToString(), out _pampo_mængde);

                        // int.Parse throws on a non-numeric VareType. Unlike the TryParse calls
                        // around it, this line does not fall back to a default.
                        LagerVareTyper _varetype = (LagerVareTyper)int.Parse(_dt_p.Rows[0]["VareType"].ToString());

                        decimal _stdkost = 0.00M;
                        decimal.TryParse(_dt_p.Rows[0]["StdKost"].ToString(), out _stdkost);

                        // -1 marks "not given". The location is taken from the order row, then
                        // from the product, then from the default. Any result of 0 or less also
                        // falls through to the default.
                        int _thislocation = -1;

                        // If the order row's location cannot be parsed, TryParse writes 0 instead
                        // of keeping -1. The product's location is then skipped and the default
                        // location is used.
                        if (_head_list[0].location_id != null)
                            int.TryParse(_head_list[0].location_id.ToString(), out _thislocation);

                        // Only the -1 marker leads to the product's location. An order location of
                        // 0, or any negative value other than -1, goes straight to the default
                        // below.
                        if (_thislocation == -1)
                        {
                            // A DBNull product location keeps -1, which the next check turns into
                            // the default. A non-numeric product location parses to 0 and ends the
                            // same way.
                            if(_dt_p.Rows[0]["Lokation"]!=DBNull.Value)
                                int.TryParse(_dt_p.Rows[0]["Lokation"].ToString(), out _thislocation);
                        }

                        
                        // For example, an order location of 0 with a product location of 3 gives
                        // the default location. A missing order location with a product location
                        // of 3 gives 3.
                        if (!(_thislocation > 0))
                            _thislocation = _Lokation_stdLokation;

                        // Only an assembled item of this product type is finished here. For other
                        // types no postings are built, and the run ends with the stock-model
                        // message.
                        if(_varetype == LagerVareTyper.Stykliste)
                        {
                            // The stock method read here comes from the finished item. It is also
                            // used in each component's ledger rule and in the final gate, which
                            // requires Styk or StykOgKostpris.
                            _Lagermetode = 0;
                            int _lokation_lagermetode_temp=0;

                            // A non-numeric stock code parses to 0, and that 0 is cast to
                            // Lagerkoder like any other value.
                            int.TryParse(_dt_p.Rows[0]["Lagerkode"].ToString(), out _lokation_lagermetode_temp);
                            _Lagermetode = (Lagerkoder)_lokation_lagermetode_temp;

                            int _this_item_group = -1;
                            // _this_item_group starts at -1, but TryParse overwrites it with 0
                            // when the group text does not parse, so the lookup below then
                            // searches for group 0.
                            int.TryParse(_dt_p.Rows[0]["Gruppe"].ToString(), out _this_item_group);

                            string _DT_Forbrug_str = "";
                            string _KO_Lager_Afgang_str = "";
                            string _KO_Vare_str = "";
                            string _DT_Lager_Tilgang_str = "";

                            LagerPostLineTypes _medgaaende = 0;
                            LagerPostLineTypes _naergaaende = 0;

                            // Each of the four accounts starts from the fixed company account. An
                            // item group with exactly one match overrides every account that is
                            // not null, and any account still "" falls back to the error account.
                            _DT_Forbrug_str = _lagkontoAfgangDrift;
                            _KO_Lager_Afgang_str = _lagkontoAfgangStatus;
                            _KO_Vare_str = _lagkontoTilgangDrift;
                            _DT_Lager_Tilgang_str = _lagkontoTilgangStatus;

                            // A group number that matches none or several groups leaves the fixed
                            // company accounts in place.
                            _varegrupper_list = _varegrupper.Where(x => x.GruppeNr.Equals(_this_item_group)).ToList();

                            // For example, a group whose consumption account is null keeps the
                            // company consumption account. A group whose consumption account is ""
                            // sets it to "", and the step below then moves it to the error
                            // account.
                            if (_varegrupper_list.Count() == 1)
                            {
                                if (_varegrupper_list[0].VareForbrugFinansNr != null)
                                    _DT_Forbrug_str = _varegrupper_list[0].VareForbrugFinansNr;

                                if (_varegrupper_list[0].LagRegFinansNrAfgang != null)
                                    _KO_Lager_Afgang_str = _varegrupper_list[0].LagRegFinansNrAfgang;

                                if (_varegrupper_list[0].VareKobFinansNr != null)
                                    _KO_Vare_str = _varegrupper_list[0].VareKobFinansNr;

                                if (_varegrupper_list[0].LagRegFinansNrTilgang != null)
                                    _DT_Lager_Tilgang_str = _varegrupper_list[0].LagRegFinansNrTilgang;
                            }


                            // An account set to "" in the group, or left empty in the fixed
                            // accounts, ends on the error account. A ledger line therefore never
                            // goes out without an account.
                            if (_DT_Forbrug_str == "")
                                _DT_Forbrug_str = _faelkonto;
                            if (_KO_Lager_Afgang_str == "")
                                _KO_Lager_Afgang_str = _faelkonto;
                            if (_KO_Vare_str == "")
                                _KO_Vare_str = _faelkonto;
                            if (_DT_Lager_Tilgang_str == "")
                                _DT_Lager_Tilgang_str = _faelkonto;


                                // A positive identification_id points at an existing inventory
                                // record that is reused and updated. Otherwise a new record is
                                // created.
                                long _identification_id = 0;
                                // An identification id that cannot be parsed becomes 0 and takes
                                // the branch that builds a new record.
                                if (_head_list[0].identification_id != null)
                                    long.TryParse(_head_list[0].identification_id.ToString(), out _identification_id);

                                if (_identification_id > 0)
                                {
                                    
                                    // _dt_p is overwritten here, so it no longer holds the
                                    // finished item's product row. Every product column this
                                    // method needs was read before this point.
                                    _dt_p = new DataTable();
                                    _dt_p = db_inven_transactions_func.get_inven_transactions_by_identification_id(dt.da, _identification_id);

                                    // The existing record is reused only when exactly one row
                                    // matches. If no row or several rows match, a new record is
                                    // created instead.
                                    if (_dt_p.Rows.Count == 1)
                                    {

                                        _invenrec_list_in = new List<inven_transaction.InvenTransactions>();
                                        _invenrec_list_in = inven_transaction.gen_inven_transactions_list(_dt_p);
                                        // When the conversion gives null, or a list that does not
                                        // hold exactly one record, no finished-item inventory
                                        // record is added, while the ledger lines below are still
                                        // built.
                                        if (_invenrec_list_in != null)
                                        {
                                            if (_invenrec_list_in.Count() == 1)
                                            {
                                                
                                                inven_transaction.InvenTransactions _newrec = new inven_transaction.InvenTransactions();
                                                // The fetched object itself is modified. Because its
                                                // id is non-zero, the commit step updates that
                                                // record instead of inserting a new one.
                                                _newrec = _invenrec_list_in[0];

                                                // Only the fields set here change. The quantity,
                                                // item number, line type, cost price and closed flag
                                                // keep the values stored in the fetched record.
                                                _newrec.trans_date = System.DateTime.Today;

                                                _newrec.line_status = (int)_LT_status_fromcompletion;
                                                _newrec.posting_text = "Færdigmeld-stykliste [" + _pampo_varenr + "] ";

                                                _newrec.annex_no = _annexno;

                                                _newrec.batch_number = _pampo_batch_no;

                                                // Amounts are rounded to 2 decimals, away from zero
                                                // at the midpoint. For example, a cost of 1.005
                                                // times a quantity of 1 gives 1.01, and a cost of
                                                // 12.345 times 2 gives 24.69.
                                                _newrec.amount_total = Math.Round((_pampo_kostpris * _pampo_mængde), 2, MidpointRounding.AwayFromZero);
                                                _newrec.amount_total_rv = Math.Round((_pampo_kostpris * _pampo_mængde), 2, MidpointRounding.AwayFromZero);

                                                // line_action 5 marks a reused finished-item record.
                                                // New records for the finished item use 4, and
                                                // component records use 6.
                                                _newrec.line_action = 5;

                                                _newrec.location_id = _thislocation;
                                                _newrec.dimension = _pampo_dim;

                                                _newrec.m_date = System.DateTime.Now;
                                                _newrec.m_by = GlobalVar._CurrentUserId;

                                                _invenrec_list.Add(_newrec);

                                            }
                                        }
                                        
                                    }
                                    else
                                    {
                                        
                                        // This branch runs when the identification id is positive
                                        // but the lookup returns no rows or several rows. It sets
                                        // the same fields as the branch for an identification id
                                        // of 0.
                                        inven_transaction.InvenTransactions _newrec = new inven_transaction.InvenTransactions();

                                        _newrec.Company = GlobalVar.ActiveId;
                                        _newrec.trans_date = System.DateTime.Today;

                                        _newrec.item_number = _pampo_varenr;
                                        _newrec.posting_text = "Færdigmeld-stykliste [" + _pampo_varenr + "] ";

                                        _newrec.location_id = _thislocation;
                                        // Line type 0 is used for a positive quantity and 1 for
                                        // zero or a negative quantity.
                                        _newrec.line_type = _pampo_mængde > 0.00M ? 0 : 1;
                                        _newrec.line_status = (int)_LT_status_fromcompletion;

                                        _newrec.annex_no = _annexno;

                                        // The record is booked in the company's standard currency
                                        // at the fixed rate set at the top of the method.
                                        _newrec.currency = GlobalVar.ActiveStdValuta;
                                        _newrec.exchange_rate = _exchange_rate;

                                        // The finished item enters stock with the order quantity
                                        // as it stands, so a negative order quantity gives a
                                        // negative stock movement.
                                        _newrec.quantity = _pampo_mængde;
                                        _newrec.dimension = _pampo_dim;
                                        _newrec.serial_number = "";
                                        _newrec.batch_number = _pampo_batch_no;
                                        // New finished-item records are created already closed.
                                        _newrec.closed = true;

                                        // The cost price copies the head value as it is, while the
                                        // amounts below use the parsed _pampo_kostpris.
                                        _newrec.cost_price = _head_list[0].cost_price;

                                        _newrec.sales_price = 0.00M;
                                        _newrec.sales_price_rv = 0.00M;

                                        // Both amount fields receive the same rounded value. For
                                        // example, a cost of 12.50 and a quantity of 4 give 50.00.
                                        _newrec.amount_total = Math.Round((_pampo_kostpris * _pampo_mængde), 2, MidpointRounding.AwayFromZero);
                                        _newrec.amount_total_rv = Math.Round((_pampo_kostpris * _pampo_mængde), 2, MidpointRounding.AwayFromZero);
                                        // The vat_code takes the company's standard code, while
                                        // tax_code takes the zero-rate code found above. Both VAT
                                        // amounts stay 0.
                                        _newrec.vat_code = GlobalVar.ActiveStdMomsKode.ToString();

                                        _newrec.vat_amount = 0.00M;
                                        _newrec.vat_amount_rv = 0.00M;

                                        _newrec.line_discount = 0.00M;
                                        _newrec.bottom_discount = 0.00M;

                                        // The account and account name stay empty on inventory
                                        // records. Ledger accounts are carried only by the
                                        // accounting records built further down.
                                        _newrec.account = "";
                                        _newrec.account_name = "";

                                        _newrec.line_action = 4;

                                        // trans_akt stays 0 here. During the commit it is set to
                                        // the finance transaction number, and only for records
                                        // whose status is Good.
                                        _newrec.trans_akt = 0;
                                        // A new record carries identification id 0. The commit
                                        // tells new records from reused ones by their id, not by
                                        // this field.
                                        _newrec.identification_id = 0;

                                        // The creation and modification stamps use the current
                                        // time, while trans_date uses today's date without a time
                                        // part.
                                        _newrec.c_date = System.DateTime.Now;
                                        _newrec.c_by = GlobalVar._CurrentUserId;

                                        _newrec.m_date = System.DateTime.Now;
                                        _newrec.m_by = GlobalVar._CurrentUserId;

                                        _newrec.tax_code = _pampo_momskode;


                                        _invenrec_list.Add(_newrec);
                                    }
                                }
                                else //identification_id== 0
                                {
                                    // This branch runs when the head has no identification id, one
                                    // that cannot be parsed, or a value of 0 or less. Its field
                                    // values match those of the new-record branch above.
                                    inven_transaction.InvenTransactions _newrec = new inven_transaction.InvenTransactions();

                                    _newrec.Company = GlobalVar.ActiveId;
                                    _newrec.trans_date = System.DateTime.Today;

                                    _newrec.item_number = _pampo_varenr;
                                    _newrec.posting_text = "Færdigmeld-stykliste [" + _pampo_varenr + "] ";

                                    _newrec.location_id = _thislocation;
                                    _newrec.line_type = _pampo_mængde > 0.00M ? 0 : 1;
                                    _newrec.line_status = (int)_LT_status_fromcompletion;

                                    _newrec.annex_no = _annexno;

                                    _newrec.currency = GlobalVar.ActiveStdValuta;
                                    _newrec.exchange_rate = _exchange_rate;
                                    _newrec.quantity = _pampo_mængde;
                                    _newrec.dimension = _pampo_dim;

                                    _newrec.serial_number = "";
                                    _newrec.batch_number = _pampo_batch_no;
                                    _newrec.closed = true;

                                    _newrec.cost_price = _head_list[0].cost_price;
                                    _newrec.sales_price = 0.00M;
                                    _newrec.sales_price_rv = 0.00M;

                                    _newrec.amount_total = Math.Round((_pampo_kostpris * _pampo_mængde), 2, MidpointRounding.AwayFromZero);
                                    _newrec.amount_total_rv = Math.Round((_pampo_kostpris * _pampo_mængde), 2, MidpointRounding.AwayFromZero);
                                    _newrec.vat_code = GlobalVar.ActiveStdMomsKode.ToString();
                                    _newrec.vat_amount = 0.00M;
                                    _newrec.vat_amount_rv = 0.00M;

                                    _newrec.line_discount = 0.00M;
                                    _newrec.bottom_discount = 0.00M;

                                    _newrec.account = "";
                                    _newrec.account_name = "";

                                    _newrec.line_action = 4;

                                    _newrec.trans_akt = 0;
                                    _newrec.identification_id = 0;


                                    _newrec.c_date = System.DateTime.Now;
                                    _newrec.c_by = GlobalVar._CurrentUserId;

                                    _newrec.m_date = System.DateTime.Now;
                                    _newrec.m_by = GlobalVar._CurrentUserId;

                                    _newrec.tax_code = _pampo_momskode;
                                  

                                    _invenrec_list.Add(_newrec);
                                }

                                // For the StykOgKostpris method the finished item gets a balanced
                                // pair of stock and value lines. For any other method only one
                                // debit line is built, which lands in the consumption or purchase
                                // account.
                                if (_Lagermetode == Lagerkoder.StykOgKostpris)
                                {
                                    accounting_record.accounting_record_1 _krediterings = new accounting_record.accounting_record_1();
                                    accounting_record.accounting_record_1 _debitorings = new accounting_record.accounting_record_1();

                                    // For a quantity of 0, neither branch runs, so no ledger line
                                    // is built for the finished item.
                                    if (_pampo_mængde < 0.00M)
                                    {
                                        _krediterings.account_no = _KO_Lager_Afgang_str;
                                        // The credit is the positive value of a negative quantity.
                                        // For example, a cost of 10 and a quantity of -3 give a
                                        // credit of 30, while the debit below gets -30, so the
                                        // pair nets to zero.
                                        _krediterings.amount_rv = Math.Round(_pampo_kostpris * _pampo_mængde * -1, 2, MidpointRounding.AwayFromZero);
                                        _krediterings.amount_val = Math.Round(_pampo_kostpris * _pampo_mængde * -1, 2, MidpointRounding.AwayFromZero);
                                        _krediterings.dimension = "";
                                        _krediterings.text_record = "Færdigmeld-stykliste [" + _pampo_varenr + "] ";
                                        _krediterings.vat_rv = 0.00M;
                                        _krediterings.vat_val = 0.00M;
                                        _Bogfør_datatable_krediterings_pampo.Add(_krediterings);

                                        // The consumption account receives the signed value, which
                                        // is negative for a negative quantity.
                                        _debitorings.account_no = _DT_Forbrug_str;
                                        _debitorings.amount_rv = Math.Round((_pampo_kostpris * _pampo_mængde), 2, MidpointRounding.AwayFromZero);
                                        _debitorings.amount_val = Math.Round((_pampo_kostpris * _pampo_mængde), 2, MidpointRounding.AwayFromZero);
                                        _debitorings.dimension = "";
                                        _debitorings.text_record = "Færdigmeld-stykliste [" + _pampo_varenr + "] ";
                                        _debitorings.vat_rv = 0.00M;
                                        _debitorings.vat_val = 0.00M;
                                        _Bogfør_datatable_debitorings_pampo.Add(_debitorings);
                                    }
                                    else if (_pampo_mængde > 0.00M)
                                    {
                                        // For a positive quantity the signs flip. A cost of 10 and
                                        // a quantity of 3 give 30 on the stock-receipt account and
                                        // -30 on the purchase account.
                                        _krediterings.account_no = _DT_Lager_Tilgang_str;
                                        _krediterings.amount_rv = Math.Round((_pampo_kostpris * _pampo_mængde), 2, MidpointRounding.AwayFromZero);
                                        _krediterings.amount_val = Math.Round((_pampo_kostpris * _pampo_mængde), 2, MidpointRounding.AwayFromZero);
                                        _krediterings.dimension = "";
                                        _krediterings.text_record = "Færdigmeld-stykliste [" + _pampo_varenr + "] ";
                                        _krediterings.vat_rv = 0.00M;
                                        _krediterings.vat_val = 0.00M;
                                        _Bogfør_datatable_krediterings_pampo.Add(_krediterings);

                                        // The purchase account receives the negated value, so a
                                        // positive quantity gives a negative amount on that
                                        // account.
                                        _debitorings.account_no = _KO_Vare_str;
                                        _debitorings.amount_rv = Math.Round(_pampo_kostpris * _pampo_mængde * -1, 2, MidpointRounding.AwayFromZero);
                                        _debitorings.amount_val = Math.Round(_pampo_kostpris * _pampo_mængde * -1, 2, MidpointRounding.AwayFromZero);
                                        _debitorings.dimension = "";
                                        _debitorings.text_record = "Færdigmeld-stykliste [" + _pampo_varenr + "] ";
                                        _debitorings.vat_rv = 0.00M;
                                        _debitorings.vat_val = 0.00M;
                                        _Bogfør_datatable_debitorings_pampo.Add(_debitorings);
                                    }
                                }
                                else
                                {
                                    accounting_record.accounting_record_1 _krediterings = new accounting_record.accounting_record_1();
                                    accounting_record.accounting_record_1 _debitorings = new accounting_record.accounting_record_1();

                                    // With a negative quantity only the consumption account is
                                    // posted, with the signed value. For example, a cost of 10 and
                                    // a quantity of -3 give -30, and no paired credit is built.
                                    if (_pampo_mængde < 0.00M)
                                    {
                                        _debitorings.account_no = _DT_Forbrug_str;
                                        _debitorings.amount_rv = Math.Round((_pampo_kostpris * _pampo_mængde), 2, MidpointRounding.AwayFromZero);
                                        _debitorings.amount_val = Math.Round((_pampo_kostpris * _pampo_mængde), 2, MidpointRounding.AwayFromZero);
                                        _debitorings.dimension = "";
                                        _debitorings.text_record = "Færdigmeld-stykliste [" + _pampo_varenr + "] ";
                                        _debitorings.vat_rv = 0.00M;
                                        _debitorings.vat_val = 0.00M;
                                        _Bogfør_datatable_debitorings_pampo.Add(_debitorings);
                                    }
                                    else if (_pampo_mængde > 0.00M)
                                    {
                                        // With a positive quantity only the purchase account is
                                        // posted, with the negated value. For example, a cost of
                                        // 10 and a quantity of 3 give -30.
                                        _debitorings.account_no = _KO_Vare_str;
                                        _debitorings.amount_rv = Math.Round(_pampo_kostpris * _pampo_mængde * -1, 2, MidpointRounding.AwayFromZero);
                                        _debitorings.amount_val = Math.Round(_pampo_kostpris * _pampo_mængde * -1, 2, MidpointRounding.AwayFromZero);
                                        _debitorings.dimension = "";
                                        _debitorings.text_record = "Færdigmeld-stykliste [" + _pampo_varenr + "] ";
                                        _debitorings.vat_rv = 0.00M;
                                        _debitorings.vat_val = 0.00M;
                                        _Bogfør_datatable_debitorings_pampo.Add(_debitorings);
                                    }
                                }

                            // A batch record is created only when the head has a non-empty batch
                            // number. Its remaining quantity and production quantity both equal
                            // the order quantity.
                            if (_head_list[0].batch_number != null)
                            {
                                // An empty batch number is treated like a missing one and builds
                                // no batch record.
                                if (_head_list[0].batch_number != "")
                                {
                                    inven_serie_no _newRec_invenseriernos = new inven_serie_no();

                                    _newRec_invenseriernos.batch_no = _pampo_batch_no;
                                    // These records take Company from the head row, while the
                                    // inventory records take the active company.
                                    _newRec_invenseriernos.Company = _head_list[0].Company;
                                    _newRec_invenseriernos.creditor_no = "";
                                    _newRec_invenseriernos.debitor_no = "";
                                    _newRec_invenseriernos.invoice_date = null;
                                    _newRec_invenseriernos.invoice_id = 0;
                                    _newRec_invenseriernos.invoice_no = 0;
                                    _newRec_invenseriernos.item_no = _pampo_varenr;
                                    _newRec_invenseriernos.line_module = 2;

                                    // Line type 2 means the record has both a batch and serial
                                    // numbers. Line type 0 means batch only.
                                    if (_head_list[0].serial_number != null)
                                    {
                                        if (_head_list[0].serial_number != "")
                                            _newRec_invenseriernos.line_type = 2;
                                        else
                                            _newRec_invenseriernos.line_type = 0;
                                    }
                                    else
                                        _newRec_invenseriernos.line_type = 0;

                                    // mps_date is today's date without a time part.
                                    _newRec_invenseriernos.mps_date = System.DateTime.Today.Date;
                                    _newRec_invenseriernos.mps_id = 0;
                                    _newRec_invenseriernos.mps_no = 0;
                                    _newRec_invenseriernos.purch_date = null;
                                    _newRec_invenseriernos.purch_id = 0;
                                    _newRec_invenseriernos.purch_no = 0;
                                    // The purchase and sales fields start at 0, and only the
                                    // production quantities are filled.
                                    _newRec_invenseriernos.purch_quantity = 0.00M;

                                    _newRec_invenseriernos.rest_quantity = _pampo_mængde;

                                    _newRec_invenseriernos.sales_id = 0;
                                    _newRec_invenseriernos.sales_quantity = 0.00M;
                                    _newRec_invenseriernos.serie_number = "";
                                    _newRec_invenseriernos.trans_akt = 0;
                                    _newRec_invenseriernos.mps_quantity = _pampo_mængde;

                                    _invensernos.Add(_newRec_invenseriernos);
                                }
                            }

                            // Each non-empty serial number in the head becomes its own record with
                            // a quantity of 1. Empty entries are skipped, but they still advance
                            // _lopenr.
                            if (_head_list[0].serial_number != null)
                            {
                                if (_head_list[0].serial_number != "")
                                {
                                    List<string> _sernos = new List<string>();
                                    // The head's serial text is turned into a list, one entry per
                                    // serial number, and each entry is handled below.
                                    _sernos = serie_no_string_to_list(_head_list[0].serial_number);

                                    if (_sernos.Count() > 0)
                                    {
                                        string _serno = "";
                                        int _lopenr = 0;
                                        foreach (string _sern in _sernos)
                                        {

                                            _lopenr++;
                                            _serno = _sern;
                                            if (_sern != "")
                                            {
                                                inven_serie_no _newRec_invenseriernos = new inven_serie_no();

                                                // Every serial record also carries the head batch
                                                // number, which may be "".
                                                _newRec_invenseriernos.batch_no = _pampo_batch_no;
                                                _newRec_invenseriernos.Company = _head_list[0].Company;
                                                _newRec_invenseriernos.creditor_no = "";
                                                _newRec_invenseriernos.debitor_no = "";
                                                _newRec_invenseriernos.invoice_date = null;
                                                _newRec_invenseriernos.invoice_id = 0;
                                                _newRec_invenseriernos.invoice_no = 0;
                                                _newRec_invenseriernos.item_no = _pampo_varenr;
                                                _newRec_invenseriernos.line_module = 2;

                                                // Here line type 2 means the serial number also has
                                                // a batch, and line type 1 means serial only.
                                                if (_pampo_batch_no != null)
                                                {
                                                    if (_pampo_batch_no != "")
                                                        _newRec_invenseriernos.line_type = 2;
                                                    else
                                                        _newRec_invenseriernos.line_type = 1;
                                                }
                                                else
                                                    _newRec_invenseriernos.line_type = 1;

                                                _newRec_invenseriernos.mps_date = System.DateTime.Today.Date;
                                                _newRec_invenseriernos.mps_id = 0;
                                                _newRec_invenseriernos.mps_no = 0;
                                                _newRec_invenseriernos.purch_date = null;
                                                _newRec_invenseriernos.purch_id = 0;
                                                _newRec_invenseriernos.purch_no = 0;
                                                _newRec_invenseriernos.purch_quantity = 0.00M;
                                                // Each serial number stands for exactly one unit.
                                                // Five serials therefore give five records with a
                                                // total quantity of 5, whatever the order quantity
                                                // is.
                                                _newRec_invenseriernos.rest_quantity = 1.00M;

                                                _newRec_invenseriernos.sales_id = 0;
                                                _newRec_invenseriernos.sales_quantity = 0.00M;
                                                _newRec_invenseriernos.serie_number = _serno;
                                                _newRec_invenseriernos.trans_akt = 0;

                                                _newRec_invenseriernos.mps_quantity = 1;

                                                _invensernos.Add(_newRec_invenseriernos);
                                            }
                                        }
                                    }
                                }
                            }
                            _waitdialog.settext1("Færdigm. Stykliste - [ Varenummer " + _pampo_varenr + "]..", 100);

                            // Components are processed only while the run is still valid. A
                            // missing product or an assembled item among the lines sets error to
                            // false.
                            if (_line_list.Count() > 0 && error)
                            {
                                foreach (mps_line _line1 in _line_list)
                                {
                                    string _stykVarenr = _line1.item_number;

                                    DataTable _dt_stylisteline = new DataTable();
                                    // Each component is looked up by its item number. The product
                                    // row supplies its type, group, stock code and default
                                    // location.
                                    _dt_stylisteline = db_products_func.get_product_by_product_no(_stykVarenr, true, dt.da);

                                    // The wait dialog shows each component's item number while
                                    // that component is processed.
                                    _waitdialog.settext1("Færdigm. Stykliste - [ Varenummer " + _stykVarenr + "]..", 100);

                                    // A component item number that does not resolve to exactly one
                                    // product rejects the whole order.
                                    if (_dt_stylisteline.Rows.Count == 1)
                                    {
                                        int _vareType = -1;

                                        // TryParse writes 0 on failure, so a non-numeric VareType
                                        // becomes 0 and the -1 start value is never kept. Unlike
                                        // the head's type, a bad value here does not throw.
                                        int.TryParse(_dt_stylisteline.Rows[0]["VareType"].ToString(), out _vareType);
                                        LagerVareTyper _varetype_stykliste = (LagerVareTyper)_vareType;

                                        // If the line cost or quantity is missing or cannot be
                                        // parsed, it stays 0. The component's amounts, and
                                        // therefore its ledger lines, then become 0 and are
                                        // skipped.
                                        decimal _pampo_kostpris_stykliste = 0.00M;

                                        if (_line1.cost_price != null)
                                            decimal.TryParse(_line1.cost_price.ToString(), out _pampo_kostpris_stykliste);

                                        decimal _pampo_mængde_stykliste = 0.00M;

                                        // The line quantity is used as the component's total. It
                                        // is not multiplied by the order quantity here.
                                        if (_line1.quantity != null)
                                            decimal.TryParse(_line1.quantity.ToString(), out _pampo_mængde_stykliste);

                                        int _this_item_group_part = -1;

                                        // A DBNull group leaves -1, which matches only a group
                                        // with that number. Otherwise the company accounts apply.
                                        if (_dt_stylisteline.Rows[0]["Gruppe"] != DBNull.Value)
                                            int.TryParse(_dt_stylisteline.Rows[0]["Gruppe"].ToString(), out _this_item_group_part);

                                        Lagerkoder _Lagermetode_stykliste = 0;
                                        int _lagermetode_stykliste_temp = 0;

                                        // A DBNull stock code leaves 0, the same value that a
                                        // non-numeric code gives.
                                        if (_dt_stylisteline.Rows[0]["Lagerkode"] != DBNull.Value)
                                            int.TryParse(_dt_stylisteline.Rows[0]["Lagerkode"].ToString(), out _lagermetode_stykliste_temp);

                                        _Lagermetode_stykliste = (Lagerkoder)_lagermetode_stykliste_temp;

                                        string _pampo_dim_stykliste = "";

                                        if (_line1.Dim != null)
                                            _pampo_dim_stykliste = _line1.Dim;

                                        // _thislocation is reused per component. It is reset to -1
                                        // so that the location of the head or the previous line
                                        // does not carry over.
                                        _thislocation = -1;

                                        // The location follows the head's rule: first the order
                                        // line, then the product, then the default, with any
                                        // result of 0 or less going to the default.
                                        if (_line1.location_id != null)
                                            int.TryParse(_line1.location_id.ToString(), out _thislocation);

                                        if (_thislocation == -1)
                                        {
                                            if (_dt_stylisteline.Rows[0]["Lokation"] != DBNull.Value)
                                                int.TryParse(_dt_stylisteline.Rows[0]["Lokation"].ToString(), out _thislocation);
                                        }

                                        if (!(_thislocation > 0))
                                            _thislocation = _Lokation_stdLokation;



                                        // These accounts are resolved in the same way as for the
                                        // finished item, but from the component's own item group.
                                        string _DT_Forbrug_str_stykliste = "";
                                        string _KO_Lager_Afgang_str_stykliste = "";
                                        string _KO_Vare_str_stykliste = "";
                                        string _DT_Lager_Tilgang_str_stykliste = "";

                                        // Component accounts start from the same company stock
                                        // accounts as the finished item, before the component's
                                        // own group overrides them.
                                        _DT_Forbrug_str_stykliste = _lagkontoAfgangDrift;
                                        _KO_Lager_Afgang_str_stykliste = _lagkontoAfgangStatus;
                                        _KO_Vare_str_stykliste = _lagkontoTilgangDrift;
                                        _DT_Lager_Tilgang_str_stykliste = _lagkontoTilgangStatus;

                                        // The lookup uses the component's own group number, so a
                                        // component and the finished item can post to different
                                        // accounts.
                                        _varegrupper_list = _varegrupper.Where(x => x.GruppeNr.Equals(_this_item_group_part)).ToList();

                                        if (_varegrupper_list.Count() == 1)
                                        {
                                            if (_varegrupper_list[0].VareForbrugFinansNr != null)
                                                _DT_Forbrug_str_stykliste = _varegrupper_list[0].VareForbrugFinansNr;

                                            if (_varegrupper_list[0].LagRegFinansNrAfgang != null)
                                                _KO_Lager_Afgang_str_stykliste = _varegrupper_list[0].LagRegFinansNrAfgang;

                                            if (_varegrupper_list[0].VareKobFinansNr != null)
                                                _KO_Vare_str_stykliste = _varegrupper_list[0].VareKobFinansNr;

                                            if (_varegrupper_list[0].LagRegFinansNrTilgang != null)
                                                _DT_Lager_Tilgang_str_stykliste = _varegrupper_list[0].LagRegFinansNrTilgang;
                                        }
                                        
                                        // As for the finished item, any component account that
                                        // ends as "" goes to the error account.
                                        if (_DT_Forbrug_str_stykliste == "")
                                            _DT_Forbrug_str_stykliste = _faelkonto;
                                        if (_KO_Lager_Afgang_str_stykliste == "")
                                            _KO_Lager_Afgang_str_stykliste = _faelkonto;
                                        if (_KO_Vare_str_stykliste == "")
                                            _KO_Vare_str_stykliste = _faelkonto;
                                        if (_DT_Lager_Tilgang_str_stykliste == "")
                                            _DT_Lager_Tilgang_str_stykliste = _faelkonto;

                                        // A component of the assembled-item type is not allowed.
                                        // It is rejected further down with its own message.
                                        if (_vareType != (int)LagerVareTyper.Samlevare)
                                        {
                                            long _identification_id_stykliste = 0;

                                            // A component line without an identification id, or
                                            // with one that cannot be parsed, gets a new record.
                                            if (_line1.identification_id != null)
                                                long.TryParse(_line1.identification_id.ToString(), out _identification_id_stykliste);

                                            if (_identification_id_stykliste > 0)
                                            {

                                                // _dt_p is overwritten again for each component and
                                                // holds only the latest identification lookup.
                                                _dt_p = new DataTable();
                                                _dt_p = db_inven_transactions_func.get_inven_transactions_by_identification_id(dt.da, _identification_id_stykliste);

                                                // As for the finished item, exactly one match reuses
                                                // the stored record, and any other result builds a
                                                // new one.
                                                if (_dt_p.Rows.Count == 1)
                                                {
                                                    _invenrec_list_in = new List<inven_transaction.InvenTransactions>();
                                                    _invenrec_list_in = inven_transaction.gen_inven_transactions_list(_dt_p);
                                                    if (_invenrec_list_in != null)
                                                    {
                                                        if (_invenrec_list_in.Count() == 1)
                                                        {
                                                            // The fetched object is changed in place and keeps
                                                            // its id, so the commit updates it instead of
                                                            // inserting it.
                                                            inven_transaction.InvenTransactions _newrec = new inven_transaction.InvenTransactions();
                                                            _newrec = _invenrec_list_in[0];

                                                            _newrec.trans_date = System.DateTime.Today;

                                                            _newrec.line_status = (int)_LT_status_frombom;
                                                            // Component texts name the finished item and then,
                                                            // in parentheses, the component item.
                                                            _newrec.posting_text = "Færdigmeld-stykliste [" + _pampo_varenr + " (" + _stykVarenr + ")] ";

                                                            _newrec.annex_no = _annexno;
                                                            // Component records carry the finished item's batch
                                                            // number rather than a batch of their own.
                                                            _newrec.batch_number = _pampo_batch_no;

                                                            // The component value uses only the line quantity,
                                                            // negated. For example, a line quantity of 2 and a
                                                            // cost of 5 give -10.
                                                            _newrec.amount_total = Math.Round((_pampo_mængde_stykliste * -1.00M * _pampo_kostpris_stykliste), 2, MidpointRounding.AwayFromZero);
                                                            _newrec.amount_total_rv = Math.Round((_pampo_mængde_stykliste * -1.00M * _pampo_kostpris_stykliste), 2, MidpointRounding.AwayFromZero);

                                                            _newrec.line_action = 6;

                                                            // As for the finished item, a reused component
                                                            // record has its location set to the
                                                            // resolved location id.
                                                            _newrec.location_id = _thislocation;
                                                            _newrec.dimension = _pampo_dim_stykliste;  

                                                            _newrec.m_date = System.DateTime.Now;
                                                            _newrec.m_by = GlobalVar._CurrentUserId;


                                                            _invenrec_list.Add(_newrec);

                                                        }
                                                    }
                                                   
                                                }
                                                else
                                                {
                                                    inven_transaction.InvenTransactions _newrec = new inven_transaction.InvenTransactions();
                                                    _newrec.Company = GlobalVar.ActiveId;
                                                    _newrec.trans_date = System.DateTime.Today;

                                                    _newrec.item_number = _stykVarenr;
                                                    _newrec.posting_text = "Færdigmeld-stykliste [" + _pampo_varenr + " (" + _stykVarenr + ")] ";

                                                    _newrec.location_id = _thislocation;
                                                    // The line type follows the line quantity, while the
                                                    // stored quantity is negated. For example, a line
                                                    // quantity of 10 gives line type 0 and quantity -10.
                                                    _newrec.line_type = _pampo_mængde_stykliste > 0.00M ? 0 : 1;
                                                    _newrec.line_status = (int)_LT_status_frombom;

                                                    _newrec.annex_no = _annexno;

                                                    _newrec.currency = GlobalVar.ActiveStdValuta;
                                                    _newrec.exchange_rate = _exchange_rate;

                                                    // The line quantity already holds the order quantity
                                                    // times the quantity per unit, so it is only negated,
                                                    // because components leave stock. For example, a line
                                                    // quantity of 10 gives -10.
                                                    _newrec.quantity = _pampo_mængde_stykliste * -1.00M;
                                                    _newrec.dimension = _pampo_dim_stykliste;
                                                    _newrec.serial_number = "";
                                                    _newrec.batch_number = _pampo_batch_no;
                                                    _newrec.closed = true;

                                                    // Unlike the finished item, the component record
                                                    // stores the parsed cost price, so a missing line
                                                    // cost appears here as 0.
                                                    _newrec.cost_price = _pampo_kostpris_stykliste;

                                                    _newrec.sales_price = 0.00M;
                                                    _newrec.sales_price_rv = 0.00M;


                                                    _newrec.amount_total = Math.Round((_pampo_mængde_stykliste * -1.00M * _pampo_kostpris_stykliste), 2, MidpointRounding.AwayFromZero);
                                                    _newrec.amount_total_rv = Math.Round((_pampo_mængde_stykliste * -1.00M * _pampo_kostpris_stykliste), 2, MidpointRounding.AwayFromZero);

                                                    _newrec.vat_code = GlobalVar.ActiveStdMomsKode.ToString();

                                                    _newrec.vat_amount = 0.00M;
                                                    _newrec.vat_amount_rv = 0.00M;

                                                    _newrec.line_discount = 0.00M;
                                                    _newrec.bottom_discount = 0.00M;

                                                    _newrec.account = "";
                                                    _newrec.account_name = "";

                                                    _newrec.line_action = 6;

                                                    _newrec.trans_akt = 0;
                                                    _newrec.identification_id = 0;

                                                    _newrec.c_date = System.DateTime.Now;
                                                    _newrec.c_by = GlobalVar._CurrentUserId;

                                                    _newrec.m_date = System.DateTime.Now;
                                                    _newrec.m_by = GlobalVar._CurrentUserId;

                                                    _newrec.tax_code = _pampo_momskode;



                                                    _invenrec_list.Add(_newrec);
                                                }
                                            }
                                            else
                                            {
                                                // This branch runs for a component line with no
                                                // positive identification id. It sets the same
                                                // fields as the branch above.
                                                inven_transaction.InvenTransactions _newrec = new inven_transaction.InvenTransactions();
                                                _newrec.Company = GlobalVar.ActiveId;
                                                _newrec.trans_date = System.DateTime.Today;

                                                _newrec.item_number = _stykVarenr;
                                                _newrec.posting_text = "Færdigmeld-stykliste [" + _pampo_varenr + " (" + _stykVarenr + ")] ";

                                                _newrec.location_id = _thislocation;
                                                _newrec.line_type = _pampo_mængde_stykliste > 0.00M ? 0 : 1;
                                                _newrec.line_status = (int)_LT_status_frombom;

                                                _newrec.annex_no = _annexno;

                                                _newrec.currency = GlobalVar.ActiveStdValuta;
                                                _newrec.exchange_rate = _exchange_rate;

                                                _newrec.quantity = _pampo_mængde_stykliste * -1.00M;
                                                _newrec.dimension = _pampo_dim_stykliste;
                                                _newrec.serial_number = "";
                                                _newrec.batch_number = _pampo_batch_no;
                                                _newrec.closed = true;

                                                _newrec.cost_price = _pampo_kostpris_stykliste;

                                                _newrec.sales_price = 0.00M;
                                                _newrec.sales_price_rv = 0.00M;

                                                _newrec.amount_total = Math.Round((_pampo_mængde_stykliste * -1.00M * _pampo_kostpris_stykliste), 2, MidpointRounding.AwayFromZero);
                                                _newrec.amount_total_rv = Math.Round((_pampo_mængde_stykliste * -1.00M * _pampo_kostpris_stykliste), 2, MidpointRounding.AwayFromZero);

                                                _newrec.vat_code = GlobalVar.ActiveStdMomsKode.ToString();

                                                _newrec.vat_amount = 0.00M;
                                                _newrec.vat_amount_rv = 0.00M;

                                                _newrec.line_discount = 0.00M;
                                                _newrec.bottom_discount = 0.00M;

                                                _newrec.account = "";
                                                _newrec.account_name = "";

                                                _newrec.line_action = 6;

                                                _newrec.trans_akt = 0;
                                                _newrec.identification_id = 0;

                                                _newrec.c_date = System.DateTime.Now;
                                                _newrec.c_by = GlobalVar._CurrentUserId;

                                                _newrec.m_date = System.DateTime.Now;
                                                _newrec.m_by = GlobalVar._CurrentUserId;

                                                _newrec.tax_code = _pampo_momskode;



                                                _invenrec_list.Add(_newrec);
                                            }

                                            // Both records are created for every accepted
                                            // component, but only the ones filled below are added
                                            // to a list.
                                            accounting_record.accounting_record_1 _krediterings = new accounting_record.accounting_record_1();
                                            accounting_record.accounting_record_1 _debitorings = new accounting_record.accounting_record_1();

                                            // Service items get no ledger lines. A balanced pair
                                            // is built when either the finished item or the
                                            // component uses StykOgKostpris. Otherwise only the
                                            // debit line is built.
                                            if (_varetype_stykliste != LagerVareTyper.Tjenesteydelse && (_Lagermetode == Lagerkoder.StykOgKostpris || _Lagermetode_stykliste == Lagerkoder.StykOgKostpris))
                                            {
                                                // The side is chosen by the sign of the order
                                                // quantity, not the sign of the line quantity. An
                                                // order quantity of 0 gives no component ledger
                                                // lines.
                                                if (_pampo_mængde < 0.00M)
                                                {
                                                    // With a negative order quantity, the component's
                                                    // stock-receipt account gets cost times line
                                                    // quantity. For example, a cost of 4 and a line
                                                    // quantity of -3 give -12 here and 12 on the
                                                    // consumption account.
                                                    _krediterings.account_no = _DT_Lager_Tilgang_str_stykliste;
                                                    _krediterings.amount_rv = Math.Round(_pampo_kostpris_stykliste * _pampo_mængde_stykliste, 2, MidpointRounding.AwayFromZero);
                                                    _krediterings.amount_val = Math.Round(_pampo_kostpris_stykliste * _pampo_mængde_stykliste, 2, MidpointRounding.AwayFromZero);
                                                    _krediterings.dimension = "";
                                                    _krediterings.text_record = "Færdigmeld-stykliste [" + _pampo_varenr + " (" + _stykVarenr + ")] ";
                                                    _krediterings.vat_rv = 0.00M;
                                                    _krediterings.vat_val = 0.00M;
                                                    _Bogfør_datatable_krediterings_lager.Add(_krediterings);

                                                    _debitorings.account_no = _DT_Forbrug_str_stykliste;
                                                    // This debit amount uses the component's own cost
                                                    // price, the same as the paired credit, so the
                                                    // pair nets to zero.
                                                    _debitorings.amount_rv = Math.Round(_pampo_kostpris_stykliste * _pampo_mængde_stykliste * -1, 2, MidpointRounding.AwayFromZero);
                                                    _debitorings.amount_val = Math.Round(_pampo_kostpris_stykliste * _pampo_mængde_stykliste * -1, 2, MidpointRounding.AwayFromZero);
                                                    _debitorings.dimension = "";
                                                    _debitorings.text_record = "Færdigmeld-stykliste [" + _pampo_varenr + " (" + _stykVarenr + ")] ";
                                                    _debitorings.vat_rv = 0.00M;
                                                    _debitorings.vat_val = 0.00M;
                                                    _Bogfør_datatable_debitorings_lager.Add(_debitorings);
                                                }
                                                else if (_pampo_mængde > 0.00M)
                                                {
                                                    // For a positive order, stock issue is credited with
                                                    // the negated value and purchase is debited with the
                                                    // positive value. For example, a cost of 4 and a
                                                    // line quantity of 3 give -12 and 12.
                                                    _krediterings.account_no = _KO_Lager_Afgang_str_stykliste;
                                                    _krediterings.amount_rv = Math.Round(_pampo_kostpris_stykliste * _pampo_mængde_stykliste * -1, 2, MidpointRounding.AwayFromZero);
                                                    _krediterings.amount_val = Math.Round(_pampo_kostpris_stykliste * _pampo_mængde_stykliste * -1, 2, MidpointRounding.AwayFromZero);
                                                    _krediterings.dimension = "";
                                                    _krediterings.text_record = "Færdigmeld-stykliste [" + _pampo_varenr + " (" + _stykVarenr + ")] ";
                                                    _krediterings.vat_rv = 0.00M;
                                                    _krediterings.vat_val = 0.00M;
                                                    _Bogfør_datatable_krediterings_lager.Add(_krediterings);

                                                    _debitorings.account_no = _KO_Vare_str_stykliste;
                                                    _debitorings.amount_rv = Math.Round(_pampo_kostpris_stykliste * _pampo_mængde_stykliste, 2, MidpointRounding.AwayFromZero);
                                                    _debitorings.amount_val = Math.Round(_pampo_kostpris_stykliste * _pampo_mængde_stykliste, 2, MidpointRounding.AwayFromZero);
                                                    _debitorings.dimension = "";
                                                    _debitorings.text_record = "Færdigmeld-stykliste [" + _pampo_varenr + " (" + _stykVarenr + ")] ";
                                                    _debitorings.vat_rv = 0.00M;
                                                    _debitorings.vat_val = 0.00M;
                                                    _Bogfør_datatable_debitorings_lager.Add(_debitorings);
                                                }
                                            }
                                            else if (_varetype_stykliste != LagerVareTyper.Tjenesteydelse)
                                            {
                                                // When neither side uses StykOgKostpris, a
                                                // non-service component gets one debit line. For a
                                                // negative order the consumption account gets the
                                                // negated value, so a cost of 4 and a line quantity
                                                // of 3 give -12.
                                                if (_pampo_mængde < 0.00M)
                                                {
                                                    _debitorings.account_no = _DT_Forbrug_str_stykliste;
                                                    _debitorings.amount_rv = Math.Round(_pampo_kostpris_stykliste * _pampo_mængde_stykliste * -1, 2, MidpointRounding.AwayFromZero);
                                                    _debitorings.amount_val = Math.Round(_pampo_kostpris_stykliste * _pampo_mængde_stykliste * -1, 2, MidpointRounding.AwayFromZero);
                                                    _debitorings.dimension = "";
                                                    _debitorings.text_record = "Færdigmeld-stykliste [" + _pampo_varenr + " (" + _stykVarenr + ")] ";
                                                    _debitorings.vat_rv = 0.00M;
                                                    _debitorings.vat_val = 0.00M;
                                                    _Bogfør_datatable_debitorings_lager.Add(_debitorings);
                                                }
                                                else if (_pampo_mængde > 0.00M)
                                                {
                                                    // For a positive order the purchase account gets the
                                                    // signed value. For example, a cost of 4 and a line
                                                    // quantity of 3 give 12.
                                                    _debitorings.account_no = _KO_Vare_str_stykliste;
                                                    _debitorings.amount_rv = Math.Round(_pampo_kostpris_stykliste * _pampo_mængde_stykliste, 2, MidpointRounding.AwayFromZero);
                                                    _debitorings.amount_val = Math.Round(_pampo_kostpris_stykliste * _pampo_mængde_stykliste, 2, MidpointRounding.AwayFromZero);
                                                    _debitorings.dimension = "";
                                                    _debitorings.text_record = "Færdigmeld-stykliste [" + _pampo_varenr + " (" + _stykVarenr + ")] ";
                                                    _debitorings.vat_rv = 0.00M;
                                                    _debitorings.vat_val = 0.00M;
                                                    _Bogfør_datatable_debitorings_lager.Add(_debitorings);
                                                }
                                            }

                                            // Each accepted component sets error back to true.
                                            error = true;
                                        }
                                        else if (_varetype_stykliste == LagerVareTyper.Samlevare)
                                        {
                                            error_msg.Add("Stykliste indeholder linje med varetypen [samlevare]!!");
                                            error = false;
                                            // break stops the loop, so later components are not
                                            // checked. Records already built for earlier
                                            // components stay in their lists but are never
                                            // written, because error is now false.
                                            break;
                                        }


                                    }
                                    else
                                    {
                                        // The message names the component whose item number
                                        // resolved to no product or to several products, and the
                                        // break below skips the remaining lines.
                                        error_msg.Add("Stykliste indeholder fejl\n\nVarenummer " + _stykVarenr + " findes ikke!!");
                                        error = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // This block runs only when the setup and every processed component passed.
                    if (error)
                    {
                        string _syskladde_error = "";

                        // All journal lines share today's date as their posting date.
                        DateTime _postingsdate = System.DateTime.Today;

                        // Journaling and booking are allowed only for the Styk or StykOgKostpris
                        // methods of the finished item. Any other method ends with the stock-model
                        // message and no booking.
                        if (_Lagermetode == Lagerkoder.StykOgKostpris || _Lagermetode == Lagerkoder.Styk)
                        {
                            // _syskladde collects the numbered journal lines from all four lists.
                            // It is what the check, the booking and the fallback storage all
                            // receive.
                            List<system_kladde_sales.SystemKladdeSales> _syskladde = new List<system_kladde_sales.SystemKladdeSales>();

                            // The first journal line gets number 1.
                            _doknr += 1;

                            decimal _debamount_val = 0.00M;
                            decimal _debvat_val = 0.00M;
                            decimal _deb_belob_rv = 0.00M;
                            decimal _deb_moms_rv = 0.00M;

                            string _debitkontonr = "";
                            // "0" is only a start value. Each record's own dimension replaces it
                            // before a line is built.
                            string _dim = "0";

                            _debamount_val = 0.00M;
                            _debvat_val = 0.00M;
                            _deb_belob_rv = 0.00M;
                            _deb_moms_rv = 0.00M;
                            _debitkontonr = "";
                            _dim = "0";


                            // Lines are sorted by account and then by dimension, but each record
                            // still becomes its own journal line. Nothing is merged per account,
                            // and the accumulators are cleared for every record.
                            var _finacc_debitorings = _Bogfør_datatable_debitorings_lager.OrderBy(x => x.account_no).ThenBy(x => x.dimension).ToList();

                            foreach (accounting_record.accounting_record_1 _item in _finacc_debitorings)
                            {
                                _debamount_val = 0.00M;
                                _debvat_val = 0.00M;
                                _deb_belob_rv = 0.00M;
                                _deb_moms_rv = 0.00M;

                                // The wait text is updated only when show_loader is true.
                                if (show_loader)
                                    _waitdialog.settext1("Tilføjer vareforbrug i systemkladden..");

                                _debitkontonr = _item.account_no;
                                _dim = _item.dimension;

                                // Each accumulator starts at 0 for every record, so after these
                                // additions it equals that record's own values.
                                _debamount_val = _debamount_val + _item.amount_val;

                                _debvat_val = _debvat_val + _item.vat_val;
                                _deb_belob_rv = _deb_belob_rv + _item.amount_rv;
                                _deb_moms_rv = _deb_moms_rv + _item.vat_rv;

                                string _debitkontonr_str = _debitkontonr;

                                // Zero amounts are never journaled, and they do not consume a line
                                // number.
                                if (_debamount_val != 0.00M)
                                {
                                    system_kladde_sales.SystemKladdeSales _syskladdelinje = new system_kladde_sales.SystemKladdeSales();

                                    // Each line is tagged with the current user and the active
                                    // company.
                                    _syskladdelinje.UserId = GlobalVar._CurrentUserId;
                                    _syskladdelinje.Company = GlobalVar.ActiveId;

                                    // Line numbers continue across all four lists, in this order:
                                    // component debits, component credits, finished-item debits,
                                    // and finished-item credits. For example, two component debits
                                    // and one finished-item debit become lines 1, 2 and 3.
                                    _syskladdelinje.LineNo = _doknr;
                                    _syskladdelinje.Dato = _postingsdate;
                                    _syskladdelinje.BilagsNr = 0;
                                    // doc_type 6 and BilagsNr 0 are set on every line. The real
                                    // voucher number is added only after booking, on the finance
                                    // transactions.
                                    _syskladdelinje.doc_type = 6;

                                    // Every line is a ledger line of type "Finans" posted directly
                                    // to the record's account, with no offset type and no offset
                                    // account.
                                    _syskladdelinje.DType = "Finans";
                                    _syskladdelinje.DKontoNr = _debitkontonr_str;
                                    _syskladdelinje.Tekst = _item.text_record;
                                    _syskladdelinje.MomsKode = "";

                                    // Both amounts come from the record. Every record built in
                                    // this method sets amount_rv and amount_val to the same
                                    // rounded value.
                                    _syskladdelinje.BelobRV = _deb_belob_rv;
                                    _syskladdelinje.BelobVAL = _debamount_val;

                                    _syskladdelinje.MType = "";
                                    _syskladdelinje.Mkonto = "";

                                    // Every ledger record built above carries dimension "", so the
                                    // line's Dim is "".
                                    _syskladdelinje.Dim = _dim;

                                    // Journal VAT is written as 0, which matches the zero VAT on
                                    // every record built above.
                                    _syskladdelinje.MomsRV = 0.00M;
                                    _syskladdelinje.MomsVAL = 0.00M;

                                    _syskladdelinje.Valuta = GlobalVar.ActiveStdValuta;
                                    _syskladdelinje.Kurs = 100.00M;

                                    _syskladdelinje.cdate = DateTime.Now;

                                    // Every line carries the zero-rate tax code, or 0 when no
                                    // single such code was found.
                                    _syskladdelinje.tax_code = _pampo_momskode;


                                    _syskladde.Add(_syskladdelinje);

                                    // The counter advances only after a line is added, so numbers
                                    // stay consecutive with no gaps for skipped zero amounts.
                                    _doknr += 1;
                                }
                            }




                            // The accumulators are reset between lists, and the loop below resets
                            // them again for each record.
                            _debamount_val = 0.00M;
                            _debvat_val = 0.00M;
                            _deb_belob_rv = 0.00M;
                            _deb_moms_rv = 0.00M;
                            _dim = "0";

                            string _debitkontonr1 = "";

                            // Component credits come next and continue the numbering where the
                            // component debits stopped.
                            var _finacc_krediterings = _Bogfør_datatable_krediterings_lager.OrderBy(x => x.account_no).ThenBy(x => x.dimension).ToList();

                            // Accounts are sorted as strings, so "10000" comes before "9000" in
                            // the line numbering.
                            foreach (accounting_record.accounting_record_1 _item in _finacc_krediterings)
                            {
                                _debamount_val = 0.00M;
                                _debvat_val = 0.00M;
                                _deb_belob_rv = 0.00M;
                                _deb_moms_rv = 0.00M;

                                if (show_loader)
                                    _waitdialog.settext1("Tilføjer lagervædi i systemkladden..");

                                _debitkontonr1 = _item.account_no;
                                _dim = _item.dimension;

                                _debamount_val = _debamount_val + _item.amount_val;

                                _debvat_val = _debvat_val + _item.vat_val;
                                _deb_belob_rv = _deb_belob_rv + _item.amount_rv;
                                _deb_moms_rv = _deb_moms_rv + _item.vat_rv;

                                string _debitkontonr_str = _debitkontonr1;

                                // As with the debits, a credit record with amount 0 creates no
                                // line.
                                if (_debamount_val != 0.00M)
                                {
                                    system_kladde_sales.SystemKladdeSales _syskladdelinje = new system_kladde_sales.SystemKladdeSales();

                                    _syskladdelinje.UserId = GlobalVar._CurrentUserId;
                                    _syskladdelinje.Company = GlobalVar.ActiveId;

                                    _syskladdelinje.LineNo = _doknr;
                                    _syskladdelinje.Dato = _postingsdate;
                                    _syskladdelinje.BilagsNr = 0;
                                    _syskladdelinje.doc_type = 6;

                                    _syskladdelinje.DType = "Finans";
                                    _syskladdelinje.DKontoNr = _debitkontonr_str;
                                    _syskladdelinje.Tekst = _item.text_record;
                                    _syskladdelinje.MomsKode = "";

                                    _syskladdelinje.BelobRV = _deb_belob_rv;
                                    _syskladdelinje.BelobVAL = _debamount_val;

                                    _syskladdelinje.MType = "";
                                    _syskladdelinje.Mkonto = "";

                                    _syskladdelinje.Dim = _dim;

                                    _syskladdelinje.MomsRV = 0.00M;
                                    _syskladdelinje.MomsVAL = 0.00M;

                                    _syskladdelinje.Valuta = GlobalVar.ActiveStdValuta;
                                    _syskladdelinje.Kurs = 100.00M;

                                    _syskladdelinje.cdate = DateTime.Now;

                                    _syskladdelinje.tax_code = _pampo_momskode;

                                    
                                    _syskladde.Add(_syskladdelinje);

                                    _doknr += 1;
                                }
                            }


                            _debamount_val = 0.00M;
                            _debvat_val = 0.00M;
                            _deb_belob_rv = 0.00M;
                            _deb_moms_rv = 0.00M;
                            _debitkontonr = "";
                            _dim = "0";


                            // The finished item's debits follow the component lines. For example,
                            // after three component lines they start at number 4.
                            var _finacc_debitorings2 = _Bogfør_datatable_debitorings_pampo.OrderBy(x => x.account_no).ThenBy(x => x.dimension).ToList();


                            foreach (accounting_record.accounting_record_1 _item in _finacc_debitorings2) 
                            {
                                _debamount_val = 0.00M;
                                _debvat_val = 0.00M;
                                _deb_belob_rv = 0.00M;
                                _deb_moms_rv = 0.00M;

                                if (show_loader)
                                    _waitdialog.settext1("Tilføjer vareforbrug i systemkladden..");

                                _debitkontonr = _item.account_no;
                                _dim = _item.dimension;

                                _debamount_val = _debamount_val + _item.amount_val;

                                _debvat_val = _debvat_val + _item.vat_val;
                                _deb_belob_rv = _deb_belob_rv + _item.amount_rv;
                                _deb_moms_rv = _deb_moms_rv + _item.vat_rv;

                                string _debitkontonr_str = _debitkontonr;

                                // A finished-item debit of 0, for example one caused by a missing
                                // head cost, creates no line.
                                if (_debamount_val != 0.00M)
                                {
                                    system_kladde_sales.SystemKladdeSales _syskladdelinje = new system_kladde_sales.SystemKladdeSales();

                                    _syskladdelinje.UserId = GlobalVar._CurrentUserId;
                                    _syskladdelinje.Company = GlobalVar.ActiveId;

                                    _syskladdelinje.LineNo = _doknr;
                                    _syskladdelinje.Dato = _postingsdate;
                                    _syskladdelinje.BilagsNr = 0;
                                    _syskladdelinje.doc_type = 6;

                                    _syskladdelinje.DType = "Finans";
                                    _syskladdelinje.DKontoNr = _debitkontonr_str;
                                    _syskladdelinje.Tekst = _item.text_record;
                                    _syskladdelinje.MomsKode = "";

                                    _syskladdelinje.BelobRV = _deb_belob_rv;
                                    _syskladdelinje.BelobVAL = _debamount_val;

                                    _syskladdelinje.MType = "";
                                    _syskladdelinje.Mkonto = "";

                                    _syskladdelinje.Dim = _dim;

                                    _syskladdelinje.MomsRV = 0.00M;
                                    _syskladdelinje.MomsVAL = 0.00M;

                                    _syskladdelinje.Valuta = GlobalVar.ActiveStdValuta;
                                    _syskladdelinje.Kurs = 100.00M;

                                    _syskladdelinje.cdate = DateTime.Now;

                                    _syskladdelinje.tax_code = _pampo_momskode;

                                    
                                    _syskladde.Add(_syskladdelinje);

                                    _doknr += 1;
                                }
                            }

                            _debamount_val = 0.00M;
                            _debvat_val = 0.00M;
                            _deb_belob_rv = 0.00M;
                            _deb_moms_rv = 0.00M;
                            _dim = "0";
                           

                            string _debitkontonr2 = "";

                            
                            // The finished item's credits come last, so the final _doknr is one
                            // more than the number of lines written.
                            var _finacc_krediterings2 = _Bogfør_datatable_krediterings_pampo.OrderBy(x => x.account_no).ThenBy(x => x.dimension).ToList();

                            foreach (accounting_record.accounting_record_1 _item in _finacc_krediterings2)
                            {
                                _debamount_val = 0.00M;
                                _debvat_val = 0.00M;
                                _deb_belob_rv = 0.00M;
                                _deb_moms_rv = 0.00M;

                                if (show_loader)
                                    _waitdialog.settext1("Tilføjer lagervædi i systemkladden..");

                                _debitkontonr2 = _item.account_no;
                                _dim = _item.dimension;

                                _debamount_val = _debamount_val + _item.amount_val;

                                _debvat_val = _debvat_val + _item.vat_val;
                                _deb_belob_rv = _deb_belob_rv + _item.amount_rv;
                                _deb_moms_rv = _deb_moms_rv + _item.vat_rv;

                                string _debitkontonr_str = _debitkontonr2;

                                // A zero credit here likewise creates no line and does not advance
                                // the counter.
                                if (_debamount_val != 0.00M)
                                {
                                    system_kladde_sales.SystemKladdeSales _syskladdelinje = new system_kladde_sales.SystemKladdeSales();

                                    _syskladdelinje.UserId = GlobalVar._CurrentUserId;
                                    _syskladdelinje.Company = GlobalVar.ActiveId;

                                    _syskladdelinje.LineNo = _doknr;
                                    _syskladdelinje.Dato = _postingsdate;
                                    _syskladdelinje.BilagsNr = 0;
                                    _syskladdelinje.doc_type = 6;

                                    _syskladdelinje.DType = "Finans";
                                    _syskladdelinje.DKontoNr = _debitkontonr_str;
                                    _syskladdelinje.Tekst = _item.text_record;
                                    _syskladdelinje.MomsKode = "";

                                    _syskladdelinje.BelobRV = _deb_belob_rv;
                                    _syskladdelinje.BelobVAL = _debamount_val;

                                    _syskladdelinje.MType = "";
                                    _syskladdelinje.Mkonto = "";

                                    _syskladdelinje.Dim = _dim;

                                    _syskladdelinje.MomsRV = 0.00M;
                                    _syskladdelinje.MomsVAL = 0.00M;

                                    _syskladdelinje.Valuta = GlobalVar.ActiveStdValuta;
                                    _syskladdelinje.Kurs = 100.00M;

                                    _syskladdelinje.cdate = DateTime.Now;

                                    _syskladdelinje.tax_code = _pampo_momskode;


                                    
                                    _syskladde.Add(_syskladdelinje);

                                    _doknr += 1;
                                }
                            }

                            // In master mode, the built journal is shown in a grid before it is
                            // checked and booked.
                            if (GlobalVar.MasterInfo.MasterStatus)
                            {
                                // Show opens the grid without waiting for it to close, so the
                                // check and the booking continue while it is on screen.
                                test_form _testform = new test_form();
                                // grid_list1 shows the built journal lines, and grid_list2 is
                                // cleared.
                                _testform.grid_list1.DataSource = _syskladde;
                                _testform.grid_list2.DataSource = null;
                                _testform.Show();
                            }

                            // The journal must pass the check and return no error text before any
                            // booking happens. When the check fails, the lines are stored in the
                            // system journal table instead.
                            if (list_converter.check_system_kladde_sales(_syskladde, ref _syskladde_error))
                            {
                                // When the check returns true but leaves text in _syskladde_error,
                                // the run also ends without booking. status is then false, and no
                                // message is added to error_msg.
                                if (_syskladde_error == "")
                                {
                                    if (show_loader)
                                    {
                                        // The wait dialog is closed here when show_loader is true.
                                        // The inventory step reopens a new one only under the same
                                        // condition.
                                        _waitdialog.CloseWaitForm(10);
                                        _waitdialog.Dispose();
                                    }

                                    // sum_posting is passed as 0 together with the other fixed
                                    // arguments of the booking call.
                                    decimal sum_posting = 0.00M;
                                    FakturaCreatedFrom _from_calling_class = FakturaCreatedFrom.Indeafhentning_fanebladet;
                                    string _description_legacy_mail_template = "";
                                    // _thistransnr is reset to 0 before the booking call assigns
                                    // it through its out parameter.
                                    _thistransnr = 0;

                                    // The booking call fills this list. It stays in memory until
                                    // the loop below stamps each entry with the voucher number and
                                    // inserts it.
                                    List<finance_transactions.finance_transaction> _bogfør_list_total = new List<finance_transactions.finance_transaction>();

                                    // This call builds the finance transactions into
                                    // _bogfør_list_total and returns the transaction number.
                                    // Nothing from this run is written to the database before the
                                    // tracked transaction below.
                                    bool bogfør_status_ok = book_system_kladde_mps(
                                        _syskladde,
                                        ref _bogfør_list_total,
                                        "L",
                                        0,
                                        out _thistransnr,
                                        out _newguid,
                                        sum_posting,
                                        "",
                                        _annexno,
                                        _from_calling_class,
                                        show_loader,
                                        ref _description_legacy_mail_template,
                                        dt.da);


                                    // When booking fails, no tracked transaction is started and
                                    // nothing from this run is written.
                                    if (bogfør_status_ok)
                                    {
                                        // Everything from here on uses one tracked transaction. A
                                        // false result from any write, or any exception, rolls
                                        // back the finance postings, the inventory records, the
                                        // archive records and the batch or serial records
                                        // together.
                                        SqlTracking.StartTrackingOpen();
                                        // _ok carries the outcome of every write. The first false
                                        // skips the remaining steps and leads to the rollback.
                                        bool _ok = true;
                                        bool _rollback = false;

                                        try
                                        {
                                            // The voucher number is drawn inside the transaction.
                                            // It is then used on the finance lines, the inventory
                                            // texts, the archived head and the batch or serial
                                            // records.
                                            _annexno = db_no_serie_func.NummerSerie_Next_No_TA(GlobalVar.ActiveId, "Produktion done", "Produktion");
                                            // _mps_number_booked is assigned before any write, so
                                            // the caller sees the drawn number even if the
                                            // transaction later rolls back.
                                            _mps_number_booked = _annexno;

                                            // Every finance transaction from the booking call
                                            // receives the same voucher number.
                                            foreach (finance_transactions.finance_transaction _bogfør_linje in _bogfør_list_total)
                                            {
                                                _bogfør_linje.BilagsNr = _annexno;
                                                // Posting texts end with "] ", so appending the
                                                // number gives texts of the form "... [item] 123".
                                                _bogfør_linje.Tekst = _bogfør_linje.Tekst + _annexno;

                                                // The first failed finance insert stops the loop.
                                                // The remaining steps are skipped, and the
                                                // transaction is rolled back.
                                                if (!db_finance_poster_func.create_finance_transaction(_bogfør_linje))
                                                {
                                                    _ok = false;
                                                    break;
                                                }
                                                    
                                            }

                                            // The inventory step runs only if every finance insert
                                            // succeeded.
                                            if (_ok)
                                            {
                                                //inven post
                                                if (_invenrec_list != null)
                                                {
                                                    // An empty inventory list skips this step and leaves
                                                    // _ok true, so the archive step still runs.
                                                    if (_invenrec_list.Count() > 0)
                                                    {
                                                        if (show_loader)
                                                        {
                                                            // A new dialog is created here because, under the
                                                            // same show_loader condition, the first one was
                                                            // already disposed before booking.
                                                            _waitdialog = new CWaitFormSmall();
                                                            _waitdialog.Show();
                                                            _waitdialog.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                                                        }

                                                        // lopenr counts the processed records and is used
                                                        // only in the progress text.
                                                        int lopenr = 0;
                                                        foreach (inven_transaction.InvenTransactions _rc in _invenrec_list)
                                                        {
                                                            Inven_trans_line_status _LT_status = new Inven_trans_line_status();

                                                            // line_status.Value throws if the status is null.
                                                            // Records built here always carry a status.
                                                            _LT_status = (Inven_trans_line_status)_rc.line_status.Value;

                                                            // Inventory texts get the voucher number appended in
                                                            // the same way as the finance texts, and annex_no
                                                            // replaces the 0 set earlier.
                                                            _rc.posting_text = _rc.posting_text + _annexno;
                                                            _rc.annex_no = _annexno;

                                                            // Only records whose status is Good are linked to
                                                            // the finance transaction number.
                                                            if (_LT_status == Inven_trans_line_status.Good)
                                                            {
                                                                _rc.trans_akt = _thistransnr;
                                                            }

                                                            lopenr++;
                                                            // This progress call is not guarded by show_loader.
                                                            // When show_loader is false, the first dialog was
                                                            // never closed, so the text goes to that dialog.
                                                            _waitdialog.settext1("Opdatere lagerpost  - [ Behandler Linje " + lopenr + "/" + _invenrec_list.Count() + "]..");

                                                            //insert inven rec
                                                            if (_rc.id != 0)
                                                            {
                                                                // A record reused through an identification id keeps
                                                                // its database id and is updated here. A false
                                                                // result stops the loop.
                                                                if (!db_inven_transactions_func.update_inven_transaction(_rc))
                                                                {
                                                                    _ok = false;
                                                                    break;
                                                                }

                                                            }
                                                            else
                                                            {
                                                                // A record with id 0 is new and is inserted. A false
                                                                // result stops the loop in the same way as a failed
                                                                // update.
                                                                if (!db_inven_transactions_func.create_inven_transaction(_rc))
                                                                {
                                                                    _ok = false;
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                        // The dialog opened for the inventory step is closed
                                                        // here under the same show_loader condition that
                                                        // opened it.
                                                        if (show_loader)
                                                        {
                                                            _waitdialog.CloseWaitForm(10);
                                                            _waitdialog.Dispose();
                                                        }
                                                    }
                                                }

                                            }

                                        
                                            // The archive step runs only if the finance and
                                            // inventory writes all succeeded.
                                            if (_ok)
                                            {
                                                _ok = false;

                                                List<mps_table> _headdata_list = new List<mps_table>();
                                                // The archived head is built from a converted copy
                                                // of the order head. It is marked finished,
                                                // unlocked, and set to a done quantity equal to the
                                                // ordered quantity.
                                                _headdata_list = list_converter.make_mps_head_data_list_from_list(_head_list);
                                                // The archived head carries the voucher number and
                                                // the finance transaction number.
                                                _headdata_list[0].annex_no = _annexno;
                                                _headdata_list[0].mps_status = (int)Mps_status_enum.Færdigmeldt;
                                                _headdata_list[0].trans_akt = _thistransnr;

                                                // For example, an ordered quantity of 10 is archived
                                                // as 10 done and 10 finished.
                                                _headdata_list[0].quantity_done = _headdata_list[0].quantity;
                                                _headdata_list[0].quantity_finish = _headdata_list[0].quantity;

                                                _headdata_list[0].locked = false;
                                                _headdata_list[0].locked_by = "";
                                                _headdata_list[0].m_date = System.DateTime.Today;
                                                // The head and its lines record the employee id as
                                                // modifier, while the inventory records use the user
                                                // id.
                                                _headdata_list[0].m_by = GlobalVar._CurrentMedarbejderId;

                                                bool _recstatusok = false;

                                                _ok = true;

                                                
                                                if (_ok)
                                                {
                                                    // The archived head is inserted into mps_table, and
                                                    // the finance transaction number is passed along
                                                    // with it.
                                                    _recstatusok = db_mps_func.create_mps_table(_headdata_list[0], "mps_table", _thistransnr);

                                                    if (_recstatusok)
                                                    {
                                                        // The new head id is read back from the identity of
                                                        // mps_table on the same connection. If it is not a
                                                        // positive number, the run fails and rolls back.
                                                        string _str = get_identity_from_table_WOC("mps_table",dt.cn);

                                                        // A value that cannot be parsed leaves mps_hvd_id at
                                                        // 0, which fails the check below. Because mps_hvd_id
                                                        // is a ref parameter, the caller still sees the
                                                        // value written here even after a rollback.
                                                        int.TryParse(_str, out mps_hvd_id);

                                                        if (mps_hvd_id > 0)
                                                        {
                                                            _doknr = 0;
                                                            // Every component line is archived under the new
                                                            // head id, and the first failed insert stops the
                                                            // loop.
                                                            for (int _idx = 0; _idx < _line_list.Count(); _idx++)
                                                            {
                                                                if (show_loader)
                                                                    _waitdialog.settext1("Arkivere linjer - [ Behandler Linje " + (_idx + 1) + "/" + _line_list.Count() + "]..");

                                                                _doknr++;
                                                                // Each line is archived as fully consumed. The done,
                                                                // finished and used quantities all equal the line
                                                                // quantity.
                                                                _line_list[_idx].quantity_done = _line_list[_idx].quantity;
                                                                _line_list[_idx].quantity_finish = _line_list[_idx].quantity;
                                                                _line_list[_idx].quantity_used = _line_list[_idx].quantity;
                                                                // hvd_id links the archived line to the archived
                                                                // head created just above.
                                                                _line_list[_idx].hvd_id = mps_hvd_id;
                                                                _line_list[_idx].trans_akt = _thistransnr;
                                                                _line_list[_idx].m_by = GlobalVar._CurrentMedarbejderId;
                                                                _line_list[_idx].m_date = System.DateTime.Today;

                                                                // The caller's line objects are changed in place
                                                                // before each insert, so the caller sees the new
                                                                // quantities and head id even after a rollback.
                                                                _recstatusok = db_mps_func.create_mps_line(_line_list[_idx], "mps_line");

                                                                if(!_recstatusok)
                                                                {
                                                                    _ok = false;
                                                                    break;
                                                                }
                                                            }

                                                            if (_ok)
                                                            {
                                                                // Batch and serial records are inserted one by one
                                                                // after all lines are archived. The first failure
                                                                // stops the loop and leads to the rollback.
                                                                for (int _idx = 0; _idx < _invensernos.Count(); _idx++)
                                                                {
                                                                    if (show_loader)
                                                                        _waitdialog.settext1("Batch/Serie linjer - [ Behandler Linje " + (_idx + 1) + "/" + _invensernos.Count() + "]..");

                                                                    // Batch and serial records are linked to the
                                                                    // archived head and the voucher number only here,
                                                                    // because both are known only after the head insert.
                                                                    _invensernos[_idx].mps_id = mps_hvd_id;
                                                                    _invensernos[_idx].mps_no = _annexno;
                                                                    _invensernos[_idx].trans_akt = _thistransnr;

                                                                    _recstatusok = db_batch_serie_func.create_inven_serie_no_TA(_invensernos[_idx]);

                                                                    if (!_recstatusok)
                                                                    {
                                                                        _ok = false;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A head id of 0 or less counts as a failed archive,
                                                            // so no lines or batch records are written.
                                                            _ok = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A failed head insert also counts as a failed
                                                        // archive, and every later step is skipped.
                                                        _ok = false;
                                                    }
                                                }
                                            }

                                            // The temporary order and its lines are deleted only
                                            // after every archive write has succeeded, and inside
                                            // the same transaction.
                                            if (_ok)
                                                _ok = db_mps_func.delete_mps_table_tmp_by_id_after_full_done(_head_list[0].id, "mps_table_tmp", "mps_line_tmp");

                                            if (show_loader)
                                                _waitdialog.settext1("Gemmer alt - [ running ]..");

                                            if (_ok)
                                            {
                                                // The commit makes every write of this run permanent
                                                // at once: the finance lines, the inventory records,
                                                // the archived head and lines, the batch or serial
                                                // records and the deletion of the temporary order.
                                                SqlTracking.CommitTransAction();
                                            }
                                            else
                                            {
                                                // _rollback records that a rollback has already
                                                // happened, so the catch does not roll back a second
                                                // time if anything after it throws.
                                                _rollback = true;
                                                SqlTracking.RollBackTracking();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The exception message is added to error_msg. The
                                            // rollback then runs unless it already ran.
                                            _ok = false;
                                            error_msg.Add(ex.Message);

                                            if(!_rollback)
                                                SqlTracking.RollBackTracking();
                                        }

                                        // status reflects only whether the tracked transaction
                                        // committed.
                                        status = _ok;
                                    }
                                    else
                                    {
                                        // This text is built but not added to error_msg or
                                        // msg_to_user.
                                        _syskladde_error = _syskladde_error + "BilagsNr " + _annexno + " har fejl i systemkladden\n\n";
                                        // status is set false here, and no tracked transaction was
                                        // opened on this path.
                                        status = false;
                                    }
                                }
                                else
                                    status = false;
                            }
                            else
                            {
                                try
                                {
                                    // When the journal check fails, the stored system journal is
                                    // replaced with these lines so they can be inspected. This
                                    // write commits on its own transaction, and status still ends
                                    // as false.
                                    db_system_kladde_func.DeleteSysKladdeSales(dt.da);

                                    // The journal lines are copied into _dt_syskladde as rows,
                                    // which are then inserted one by one.
                                    list_converter.insert_datatable_from_system_kladde_sales_list(_syskladde, _dt_syskladde);

                                    if (_dt_syskladde.Rows.Count > 0)
                                    {
                                        // A separate tracked transaction is opened just for
                                        // storing the journal lines.
                                        SqlTracking.StartTrackingOpen();

                                        for (int i = 0; i < _dt_syskladde.Rows.Count; i++)
                                        {
                                            // Each row is inserted through the shared tracking
                                            // connection and transaction, so a failure on any row
                                            // rolls back every row inserted before it.
                                            int _rc = ToolLib.DbFunctionsAll.DoInsertTA(_dt_syskladde, i, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }


                                        SqlTracking.CommitTransAction();
                                    }
                                    else
                                    {
                                        // The text notes that the journal had no lines to store.
                                        // Nothing is inserted, and no transaction was started.
                                        _syskladde_error = _syskladde_error + "Systemkladde indeholder ingen poster! \n\n";
                                    
                                    }
                                }
                                catch
                                {
                                    // If any step in the try throws, RollBackTracking runs and a
                                    // storage message is added to the text.
                                    _syskladde_error = _syskladde_error + "Systemkladde kunne ikke gemmes i database!! \n\n";
                                    SqlTracking.RollBackTracking();
                                }

                                // The stock-model text is appended after any storage message, so
                                // error_msg receives one combined entry for this failure.
                                _syskladde_error = _syskladde_error + "BilagsNr " + _annexno + " -> " + _pampo_varenr + " skal have lagermodel [Styk] eller [Styk og kostpris]\n\n";
                                error_msg.Add(_syskladde_error);
                                status = false;
                            }
                        }
                        else
                        {
                            // This branch runs when the finished item's stock method is neither
                            // Styk nor StykOgKostpris. Nothing is journaled or booked.
                            _syskladde_error = _syskladde_error + "BilagsNr " + _annexno + " -> " + _pampo_varenr + " skal have lagermodel [Styk] eller [Styk og kostpris]\n\n";
                            error_msg.Add(_syskladde_error);
                            status = false;
                        }
                    }

                    // Here the wait dialog is closed a second time, even when show_loader closed
                    // it earlier.
                    _waitdialog.CloseWaitForm(200);
                    _waitdialog.Dispose();
                }
                else
                {
                    // The message about the item number is added only when it is empty. A setup
                    // failure has already added its own messages.
                    if (_pampo_varenr == "")
                        error_msg.Add("Hovedvarenummer skal være et varenummer!!");

                    // status is false both for an empty head item number and for any setup
                    // failure.
                    status = false;
                }
            }

            // Callers get true only after a commit. On the false paths, the reasons are found in
            // error_msg where a message was added.
            return status;
        }

    }
}
