/*
 * Binds the work order form's controls to the current header and line rows, switches its editable
 * fields between edit and read-only, and computes the totals shown for the order.
 * clear_set_data_bindings re-adds every binding to bs_headers and bs_lines, and
 * FormatBoundUltraTextEditor gives each money editor a two-decimal format that writes back on each
 * change. setcontrols is forced to read-only for archived orders. CalcTotals reads the current
 * header row and gets line sums and invoiced amounts through one database connection. It then
 * fills the total and budget boxes and passes the header row to DbFunctionsAll.DoUpdate.
 */
#pragma warning disable S4487 // Unread "private" fields should be removed
#pragma warning disable S125 // Sections of code should not be commented out
#pragma warning disable S1643
#pragma warning disable S109

namespace Landaro.Shared_forms {
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using Landaro.BaseForms;
    using Landaro.DAL;
    using Landaro.Functions;
    using Landaro.Parameters;
    using Landaro.ThirdParty;
    using Landaro.Utilities;
    using Landaro.Window_Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using LicensLib;
    using ToolLib;
    using Z.BulkOperations;

    #endregion

    public partial class work_order: System.Windows.Forms.Form {
        #region Private Methods

        /// <summary>
        /// We're clearing all bindings and re-adding them, this is so we can
        /// clear the bindingmanagers as ordinary .Clear() keeps them which is annoying when they're not actually bound.
        /// </summary>
        private void clear_set_data_bindings() {
            // Any exception while rebinding is caught and logged below, so a failure leaves the
            // form with the bindings added up to that point instead of ending the call with an
            // error.
            try {
                DbFunctionsAll.ClearBindingInControl(gbDebinfo);
                DbFunctionsAll.ClearBindingInControl(gbAndreOpgaver);
                DbFunctionsAll.ClearBindingInControl(gbDebinfoLev);
                DbFunctionsAll.ClearBindingInControl(gbTotaler);
                DbFunctionsAll.ClearBindingInControl(gbOpgaveInfo);

                // These three text boxes are cleared directly because they get new bindings below,
                // and WinForms throws when a second binding is added to the same property of one
                // control.
                tbOpgBeskrivelse.DataBindings.Clear();
                tbOpgInternTxt.DataBindings.Clear();
                tbOpgLoesning.DataBindings.Clear();

                // Each binding calls ReadValue at once so the control shows the current header
                // value immediately. Checked bindings turn formatting on and write back to the row
                // only when the control validates.
                cbLocked.DataBindings.Add("Checked", bs_headers, "Locked", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation).ReadValue();
                tbLockedBy.DataBindings.Add("Text", bs_headers, "LockedBy").ReadValue();

                cbFakKundeNr.DataBindings.Add("Text", bs_headers, "FakKundeNr").ReadValue();
                tbFakNavn.DataBindings.Add("Text", bs_headers, "FakKundeNavn").ReadValue();
                tbFakAtt.DataBindings.Add("Text", bs_headers, "FakKundeAtt").ReadValue();
                tbFakAdr1.DataBindings.Add("Text", bs_headers, "FakKundeAdr1").ReadValue();
                tbFakAdr2.DataBindings.Add("Text", bs_headers, "FakKundeAdr2").ReadValue();
                tbFakPostNr.DataBindings.Add("Text", bs_headers, "FakKundePostNr").ReadValue();
                tbFakBy.DataBindings.Add("Text", bs_headers, "FakKundeBy").ReadValue();
                tbFakLand.DataBindings.Add("Text", bs_headers, "FakKundeLand").ReadValue();
                tbFakPhone.DataBindings.Add("Text", bs_headers, "FakKundeTlf").ReadValue();
                tbFakMobil.DataBindings.Add("Text", bs_headers, "FakKundeMobil").ReadValue();
                tbBilagsNr.DataBindings.Add("Text", bs_headers, "BilagsNr").ReadValue();
                TbxProForma.DataBindings.Add("Text", bs_headers, "ProFormaNo").ReadValue();
                cbDimension.DataBindings.Add("Value", bs_headers, "Dim").ReadValue();
                // Each date picker is cleared just before it is bound, so a repeated call does not
                // add a second Value binding, which WinForms rejects.
                cbBilagsDato.DataBindings.Clear();
                cbBilagsDato.DataBindings.Add("Value", bs_headers, "BilagsDato").ReadValue();
                cbBilagsDato_info.DataBindings.Clear();
                // cbBilagsDato_info binds the same BilagsDato column as cbBilagsDato, so an edit
                // in either one reaches the other through the shared row.
                cbBilagsDato_info.DataBindings.Add("Value", bs_headers, "BilagsDato").ReadValue();
                cbBetaling.DataBindings.Add("Text", bs_headers, "BetalBetTxt").ReadValue();
                // cbBetaling has two bindings, Text to BetalBetTxt and Value to BetalBetNr. They
                // sit on different properties, so they do not clash.
                cbBetaling.DataBindings.Add("Value", bs_headers, "BetalBetNr").ReadValue();
                cbPrisKode.DataBindings.Add("Text", bs_headers, "DebPrisKode").ReadValue();
                cbForfald.DataBindings.Clear();
                cbForfald.DataBindings.Add("Value", bs_headers, "ForfaldsDato").ReadValue();
                tbEAN.DataBindings.Add("Text", bs_headers, "EANNr").ReadValue();
                tbEankontakt.DataBindings.Add("Text", bs_headers, "EANKontakt").ReadValue();

                cb_PDFFak.DataBindings.Add("Checked", bs_headers, "PDFviaEmail", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation).ReadValue();
                cb_EFak.DataBindings.Add("Checked", bs_headers, "OIO_invoice", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation).ReadValue();
                cb_PrintFak.DataBindings.Add("Checked", bs_headers, "print_invoice", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation).ReadValue();

                tbPDFMail.DataBindings.Add("Text", bs_headers, "PDFEmail").ReadValue();
                tbOrdreReference.DataBindings.Add("Text", bs_headers, "OrdreReference").ReadValue();
                tbKundeRef.DataBindings.Add("Text", bs_headers, "KundeReference").ReadValue();
                // KundeReference is bound to two text boxes, and both read and write the one
                // column.
                tbKundeRef_fp.DataBindings.Add("Text", bs_headers, "KundeReference").ReadValue();
                tbEanFinKonto.DataBindings.Add("Text", bs_headers, "FinansKontoNo").ReadValue();

                tbx_opg_title.DataBindings.Add("Text", bs_headers, "OpgTitle").ReadValue();
                tbOpgBeskrivelse.DataBindings.Add("Text", bs_headers, "OpgBeskrivelse").ReadValue();
                tbOpgLoesning.DataBindings.Add("Text", bs_headers, "OpgLoesning").ReadValue();
                tbOpgInternTxt.DataBindings.Add("Text", bs_headers, "OpgInternTxt").ReadValue();
                cbOpgaveStatus.DataBindings.Add("Value", bs_headers, "OpgStatus").ReadValue();
                tbOprettetAf.DataBindings.Add("Text", bs_headers, "OpgCreatedBy").ReadValue();
                cbOprettetDato.DataBindings.Add("Value", bs_headers, "OpgCreatedDate").ReadValue();
                cbResponsible.DataBindings.Add("Value", bs_headers, "OpgAnsvarlig").ReadValue();
                cbPlanlagtStart_date.DataBindings.Add("Value", bs_headers, "OpgPlanStartDate").ReadValue();
                // Each pair of date and time editors binds one column, so both editors of the
                // start pair, and both of the end pair, read and write the same value.
                cbPlanlagtStart_time.DataBindings.Add("Value", bs_headers, "OpgPlanStartDate").ReadValue();
                cbPlanlagtSlut_date.DataBindings.Add("Value", bs_headers, "OpgPlanSlutDate").ReadValue();
                cbPlanlagtSlut_time.DataBindings.Add("Value", bs_headers, "OpgPlanSlutDate").ReadValue();
                cbType.DataBindings.Add("Value", bs_headers, "ProjType").ReadValue();
                cbDepartments.DataBindings.Add("Value", bs_headers, "department").ReadValue();
                tb_material_price.DataBindings.Add("Value", bs_headers, "material_price").ReadValue();
                tb_ydelser_price.DataBindings.Add("Value", bs_headers, "ydelser_price").ReadValue();
                tb_fixed_price.DataBindings.Add("Value", bs_headers, "fixed_price").ReadValue();
                cb_is_fixed_price.DataBindings.Add("Checked", bs_headers, "is_fixed_price", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation).ReadValue();

                cbLevNr.DataBindings.Add("Text", bs_headers, "LevKundeNr").ReadValue();
                tbLevNavn.DataBindings.Add("Text", bs_headers, "LevKundeNavn").ReadValue();
                tbLevAtt.DataBindings.Add("Text", bs_headers, "LevKundeAtt").ReadValue();
                tbLevAdr1.DataBindings.Add("Text", bs_headers, "LevKundeAdr1").ReadValue();
                tbLevAdr2.DataBindings.Add("Text", bs_headers, "LevKundeAdr2").ReadValue();
                tbLevPostNr.DataBindings.Add("Text", bs_headers, "LevKundePostNr").ReadValue();
                tbLevBy.DataBindings.Add("Text", bs_headers, "LevKundeBy").ReadValue();
                cbLevDato.DataBindings.Clear();
                cbLevDato.DataBindings.Add("Value", bs_headers, "LeveringsDato").ReadValue();
                cbLevering.DataBindings.Add("Text", bs_headers, "Levering").ReadValue();

                tbAlfa1.DataBindings.Add("Text", bs_headers, "Alfa1").ReadValue();
                tbAlfa2.DataBindings.Add("Text", bs_headers, "Alfa2").ReadValue();
                tbAlfa3.DataBindings.Add("Text", bs_headers, "Alfa3").ReadValue();
                tbAlfa4.DataBindings.Add("Text", bs_headers, "Alfa4").ReadValue();
                tbAlfa5.DataBindings.Add("Text", bs_headers, "Alfa5").ReadValue();
                // Each money field is bound first and then passed to FormatBoundUltraTextEditor,
                // which edits binding index 0. The order matters because the helper needs that
                // binding to exist already.
                tbSubtotal.DataBindings.Add("Text", bs_headers, "Subtotal").ReadValue();
                FormatBoundUltraTextEditor(tbSubtotal);
                tbBundRabatPct.DataBindings.Add("Text", bs_headers, "BundRabatPct").ReadValue();
                FormatBoundUltraTextEditor(tbBundRabatPct);
                tbFragt.DataBindings.Add("Text", bs_headers, "Fragt").ReadValue();
                FormatBoundUltraTextEditor(tbFragt);
                tbMomspligtigt.DataBindings.Add("Text", bs_headers, "Momspligtigt").ReadValue();
                FormatBoundUltraTextEditor(tbMomspligtigt);
                tbMomsPct.DataBindings.Add("Text", bs_headers, "MomsPct").ReadValue();
                FormatBoundUltraTextEditor(tbMomsPct);
                tbMoms.DataBindings.Add("Text", bs_headers, "Moms").ReadValue();
                FormatBoundUltraTextEditor(tbMoms);
                tbTotal.DataBindings.Add("Text", bs_headers, "Ialt").ReadValue();
                FormatBoundUltraTextEditor(tbTotal);
                tbRabatblb.DataBindings.Add("Text", bs_headers, "KontantRabat").ReadValue();
                FormatBoundUltraTextEditor(tbRabatblb);

                // proj_no is written back on each property change, unlike the checkbox bindings
                // above, which wait for validation.
                tbProjektNummer.DataBindings.Add("Text", bs_headers, "proj_no", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                cbProjArter.DataBindings.Add("Value", bs_headers, "art_id").ReadValue();
                cb_inven_locations.DataBindings.Add("Value", bs_headers, "Lokation").ReadValue();
                cb_sync_to_mobil.DataBindings.Add("Checked", bs_headers, "sync_to_mobil", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation).ReadValue();
                cb_SalesPerson.DataBindings.Add("Value", bs_headers, "sales_person").ReadValue();

                // The line editors bind to bs_lines, so they show whichever line row is current in
                // that source, not the header.
                DbFunctionsAll.ClearBindingInControl(pLinjer);
                tbLinjeKostPris.DataBindings.Add("Text", bs_lines, "VareKøbsPris").ReadValue();
                FormatBoundUltraTextEditor(tbLinjeKostPris);
                tbLinjeSubtotal.DataBindings.Add("Text", bs_lines, "Ialt").ReadValue();
                FormatBoundUltraTextEditor(tbLinjeSubtotal);
                tbLinjeMomsProcent.DataBindings.Add("Text", bs_lines, "MomsPct").ReadValue();
                FormatBoundUltraTextEditor(tbLinjeMomsProcent);
                tbAfgiftPrEnhed.DataBindings.Add("Text", bs_lines, "AfgiftPrEnhed").ReadValue();
                FormatBoundUltraTextEditor(tbAfgiftPrEnhed);
                tbAfgiftPrLinje.DataBindings.Add("Text", bs_lines, "AfgiftPrLine").ReadValue();
                FormatBoundUltraTextEditor(tbAfgiftPrLinje);

            } catch (Exception ex) {

                // id and wo_no start at 0 and stay 0 if the grid has no active row or a cell does
                // not parse. The empty inner catch lets the log still be sent in that case.
                int id = 0;
                int wo_no = 0;
                try {
                    int.TryParse(grid_list.ActiveRow.Cells["id"].Value.ToString(), out id);
                    int.TryParse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out wo_no);
                } catch {

                }

                // The time text has "/" and spaces replaced by "_" and ":" removed, so a time part
                // such as "14:07:09" becomes "140709". The order id and number go into the message
                // body.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs clear_set_data_bindings (#FULL)", ex, "wo_id: " + id.ToString() + Environment.NewLine + "wo_no: " + wo_no.ToString() + Environment.NewLine);

            }
        }

