/*
 * Connects the form's work-order header editors to whichever item is current in
 * bs_CurrentWo_Header, using one WinForms Binding per field, and offers shortcut overloads for
 * refreshing the work-order list view. Bind_header_details first strips earlier bindings from the
 * header's group boxes and a few individual editors. It then adds fresh bindings block by block,
 * calling ReadValue on each so the control shows the source value at once. Most bindings write
 * edits straight back to the header object on every property change, while the planned start and
 * end pickers never write back. Two developer_settings flags then choose which field the
 * case-number box edits and whether a document folder is derived for a header that has none; any
 * exception is logged by email with the last recorded error_step instead of being propagated.
 */
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using GlobalCacheAll;
using GlobalFormLib;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using LicensLib;
using System;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.ImportDef;
using ToolLib;
using Landaro.Functions;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Can be called again whenever the current header must be shown from scratch. A control
        /// accepts only one Binding per property, and ControlBindingsCollection.Add throws
        /// ArgumentException on a second one, so the clearing done first is what lets repeated
        /// calls add the same bindings again.
        /// </summary>
        private void Bind_header_details()
        {
            // Breadcrumb updated before each block of bindings. On failure the catch hands its
            // latest value to Get_error_detail, so the log points at the block that threw.
            // Everything after step 19 keeps that number, so a failure in the profit, surcharge,
            // case-number or folder code is reported as step 19.
            string error_step = "error_step: 1";
            try
            {
                // With no binding source the method does nothing and leaves whatever bindings the
                // controls already hold.
                if (bs_CurrentWo_Header != null)
                {
                    error_step = "error_step: 2";
                    // Each group box and the scroll panel's client area goes through
                    // DbFunctionsAll.ClearBindingInControl before any Add call below, so clearing
                    // always comes first.
                    DbFunctionsAll.ClearBindingInControl(gbDebinfo);
                    DbFunctionsAll.ClearBindingInControl(gbAndreOpgaver);
                    DbFunctionsAll.ClearBindingInControl(gbDebinfoLev);
                    DbFunctionsAll.ClearBindingInControl(GbContact);
                    DbFunctionsAll.ClearBindingInControl(gbTotaler);
                    DbFunctionsAll.ClearBindingInControl(GbWoHeader);
                    DbFunctionsAll.ClearBindingInControl(PnlScrollWoHeader.ClientArea);
                    DbFunctionsAll.ClearBindingInControl(GbProfit);
                    DbFunctionsAll.ClearBindingInControl(GbProductSurcharge);
                    DbFunctionsAll.ClearBindingInControl(GbServiceSurcharge);
                    DbFunctionsAll.ClearBindingInControl(GbOverviewOffer);
                    DbFunctionsAll.ClearBindingInControl(GbOverviewWorkHours);
                    // These three description editors are also cleared directly, on top of the
                    // container calls. Each of them gets its Text binding again in step 11.
                    tbOpgBeskrivelse.DataBindings.Clear();
                    tbOpgInternTxt.DataBindings.Clear();
                    tbOpgLoesning.DataBindings.Clear();

                    error_step = "error_step: 3";
                    // This pattern is used throughout. formattingEnabled is true, and
                    // OnPropertyChanged writes the control's value back to the header as soon as
                    // the control property changes. The chained ReadValue pushes the current
                    // source value into the control immediately.
                    checkbox_Locked.DataBindings.Add("Checked", bs_CurrentWo_Header, "Locked", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbLockedBy.DataBindings.Add("Text", bs_CurrentWo_Header, "LockedBy", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 4";
                    // The combo's Text is bound, not its Value, so whatever text cbFakKundeNr
                    // shows is what is stored in FakKundeNr.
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
                    // Ultra combos and pickers bind their Value property, while the plain text
                    // boxes above bind Text.
                    CbDimension.DataBindings.Add("Value", bs_CurrentWo_Header, "Dim", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 5";
                    cbPrisKode.DataBindings.Add("Text", bs_CurrentWo_Header, "DebPrisKode", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    // time_entry_types_id goes through Value, so the header receives the combo's
                    // selected value and not its displayed text.
                    CbTimeEntry.DataBindings.Add("Value", bs_CurrentWo_Header, "time_entry_types_id", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    // Date pickers get an explicit DataBindings.Clear right before Add, so each
                    // call leaves them with exactly one Value binding, whatever the container
                    // clearing covered.
                    cbBilagsDato.DataBindings.Clear();
                    cbBilagsDato.DataBindings.Add("Value", bs_CurrentWo_Header, "BilagsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 6";
                    // cbBilagsDato_info and cbBilagsDato both edit BilagsDato in OnPropertyChanged
                    // mode, so a change in either one is written to the same header field.
                    cbBilagsDato_info.DataBindings.Clear();
                    cbBilagsDato_info.DataBindings.Add("Value", bs_CurrentWo_Header, "BilagsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 7";
                    cbBetaling.DataBindings.Add("Text", bs_CurrentWo_Header, "BetalBetTxt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    // cbBetaling carries two bindings on different control properties: its Text
                    // goes to BetalBetTxt and its Value goes to BetalBetNr.
                    cbBetaling.DataBindings.Add("Value", bs_CurrentWo_Header, "BetalBetNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 8";
                    cbForfald.DataBindings.Clear();
                    cbForfald.DataBindings.Add("Value", bs_CurrentWo_Header, "ForfaldsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    error_step = "error_step: 9";
                    // This shorter Add overload leaves formatting off and uses the default
                    // DataSourceUpdateMode.OnValidation. EANNr and EANKontakt therefore change
                    // only when the text box validates, not on each keystroke.
                    tbEAN.DataBindings.Add("Text", bs_CurrentWo_Header, "EANNr").ReadValue();

                    tbEankontakt.DataBindings.Add("Text", bs_CurrentWo_Header, "EANKontakt").ReadValue();

                    // Files
                    checkbox_PDFFak.DataBindings.Add("Checked", bs_CurrentWo_Header, "PDFviaEmail", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    // Each invoice-delivery checkbox writes its Checked state to its own header
                    // flag as soon as it toggles.
                    checkbox_EFak.DataBindings.Add("Checked", bs_CurrentWo_Header, "OIO_invoice", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    checkbox_PrintFak.DataBindings.Add("Checked", bs_CurrentWo_Header, "print_invoice", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 10";
                    tbPDFMail.DataBindings.Add("Text", bs_CurrentWo_Header, "PDFEmail", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOrdreReference.DataBindings.Add("Text", bs_CurrentWo_Header, "OrdreReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbKundeRef.DataBindings.Add("Text", bs_CurrentWo_Header, "KundeReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    // tbKundeRef_fp is a second editor on KundeReference. Both boxes write to the
                    // same property, so an edit in either reaches the header at once.
                    tbKundeRef_fp.DataBindings.Add("Text", bs_CurrentWo_Header, "KundeReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbEanFinKonto.DataBindings.Add("Text", bs_CurrentWo_Header, "FinansKontoNo", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    // TbxDocFolderPath is bound here, before the doc-folder calls at the end of
                    // the method run.
                    TbxDocFolderPath.DataBindings.Add("Text", bs_CurrentWo_Header, "doc_folder_path", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 11";
                    tbx_opg_title.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgTitle", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOpgBeskrivelse.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgBeskrivelse", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOpgLoesning.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgLoesning", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOpgInternTxt.DataBindings.Add("Text", bs_CurrentWo_Header, "OpgInternTxt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 12";
                    // Cb_wo_status_ValueChanged is detached while the status binding is added and
                    // read, so loading OpgStatus from the header does not run that handler.
                    // Removing a handler that is not attached has no effect, so this also works on
                    // the first call.
                    Cb_wo_status.ValueChanged -= new EventHandler(Cb_wo_status_ValueChanged);
                    Cb_wo_status.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgStatus", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    // The handler is reattached only after ReadValue, so later user changes to the
                    // status run it again. If the status binding throws, the catch is reached
                    // while the handler is still detached.
                    Cb_wo_status.ValueChanged += new EventHandler(Cb_wo_status_ValueChanged);
                    cbOprettetDato.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgCreatedDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Cb_responsible.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgAnsvarlig", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 13";
                    // With DataSourceUpdateMode.Never, the binding never writes edits in these
                    // pickers back to OpgPlanStartDate. Both the date picker and the time picker
                    // read the same OpgPlanStartDate value.
                    Cb_planned_start_date.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanStartDate", true, DataSourceUpdateMode.Never).ReadValue();
                    Cb_planned_start_time.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanStartDate", true, DataSourceUpdateMode.Never).ReadValue();
                    error_step = "error_step: 14";
                    // Same one-way arrangement for OpgPlanSlutDate on the end pickers.
                    Cb_planned_end_date.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanSlutDate", true, DataSourceUpdateMode.Never).ReadValue();
                    Cb_planned_end_time.DataBindings.Add("Value", bs_CurrentWo_Header, "OpgPlanSlutDate", true, DataSourceUpdateMode.Never).ReadValue();

                    // From here on, bindings return to OnPropertyChanged write-back.
                    Cb_type.DataBindings.Add("Value", bs_CurrentWo_Header, "ProjType", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Cb_departments.DataBindings.Add("Value", bs_CurrentWo_Header, "department", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    // Price and hour editors bind Value rather than Text.
                    tb_material_price.DataBindings.Add("Value", bs_CurrentWo_Header, "material_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tb_ydelser_price.DataBindings.Add("Value", bs_CurrentWo_Header, "ydelser_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tb_fixed_price.DataBindings.Add("Value", bs_CurrentWo_Header, "fixed_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxHoursEstimated.DataBindings.Add("Value", bs_CurrentWo_Header, "hours_estimated", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxHoursCalculated.DataBindings.Add("Value", bs_CurrentWo_Header, "hours_calculated", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxHoursEmployee.DataBindings.Add("Value", bs_CurrentWo_Header, "hours_employee", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxHoursExtraAdded.DataBindings.Add("Value", bs_CurrentWo_Header, "hours_extra_added", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    checkbox_is_fixed_price.DataBindings.Add("Checked", bs_CurrentWo_Header, "is_fixed_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbxIsCritical.DataBindings.Add("Checked", bs_CurrentWo_Header, "is_critical", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 15";
                    Tbx_LevKundeNr.DataBindings.Add("Text", bs_CurrentWo_Header, "LevKundeNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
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
                    // cbLevDato follows the same clear-then-add rule as the other date pickers.
                    cbLevDato.DataBindings.Add("Value", bs_CurrentWo_Header, "LeveringsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbAlfa1.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa1", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbAlfa2.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa2", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbAlfa3.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa3", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbAlfa4.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa4", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbAlfa5.DataBindings.Add("Text", bs_CurrentWo_Header, "Alfa5", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    // cb_delivery uses the short overload for both Text (Levering) and Value
                    // (delivery_id), so neither field is written until the combo validates.
                    cb_delivery.DataBindings.Add("Text", bs_CurrentWo_Header, "Levering").ReadValue();
                    cb_delivery.DataBindings.Add("Value", bs_CurrentWo_Header, "delivery_id").ReadValue();
                    cb_SalesPerson.DataBindings.Add("Value", bs_CurrentWo_Header, "sales_person", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();


                    error_step = "error_step: 17";
                    // Each totals editor is handed to FormatBoundUltraTextEditor only after its
                    // binding has been added and read, so that call works on an editor that
                    // already holds the header's value.
                    tbSubtotal.DataBindings.Add("Text", bs_CurrentWo_Header, "Subtotal", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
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
                    tbProjektNummer.DataBindings.Add("Text", bs_CurrentWo_Header, "proj_no", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    cb_inven_locations.DataBindings.Add("Value", bs_CurrentWo_Header, "Lokation", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    error_step = "error_step: 18";
                    // The extra false argument is the binding's NullValue, so a DBNull in
                    // sync_to_mobil or sync_to_clocking_system shows as an unchecked box.
                    checkbox_sync_to_mobil.DataBindings.Add("Checked", bs_CurrentWo_Header, "sync_to_mobil", true, DataSourceUpdateMode.OnPropertyChanged,false).ReadValue();
                    checkbox_sync_to_clocking_system.DataBindings.Add("Checked", bs_CurrentWo_Header, "sync_to_clocking_system", true, DataSourceUpdateMode.OnPropertyChanged, false).ReadValue();

                    error_step = "error_step: 19";
                    CbxUseCalcLineProfit.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfit", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    // RdoCalcLineProfitPriceType uses the short overload, so
                    // CalcLineProfitPriceType changes only when the option set validates.
                    RdoCalcLineProfitPriceType.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitPriceType").ReadValue();
                    TbxCalcLineProfitProduct.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxCalcLineProfitServices.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitServices", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxCalcLineProfitCollection.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitCollection", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxCalcLineProfitBOM.DataBindings.Add("Value", bs_CurrentWo_Header, "CalcLineProfitBOM", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbxCalcLineProfitProduct.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfitProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbxCalcLineProfitServices.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfitServices", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbxCalcLineProfitCollection.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfitCollection", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbxCalcLineProfitBOM.DataBindings.Add("Checked", bs_CurrentWo_Header, "UseCalcLineProfitBOM", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    // Surcharge product and text fields bind Text, while the percentages bind
                    // Value.
                    TbxProductSurchargeProduct.DataBindings.Add("Text", bs_CurrentWo_Header, "ProductSurchargeProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxProductSurchargeText.DataBindings.Add("Text", bs_CurrentWo_Header, "ProductSurchargeText", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxProductSurchargePct.DataBindings.Add("Value", bs_CurrentWo_Header, "ProductSurchargePct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    TbxServiceSurchargeProduct.DataBindings.Add("Text", bs_CurrentWo_Header, "ServiceSurchargeProduct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxServiceSurchargeText.DataBindings.Add("Text", bs_CurrentWo_Header, "ServiceSurchargeText", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    TbxServiceSurchargePct.DataBindings.Add("Value", bs_CurrentWo_Header, "ServiceSurchargePct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    // Current is cast to OPGHVD_TMP so header fields can be read directly. A
                    // Current of any other type makes the cast throw, which lands in the catch.
                    OPGHVD_TMP wo_header = (OPGHVD_TMP)bs_CurrentWo_Header.Current;

                    // The flag decides which header field the case-number box edits: second_wo_no
                    // when the flag is set, ChildDisplayNo otherwise. Only one of the two is bound
                    // on any call.
                    if (developer_settings.CustomerSettingLormebexAltNo)
                    {
                        TbxCaseNo.DataBindings.Add("Text", bs_CurrentWo_Header, "second_wo_no", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    }
                    else
                    {
                        TbxCaseNo.DataBindings.Add("Text", bs_CurrentWo_Header, "ChildDisplayNo", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    }

                    // The && short-circuits, so doc_folder_path is read only when the doc-folder
                    // setting is on. A header that already has a non-empty path is left alone.
                    if (developer_settings.CustomerSettingLormebexDocFolder && string.IsNullOrEmpty(wo_header.doc_folder_path))
                    {
                        // A null or empty name from GetCustomerfolder skips both follow-up calls.
                        string folderName = GetCustomerfolder();
                        if (!string.IsNullOrEmpty(folderName))
                        {
                            // BuildFolderName always runs before CheckIfFolderChanged, and both
                            // run after TbxDocFolderPath is bound.
                            BuildFolderName(folderName);
                            CheckIfFolderChanged();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown, so bindings added before the failure stay
                // in place and the later ones are missing. The second argument is
                // DateTime.Now.ToString() in the current culture's format, with slashes and spaces
                // turned into underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs bind_header_details (#FULL)", ex, Get_error_detail(error_step));
            }
        }

        /// <summary>
        /// Shortcut that passes true for both reselect_row and reload_layout and fixes the other
        /// trailing arguments to true, true, true, false.
        /// </summary>
        private void Refresh_wo_listview(string came_from)
        {
            Refresh_wo_listview(true, true, came_from, true, true, true, false);
        }

        /// <summary>
        /// Lets the caller choose reselect_row and reload_layout while the remaining trailing
        /// arguments stay fixed at true, true, true, false.
        /// </summary>
        private void Refresh_wo_listview(bool reselect_row, bool reload_layout, string came_from)
        {
            Refresh_wo_listview(reselect_row, reload_layout, came_from, true, true, true, false);
        }
    }
}
