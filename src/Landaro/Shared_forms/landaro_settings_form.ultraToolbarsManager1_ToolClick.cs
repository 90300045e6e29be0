/*
 * Handles clicks on the settings form's toolbar. The save key copies each visible explorer-bar
 * area's controls into the matching static Parameters settings object and persists that area, and
 * the exitform key closes the form without writing anything. Each area follows one sequence:
 * assign fields from checkboxes, text boxes and parsed combo values, then call that area's save
 * method with the form's company, the form's user id and GlobalVar._CurrentUserId. Finance, CRM
 * and the production area call set_settings with the same company and user before their fields are
 * assigned. Areas run in fixed group order from 0 to 8, and saving group 8 also rebuilds the
 * shared number formats and input masks held in GlobalVar from the stored decimal counts. Failures
 * inside the save sequence are shown to the user, while failures outside it go to the error log
 * under a timestamped name.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using System.Windows.Forms;
using Landaro.ThirdParty;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Landaro.Functions;

namespace Landaro.Shared_forms
{
    public partial class landaro_settings_form : Form
    {
        /// <summary>
        /// Dispatches on the clicked tool's key. The private fields _company and _user_id, set
        /// elsewhere on the form, decide whose settings each save writes. GlobalVar._CurrentUserId
        /// is passed as the third argument to every save, including saves made at company scope
        /// where _user_id is 0.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Outer guard for the whole handler. The save case has its own catch, so this one only
            // sees failures outside it, such as a null tool key reaching ToLower, an exception
            // from Close in the exit case, or an exception raised while showing the save error
            // message.
            try
            {
                // ToLower uses the current culture, so keys are compared after culture-specific
                // lowercasing. A key matching neither case does nothing.
                switch (e.Tool.Key.ToLower())
                {
                    // Matched after lowercasing, so tool keys such as "Save" or "SAVE" also land
                    // here. All work for this key happens inside the inner try, and no area's
                    // writes are rolled back when a later area fails.
                    case "save":
                        // Any exception in this block stops the save at that point. Areas already
                        // saved stay saved, later areas are skipped, and the form stays open
                        // because Close is never reached.
                        try 
                        {
                            // Each explorer-bar group index maps to one settings area, and an area
                            // is saved only while its group is visible. Reordering the groups in
                            // the designer silently changes which settings get saved.
                            if (ultraExplorerBarLeft.Groups[0].Visible)//Finance 
                            {
                                // Runs before any finance field is assigned, with the same company
                                // and user that save_settings receives at the end of this block.
                                Landaro.Parameters.finance_settings.set_settings(_company, _user_id);
                                // The parsed decimal keeps the scale of its source text, so text
                                // "5" is stored as "5" and "5.00" as "5.00". The stored string is
                                // not normalised to a fixed number of decimal places.
                                decimal max_amount_to_round = 0.00m;
                                // If the box is empty, Value is null and ToString throws, which
                                // ends the whole save. TryParse also overwrites the 0.00
                                // initialiser, so unparsable text stores 0.
                                decimal.TryParse(tb_max_amount_to_round.Value.ToString(),out max_amount_to_round);
                                // Stored as a string, so the text depends on the current culture's
                                // decimal separator, for example "12,50" rather than "12.50".
                                Landaro.Parameters.finance_settings.max_amount_to_round = max_amount_to_round.ToString();
                                // The four VAT-related combos share one rule: the combo's Value is
                                // turned into text and parsed as int. A value of 3 stores 3, while
                                // a value such as "3.5" or text containing letters fails the parse
                                // and stores 0.
                                int vat_supplier;
                                // Convert.ToString returns an empty string for null, so an empty
                                // combo stores 0 instead of throwing.
                                int.TryParse(Convert.ToString(cb_finance_default_no_vat.Value), out vat_supplier);
                                // The local vat_supplier feeds default_no_vat, so the setting
                                // written is fixed by this assignment and not by the local's name.
                                Landaro.Parameters.finance_settings.default_no_vat = vat_supplier;
                                // The sales VAT default takes the same parse-to-0 path as the
                                // supplier combo above.
                                int vat_customer;
                                int.TryParse(Convert.ToString(cb_finance_default_sales_vat.Value), out vat_customer);
                                Landaro.Parameters.finance_settings.default_sales_vat = vat_customer;
                                // The purchases VAT default follows the same rule: an empty or
                                // non-integer value stores 0.
                                int vat_purchase;
                                int.TryParse(Convert.ToString(cb_finance_default_purchases_vat.Value), out vat_purchase);
                                Landaro.Parameters.finance_settings.default_purchases_vat = vat_purchase;
                                // The VAT account number is parsed as int as well, so an account
                                // value that does not fit in int storage, or that contains
                                // non-digits, stores 0.
                                int vat_account;
                                int.TryParse(Convert.ToString(CbFinanceVat_AccountNo.Value), out vat_account);
                                Landaro.Parameters.finance_settings.default_account_vat = vat_account;
                                // Checkbox states are copied as booleans with no conversion step,
                                // so lines like this one need no parsing or null handling.
                                Landaro.Parameters.finance_settings.account_groups_on_repports = Cbx_finance_account_groups_on_repports.Checked;
                                // Finance is persisted as soon as its fields are set. A failure in
                                // any later area therefore leaves the finance settings saved.
                                Landaro.Parameters.finance_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);                                
                            }
                            // The sales lines block and the sales translations block below both
                            // depend on group 1, so they are always saved together.
                            if (ultraExplorerBarLeft.Groups[1].Visible)//Salg linjer
                            {
                                // Value.ToString throws if nothing is selected, which aborts the
                                // save.
                                Landaro.Parameters.sales_settings.cal_avance_from = cb_SO_cal_avance_from.Value.ToString();
                                
                                // Description, quantity, price and discount columns are always
                                // stored as shown; only their tab and update flags come from the
                                // form.
                                Landaro.Parameters.sales_settings.description_field = true;
                                // Each sales line column can take up to three flags from a
                                // checkbox trio: a shown flag, a _tab flag and an _upd flag. For
                                // the columns forced to true, only the _tab and _upd flags come
                                // from the form.
                                Landaro.Parameters.sales_settings.description_field_tab = cbx_SO_description_tab.Checked;
                                Landaro.Parameters.sales_settings.description_field_upd = cbx_SO_description_upd.Checked;
                                Landaro.Parameters.sales_settings.quantity_field = true;
                                Landaro.Parameters.sales_settings.quantity_field_tab = cbx_SO_quantity_tab.Checked;
                                Landaro.Parameters.sales_settings.quantity_field_upd = cbx_SO_quantity_upd.Checked;

                                // From here to the avance pair, each column's shown flag comes
                                // from its own checkbox, unlike the forced description and
                                // quantity columns above.
                                Landaro.Parameters.sales_settings.delivery_now_field = cbx_SO_delivery_now.Checked;
                                Landaro.Parameters.sales_settings.delivery_now_field_tab = cbx_SO_delivery_now_tab.Checked;
                                Landaro.Parameters.sales_settings.delivery_now_field_upd = cbx_SO_delivery_now_upd.Checked;
                                // Location follows the full three-flag pattern: shown, _tab and
                                // _upd.
                                Landaro.Parameters.sales_settings.location_field = cbx_SO_location.Checked;
                                Landaro.Parameters.sales_settings.location_field_tab = cbx_SO_location_tab.Checked;
                                Landaro.Parameters.sales_settings.location_field_upd = cbx_SO_location_upd.Checked;
                                // Cost price and list price also carry all three flags.
                                Landaro.Parameters.sales_settings.cost_price = cbx_SO_cost_price.Checked;
                                Landaro.Parameters.sales_settings.cost_price_tab = cbx_SO_cost_price_tab.Checked;
                                Landaro.Parameters.sales_settings.cost_price_upd = cbx_SO_cost_price_upd.Checked;
                                Landaro.Parameters.sales_settings.list_price = cbx_SO_list_price.Checked;
                                Landaro.Parameters.sales_settings.list_price_tab = cbx_SO_list_price_tab.Checked;
                                Landaro.Parameters.sales_settings.list_price_upd = cbx_SO_list_price_upd.Checked;
                                // The avance column is written with only a shown flag and a _tab
                                // flag; this block sets no _upd flag for it.
                                Landaro.Parameters.sales_settings.avance = cbx_SO_avance.Checked;
                                Landaro.Parameters.sales_settings.avance_tab = cbx_SO_avance_tab.Checked;

                                // Price, like discount below, is forced to shown, so clearing a
                                // shown checkbox for these columns cannot hide them through this
                                // save.
                                Landaro.Parameters.sales_settings.price_field = true;
                                Landaro.Parameters.sales_settings.price_field_tab = cbx_SO_price_tab.Checked;
                                Landaro.Parameters.sales_settings.price_field_upd = cbx_SO_price_upd.Checked;
                                Landaro.Parameters.sales_settings.discount_field = true;
                                Landaro.Parameters.sales_settings.discount_field_tab = cbx_SO_discount_tab.Checked;
                                Landaro.Parameters.sales_settings.discount_field_upd = cbx_SO_discount_upd.Checked;
                                // Tax code, batch number, serial number and the
                                // estimated-hours-percentage column carry only a shown flag and a
                                // _tab flag. Unit and note also carry an _upd flag.
                                Landaro.Parameters.sales_settings.line_column_tax_code = cbx_SO_tax_code.Checked;
                                Landaro.Parameters.sales_settings.line_column_tax_code_tab = cbx_SO_tax_code_tab.Checked;
                                Landaro.Parameters.sales_settings.line_column_unit = cbx_SO_unit.Checked;
                                Landaro.Parameters.sales_settings.line_column_unit_tab = cbx_SO_unit_tab.Checked;
                                Landaro.Parameters.sales_settings.line_column_unit_upd = cbx_SO_unit_upd.Checked;
                                Landaro.Parameters.sales_settings.line_column_note = cbx_SO_internal_note.Checked;
                                Landaro.Parameters.sales_settings.line_column_note_tab = cbx_SO_internal_note_tab.Checked;
                                Landaro.Parameters.sales_settings.line_column_note_upd = cbx_SO_internal_note_upd.Checked;
                                Landaro.Parameters.sales_settings.line_column_batch_no = cbx_SO_batch_no.Checked;
                                Landaro.Parameters.sales_settings.line_column_batch_no_tab = cbx_SO_batch_no_tab.Checked;
                                Landaro.Parameters.sales_settings.line_column_serie_no = cbx_SO_serie_no.Checked;
                                Landaro.Parameters.sales_settings.line_column_serie_no_tab = cbx_SO_serie_no_tab.Checked;
                                Landaro.Parameters.sales_settings.line_column_est_work_hours_pct = Cbx_so_EstWorkHoursPct_col.Checked;
                                Landaro.Parameters.sales_settings.line_column_est_work_hours_pct_tab = Cbx_so_EstWorkHoursPct_col_tab.Checked;
                                // Only the _tab flags for line date and line type are written from
                                // the sales form; their shown flags are not assigned anywhere in
                                // this block.
                                Landaro.Parameters.sales_settings.linedate_field_tab = cbx_SO_linedate_tab.Checked;
                                Landaro.Parameters.sales_settings.linetype_field_tab = cbx_SO_linetype_tab.Checked;
                                // Dimensions takes a shown flag and a _tab flag, with no _upd
                                // flag.
                                Landaro.Parameters.sales_settings.dimensions_field = cbx_SO_dimensions.Checked;
                                Landaro.Parameters.sales_settings.dimensions_field_tab = cbx_SO_dimensions_tab.Checked;

                                // These item-number combos store their Text rather than their
                                // Value, so the displayed text is what gets saved and no parsing
                                // or null check is involved.
                                Landaro.Parameters.sales_settings.excise_tax_item_no = cb_excise_tax_item_no.Text;
                                // The excise calculation flag is a checkbox and is stored apart
                                // from the excise item number above; setting one does not check or
                                // change the other.
                                Landaro.Parameters.sales_settings.excise_tax_caculate = cb_excise_tax_caculate.Checked;
                                Landaro.Parameters.sales_settings.detail_diff_item_no = cb_detail_diff_item_no.Text;
                                Landaro.Parameters.sales_settings.detail_print_item_no = cb_detail_print_item_no.Text;
                                // Booking line discounts separately is a single boolean copied
                                // straight from its checkbox.
                                Landaro.Parameters.sales_settings.sales_book_line_discount_separately = cb_sales_book_line_discount_separately.Checked;
                                Landaro.Parameters.sales_settings.color_field_itemtype_partlist = cb_sales_color_field_itemtype_partlist.Checked;

                                // TryParse always writes its out argument, so the initial 1 is
                                // never what gets stored. An unparsable value stores 0, and a null
                                // Value throws before parsing.
                                int abbBefore = 1;
                                int.TryParse(tbAbbDaysBeforeGreen.Value.ToString(), out abbBefore);
                                // The box named BeforeRed feeds abbDaysBeforeRed through the local
                                // abbAfter, so the stored setting follows the control, not the
                                // local's name.
                                Landaro.Parameters.sales_settings.abbDaysBeforeGreen = abbBefore;
                                int abbAfter = 1;
                                int.TryParse(tbAbbDaysBeforeRed.Value.ToString(), out abbAfter);
                                Landaro.Parameters.sales_settings.abbDaysBeforeRed = abbAfter;

                                // The service thresholds repeat the abb pattern with their own
                                // pair of boxes. A null Value in any of these four boxes throws
                                // before save_settings runs, so the sales object is left partly
                                // updated in memory but not persisted.
                                int serBefore = 1;
                                int.TryParse(tbServiceDaysBeforeGreen.Value.ToString(), out serBefore);
                                Landaro.Parameters.sales_settings.serviceDaysBeforeGreen = serBefore;
                                int serAfter = 1;
                                int.TryParse(tbServiceDaysBeforeRed.Value.ToString(), out serAfter);
                                Landaro.Parameters.sales_settings.serviceDaysBeforeRed = serAfter;
                                // The remaining sales flags are plain checkbox copies and cannot
                                // fail.
                                Landaro.Parameters.sales_settings.abb_desc_as_text_line= cb_abb_desc_as_text_line.Checked;
                                Landaro.Parameters.sales_settings.ctrl_n_pop_up_automatic_text_line = cb_sales_ctrl_n_pop_up_automatic_text_line.Checked;
                                Landaro.Parameters.sales_settings.ctrl_n_pop_up_automatic_other_line = cb_sales_ctrl_n_pop_up_automatic_other_line.Checked;                                
                                // Prompting for an invoice after done is stored independently of
                                // the booking flags further down.
                                Landaro.Parameters.sales_settings.prompt_invoice_after_done = cb_prompt_invoice_after_done.Checked;
                                Landaro.Parameters.sales_settings.sales_line_splitte_closed_at_startup = cb_sales_line_splitte_closed_at_startup.Checked;
                                // The five before-book price flags are copied independently;
                                // nothing here stops the opt_ and auto_ flags from both being set
                                // at once.
                                Landaro.Parameters.sales_settings.opt_upd_line_prices_before_book = cb_sales_opt_upd_line_prices_before_book.Checked;
                                Landaro.Parameters.sales_settings.auto_upd_line_prices_before_book = cb_sales_auto_upd_line_prices_before_book.Checked;
                                Landaro.Parameters.sales_settings.upd_cost_prices_before_book = cb_sales_upd_cost_prices_before_book.Checked;
                                Landaro.Parameters.sales_settings.upd_list_prices_before_book = cb_sales_upd_list_prices_before_book.Checked;
                                Landaro.Parameters.sales_settings.upd_sales_prices_before_book = cb_sales_upd_sales_prices_before_book.Checked;
                                // The initial 1 is replaced by TryParse; an empty or non-numeric
                                // selection stores 0.
                                int sl_wo = 1;
                                int.TryParse(Convert.ToString(cb_sales_sort_linjes_from_wo.Value), out sl_wo);
                                Landaro.Parameters.sales_settings.sort_linjes_from_wo = sl_wo;
                                Landaro.Parameters.sales_settings.sales_invoice_to_outlook = cb_sales_invoice_to_outlook.Checked;
                                // Always stored as false, whatever the form shows.
                                Landaro.Parameters.sales_settings.sales_invoice_standing = false;
                                // The archive flag is read from a checkbox whose name differs in
                                // spelling from the field, so a rename must change both sides of
                                // this line.
                                Landaro.Parameters.sales_settings.sales_archive_sales_order = CbSalesArchiveSalesOrdre.Checked;
                                // The five check_for_..._by_end flags are independent booleans,
                                // each copied as is.
                                Landaro.Parameters.sales_settings.check_for_work_task_type_by_end = cb_so_check_type.Checked;
                                Landaro.Parameters.sales_settings.check_for_dimension_by_end = cb_so_check_dimension.Checked;
                                Landaro.Parameters.sales_settings.check_for_customer_ref_by_end = cb_so_check_customer_ref.Checked;
                                Landaro.Parameters.sales_settings.check_for_sales_person_by_end = cb_so_check_sales_person.Checked;
                                Landaro.Parameters.sales_settings.check_for_our_ref_by_end = cb_so_check_our_ref.Checked;
                                Landaro.Parameters.sales_settings.sales_product_lines_auto_complete = cb_sales_product_lines_auto_complete.Checked;
                                // As with sl_wo, the initial 1 is overwritten by TryParse, so an
                                // empty default line type combo stores 0, not 1.
                                int linetype_cb = 1;
                                int.TryParse(Convert.ToString(cb_sales_default_linetype.Value), out linetype_cb);
                                Landaro.Parameters.sales_settings.sales_default_linetype = linetype_cb;

                                // The order flow statuses are stored as integers, and 0 is stored
                                // when the option set has no parseable value.
                                int orderflow_status_created;
                                int.TryParse(Convert.ToString(RdoSalesOrderFlowCreated.Value), out orderflow_status_created);
                                Landaro.Parameters.sales_settings.orderflow_status_created = orderflow_status_created;

                                // Each sales flow step reads its own option set. For example, an
                                // option set whose Value is 2 stores 2 for that step, and an empty
                                // one stores 0.
                                int orderflow_status_offer;
                                int.TryParse(Convert.ToString(RdoSalesOrderFlowOffer.Value), out orderflow_status_offer);
                                Landaro.Parameters.sales_settings.orderflow_status_offer = orderflow_status_offer;

                                int orderflow_status_order;
                                int.TryParse(Convert.ToString(RdoSalesOrderFlowOrder.Value), out orderflow_status_order);
                                Landaro.Parameters.sales_settings.orderflow_status_order = orderflow_status_order;

                                int orderflow_status_delivery_note;
                                int.TryParse(Convert.ToString(RdoSalesOrderFlowDeliveryNote.Value), out orderflow_status_delivery_note);
                                Landaro.Parameters.sales_settings.orderflow_status_delivery_note = orderflow_status_delivery_note;

                                int orderflow_status_invoice;
                                int.TryParse(Convert.ToString(RdoSalesOrderFlowInvoice.Value), out orderflow_status_invoice);
                                Landaro.Parameters.sales_settings.orderflow_status_invoice = orderflow_status_invoice;
                                // The payment creditor number is kept as text, so leading zeros
                                // and non-digit characters are stored exactly as typed.
                                Landaro.Parameters.sales_settings.ls_payment_creditor_no = TbxLSPaymentCreditorNo.Text;

                                // Background booking and list update are plain booleans from their
                                // checkboxes.
                                Landaro.Parameters.sales_settings.sale_book_salesorder_background = cbx_sale_book_salesorder_background.Checked;
                                Landaro.Parameters.sales_settings.sales_invoice_upd_list = cbx_sales_invoice_upd_list.Checked;
                                // Convert.ToString and decimal.TryParse both use the current
                                // culture, so a boxed decimal Value round-trips unchanged; for
                                // example 12.5 stays 12.5. The local estimated_work_hours_pct
                                // feeds calculated_work_hours_pct.
                                decimal estimated_work_hours_pct;
                                decimal.TryParse(Convert.ToString(Tbx_EstimatedWorkHoursPct.Value), out estimated_work_hours_pct);
                                Landaro.Parameters.sales_settings.calculated_work_hours_pct = estimated_work_hours_pct;
                                // The hour rate follows the same decimal rule, and an empty box
                                // stores 0.
                                decimal estimatedHourRate;
                                decimal.TryParse(Convert.ToString(Tbx_EstimatedHourRate.Value), out estimatedHourRate);
                                Landaro.Parameters.sales_settings.estimated_hour_rate = estimatedHourRate;
                                // The price regulation value is stored as raw text without
                                // parsing.
                                Landaro.Parameters.sales_settings.BOM_product_price_regulation = Tbx_BOMProductPriceReg.Text;
                                // Sales settings are saved before the shipping block, so a failure
                                // inside that block does not undo them.
                                Landaro.Parameters.sales_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                                // The shipping parameters are only read and saved when this
                                // developer flag is set; otherwise their stored values are left
                                // untouched.
                                if (Landaro.Parameters.developer_settings.CustomerSetting00003)
                                {
                                    // Test mode, user and key are copied from their controls as
                                    // they stand, with no trimming or validation.
                                    Landaro.Parameters.ShipmondoParameters.TestMode = CbxShipmondoTestMode.Checked;
                                    Landaro.Parameters.ShipmondoParameters.User = TbxShipmondoUser.Text;
                                    Landaro.Parameters.ShipmondoParameters.Key = TbxShipmondoKey.Text;
                                    Landaro.Parameters.ShipmondoParameters.Print = CbxShipmondoPrint.Checked;
                                    // A new list is built on each save, so PrintAt is replaced
                                    // rather than appended to.
                                    var result = new List<string>();
                                    // Only checked items contribute their Tag. An unchecked list
                                    // yields an empty PrintAt list rather than null.
                                    foreach (var item in LvShipmondoPrintAt.Items)
                                    {
                                        // Items in the Indeterminate state are treated as
                                        // unchecked; only the Checked state adds a Tag.
                                        if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                                        {
                                            // A null Tag becomes an empty string in the list.
                                            result.Add(Convert.ToString(item.Tag));
                                        }
                                    }
                                    // The built list is assigned as a whole after the loop, so it
                                    // is complete when it is assigned.
                                    Landaro.Parameters.ShipmondoParameters.PrintAt = result;
                                    // The own-agreement flag is a plain checkbox copy.
                                    Landaro.Parameters.ShipmondoParameters.OwnAgreement = CbxShipmondoOwnAgreement.Checked;
                                    // Convert.ToString turns a null selection into an empty string
                                    // instead of throwing.
                                    Landaro.Parameters.ShipmondoParameters.LabelFormat = Convert.ToString(CbShipmondoLabelFormat.Value);
                                    // Carrier and product codes use the same Convert.ToString rule
                                    // as the label format, so an empty selection stores an empty
                                    // string.
                                    Landaro.Parameters.ShipmondoParameters.CarrierCode = Convert.ToString(CbxShipmondiCarrier.Value);
                                    Landaro.Parameters.ShipmondoParameters.ProductCode = Convert.ToString(CbxShipmondoProductCode.Value);

                                    // The shipping parameters have their own save call after the
                                    // sales save. A throw here leaves sales settings saved, but
                                    // the translation block below is skipped, because it runs
                                    // afterwards.
                                    Landaro.Parameters.ShipmondoParameters.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                                }
                            }
                            // Uses the same group index as the sales lines block, so sales
                            // translations are saved whenever sales settings are.
                            if (ultraExplorerBarLeft.Groups[1].Visible)//Salg Oversættelser
                            {
                                // The five translation texts are copied one-to-one from their text
                                // boxes in numbered order and persisted together through
                                // save_translation, not save_settings.
                                Landaro.Parameters.sales_translate.Text1 = TbSalesTranslateAlfa1.Text;
                                Landaro.Parameters.sales_translate.Text2 = TbSalesTranslateAlfa2.Text;
                                Landaro.Parameters.sales_translate.Text3 = TbSalesTranslateAlfa3.Text;
                                Landaro.Parameters.sales_translate.Text4 = TbSalesTranslateAlfa4.Text;
                                Landaro.Parameters.sales_translate.Text5 = TbSalesTranslateAlfa5.Text;
                                Landaro.Parameters.sales_translate.save_translation(_company, _user_id, GlobalVar._CurrentUserId);
                            }
                            // Group 2 writes creditor_settings. Its save_settings call comes last
                            // in the block, after every field is set.
                            if (ultraExplorerBarLeft.Groups[2].Visible)//Indkøb Linjer
                            {
                                // Booking line discounts separately for purchases is stored apart
                                // from the sales flag of the same name.
                                Landaro.Parameters.creditor_settings.buy_book_line_discount_separately = cb_buy_book_line_discount_separately.Checked;
                                // The two sales checkboxes below only refresh the form from the
                                // sales settings already saved above; no sales setting is written
                                // here.
                                Landaro.Parameters.creditor_settings.show_vatcode_sales = cb_buy_show_vatcode_sales.Checked;
                                
                                // altid vis på indkøb at rettet dato er taget med fra salg.
                                cbx_SO_linedate_tab.Checked = Landaro.Parameters.sales_settings.linedate_field_tab;
                                // Reading these two checkboxes back from sales_settings shows
                                // whatever that object holds now. If group 1 was not visible, it
                                // holds the values from before this save.
                                cbx_SO_linetype_tab.Checked = Landaro.Parameters.sales_settings.linetype_field_tab;

                                // Line date, line type, description, quantity, price and discount
                                // columns are always stored as shown for purchasing; only their
                                // tab and update flags vary.
                                Landaro.Parameters.creditor_settings.linedate_field = true;
                                // Line date and line type are forced to shown for purchasing,
                                // which is unlike the sales block, where their shown flags are not
                                // written.
                                Landaro.Parameters.creditor_settings.linedate_field_tab = cbx_BO_linedate_tab.Checked;
                                Landaro.Parameters.creditor_settings.linetype_field = true;
                                Landaro.Parameters.creditor_settings.linetype_field_tab = cbx_BO_linetype_tab.Checked;
                                Landaro.Parameters.creditor_settings.description_field = true;
                                Landaro.Parameters.creditor_settings.description_field_tab = cbx_BO_description_tab.Checked;
                                Landaro.Parameters.creditor_settings.description_field_upd = cbx_BO_description_upd.Checked;
                                Landaro.Parameters.creditor_settings.quantity_field = true;
                                Landaro.Parameters.creditor_settings.quantity_field_tab = cbx_BO_quantity_tab.Checked;
                                Landaro.Parameters.creditor_settings.quantity_field_upd = cbx_BO_quantity_upd.Checked;
                                // Location takes the full shown, _tab and _upd trio.
                                Landaro.Parameters.creditor_settings.location_field = cbx_BO_location.Checked;
                                Landaro.Parameters.creditor_settings.location_field_tab = cbx_BO_location_tab.Checked;
                                Landaro.Parameters.creditor_settings.location_field_upd = cbx_BO_location_upd.Checked;
                                // The dimensions checkbox is named with _dim, but it writes
                                // dimensions_field and dimensions_field_tab.
                                Landaro.Parameters.creditor_settings.dimensions_field = cbx_BO_dim.Checked;
                                Landaro.Parameters.creditor_settings.dimensions_field_tab = cbx_BO_dim_tab.Checked;
                                Landaro.Parameters.creditor_settings.price_field = true;
                                Landaro.Parameters.creditor_settings.price_field_tab = cbx_BO_price_tab.Checked;
                                Landaro.Parameters.creditor_settings.price_field_upd = cbx_BO_price_upd.Checked;
                                Landaro.Parameters.creditor_settings.discount_field = true;
                                Landaro.Parameters.creditor_settings.discount_field_tab = cbx_BO_discount_tab.Checked;
                                Landaro.Parameters.creditor_settings.discount_field_upd = cbx_BO_discount_upd.Checked;
                                // The three external_ columns each take a shown flag and a _tab
                                // flag only.
                                Landaro.Parameters.creditor_settings.external_type_field = cbx_BO_external_type.Checked;
                                Landaro.Parameters.creditor_settings.external_type_field_tab = cbx_BO_external_type_tab.Checked;
                                Landaro.Parameters.creditor_settings.external_no_field = cbx_BO_external_no.Checked;
                                Landaro.Parameters.creditor_settings.external_no_field_tab = cbx_BO_external_no_tab.Checked;
                                Landaro.Parameters.creditor_settings.external_art_field = cbx_BO_external_art.Checked;
                                Landaro.Parameters.creditor_settings.external_art_field_tab = cbx_BO_external_art_tab.Checked;
                                // The sales price column carries all three flags on the purchase
                                // side.
                                Landaro.Parameters.creditor_settings.sales_price_field = cbx_BO_sales_price.Checked;
                                Landaro.Parameters.creditor_settings.sales_price_field_tab = cbx_BO_sales_price_tab.Checked;
                                Landaro.Parameters.creditor_settings.sales_price_field_upd = cbx_BO_sales_price_upd.Checked;
                                // Employee initials and avance take shown and _tab flags only.
                                Landaro.Parameters.creditor_settings.employee_ini = cbx_BO_employee_ini.Checked;
                                Landaro.Parameters.creditor_settings.employee_ini_tab = cbx_BO_employee_ini_tab.Checked;
                                Landaro.Parameters.creditor_settings.avance = cbx_BO_avance.Checked;
                                Landaro.Parameters.creditor_settings.avance_tab = cbx_BO_avance_tab.Checked;
                                // Value.ToString throws if no calculation basis is selected.
                                Landaro.Parameters.creditor_settings.cal_avance_from = cb_BO_cal_avance_from.Value.ToString();
                                // List price takes the full trio, and tax code below takes shown
                                // and _tab only.
                                Landaro.Parameters.creditor_settings.list_price = cbx_BO_list_price.Checked;
                                Landaro.Parameters.creditor_settings.list_price_tab = cbx_BO_list_price_tab.Checked;
                                Landaro.Parameters.creditor_settings.list_price_upd = cbx_BO_list_price_upd.Checked;
                                Landaro.Parameters.creditor_settings.tax_code = cbx_BO_tax_code.Checked;
                                Landaro.Parameters.creditor_settings.tax_code_tab = cbx_BO_tax_code_tab.Checked;
                                // Unit carries _upd as well; note, batch number and serial number
                                // take shown and _tab only.
                                Landaro.Parameters.creditor_settings.line_column_unit = cbx_BO_unit.Checked;
                                Landaro.Parameters.creditor_settings.line_column_unit_tab = cbx_BO_unit_tab.Checked;
                                Landaro.Parameters.creditor_settings.line_column_unit_upd = cbx_BO_unit_upd.Checked;
                                Landaro.Parameters.creditor_settings.line_column_note = cbx_BO_internal_note.Checked;
                                Landaro.Parameters.creditor_settings.line_column_note_tab = cbx_BO_internal_note_tab.Checked;
                                Landaro.Parameters.creditor_settings.line_column_batch_no = cbx_BO_batch_no.Checked;
                                Landaro.Parameters.creditor_settings.line_column_batch_no_tab = cbx_BO_batch_no_tab.Checked;
                                Landaro.Parameters.creditor_settings.line_column_serie_no = cbx_BO_serie_no.Checked;
                                Landaro.Parameters.creditor_settings.line_column_serie_no_tab = cbx_BO_serie_no_tab.Checked;

                                // The finance-lines item number is stored as the combo's Text,
                                // like the sales item-number combos.
                                Landaro.Parameters.creditor_settings.buy_book_item_no_finans_lines = cb_buy_book_item_no_finans_lines.Text;

                                // These flags are plain checkbox copies. The field name
                                // bay_book_use_same_item_no_as_finace_no is spelled as it stands
                                // and must match the settings object.
                                Landaro.Parameters.creditor_settings.buy_use_total_check = cb_buy_use_total_check.Checked;
                                Landaro.Parameters.creditor_settings.check_for_dimension_by_end = cb_buy_check_for_dimension_by_end.Checked;
                                Landaro.Parameters.creditor_settings.bay_book_use_same_item_no_as_finace_no = cb_bay_book_use_same_item_no_as_finace_no.Checked;

                                // The Ctrl+N pop-up flags for purchasing are stored separately
                                // from the sales and work order flags of the same names.
                                Landaro.Parameters.creditor_settings.ctrl_n_pop_up_automatic_text_line = cb_purch_ctrl_n_pop_up_automatic_text_line.Checked;
                                Landaro.Parameters.creditor_settings.ctrl_n_pop_up_automatic_other_line = cb_purch_ctrl_n_pop_up_automatic_other_line.Checked;
                                // The remaining purchase flags up to the default line type are
                                // direct boolean copies.
                                Landaro.Parameters.creditor_settings.print_invoice_checked_by_default = cb_print_invoice_checked_by_default.Checked;
                                Landaro.Parameters.creditor_settings.scan_doc_no_line_add_finance_line = cb_scan_doc_no_line_add_finance_line.Checked;
                                Landaro.Parameters.creditor_settings.buy_auto_open_single_doc = cb_buy_auto_open_single_doc.Checked;
                                Landaro.Parameters.creditor_settings.buy_product_lines_auto_complete = cb_buy_product_lines_auto_complete.Checked;
                                Landaro.Parameters.creditor_settings.buy_product_lines_list_price_is_zero = cb_buy_product_lines_list_price_is_zero.Checked;
                                Landaro.Parameters.creditor_settings.buy_product_lines_upd_cost_prices = cb_buy_product_lines_upd_cost_prices.Checked;
                                Landaro.Parameters.creditor_settings.buy_product_lines_upd_list_prices = cb_buy_product_lines_upd_list_prices.Checked;
                                Landaro.Parameters.creditor_settings.buy_product_lines_upd_sales_prices = cb_buy_product_lines_upd_sales_prices.Checked;
                                // The purchase default line type is held as short, unlike the
                                // sales default line type, which is parsed as int.
                                short linetype;
                                // A value outside the short range, or an empty one, fails TryParse
                                // and stores 0.
                                short.TryParse(Convert.ToString(cb_buy_default_linetype.Value), out linetype);
                                Landaro.Parameters.creditor_settings.buy_default_linetype = linetype;

                                // The purchase flow has request and requisition steps in place of
                                // the sales offer and order steps. Each is stored as an int with
                                // the same parse-to-0 rule.
                                int orderflow_status_created;
                                int.TryParse(Convert.ToString(RdoPurchaseOrderFlowCreated.Value), out orderflow_status_created);
                                Landaro.Parameters.creditor_settings.orderflow_status_created = orderflow_status_created;

                                int orderflow_status_request;
                                int.TryParse(Convert.ToString(RdoPurchaseOrderFlowRequest.Value), out orderflow_status_request);
                                Landaro.Parameters.creditor_settings.orderflow_status_request = orderflow_status_request;

                                int orderflow_status_requisition;
                                int.TryParse(Convert.ToString(RdoPurchaseOrderFlowRequisition.Value), out orderflow_status_requisition);
                                Landaro.Parameters.creditor_settings.orderflow_status_requisition = orderflow_status_requisition;

                                int orderflow_status_delivery_note;
                                int.TryParse(Convert.ToString(RdoPurchaseOrderFlowDeliveryNote.Value), out orderflow_status_delivery_note);
                                Landaro.Parameters.creditor_settings.orderflow_status_delivery_note = orderflow_status_delivery_note;

                                int orderflow_status_invoice;
                                int.TryParse(Convert.ToString(RdoPurchaseOrderFlowInvoice.Value), out orderflow_status_invoice);
                                Landaro.Parameters.creditor_settings.orderflow_status_invoice = orderflow_status_invoice;

                                // Purchase order background booking is a single checkbox copy.
                                Landaro.Parameters.creditor_settings.buy_book_purchaseorder_background = cbx_buy_book_purchaseorder_background.Checked;

                                // Each of the three import groups that follow has a background
                                // flag plus check-window and exist-window flags; the second and
                                // third also store a background user id.
                                Landaro.Parameters.creditor_settings.buy_oio_background_import = cbx_buy_oio_background_import.Checked;
                                Landaro.Parameters.creditor_settings.buy_oio_import_check_window = cbx_buy_oio_import_check_window.Checked;
                                Landaro.Parameters.creditor_settings.buy_oio_import_exist_window = cbx_buy_oio_import_exist_window.Checked;

                                Landaro.Parameters.creditor_settings.buy_paperflow_background_import = cbx_buy_paperflow_background_import.Checked;
                                int paperflow_background_user;
                                // An empty user selection stores 0 as the background user id.
                                int.TryParse(Convert.ToString(cb_buy_paperflow_background_userid.Value), out paperflow_background_user);
                                Landaro.Parameters.creditor_settings.buy_paperflow_background_userid = paperflow_background_user;
                                Landaro.Parameters.creditor_settings.buy_paperflow_import_check_window = cbx_buy_paperflow_import_check_window.Checked;
                                Landaro.Parameters.creditor_settings.buy_paperflow_import_exist_window = cbx_buy_paperflow_import_exist_window.Checked;

                                // ID-solution settings
                                Landaro.Parameters.creditor_settings.buy_idsolution_background_import = cbx_buy_idsolution_background_import.Checked;
                                // Same user-id rule as the group above: an empty selection stores
                                // 0.
                                int idsolution_background_user;
                                int.TryParse(Convert.ToString(cb_buy_idsolution_background_userid.Value), out idsolution_background_user);
                                Landaro.Parameters.creditor_settings.buy_idsolution_background_userid = idsolution_background_user;
                                Landaro.Parameters.creditor_settings.buy_idsolution_import_check_window = cbx_buy_idsolution_import_check_window.Checked;
                                Landaro.Parameters.creditor_settings.buy_idsolution_import_exist_window = cbx_buy_idsolution_import_exist_window.Checked;

                                // The invoice list update flag is the last field assigned before
                                // the purchase save.
                                Landaro.Parameters.creditor_settings.buy_invoice_upd_list = cbx_buy_invoice_upd_list.Checked;

                                // Purchase settings are saved once, here. A throw from any earlier
                                // parse or cast in this block means none of its fields are
                                // persisted, though they stay changed in memory.
                                Landaro.Parameters.creditor_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }
                            // Group 3 writes inventory_settings.
                            if (ultraExplorerBarLeft.Groups[3].Visible)//Lager
                            {
                                // The initial 0 is replaced by TryParse either way, so it only
                                // documents the failure result.
                                int locationInvPara = 0;
                                // Value.ToString throws on an empty location selection; unparsable
                                // text stores 0.
                                int.TryParse(cb_inven_location.Value.ToString(), out locationInvPara);
                                Landaro.Parameters.inventory_settings.default_location = locationInvPara;
                                // This unboxing cast requires Value to be a boxed int. A null,
                                // long or decimal value throws InvalidCastException or
                                // NullReferenceException and aborts the save.
                                Landaro.Parameters.inventory_settings.assemble_product_salesprice_method = (int)cb_assemble_product_salesprice_method.Value;
                                // The counting and online-update flags are direct checkbox copies.
                                Landaro.Parameters.inventory_settings.count_only_active_items = cb_inven_count_only_active_items.Checked;
                                
                                Landaro.Parameters.inventory_settings.update_mobile_app_online = cb_update_mobile_app_online.Checked;
                                Landaro.Parameters.inventory_settings.update_web_shop_online = cb_update_web_shop_online.Checked;
                                Landaro.Parameters.inventory_settings.product_active_if_not_active = cb_product_active_if_not_active.Checked;

                                // The three F5 price visibility flags are independent, so any
                                // combination can be stored.
                                Landaro.Parameters.inventory_settings.show_product_cost_price_on_F5 = cb_show_product_cost_price_on_F5.Checked;
                                Landaro.Parameters.inventory_settings.show_product_list_price_on_F5 = cb_show_product_list_price_on_F5.Checked;
                                Landaro.Parameters.inventory_settings.show_product_sales_price_on_F5 = cb_show_product_sales_price_on_F5.Checked;

                                // Stored as short, like the purchase default line type. A value
                                // that is empty or outside the short range stores 0.
                                short assemble_product_type_on_lines = 0;
                                short.TryParse(Convert.ToString(cb_assemble_product_type_on_lines.Value), out assemble_product_type_on_lines);
                                Landaro.Parameters.inventory_settings.assemble_product_type_on_lines = assemble_product_type_on_lines;

                                // The import name-replacement flag is a plain checkbox copy.
                                Landaro.Parameters.inventory_settings.import_replace_productname = Cb_ProductImportReplaceName.Checked;

                                // The autofill flag and its number series are stored
                                // independently, so the series is saved even when autofill is off.
                                Landaro.Parameters.inventory_settings.autofill_EAN = Cb_inventory_autofill_EAN.Checked;
                                long autofill_EAN_number_serie = 0;
                                // Parsed as long because the number series can exceed int; an
                                // empty value stores 0.
                                long.TryParse(Convert.ToString(Cbx_inventory_autofill_EAN.Value), out autofill_EAN_number_serie);
                                Landaro.Parameters.inventory_settings.autofill_EAN_number_serie = autofill_EAN_number_serie;


                                // Inventory is persisted here. The work order block that follows
                                // can still fail without affecting it.
                                Landaro.Parameters.inventory_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }
                            // Group 4 writes workorder_settings, and its translations block below
                            // depends on the same group index.
                            if (ultraExplorerBarLeft.Groups[4].Visible)//Arbejdsordre Linjer
                            {
                                // Same unboxing requirement: Value must be a boxed int, or the
                                // save aborts.
                                Landaro.Parameters.workorder_settings.calc_distribution_DB_DG_From = (int)cb_calc_distribution_DB_DG_From.Value;

                                // The art id column has a shown flag and a _tab flag.
                                Landaro.Parameters.workorder_settings.art_field = cbx_WO_art_id.Checked;
                                Landaro.Parameters.workorder_settings.art_field_tab = cbx_WO_art_id_tab.Checked;
                                // Description, quantity, price and discount columns are always
                                // stored as shown for work orders.
                                Landaro.Parameters.workorder_settings.description_field = true;
                                // Work order columns mostly carry shown and _tab flags only; this
                                // block writes no _upd flags.
                                Landaro.Parameters.workorder_settings.description_field_tab = cbx_WO_description_tab.Checked;
                                Landaro.Parameters.workorder_settings.line_column_note = cbx_WO_note.Checked;
                                Landaro.Parameters.workorder_settings.line_column_note_tab = cbx_WO_note_tab.Checked;
                                Landaro.Parameters.workorder_settings.quantity_field = true;
                                Landaro.Parameters.workorder_settings.quantity_field_tab = cbx_WO_quantity_tab.Checked;
                                // Unit, location, cost price, list price and avance each take a
                                // shown flag from their own checkbox.
                                Landaro.Parameters.workorder_settings.line_column_unit = cbx_WO_unit.Checked;
                                Landaro.Parameters.workorder_settings.line_column_unit_tab = cbx_WO_unit_tab.Checked;
                                Landaro.Parameters.workorder_settings.location_field = cbx_WO_location.Checked;
                                Landaro.Parameters.workorder_settings.location_field_tab = cbx_WO_location_tab.Checked;
                                Landaro.Parameters.workorder_settings.cost_price = cbx_WO_cost_price.Checked;
                                Landaro.Parameters.workorder_settings.cost_price_tab = cbx_WO_cost_price_tab.Checked;
                                Landaro.Parameters.workorder_settings.list_price = cbx_WO_list_price.Checked;
                                Landaro.Parameters.workorder_settings.list_price_tab = cbx_WO_list_price_tab.Checked;
                                Landaro.Parameters.workorder_settings.avance = cbx_WO_avance.Checked;
                                Landaro.Parameters.workorder_settings.avance_tab = cbx_WO_avance_tab.Checked;
                                // Price and discount are forced to shown, like description and
                                // quantity above.
                                Landaro.Parameters.workorder_settings.price_field = true;
                                Landaro.Parameters.workorder_settings.price_field_tab = cbx_WO_price_tab.Checked;
                                Landaro.Parameters.workorder_settings.discount_field = true;
                                Landaro.Parameters.workorder_settings.discount_field_tab = cbx_WO_discount_tab.Checked;

                                // The assembly prompts store two booleans and three text values.
                                // The service product is taken from the combo's Text.
                                Landaro.Parameters.workorder_settings.wo_prompt_assembly_lines = cb_wo_prompt_assembly_lines.Checked;
                                Landaro.Parameters.workorder_settings.wo_prompt_assembly_service_lines = cb_wo_assembly_service_lines.Checked;
                                Landaro.Parameters.workorder_settings.wo_prompt_assembly_service_product = cb_wo_service_product.Text;
                                Landaro.Parameters.workorder_settings.wo_prompt_assembly_service_text = tb_wo_txt_service_line.Text;
                                Landaro.Parameters.workorder_settings.wo_prompt_line_description = TbxWoLineDescription.Text;

                                // The invoice method is read from an option set and parsed as int,
                                // so an empty option set stores 0.
                                int wo_invoice_method = 0; 
                                int.TryParse(Convert.ToString(rdo_wo_invoice_method.Value), out wo_invoice_method);
                                Landaro.Parameters.workorder_settings.wo_invoice_method = wo_invoice_method;
                                // The three prompt flags are independent booleans.
                                Landaro.Parameters.workorder_settings.wo_prompt_description = cb_wo_prompt_description.Checked;
                                Landaro.Parameters.workorder_settings.wo_prompt_files = cb_wo_prompt_files.Checked;
                                Landaro.Parameters.workorder_settings.wo_prompt_zeroinvoice = cb_wo_prompt_zeroinvoice.Checked;
                                
                                // Only the _tab flags for line date and line type are written for
                                // work orders, as in the sales block.
                                Landaro.Parameters.workorder_settings.linedate_field_tab = cbx_WO_linedate_tab.Checked;
                                Landaro.Parameters.workorder_settings.linetype_field_tab = cbx_WO_linetype_tab.Checked;

                                // The creation-time flags are copied directly from their
                                // checkboxes.
                                Landaro.Parameters.workorder_settings.set_mobile_at_create = cb_wo_set_mobile_at_create.Checked;
                                Landaro.Parameters.workorder_settings.set_clocking_at_create = cb_wo_set_clocking_at_create.Checked;
                                Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over = cb_wo_set_new_line_date_from_line_over.Checked; 
                                // Dimensions, batch number, serial number, the
                                // estimated-hours-percentage column and the sub-status column each
                                // take a shown flag and a _tab flag.
                                Landaro.Parameters.workorder_settings.dimensions_field = cbx_WO_dimensions.Checked;
                                Landaro.Parameters.workorder_settings.dimensions_field_tab = cbx_WO_dimensions_tab.Checked;
                                Landaro.Parameters.workorder_settings.batch_no_field = cbx_WO_batch_no.Checked;
                                Landaro.Parameters.workorder_settings.batch_no_field_tab = cbx_WO_batch_no_tab.Checked;
                                Landaro.Parameters.workorder_settings.serie_no_field = cbx_WO_serie_no.Checked;
                                Landaro.Parameters.workorder_settings.serie_no_field_tab = cbx_WO_serie_no_tab.Checked;
                                Landaro.Parameters.workorder_settings.est_work_hours_pct_field = Cbx_wo_EstWorkHoursPct_col.Checked;
                                Landaro.Parameters.workorder_settings.est_work_hours_pct_field_tab = Cbx_wo_EstWorkHoursPct_col_tab.Checked;
                                Landaro.Parameters.workorder_settings.sub_wo_status_field = cbx_WO_SubWoStatus_col.Checked;
                                Landaro.Parameters.workorder_settings.sub_wo_status_field_tab = cbx_WO_SubWoStatus_col_tab.Checked;
                                // The end-of-order checks are independent booleans. The first
                                // field's name begins with tjek, as it stands, while the others
                                // begin with check.
                                Landaro.Parameters.workorder_settings.tjek_for_work_task_type_by_end = cb_wo_check_type.Checked;
                                Landaro.Parameters.workorder_settings.check_for_dimension_by_end = cb_wo_check_dimension.Checked;
                                Landaro.Parameters.workorder_settings.check_for_customer_ref_by_end = cb_wo_check_customer_ref.Checked;
                                Landaro.Parameters.workorder_settings.check_for_description_by_end = cb_wo_check_description.Checked;
                                Landaro.Parameters.workorder_settings.check_for_our_ref_by_end = cb_wo_check_our_ref.Checked;

                                int start_time = 0;
                                // Value.ToString throws when a time box is empty; non-integer text
                                // stores 0.
                                int.TryParse(wo_start_time.Value.ToString(), out start_time);
                                // Start time, end time and duration are stored as plain ints with
                                // no check that end follows start or that duration matches them.
                                Landaro.Parameters.workorder_settings.wo_start_time = start_time;
                                int end_time = 0;
                                int.TryParse(wo_end_time.Value.ToString(), out end_time);
                                Landaro.Parameters.workorder_settings.wo_end_time = end_time;
                                int duration = 0;
                                int.TryParse(wo_duration.Value.ToString(), out duration);
                                Landaro.Parameters.workorder_settings.wo_duration = duration;

                                int wo_calc_type = 0;
                                // Calculation types are stored as integers, and unparsable values
                                // become 0.
                                int.TryParse(wo_CalcDeliveryDate.Value.ToString(), out wo_calc_type);
                                Landaro.Parameters.workorder_settings.wo_calc_delivery_date = wo_calc_type;
                                // The start-date calculation type follows the same rule: an empty
                                // box throws, and unparsable text stores 0.
                                int int_wo_date_start_calc_type = 0;
                                int.TryParse(wo_date_start_calc_type.Value.ToString(), out int_wo_date_start_calc_type);
                                Landaro.Parameters.workorder_settings.wo_date_start_calc_type = int_wo_date_start_calc_type;
                                // The title, Ctrl+N and start-date flags are direct checkbox
                                // copies.
                                Landaro.Parameters.workorder_settings.wo_titel_to_text2 = cb_wo_titel_to_text2.Checked;
                                Landaro.Parameters.workorder_settings.ctrl_n_pop_up_automatic_text_line = cb_wo_ctrl_n_pop_up_automatic_text_line.Checked;
                                Landaro.Parameters.workorder_settings.ctrl_n_pop_up_automatic_other_line = cb_wo_ctrl_n_pop_up_automatic_other_line.Checked;                                
                                Landaro.Parameters.workorder_settings.wo_startdate_service_back_from_now = cb_wo_startdate_service_back_from_now.Checked;
                                Landaro.Parameters.workorder_settings.select_all_employees_on_create = CbWoSelectAllEmpoyessOnCreate.Checked;
                                
                                // The draft reference type is parsed through Convert.ToString, so
                                // an empty combo stores 0 instead of throwing.
                                int wo_emp_draft_refrence_type = 0; 
                                int.TryParse(Convert.ToString(cb_wo_emp_draft_refrence_type.Value), out wo_emp_draft_refrence_type);
                                Landaro.Parameters.workorder_settings.wo_emp_draft_refrence_type = wo_emp_draft_refrence_type;
                                // The active company is always first in the list, whether or not
                                // it is checked. If it is also checked in the list it appears
                                // twice.
                                var result_wo_emp_companies = new List<int>();
                                result_wo_emp_companies.Add(GlobalVar.ActiveId);
                                // Each checked item's Tag is added after the active company, in
                                // list order.
                                foreach (var item in lv_wo_emp_companies.Items)
                                {
                                    if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                                    {
                                        // The unboxing cast requires each Tag to be a boxed int;
                                        // any other type aborts the save.
                                        result_wo_emp_companies.Add(((int)item.Tag));
                                    }
                                }
                                // The list is rebuilt on every save, so a list with nothing
                                // checked stores only the active company.
                                Landaro.Parameters.workorder_settings.wo_emp_book_to_companies = result_wo_emp_companies;
                                // The two description tag values are stored as raw text.
                                Landaro.Parameters.workorder_settings.wo_emp_description_tags_01 = TbxWoEmpDescriptionTags01.Text;
                                Landaro.Parameters.workorder_settings.wo_emp_description_tags_02 = TbxWoEmpDescriptionTags02.Text;

                                Landaro.Parameters.workorder_settings.wo_product_lines_auto_complete = cb_wo_product_lines_auto_complete.Checked; 
                                
                                // The master profit flag is stored separately from the four
                                // per-kind flags below; nothing here links them.
                                Landaro.Parameters.workorder_settings.wo_use_calc_line_profit = CbxWoUseCalcLineProfit.Checked;
                                // Convert.ToString stores an empty string when no price type is
                                // chosen.
                                Landaro.Parameters.workorder_settings.wo_calc_line_profit_price_type = Convert.ToString(RdoWoCalcLineProfitPriceType.Value);
                                decimal wo_calc_line_profitproduct = 0.00m;
                                // TryParse parses with the current culture, so "12.5" may fail on
                                // a comma-decimal system and store 0.
                                decimal.TryParse(Convert.ToString(TbxWoCalcLineProfitProduct.Value), out wo_calc_line_profitproduct);
                                Landaro.Parameters.workorder_settings.wo_calc_line_profit_product = wo_calc_line_profitproduct;
                                // Each of the four profit kinds pairs a decimal value with its own
                                // use flag, and the value is stored even when its flag is off.
                                Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_product = CbxWoCalcLineProfitProduct.Checked;
                                decimal wo_calc_line_profit_services = 0.00m;
                                decimal.TryParse(Convert.ToString(TbxWoCalcLineProfitServices.Value), out wo_calc_line_profit_services);
                                Landaro.Parameters.workorder_settings.wo_calc_line_profit_services = wo_calc_line_profit_services;
                                Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_services = CbxWoCalcLineProfitServices.Checked;
                                // Collection and BOM profit values follow the same decimal rule,
                                // so empty boxes store 0.
                                decimal wo_calc_line_profitcollection = 0.00m;
                                decimal.TryParse(Convert.ToString(TbxWoCalcLineProfitCollection.Value), out wo_calc_line_profitcollection);
                                Landaro.Parameters.workorder_settings.wo_calc_line_profit_collection = wo_calc_line_profitcollection;
                                Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_collection = CbxWoCalcLineProfitCollection.Checked;
                                decimal wo_calc_line_profit_BOM = 0.00m;
                                decimal.TryParse(Convert.ToString(TbxWoCalcLineProfitBOM.Value), out wo_calc_line_profit_BOM);
                                Landaro.Parameters.workorder_settings.wo_calc_line_profit_BOM = wo_calc_line_profit_BOM;
                                Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_BOM = CbxWoCalcLineProfitBOM.Checked;
                                
                                // The period-booking flags are independent booleans.
                                Landaro.Parameters.workorder_settings.wo_booked_lines_in_period = cb_wo_BookedLinesInPeriod.Checked;
                                Landaro.Parameters.workorder_settings.wo_not_booked_outside_period = cb_wo_NotBookedOutsidePeriod.Checked;
                                Landaro.Parameters.workorder_settings.wo_booked_wo_lines_to_work_order = CbBookedWoLinesToWorkOrder.Checked;
                                decimal wo_emp_time_roundup = 0;
                                // The rounding value is parsed as decimal from the combo's value;
                                // an empty combo stores 0.
                                decimal.TryParse(Convert.ToString(cb_wo_emp_time_roundup.Value), out wo_emp_time_roundup);
                                Landaro.Parameters.workorder_settings.wo_emp_time_roundup = wo_emp_time_roundup;

                                // Product and service surcharges each store an item text, a line
                                // text and a _pct decimal. For example, 10 in the _pct box stores
                                // 10.
                                Landaro.Parameters.workorder_settings.wo_product_surcharge_product = TbxWoProductSurchargeProduct.Text;
                                Landaro.Parameters.workorder_settings.wo_product_surcharge_text = TbxWoProductSurchargeText.Text;
                                decimal product_surcharge_pct = 0.00m;
                                decimal.TryParse(Convert.ToString(TbxWoProductSurchargePct.Value), out product_surcharge_pct);
                                Landaro.Parameters.workorder_settings.wo_product_surcharge_pct = product_surcharge_pct;
                                Landaro.Parameters.workorder_settings.wo_service_surcharge_product = TbxWoServiceSurchargeProduct.Text;
                                Landaro.Parameters.workorder_settings.wo_service_surcharge_text = TbxWoServiceSurchargeText.Text;
                                decimal service_surcharge_pct = 0.00m;
                                decimal.TryParse(Convert.ToString(TbxWoServiceSurchargePct.Value), out service_surcharge_pct);
                                Landaro.Parameters.workorder_settings.wo_service_surcharge_pct = service_surcharge_pct;

                                // Six work order flow steps are read from their option sets in
                                // order, each stored with the wo_orderflow_status_ prefix and the
                                // parse-to-0 rule.
                                int orderflow_status_created;
                                int.TryParse(Convert.ToString(RdoWorkOrderFlowCreated.Value), out orderflow_status_created);
                                Landaro.Parameters.workorder_settings.wo_orderflow_status_created = orderflow_status_created;

                                int orderflow_status_planned;
                                int.TryParse(Convert.ToString(RdoWorkOrderFlowPlanned.Value), out orderflow_status_planned);
                                Landaro.Parameters.workorder_settings.wo_orderflow_status_planned = orderflow_status_planned;

                                int orderflow_status_in_progress;
                                int.TryParse(Convert.ToString(RdoWorkOrderFlowInProgress.Value), out orderflow_status_in_progress);
                                Landaro.Parameters.workorder_settings.wo_orderflow_status_in_progress = orderflow_status_in_progress;

                                int orderflow_status_awaiting;
                                int.TryParse(Convert.ToString(RdoWorkOrderFlowAwaiting.Value), out orderflow_status_awaiting);
                                Landaro.Parameters.workorder_settings.wo_orderflow_status_awaiting = orderflow_status_awaiting;

                                int orderflow_status_postponed;
                                int.TryParse(Convert.ToString(RdoWorkOrderFlowPostponed.Value), out orderflow_status_postponed);
                                Landaro.Parameters.workorder_settings.wo_orderflow_status_postponed = orderflow_status_postponed;

                                int orderflow_status_done;
                                int.TryParse(Convert.ToString(RdoWorkOrderFlowDone.Value), out orderflow_status_done);
                                Landaro.Parameters.workorder_settings.wo_orderflow_status_done = orderflow_status_done;

                                // The background conversion and update flags are plain checkbox
                                // copies.
                                Landaro.Parameters.workorder_settings.wo_to_so_background = cbx_wo_to_so_background.Checked;
                                Landaro.Parameters.workorder_settings.wo_upd_list = cbx_wo_upd_list.Checked;
                                Landaro.Parameters.workorder_settings.wo_upd_totals = cbx_wo_upd_totals.Checked;

                                Landaro.Parameters.workorder_settings.wo_apacta_background_import = cbx_wo_apacta_background_import.Checked;
                                // userId has no initialiser, and TryParse's out argument gives it
                                // a value in every case; an empty selection stores 0.
                                int userId;
                                int.TryParse(Convert.ToString(cb_wo_apacta_background_userid.Value), out userId);
                                Landaro.Parameters.workorder_settings.wo_apacta_background_userid = userId;

                                // Work order settings are persisted before translations, so a
                                // failure in the translation save leaves these settings stored.
                                Landaro.Parameters.workorder_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }
                            // Shares group 4 with the work order lines block, so translations are
                            // saved with it.
                            if (ultraExplorerBarLeft.Groups[4].Visible)//Arbejdsordre Oversættelser
                            {
                                // The same five-text pattern as the sales translations, persisted
                                // through save_translation.
                                Landaro.Parameters.workorder_translate.Text1 = TbWOTranslateAlfa1.Text;
                                Landaro.Parameters.workorder_translate.Text2 = TbWOTranslateAlfa2.Text;
                                Landaro.Parameters.workorder_translate.Text3 = TbWOTranslateAlfa3.Text;
                                Landaro.Parameters.workorder_translate.Text4 = TbWOTranslateAlfa4.Text;
                                Landaro.Parameters.workorder_translate.Text5 = TbWOTranslateAlfa5.Text;
                                Landaro.Parameters.workorder_translate.save_translation(_company, _user_id, GlobalVar._CurrentUserId);
                            }
                            // Group 5 writes only two checkbox flags, so its fields involve no
                            // parsing; only its save call can fail here.
                            if (ultraExplorerBarLeft.Groups[5].Visible)//Kassesystem
                            {
                                Landaro.Parameters.pos_settings.calc_discount_to_procent = cb_calc_discount_to_procent.Checked;
                                Landaro.Parameters.pos_settings.wait_to_book_invoice_with_daily_cash_statements = cb_wait_to_book_invoice_with_daily_cash_statements.Checked;
                                Landaro.Parameters.pos_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }
                            // Group 6 covers CRM and mail. It makes up to three separate saves, in
                            // order: CRM, then mail service at company scope only, then user mail.
                            if (ultraExplorerBarLeft.Groups[6].Visible)//Diverse CRM
                            {
                                // Runs before the reminder value is assigned, with the same
                                // company and user as the save below.
                                Landaro.Parameters.crm_settings.set_settings(_company, _user_id);
                                int seconds_reminder_show = 0;
                                // The null guard keeps an empty box at 0 instead of throwing as
                                // the other unguarded parses do.
                                if (tb_seconds_reminder_show.Value != null)
                                {
                                    int.TryParse(tb_seconds_reminder_show.Value.ToString(), out seconds_reminder_show);
                                }
                                // The reminder value is stored in seconds as parsed, so text "30"
                                // stores 30.
                                Landaro.Parameters.crm_settings.seconds_reminder_show = seconds_reminder_show;

                                // CRM settings are saved before the mail blocks, so a mail failure
                                // below leaves the reminder value saved.
                                Landaro.Parameters.crm_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);

                                //Mailserivce
                                if(_user_id == 0)
                                {
                                    // Only the company-scope form writes the pickup folder and
                                    // sender. At user scope these controls are read by nothing in
                                    // this handler.
                                    Landaro.Parameters.mailservice_settings.pickup_folder = tbPickupFolder.Text;
                                    Landaro.Parameters.mailservice_settings.mail_send_from = tb_mailservice_frommail.Text;
                                    Landaro.Parameters.mailservice_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                                }

                                int mail_type = 0;
                                // The mail settings below are saved at both company and user
                                // scope. An empty mail type selection throws here.
                                int.TryParse(cb_mail_type.Value.ToString(), out mail_type);
                                Landaro.Parameters.user_mail_settings.mail_type = mail_type;
                                // Sender address and the other account text fields are copied from
                                // their text boxes as typed.
                                Landaro.Parameters.user_mail_settings.sender_mail_adress = tb_sender_mail_adress.Text;
                                Landaro.Parameters.user_mail_settings.sender_mail_password = tb_sender_mail_password.Text;

                                // The server and account names are stored as text with no
                                // validation.
                                Landaro.Parameters.user_mail_settings.smtp_name = tbServerName.Text;
                                Landaro.Parameters.user_mail_settings.smtp_account_name = tbUserName.Text;
                                Landaro.Parameters.user_mail_settings.smtp_password = tbPassword.Text;
                                int smtp_port = 0;
                                // An empty port box throws; non-numeric text stores port 0.
                                int.TryParse(tbSmtpPort.Value.ToString(), out smtp_port);
                                Landaro.Parameters.user_mail_settings.smtp_port = smtp_port;
                                // SSL mode and authentication method are read as ints from their
                                // combos and, like the port, throw if the combo's Value is null.
                                int smtp_ssl_mode = 0;
                                int.TryParse(cb_SSL.Value.ToString(), out smtp_ssl_mode);
                                Landaro.Parameters.user_mail_settings.smtp_ssl_mode = smtp_ssl_mode;

                                int smtp_authMethods = 0;
                                int.TryParse(cb_Auth.Value.ToString(), out smtp_authMethods);
                                Landaro.Parameters.user_mail_settings.smtp_authMethods = smtp_authMethods;

                                // The chunking flag and path are the last mail fields assigned
                                // before the save.
                                Landaro.Parameters.user_mail_settings.smtp_disable_chunking = cbDisableChunking.Checked;
                                Landaro.Parameters.user_mail_settings.outlook_path = tb_outlook_parth.Text;
                                // The user mail save uses the same three arguments, so its scope
                                // follows _user_id just as the other areas' saves do.
                                Landaro.Parameters.user_mail_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }
                            // Group 7 writes mps_settings, starting with set_settings.
                            if (ultraExplorerBarLeft.Groups[7].Visible)//Produktionsstyring Planlægning
                            {
                                // Runs before the production fields are assigned, with the same
                                // company and user as the save below.
                                Landaro.Parameters.mps_settings.set_settings(_company, _user_id);

                                // The two serial and batch creation flags are plain checkbox
                                // copies.
                                Landaro.Parameters.mps_settings.create_own_serie_batch = cb_create_own_serie_batch.Checked;
                                Landaro.Parameters.mps_settings.create_serie_batch_by_create = cb_create_serie_batch_by_create.Checked;
                                // The unboxing cast throws if the option set's Value is null or
                                // not a bool.
                                Landaro.Parameters.mps_settings.own_production_part_popup = (bool)rb_own_production_part_popup.Value;
                                // Same cast rule as the part pop-up option set.
                                Landaro.Parameters.mps_settings.own_production_category_popup = (bool)rb_own_production_category_popup.Value;

                                // Null selections store 0. A non-null value must still be a boxed
                                // int, or the cast throws.
                                if (cb_own_batch_type.Value != null)
                                {
                                    Landaro.Parameters.mps_settings.own_batch_type = (int)cb_own_batch_type.Value;
                                }
                                else
                                {
                                    Landaro.Parameters.mps_settings.own_batch_type = 0;
                                }

                                if (cb_own_serie_type.Value != null)
                                {
                                    Landaro.Parameters.mps_settings.own_serie_type = (int)cb_own_serie_type.Value;
                                }
                                else
                                {
                                    Landaro.Parameters.mps_settings.own_serie_type = 0;
                                }

                                // Six order flow steps are parsed from option sets in order, each
                                // storing 0 when empty.
                                int orderflow_status_created;
                                int.TryParse(Convert.ToString(RdoMpsFlowCreated.Value), out orderflow_status_created);
                                Landaro.Parameters.mps_settings.orderflow_status_created = orderflow_status_created;
                                int orderflow_status_planning;
                                int.TryParse(Convert.ToString(RdoMpsFlowPlanning.Value), out orderflow_status_planning);
                                Landaro.Parameters.mps_settings.orderflow_status_planning = orderflow_status_planning;
                                int orderflow_status_pre_calculation;
                                int.TryParse(Convert.ToString(RdoMpsFlowPreCalculation.Value), out orderflow_status_pre_calculation);
                                Landaro.Parameters.mps_settings.orderflow_status_pre_calculation = orderflow_status_pre_calculation;
                                int orderflow_status_in_production;
                                int.TryParse(Convert.ToString(RdoMpsFlowInProduction.Value), out orderflow_status_in_production);
                                Landaro.Parameters.mps_settings.orderflow_status_in_production = orderflow_status_in_production;
                                int orderflow_status_completed;
                                int.TryParse(Convert.ToString(RdoMpsFlowCompleted.Value), out orderflow_status_completed);
                                Landaro.Parameters.mps_settings.orderflow_status_completed = orderflow_status_completed;
                                int orderflow_status_post_calculation;
                                int.TryParse(Convert.ToString(RdoMpsFlowPostCalculation.Value), out orderflow_status_post_calculation);
                                Landaro.Parameters.mps_settings.orderflow_status_post_calculation = orderflow_status_post_calculation;

                                // Line statuses are kept separately from the order statuses above,
                                // with the same parse-to-0 rule.
                                int orderflow_line_status_created;
                                int.TryParse(Convert.ToString(RdoMpsFlowLinesCreated.Value), out orderflow_line_status_created);
                                Landaro.Parameters.mps_settings.orderflow_line_status_created = orderflow_line_status_created;
                                int orderflow_line_status_planning;
                                int.TryParse(Convert.ToString(RdoMpsFlowLinesPlanning.Value), out orderflow_line_status_planning);
                                Landaro.Parameters.mps_settings.orderflow_line_status_planning = orderflow_line_status_planning;
                                int orderflow_line_status_pre_calculation;
                                int.TryParse(Convert.ToString(RdoMpsFlowLinesPreCalculation.Value), out orderflow_line_status_pre_calculation);
                                Landaro.Parameters.mps_settings.orderflow_line_status_pre_calculation = orderflow_line_status_pre_calculation;
                                int orderflow_line_status_in_production;
                                int.TryParse(Convert.ToString(RdoMpsFlowLinesInProduction.Value), out orderflow_line_status_in_production);
                                Landaro.Parameters.mps_settings.orderflow_line_status_in_production = orderflow_line_status_in_production;
                                int orderflow_line_status_completed;
                                int.TryParse(Convert.ToString(RdoMpsFlowLinesCompleted.Value), out orderflow_line_status_completed);
                                Landaro.Parameters.mps_settings.orderflow_line_status_completed = orderflow_line_status_completed;
                                int orderflow_line_status_post_calculation;
                                int.TryParse(Convert.ToString(RdoMpsFlowLinesPostCalculation.Value), out orderflow_line_status_post_calculation);
                                Landaro.Parameters.mps_settings.orderflow_line_status_post_calculation = orderflow_line_status_post_calculation;

                                // Production settings are persisted after both status sets are
                                // assigned.
                                Landaro.Parameters.mps_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }
                            // Group 8 writes generally_settings and, unlike every other area, also
                            // updates shared GlobalVar formatting state before its own save call.
                            if (ultraExplorerBarLeft.Groups[8].Visible)//Generelle Indstillinger
                            {
                                // The search method must be a boxed int; null or another numeric
                                // type aborts the save.
                                Landaro.Parameters.generally_settings.F5_searchtext_method = (int)cb_searchtext_method.Value;
                                // The search and startup flags are plain checkbox copies.
                                Landaro.Parameters.generally_settings.F5_single_search_field = cbx_single_search_field.Checked;
                                Landaro.Parameters.generally_settings.landaro_auto_update = cbx_landaro_auto_update.Checked;
                                Landaro.Parameters.generally_settings.mailservice_on_startup = cbx_mailservice_on_startup.Checked;

                                Landaro.Parameters.generally_settings.description_after_upload = cbx_description_after_upload.Checked;

                                Landaro.Parameters.generally_settings.use_user_info = cbx_use_user_info.Checked;

                                // The default of 2 only survives when the box is null. Once a
                                // value is parsed, text that fails stores 0.
                                int use_decimals_display = 2;
                                if (tb_use_decimals_display.Value != null)
                                {
                                    int.TryParse(tb_use_decimals_display.Value.ToString(), out use_decimals_display);
                                }
                                Landaro.Parameters.generally_settings.use_decimals_display = use_decimals_display;
                                // Same null-guard rule for the edit count: for example a box
                                // showing 3 stores 3, and an empty box stores 2.
                                int use_decimals_edit = 2;
                                if (tb_use_decimals_edit.Value != null)
                                {
                                    int.TryParse(tb_use_decimals_edit.Value.ToString(), out use_decimals_edit);
                                }
                                Landaro.Parameters.generally_settings.use_decimals_edit = use_decimals_edit;
                                // The purchase display and edit counts repeat the same
                                // null-guarded pattern, each defaulting to 2.
                                int use_decimals_purch_display = 2;
                                if (tb_use_decimals_purch_display.Value != null)
                                {
                                    int.TryParse(tb_use_decimals_purch_display.Value.ToString(), out use_decimals_purch_display);
                                }
                                Landaro.Parameters.generally_settings.use_decimals_purch_display = use_decimals_purch_display;
                                int use_decimals_purch_edit = 2;
                                if (tb_use_decimals_purch_edit.Value != null)
                                {
                                    int.TryParse(tb_use_decimals_purch_edit.Value.ToString(), out use_decimals_purch_edit);
                                }
                                Landaro.Parameters.generally_settings.use_decimals_purch_edit = use_decimals_purch_edit;

                                // The defaults and current formats are reset to two decimals
                                // before padding. Without this, each save would pad the previous
                                // result and keep adding digits.
                                GlobalVar.use_decimals_format_default = "#,##0.00";
                                // The mask defaults are reset alongside the formats, though the
                                // masks below are rebuilt by concatenation and not by padding.
                                GlobalVar.use_decimals_maskinput_default = "{double:-9.2}";
                                GlobalVar.use_double_maskinput_default = "{double:-9.2}";
                                GlobalVar.use_currency_format_default = "#,##0.00";

                                // The current formats start from the same two-decimal strings as
                                // the defaults, so only they are changed by the padding below.
                                GlobalVar.use_decimals_format = "#,##0.00";
                                GlobalVar.use_decimals_maskinput = "{double:-9.2}";
                                GlobalVar.use_double_maskinput = "{double:-9.2}";
                                GlobalVar.use_currency_format = "#,##0.00";

                                // PadRight only lengthens the string. "#,##0.00" is 8 characters,
                                // so 2 decimals gives 8 (unchanged) and 4 decimals gives 10,
                                // "#,##0.0000". Values 0 and 1 also leave it at two decimals,
                                // because 6 or 7 is shorter than 8.
                                GlobalVar.use_decimals_format = GlobalVar.use_decimals_format.PadRight(6 + Parameters.generally_settings.use_decimals_display, '0');
                                // The mask takes the edit decimal count directly, for example 3
                                // gives "{double:-9.3}". The display count is applied separately.
                                GlobalVar.use_decimals_maskinput = "{double:-9." + Parameters.generally_settings.use_decimals_edit.ToString() + "}";
                                // The double mask is built from the same edit count as the decimal
                                // mask, so both always match.
                                GlobalVar.use_double_maskinput = "{double:-9." + Parameters.generally_settings.use_decimals_edit.ToString() + "}";
                                // The currency format is padded as the decimal format above.
                                GlobalVar.use_currency_format = GlobalVar.use_currency_format.PadRight(6 + Parameters.generally_settings.use_decimals_display, '0');
                                // Rounding follows the display count, not the edit count.
                                GlobalVar.round_decimals_to = Parameters.generally_settings.use_decimals_display;

                                // The purchase format starts with 5 decimal places (2 required, 3
                                // optional) and is 11 characters long.
                                GlobalVar.use_decimals_format_purch = "#,##0.00###";
                                // The purchase masks are reset too and, like the main masks, are
                                // rebuilt by concatenation below.
                                GlobalVar.use_decimals_maskinput_purch = "{double:-9.2}";
                                GlobalVar.use_double_maskinput_purch = "{double:-9.2}";
                                GlobalVar.use_currency_format_purch = "#,##0.00###";

                                // 6 plus the count only exceeds 11 from 6 decimals up. For
                                // example, 6 appends a single '0' after "###", and 5 or fewer
                                // leaves the string unchanged.
                                GlobalVar.use_decimals_format_purch = GlobalVar.use_decimals_format_purch.PadRight(6 + Parameters.generally_settings.use_decimals_purch_display, '0');
                                // The purchase masks use the purchase edit count, so for example 4
                                // gives "{double:-9.4}".
                                GlobalVar.use_decimals_maskinput_purch = "{double:-9." + Parameters.generally_settings.use_decimals_purch_edit.ToString() + "}";
                                GlobalVar.use_double_maskinput_purch = "{double:-9." + Parameters.generally_settings.use_decimals_purch_edit.ToString() + "}";
                                // The purchase currency format is padded by the same rule as the
                                // purchase decimal format, so the two stay equal.
                                GlobalVar.use_currency_format_purch = GlobalVar.use_currency_format_purch.PadRight(6 + Parameters.generally_settings.use_decimals_purch_display, '0');
                                // Purchase rounding follows the purchase display count, as the
                                // main rounding follows the main display count.
                                GlobalVar.round_decimals_purch_to = Parameters.generally_settings.use_decimals_purch_display;

                                // As with the decimal boxes, the 2 only survives a null value;
                                // text that fails to parse stores 0.
                                int show_in_accounting_periods = 2;
                                if (Cb_show_in_accounting_periods.Value != null)
                                {
                                    int.TryParse(Cb_show_in_accounting_periods.Value.ToString(), out show_in_accounting_periods);
                                }
                                Landaro.Parameters.generally_settings.show_in_accounting_periods = show_in_accounting_periods;
                                // The recalc flag and the API default values are copied directly,
                                // with the defaults stored as text.
                                Landaro.Parameters.generally_settings.auto_recalc_stykliste = CbxAutoUpdStykliste.Checked;
                                Landaro.Parameters.generally_settings.api_default_product = TbxApiDefaultProduct.Text;
                                Landaro.Parameters.generally_settings.api_default_customer = TbxApiDefaultCustomer.Text;
                                // Each document folder pairs an active flag with a path taken as
                                // text, and the path is stored even when its folder is inactive.
                                Landaro.Parameters.generally_settings.doc_folder_so_active = Cbx_DocFolderSoActive.Checked;
                                Landaro.Parameters.generally_settings.doc_path_so = Cbx_DocPathSo.Text;
                                Landaro.Parameters.generally_settings.doc_folder_wo_active = Cbx_DocFolderWoActive.Checked;
                                Landaro.Parameters.generally_settings.doc_path_wo = Cbx_DocPathWo.Text;
                                Landaro.Parameters.generally_settings.doc_folder_products_active = Cbx_DocFolderProductsActive.Checked;
                                Landaro.Parameters.generally_settings.doc_path_products = Cbx_DocPathProducts.Text;
                                Landaro.Parameters.generally_settings.doc_folder_temp_active = Cbx_DocFolderTempActive.Checked;
                                Landaro.Parameters.generally_settings.doc_path_temp = Cbx_DocPathTemp.Text;
                                // The global formats above are changed in memory before this save.
                                // If the save throws, they stay changed even though the settings
                                // were not stored.
                                Landaro.Parameters.generally_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }
                            // A company-scope save (0) and a user-scope save (above 0) show
                            // different confirmations. A negative id shows none, but the form
                            // still closes.
                            if (_user_id == 0)
                            {
                                // Shown before Close, so the confirmation appears while the form
                                // is still open.
                                LandaroMessageBox.Show("Opsætning er gemt!" + "\n\n" + "Vær opmærksom på nogle parametre ændringer, kræver genstart af Landaro!", "Landaro opsætning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (_user_id > 0)
                            {
                                // The user-scope confirmation differs from the company one only in
                                // its first line.
                                LandaroMessageBox.Show("Opsætning er gemt for bruger!" + "\n\n" + "Vær opmærksom på nogle parametre ændringer, kræver genstart af Landaro!", "Landaro opsætning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            // Reached only when every visible area saved without an exception.
                            this.Close();
                        }
                        catch (Exception ex)
                        {
                            // Only the message is shown. The exception is not passed on to the
                            // outer handler, so it is not logged.
                            LandaroMessageBox.Show("FEJL: " + ex.Message, "Landaro opsætning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Ends the save case whether the inner try completed or its catch ran.
                        break;
                    // Closes without writing any settings, so values changed in the controls are
                    // not persisted by this handler.
                    case "exitform":
                        this.Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                // The timestamp has '/', ' ' and ':' removed or replaced so it can be used as a
                // name. The result depends on the current culture's date format.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", (System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")), "landaro_settings_form.cs ultraToolbarsManager1_ToolClick (#FULL)", ex, "");
            }
        }
    }
}