        /// <summary>
        /// Template for formatting bound ultra texteditor's
        /// </summary>
        /// <param name="_thisTextBox">Textbox to be formatted and bound</param>
        private void FormatBoundUltraTextEditor(UltraTextEditor _thisTextBox) {
            // Only the first binding of the editor is changed, so this must run after the Text
            // binding is added and while that binding is first in the collection. "#,##0.00" shows
            // 1234.5 as 1,234.50 under a culture with comma grouping and a dot decimal, and it
            // uses the current culture's separators otherwise.
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
            // Written back as it changes, as Arbejdsordre binds them, not on validation.
            _thisTextBox.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        /// <summary>
        /// setting element in the form readable or editable
        /// </summary>
        /// <param name="editable">if true it's writable</param>
        public void setcontrols(bool editable) {
            // An archived order is always read-only, whatever the caller passes.
            if (is_archive) {
                editable = false;
            }

            // Edit mode passes "enable" to the group helper for the four group boxes and unlocks
            // the three task text boxes.
            if (editable) {
                DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "enable");
                DbFunctionsAll.SetMemGroupEnable(gbAndreOpgaver, "enable");
                DbFunctionsAll.SetMemGroupEnable(gbDebinfoLev, "enable");
                DbFunctionsAll.SetMemGroupEnable(this.gbOpgaveInfo, "enable");

                tbOpgBeskrivelse.ReadOnly = false;
                tbOpgLoesning.ReadOnly = false;
                tbOpgInternTxt.ReadOnly = false;
                // These five fields stay read-only in edit mode. They are set after the group
                // calls, so they end up locked whatever those calls did to them. The read-only
                // branch leaves them as they were.
                cbOprettetDato.ReadOnly = true;
                tbOprettetAf.ReadOnly = true;
                cbBilagsType.ReadOnly = true;
                TbxProForma.ReadOnly = true;
                tbBilagsNr.ReadOnly = true;

            } else {
                // Read-only mode passes an empty string instead of "enable" for the same four
                // groups and locks the three task text boxes.
                DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "");
                DbFunctionsAll.SetMemGroupEnable(gbAndreOpgaver, "");
                DbFunctionsAll.SetMemGroupEnable(gbDebinfoLev, "");
                DbFunctionsAll.SetMemGroupEnable(this.gbOpgaveInfo, "");

                tbOpgBeskrivelse.ReadOnly = true;
                tbOpgLoesning.ReadOnly = true;
                tbOpgInternTxt.ReadOnly = true;

            }

        }

