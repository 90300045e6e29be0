/*
 * Adds and deletes item records on the item register form. Adding picks an optional template item
 * and draws the next number from the "Vare"/"Lager" number series. It then appends a row to the
 * shared global item table and a filled row to the form's own item table, and switches the toolbar
 * and field groups into edit mode. The validator's handler is detached at the start of adding and
 * reattached at the end, so it is not called while rows are inserted and controls are
 * reconfigured. Deleting removes the active grid row, then that item's documents and text archive
 * entries, and returns the toolbar to browse mode.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using Infragistics.Win.UltraWinGrid.ExcelExport;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Parameters;

namespace Landaro.Shared_forms
{
    public partial class Varekartotek_new : Form
    {
        /// <summary>
        /// Puts the form into "new item" mode, with a template copy or defaults, but saves nothing
        /// to the database itself. Leaving the mode is left to the save and cancel tools that it
        /// enables.
        /// </summary>
        private void ToolClick_add()
        {
            // Progress marker updated between steps; the catch block logs its last value, so a
            // logged "4" means the failure happened after step 4 began and before step 5 was
            // reached.
            string error_msg = "";

            try
            {
                error_msg = "1";

                var copy_from_vare_no = "";
                // Templates are read with active_status.all and ordered by "Navn". The count
                // decides the path: zero templates leaves copy_from_vare_no empty and the
                // default-values branch runs later.
                var dt_product_templates = new DataTable();
                using (var conn = new db_conn())
                {
                    dt_product_templates = db_products_func.get_all_product_templates(active_status.all, "Navn", conn.da);
                }
                // Exactly one template is used directly without showing the picker dialog.
                if (dt_product_templates.Rows.Count == 1)
                {
                    copy_from_vare_no = dt_product_templates.Rows[0]["VareNr"].ToString();
                }
                else if (dt_product_templates.Rows.Count > 1)
                {
                    // With several templates the user chooses one. OK takes the combo's value, and
                    // Cancel clears the choice. Any other dialog result also leaves it empty,
                    // because it started as "".
                    select_product_template sel = new select_product_template();
                    sel.dt_product_templates = dt_product_templates;

                    DialogResult diaR = sel.ShowDialog();
                    if (diaR == DialogResult.OK)
                        copy_from_vare_no = sel.cb_product_templates.Value.ToString();
                    else if (diaR == DialogResult.Cancel)
                        copy_from_vare_no = "";
                }

                error_msg = "2";
                // Stays 0 if the number series call throws, since the exception is swallowed; a 0
                // later produces an empty item number and barcode instead of aborting the add.
                int next_no = 0;
                try
                {
                    next_no = Landaro.Functions.BookingFuncs.NummerSerie_Next_No("Vare", "Lager");
                }
                catch { }

                error_msg = "3";
                // Removing the handler first also means the "+=" at the end leaves exactly one
                // subscription, however often the add runs.
                val_vare.Validating -= new Infragistics.Win.Misc.ValidatingHandler(val_vare_Validating);
                // Edit mode on the toolbar: only save and cancel stay usable, so no other tool can
                // run while the new row is unsaved.
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;

                // The first tab is locked while the new item is being entered.
                mcTab.Tabs[0].Enabled = false;

                // InitRecord prepares the row from the table's schema before it is appended to the
                // global static item table.
                DataRow Rx = GlobalVar._dsStaticVare.Tables["Vare"].NewRow();
                ToolLib.DbFunctionsAll.InitRecord(GlobalVar._dsStaticVare.Tables["Vare"], Rx);
                GlobalVar._dsStaticVare.Tables["Vare"].Rows.Add(Rx);

                // The newest grid row is made active and selected so the grid points at the
                // freshly appended record.
                gridVare_new.Rows[gridVare_new.Rows.Count - 1].Activate();
                gridVare_new.Rows[gridVare_new.Rows.Count - 1].Selected = true;

                error_msg = "4";
                var find_no = gridVare_new.ActiveRow.Cells["VareNr"].Value;

                // The detail tab (index 1) is brought to front only when it is not already
                // showing.
                if (mcTab.SelectedTab.Index != 1)
                {
                    mcTab.SelectedTab = mcTab.Tabs[1];
                    mcTab.ActiveTab = mcTab.Tabs[1];
                }

                // This row is filled completely below and only then added to _dsvare at step 5, so
                // the table never holds a half-populated row.
                DataRow dRow = _dsvare.Tables["Vare"].NewRow();
                ToolLib.DbFunctionsAll.InitRecord(_dsvare.Tables["Vare"], dRow);
                // Template copy: identity, company, number, barcode and group are set fresh, and
                // all stock quantities and values are zeroed. Units, prices, flags and settings
                // are taken from the template. Navn is not assigned here, so it keeps whatever
                // InitRecord put in the row.
                if (!String.IsNullOrEmpty(copy_from_vare_no))
                {
                    using (var conn = new db_conn())
                    {
                        var full_product = db_products_func.get_full_product_by_product_no(copy_from_vare_no, conn.da, conn.cn);

                        // Id 0 marks the row as not yet stored; the company comes from the active
                        // company in GlobalVar.
                        dRow["Id"] = 0;
                        dRow["Company"] = GlobalVar.ActiveId;
                        // The barcode is seeded with the same number: next_no 1042 gives VareNr
                        // "1042" and Barcode "1042", and next_no 0 gives "" for both.
                        dRow["VareNr"] = (next_no > 0 ? next_no.ToString() : "");
                        dRow["Gruppe"] = 0;
                        dRow["Barcode"] = (next_no > 0 ? next_no.ToString() : "");
                        dRow["Barcodekolli"] = full_product.BarcodeKolli;
                        dRow["Varemrk"] = full_product.VareMrk;
                        dRow["Enhedkøb"] = full_product.Enhedkøb;
                        dRow["Kollikøb"] = full_product.Kollikøb;
                        dRow["Faktorkøb"] = full_product.Faktorkøb;
                        dRow["Kobsmomskode"] = full_product.Kobsmomskode;
                        dRow["Enhedsalg"] = full_product.Enhedsalg;
                        dRow["Kollisalg"] = full_product.Kollisalg;
                        dRow["Faktorsalg"] = full_product.Faktorsalg;
                        dRow["Salgsmomskode"] = full_product.Salgsmomskode;
                        // Change, creation and modification stamps all take the current time, and
                        // the creator and modifier are the logged-in user.
                        dRow["Rettet"] = DateTime.Now;
                        dRow["Slettemarkeret"] = full_product.Slettemarkeret;
                        dRow["Lokation"] = full_product.Lokation;
                        dRow["LagerKode"] = full_product.Lagerkode;
                        dRow["VareType"] = full_product.VareType;
                        dRow["BatchKode"] = full_product.BatchKode;
                        dRow["SerieNrKode"] = full_product.SerieNrKode;
                        dRow["VisPopupBem"] = full_product.VisPopupBem;
                        dRow["PopupBem"] = full_product.PopupBem;
                        dRow["Toldposition"] = full_product.ToldPosition;
                        dRow["SupplerendeEnheder"] = full_product.SupplerendeEnheder;
                        dRow["Transportmaade"] = full_product.Transportmaade;
                        dRow["VaegtPrEnhed"] = full_product.VaegtPrEnhed;
                        // The copy starts with no stock and no movement history, whatever the
                        // template holds.
                        dRow["Beholdning"] = 0.00m;
                        dRow["DoRecalc"] = full_product.DoRecalc;
                        dRow["Minimum"] = full_product.Minimum;
                        dRow["Maximum"] = full_product.Maximum;
                        dRow["StdSalg"] = full_product.StdSalg;
                        dRow["StdAvance"] = full_product.StdAvance;
                        dRow["Avanceberegn"] = full_product.Avanceberegn;
                        dRow["Kostmetode"] = full_product.Kostmetode;
                        dRow["Stdkost"] = full_product.StdKost;
                        dRow["Sidstekost"] = full_product.Sidstekost;
                        dRow["StdKostDiscount"] = full_product.StdKostDiscount;
                        dRow["KostPrisModel"] = full_product.KostPrisModel;
                        dRow["Beskrivelse"] = full_product.Beskrivelse;
                        dRow["is_active"] = full_product.is_active;
                        dRow["show_in_POS"] = full_product.show_in_POS;
                        dRow["show_in_webshop"] = full_product.show_in_webshop;
                        dRow["negativ_sale_POS"] = full_product.negativ_sale_POS;
                        dRow["show_on_mobilapp"] = full_product.show_on_mobilapp;
                        dRow["negativ_sale_POS"] = full_product.negativ_sale_POS;
                        dRow["c_date"] = DateTime.Now;
                        dRow["c_by"] = GlobalVar._CurrentUserId;
                        dRow["m_date"] = DateTime.Now;
                        dRow["m_by"] = GlobalVar._CurrentUserId;
                        dRow["inventory"] = 0.00m;
                        dRow["reserved"] = 0.00m;
                        dRow["ordered"] = 0.00m;
                        dRow["delivered"] = 0.00m;
                        dRow["received"] = 0.00m;
                        dRow["sales_line"] = 0.00m;
                        dRow["purch_line"] = 0.00m;
                        dRow["sales_work_line"] = 0.00m;
                        dRow["sales_project_line"] = 0.00m;
                        dRow["inventory_value"] = 0.00m;
                        dRow["delivered_value"] = 0.00m;
                        dRow["received_value"] = 0.00m;
                        dRow["reg_calculate_this_item"] = 0;
                        // Cleared so the copy is not itself offered as a template in the picker.
                        dRow["use_for_template"] = 0;
                        dRow["own_production"] = 0;
                        dRow["entrie"] = "";
                        dRow["mps_line"] = 0.00m;
                        dRow["mps_consumption"] = 0.00m;
                        dRow["item_statistics_id"] = 0.00m;
                        dRow["available_inventory"] = 0.00m;
                        dRow["GrossWeightPerUnit"] = full_product.GrossWeightPerUnit;
                    }
                }
                else
                {
                    // No template: units are "Stk" with pack size and factor 1. The item is active
                    // and shown in POS, webshop and mobile app, and the cost price model is 1.
                    // Every amount, code and quantity starts at zero or empty.
                    dRow["Id"] = 0;
                    dRow["Company"] = GlobalVar.ActiveId;
                    dRow["VareNr"] = (next_no > 0 ? next_no.ToString() : "");
                    dRow["Navn"] = "";
                    dRow["Gruppe"] = 0;
                    dRow["Barcode"] = (next_no > 0 ? next_no.ToString() : "");
                    dRow["Barcodekolli"] = "";
                    dRow["Varemrk"] = "";
                    dRow["Enhedkøb"] = "Stk";
                    dRow["Kollikøb"] = 1.00m;
                    dRow["Faktorkøb"] = 1.00m;
                    dRow["Kobsmomskode"] = 0;
                    dRow["Enhedsalg"] = "Stk";
                    dRow["Kollisalg"] = 1.00m;
                    dRow["Faktorsalg"] = 1.00m;
                    dRow["Salgsmomskode"] = 0;
                    dRow["Rettet"] = DateTime.Now;
                    dRow["Slettemarkeret"] = false;
                    dRow["Lokation"] = "";
                    dRow["LagerKode"] = 0;
                    dRow["VareType"] = 0;
                    dRow["BatchKode"] = 0;
                    dRow["SerieNrKode"] = 0;
                    dRow["VisPopupBem"] = false;
                    dRow["PopupBem"] = "";
                    dRow["Toldposition"] = "";
                    dRow["SupplerendeEnheder"] = 0.00m;
                    dRow["Transportmaade"] = 0;
                    dRow["VaegtPrEnhed"] = 0.00m;
                    dRow["Beholdning"] = 0.00m;
                    dRow["DoRecalc"] = false;
                    dRow["Minimum"] = 0.00m;
                    dRow["Maximum"] = 0.00m;
                    dRow["StdSalg"] = 0.00m;
                    dRow["StdAvance"] = 0.00m;
                    dRow["Avanceberegn"] = false;
                    dRow["Kostmetode"] = 0;
                    dRow["Stdkost"] = 0.00m;
                    dRow["Sidstekost"] = 0.00m;
                    dRow["StdKostDiscount"] = 0.00m;
                    dRow["KostPrisModel"] = 1;
                    dRow["is_active"] = 1;
                    dRow["show_in_POS"] = 1;
                    dRow["show_in_webshop"] = 1;
                    dRow["negativ_sale_POS"] = 1;
                    dRow["show_on_mobilapp"] = 1;
                    dRow["negativ_sale_POS"] = 0;
                    dRow["c_date"] = DateTime.Now;
                    dRow["c_by"] = GlobalVar._CurrentUserId;
                    dRow["m_date"] = DateTime.Now;
                    dRow["m_by"] = GlobalVar._CurrentUserId;
                    dRow["inventory"] = 0.00m;
                    dRow["reserved"] = 0.00m;
                    dRow["ordered"] = 0.00m;
                    dRow["delivered"] = 0.00m;
                    dRow["received"] = 0.00m;
                    dRow["sales_line"] = 0.00m;
                    dRow["purch_line"] = 0.00m;
                    dRow["sales_work_line"] = 0.00m;
                    dRow["sales_project_line"] = 0.00m;
                    dRow["inventory_value"] = 0.00m;
                    dRow["delivered_value"] = 0.00m;
                    dRow["received_value"] = 0.00m;
                    dRow["reg_calculate_this_item"] = 0;
                    dRow["use_for_template"] = 0;
                    dRow["own_production"] = 0;
                    dRow["entrie"] = "";
                    dRow["mps_line"] = 0.00m;
                    dRow["mps_consumption"] = 0.00m;
                    dRow["item_statistics_id"] = 0.00m;
                    dRow["available_inventory"] = 0.00m;
                    dRow["GrossWeightPerUnit"] = 0.00m;
                }

                error_msg = "5";
                // The row's values must all be set before this add, as noted above.
                _dsvare.Tables["Vare"].Rows.Add(dRow);
                // Each field group bound to the item's master data is opened for input;
                // gb_inventory is passed an empty mode rather than "enable".
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamData, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKøb, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataSalg, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataKontrol, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbStamDataTold, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbStamDataCategories, "enable");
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
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbWorkingEnvironmentAuthority, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbExcludes, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_shop_text, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMPS, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbButtons, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBin, "enable");

                // Without the multi-store module licence the inventory position combo stays
                // disabled even in edit mode.
                if (!LicenseUtils.ModMultiStore)
                    cb_inven_position.Enabled = false;

                btn_shop_upload_image.Enabled = true;
                rb_reg_calculate_this_item.Enabled = true;

                // A configured default location is applied only when it is positive; 0 or less
                // keeps the value already in the row.
                error_msg = "6";
                if (inventory_settings.default_location > 0)
                {
                    eLokation.Value = inventory_settings.default_location;
                }

                // Batch and serial number fields are read-only when the batch/serial module is not
                // licensed.
                if (!LicenseUtils.ModBatchSerie)
                {
                    eBatchnummer.ReadOnly = true;
                    eSerieNummer.ReadOnly = true;
                }

                error_msg = "7";
                // Price groups, kit list, variants, label printing and item copy are switched off
                // while the new row is being entered.
                gbSalgsPrisGruppe.Enabled = false;
                gb_SalgsPrisGruppe.Enabled = false;
                gbSamlevarelist.Enabled = false;
                gbVarianterIn.Enabled = false;
                buPrintLabel_not_price.Enabled = false;
                buPrintLabel_price.Enabled = false;
                buPrintLabel.Enabled = false;
                buCopyVare.Enabled = false;
                NotChangeByUser();

                // The id and the created and changed dates stay read-only; the item number is
                // editable, focused, and the caret is placed at its start.
                eId.ReadOnly = true;
                tbx_added_date.ReadOnly = true;
                tbx_last_changed_date.ReadOnly = true;

                eVareNr.ReadOnly = false;
                eVareNr.Focus();
                eVareNr.Select(0, 0);

                error_msg = "8";
                // From here on the validator runs its checks again for user edits.
                val_vare.Validating += new Infragistics.Win.Misc.ValidatingHandler(val_vare_Validating);
                error_msg = "9";
                this.Refresh();

                error_msg = "10";
            }
            catch (Exception err)
            {
                // The exception is logged and not rethrown. The log name comes from the current
                // time text with "/" and spaces turned into "_" and ":" removed, so the name holds
                // no path or colon characters.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek_new.cs ultraToolbarsManager1_ToolClick (#ADD)", err, "error_msg: " + error_msg);
            }
        }

        /// <summary>
        /// Deletes the active item and its related data. Nothing is deleted unless there is an
        /// active row and exactly one selected row, but the toolbar reset at the end runs in every
        /// case.
        /// </summary>
        private void ToolClick_delete()
        {
            if (gridVare_new.ActiveRow != null && gridVare_new.Selected.Rows.Count == 1)
            {
                // Read before delete_row runs.
                var selectedVareNr = gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                // Document and text archive cleanup happens only when delete_row reports success.
                if (delete_row(gridVare_new.ActiveRow))
                {
                    try
                    {
                        // Documents are removed for the deleted item's number, whichever row is
                        // active after deletion.
                        if (!String.IsNullOrEmpty(selectedVareNr))
                        {
                            using (var conn = new db_conn())
                            {
                                var useResult = false;
                                int amount_docs = 0;
                                // The same key arguments are used for the existence check and for
                                // fetching the documents, so both calls look at the same set.
                                useResult = db_documents_func.document_exist(selectedVareNr, 3, 8, "", conn.da, ref amount_docs);
                                if (useResult)
                                {
                                    var doc_table = db_documents_func.get_documents(selectedVareNr, 3, 8, "", conn.da);
                                    // Each fetched document row is deleted by index through its
                                    // "DocumentId" column.
                                    for (int i = 0; i <= doc_table.Rows.Count - 1; i++)
                                    {
                                        int retur = ToolLib.DbFunctionsAll.DoDelete(doc_table, i, "DocumentId");
                                    }
                                }
                            }
                        }
                    }
                    catch { }

                    // The text archive entries for this item number are removed for the
                    // "Lager"/"Vare" area; this call is outside the try, so an error here is not
                    // caught in this method.
                    using (var conn = new db_conn(this.Name))
                    {
                        db_text_archiv_func.del_text_archiv("Lager", "Vare", selectedVareNr, conn.da, conn.cn);
                    }
                }
            }
            // Browse mode: add, edit and delete are available again and save and cancel are not,
            // whether or not a row was deleted.
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
            this.Refresh();
        }
    }
}
