/*
 * Binds the work order form's header controls to the record that bs_CurrentWo_Header currently
 * points at. bind_header_details first strips old bindings from the group boxes and from a few
 * single controls. It then adds one binding per header field and calls ReadValue on each, so the
 * control shows the stored value at once. Profit and surcharge fields are bound only when their
 * developer setting is on; otherwise they are reset by hand. The string error_step is updated as
 * the method goes and is logged if any step throws. The small refresh_wo_listview overload just
 * forwards to its five-argument version.
 */
using System;
using System.Windows.Forms;

using Landaro.Utilities;
using Landaro.Utilities.EF;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Landaro.Shared_forms.ControllerClasses;

using Landaro.Utilities.ControllerClasses;
using Landaro.BusinessLogic;
using ToolLib;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.ThirdParty.ControllerClasses;
using Landaro.EDI;
using Landaro.EDI.Ordrestyring;
using Landaro.Utilities.Wrappers;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {

        #region Methods
        /// <summary>
        /// Safe to call again when the form switches to another work order, because every control
        /// that gets a binding here is cleared first, either through a group box passed to
        /// ClearBindingInControl or by its own DataBindings.Clear(). WinForms throws
        /// ArgumentException when a second binding is added for a property that already has one, so
        /// that clearing must happen before any Add.
        /// </summary>
        private void bind_header_details()
        {
            // Each later assignment marks the group of bindings about to be added. If an Add
            // throws, the value logged in the catch block points at the group that failed, for
            // example "error_step: 13" for the planned start bindings.
            string error_step = "error_step: 1";
            {
                try
                {
                    // With no binding source nothing is cleared or bound, and controls keep
                    // whatever bindings they already had.
                    if (bs_CurrentWo_Header != null)
                    {
                        error_step = "error_step: 2";
                        // Called on each group box before any binding is added. The controls
                        // inside these boxes are not cleared one by one below, so a control moved
                        // out of these boxes would need its own Clear call to avoid the
                        // duplicate-binding exception.
                        DbFunctionsAll.ClearBindingInControl(this.gbDebinfo);
                        DbFunctionsAll.ClearBindingInControl(this.gbAndreOpgaver);
                        DbFunctionsAll.ClearBindingInControl(this.gbDebinfoLev);
                        DbFunctionsAll.ClearBindingInControl(this.gbTotaler);
                        DbFunctionsAll.ClearBindingInControl(this.gbOpgaveInfo);
                        DbFunctionsAll.ClearBindingInControl(this.GbProfit);
                        DbFunctionsAll.ClearBindingInControl(this.GbProductSurcharge);       
                        DbFunctionsAll.ClearBindingInControl(this.GbServiceSurcharge);

                        // These three text boxes are cleared directly, so their bindings are
                        // removed no matter which container they sit in.
                        tbOpgBeskrivelse.DataBindings.Clear();
                        tbOpgInternTxt.DataBindings.Clear();
                        tbOpgLoesning.DataBindings.Clear();

                        error_step = "error_step: 3";
                        // Most bindings use formattingEnabled true and
                        // DataSourceUpdateMode.OnPropertyChanged, so every change in the control
                        // is written straight back to the header object. ReadValue then pulls the
                        // current value into the control right away, rather than waiting for the
                        // binding source to raise a change.
                        checkbox_Locked.DataBindings.Add("Checked", bs_CurrentWo_Header, "Locked", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbLockedBy.DataBindings.Add("Text", bs_CurrentWo_Header, "LockedBy", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 4";
                        cbFakKundeNr.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbFakNavn.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeNavn", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbFakAtt.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeAtt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbFakAdr1.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeAdr1", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbFakAdr2.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeAdr2", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbFakPostNr.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundePostNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbFakBy.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeBy", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbFakLand.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeLand", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbFakPhone.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeTlf", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbFakMobil.DataBindings.Add("Text", bs_CurrentWo_Header, "FakKundeMobil", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        tbBilagsNr.DataBindings.Add("Text", bs_CurrentWo_Header, "BilagsNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        TbxProForma.DataBindings.Add("Text", bs_CurrentWo_Header, "ProFormaNo", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        // Combo-style controls are bound through Value, which holds the selected
                        // key, while plain text boxes are bound through Text.
                        CbDimension.DataBindings.Add("Value", bs_CurrentWo_Header, "Dim", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 5";
                        // The date controls cbBilagsDato, cbForfald and cbLevDato are cleared here
                        // as well as through any group box that holds them, so rebinding them
                        // cannot hit a duplicate binding.
                        cbBilagsDato.DataBindings.Clear();
                        cbBilagsDato.DataBindings.Add("Value", bs_CurrentWo_Header, "BilagsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 6";
                        cbBilagsDato_info.DataBindings.Clear();
                        // A second control bound to the same BilagsDato property, so editing
                        // either one writes to the one field on the header.
                        cbBilagsDato_info.DataBindings.Add("Value", bs_CurrentWo_Header, "BilagsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 7";
                        cbBetaling.DataBindings.Add("Text", bs_CurrentWo_Header, "BetalBetTxt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        // The same control carries two bindings, Text to BetalBetTxt and Value to
                        // BetalBetNr. This is allowed because each binding targets a different
                        // control property.
                        cbBetaling.DataBindings.Add("Value", bs_CurrentWo_Header, "BetalBetNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        cbPrisKode.DataBindings.Add("Text", bs_CurrentWo_Header, "DebPrisKode", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 8";
                        // Forfaldsdato
                        cbForfald.DataBindings.Clear();
                        cbForfald.DataBindings.Add("Value", bs_CurrentWo_Header, "ForfaldsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        // The two EAN bindings use the three-argument overload, which means
                        // formattingEnabled false and the default update mode OnValidation. Their
                        // text is written to the header only when the control validates, not on
                        // every keystroke as with the other fields.
                        error_step = "error_step: 9";
                        //EAN og email
                        tbEAN.DataBindings.Add("Text", bs_CurrentWo_Header, "EANNr").ReadValue();
                        tbEankontakt.DataBindings.Add("Text", bs_CurrentWo_Header, "EANKontakt").ReadValue();


                        // These three checkboxes write their state to the header as soon as they
                        // are toggled.
                        checkbox_PDFFak.DataBindings.Add("Checked", bs_CurrentWo_Header, "PDFviaEmail", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        checkbox_EFak.DataBindings.Add("Checked", bs_CurrentWo_Header, "OIO_invoice", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        checkbox_PrintFak.DataBindings.Add("Checked", bs_CurrentWo_Header, "print_invoice", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 10";
                        tbPDFMail.DataBindings.Add("Text", bs_CurrentWo_Header, "PDFEmail", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        tbOrdreReference.DataBindings.Add("Text", bs_CurrentWo_Header, "OrdreReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbKundeRef.DataBindings.Add("Text", bs_CurrentWo_Header, "KundeReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        // tbKundeRef_fp shows the same KundeReference field as tbKundeRef, so both
                        // controls edit one value.
                        tbKundeRef_fp.DataBindings.Add("Text", bs_CurrentWo_Header, "KundeReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        tbEanFinKonto.DataBindings.Add("Text", bs_CurrentWo_Header, "FinansKontoNo", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 11";
                        // Ordre
                        tbx_opg_title.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgTitle", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        // tbOpgBeskrivelse, tbOpgLoesning and tbOpgInternTxt can be bound here
                        // without error only because their old bindings were removed by the
                        // explicit Clear calls at the top.
                        tbOpgBeskrivelse.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgBeskrivelse", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        tbOpgLoesning.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgLoesning", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbOpgInternTxt.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgInternTxt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        

                        error_step = "error_step: 12";
                        Cb_wo_status.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgStatus", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        cbOprettetDato.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgCreatedDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        Cb_responsible.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgAnsvarlig", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 13";
                        // The planned start and end bindings use DataSourceUpdateMode.Never. They
                        // only display OpgPlanStartDate and OpgPlanSlutDate, and edits in these
                        // controls are not written back through the binding. Because the date
                        // control and the time control share one property, neither of them can
                        // push a partial value into it through the binding.
                        Cb_planned_start_date.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanStartDate", true, DataSourceUpdateMode.Never).ReadValue();
                        Cb_planned_start_time.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanStartDate", true, DataSourceUpdateMode.Never).ReadValue();
                        
                        error_step = "error_step: 14";
                        // The planned end pair works the same way as the start pair, with both
                        // controls reading the one OpgPlanSlutDate value.
                        Cb_planned_end_date.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanSlutDate", true, DataSourceUpdateMode.Never).ReadValue();
                        Cb_planned_end_time.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanSlutDate", true, DataSourceUpdateMode.Never).ReadValue();

                        Cb_type.DataBindings.Add("Value", bs_CurrentWo_Header, "ProjType", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        Cb_departments.DataBindings.Add("Value", bs_CurrentWo_Header, "department", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        // The price fields bind through Value rather than Text, so the header
                        // property receives the editor's typed value.
                        tb_material_price.DataBindings.Add("Value", bs_CurrentWo_Header, "material_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tb_ydelser_price.DataBindings.Add("Value", bs_CurrentWo_Header, "ydelser_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tb_fixed_price.DataBindings.Add("Value", bs_CurrentWo_Header, "fixed_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        checkbox_is_fixed_price.DataBindings.Add("Checked", bs_CurrentWo_Header, "is_fixed_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        CbxIsCritical.DataBindings.Add("Checked", bs_CurrentWo_Header, "is_critical", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 15";
                        //Levering
                        Tbx_LevKundeNr.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        // These are the delivery address fields, bound the same way as the invoice
                        // address fields above.
                        tbLevNavn.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeNavn", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbLevAtt.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeAtt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbLevAdr1.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeAdr1", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbLevAdr2.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeAdr2", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbLevPostNr.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundePostNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbLevBy.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeBy", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbLevLand.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeLand", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbLevVAT.DataBindings.Add("Text", bs_CurrentWo_Header, "LevSECVR", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        Tbx_LevEmail.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeEmail", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        Tbx_LevTlf.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeTlf", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        Tbx_LevMobil.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeMobil", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 16";
                        cbLevDato.DataBindings.Clear();
                        cbLevDato.DataBindings.Add("Value", bs_CurrentWo_Header, "LeveringsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        tbAlfa1.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa1", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbAlfa2.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa2", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbAlfa3.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa3", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbAlfa4.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa4", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        tbAlfa5.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa5", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        // The cb_delivery bindings use the three-argument overload, so they update
                        // on validation. Text carries the delivery text and Value carries
                        // delivery_id, two properties of one control.
                        cb_delivery.DataBindings.Add("Text", bs_CurrentWo_Header, "Levering").ReadValue();
                        cb_delivery.DataBindings.Add("Value", bs_CurrentWo_Header, "delivery_id").ReadValue();

                        cb_SalesPerson.DataBindings.Add("Value", bs_CurrentWo_Header, "sales_person", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 17";
                        //Totaler
                        tbSubtotal.DataBindings.Add("Text", bs_CurrentWo_Header, "Subtotal", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        // The formatting helper is called right after each total is bound and
                        // filled by ReadValue, so it works on a control that already shows the
                        // header's value.
                        FormatBoundUltraTextEditor(tbSubtotal);

                        tbBundRabatPct.DataBindings.Add("Text", bs_CurrentWo_Header, "BundRabatPct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        FormatBoundUltraTextEditor(tbBundRabatPct);

                        tbFragt.DataBindings.Add("Text", bs_CurrentWo_Header, "Fragt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        FormatBoundUltraTextEditor(tbFragt);

                        tbMomspligtigt.DataBindings.Add("Text", bs_CurrentWo_Header, "Momspligtigt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        FormatBoundUltraTextEditor(tbMomspligtigt);

                        tbMomsPct.DataBindings.Add("Text", bs_CurrentWo_Header, "MomsPct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        FormatBoundUltraTextEditor(tbMomsPct);

                        tbMoms.DataBindings.Add("Text", bs_CurrentWo_Header, "Moms", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        FormatBoundUltraTextEditor(tbMoms);

                        tbTotal.DataBindings.Add("Text", bs_CurrentWo_Header, "Ialt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        FormatBoundUltraTextEditor(tbTotal);

                        tbRabatblb.DataBindings.Add("Text", bs_CurrentWo_Header, "KontantRabat", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        FormatBoundUltraTextEditor(tbRabatblb);
                        
                        
                        // The project number and inventory location are bound under error_step 17,
                        // so a failure here is logged as that step.
                        tbProjektNummer.DataBindings.Add("Text", bs_CurrentWo_Header, "proj_no", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        cb_inven_locations.DataBindings.Add("Value", bs_CurrentWo_Header, "Lokation", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 18";
                        // Binds sync_to_mobil, the only binding under error_step 18.
                        checkbox_sync_to_mobil.DataBindings.Add("Checked", bs_CurrentWo_Header, "sync_to_mobil", true,  DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                        error_step = "error_step: 19";
                        // When Setting02 is off, none of the line-profit bindings are added.
                        // CbxUseCalcLineProfit is then forced to unchecked directly, which writes
                        // nothing to the header because that control has no binding in that path.
                        if (Landaro.Parameters.developer_settings.Setting02) 
                        {
                            // The profit controls pair a percentage-like Value field with a Use
                            // checkbox per line type: product, services, collection and BOM.
                            // RdoCalcLineProfitPriceType uses the three-argument overload and so
                            // updates on validation.
                            CbxUseCalcLineProfit.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfit", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                            RdoCalcLineProfitPriceType.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitPriceType").ReadValue();
                            TbxCalcLineProfitProduct.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                            TbxCalcLineProfitServices.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitServices", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                            TbxCalcLineProfitCollection.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitCollection", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                            TbxCalcLineProfitBOM.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitBOM", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                            CbxCalcLineProfitProduct.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfitProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                            CbxCalcLineProfitServices.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfitServices", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                            CbxCalcLineProfitCollection.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfitCollection", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                            CbxCalcLineProfitBOM.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfitBOM", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        }
                        else
                            CbxUseCalcLineProfit.Checked = false;

                        // When Setting04 is off, the surcharge controls get no binding. They are
                        // blanked instead, with empty product and text and a percentage of 0.00m,
                        // so they cannot keep values shown for an earlier work order.
                        if (Landaro.Parameters.developer_settings.Setting04)
                        {
                            TbxProductSurchargeProduct.DataBindings.Add("Text", bs_CurrentWo_Header, "ProductSurchargeProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                            TbxProductSurchargeText.DataBindings.Add("Text", bs_CurrentWo_Header, "ProductSurchargeText", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                            TbxProductSurchargePct.DataBindings.Add("Value", bs_CurrentWo_Header, "ProductSurchargePct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                            TbxServiceSurchargeProduct.DataBindings.Add("Text", bs_CurrentWo_Header, "ServiceSurchargeProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                            TbxServiceSurchargeText.DataBindings.Add("Text", bs_CurrentWo_Header, "ServiceSurchargeText", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                            TbxServiceSurchargePct.DataBindings.Add("Value", bs_CurrentWo_Header, "ServiceSurchargePct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        }
                        else
                        {
                            // These assignments go only to the controls, not to the header object,
                            // because no binding exists for them on this path.
                            TbxProductSurchargeProduct.Text = "";
                            TbxProductSurchargeText.Text = "";
                            TbxProductSurchargePct.Value = 0.00m;

                            TbxServiceSurchargeProduct.Text = "";
                            TbxServiceSurchargeText.Text = "";
                            TbxServiceSurchargePct.Value = 0.00m;
                        }

                        // Current is cast directly to OPGHVD_TMP. If the source has no current
                        // item, reading ParentNo throws NullReferenceException. If the item is
                        // another type, the cast throws InvalidCastException. Either exception
                        // lands in the catch block under error_step 19, after all earlier bindings
                        // are already in place.
                        OPGHVD_TMP wo_data = (OPGHVD_TMP)bs_CurrentWo_Header.Current;

                        // For a child work order the label shows the parent number plus a dash,
                        // for example ParentNo 1200 gives "1200 -", with ChildDisplayNo shown
                        // beside it. A ParentNo of 0 or below leaves the label empty.
                        if (wo_data.ParentNo > 0)
                            LblChildDisplayNo.Text = wo_data.ParentNo + " -";
                        else
                            LblChildDisplayNo.Text = "";

                        // This is the only binding added after the cast, so it is skipped whenever
                        // the cast or the ParentNo read throws.
                        TbxChildDisplayNo.DataBindings.Add("Text", bs_CurrentWo_Header, "ChildDisplayNo", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    }
                }
                catch (Exception e)
                {
                    // The exception is logged and swallowed, so the form stays open with the
                    // bindings added before the failure and without the ones after it. The second
                    // argument is DateTime.Now in the current culture's format, with '/' and
                    // spaces turned into underscores and colons removed; for example, the time
                    // part "14:03:07" becomes "140307".
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs bind_header_details (#FULL)", e, get_error_detail(error_step));
                }
            }
        }

        /// <summary>
        /// A four-argument shortcut that callers can use without passing the final flag.
        /// </summary>
        private void refresh_wo_listview(bool reselect_row, bool reload_layout, string came_from, bool with_refresh)
        {

            // Forwards every argument unchanged and passes true as the fifth argument of the full
            // overload.
            refresh_wo_listview(reselect_row, reload_layout, came_from, with_refresh, true);
        }
        #endregion
    }
}