        /// <summary>
        /// Computes the subtotal, charge, VAT and total for the whole order and for its remaining
        /// part, shows them with the invoiced and budget figures, and then saves the header row. It
        /// needs a current row in bs_headers, and MomsKode and MomsPct are cast directly, so they
        /// must hold an int and a decimal, not DBNull.
        /// </summary>
        private void CalcTotals() {
            decimal subTotal = 0.0m;
            decimal fragt = 0.0m;
            decimal bundrabat = 0.0m;
            decimal moms = 0.0m;
            decimal total = 0.0m;

            decimal subTotal_rest = 0.0m;
            decimal fragt_rest = 0.0m;
            decimal bundrabat_rest = 0.0m;
            decimal moms_rest = 0.0m;
            decimal total_rest = 0.0m;

            decimal budget_fixed_price = 0.0m;
            decimal budget_sum_vareproduktionomkostninger = 0.0m;
            decimal budget_sum_ydelsesproduktionomkostninger = 0.0m;
            decimal budget_sum_finansieringsomkostninger = 0.0m;

            // All header values come from the row that is current in bs_headers when the method is
            // called.
            DataRow hdr_row = ((DataRowView)bs_headers.Current).Row;
            int moms_type_id = (int)hdr_row["MomsKode"]; // 1 = moms

            decimal moms_pct = ((decimal)hdr_row["MomsPct"]);

            budget_fixed_price = 0.0m;
            // The budget columns are parsed from their ToString text. A DBNull column gives an
            // empty string, parsing fails, and the budget stays 0.
            decimal.TryParse(hdr_row["fixed_price"].ToString(), out budget_fixed_price);

            budget_sum_vareproduktionomkostninger = 0.0m;
            decimal.TryParse(hdr_row["material_price"].ToString(), out budget_sum_vareproduktionomkostninger);

            budget_sum_ydelsesproduktionomkostninger = 0.0m;
            decimal.TryParse(hdr_row["ydelser_price"].ToString(), out budget_sum_ydelsesproduktionomkostninger);


            var tot_inv_subTotal = 0.0m;
            var tot_inv_YdelseCost = 0.0m;
            var tot_inv_VareCost = 0.0m;
            var tot_inv_FinansCost = 0.0m;
            var tot_inv_YdelseSales = 0.0m;
            var tot_inv_VareSales = 0.0m;
            var tot_inv_FinansSales = 0.0m;

            int wo_id = 0;
            // The order id is parsed the same way, so a missing id gives 0 for the line queries
            // below.
            int.TryParse(hdr_row["id"].ToString(), out wo_id);

            // All reads share one connection, which is disposed at the end of the block. Each line
            // call gets cbBilagsType.SelectedIndex, the order id and a column name. Calls with
            // false fill the whole-order figures, and calls with true fill the _rest figures.
            using (db_conn conn = new db_conn(Name)) {
                subTotal = db_work_order_func.get_total_amount_workorder_opglin_tmp(cbBilagsType.SelectedIndex, wo_id, "Ialt", false, conn.da);
                fragt = db_work_order_func.get_total_amount_workorder_opglin_tmp(cbBilagsType.SelectedIndex, wo_id, "AfgiftPrLine", false, conn.da);
                moms = db_work_order_func.get_taxable_amount_workorder_opglin_tmp(cbBilagsType.SelectedIndex, wo_id, "Ialt", false, conn.da);

                subTotal_rest = db_work_order_func.get_total_amount_workorder_opglin_tmp(cbBilagsType.SelectedIndex, wo_id, "Ialt", true, conn.da);
                moms_rest = db_work_order_func.get_taxable_amount_workorder_opglin_tmp(cbBilagsType.SelectedIndex, wo_id, "Ialt", true, conn.da);
                // The remaining charge is read with true, like the other _rest values, so it
                // holds only the remaining taxable charge.
                fragt_rest = db_work_order_func.get_taxable_amount_workorder_opglin_tmp(cbBilagsType.SelectedIndex, wo_id, "AfgiftPrLine", true, conn.da);
                // The six invoiced cost and sales lookups run only when the invoiced subtotal is
                // nonzero. Otherwise those values stay 0 and the budget table shows zero realised
                // cost and sales.
                tot_inv_subTotal = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invSubtotal", conn.da);
                if (tot_inv_subTotal != 0.0m) {
                    tot_inv_YdelseCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseCost", conn.da);
                    tot_inv_VareCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareCost", conn.da);
                    tot_inv_FinansCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansCost", conn.da);

                    tot_inv_YdelseSales = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseSales", conn.da);
                    tot_inv_VareSales = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareSales", conn.da);
                    tot_inv_FinansSales = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansSales", conn.da);
                }
            }

            // With MomsKode 1, VAT is moms_pct of the taxable lines plus the charge, rounded to 2
            // decimals with halves away from zero, and it is kept in bundrabat. Any other code
            // leaves it at 0. For example, taxable 1000, charge 50 and rate 25 give 1050 * 25 /
            // 100 = 262.50.
            if (moms_type_id == 1) {

                bundrabat = Math.Round(((moms + fragt) * moms_pct) / 100, 2, MidpointRounding.AwayFromZero);
                bundrabat_rest = Math.Round(((moms_rest + fragt_rest) * moms_pct) / 100, 2, MidpointRounding.AwayFromZero);
            }

            // This is the total before any bottom discount. With subtotal 1200, charge 50 and VAT
            // 262.50, it comes to 1512.50.
            total = subTotal + fragt + bundrabat;

            total_rest = subTotal_rest + fragt_rest + bundrabat_rest;

            // The bottom discount percent is read from the bound text box, not from the row, and
            // Convert.ToDecimal parses it with the current culture.
            var tmp_decimal = Convert.ToDecimal(tbBundRabatPct.Text);

            // A positive percent is taken off each subtotal that is nonzero. A zero subtotal is
            // skipped, so its figures stay as computed above.
            if (tmp_decimal > 0) {
                if (subTotal != 0.0m) {
                    // Continuing the example, a 10 percent discount on 1200 gives 120.00. Taxable
                    // then drops to 880, VAT becomes (880 + 50) * 25 / 100 = 232.50, and the total
                    // is 1200 - 120 + 50 + 232.50 = 1362.50.
                    var temp = Math.Round(((subTotal / 100) * tmp_decimal), 2, MidpointRounding.AwayFromZero);
                    moms -= temp;

                    // The discount is applied before VAT is recomputed. VAT is only recomputed
                    // when MomsKode is 1.
                    bundrabat = moms_type_id == 1 ? Math.Round(((moms + fragt) * moms_pct) / 100, 2, MidpointRounding.AwayFromZero) : 0.0m;

                    total = subTotal - temp + fragt + bundrabat;
                }

                // The remaining part gets the same steps using the _rest figures, with the
                // discount worked out from the remaining subtotal.
                if (subTotal_rest != 0.0m) {
                    var temp = Math.Round(((subTotal_rest / 100) * tmp_decimal), 2, MidpointRounding.AwayFromZero);
                    moms_rest -= temp;

                    bundrabat_rest = moms_type_id == 1 ? Math.Round(((moms_rest + fragt_rest) * moms_pct) / 100, 2, MidpointRounding.AwayFromZero) : 0.0m;

                    total_rest = subTotal_rest - temp + fragt_rest + bundrabat_rest;
                }

            } else {
                // With a zero or negative percent, the totals are rebuilt the same way as before
                // the discount branch, so they equal the values already computed.
                total = subTotal + fragt + bundrabat;
                total_rest = subTotal_rest + fragt_rest + bundrabat_rest;
            }

            // The subtotal box shows the amount before the bottom discount. The discount shows
            // only through the taxable amount, VAT and total.
            tbSubtotal.Text = subTotal.ToString("#,##0.00");
            // The taxable amount shown is the taxable total plus charge after any bottom
            // discount, like the remaining taxable amount below.
            tbMomspligtigt.Text = (moms + fragt).ToString("#,##0.00");
            // tbMoms shows bundrabat, the VAT figure from the steps above, and tbAfgiftPrFaktura
            // shows the whole-order charge.
            tbMoms.Text = bundrabat.ToString("#,##0.00");
            tbTotal.Text = total.ToString("#,##0.00");
            tbAfgiftPrFaktura.Text = fragt.ToString("#,##0.00");

            tbSubtotalRest.Text = subTotal_rest.ToString("#,##0.00");
            tbMomspligtigtRest.Text = (moms_rest + fragt_rest).ToString("#,##0.00");
            tbMomsRest.Text = bundrabat_rest.ToString("#,##0.00");
            tbTotalRest.Text = total_rest.ToString("#,##0.00");

            // The invoiced subtotal is rounded to 2 decimals before it is shown and used in the
            // budget table, so its deviation and margin rest on the rounded value. The invoiced
            // cost and sales figures are not rounded here.
            tot_inv_subTotal = Math.Round(tot_inv_subTotal, 2, MidpointRounding.AwayFromZero);

            tbAmountIsInvoiced.Text = tot_inv_subTotal.ToString("#,##0.00");

            //Calculating UI Table with values.

            //Subtotal
            tbNettoBudget.Value = budget_fixed_price.ToString("#,##0.00");
            // In the net row, the realised amount is the invoiced subtotal, deviation is realised
            // minus the fixed price budget, cost is the sum of the three invoiced costs, and DB is
            // realised minus that cost. calc_DG gets the margin and the realised amount, and then
            // the deviation and the budget. For example, budget 10000, invoiced 12000 and costs
            // 7000 give a deviation of 2000 and a DB of 5000.
            tbNettoRealiseret.Value = tot_inv_subTotal.ToString("#,##0.00");
            tbNettoAfvigelse.Value = (tot_inv_subTotal - budget_fixed_price).ToString("#,##0.00");
            tbNettoCost.Value = (tot_inv_VareCost + tot_inv_YdelseCost + tot_inv_FinansCost).ToString("#,##0.00");
            tbNettoDB.Value = (tot_inv_subTotal - (tot_inv_VareCost + tot_inv_YdelseCost + tot_inv_FinansCost)).ToString("#,##0.00");
            tbNettoDG.Value = sales_tools.calc_DG((tot_inv_subTotal - (tot_inv_VareCost + tot_inv_YdelseCost + tot_inv_FinansCost)), tot_inv_subTotal);
            tbNettoAfvProcent.Value = sales_tools.calc_DG((tot_inv_subTotal - budget_fixed_price), budget_fixed_price);

            //Vareproduktionsomkostninger
            tb_invVareBudget.Value = budget_sum_vareproduktionomkostninger.ToString("#,##0.00");
            // The material row follows the same pattern, comparing invoiced material sales with
            // the material_price budget and subtracting invoiced material cost for DB.
            tb_invVareSales.Value = tot_inv_VareSales.ToString("#,##0.00");
            tb_invVareAfvigelse.Value = (tot_inv_VareSales - budget_sum_vareproduktionomkostninger).ToString("#,##0.00");
            tb_invVareCost.Value = tot_inv_VareCost.ToString("#,##0.00");
            tb_invVareDB.Value = (tot_inv_VareSales - tot_inv_VareCost).ToString("#,##0.00");
            tb_invVareDG.Value = sales_tools.calc_DG((tot_inv_VareSales - tot_inv_VareCost), tot_inv_VareSales);
            tb_invVareAfvProcent.Value = sales_tools.calc_DG((tot_inv_VareSales - budget_sum_vareproduktionomkostninger), budget_sum_vareproduktionomkostninger);

            //Ydelsesproduktionsomkostninger
            tb_invYdelseBudget.Value = budget_sum_ydelsesproduktionomkostninger.ToString("#,##0.00");
            // The services row repeats the pattern with invoiced service sales and cost against
            // the ydelser_price budget.
            tb_invYdelseSales.Value = tot_inv_YdelseSales.ToString("#,##0.00");
            tb_invYdelseAfvigelse.Value = (tot_inv_YdelseSales - budget_sum_ydelsesproduktionomkostninger).ToString("#,##0.00");
            tb_invYdelseCost.Value = tot_inv_YdelseCost.ToString("#,##0.00");
            tb_invYdelseDB.Value = (tot_inv_YdelseSales - tot_inv_YdelseCost).ToString("#,##0.00");
            tb_invYdelseDG.Value = sales_tools.calc_DG((tot_inv_YdelseSales - tot_inv_YdelseCost), tot_inv_YdelseSales);
            tb_invYdelseAfvProcent.Value = sales_tools.calc_DG((tot_inv_YdelseSales - budget_sum_ydelsesproduktionomkostninger), budget_sum_ydelsesproduktionomkostninger);

            //Finansieringsomkostninger
            tb_invFinansBudget.Value = budget_sum_finansieringsomkostninger;
            // The finance row repeats the pattern with invoiced finance sales and cost.
            tb_invFinansSales.Value = tot_inv_FinansSales.ToString("#,##0.00");
            tb_invFinansAfvigelse.Value = (tot_inv_FinansSales - budget_sum_finansieringsomkostninger).ToString("#,##0.00");
            tb_invFinansCost.Value = tot_inv_FinansCost.ToString("#,##0.00");
            tb_invFinansDB.Value = (tot_inv_FinansSales - tot_inv_FinansCost).ToString("#,##0.00");
            tb_invFinansDG.Value = sales_tools.calc_DG((tot_inv_FinansSales - tot_inv_FinansCost), tot_inv_FinansSales);
            tb_invFinansAfvProcent.Value = sales_tools.calc_DG((tot_inv_FinansSales - budget_sum_finansieringsomkostninger), budget_sum_finansieringsomkostninger);

            // The current row is read again and its index taken from the table's Rows. That gives
            // its position in the table itself, which can differ from bs_headers.Position when the
            // source is sorted or filtered.
            DataRow dr = ((DataRowView)bs_headers.Current).Row;
            var iRow = ds_headers.Tables[header_tbl_name].Rows.IndexOf(dr);

            // This runs after the bound total editors are set. Their bindings write back on each
            // change, so the new Subtotal, Momspligtigt, Moms and Ialt values are already in the
            // row when it is passed here.
            DbFunctionsAll.DoUpdate(ds_headers.Tables[header_tbl_name], iRow, 1, true, "id");

        }

        #endregion
    }
}
