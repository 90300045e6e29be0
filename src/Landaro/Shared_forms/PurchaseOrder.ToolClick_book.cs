/*
 * Three toolbar actions of the purchase-order form live here: opening the selected order for
 * editing under a user lock, releasing it, and booking it. ToolClick_indlaes loads the order
 * through DetailData and checks the lock fields on bsHeaderItem. When it takes the lock, it saves,
 * switches the toolbar and tabs into editing mode and applies the order's currency.
 * ToolClick_udlaes recalculates totals, clears the lock, saves and returns to the list.
 * ToolClick_book saves and validates the order, collects invoice data in a dialog, then queues the
 * order for background booking or books it at once through BookPurchaseOrder.BookOnId. All three
 * share bsHeaderItem, persist through SavePurchaseOrderContext and toggle the same toolbar tools
 * and tabs.
 */
using Landaro.Utilities;
using Landaro.Functions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Works on PurchaseOrderBindingSource.Current and does nothing when GridOrders has no
        /// active row. errorLog is advanced as each step passes, so the entry written by the catch
        /// block names the last step reached. Any exception ends the method with only that log
        /// entry and no message to the user.
        /// </summary>
        private void ToolClick_indlaes()
        {
            string errorLog = "1";
            try
            {
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index >= 0)
                {
                    errorLog = "2";
                    // The cast assumes the current list item is a PurchaseOrder_HeaderList; any
                    // other object throws and lands in the outer catch.
                    Landaro.Utilities.Enities.PurchaseOrderEnities.PurchaseOrder_HeaderList rowView = (Landaro.Utilities.Enities.PurchaseOrderEnities.PurchaseOrder_HeaderList)PurchaseOrderBindingSource.Current;

                    // A zero or negative id is passed to DetailData as 0. The code below reads
                    // bsHeaderItem, so it relies on DetailData having filled it for this order.
                    if (rowView.id > 0)
                    {
                        DetailData(rowView.id, true, false);
                    }
                    else
                    {
                        DetailData(0, true, false);
                    }

                    errorLog = "3";
                    // Archived orders skip the whole lock and edit setup; the else branch at the
                    // end only moves to the second tab.
                    if (!IsArchive)
                    {
                        LblStatus.Text = bsHeaderItem.OrdreStatus;

                        errorLog = "4";
                        string lockedBy = bsHeaderItem.LockedBy;
                        // If Locked or order_processing is null or not parseable, TryParse leaves
                        // false or 0, so a missing Locked value counts as unlocked.
                        bool.TryParse(Convert.ToString(bsHeaderItem.Locked), out bool isLocked);
                        int.TryParse(Convert.ToString(bsHeaderItem.order_processing), out int orderProcessing);
                        this_order_processing = (Landaro.Utilities.order_processing)orderProcessing;

                        errorLog = "5";
                        bool MustLock = false;

                        // Three lock cases are handled. If the order is free (not locked and no
                        // owner), the lock is taken. If the current user holds it, an editor
                        // window with the "- åben" title is brought forward, or the lock is taken
                        // again when no such window exists. If another owner holds it, the order
                        // is refused. A record flagged locked with an empty owner, or unlocked
                        // with an owner, matches none of these, so MustLock stays false.
                        if (!isLocked && string.IsNullOrEmpty(lockedBy))
                        {
                            MustLock = true;
                        }
                        else if (isLocked && lockedBy == Landaro.Utilities.GlobalVar._CurrentUser)
                        {
                            // The title searched for is built the same way as the title set when
                            // the lock is taken below, so an editor window opened earlier by this
                            // method is found by its title.
                            System.Windows.Forms.Form existingPOEntryForm = form_tools.DoFormExist(GetFormTitle(bsHeaderItem.BilagsNr.ToString()) + " - åben");

                            if (isLocked && existingPOEntryForm != null)
                            {
                                //bring it into focus
                                existingPOEntryForm.BringToFront();
                            }
                            else
                            {
                                MustLock = true;
                            }
                        }
                        else if (isLocked && !string.IsNullOrEmpty(lockedBy) && lockedBy != Landaro.Utilities.GlobalVar._CurrentUser)
                        {
                            // A numeric owner is read as a BookingQueueStatus and shown by its
                            // description. ToolClick_book stores "0" as LockedBy when it queues
                            // background booking, so such orders show that status text instead of
                            // a user name.
                            if (int.TryParse(lockedBy, out int ID))
                            {
                                lockedBy = SystemEnums.GetDescription((BookingQueueStatus)ID);
                            }

                            LandaroMessageBox.Show("Bilaget er låst af " + lockedBy + "!" + '\n' + "Du kan ikke indlæse det, før det bliver frigivet/udlæst!" + "\n\n" + "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.vendor.example",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Hand);

                            // After refusing, the view returns to the first tab so no line editing
                            // starts.
                            if (mcTab.SelectedTab.Index != 0)
                            {
                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];
                            }
                        }

                        errorLog = "6";
                        // The lock is written and saved through SavePurchaseOrderContext(true)
                        // before any control switches into editing mode.
                        if (MustLock)
                        {
                            errorLog = "7";
                            bsHeaderItem.Locked = true;
                            bsHeaderItem.LockedBy = Landaro.Utilities.GlobalVar._CurrentUser;

                            bsHeaderItem.Locked = true;
                            bsHeaderItem.LockedBy = Landaro.Utilities.GlobalVar._CurrentUser;
                            SavePurchaseOrderContext(true);

                            errorLog = "8";
                            this.Text = GetFormTitle(bsHeaderItem.BilagsNr.ToString()) + " - åben";
                            // A fresh stamp from UnikFormStamp goes into Tag each time the title
                            // changes; ToolClick_udlaes and ToolClick_book do the same.
                            this.Tag = form_tools.UnikFormStamp().ToString();

                            // Turns the booking and editing tools (book, udlæs, print draft,
                            // orderflow) on and the list tools (add, delline, indlæs, exitform)
                            // off. ToolClick_udlaes swaps the same keys back.
                            MenuClass.ToolbarManagerEnableDisable("book|udlæs|print draft|orderflow|refresh|documents", "add|delline|indlæs|exitform", ultraToolbarsManager1);

                            errorLog = "9";
                            setcontrols(true);

                            errorLog = "10";
                            // The supplier number is fixed while the order is open for editing.
                            cbFakKundeNr.ReadOnly = true;

                            pLinjer.Visible = true;

                            errorLog = "11";
                            // The supplier's popup note is shown only when no alert window is
                            // open, so loading again does not stack popups. Only suppliers with
                            // is_active == 1 are searched, a supplier with an empty PopupNotat
                            // shows nothing, and any error while building the popup is ignored so
                            // it cannot stop the load.
                            if (!DesktopAlert_header.HasOpenWindows)
                            {
                                try
                                {
                                    _dtKreditor = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(InMemoryLists.Suppliers(false).Where(w => w.is_active == 1).ToList(), "Kreditor");

                                    DataRow drKre = GetKreFromDataTableByDebNo(_dtKreditor, bsHeaderItem.FakKundeNr);

                                    if (drKre != null)
                                    {
                                        if (drKre["PopupNotat"].ToString() != "")
                                        {
                                            string PopupTekst = drKre["PopupNotat"].ToString();
                                            string KreNr = drKre["KreditorNr"].ToString();
                                            string KreNavn = drKre["Navn"].ToString();

                                            GlobalFunctionsFunc.CreatePopUpKreditor(DesktopAlert_header, PopupTekst, KreNr, KreNavn);
                                        }
                                    }
                                }
                                catch { }
                            }


                            errorLog = "12";
                            // An order without a currency uses GlobalVar.ActiveStdValuta.
                            // ExistValutaGetKurs must assign its out arguments, so _dtCurrency,
                            // CurrencyRate and CurrencyRateDecimal take the values it returns.
                            CurrencyLabel = string.IsNullOrEmpty(bsHeaderItem.Valuta) ? Landaro.Utilities.GlobalVar.ActiveStdValuta : bsHeaderItem.Valuta;
                            CurrencyRate = 100.00m;
                            CurrencyRateDecimal = 1.00m;

                            errorLog = "13";
                            GlobalFunctionsFunc.ExistValutaGetKurs(CurrencyLabel, _dtCurrency, out _dtCurrency, out CurrencyRate, out CurrencyRateDecimal);

                            errorLog = "14";
                            tbValutaInvoice.Text = CurrencyLabel;
                            GridLines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + CurrencyLabel + ")";
                            GridLines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + CurrencyLabel + ")";
                            tbValutaInvoice.Text = CurrencyLabel;


                            errorLog = "15";
                            // Header totals are recomputed once the currency and rates are set.
                            UpdateHeaderTotals(false);

                            errorLog = "16";
                            tbBundRabatPct.ReadOnly = false;
                            // The end discount and rounding fields become editable, and their
                            // labels turn blue (RGB 0,132,200). ToolClick_udlaes makes them
                            // read-only again and turns the labels black.
                            LblBundRabatPct.ForeColor = System.Drawing.Color.FromArgb(byte.Parse("0"), byte.Parse("132"), byte.Parse("200"));
                            tbRound.ReadOnly = false;
                            LblRound.ForeColor = System.Drawing.Color.FromArgb(byte.Parse("0"), byte.Parse("132"), byte.Parse("200"));

                            GridLines.Enabled = true;
                            GridLines.Focus();

                            // The dimension selector is usable only when the Dimensions license
                            // flag is set.
                            if (Landaro.Utilities.LicenseUtils.Dimensions)
                            {
                                CbDimension.Enabled = true;
                            }
                            else
                            {
                                CbDimension.Enabled = false;
                            }

                            // An order with no lines gets one new line so the grid has a row to
                            // type into; a failure while adding it is ignored.
                            if (GridLines.Rows.Count == 0)
                            {
                                try
                                {
                                    InsertNewLine(null);
                                }
                                catch
                                { }
                            }

                            errorLog = "17";
                            // Editing happens on the second tab, so the view switches there once
                            // the order is open.
                            if (mcTab.SelectedTab.Index != 1)
                            {
                                mcTab.SelectedTab = mcTab.Tabs[1];
                                mcTab.ActiveTab = mcTab.Tabs[1];
                            }
                            errorLog = "17.1";
                        }

                        // A missing or unparseable added_from becomes 0, and the text box shows
                        // the description of the enum value that number casts to.
                        int.TryParse(Convert.ToString(bsHeaderItem.added_from), out int loadArchiveLogType);
                        annex_added_from ArchiveLogType = Landaro.Utilities.annex_added_from._UnKnow;
                        ArchiveLogType = (Landaro.Utilities.annex_added_from)loadArchiveLogType;

                        tb_added_from.Text = SystemEnums.GetDescription(ArchiveLogType);

                        errorLog = "18";
                        // The booking user is looked up by id in dt_appusers. When no row matches,
                        // Tbx_BookBy keeps its previous text.
                        int _BookedBy = 0;
                        int.TryParse(Convert.ToString(bsHeaderItem.c_by), out _BookedBy);

                        var _fromUser = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy).Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList().FirstOrDefault();

                        if (_fromUser != null)
                        {
                            Tbx_BookBy.Text = _fromUser.Loginname;
                        }

                        errorLog = "19";
                    }
                    else
                    {
                        if (mcTab.SelectedTab.Index != 1)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[1];
                            mcTab.ActiveTab = mcTab.Tabs[1];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The file-name stamp is built from the current time in the local format: slashes
                // and spaces become underscores and colons are dropped, so 13:45:10 becomes
                // 134510. The errorLog breadcrumb goes along with the exception.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs ToolClick_indlaes (#FULL)", ex, "errorLog = " + errorLog);
            }
        }

        /// <summary>
        /// Leaves editing mode. It drops the temporary line, validates the lines through conn.da
        /// when Validate is true, and recomputes and stores the header totals. It then clears the
        /// lock, saves, mirrors the unlock onto the list row and reloads the list with the same
        /// order selected by id. The returned value is false on every path.
        /// </summary>
        private bool ToolClick_udlaes(bool Validate, Landaro.DAL.db_conn conn)
        {
            bool returnValue = false;
            // Runs first, ahead of validation and the total calculation.
            RemoveTmpLine(true);
            bool confirmed = false;

            if (Validate)
            {
                Validate_InvoiceLines(false, true, ref confirmed, conn.da);
            }

            mcTab.Focus();

            // The id and document number are read before saving, then used for the title and the
            // list reload below.
            int orderId = bsHeaderItem.id;
            int orderNr = bsHeaderItem.BilagsNr;
            decimal subtotal = 0.0m;
            decimal moms = 0.0m;
            decimal ialt = 0.0m;
            decimal momspligtigt = 0.0m;
            decimal momsfrit = 0.0m;

            // Unparseable discount or rounding text counts as 0 in the total calculation.
            decimal.TryParse(tbBundRabatPct.Text, out decimal rabatPct);
            decimal.TryParse(tbRound.Text, out decimal roundingAmount);

            // CalcTotals_EF derives the totals from bsHeaderItem with the discount percent and
            // rounding amount. Subtotal, VAT base, VAT and total are written back to the header.
            PurchaseFunctions.CalcTotals_EF(bsHeaderItem, false, out subtotal, out momspligtigt, out moms, out momsfrit, out ialt, rabatPct, roundingAmount);

            bsHeaderItem.Subtotal = subtotal;
            bsHeaderItem.Momspligtigt = momspligtigt;
            bsHeaderItem.Moms = moms;
            bsHeaderItem.Ialt = ialt;
            tbBundRabatPct.ReadOnly = true;
            LblBundRabatPct.ForeColor = System.Drawing.Color.FromArgb(byte.Parse("0"), byte.Parse("0"), byte.Parse("0"));
            tbRound.ReadOnly = true;
            LblRound.ForeColor = System.Drawing.Color.FromArgb(byte.Parse("0"), byte.Parse("0"), byte.Parse("0"));

            // Clearing both Locked and LockedBy makes the order match the "free" case in
            // ToolClick_indlaes the next time it is opened.
            bsHeaderItem.Locked = false;
            bsHeaderItem.LockedBy = "";

            bsHeaderItem.m_date = System.DateTime.Now;
            bsHeaderItem.m_by = Landaro.Utilities.GlobalVar._CurrentUserId;

            SavePurchaseOrderContext(true);

            //Opdator række i liste
            Landaro.Utilities.Enities.PurchaseOrderEnities.PurchaseOrder_HeaderList rowView = (Landaro.Utilities.Enities.PurchaseOrderEnities.PurchaseOrder_HeaderList)PurchaseOrderBindingSource.Current;
            // The list row gets the same unlocked state as the saved header.
            rowView.Locked = false;
            rowView.LockedBy = "";

            // The title loses its "- åben" suffix, so the window lookup in ToolClick_indlaes no
            // longer treats this form as an open editor.
            this.Text = GetFormTitle(orderNr.ToString());
            this.Tag = form_tools.UnikFormStamp().ToString();

            // Closes any supplier popup that ToolClick_indlaes opened.
            if (DesktopAlert_header.HasOpenWindows)
            {
                DesktopAlert_header.CloseAll();
            }

            MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|documents", "book|udlæs|print draft|orderflow", ultraToolbarsManager1);

            if (mcTab.SelectedTab.Index != 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
            }

            setcontrols(false);

            // Reselects the order by its id (SelectRowOn.rowid), not by its row position.
            MainListData(true, orderId, SelectRowOn.rowid);

            return returnValue;
        }

        /// <summary>
        /// Books the order selected in GridOrders over one db_conn, which lives for the whole
        /// method. It saves first, then validates header and lines into ErrorMsgList. With no
        /// errors it opens the invoice prompt, and on OK it queues or books the order. One error is
        /// shown in a message box; several are offered in a DebugForm list.
        /// </summary>
        private void ToolClick_book()
        {
            List<Functions.MsgList> BookErrorMsgList;
            int InvoiceNo;
            string SupplierData;
            using (var conn = new Landaro.DAL.db_conn(this.Name))
            {
                // Pending edits are saved before validation and before anything is read for the
                // prompt.
                SavePurchaseOrderContext(true);

                // ErrorMsgList starts empty here, and the count checks below read whatever
                // ValidateHeader and ValidateLines add to it.
                ErrorMsgList = new List<Functions.MsgList>();
                int KundeNr = 0;
                int BilagsNr = 0;
                DateTime BookDate = Landaro.Utilities.GlobalVar.WorkDate;

                if (GridOrders.ActiveRow != null)
                {
                    // The row index is kept so that the list reload after booking reselects by
                    // position (SelectRowOn.indexno), since a booked order may not keep its id in
                    // the list.
                    int lastIndex = GridOrders.ActiveRow.Index;


                    ValidateHeader();
                    ValidateLines(true, true, conn.da);
                    if (ErrorMsgList.Count == 0)
                    {
                        int BilagsID = 0;
                        int.TryParse(bsHeaderItem.id.ToString(), out BilagsID);

                        string ScanID = Convert.ToString(bsHeaderItem.scan_id);
                        int added_from = 0;
                        int.TryParse(Convert.ToString(bsHeaderItem.added_from), out added_from);

                        BilagsNr = 0;
                        int.TryParse(bsHeaderItem.BilagsNr.ToString(), out BilagsNr);
                        int BilagsTypeNr = 0;
                        int.TryParse(Convert.ToString(bsHeaderItem.BilagsType), out BilagsTypeNr);
                        int BetalBetNr = -1;
                        int.TryParse(bsHeaderItem.BetalBetNr.ToString(), out BetalBetNr);
                        // DateTime.TryParse sets BookDate to DateTime.MinValue on failure, so the
                        // WorkDate default survives only when the parse succeeds.
                        DateTime.TryParse(bsHeaderItem.BilagsDato.ToString(), out BookDate);
                        string FakKundeNr = Convert.ToString(bsHeaderItem.FakKundeNr);

                        string EksterntBilagsNr = tbEksterntBilagsNr.Text;

                        // The title is reset to FormTitleText, which drops the "- åben" suffix
                        // used to find open editors.
                        this.Text = FormTitleText;
                        this.Tag = Convert.ToString(form_tools.UnikFormStamp());

                        KundeNr = 0;

                        // The document date is the prompt's default booking date. The due date
                        // falls back to today, but a failed parse of cbForfald still replaces it
                        // with DateTime.MinValue.
                        DateTime DatoForfal = BookDate;
                        DateTime ForfaldsDato = DateTime.Today;
                        DateTime.TryParse(Convert.ToString(cbForfald.Value), out ForfaldsDato);

                        // The prompt is prefilled with type 0, the dates, the external document
                        // number and the current payment term. Terms of payment are sorted by
                        // text, bound by Nr and shown by Tekst.
                        BookPurchaseOrderPrompt bpPrompt = new BookPurchaseOrderPrompt(null, null, FakKundeNr);
                        bpPrompt.cbBilagsType.Value = 0;
                        bpPrompt.cbBilagsDato.Value = DatoForfal;
                        bpPrompt.cbForfald.Value = ForfaldsDato;
                        bpPrompt.tbEksterntBilagsNr.Value = tbEksterntBilagsNr.Value;

                        bpPrompt.cb_PrintFak.CheckState = System.Windows.Forms.CheckState.Unchecked;

                        _TermsOfPayment = InMemoryLists.TermsOfPayment().OrderBy(ob => ob.Tekst).ToList();

                        bpPrompt.cbBetaling.DataSource = _TermsOfPayment;
                        bpPrompt.cbBetaling.DisplayMember = "Tekst";
                        bpPrompt.cbBetaling.ValueMember = "Nr";
                        bpPrompt.cbBetaling.Value = cbBetaling.Value;
                        bpPrompt.tbNextFakNumber.ReadOnly = true;
                        // The next invoice number box is read-only and shows KundeNr, which is 0
                        // at this point.
                        bpPrompt.tbNextFakNumber.Value = KundeNr;
                        bpPrompt.cb_PrintFak.Checked = false;

                        // The print checkbox starts checked only when the creditor setting asks
                        // for it.
                        if (Landaro.Parameters.creditor_settings.print_invoice_checked_by_default)
                        {
                            bpPrompt.cb_PrintFak.Checked = true;
                        }

                        decimal PrompNetto = 0.0m;
                        decimal PrompMomsPligtigt = 0.0m;
                        decimal PrompSlutrabatPct = 0.0m;
                        decimal PrompGebyr = 0.0m;
                        decimal PrompMoms = 0.0m;
                        decimal PrompTotal = 0.0m;
                        decimal PrompRoundingAmount = 0.0m;

                        // The amounts shown in the prompt are read back from the form's text
                        // boxes; any box that does not parse shows 0.
                        decimal.TryParse(TbSubtotal.Text, out PrompNetto);
                        decimal.TryParse(tbBundRabatPct.Text, out PrompSlutrabatPct);
                        decimal.TryParse(tbFragt.Text, out PrompGebyr);
                        decimal.TryParse(tbMomspligtigt.Text, out PrompMomsPligtigt);
                        decimal.TryParse(tbMoms.Text, out PrompMoms);
                        decimal.TryParse(tbTotal.Text, out PrompTotal);

                        decimal.TryParse(Convert.ToString(bsHeaderItem.RoundingAmount), out PrompRoundingAmount);

                        // The sum shown excludes rounding. For example, a total of 1000.25 with a
                        // rounding of 0.25 shows a sum of 1000.00.
                        decimal PrompSum = PrompTotal - PrompRoundingAmount;


                        bpPrompt.tbNetto.Value = PrompNetto;
                        bpPrompt.tbSlutrabat.Value = PrompSlutrabatPct;
                        bpPrompt.tbGebyr.Value = PrompGebyr;
                        bpPrompt.tbMomspligtig.Value = PrompMomsPligtigt;
                        bpPrompt.tbMoms.Value = PrompMoms;
                        bpPrompt.TbxInvoiceSum.Value = PrompSum;
                        bpPrompt.TbxInvoiceTotal.Value = PrompTotal;
                        bpPrompt.TbxRoundingAmount.Value = PrompRoundingAmount;

                        bpPrompt.Text = "Faktura informationer";

                        DialogResult malingResult = bpPrompt.ShowDialog(this);

                        // Any result other than OK refreshes the form through ToolClick_refresh
                        // and books nothing.
                        if (malingResult == System.Windows.Forms.DialogResult.OK)
                        {
                            // With printing chosen, PromptPrint offers every output except Web,
                            // Email and OIOXML. It starts with the copy count from the report
                            // detail for "KreditorFakKre". OK stores the chosen output index and
                            // copies in GlobalVar, Cancel stores -1 for both, and any other result
                            // stores 0 and 1 copy. Without printing, only PrintOutputTo is set to
                            // -1.
                            if (bpPrompt.cb_PrintFak.Checked)
                            {
                                Landaro.Functions.PromptPrint pp = new Landaro.Functions.PromptPrint();

                                List<RepOutputType> RemoveFromList = new List<RepOutputType>();
                                RemoveFromList.Add(RepOutputType.Web);
                                RemoveFromList.Add(RepOutputType.Email);
                                RemoveFromList.Add(RepOutputType.OIOXML);

                                pp.RemoveFromList = RemoveFromList;

                                string mainTable = "dk";
                                ReportDetailData RepDetail = Reports.ReportDetail.GetReportDetail(null, "KreditorFakKre", (int?)Landaro.Utilities.RepOutputType.Print, null, CS.RepType.Invoice_DK, mainTable);
                                pp.tbNumberOfCopies.Value = RepDetail.NumCopies;

                                System.Windows.Forms.DialogResult dr = pp.ShowDialog();
                                if (dr == System.Windows.Forms.DialogResult.OK)
                                {
                                    Landaro.Utilities.GlobalVar.PrintOutputTo = pp.cbPrintTypeOutput.SelectedIndex;
                                    Landaro.Utilities.GlobalVar.PrintCopies = (int)pp.tbNumberOfCopies.Value;
                                }
                                else
                                if (dr == System.Windows.Forms.DialogResult.Cancel)
                                {
                                    Landaro.Utilities.GlobalVar.PrintOutputTo = -1;
                                    Landaro.Utilities.GlobalVar.PrintCopies = -1;
                                }
                                else
                                {
                                    Landaro.Utilities.GlobalVar.PrintOutputTo = 0;
                                    Landaro.Utilities.GlobalVar.PrintCopies = 1;
                                }

                                pp.Dispose();
                            }
                            else
                            {
                                Landaro.Utilities.GlobalVar.PrintOutputTo = -1;
                            }

                            // The date chosen in the prompt becomes both the document date and the
                            // delivery date; a failed parse gives DateTime.MinValue.
                            DateTime.TryParse(Convert.ToString(bpPrompt.cbBilagsDato.Value), out DatoForfal);
                            bsHeaderItem.BilagsDato = DatoForfal;
                            bsHeaderItem.LeveringsDato = DatoForfal;

                            bsHeaderItem.BookingInProgress = false;
                            bsHeaderItem.BookedDate = DateTime.Now;

                            bsHeaderItem.BetalBetTxt = bpPrompt.cbBetaling.Text;
                            // The payment term is parsed as a short; an empty or invalid value
                            // stores 0.
                            short.TryParse(Convert.ToString(bpPrompt.cbBetaling.Value), out short BetalId);
                            bsHeaderItem.BetalBetNr = BetalId;

                            DateTime.TryParse(Convert.ToString(bpPrompt.cbForfald.Value), out DateTime Forfaldsdato);
                            bsHeaderItem.ForfaldsDato = Forfaldsdato;


                            bsHeaderItem.KreBilagsNr = Convert.ToString(bpPrompt.tbEksterntBilagsNr.Value);

                            decimal.TryParse(Convert.ToString(bpPrompt.TbxInvoiceTotal.Value), out decimal PromptTotalValue);
                            decimal.TryParse(Convert.ToString(bpPrompt.TbxRoundingAmount.Value), out decimal PromptRoundingAmount_R);


                            // The prompt's total and rounding are copied back only when the
                            // rounding is nonzero. A zero rounding leaves Ialt and RoundingAmount
                            // as they were.
                            if (PromptRoundingAmount_R != 0.0m)
                            {
                                bsHeaderItem.Ialt = PromptTotalValue;
                                tbTotal.Text = PromptTotalValue.ToString("#,##0.00");

                                tbRound.Text = PromptRoundingAmount_R.ToString("#,##0.00");
                                bsHeaderItem.RoundingAmount = PromptRoundingAmount_R;
                            }

                            bsHeaderItem.m_date = DateTime.Now;
                            bsHeaderItem.m_by = Landaro.Utilities.GlobalVar._CurrentUserId;
                            bsHeaderItem.IsPrinted = bpPrompt.cb_PrintFak.Checked;

                            // The booking request carries only the id and print settings, so every
                            // header change from the prompt is saved first.
                            SavePurchaseOrderContext(true);

                            // In background mode the order is locked with owner "0", which
                            // ToolClick_indlaes shows as a booking-queue status. The request is
                            // stored as XML in AutoBookSettings, added to
                            // GlobalVar.PurchaseOrderToBook and saved again.
                            if (Landaro.Parameters.creditor_settings.buy_book_purchaseorder_background)
                            {
                                bsHeaderItem.Locked = true;
                                bsHeaderItem.LockedBy = Convert.ToString(0);


                                Landaro.Utilities.AutoBookEntities.BookPurchaseOrderList po = new Landaro.Utilities.AutoBookEntities.BookPurchaseOrderList
                                {
                                    Id = bsHeaderItem.id,
                                    Print = bpPrompt.cb_PrintFak.Checked,
                                    PrintOutput = Landaro.Utilities.GlobalVar.PrintOutputTo,
                                };

                                bsHeaderItem.AutoBookSettings = Landaro.Utilities.XmlTools.ObjectToXMLGeneric(po);
                                Landaro.Utilities.GlobalVar.PurchaseOrderToBook.Add(po);

                                SavePurchaseOrderContext(true);
                            }
                            else
                            {
                                // Immediate booking: BookOnId fills the error list, invoice
                                // number, supplier text and a document number through its ref
                                // arguments.
                                BookErrorMsgList = new List<Functions.MsgList>();
                                InvoiceNo = 0;
                                SupplierData = "";
                                int BilagsNr_TMP = 0;
                                Landaro.Utilities.AutoBookEntities.BookPurchaseOrderList po = new Landaro.Utilities.AutoBookEntities.BookPurchaseOrderList
                                {
                                    Id = bsHeaderItem.id,
                                    Print = bpPrompt.cb_PrintFak.Checked,
                                    PrintOutput = Landaro.Utilities.GlobalVar.PrintOutputTo
                                };

                                BookPurchaseOrder.BookOnId(po, conn, ref BookErrorMsgList, ref InvoiceNo, ref SupplierData, ref BilagsNr_TMP);

                                // Booking errors are listed only when the user answers Yes. With
                                // no errors, a confirmation popup and a log line follow only when
                                // InvoiceNo is above 0; otherwise nothing is shown.
                                if (BookErrorMsgList.Count > 0)
                                {
                                    if (System.Windows.Forms.MessageBox.Show("Der er fundet mangler i købsordren." + System.Environment.NewLine + "Ønsker du at se en liste med ændringer der skal laves?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        // The error list opens as a non-modal, topmost DebugForm
                                        // while this form is sent back, so the user can read it
                                        // next to the order.
                                        this.Invoke((MethodInvoker)delegate
                                        {
                                            Functions.DebugForm debugForm = new Functions.DebugForm
                                            {
                                                Text = "Købsordre bogføring",
                                                Tag = "",
                                                StartPosition = FormStartPosition.CenterScreen,
                                                MsgList = BookErrorMsgList,
                                                TopMost = true
                                            };
                                            SendToBack();
                                            debugForm.BringToFront();
                                            debugForm.Show();
                                        });
                                    }
                                }
                                else if (InvoiceNo > 0)
                                {
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header,
                                            "Bogføring",
                                            "Faktura: " + InvoiceNo + System.Environment.NewLine + SupplierData,
                                            "FakturaBogført",
                                            "KøbsFaktura",
                                            new System.Drawing.Size(300, 200));
                                    });


                                    // The log text names the invoice number returned by BookOnId.
                                    Log_files.AddToLandaroLog(MainModuls.Creditor, "PurchaseOrder", "Købsordre " + InvoiceNo + " bogført");
                                }
                            }

                            // After OK in either mode, only the list tab stays enabled, and the
                            // toolbar returns to list tools with orderflow enabled.
                            mcTab.Tabs[0].Enabled = true;
                            mcTab.SelectedTab = mcTab.Tabs[0];
                            mcTab.ActiveTab = mcTab.Tabs[0];
                            mcTab.Tabs[1].Enabled = false;
                            mcTab.Tabs[2].Enabled = false;
                            mcTab.Tabs[3].Enabled = false;
                            MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|orderflow|documents", "book|udlæs|print draft", ultraToolbarsManager1);

                            // The list reloads by the remembered row index, and the edit controls
                            // are disabled again.
                            MainListData(true, lastIndex, SelectRowOn.indexno);
                            setcontrols(false);
                        }
                        else
                        {
                            ToolClick_refresh();
                        }

                        // The prompt is disposed on both the OK and refresh paths.
                        bpPrompt.Dispose();
                    }
                    else if (ErrorMsgList.Count == 1)
                    {
                        // A single validation error is shown directly with its Text and ExtraText.
                        LandaroMessageBox.Show("Der skal laves en ændring i købsordren" + System.Environment.NewLine + System.Environment.NewLine + ErrorMsgList[0].Text + System.Environment.NewLine + ErrorMsgList[0].ExtraText, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
                    }
                    else if (ErrorMsgList.Count > 1 && LandaroMessageBox.Show("Der er fundet mangler i købsordren." + System.Environment.NewLine + "Ønsker du at se en liste med ændringer der skal laves?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // With several validation errors, the list opens only after a Yes answer;
                        // otherwise nothing more happens and the order stays unbooked.
                        Functions.DebugForm debugForm = new Functions.DebugForm
                        {
                            Text = "Købsordre",
                            Tag = "",
                            StartPosition = FormStartPosition.CenterScreen,
                            MsgList = ErrorMsgList,
                            TopMost = true
                        };
                        SendToBack();

                        debugForm.BringToFront();
                        debugForm.Show();
                    }
                }
            }

        }
    }
}
