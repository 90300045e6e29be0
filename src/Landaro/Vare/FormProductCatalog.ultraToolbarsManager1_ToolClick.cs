/*
 * Handles every toolbar click on the product catalogue form and turns it into one of a few screen
 * modes or actions, chosen by the tool key. Add and edit enable the detail editors and leave only
 * save and cancel on the toolbar, so one of those two must follow before browsing, searching or
 * closing is possible again. Save validates and persists the detail dataset `_dsvare`. For a new
 * item it also patches the placeholder row that add put into the shared list table
 * `GlobalVar._dsStaticVare`, and it may push the item to a mobile-app provider. Cancel rolls back
 * both datasets. Save and cancel then use `search_select_refresh` to reselect the item in the
 * grid. The remaining keys open dialogs or child windows for printing, documents, transactions and
 * batch/serial data, each gated by a selection or a licence check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using table_entries = Landaro.Utilities.table_entries;
using static Landaro.Utilities.ProductEnities;
using static Landaro.Utilities.Enities.inven_class;
using Documents = Landaro.Functions.Documents;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;
using full_product = Landaro.Utilities.full_product;

namespace Landaro.Vare
{

 
    public partial class FormProductCatalog: Form
    {
        #region ToolbarsManager

        /// <summary>
        /// Single toolbar dispatcher for the product screen. Tool keys are compared lower-cased, so
        /// a key differing only in case reaches the same branch. Any exception not caught inside a
        /// branch is logged with the key and then swallowed, so the form stays open.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                // A key that matches none of the cases below falls through the switch, so the
                // click does nothing. `ToLower` uses the current culture, and every case label is
                // written in lower case.
                switch (e.Tool.Key.ToLower())
                {
                    case "exitform":
                        {
                            // Switching off `CausesValidation` on the number and name editors
                            // means that leaving them while the form closes does not fire their
                            // validation, so an invalid value in either field cannot hold up
                            // `Close`.
                            eVareNr.CausesValidation = false;
                            eVarenavn.CausesValidation = false;
                            Close();
                            break;
                        }

                    case "delete":
                        {
                            // Deletion needs both an active row and exactly one selected row. With
                            // no selection, or with two or more rows selected, nothing is deleted,
                            // but the toolbar reset after this block still runs.
                            if ((UltraGridRow)gridVare_new.ActiveRow != null && gridVare_new.Selected.Rows.Count == 1) 
                            {
                                // The product number is read before the row is deleted, because
                                // the active row changes after deletion. It is used afterwards to
                                // find the product's documents and archived texts.
                                string _var_nr = gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                                // `delete_row` reports success as a bool. Document and
                                // text-archive cleanup happen only when it returns true. A refused
                                // or failed delete leaves related data in place.
                                if (delete_row((UltraGridRow)gridVare_new.ActiveRow))
                                {
                                    // The empty catch means any failure while looking up or
                                    // deleting documents is ignored. Control then moves on to the
                                    // text-archive removal below either way.
                                    try
                                    {
                                        // This check runs after delete_row and uses the product
                                        // number read before the deletion, not the active row.
                                        if (!string.IsNullOrEmpty(_var_nr))
                                        {
                                            // The connection is scoped to the document cleanup and
                                            // disposed when the block ends, before the
                                            // text-archive step opens its own connection.
                                            using (db_conn _conn = new db_conn())
                                            {

                                                bool doc_exist = false;
                                                int int_doc_id_ref = 0;

                                                // The numbers 3 and 8 are the module and submodule
                                                // keys under which this product's documents are
                                                // stored. The same pair is passed to get_documents
                                                // below.
                                                doc_exist = db_documents_func.document_exist(_var_nr, 3, 8, "", _conn.da, ref int_doc_id_ref);
                                                // The document table is fetched only when
                                                // `document_exist` reports at least one document. A
                                                // product without documents skips the query and the
                                                // loop.
                                                if (doc_exist)
                                                {
                                                    DataTable _dt_get_documents = db_documents_func.get_documents(_var_nr, 3, 8, "", _conn.da);
                                                    // The loop condition amounts to i < Count, so an
                                                    // empty table skips the loop. Each document row is
                                                    // deleted by its DocumentId.
                                                    for (int i = 0; !(i > _dt_get_documents.Rows.Count - 1); i++)
                                                    {
                                                        int _result = ToolLib.DbFunctionsAll.DoDelete(
                                                            _dt_get_documents, (int)i, "DocumentId");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }


                                    //del form text archiv
                                    using (db_conn _conn = new db_conn(this.Name))
                                    {
                                        // Text-archive entries are removed under the keys "Lager"
                                        // and "Vare" for the saved product number. This call sits
                                        // outside the document try/catch, so an exception here
                                        // reaches the outer handler and is logged with key
                                        // "delete", and the toolbar reset below is then skipped.
                                        db_text_archiv_func.del_text_archiv(
                                        "Lager", "Vare", _var_nr, _conn.da, _conn.cn);
                                    }
                                }
                            }

                            // The toolbar is reset to browse mode whether or not the delete
                            // happened or succeeded.
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;

                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                            Refresh();
                            break;
                        }

                    case "add":
                        {
                            // `_err_where_i_ma` is a step marker that holds the last checkpoint
                            // reached, from "1" to "10". For example, an exception thrown inside
                            // `load_detail` leaves it at "3", and that value goes into the log.
                            string _err_where_i_ma = "";
                            try
                            {
                                _err_where_i_ma = "1";

                                string _vare_nr = "";

                                // The empty table is replaced by the query result inside the
                                // connection scope just below. The connection is therefore closed
                                // before any template dialog opens.
                                DataTable _dt_product_templates = new DataTable();
                                using (db_conn _conn = new db_conn())
                                {
                                    // Only templates with active status are requested, with "Navn"
                                    // passed as the second argument. The number of rows returned
                                    // decides whether a template is used silently, offered in a
                                    // dialog, or skipped.
                                    _dt_product_templates = db_products_func.
                                        get_all_product_templates(
                                        active_status.Active, "Navn", _conn.da);
                                }
                                // With exactly one active template, it is used without asking the
                                // user. With several, the user picks one. With none, or when the
                                // dialog is cancelled, the number stays empty and the blank
                                // defaults further down are used.
                                if (_dt_product_templates.Rows.Count == 1)
                                {
                                    // With a single template, its `VareNr` column becomes the
                                    // template number. For example, one row with VareNr "T1" makes
                                    // the new item a copy of "T1", and the user is not asked.
                                    _vare_nr = _dt_product_templates.Rows[0]["VareNr"].ToString();
                                }
                                else if (_dt_product_templates.Rows.Count > 1)
                                {
                                    select_product_template selectProduct_Form = new select_product_template();
                                    // The dialog gets the whole template table. The chosen
                                    // template number is read back from its combo only after the
                                    // user confirms with OK.
                                    selectProduct_Form.dt_product_templates = _dt_product_templates;
                                    DialogResult result = selectProduct_Form.ShowDialog();
                                    if (result == DialogResult.OK)
                                    {
                                        // If the combo holds no value, `Value` is null and
                                        // `ToString` throws. The add catch then logs step "1", and
                                        // because the toolbar has not been switched yet, the form
                                        // stays in browse mode.
                                        _vare_nr = selectProduct_Form.cb_product_templates.Value.ToString();
                                    }
                                    else if (result == DialogResult.Cancel)
                                    {
                                        // Results other than OK and Cancel leave `_vare_nr` as it
                                        // was, which is the empty string set above. So any non-OK
                                        // outcome leads to the blank-default path.
                                        _vare_nr = "";
                                    }
                                }


                                _err_where_i_ma = "2";
                                // The number starts at 0, and 0 is the value that the later `> 0`
                                // checks treat as "no number available".
                                int _new_product_no = 0;
                                try
                                {
                                    // If the number series fails, the new number stays 0. VareNr
                                    // and Barcode are then left empty, and the user has to type
                                    // them.
                                    _new_product_no = BookingFuncs.NummerSerie_Next_No("Vare", "Lager");
                                }
                                catch
                                {

                                }


                                _err_where_i_ma = "3";
                                // The validator is detached while the new row is built and bound,
                                // so half-filled fields do not raise validation errors. It is
                                // reattached near the end of this branch.
                                val_vare.Validating -= new ValidatingHandler(val_vare_Validating);

                                // From here on, the toolbar is in edit mode. Add, edit, delete,
                                // refresh, search and exit are disabled and only save and cancel
                                // remain, so leaving add mode has to go through one of those two
                                // branches.
                                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;
                                // Tab 0 stays disabled until save or cancel enables it again, so
                                // the user cannot switch to it while the new item is pending.
                                tcVare.Tabs[0].Enabled = false;

                                // A placeholder row is appended to the shared list table, so the
                                // grid shows and selects the new item. The save branch later
                                // overwrites this row, found through _bsVareList.Current.
                                DataRow dr = GlobalVar._dsStaticVare.Tables["Vare"].NewRow();
                                ToolLib.DbFunctionsAll.InitRecord(GlobalVar._dsStaticVare.Tables["Vare"], dr);
                                // Adding the row to the shared list table puts it in the Added
                                // state. It stays pending until save patches it and calls
                                // `AcceptChanges`, or until cancel rolls it back.
                                GlobalVar._dsStaticVare.Tables["Vare"].Rows.Add(dr);

                                // The freshly added row is assumed to be the last grid row. This
                                // depends on the grid not sorting it elsewhere.
                                gridVare_new.Rows[gridVare_new.Rows.Count - 1].Activate();
                                // Selecting the last row as well as activating it keeps the grid's
                                // selection consistent with the active row, which the delete and
                                // batch/serial branches check.
                                gridVare_new.Rows[gridVare_new.Rows.Count - 1].Selected = true;
                                // The detail of the new row is loaded, so _dsvare holds an empty
                                // Vare table (also when the list was empty) for the row below.
                                load_detail();

                                _err_where_i_ma = "4";
                                object currentVareNr = gridVare_new.ActiveRow.Cells["VareNr"].Value;
                                // Both `SelectedTab` and `ActiveTab` are set to tab 1, so the
                                // detail editors are visible and active before they are filled
                                // below. If tab 1 is already showing, nothing changes.
                                if (tcVare.SelectedTab.Index != 1)
                                {
                                    tcVare.SelectedTab = tcVare.Tabs[1];
                                    tcVare.ActiveTab = tcVare.Tabs[1];
                                }

                                // This is the detail row the editors bind to. It is filled either
                                // from the template or with defaults, then added to _dsvare.
                                DataRow _dr_old = _dsvare.Tables["Vare"].NewRow();
                                ToolLib.DbFunctionsAll.InitRecord(_dsvare.Tables["Vare"], _dr_old);

                                // A non-empty template number selects the copy path. An empty one,
                                // from no templates, a cancelled dialog or no choice made, selects
                                // the default values in the else branch.
                                if (!string.IsNullOrEmpty(_vare_nr))
                                {
                                    using (db_conn _conn = new db_conn())
                                    {
                                        // The full template record is loaded by its number through
                                        // a connection that is disposed once the copy is done.
                                        // Every copied field below comes from this object.
                                        full_product _full_product =
                                            db_products_func.get_full_product_by_product_no(
                                            _vare_nr, _conn.da, _conn.cn);


                                        // When copying a template, identity, number, group,
                                        // barcode, stock figures, audit fields and template flags
                                        // are reset rather than copied. Navn is not set here, so
                                        // it keeps the InitRecord value.
                                        _dr_old["Id"] = 0;
                                        // The new item is assigned to `GlobalVar.ActiveId` rather
                                        // than to the template's company.
                                        _dr_old["Company"] = GlobalVar.ActiveId;
                                        // Example: if the number series returned 1042, VareNr and
                                        // Barcode both become "1042". If it returned 0 or failed,
                                        // both become empty.
                                        _dr_old["VareNr"] = _new_product_no > 0 ? _new_product_no.ToString() : "";

                                        _dr_old["Gruppe"] = 0;
                                        _dr_old["Barcode"] = _new_product_no > 0 ? _new_product_no.ToString() : "";
                                        // From here, purchase and sale units, collo sizes, factors
                                        // and their codes are taken from the template unchanged.
                                        // Only the fields explicitly set to constants or to the
                                        // current time differ from it.
                                        _dr_old["Barcodekolli"] = _full_product.BarcodeKolli;
                                        _dr_old["Varemrk"] = _full_product.VareMrk;
                                        _dr_old["Enhedkøb"] = _full_product.Enhedkøb;
                                        _dr_old["Kollikøb"] = _full_product.Kollikøb;
                                        _dr_old["Faktorkøb"] = _full_product.Faktorkøb;
                                        _dr_old["Kobsmomskode"] = _full_product.Kobsmomskode;
                                        _dr_old["Enhedsalg"] = _full_product.Enhedsalg;
                                        _dr_old["Kollisalg"] = _full_product.Kollisalg;
                                        _dr_old["Faktorsalg"] = _full_product.Faktorsalg;
                                        _dr_old["Salgsmomskode"] = _full_product.Salgsmomskode;
                                        // `Rettet` is stamped with the current time instead of the
                                        // template's value.
                                        _dr_old["Rettet"] = DateTime.Now;
                                        _dr_old["Slettemarkeret"] = _full_product.Slettemarkeret;
                                        _dr_old["Lokation"] = _full_product.Lokation;
                                        _dr_old["LagerKode"] = _full_product.Lagerkode;
                                        _dr_old["VareType"] = _full_product.VareType;
                                        _dr_old["BatchKode"] = _full_product.BatchKode;
                                        _dr_old["SerieNrKode"] = _full_product.SerieNrKode;
                                        _dr_old["VisPopupBem"] = _full_product.VisPopupBem;
                                        _dr_old["PopupBem"] = _full_product.PopupBem;
                                        _dr_old["Toldposition"] = _full_product.ToldPosition;
                                        _dr_old["SupplerendeEnheder"] = _full_product.SupplerendeEnheder;
                                        _dr_old["Transportmaade"] = _full_product.Transportmaade;
                                        _dr_old["VaegtPrEnhed"] = _full_product.VaegtPrEnhed;
                                        // `Beholdning` is forced to 0 whatever the template held,
                                        // so a copied item starts with no stock figure.
                                        _dr_old["Beholdning"] = 0.00M;
                                        _dr_old["DoRecalc"] = _full_product.DoRecalc;
                                        _dr_old["Minimum"] = _full_product.Minimum;
                                        _dr_old["Maximum"] = _full_product.Maximum;
                                        _dr_old["StdSalg"] = _full_product.StdSalg;
                                        _dr_old["StdAvance"] = _full_product.StdAvance;
                                        _dr_old["Avanceberegn"] = _full_product.Avanceberegn;
                                        _dr_old["Kostmetode"] = _full_product.Kostmetode;
                                        _dr_old["Stdkost"] = _full_product.StdKost;
                                        _dr_old["Sidstekost"] = _full_product.Sidstekost;
                                        _dr_old["StdKostDiscount"] = _full_product.StdKostDiscount;
                                        _dr_old["KostPrisModel"] = _full_product.KostPrisModel;

                                        _dr_old["Beskrivelse"] = _full_product.Beskrivelse;

                                        _dr_old["is_active"] = _full_product.is_active;
                                        _dr_old["show_in_POS"] = _full_product.show_in_POS;
                                        _dr_old["show_in_webshop"] = _full_product.show_in_webshop;
                                        _dr_old["negativ_sale_POS"] = _full_product.negativ_sale_POS;
                                        // negativ_sale_POS is assigned twice. The later assignment
                                        // is the one that stands.
                                        _dr_old["show_on_mobilapp"] = _full_product.show_on_mobilapp;
                                        _dr_old["negativ_sale_POS"] = _full_product.negativ_sale_POS;

                                        // Creation and modification stamps are both set to now and
                                        // to the current user, so the new item records its creator
                                        // and not the template's.
                                        _dr_old["c_date"] = DateTime.Now;
                                        _dr_old["c_by"] = GlobalVar._CurrentUserId;
                                        _dr_old["m_date"] = DateTime.Now;
                                        _dr_old["m_by"] = GlobalVar._CurrentUserId;
                                        // Each stock, order, sale, purchase, work, project, value
                                        // and production figure starts at 0. None of the
                                        // template's activity is carried over to the copy.
                                        _dr_old["inventory"] = 0.00M;
                                        _dr_old["reserved"] = 0.00M;
                                        _dr_old["ordered"] = 0.00M;
                                        _dr_old["delivered"] = 0.00M;
                                        _dr_old["received"] = 0.00M;
                                        _dr_old["sales_line"] = 0.00M;
                                        _dr_old["purch_line"] = 0.00M;
                                        _dr_old["sales_work_line"] = 0.00M;
                                        _dr_old["sales_project_line"] = 0.00M;
                                        _dr_old["inventory_value"] = 0.00M;
                                        _dr_old["delivered_value"] = 0.00M;
                                        _dr_old["received_value"] = 0.00M;
                                        _dr_old["reg_calculate_this_item"] = 0;
                                        // `use_for_template` is 0, so a copy of a template is not
                                        // itself flagged as a template.
                                        _dr_old["use_for_template"] = 0;
                                        _dr_old["own_production"] = 0;
                                        _dr_old["entrie"] = "";
                                        _dr_old["mps_line"] = 0.00M;
                                        _dr_old["mps_consumption"] = 0.00M;
                                    }
                                }
                                else
                                {
                                    // These are the defaults when no template is chosen. Units are
                                    // "Stk" with factor 1, and the item is active and shown in
                                    // POS, webshop and mobile app.
                                    _dr_old["Id"] = 0;
                                    _dr_old["Company"] = GlobalVar.ActiveId;
                                    _dr_old["VareNr"] = _new_product_no > 0 ? _new_product_no.ToString() : "";
                                    // Unlike the template path, which leaves `Navn` at its
                                    // `InitRecord` value, the default path sets the name
                                    // explicitly to empty.
                                    _dr_old["Navn"] = "";
                                    _dr_old["Gruppe"] = 0;
                                    _dr_old["Barcode"] = _new_product_no > 0 ? _new_product_no.ToString() : "";
                                    _dr_old["Barcodekolli"] = "";
                                    _dr_old["Varemrk"] = "";
                                    _dr_old["Enhedkøb"] = "Stk";
                                    _dr_old["Kollikøb"] = 1.00M;
                                    _dr_old["Faktorkøb"] = 1.00M;
                                    _dr_old["Kobsmomskode"] = 0;
                                    _dr_old["Enhedsalg"] = "Stk";
                                    _dr_old["Kollisalg"] = 1.00M;
                                    _dr_old["Faktorsalg"] = 1.00M;
                                    _dr_old["Salgsmomskode"] = 0;
                                    _dr_old["Rettet"] = DateTime.Now;
                                    _dr_old["Slettemarkeret"] = false;
                                    _dr_old["Lokation"] = "";
                                    _dr_old["LagerKode"] = 0;
                                    _dr_old["VareType"] = 0;
                                    _dr_old["BatchKode"] = 0;
                                    _dr_old["SerieNrKode"] = 0;
                                    _dr_old["VisPopupBem"] = false;
                                    _dr_old["PopupBem"] = "";
                                    _dr_old["Toldposition"] = "";
                                    _dr_old["SupplerendeEnheder"] = 0.00M;
                                    _dr_old["Transportmaade"] = 0;
                                    _dr_old["VaegtPrEnhed"] = 0.00M;
                                    _dr_old["Beholdning"] = 0.00M;
                                    _dr_old["DoRecalc"] = false;
                                    _dr_old["Minimum"] = 0.00M;
                                    _dr_old["Maximum"] = 0.00M;
                                    _dr_old["StdSalg"] = 0.00M;
                                    _dr_old["StdAvance"] = 0.00M;
                                    _dr_old["Avanceberegn"] = false;
                                    _dr_old["Kostmetode"] = 0;
                                    _dr_old["Stdkost"] = 0.00M;
                                    _dr_old["Sidstekost"] = 0.00M;
                                    _dr_old["StdKostDiscount"] = 0.00M;
                                    // `KostPrisModel` defaults to 1 here, while in the template
                                    // path it is copied from the template.
                                    _dr_old["KostPrisModel"] = 1;
                                    _dr_old["is_active"] = 1;
                                    _dr_old["show_in_POS"] = 1;
                                    _dr_old["show_in_webshop"] = 1;
                                    // negativ_sale_POS is assigned twice here. The final value is
                                    // 0.
                                    _dr_old["negativ_sale_POS"] = 1;
                                    _dr_old["show_on_mobilapp"] = 1;
                                    _dr_old["negativ_sale_POS"] = 0;
                                    _dr_old["c_date"] = DateTime.Now;
                                    _dr_old["c_by"] = GlobalVar._CurrentUserId;
                                    _dr_old["m_date"] = DateTime.Now;
                                    _dr_old["m_by"] = GlobalVar._CurrentUserId;
                                    _dr_old["inventory"] = 0.00M;
                                    _dr_old["reserved"] = 0.00M;
                                    _dr_old["ordered"] = 0.00M;
                                    _dr_old["delivered"] = 0.00M;
                                    _dr_old["received"] = 0.00M;
                                    _dr_old["sales_line"] = 0.00M;
                                    _dr_old["purch_line"] = 0.00M;
                                    _dr_old["sales_work_line"] = 0.00M;
                                    _dr_old["sales_project_line"] = 0.00M;
                                    _dr_old["inventory_value"] = 0.00M;
                                    _dr_old["delivered_value"] = 0.00M;
                                    _dr_old["received_value"] = 0.00M;
                                    _dr_old["reg_calculate_this_item"] = 0;
                                    _dr_old["use_for_template"] = 0;
                                    _dr_old["own_production"] = 0;
                                    _dr_old["entrie"] = "";
                                    _dr_old["mps_line"] = 0.00M;
                                    _dr_old["mps_consumption"] = 0.00M;
                                }

                                _err_where_i_ma = "5";
                                // The filled row is added to the detail table that `load_detail`
                                // left empty, so it becomes `Rows[0]`. The save branch reads
                                // `Rows[0]` and expects this row to be there.
                                _dsvare.Tables["Vare"].Rows.Add(_dr_old);

                                // In this code, the argument "enable" switches a group on and ""
                                // switches it off. The same group list is toggled back in the save
                                // and cancel branches.
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamData, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKøb, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataSalg, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKontrol, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataTold, "enable");
                                // The inventory group is left disabled even in add mode, because
                                // stock is not entered by hand.
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_inventory, "");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSalg, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbKøb, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_alternative_no, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSamlevare, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_supplier, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbRabat, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLandaroPOS, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbEksterneSys, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_shop_text, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMPS, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbButtons, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBin, "enable");

                                // Without the multi-store licence, the inventory position combo
                                // stays disabled in every mode.
                                if (!LicenseUtils.ModMultiStore) cb_inven_position.Enabled = false;
                                // Image upload and the `rb_reg_calculate_this_item` option are
                                // usable only in add and edit mode. Save and cancel disable both
                                // again.
                                btn_shop_upload_image.Enabled = true;
                                rb_reg_calculate_this_item.Enabled = true;

                                _err_where_i_ma = "6";
                                // A default location is applied only when the setting is above 0.
                                // Otherwise `eLokation` keeps the value it was given when bound to
                                // the new row.
                                if (inventory_settings.default_location > 0)
                                {
                                    eLokation.Value = inventory_settings.default_location;
                                }

                                // Without the batch/serial licence, the batch and serial fields
                                // are read-only, even though their group was just enabled.
                                if (!LicenseUtils.ModBatchSerie)
                                {
                                    eBatchnummer.ReadOnly = true;
                                    eSerieNummer.ReadOnly = true;
                                }

                                _err_where_i_ma = "7";
                                // In add mode, these groups, the grid navigator, label printing
                                // and the copy button stay disabled. The edit branch enables the
                                // first four groups instead.
                                gbSalgsPrisGruppe.Enabled = false;
                                gb_SalgsPrisGruppe.Enabled = false;
                                gbSamlevarelist.Enabled = false;
                                gbVarianterIn.Enabled = false;
                                gridNavigator1.Enabled = false;
                                buPrintLabel_not_price.Enabled = false;
                                buPrintLabel_price.Enabled = false;
                                buPrintLabel.Enabled = false;
                                buCopyVare.Enabled = false;

                                // NotChangeByUser is called after the enable calls, so it has the
                                // last word on which controls stay locked.
                                NotChangeByUser();

                                // The id and the two date fields are kept read-only in add mode,
                                // because their values are set in code, as the audit fields above
                                // show.
                                eId.ReadOnly = true;
                                tbx_added_date.ReadOnly = true;
                                tbx_last_changed_date.ReadOnly = true;

                                // Making the number editable here is the add-mode marker that both
                                // save and cancel test through `eVareNr.ReadOnly`. The edit branch
                                // does not change this property.
                                eVareNr.ReadOnly = false;
                                eVareNr.Focus();
                                // Focus goes to the number field with the caret at position 0 and
                                // nothing selected, so typing starts at the front of any
                                // pre-filled series number.
                                eVareNr.Select(0, 0);

                                _err_where_i_ma = "8";
                                // Reattaching comes after all setup, so validation fires only once
                                // the row and editors are ready. An exception earlier in the
                                // branch goes straight to the catch and never reaches this line.
                                val_vare.Validating += new ValidatingHandler(val_vare_Validating);

                                _err_where_i_ma = "9";
                                Refresh();

                                _err_where_i_ma = "10";
                            }
                            catch (Exception e2)
                            {

                                // The step marker in the log shows how far the add branch got
                                // before it failed.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "FormProductCatalog.cs ultraToolbarsManager1_ToolClick (#ADD)", e2, ("error_msg: " + _err_where_i_ma));
                            }
                        }

                        break;

                    case "save":
                        {
                            // Focus is moved off the editors first, so a pending edit in the
                            // focused control is committed before validation.
                            tcVare.Focus();

                            Cursor.Current = Cursors.WaitCursor;
                            // `_row_no` is never changed in this branch, so every `Rows[_row_no]`
                            // below refers to the same first row as `Rows[0]`.
                            int _row_no = 0;
                            string _msg = "";
                            // One connection serves the whole save, including the data check, the
                            // mobile-app update and `Upd_static_product`. It is disposed when the
                            // branch leaves the block.
                            using (db_conn _conn = new db_conn())
                            {
                                //val
                                if (val_vare.Validate(true, true).IsValid)
                                {
                                    // This is a second check, beyond the validator, run against
                                    // the database with the number and group. If it fails, _msg
                                    // holds the reason that is shown below.
                                    if (Validatecontent.ValidateVare(eVareNr.Text, eGruppe.Value.ToString(), ref _msg, _conn.da))                                    
                                    {
                                        //std. kost
                                        try
                                        {
                                            // If the Original value of `StdKost` cannot be parsed,
                                            // TryParse leaves `_old_Cost` at 0 as well.
                                            decimal _old_Cost = 0.0M;
                                            // A newly added row has no Original version. In that
                                            // case the old cost stays 0, and any non-zero cost
                                            // counts as changed.
                                            if (_dsvare.Tables["Vare"].Rows[0].HasVersion(DataRowVersion.Original))
                                                decimal.TryParse(_dsvare.Tables["Vare"].Rows[0]["StdKost", DataRowVersion.Original].ToString(), out _old_Cost);

                                            decimal _new_Cost = 0.0M;
                                            // Unparsable editor text gives a new cost of 0. For
                                            // example, text "abc" against an old cost of 80
                                            // formats as "0.00" against "80.00", which counts as a
                                            // change.
                                            decimal.TryParse(eStdKost.Text, out _new_Cost);

                                            // Both costs are compared as two-decimal display
                                            // strings, so a difference below 0.005 does not count
                                            // as a change. The prompt only appears when markup
                                            // calculation is ticked.
                                            if (_new_Cost.ToString("#,##0.00") != _old_Cost.ToString("#,##0.00") && eCalcAvance.Checked)
                                            {
                                                // The prompt lets the user decline recalculation. On
                                                // No, the cost change is kept and the sale price
                                                // editor is left as it is.
                                                DialogResult r1 = MessageBox.Show(
                                                "Kostprisen ændret, og salgspris er sat til avanceberegning!\n"
                                                + "Bemærk: Prisgrupper skal opdateres manuelt via [Lager/Periodisk/Prisopdatering]\n\n"
                                                + "Ønskes salgspris rekalkuleret?", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                                if (r1 == DialogResult.Yes)
                                                {
                                                    // Convert.ToDecimal throws on text that cannot be
                                                    // parsed. The surrounding catch logs the error and
                                                    // the save carries on with the unchanged sale price.
                                                    decimal _decKost = Convert.ToDecimal(eStdKost.Text);
                                                    decimal _decFactor = 1.0M;
                                                    decimal _decAvance = Convert.ToDecimal(eStdAvance.Text);
                                                    // Markup is a percentage added on top of cost.
                                                    // Example: cost 80.00 with markup 25 gives 80 + (25
                                                    // / 100 * 80) = 100.00.
                                                    decimal _decSalePrice = _decKost + ((_decAvance / 100) * _decKost);
                                                    // The factor is fixed at 1.0, so this division
                                                    // leaves the price unchanged.
                                                    _decSalePrice = _decSalePrice / _decFactor;
                                                    // The recalculated price is written back to the sale
                                                    // editor in the same two-decimal format used for the
                                                    // cost comparison. Example: 100 becomes "100.00".
                                                    eStdSalg.Text = _decSalePrice.ToString("#,##0.00");
                                                }
                                            }
                                        }
                                        catch (Exception e2)
                                        {
                                            // The timestamp passed as the second argument is made
                                            // into a single token by replacing slashes and spaces
                                            // with underscores and removing colons. The log entry
                                            // carries the item number of the detail row.
                                            Log_files.Error_log_email("TryCatch",
                                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "FormProductCatalog.cs ultraToolbarsManager1_ToolClick (#save)", e2,
                                                "Varenr: " + _dsvare.Tables["Vare"].Rows[_row_no]["VareNr"]);
                                        }


                                        // The modification stamp is written on every successful
                                        // validation, for both new and edited items, before the
                                        // row is persisted.
                                        _dsvare.Tables["Vare"].Rows[0]["m_date"] = DateTime.Now;
                                        _dsvare.Tables["Vare"].Rows[0]["m_by"] = GlobalVar._CurrentUserId;

                                        int no = 0;
                                        object _objwebcheck = rbShow_in_webshop.Value;
                                        // A null radio value becomes an empty string, so TryParse
                                        // fails and `no` stays 0. A blank webshop choice is
                                        // therefore treated as not shown in the webshop.
                                        int.TryParse(Convert.ToString(_objwebcheck), out no);
                                        // The webshop update flag is set when the item is shown in
                                        // the webshop, or when its webshop visibility changed
                                        // during this edit. The change marker is then cleared.
                                        if (no == 1 || show_in_webshop_status_changed)
                                        {
                                            // `show_in_webshop_status_changed` is reset only on
                                            // this path. When the item is hidden and its flag
                                            // never changed, the marker keeps its current value.
                                            _dsvare.Tables["Vare"].Rows[0]["webshop_needs_upd"] = true;
                                            show_in_webshop_status_changed = false;
                                        }
                                        else
                                            _dsvare.Tables["Vare"].Rows[0]["webshop_needs_upd"] = false;

                                        // The entries binding source is ended first, so the XML
                                        // written into the row holds the latest edits before the
                                        // row is persisted.
                                        _bs_entrie.EndEdit();
                                        // `item_Entrie_list` must hold at least one element here,
                                        // because its first entry is serialised to XML and stored
                                        // in the `entrie` column of `_dtvare`'s first row.
                                        _dtvare.Rows[0]["entrie"] = table_entries.item_entrie.entrie_to_xml(item_Entrie_list[0]);

                                        // The persisting call runs after the modification stamps,
                                        // the webshop flag and the entries XML have been written
                                        // into the row, so all of them are included in what is
                                        // saved.
                                        int _intval = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsVare, _dsvare, "Vare", 1, true, "id");
                                        // An editable number field means add mode. Only a new item
                                        // needs the list row patched with its new Id and the other
                                        // fields. An edited item goes through Upd_static_product
                                        // instead.
                                        if (!eVareNr.ReadOnly)
                                        {
                                            // The new item's number is remembered in
                                            // `search_select_refresh`, so that after the list is
                                            // refreshed below, the same item can be found and
                                            // reselected in the grid.
                                            search_select_refresh = _dsvare.Tables["Vare"].Rows[_row_no]["VareNr"].ToString();

                                            // `_bsVareList.Current` still points at the
                                            // placeholder row that add appended. Its index in the
                                            // shared table locates the row to patch. If the row is
                                            // not in the table, `IndexOf` returns -1 and the
                                            // indexing below throws into the outer handler.
                                            DataRow r = ((DataRowView)_bsVareList.Current).Row;
                                            int rowIndex = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(r);

                                            // The Id is copied after the save call, so the list
                                            // row gets whatever Id the save left in the detail row
                                            // instead of the 0 set during add.
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Id"] = _dsvare.Tables["Vare"].Rows[_row_no]["Id"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Company"] =
                                            GlobalVar.ActiveId;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["VareNr"] = _dsvare.Tables["Vare"].Rows[_row_no]["VareNr"];
                                            // Vare_nr is the number left-padded to 20 characters.
                                            // As a string sort key it orders numeric item numbers
                                            // numerically.
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Vare_nr"] = _dsvare.Tables["Vare"].Rows[_row_no]["VareNr"].ToString().PadLeft(20);
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Gruppe"] = _dsvare.Tables["Vare"].Rows[_row_no]["Gruppe"];
                                            // The list's group name is taken from the group
                                            // combo's display text, not from the detail row.
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Varegruppe"] = eGruppe.Text;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Navn"] = _dsvare.Tables["Vare"].Rows[_row_no]["Navn"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["VareType"] = _dsvare.Tables["Vare"].Rows[_row_no]["VareType"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["LevNr"] = _dsvare.Tables["Vare"].Rows[_row_no]["LevNr"];
                                            // The list's `Beholdning` is set to 0 for a new item,
                                            // matching the zero stock given to the detail row
                                            // during add.
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Beholdning"] = 0.00M;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["StdKostDiscount"] = _dsvare.Tables["Vare"].Rows[_row_no]["StdKostDiscount"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Enhedkøb"] = _dsvare.Tables["Vare"].Rows[_row_no]["Enhedkøb"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Enhedsalg"] = _dsvare.Tables["Vare"].Rows[_row_no]["Enhedsalg"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["StdKost"] = _dsvare.Tables["Vare"].Rows[_row_no]["StdKost"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["StdSalg"] = _dsvare.Tables["Vare"].Rows[_row_no]["StdSalg"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Barcode"] = _dsvare.Tables["Vare"].Rows[_row_no]["Barcode"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Beskrivelse"] = _dsvare.Tables["Vare"].Rows[_row_no]["Beskrivelse"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["QuickNr"] = _dsvare.Tables["Vare"].Rows[_row_no]["QuickNr"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["VareMrk"] = _dsvare.Tables["Vare"].Rows[_row_no]["VareMrk"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["LagerKode"] = _dsvare.Tables["Vare"].Rows[_row_no]["LagerKode"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["is_active"] = _dsvare.Tables["Vare"].Rows[_row_no]["is_active"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["c_date"] = _dsvare.Tables["Vare"].Rows[_row_no]["c_date"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["c_by"] = _dsvare.Tables["Vare"].Rows[_row_no]["c_by"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["m_date"] = _dsvare.Tables["Vare"].Rows[_row_no]["m_date"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["m_by"] = _dsvare.Tables["Vare"].Rows[_row_no]["m_by"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["inventory"] = _dsvare.Tables["Vare"].Rows[_row_no]["inventory"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["reserved"] = _dsvare.Tables["Vare"].Rows[_row_no]["reserved"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["ordered"] = _dsvare.Tables["Vare"].Rows[_row_no]["ordered"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["delivered"] = _dsvare.Tables["Vare"].Rows[_row_no]["delivered"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["received"] = _dsvare.Tables["Vare"].Rows[_row_no]["received"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["sales_line"] = _dsvare.Tables["Vare"].Rows[_row_no]["sales_line"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["purch_line"] = _dsvare.Tables["Vare"].Rows[_row_no]["purch_line"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["sales_work_line"] = _dsvare.Tables["Vare"].Rows[_row_no]["sales_work_line"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["sales_project_line"] = _dsvare.Tables["Vare"].Rows[_row_no]["sales_project_line"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["inventory_value"] = _dsvare.Tables["Vare"].Rows[_row_no]["inventory_value"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["delivered_value"] = _dsvare.Tables["Vare"].Rows[_row_no]["delivered_value"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["received_value"] = _dsvare.Tables["Vare"].Rows[_row_no]["received_value"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["name_02"] = _dsvare.Tables["Vare"].Rows[_row_no]["name_02"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["show_on_mobilapp"] = _dsvare.Tables["Vare"].Rows[_row_no]["show_on_mobilapp"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["show_in_webshop"] = _dsvare.Tables["Vare"].Rows[_row_no]["show_in_webshop"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["show_in_POS"] = _dsvare.Tables["Vare"].Rows[_row_no]["show_in_POS"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["reg_calculate_this_item"] = _dsvare.Tables["Vare"].Rows[_row_no]["reg_calculate_this_item"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["InvenPosition_id"] = _dsvare.Tables["Vare"].Rows[_row_no]["InvenPosition_id"];

                                            object _lokation_bf = GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Lokation"];
                                            object _lokation_sh = _dsvare.Tables["Vare"].Rows[_row_no]["Lokation"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Lokation"] = _dsvare.Tables["Vare"].Rows[_row_no]["Lokation"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["mps_line"] = _dsvare.Tables["Vare"].Rows[_row_no]["mps_line"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["mps_consumption"] = _dsvare.Tables["Vare"].Rows[_row_no]["mps_consumption"];

                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["Toldposition"] = _dsvare.Tables["Vare"].Rows[_row_no]["Toldposition"];
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowIndex]["VaegtPrEnhed"] = _dsvare.Tables["Vare"].Rows[_row_no]["VaegtPrEnhed"];

                                            // Accepting changes on the list dataset stops the
                                            // patched row from being seen as pending, so a later
                                            // Cancel does not roll it back.
                                            GlobalVar._dsStaticVare.AcceptChanges();

                                            //__________ app __________
                                            if (inventory_settings.update_mobile_app_online)
                                            {
                                                // int.Parse throws if the mobile-app radio value is
                                                // empty or not numeric. The outer handler catches
                                                // that.
                                                if (int.Parse(rbShow_on_mobilapp.Value.ToString()) == 1)
                                                {
                                                    // The push needs an enabled mobile-app status and a
                                                    // non-empty provider name. If either is missing, the
                                                    // save completes without any external call.
                                                    if (company_settings.mobil_app_status && !String.IsNullOrEmpty(company_settings.mobil_app_provider))
                                                    {
                                                        // The provider name is compared in lower case
                                                        // against one specific value. Any other provider
                                                        // gets no update from this branch.
                                                        if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                                        {
                                                            int _pord_id = 0;
                                                            // If the row's id cannot be parsed, `_pord_id` stays
                                                            // 0, and that 0 is passed to the lookup by ERP
                                                            // number and to the update call.
                                                            int.TryParse(_dsvare.Tables["Vare"].Rows[_row_no]["id"].ToString(), out _pord_id);

                                                            bool _apacta_prod_exist = false;

                                                            // An empty `mobil_id` skips the lookup by mobile id,
                                                            // and only the lookup by number and id can then find
                                                            // an existing product.
                                                            string _mobil_id = _dsvare.Tables["Vare"].Rows[_row_no]["mobil_id"].ToString();
                                                            string _vare_nr = _dsvare.Tables["Vare"].Rows[_row_no]["VareNr"].ToString();

                                                            // An existing product is looked up first by the
                                                            // stored mobile id, then by ERP number and id. That
                                                            // lookup decides between POST (create) and PUT
                                                            // (update).
                                                            if (!String.IsNullOrEmpty(_mobil_id))
                                                                _apacta_prod_exist = Landaro.ThirdParty.Apacta.toolbox.check_product_exist_by_mobil_id(_mobil_id);

                                                            if (!_apacta_prod_exist)
                                                                _apacta_prod_exist = Landaro.ThirdParty.Apacta.toolbox.check_product_exist_by_erp_id(_vare_nr, _pord_id);


                                                            string _navn = _dsvare.Tables["Vare"].Rows[_row_no]["Navn"].ToString();
                                                            string _beskrivelse = _dsvare.Tables["Vare"].Rows[_row_no]["Beskrivelse"].ToString();
                                                            string _external_id = _dsvare.Tables["Vare"].Rows[_row_no]["VareNr"].ToString();
                                                            string _barcode = _dsvare.Tables["Vare"].Rows[_row_no]["Barcode"].ToString();
                                                            string _cost_price = _dsvare.Tables["Vare"].Rows[_row_no]["StdKost"].ToString();
                                                            string _price = _dsvare.Tables["Vare"].Rows[_row_no]["StdSalg"].ToString();
                                                            string _gruppe_name = _dsvare.Tables["Vare"].Rows[_row_no]["VareNr"].ToString();

                                                            // The JSON body is built from the row's values
                                                            // converted to strings, with the item number sent as
                                                            // the external id. Cost and sale prices are passed
                                                            // in their string form.
                                                            string _new_product_json_str = Landaro.ThirdParty.Apacta.toolbox.build_product_json_str(
                                                                _navn, _beskrivelse, _external_id, _barcode, _cost_price, _price, _gruppe_name);

                                                            string _utype = "";
                                                            // Example: an item with no stored mobile id and no
                                                            // match by number is sent with POST. A match from
                                                            // either lookup gives PUT.
                                                            if (!_apacta_prod_exist)
                                                                _utype = "POST";
                                                            else
                                                                _utype = "PUT";

                                                            try
                                                            {
                                                                // Without a name or number, nothing is sent. The
                                                                // user is told which of the two values is missing,
                                                                // and the save itself has already been done.
                                                                if (!String.IsNullOrEmpty(_navn) && !String.IsNullOrEmpty(_external_id))
                                                                {
                                                                    // The mobile id is passed by ref, so a create can
                                                                    // return the id that the provider assigned.
                                                                    Landaro.ThirdParty.Apacta.runs.add_upd_product(_pord_id, _new_product_json_str, _utype, ref _mobil_id, _conn.da, _conn.cn);

                                                                    // Only a create returns a new mobile id. It is
                                                                    // written back so later saves will find the product
                                                                    // by that id.
                                                                    if (_utype == "POST")
                                                                    {
                                                                        _dsvare.Tables["Vare"].Rows[_row_no]["mobil_id"] = _mobil_id;
                                                                        // `AcceptChanges` marks the detail dataset as
                                                                        // unchanged afterwards, so the written mobile id
                                                                        // does not appear as a pending edit.
                                                                        _dsvare.AcceptChanges();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    MessageBox.Show(
                                                                        "Navn eller Vare nr mangler for at den kan blive opdateret til Apacta" + Environment.NewLine +
                                                                        "(Navn: " + _navn + " | VareNr: " + _external_id + Environment.NewLine);
                                                                }
                                                            }
                                                            catch (System.Net.WebException ex)
                                                            {
                                                                // HTTP errors that carry a response body show that
                                                                // body. Other web errors show the exception message.
                                                                if (ex.Response != null)
                                                                {
                                                                    // The response and its reader are disposed by the
                                                                    // two using blocks. The whole body is read into one
                                                                    // string before it is shown.
                                                                    using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)ex.Response)
                                                                    {
                                                                        using (var reader = new System.IO.StreamReader(response.GetResponseStream()))
                                                                        {
                                                                            var text = reader.ReadToEnd();
                                                                            MessageBox.Show("code_1" + Environment.NewLine + text);
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    MessageBox.Show("code_1" + Environment.NewLine + ex.Message);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // The full list is reloaded after a new item is saved.
                                            // The item is then reselected further down through
                                            // `search_select_refresh`.
                                            refresh_form(true, true);
                                        }
                                        else
                                        {
                                            // The mobile-app radio value is read as a boolean in
                                            // two steps. "True" parses directly. "1" fails the
                                            // bool parse and then matches "1", giving true. "0",
                                            // empty or null give false.
                                            object _ool = rbShow_on_mobilapp.Value;
                                            bool _retb;
                                            if (!bool.TryParse(Convert.ToString(_ool), out _retb))
                                                _retb = Convert.ToString(_ool).Trim() == "1";
                                            // An edited item is written back to the shared list
                                            // through `Upd_static_product`, using the number, the
                                            // group's display text, the mobile-app flag, the
                                            // detail row and the open connection.
                                            ProductClasses.Upd_static_product(
                                            eVareNr.Text, eGruppe.Text, _retb, _dsvare.Tables["Vare"].Rows[_row_no], _conn);
                                            // Accepting changes afterwards clears the Modified
                                            // state of the detail row, so a later cancel has no
                                            // pending edit to roll back.
                                            _dsvare.AcceptChanges();
                                        }


                                        // The toolbar returns to browse mode only after a
                                        // successful validation and save. When validation fails,
                                        // the branch keeps the edit-mode toolbar, so the user can
                                        // correct the data and save again.
                                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;

                                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;

                                        // Every detail group that add or edit enabled is disabled
                                        // again, using the same list of groups.
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamData, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKøb, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataSalg, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKontrol, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataTold, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_inventory, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSalg, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbKøb, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_alternative_no, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSamlevare, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_supplier, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbRabat, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLandaroPOS, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbEksterneSys, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_shop_text, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMPS, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbButtons, "");

                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBin, "");

                                        if (!LicenseUtils.ModMultiStore) cb_inven_position.Enabled = false;
                                        // Image upload and the calculation option return to their
                                        // browse-mode disabled state, matching what cancel does.
                                        btn_shop_upload_image.Enabled = false;
                                        rb_reg_calculate_this_item.Enabled = false;

                                        gbSalgsPrisGruppe.Enabled = false;
                                        gb_SalgsPrisGruppe.Enabled = false;
                                        gbSamlevarelist.Enabled = false;
                                        gbVarianterIn.Enabled = false;
                                        // The navigator, label printing, copy and stock
                                        // recalculation are available again, while price groups,
                                        // the `gbSamlevarelist` list and variants stay disabled in
                                        // browse mode.
                                        gridNavigator1.Enabled = true;
                                        buPrintLabel_not_price.Enabled = true;
                                        buPrintLabel_price.Enabled = true;
                                        buPrintLabel.Enabled = true;
                                        buCopyVare.Enabled = true;
                                        buCalcBeholdning.Enabled = true;

                                        // The inventory textbox is both read-only and disabled
                                        // after a save, so stock cannot be typed in browse mode.
                                        tbx_inventory.ReadOnly = true;
                                        tbx_inventory.Enabled = false;
                                        tcVare.Tabs[0].Enabled = true;

                                        // `NotChangeByUser` runs after all the enable and disable
                                        // calls above, so its locks are the final state.
                                        NotChangeByUser();

                                        // After saving, the saved item is reselected in the list
                                        // by its number. Quotes are doubled so the number is a
                                        // valid DataTable.Select literal.
                                        if (search_select_refresh != "")
                                        {
                                            // The row index defaults to 0. A failed or empty
                                            // lookup therefore positions the list on its first
                                            // row.
                                            int row_no = 0;
                                            {
                                                try
                                                {
                                                    DataRow[] _search_select_refresh = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + search_select_refresh.Replace("'", "''") + "'");
                                                    if (_search_select_refresh.Length > 0)
                                                    {
                                                        // The table index of the first matching row becomes
                                                        // the binding-source position. For a number that
                                                        // appears in two rows, the first one found wins.
                                                        row_no = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(_search_select_refresh[0]);
                                                    }
                                                }
                                                catch
                                                {
                                                }

                                                // If the number is not found, position 0 is used,
                                                // which is the first row.
                                                _bsVareList.Position = row_no;

                                                // All data rows in every grid band are searched for
                                                // a `VareNr` cell equal to the saved number. `x` is
                                                // null when no grid row carries that number.
                                                var x = (from UltraGridRow _row in gridVare_new.DisplayLayout.Bands.OfType<UltraGridBand>()
                                                         .SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                                                         where _row.Cells.Exists("VareNr")
                                                         where _row.Cells["VareNr"].Value.ToString() == search_select_refresh
                                                         select _row).FirstOrDefault();
                                                if (x != null)
                                                {
                                                    // The same query is evaluated again, and its first
                                                    // result is activated. Because `x` was found, that
                                                    // first result exists.
                                                    var _choicesLongQuery =
                                            from UltraGridRow _row in
                                            gridVare_new.DisplayLayout.Bands.OfType<UltraGridBand>().
                                            SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow)
                                            .OfType<UltraGridRow>())
                                            where _row.Cells.Exists("VareNr")
                                            where _row.Cells["VareNr"].Value.ToString() == search_select_refresh
                                            select _row;

                                                    _choicesLongQuery.FirstOrDefault().Activate();
                                                    gridVare_new.ActiveRow.Selected = true;
                                                    // The active row is selected and scrolled to the
                                                    // middle of the grid, so the saved item is visible
                                                    // after the refresh.
                                                    ScrollRowToMiddle(gridVare_new.ActiveRow);
                                                }
                                                else
                                                    Refresh();
                                            }
                                        }
                                        else
                                            Refresh();
                                    }
                                    else
                                    {
                                        // The validator is run again, so the fields are marked
                                        // before the data-check message is shown.
                                        val_vare.Validate(true, false);

                                        // The message prefixes `_msg`, the reason from the data
                                        // check, with "Fejl: ". The form stays in edit mode, so
                                        // the user can correct the data and save again.
                                        MessageBox.Show("Fejl: " + _msg, "Datakontrol",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }

                                }
                            }
                            // When the first validator check fails, the branch ends here without
                            // saving and without a message of its own. The toolbar stays in edit
                            // mode.
                            break;
                        }

                    case "edit":
                        {
                            // The detail row is reloaded before editing starts, so the edit begins
                            // from current database values.
                            load_detail();

                            // The toolbar switches to edit mode exactly as in add. Only save and
                            // cancel stay enabled until one of them returns the form to browse
                            // mode.
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;

                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;

                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamData, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKøb, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataSalg, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKontrol, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataTold, "enable");
                            // As in add, the inventory group is left disabled during editing.
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_inventory, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSalg, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbKøb, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_alternative_no, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSamlevare, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_supplier, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbRabat, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLandaroPOS, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbEksterneSys, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_shop_text, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMPS, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbButtons, "enable");

                            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBin, "enable");

                            // The multi-store, image-upload, calculation-option and batch/serial
                            // rules are the same as in the add branch.
                            if (!LicenseUtils.ModMultiStore) cb_inven_position.Enabled = false;
                            btn_shop_upload_image.Enabled = true;
                            rb_reg_calculate_this_item.Enabled = true;

                            if (!LicenseUtils.ModBatchSerie)
                            {
                                eBatchnummer.ReadOnly = true;
                                eSerieNummer.ReadOnly = true;
                            }

                            // Unlike add, edit enables the price-group groups, the
                            // `gbSamlevarelist` list and variants, because the item being edited
                            // already exists.
                            gbSalgsPrisGruppe.Enabled = true;//salg
                            gb_SalgsPrisGruppe.Enabled = true;//show
                            gbSamlevarelist.Enabled = true;
                            gbVarianterIn.Enabled = true;
                            // The navigator, label printing and copy stay disabled while an edit
                            // is pending, as they are in add mode.
                            gridNavigator1.Enabled = false;
                            buPrintLabel_not_price.Enabled = false;
                            buPrintLabel_price.Enabled = false;
                            buPrintLabel.Enabled = false;
                            buCopyVare.Enabled = false;

                            // The form is refreshed before the tab-specific focus handling below,
                            // so the newly enabled controls are drawn before one of them gets
                            // focus.
                            Refresh();

                            // Focus depends on the current tab. From tab 0 the view moves to tab
                            // 1. On tab 1 the name editor gets focus. On tab 7 the first row of
                            // `gridSamlevare` is made current. Any other tab is left as it is.
                            if (tcVare.SelectedTab.Index == 0)
                            {
                                tcVare.SelectedTab = tcVare.Tabs[1];
                                tcVare.ActiveTab = tcVare.Tabs[1];
                            }
                            else if (tcVare.SelectedTab.Index == 1)
                            {
                                eVarenavn.Focus();
                            }
                            else if (tcVare.SelectedTab.Index == 7)
                            {
                                // The old selection in `gridSamlevare` is cleared first, so only
                                // row 0, when it exists, ends up active and selected. An empty
                                // grid just receives focus.
                                gridSamlevare.ActiveRow = null;
                                gridSamlevare.Selected.Rows.Clear();
                                if (gridSamlevare.Rows.Count > 0)
                                {
                                    gridSamlevare.Rows[0].Activate();
                                    gridSamlevare.Rows[0].Selected = true;
                                }

                                gridSamlevare.Focus();
                            }

                            // Tab 0 is disabled only after the tab switch above, and the id and
                            // date fields remain read-only during editing.
                            tcVare.Tabs[0].Enabled = false;
                            tbx_added_date.ReadOnly = true;
                            tbx_last_changed_date.ReadOnly = true;
                            eId.ReadOnly = true;
                            NotChangeByUser();
                            break;
                        }

                    case "cancel":
                        {
                            // Validation is switched off while the pending edits are discarded.
                            // Otherwise leaving the number or name field would block the cancel.
                            eVareNr.CausesValidation = false;
                            eVarenavn.CausesValidation = false;
                            // The selection key is saved beforehand, because the cancel calls can
                            // change search_select_refresh.
                            string _search_select_refresh = search_select_refresh;

                            // Both the list dataset and the detail dataset are rolled back. This
                            // removes the placeholder row that add appended.
                            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsVareList, GlobalVar._dsStaticVare, "Vare", 1, true, "id");
                            // Rolling back the detail dataset restores the bound editors to their
                            // last accepted values. After an add, this also removes the row that
                            // was built from a template or from defaults.
                            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsVare, _dsvare, "Vare", 1, true, "id");

                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;

                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;

                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamData, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKøb, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataSalg, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKontrol, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataTold, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_inventory, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSalg, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbKøb, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_alternative_no, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSamlevare, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_supplier, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbRabat, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLandaroPOS, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbEksterneSys, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_shop_text, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMPS, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbButtons, "");

                            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBin, "");

                            // The multi-store rule is applied again in browse mode, and image
                            // upload is disabled.
                            if (!LicenseUtils.ModMultiStore) cb_inven_position.Enabled = false;
                            btn_shop_upload_image.Enabled = false;

                            // The statistics combo is rebuilt from the restored group, so it only
                            // lists entries valid for that group. A null or unparsable group or
                            // statistics id is read as -1.
                            if (_dtvare.Rows.Count > 0)
                            {
                                // A null or unparsable group gives -1. The combo is then filtered
                                // to entries whose `group_no` is -1.
                                int _vare_gruppe_no = -1;
                                if (_dtvare.Rows[0]["Gruppe"] != DBNull.Value) int.TryParse(_dtvare.Rows[0]["Gruppe"].ToString(), out _vare_gruppe_no);

                                int _item_statistics_id_no = -1;
                                if (_dtvare.Rows[0]["item_statistics_id"] != DBNull.Value) int.TryParse(_dtvare.Rows[0]["item_statistics_id"].ToString(), out _item_statistics_id_no);

                                // The data source is cleared before a fresh list is assigned, so
                                // the combo rebinds to the new list instead of keeping items from
                                // the earlier one.
                                cb_item_statistics.DataSource = null;
                                varegrp_Item_Statistics_Combo_list = new List<varegrp_item_statistics_combo>();
                                // The filtered list is drawn from
                                // `varegrp_Item_Statistics_Combo_list_all` on each cancel, so
                                // repeated cancels do not narrow the list further.
                                varegrp_Item_Statistics_Combo_list = varegrp_Item_Statistics_Combo_list_all.Where(x => x.group_no.Equals(_vare_gruppe_no)).ToList();
                                cb_item_statistics.DataSource = varegrp_Item_Statistics_Combo_list;
                                cb_item_statistics.DisplayMember = "name";
                                cb_item_statistics.ValueMember = "item_statistics_id";
                            }
                            else
                            {
                                // With no detail row, the combo is bound to an empty list, so it
                                // shows no entries.
                                cb_item_statistics.DataSource = null;
                                varegrp_Item_Statistics_Combo_list = new List<varegrp_item_statistics_combo>();
                                cb_item_statistics.DataSource = varegrp_Item_Statistics_Combo_list;
                                cb_item_statistics.DisplayMember = "name";
                                cb_item_statistics.ValueMember = "item_statistics_id";
                            }

                            rb_reg_calculate_this_item.Enabled = false;
                            tcVare.Tabs[0].Enabled = true;

                            // If the number field was editable, the cancel came from add mode. The
                            // validator is then rerun to clear the error marks left on the
                            // abandoned fields.
                            bool _val_it = false;
                            if (eVareNr.ReadOnly == false)
                                _val_it = true;

                            // The number editor becomes read-only whatever mode the cancel came
                            // from, which clears the add-mode marker.
                            eVareNr.ReadOnly = true;

                            gbSalgsPrisGruppe.Enabled = false;
                            gb_SalgsPrisGruppe.Enabled = false;
                            gbSamlevarelist.Enabled = false;
                            gbVarianterIn.Enabled = false;
                            // As after a save, the navigator, label printing, copy and stock
                            // recalculation are available again in browse mode.
                            gridNavigator1.Enabled = true;
                            buPrintLabel_not_price.Enabled = true;
                            buPrintLabel_price.Enabled = true;
                            buPrintLabel.Enabled = true;
                            buCopyVare.Enabled = true;
                            buCalcBeholdning.Enabled = true;

                            if (_val_it)
                                val_vare.Validate(false);

                            // The saved key is restored only when it is non-empty and differs from
                            // the current one. For example, saved "1042" and current "" give
                            // "1042", while saved "" keeps whatever value the cancel calls left.
                            if (_search_select_refresh != "" && _search_select_refresh != search_select_refresh)
                                search_select_refresh = _search_select_refresh;

                            if (search_select_refresh != "")
                            {
                                int row_no = 0;
                                {
                                    try
                                    {
                                        // As in save, quotes in the number are doubled, so a
                                        // number like O'Neil becomes the literal 'O''Neil' in the
                                        // filter.
                                        DataRow[] _found_rows = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + search_select_refresh.Replace("'", "''") + "'");
                                        if (_found_rows.Length > 0)
                                        {
                                            row_no = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(_found_rows[0]);
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    // The list is positioned on the matching row, or on row 0 when
                                    // no row matched or the lookup threw.
                                    _bsVareList.Position = row_no;

                                    var x = (from UltraGridRow _row in gridVare_new.DisplayLayout.Bands.OfType<UltraGridBand>()
                                             .SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                                             where _row.Cells.Exists("VareNr")
                                             where _row.Cells["VareNr"].Value.ToString() == search_select_refresh
                                             select _row).FirstOrDefault();
                                    // The grid row is activated and scrolled into view only when
                                    // one exists. Otherwise the form is simply repainted.
                                    if (x != null)
                                    {
                                        var _choicesLongQuery =
                                        from UltraGridRow _row in
                                        gridVare_new.DisplayLayout.Bands.OfType<UltraGridBand>()
                                        .SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow)
                                        .OfType<UltraGridRow>())
                                        where _row.Cells.Exists("VareNr")
                                        where _row.Cells["VareNr"].Value.ToString() == search_select_refresh
                                        select _row;

                                        _choicesLongQuery.FirstOrDefault().Activate();
                                        gridVare_new.ActiveRow.Selected = true;
                                        ScrollRowToMiddle(gridVare_new.ActiveRow);
                                    }
                                    else
                                        Refresh();
                                }
                            }
                            else
                                Refresh();

                            // Validation is switched back on, because it was disabled at the start
                            // of cancel.
                            eVareNr.CausesValidation = true;
                            // `CausesValidation` is restored at the very end, after all rollback
                            // and reselection steps, so none of those steps triggers field
                            // validation.
                            eVarenavn.CausesValidation = true;
                            break;
                        }

                    case "printform":
                        // The print preview opens only when the grid has at least one visible row.
                        // With an empty or fully hidden grid, the click does nothing.
                        if (gridVare_new.Rows.VisibleRowCount > 0)
                        {
                            ultraPrintPreviewDialog1.ShowDialog(this);
                        }
                        break;

                    case "refresh":
                        // Both arguments are true, the same as in the post-save refresh and the
                        // documents branch.
                        refresh_form(true, true);
                        break;

                    case "localmenu":
                        // The splitter toggles the left menu. Expanding it also moves focus to the
                        // left explorer bar, and collapsing it leaves focus where it is.
                        if (ultraSplitter1.Collapsed)
                        {
                            ultraSplitter1.Collapsed = false;
                            ultraExplorerBarLeft.Focus();
                        }
                        else
                        {
                            ultraSplitter1.Collapsed = true;
                        }
                        break;

                    case "search":
                        // Searching is delegated to `SearchItem`. In add and edit mode this tool
                        // is disabled, so the search runs only in browse mode.
                        SearchItem();
                        break;

                    case "transakt":
                        try
                        {
                            // Tab 9 is the transactions tab. A transaction id is only opened from
                            // a selected row there with a positive value.
                            if (tcVare.SelectedTab.Index == 9)
                            {
                                if ((UltraGridRow)grid_InvenTransactions.ActiveRow != null)
                                {
                                    // An empty transaction cell leads to the "not found on this
                                    // entry" message, not to a parse attempt.
                                    if (grid_InvenTransactions.ActiveRow.Cells["trans_akt"].Value.ToString() != "")
                                    {
                                        try
                                        {
                                            // Non-numeric text makes `long.Parse` throw, and the
                                            // inner catch shows the retry message. Example: "0" or
                                            // "-5" passes the parse but not the `> 0` check, so
                                            // the "id 0 cannot be shown" message appears instead.
                                            if (long.Parse(grid_InvenTransactions.ActiveRow.Cells["trans_akt"].Value.ToString()) > 0)
                                            {
                                                // The id is parsed again for the constructor, and
                                                // the raw cell text goes into the window title, for
                                                // example "TransaktionsId ( 123 )".
                                                TransAktShow TransAktShow = new TransAktShow(
                                                long.Parse(grid_InvenTransactions.ActiveRow.Cells["trans_akt"].Value.ToString()));
                                                TransAktShow.Text = "TransaktionsId ( " + grid_InvenTransactions.ActiveRow.Cells["trans_akt"].Value.ToString() + " )";
                                                // The transaction window gets the same MDI parent as
                                                // this form and is placed at the top-left corner.
                                                TransAktShow.MdiParent = this.MdiParent;
                                                TransAktShow.StartPosition = FormStartPosition.CenterScreen;
                                                TransAktShow.Top = 0;
                                                TransAktShow.Left = 0;
                                                TransAktShow.Show();
                                            }
                                            else
                                            {
                                                MessageBox.Show("Transaktionsid 0 kan ikke vises!", "www.landaro.example",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Fejl, prøv igen!", "www.landaro.example",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Transaktionsid findes ikke på denne lagerpost!", "www.landaro.example",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Transaktionsid kan ikke vises, mindst en lagerpost skal være markeret!", "www.landaro.example",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Transaktionsid kan ikke vises, fanen poster og mindst en lagerpost skal være markeret!", "www.landaro.example",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        catch
                        {
                            MessageBox.Show("Fejl, prøv igen!", "www.landaro.example",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;

                    case "documents":
                        // Without the documents licence, the user gets only the licence message
                        // and nothing opens.
                        if (LicenseUtils.ModDocuments)
                        {
                            // Documents open only for an active data row with a non-negative
                            // index. Without one, the click does nothing.
                            if (gridVare_new.ActiveRow != null &&
                               gridVare_new.ActiveRow.Index >= 0)
                            {
                                // The documents dialog is keyed by the master-data module, the
                                // `Vare` submodule and the active row's product number.
                                Documents objDocuments = new Documents(
                                DocumentFromModule.modMasterData,
                                DocumentFromSubModule.Vare,
                                gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(),
                                "", false);
                                objDocuments.lNavnDocumentFrom.Text = "Dokumenter: Varekartotek nr. "
                                    + gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString()
                                + "  - (" + gridVare_new.ActiveRow.Cells["Navn"].Value.ToString() + ") ";
                                // The dialog is modal and disposed once it closes. The list is
                                // then reloaded under a wait cursor, so any changes made in the
                                // dialog are shown.
                                objDocuments.ShowDialog();
                                objDocuments.Dispose();
                                Cursor.Current = Cursors.WaitCursor;
                                refresh_form(true, true);
                                Cursor.Current = Cursors.Default;
                            }
                        }
                        else
                        {
                            MessageBox.Show("LANDARO Licens tjek!\nLicens til dokumenter kræves til dette menupunkt!\n\n" +
                                              "Kontakt din LANDARO forhandler for yderligere information", "www.landaro.example",
                                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        break;
                    case "batchserie":
                        // Without the batch/serial licence, only the licence message is shown.
                        if (LicenseUtils.ModBatchSerie)
                        {
                            // Batch/serial view is opened for exactly one selected item.
                            if ((UltraGridRow)gridVare_new.ActiveRow != null && gridVare_new.Selected.Rows.Count == 1)
                            {
                                string varenr = gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                                string varenavn = gridVare_new.ActiveRow.Cells["Navn"].Value.ToString();
                                // An empty product number ends the branch silently, without
                                // opening a window or showing a message.
                                if (varenr != "")
                                {
                                    FormCollection Collection = Application.OpenForms;
                                    Form _form = new Form();
                                    bool _isFormOpen = false;
                                    // Every open form in the application is scanned, and the first
                                    // batch/serial window with a matching title stops the search.
                                    foreach (Form form in Collection)
                                    {
                                        // Open windows are matched on type and on a title built
                                        // from number and name. A second window for the same item
                                        // is not opened, and the user is told to find the open one
                                        // instead.
                                        if (form.GetType() == typeof(batch_serie_inven_form))
                                        {
                                            if (form.Text == "B/S-Vare (" + varenr + ") " + varenavn)
                                            {
                                                _isFormOpen = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (!_isFormOpen)
                                    {
                                        // The new window is given exactly the title that the
                                        // duplicate check above compares against, so a later click
                                        // for the same item finds it.
                                        batch_serie_inven_form varbatchform = new batch_serie_inven_form(varenr, varenavn);
                                        varbatchform.Text = "B/S-Vare (" + varenr + ") " + varenavn;
                                        varbatchform.MdiParent = this.MdiParent;
                                        // With manual positioning, the window opens at the
                                        // top-left corner of its MDI parent.
                                        varbatchform.StartPosition = FormStartPosition.Manual;
                                        varbatchform.Top = 0;
                                        varbatchform.Left = 0;
                                        varbatchform.Show();
                                    }
                                    else
                                        MessageBoxLandaroUtil.Show("Fejl!", "B/S til varenummer " + varenr + " er åben!" + "\nFind den i listen over åbne forms!",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                                MessageBoxLandaroUtil.Show("Fejl!", "Varenummer ikke valgt!",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBoxLandaroUtil.Show("LANDARO Licens tjek!", "Licens til Batch- Serie- numre modul kræves til dette menupunkt!\n\n" +
                                                                 "Kontakt din LANDARO forhandler for yderligere information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The log entry records the lower-cased tool key, so a failure can be traced to
                // the toolbar action that caused it. The user sees no message.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "FormProductCatalog.cs ultraToolbarsManager1_ToolClick (#FULL)", ex,
                    "e.Tool.Key.ToLower(): " + e.Tool.Key.ToLower() + Environment.NewLine);
            }

            #endregion

        }
    }
}
