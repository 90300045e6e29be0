/*
 * Books one locked work order onto an invoice and, when asked, archives it. BookOnId loads the
 * header and its lines through Entity Framework and narrows or merges the lines by the chosen
 * invoice amount type and assembly options. It then removes zero-priced service lines, adds
 * surcharge lines and passes the result to create_invoice_from_module. After a successful invoice
 * it marks the lines as sent, updates inventory, copies attachments, moves serial and batch
 * numbers and unlocks the header. ArchiveOnId and ArchiveOnWoLines archive a work order and,
 * through its package lines, its sub work orders, while ValidateHeader and ValidateLines collect
 * messages about a header and its lines.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data;
using static Landaro.Utilities.ProductEnities;
using System.Linq;
using Landaro.Utilities;
using Landaro.DAL;
using ToolLib;
using System.Windows.Forms;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Parameters;
using InvenJourEntries = Landaro.Utilities.Enities.inven_jour_entries.InvenJourEntries;
using SalesLineData = Landaro.Utilities.Enities.sales_line_class.sales_line_data;
using BilagsType = Landaro.Utilities.BilagsTyper;
using OpgaveCreatedFrom = Landaro.Utilities.WorkOrdreCreatedFrom;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Every method here is static, and the instance holds no fields, so all data moves through
    /// parameters, the settings classes and GlobalVar.
    /// </summary>
    public class BookWorkOrder
    {
        /// <summary>
        /// An instance carries nothing; callers can use the static methods without creating one.
        /// </summary>
        public BookWorkOrder()
        {

        }
        /// <summary>
        /// Adds problems to ErrorMsgList and never clears it. If BookData is null, the header is
        /// missing, a booking is already running or the lock check fails, the method returns
        /// without a message and leaves InvoiceNo, CustomerData and New_hvd_id as the caller passed
        /// them. Once the lock check passes, CustomerData is set at once and InvoiceNo and
        /// New_hvd_id are set at the end, whatever the result.
        /// </summary>
        public static void BookOnId(AutoBookEntities.BookWorkOrderList BookData, ref List<MsgList> ErrorMsgList, ref int InvoiceNo, ref string CustomerData, ref int New_hvd_id, bool WithLoader)
        {
            // Decides at the end whether the header is unlocked, gets its new status and is saved.
            // Branches set it true on success and also for modes that finish without creating an
            // invoice.
            bool WorkOrderStatus = false;
            if (BookData != null)
            {
                // The context stays open for the whole booking because WoHeader and WoLines are
                // tracked by it. The lock flag, the marking of lines and the final header changes
                // are all saved through this one context.
                using (LandaroStdDirectoriesEntities stdContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // Matching on the active company as well as the id keeps a header with the
                    // same id in another company from being booked.
                    OPGHVD_TMP WoHeader = stdContext.OPGHVD_TMP.Where(w => w.Id == BookData.Id && w.Company == GlobalVar.ActiveId).FirstOrDefault();

                    if (WoHeader != null)
                    {
                        // A header flagged more than ten minutes ago counts as a stale booking, so
                        // the else branch lets it be booked again.
                        if (WoHeader.BookingInProgress == true && !(WoHeader.BookedDate < DateTime.Now.AddMinutes(-10)))
                        {
                            // A booking of this work order was started less than ten minutes ago
                        }
                        else
                        {
                            // The free-lock value is the enum's number written as a string,
                            // because LockedBy is compared as text below.
                            string LockFree = Convert.ToString((int)Opgave_Lock_Status.Free);
                            // Booking goes ahead only if the header is locked, was last changed by
                            // the current user, and LockedBy holds the free value when conversion
                            // runs in the background, or the current user's name otherwise. Any
                            // other lock state ends the call silently.
                            if (WoHeader.Locked == true && WoHeader.m_by == GlobalVar._CurrentUserId && ((workorder_settings.wo_to_so_background && WoHeader.LockedBy == LockFree) || (!workorder_settings.wo_to_so_background && WoHeader.LockedBy == GlobalVar._CurrentUser)))
                            {
                                // The flag and time are saved before any other work, so a second
                                // call within ten minutes takes the empty branch above. Only the
                                // Invoice_WO_is_active path clears the flag again. A failed
                                // booking leaves it set, so a retry is blocked until ten minutes
                                // have passed.
                                WoHeader.BookingInProgress = true;
                                WoHeader.BookedDate = DateTime.Now;
                                stdContext.SaveChanges();

                                // annex_no is the work order's own document number. It labels
                                // every error message and is returned as InvoiceNo.
                                int annex_no = WoHeader.BilagsNr;
                                int hvd_id = WoHeader.Id;

                                // The tracked list is the one later passed to
                                // mark_work_order_lines, so it must hold exactly the lines that
                                // count as invoiced.
                                List<OPGLIN_TMP> WoLines = stdContext.OPGLIN_TMP.Where(w => w.wo_head_id == WoHeader.Id && w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.LinieNr).ToList();
                                // The untracked copy is what goes onto the invoice. Merging,
                                // removing and adding surcharge lines change this list freely, and
                                // those edits never reach OPGLIN_TMP through the context. Both
                                // lists are ordered by line number.
                                List<OPGLIN_TMP> WoLinesToSo = stdContext.OPGLIN_TMP.AsNoTracking().Where(w => w.wo_head_id == WoHeader.Id && w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.LinieNr).ToList();

                                // The invoice id and number stay 0 until an existing invoice is
                                // found by link id or create_invoice_from_module returns one.
                                decimal _bundrabat_pct = 0.00M;
                                int _fak_hvd_id = 0;
                                int _fak_ordre_nr = 0;
                                // Written as "customer number - customer name" as soon as the lock
                                // check passes, even if the booking fails later.
                                CustomerData = WoHeader.FakKundeNr + " - " + WoHeader.FakKundeNavn;

                                // The header is known to be non-null here. With
                                // CreateZeroLineInvoice off and lines present, the booking
                                // succeeds with no invoice. With no lines at all, the last else
                                // branch reports an error.
                                if (WoHeader != null && WoLinesToSo.Count > 0 && BookData.CreateZeroLineInvoice)
                                {
                                    try
                                    {
                                        // A header discount that cannot be parsed leaves 0, so no
                                        // header discount is passed on.
                                        decimal.TryParse(Convert.ToString(WoHeader.BundRabatPct), out _bundrabat_pct);
                                        // This table holds invoice lines that do not come from
                                        // work order lines: the optional description line and the
                                        // single amount line of AmountOfWorkOrder.
                                        DataTable _dt_faklin = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                        _dt_faklin.Clear();

                                        #region AddDescriptionLine
                                        // Fills the placeholders in the description template from
                                        // the header. Dates are written as day.month.year, for
                                        // example 15.03.2024, and a missing date becomes an empty
                                        // string. This overwrites BookData.DescriptionLineContent,
                                        // so the caller's object keeps the filled-in text.
                                        if (BookData.AddDescriptionLine)
                                        {
                                            BookData.DescriptionLineContent = BookData.DescriptionLineContent.Replace("[Titel]", WoHeader.OpgTitle);
                                            BookData.DescriptionLineContent = BookData.DescriptionLineContent.Replace("[ArbejdsordreNr]", Convert.ToString(WoHeader.BilagsNr));
                                            BookData.DescriptionLineContent = BookData.DescriptionLineContent.Replace("[Beskrivelse]", WoHeader.OpgBeskrivelse);
                                            BookData.DescriptionLineContent = BookData.DescriptionLineContent.Replace("[InternTekst]", WoHeader.OpgInternTxt);
                                            BookData.DescriptionLineContent = BookData.DescriptionLineContent.Replace("[Løsning]", WoHeader.OpgLoesning);
                                            BookData.DescriptionLineContent = BookData.DescriptionLineContent.Replace("[Kunderef]", WoHeader.KundeReference);
                                            string planwosdt = WoHeader.OpgPlanStartDate != null ? String.Format("{0:dd.MM.yyyy}", WoHeader.OpgPlanStartDate) : "";
                                            BookData.DescriptionLineContent = BookData.DescriptionLineContent.Replace("[PlanlagtStart]", planwosdt);
                                            string planwosd = WoHeader.OpgPlanSlutDate != null ? String.Format("{0:dd.MM.yyyy}", WoHeader.OpgPlanSlutDate) : "";
                                            BookData.DescriptionLineContent = BookData.DescriptionLineContent.Replace("[PlanlagtSlut]", planwosd);

                                            string _bilagsdato = WoHeader.BilagsDato != null ? String.Format("{0:dd.MM.yyyy}", WoHeader.BilagsDato) : "";
                                            BookData.DescriptionLineContent = BookData.DescriptionLineContent.Replace("[Bilagsdato]", _bilagsdato);
                                            string _oprettelse_dato = WoHeader.OpgCreatedDate != null ? String.Format("{0:dd.MM.yyyy}", WoHeader.OpgCreatedDate) : "";
                                            BookData.DescriptionLineContent = BookData.DescriptionLineContent.Replace("[OprettelseDato]", _oprettelse_dato);
                                            // The row is added only when the filled-in text is
                                            // non-empty. An empty template therefore adds no line,
                                            // even with AddDescriptionLine set.
                                            DataRow _dr = _dt_faklin.NewRow();
                                            _dr["VareNr"] = "";
                                            _dr["LineType"] = 0;

                                            if (!string.IsNullOrEmpty(BookData.DescriptionLineContent))
                                            {
                                                _dr["Tekst"] = BookData.DescriptionLineContent;
                                                _dr["Antal"] = 1;
                                                _dr["Pris"] = 0.00M;
                                                _dr["PrisRV"] = 0.00M;
                                                _dr["RabatPct"] = 0.00M;
                                                _dr["avance"] = 0.00M;
                                                _dr["list_price"] = 0.00M;
                                                _dr["note"] = "";
                                                _dr["came_from"] = "AO";
                                                _dr["time_entry_id"] = 0;
                                                _dt_faklin.Rows.Add(_dr);
                                                // AcceptChanges marks the new row as unchanged
                                                // before the table is handed on.
                                                _dt_faklin.AcceptChanges();
                                            }
                                        }
                                        #endregion
                                        // Controls whether an invoice is created at all. Modes
                                        // that leave it false either report an error further down
                                        // or, for ManualInvoice, finish without an invoice.
                                        bool _insert_all_wo_lines = false;

                                        #region WorkOrderInvoiceAmountType
                                        // AllLine drops lines already sent to an invoice, and a
                                        // null flag counts as not sent. For example, with 5 lines
                                        // of which 2 are sent, both lists keep the 3 unsent lines.
                                        // If no line was sent, the counts match and the lists stay
                                        // as loaded.
                                        if (BookData.WorkOrderInvoiceAmountType == WorkOrderInvoiceAmountType.AllLine)
                                        {
                                            List<OPGLIN_TMP> WoLinesToSoNotSendToInvoice = WoLinesToSo.Where(w => w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null).ToList();

                                            if (WoLinesToSo.Count != WoLinesToSoNotSendToInvoice.Count)
                                            {
                                                WoLinesToSo = WoLinesToSoNotSendToInvoice;
                                                // The tracked list is filtered the same way so that
                                                // only the lines actually invoiced are marked as
                                                // sent afterwards.
                                                WoLines = WoLines.Where(w => w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null).ToList();
                                            }
                                            _insert_all_wo_lines = true;
                                        }
                                        else if (BookData.WorkOrderInvoiceAmountType == WorkOrderInvoiceAmountType.JustSelectedLine)
                                        {
                                            // JustSelectedLine keeps only the marked ids, in the
                                            // order of MarkedLineIds rather than by line number.
                                            // An id that matches no line is skipped, and a
                                            // repeated id adds the line twice. Both lists are
                                            // filtered alike so the invoiced lines and the marked
                                            // lines agree.
                                            List<OPGLIN_TMP> temp_WoLines = new List<OPGLIN_TMP>();
                                            List<OPGLIN_TMP> temp_WoLinesToSo = new List<OPGLIN_TMP>();

                                            foreach (int LineId in BookData.MarkedLineIds)
                                            {
                                                OPGLIN_TMP temp_Lines = WoLines.Where(w => w.Id == LineId).FirstOrDefault();
                                                if (temp_Lines != null)
                                                    temp_WoLines.Add(temp_Lines);

                                                OPGLIN_TMP temp_LinesToSo = WoLinesToSo.Where(w => w.Id == LineId).FirstOrDefault();
                                                if (temp_LinesToSo != null)
                                                    temp_WoLinesToSo.Add(temp_LinesToSo);
                                            }
                                            // The working lists are replaced with the filtered
                                            // selections; lines that were not selected are neither
                                            // invoiced nor marked.
                                            WoLines = new List<OPGLIN_TMP>();
                                            temp_WoLines.ToList().ForEach(item =>
                                            {
                                                WoLines.Add(item);
                                            });
                                            WoLinesToSo = new List<OPGLIN_TMP>();
                                            temp_WoLinesToSo.ToList().ForEach(item =>
                                            {
                                                WoLinesToSo.Add(item);
                                            });
                                            // This is set even when no id matched. An invoice is
                                            // still created from the extra rows, and with an empty
                                            // tracked list nothing is marked.
                                            _insert_all_wo_lines = true;
                                        }
                                        else if (BookData.WorkOrderInvoiceAmountType == WorkOrderInvoiceAmountType.AmountOfWorkOrder)
                                        {
                                            // AmountOfWorkOrder invoices a single line of the
                                            // given amount and item instead of the work order
                                            // lines. WoLinesToSo is emptied while WoLines keeps
                                            // every line, so every line is marked as sent after
                                            // the invoice is created.
                                            decimal _total_amount = BookData.AmountToInvoice_Amount;
                                            string _item_no = BookData.AmountToInvoice_ItemNo;
                                            // The amount must be above zero and the item number
                                            // must not be empty. Otherwise no invoice is made and
                                            // the error message near the end of the block is
                                            // reported.
                                            if (_total_amount > 0.00M && _item_no != "")
                                            {
                                                WoLinesToSo = new List<OPGLIN_TMP>();

                                                string _description = BookData.AmountToInvoice_Description;
                                                if (string.IsNullOrEmpty(_description))
                                                {
                                                    // When no description is given, a finance account is
                                                    // looked up by parsing the item number as an account
                                                    // number. A product uses its name instead. If there
                                                    // is no match, the text stays empty.
                                                    if (BookData.AmountToInvoice_ItemType == WorkOrderInvoiceLineType.FinanceAccount)
                                                    {
                                                        int SelectedItem;
                                                        int.TryParse(_item_no, out SelectedItem);
                                                        FinansKonti account_no = InMemoryLists.FinancialAccounts().Where(w => w.account_no == SelectedItem).FirstOrDefault();
                                                        if (account_no != null)
                                                        {
                                                            _description = account_no.Beskrivelse;
                                                        }
                                                    }
                                                    else if (BookData.AmountToInvoice_ItemType == WorkOrderInvoiceLineType.Product)
                                                    {
                                                        _description = ProductTools.GetStaticProduct(_item_no).Navn;
                                                    }
                                                }

                                                // Kurs is taken as the rate per 100 units. For
                                                // example, an amount of 100 at Kurs 750 gives 100 *
                                                // 7.5 = 750.00 in the other price column. A Kurs of
                                                // 0 or null gives 0 in that column.
                                                decimal.TryParse(Convert.ToString(WoHeader.Kurs), out decimal _cur_exchange);
                                                decimal _total_amountRV = Math.Round((_total_amount * (_cur_exchange / 100)), 2, MidpointRounding.AwayFromZero);

                                                DataRow _dr = _dt_faklin.NewRow();
                                                _dr["VareNr"] = _item_no;
                                                // LineType 1 marks a product line; any other item
                                                // type, such as a finance account, is written as 2.
                                                _dr["LineType"] = BookData.AmountToInvoice_ItemType == WorkOrderInvoiceLineType.Product ? 1 : 2;
                                                _dr["Tekst"] = _description;
                                                _dr["Antal"] = 1.00M;
                                                _dr["Pris"] = _total_amount;
                                                _dr["PrisRV"] = _total_amountRV;
                                                _dr["RabatPct"] = 0.00M;
                                                _dr["avance"] = 0.00M;
                                                _dr["list_price"] = 0.00M;
                                                _dr["note"] = "";
                                                _dr["came_from"] = "AO";
                                                _dr["time_entry_id"] = 0;
                                                _dt_faklin.Rows.Add(_dr);
                                                _dt_faklin.AcceptChanges();

                                                _insert_all_wo_lines = true;
                                            }
                                            else
                                            {
                                                // This leads to the error message for modes that
                                                // create no invoice.
                                                _insert_all_wo_lines = false;
                                            }
                                        }
                                        else if (BookData.WorkOrderInvoiceAmountType == WorkOrderInvoiceAmountType.ManualInvoice)
                                        {
                                            // ManualInvoice finishes without an invoice. No line
                                            // is marked and _fak_hvd_id stays 0, but the header is
                                            // still unlocked and given its new status in the final
                                            // block.
                                            _insert_all_wo_lines = false;
                                            WorkOrderStatus = true;
                                            WoLinesToSo = new List<OPGLIN_TMP>();
                                        }
                                        else if (BookData.WorkOrderInvoiceAmountType == WorkOrderInvoiceAmountType.InvoiceAll)
                                        {
                                            // InvoiceAll creates an invoice holding only the rows
                                            // in _dt_faklin, because WoLinesToSo is emptied.
                                            // WoLines keeps every line, so all of them are marked
                                            // as sent. The true set here is replaced later by the
                                            // outcome of invoice creation and marking.
                                            _insert_all_wo_lines = true;
                                            WorkOrderStatus = true;
                                            WoLinesToSo = new List<OPGLIN_TMP>();
                                        }
                                        #endregion

                                        #region AssemblyLines

                                        // Merging applies only when work order lines are actually
                                        // carried over. ManualInvoice and InvoiceAll carry none,
                                        // so both are excluded.
                                        if (BookData.AssemblyLines && BookData.WorkOrderInvoiceAmountType != WorkOrderInvoiceAmountType.ManualInvoice && BookData.WorkOrderInvoiceAmountType != WorkOrderInvoiceAmountType.InvoiceAll)
                                        {
                                            // Lines are grouped when item, text, prices, discount,
                                            // location, dimension, VAT and shipment match. The
                                            // filter also drops sent lines and lines of another
                                            // type, header or document number, and these vanish
                                            // when the list is replaced below. Cost and list price
                                            // are averaged by quantity: 2 at 10 and 3 at 20 give
                                            // (20 + 60) / 5 = 16, and a zero total quantity gives
                                            // 0. Groups are ordered by their lowest line number.
                                            var Assemble = WoLinesToSo.Where(Lines => Lines.Company == GlobalVar.ActiveId && Lines.BilagsType == (int)BilagsType.Opgave && Lines.wo_head_id == WoHeader.Id && Lines.BilagsNr == annex_no && (Lines.is_sendt_to_invoice == false || Lines.is_sendt_to_invoice == null))
                                                .GroupBy(Lines => new { Lines.VareNr, Lines.Betegnelse, Lines.Pris, Lines.PrisRV, Lines.RabatPct, Lines.Lokation, Lines.Dim, Lines.VareMomsKode, Lines.MomsPct, Lines.EkspNr })
                                                .OrderBy(LinesGrouped => LinesGrouped.Min(m => m.LinieNr))
                                                .ThenBy(LinesGrouped => LinesGrouped.Min(m => m.VareNr))
                                                .Select(LinesGrouped => new
                                                {
                                                    LinesGrouped.Key.VareNr,
                                                    LinesGrouped.Key.Betegnelse,
                                                    LinesGrouped.Key.Pris,
                                                    LinesGrouped.Key.PrisRV,
                                                    LinesGrouped.Key.RabatPct,
                                                    LinesGrouped.Key.Lokation,
                                                    LinesGrouped.Key.Dim,
                                                    LinesGrouped.Key.VareMomsKode,
                                                    LinesGrouped.Key.MomsPct,
                                                    LinesGrouped.Key.EkspNr,
                                                    Ialt = LinesGrouped.Sum(s => s.Ialt),
                                                    IaltRV = LinesGrouped.Sum(s => s.IaltRV),
                                                    Antal = LinesGrouped.Sum(s => s.Antal),
                                                    Moms = LinesGrouped.Sum(s => s.Moms),
                                                    MomsRV = LinesGrouped.Sum(s => s.MomsRV),
                                                    VareKøbsPris = LinesGrouped.Sum(s => s.Antal) == 0 ? 0 : LinesGrouped.Sum(s => (s.VareKøbsPris * s.Antal)) / LinesGrouped.Sum(s => s.Antal),
                                                    list_price = LinesGrouped.Sum(s => s.Antal) == 0 ? 0 : LinesGrouped.Sum(s => (s.list_price * s.Antal)) / LinesGrouped.Sum(s => s.Antal),
                                                    PackageLine = LinesGrouped.Key.EkspNr.Contains("%P|%") == true ? 1 : 0,
                                                    Count = LinesGrouped.Count()
                                                }).ToList();

                                            // The list is replaced only when at least one group
                                            // exists. Otherwise the lines go over unmerged.
                                            if (Assemble.Count() > 0)
                                            {
                                                List<OPGLIN_TMP> AssemblyList = new List<OPGLIN_TMP>();

                                                // Each group yields at most one line, built by
                                                // reusing the first matching work order line.
                                                foreach (var LineItem in Assemble)
                                                {
                                                    // This match is looser than the grouping. Pris, VAT
                                                    // code and VAT % are not compared, and a line with a
                                                    // null dimension matches any group.
                                                    // Because of that, the first line picked may belong
                                                    // to another group with the same item.
                                                    var AssemblyListItem = WoLinesToSo.Where(w => 
                                                        w.VareNr.Equals(LineItem.VareNr)
                                                        && w.Betegnelse.Equals(LineItem.Betegnelse) 
                                                        && w.PrisRV.Equals(LineItem.PrisRV) 
                                                        && w.RabatPct.Equals(LineItem.RabatPct) 
                                                        && string.Equals(w.Lokation, LineItem.Lokation)
                                                        && (w.Dim == null || w.Dim.Equals(LineItem.Dim)) 
                                                        && w.EkspNr.Equals(LineItem.EkspNr)).ToList();

                                                    // The group's quantity is summed from the matched
                                                    // lines, not taken from the group itself.
                                                    decimal total_antal = 0;

                                                    foreach (var n in AssemblyListItem)
                                                    {
                                                        total_antal += n.Antal;
                                                    }

                                                    // A group whose quantities cancel out, such as +2
                                                    // and -2, adds no line, so those lines disappear
                                                    // from the invoice.
                                                    if (total_antal != 0)
                                                    {
                                                        // Only the first matching line is kept. It carries
                                                        // the whole quantity, and the other matched lines
                                                        // are dropped.
                                                        bool first_part = true;
                                                        foreach (var h in AssemblyListItem)
                                                        {
                                                            if (first_part)
                                                            {
                                                                // Quantity and averaged prices are written onto the
                                                                // kept line. This line belongs to the untracked
                                                                // copy, so the stored work order line is not
                                                                // changed.
                                                                h.Antal = total_antal;
                                                                h.VareKøbsPris = LineItem.VareKøbsPris;
                                                                h.list_price = LineItem.list_price;

                                                                // Price, discount and VAT come from the group key,
                                                                // and the totals are recalculated from the merged
                                                                // quantity instead of summing the old totals.
                                                                decimal _new_pris_rv = LineItem.PrisRV;
                                                                decimal _new_pris = LineItem.Pris;
                                                                decimal _new_rabat_pct = LineItem.RabatPct;
                                                                int.TryParse(Convert.ToString(LineItem.VareMomsKode), out int _new_tax_code);
                                                                decimal _new_tax_pct = LineItem.MomsPct;
                                                                decimal _new_vat = LineItem.Moms;
                                                                _ = LineItem.IaltRV;

                                                                // Calculate_line_total runs twice, first on the
                                                                // price in the other currency column and then on
                                                                // Pris. Each call leaves its VAT in _new_vat, which
                                                                // is copied right after it. For example, 3 × 100
                                                                // with a 10 % discount gives 270.00, and VAT code 0
                                                                // at 25 % gives 67.50.
                                                                h.IaltRV = Calculate_line_total(total_antal, _new_pris_rv, _new_rabat_pct, _new_tax_code, ref _new_tax_pct, ref _new_vat);
                                                                h.MomsRV = _new_vat;
                                                                h.Ialt = Calculate_line_total(total_antal, _new_pris, _new_rabat_pct, _new_tax_code, ref _new_tax_pct, ref _new_vat);
                                                                h.Moms = _new_vat;

                                                                // The profit base follows the cal_avance_from
                                                                // setting; any other setting value leaves 0.
                                                                decimal _new_avance_from_val = 0.00M;

                                                                // Profit is the percent by which the price exceeds
                                                                // the base. A price of 125 on a base of 100 gives
                                                                // 25, and a zero base gives 0.
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    _new_avance_from_val = LineItem.VareKøbsPris;
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    _new_avance_from_val = LineItem.list_price;
                                                                }
                                                                if (_new_avance_from_val != 0.00M)
                                                                {
                                                                    h.avance = ((_new_pris_rv / _new_avance_from_val) - 1.00M) * 100.00M;
                                                                }
                                                                else
                                                                {
                                                                    h.avance = 0.00M;
                                                                }

                                                                AssemblyList.Add(h);

                                                                first_part = false;
                                                            }
                                                        }
                                                    }
                                                }

                                                // Only the merged lines remain. If every group
                                                // cancelled to zero quantity, the list ends empty.
                                                WoLinesToSo = new List<OPGLIN_TMP>();
                                                WoLinesToSo = AssemblyList;
                                            }
                                        }

                                        // Service merging can follow item merging and works on the
                                        // list that step produced.
                                        if (BookData.AssemblyServiceLines && BookData.WorkOrderInvoiceAmountType != WorkOrderInvoiceAmountType.ManualInvoice && BookData.WorkOrderInvoiceAmountType != WorkOrderInvoiceAmountType.InvoiceAll)
                                        {
                                            // The key leaves out item number and text. Service
                                            // lines with different items but the same prices,
                                            // discount, dimension and VAT therefore fall into one
                                            // group.
                                            var Assemble2 = WoLinesToSo.Where(Lines => Lines.Company == GlobalVar.ActiveId && Lines.BilagsType == (int)BilagsType.Opgave && Lines.Varetype == (short)WorkOrderLineTypes.Service && Lines.BilagsNr == annex_no && (Lines.is_sendt_to_invoice == false || Lines.is_sendt_to_invoice == null))
                                                .GroupBy(Lines => new { Lines.Pris, Lines.PrisRV, Lines.RabatPct, Lines.Dim, Lines.VareMomsKode, Lines.MomsPct })
                                                .OrderBy(LinesGrouped => LinesGrouped.Min(m => m.LinieNr))
                                                .Select(LinesGrouped => new
                                                {
                                                    Pris = LinesGrouped.Key.Pris,
                                                    PrisRV = LinesGrouped.Key.PrisRV,
                                                    RabatPct = LinesGrouped.Key.RabatPct,
                                                    Dim = LinesGrouped.Key.Dim,
                                                    VareMomsKode = LinesGrouped.Key.VareMomsKode,
                                                    MomsPct = LinesGrouped.Key.MomsPct,
                                                    Ialt = LinesGrouped.Sum(s => s.Ialt),
                                                    IaltRV = LinesGrouped.Sum(s => s.IaltRV),
                                                    Antal = LinesGrouped.Sum(s => s.Antal),
                                                    Moms = LinesGrouped.Sum(s => s.Moms),
                                                    VareKøbsPris = LinesGrouped.Sum(s => s.Antal) == 0 ? 0 : LinesGrouped.Sum(s => (s.VareKøbsPris * s.Antal)) / LinesGrouped.Sum(s => s.Antal),
                                                    list_price = LinesGrouped.Sum(s => s.Antal) == 0 ? 0 : LinesGrouped.Sum(s => (s.list_price * s.Antal)) / LinesGrouped.Sum(s => s.Antal),
                                                    Count = LinesGrouped.Count()
                                                }).ToList();

                                            // Nothing is rebuilt when no service line qualifies.
                                            if (Assemble2.Count() > 0)
                                            {
                                                List<OPGLIN_TMP> AssemblyServiceList = new List<OPGLIN_TMP>();
                                                // Non-service lines are copied first in their
                                                // current order, and one line per service group is
                                                // appended after them. Services therefore follow all
                                                // other lines unless sorting is applied later.
                                                WoLinesToSo.Where(w => w.Varetype != (short)WorkOrderLineTypes.Service).ToList().ForEach(item =>
                                                {
                                                    AssemblyServiceList.Add(item);
                                                });

                                                // Each service group contributes its first matching
                                                // line, either merged or unchanged.
                                                foreach (var LineItem in Assemble2)
                                                {
                                                    // The match here checks line type, price, discount
                                                    // and dimension. A null Dim on a service line makes
                                                    // Equals throw, and the outer catch then fails the
                                                    // booking.
                                                    var AssemblyListItem = WoLinesToSo.Where(
                                                        w => w.Varetype == (short)WorkOrderLineTypes.Service
                                                        && w.PrisRV.Equals(LineItem.PrisRV)
                                                        && w.RabatPct.Equals(LineItem.RabatPct)
                                                        && w.Dim.Equals(LineItem.Dim)).ToList();

                                                    decimal total_antal = 0;

                                                    foreach (var n in AssemblyListItem)
                                                    {
                                                        total_antal += n.Antal;
                                                    }

                                                    if (total_antal != 0)
                                                    {
                                                        bool first_part = true;
                                                        foreach (var h in AssemblyListItem)
                                                        {
                                                            if (first_part)
                                                            {
                                                                // A group of more than one line becomes one line
                                                                // with the configured service product number,
                                                                // BookData.ServiceDescription as text, and the
                                                                // summed quantity. A group of one line is passed on
                                                                // unchanged.
                                                                if (LineItem.Count > 1)
                                                                {
                                                                    h.LinieType = (short)SalesLineTypes.Vareres;
                                                                    h.VareNr = workorder_settings.wo_prompt_assembly_service_product;
                                                                    h.Betegnelse = BookData.ServiceDescription;
                                                                    h.Antal = total_antal;

                                                                    h.VareKøbsPris = LineItem.VareKøbsPris;
                                                                    h.list_price = LineItem.list_price;

                                                                    decimal _new_pris_rv = LineItem.PrisRV;
                                                                    decimal _new_pris = LineItem.Pris;
                                                                    decimal _new_rabat_pct = LineItem.RabatPct;
                                                                    int.TryParse(Convert.ToString(LineItem.VareMomsKode), out int _new_tax_code);
                                                                    decimal _new_tax_pct = LineItem.MomsPct;
                                                                    decimal _new_vat = LineItem.Moms;
                                                                    _ = LineItem.IaltRV;

                                                                    // Totals are recalculated in both price columns, and
                                                                    // only the VAT from the second call is stored in
                                                                    // Moms.
                                                                    h.IaltRV = Calculate_line_total(total_antal, _new_pris_rv, _new_rabat_pct, _new_tax_code, ref _new_tax_pct, ref _new_vat);
                                                                    h.Ialt = Calculate_line_total(total_antal, _new_pris, _new_rabat_pct, _new_tax_code, ref _new_tax_pct, ref _new_vat);
                                                                    h.Moms = _new_vat;

                                                                    decimal _new_avance_from_val = 0.00M;

                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        _new_avance_from_val = LineItem.VareKøbsPris;
                                                                    }
                                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        _new_avance_from_val = LineItem.list_price;
                                                                    }

                                                                    if (_new_avance_from_val != 0.00M)
                                                                    {
                                                                        h.avance = ((_new_pris_rv / _new_avance_from_val) - 1.00M) * 100.00M;
                                                                    }
                                                                    else
                                                                    {
                                                                        h.avance = 0.00M;
                                                                    }

                                                                    AssemblyServiceList.Add(h);
                                                                }
                                                                else
                                                                {
                                                                    // A single-line group keeps the line exactly as it
                                                                    // was.
                                                                    AssemblyServiceList.Add(h);
                                                                }
                                                                first_part = false;
                                                            }
                                                        }
                                                    }
                                                }

                                                // The rebuilt list holds all non-service lines
                                                // followed by one line per service group.
                                                WoLinesToSo = new List<OPGLIN_TMP>();
                                                WoLinesToSo = AssemblyServiceList;
                                            }
                                        }
                                        #endregion
                                        // Zero-priced service lines are removed before surcharges
                                        // are added, so the surcharge bases are computed on the
                                        // final list.
                                        if (_insert_all_wo_lines)
                                        {
                                            RemoveServiceZeroSalesPriceLines(WoHeader, WoLinesToSo);
                                        }
                                        // Surcharge lines are added to WoLinesToSo only, so they
                                        // reach the invoice but not the stored work order.
                                        if (_insert_all_wo_lines)
                                        {
                                            AddLinesProductSurchargeAndServiceSurcharge(WoHeader, WoLinesToSo);
                                        }
                                        // From here on the invoice is created or extended, and
                                        // every later step depends on that result.
                                        if (_insert_all_wo_lines)
                                        {
                                            bool linecount0 = true;
                                            _fak_ordre_nr = 0;
                                            _fak_hvd_id = 0;
                                            // A non-empty link id can tie the work order to an
                                            // invoice header that already exists.
                                            if (WoHeader.link_id != null && WoHeader.link_id != new Guid())
                                            {
                                                if (WoHeader.link_id != null)
                                                {
                                                    using (LandaroSalesOrdersEntities salesContext = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                                    {
                                                        // Archived invoice headers are ignored. When an open
                                                        // one is found, its number and id are handed to
                                                        // create_invoice_from_module with linecount0 set to
                                                        // false instead of true.
                                                        FAKHVD_TMP fakHvd = salesContext.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.link_id == WoHeader.link_id && w.archived != true).FirstOrDefault();
                                                        if (fakHvd != null)
                                                        {
                                                            linecount0 = false;
                                                            _fak_ordre_nr = fakHvd.BilagsNr;
                                                            _fak_hvd_id = fakHvd.id;
                                                        }
                                                        else
                                                        {
                                                            linecount0 = true;
                                                            _fak_ordre_nr = 0;
                                                            _fak_hvd_id = 0;
                                                        }
                                                    }
                                                }
                                            }
                                            // The header is wrapped in a list so it can be
                                            // converted to a DataTable like the lines.
                                            List<OPGHVD_TMP> _WoHeader = new List<OPGHVD_TMP>();
                                            _WoHeader.Add(WoHeader);


                                            // Sub work orders behind package lines are archived
                                            // before the invoice is created, whether or not
                                            // creation then succeeds.
                                            ArchiveOnWoLines(WoLinesToSo.Where(w => w.LinieType == (int)SalesWorkOrderLineTypes.PakkeVarer).ToList());

                                            // The invoice number and header id are passed by
                                            // reference, and what they hold afterwards is used as
                                            // the invoice for inventory, attachments, sorting and
                                            // New_hvd_id. A false result reports an error and
                                            // marks nothing.
                                            if (Landaro.Functions.SalesFunctions.create_invoice_from_module((int)Faktura_linje_type.From_work_order, ref _fak_ordre_nr, ListConverter.ListConverter_ToDataTable(_WoHeader), ListConverter.ListConverter_ToDataTable(WoLinesToSo), _dt_faklin, FakturaCreatedFrom.WorkOrder, annex_no, _bundrabat_pct, BookData.InvoiceType, BookData.InfoToThisInvoice, SqlConnectTranactionsType.None, new DateTime(), ref _fak_hvd_id, BookData.InvoiceStatus, WithLoader, linecount0))
                                            {
                                                // With no tracked lines, for example when
                                                // JustSelectedLine matched nothing, there is nothing
                                                // to mark and the booking counts as successful.
                                                if (WoLines.Count > 0)
                                                {
                                                    // Only the tracked lines are marked as sent. If
                                                    // marking fails, inventory is not updated and the
                                                    // header stays locked.
                                                    if (Landaro.Functions.GlobalFunctionsFunc.mark_work_order_lines(WoLines))
                                                    {
                                                        #region update inventory tables
                                                        using (db_conn conn = new db_conn("BookWorkOrders BookOnId 01"))
                                                        {
                                                            // Inventory is updated first from the invoice's
                                                            // FAKLIN_TMP lines and then from the work order
                                                            // lines that went onto the invoice.
                                                            InventoryFunctions.update_inventory_from_inven_transactions(_fak_hvd_id, "FAKLIN_TMP", WithLoader, conn.da);

                                                            InventoryFunctions.update_inventory_from_inven_transactions(ListConverter.ListConverter_ToDataTable(WoLinesToSo, "OPGLIN_TMP"), WithLoader, conn.da);
                                                        }
                                                        #endregion

                                                        // Success here lets attachments be copied and the
                                                        // header be unlocked later.
                                                        WorkOrderStatus = true;
                                                    }
                                                    else
                                                    {
                                                        // Marking failure adds this specific message, and
                                                        // the general message below is added as well, so the
                                                        // caller receives two messages.
                                                        MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsordre", Name = "", ShortText = "Opgave " + annex_no + " blev ikke afsluttet!", Text = "Problemer med at ændre arbejdsordre linjer til status \"send til faktura\"", ExtraText = "Arbejdsordre: " + Convert.ToString(WoHeader.BilagsNr), BreakSwitch = false };
                                                        ErrorMsgList.Add(msgd);
                                                        WorkOrderStatus = false;
                                                    }
                                                }
                                                else
                                                {
                                                    WorkOrderStatus = true;
                                                }
                                                // Attachments are copied only after the invoice
                                                // exists and the lines were marked.
                                                if (WorkOrderStatus)
                                                {
                                                    #region AttachDocuments
                                                    // Any exception while copying attachments is
                                                    // swallowed, and the booking still counts as
                                                    // successful.
                                                    try
                                                    {
                                                        // Each selected entry is either a stored document id
                                                        // or a local file path.
                                                        if (BookData.AttachDocuments && BookData.SelectedDocumentIdOrPath.Count > 0)
                                                        {
                                                            List<long> DbDocumetIdList = new List<long>();
                                                            List<string> LocalPathFileNameList = new List<string>();

                                                            // An entry that parses as a positive number is
                                                            // treated as a database document id; any other
                                                            // non-empty entry is treated as a file path. A path
                                                            // made only of digits is therefore taken as an id.
                                                            foreach (string str in BookData.SelectedDocumentIdOrPath)
                                                            {
                                                                long.TryParse(str, out long DbDocumetId);
                                                                string LocalPathFileName = str;

                                                                // Ids of zero or below, and entries that fail to
                                                                // parse, are treated as paths when they are
                                                                // non-empty.
                                                                if (DbDocumetId > 0)
                                                                {
                                                                    DbDocumetIdList.Add(DbDocumetId);
                                                                }
                                                                else if (!string.IsNullOrEmpty(LocalPathFileName))
                                                                {
                                                                    LocalPathFileNameList.Add(LocalPathFileName);
                                                                }
                                                            }
                                                            // Stored documents are copied as new rows tied to
                                                            // the invoice instead of being moved.
                                                            if (DbDocumetIdList.Count > 0)
                                                            {
                                                                using (LandaroStdDirectoriesEntities stdDirContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                                                {
                                                                    // Only documents of the active company with the
                                                                    // selected ids are read. The table is copied so that
                                                                    // dt2 shares its columns and starts empty.
                                                                    DataTable dt = ListConverter.ListConverter_ToDataTable(stdDirContext.Documents.Where(w => w.Company == GlobalVar.ActiveId && DbDocumetIdList.Contains(w.DocumentId)).ToList(), "Documents").Copy();
                                                                    DataTable dt2 = dt.Copy();
                                                                    dt2.Clear();
                                                                    for (int i = 0; i < dt.Rows.Count; i++)
                                                                    {
                                                                        // Content, names and owner are copied from the
                                                                        // source row. Type is set to 0, the sub-module to 1
                                                                        // and both dates to now, and ModifiedBy and Locked
                                                                        // are reset.
                                                                        DataRow dr_new = dt2.NewRow();
                                                                        dr_new["Company"] = dt.Rows[i]["Company"];
                                                                        dr_new["DocumentTypesId"] = 0;
                                                                        dr_new["DocumentData"] = dt.Rows[i]["DocumentData"];
                                                                        dr_new["FromModule"] = dt.Rows[i]["FromModule"];
                                                                        dr_new["FromSubModule"] = 1;
                                                                        // The copy points to the invoice by its number,
                                                                        // _fak_ordre_nr, not by the header id.
                                                                        dr_new["FromLinkId"] = _fak_ordre_nr;
                                                                        dr_new["KontoNr"] = dt.Rows[i]["KontoNr"];
                                                                        dr_new["FileExtension"] = dt.Rows[i]["FileExtension"];
                                                                        dr_new["FileName"] = dt.Rows[i]["FileName"];
                                                                        dr_new["FileSize"] = dt.Rows[i]["FileSize"];
                                                                        dr_new["Description"] = dt.Rows[i]["Description"];
                                                                        dr_new["CreatedDate"] = DateTime.Now;
                                                                        dr_new["ModifiedDate"] = DateTime.Now;
                                                                        dr_new["CreatedBy"] = dt.Rows[i]["CreatedBy"];
                                                                        dr_new["ModifiedBy"] = 0;
                                                                        dr_new["Locked"] = false;
                                                                        dr_new["LockedBy"] = dt.Rows[i]["LockedBy"];
                                                                        dt2.Rows.Add(dr_new);
                                                                        dt2.AcceptChanges();
                                                                        // dt2 grows by one row on each pass, so index i
                                                                        // always points at the row just added.
                                                                        DbFunctionsAll.DoInsert(dt2, i, 1, true);
                                                                    }
                                                                }
                                                            }
                                                            // Local files go into the invoice's document folder
                                                            // on disk.
                                                            if (LocalPathFileNameList.Count > 0)
                                                            {
                                                                using (LandaroSalesOrdersEntities salesContext = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                                                {
                                                                    // The invoice header is read by the id returned from
                                                                    // creation. If it is not found, no file is copied.
                                                                    FAKHVD_TMP fakHvd = salesContext.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.id == _fak_hvd_id).FirstOrDefault();
                                                                    if (fakHvd != null)
                                                                    {
                                                                        string SoDocPath = fakHvd.doc_folder_path;
                                                                        // When the invoice has no stored folder, one is
                                                                        // built from the customer number and the invoice
                                                                        // number.
                                                                        if (string.IsNullOrEmpty(SoDocPath))
                                                                        {
                                                                            SoDocPath = Document_tools.BuildSoDocPath(fakHvd.FakKundeNr, _fak_ordre_nr);
                                                                        }
                                                                        // The folder is created before copying, and each
                                                                        // file is copied with
                                                                        // CopyAndRenameFileWithNextNumber.
                                                                        Document_tools.CreateDirectories(SoDocPath);
                                                                        foreach (string _attach_injoice_sotest_path_file_name in LocalPathFileNameList)
                                                                        {
                                                                            Document_tools.CopyAndRenameFileWithNextNumber(_attach_injoice_sotest_path_file_name, SoDocPath, "");
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    #endregion
                                                }
                                                else
                                                {
                                                    // Reached only when marking failed; it adds the
                                                    // general message next to the specific one.
                                                    MsgList msgf = new MsgList { Type = "ERROR", NameLabel = "Arbejdsordre", Name = "", ShortText = "Opgave " + annex_no + " blev ikke afsluttet!", Text = "Opgave " + annex_no + " blev ikke afsluttet!", ExtraText = "Arbejdsordre: " + Convert.ToString(WoHeader.BilagsNr), BreakSwitch = false };
                                                    ErrorMsgList.Add(msgf);
                                                    WorkOrderStatus = false;
                                                }
                                                // Sorting runs whenever the invoice was created,
                                                // even if marking failed afterwards. Values 1, 2 and
                                                // 3 choose the sort, and any other non-zero value
                                                // sorts nothing.
                                                if (sales_settings.sort_linjes_from_wo != 0)
                                                {
                                                    using (db_conn conn = new db_conn("BookWorkOrders BookOnId 02"))
                                                    {
                                                        if (sales_settings.sort_linjes_from_wo == 1)
                                                        {
                                                            Landaro.Functions.SalesFunctions.SortLinesOnDate(_fak_hvd_id, conn);
                                                        }
                                                        else if (sales_settings.sort_linjes_from_wo == 2)
                                                        {
                                                            Landaro.Functions.SalesFunctions.SortLinesOnTextProductService(_fak_hvd_id, conn);
                                                        }
                                                        else if (sales_settings.sort_linjes_from_wo == 3)
                                                        {
                                                            Landaro.Functions.SalesFunctions.SortLinesOnTextServiceProduct(_fak_hvd_id, conn);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Invoice creation failed, so nothing is marked,
                                                // inventory is untouched and the header stays
                                                // locked.
                                                MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsordre", Name = "", ShortText = "Opgave " + annex_no + " blev ikke afsluttet!", Text = "Opgave " + annex_no + " blev ikke afsluttet!" + Environment.NewLine + "create_invoice_from_module", ExtraText = "Arbejdsordre: " + Convert.ToString(WoHeader.BilagsNr), BreakSwitch = false };
                                                ErrorMsgList.Add(msgd);
                                                WorkOrderStatus = false;
                                            }
                                        }
                                        else if (BookData.WorkOrderInvoiceAmountType != WorkOrderInvoiceAmountType.ManualInvoice)
                                        {
                                            MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsordre", Name = "", ShortText = "Opgave " + annex_no + " blev ikke afsluttet!", Text = "Opgave " + annex_no + " blev ikke afsluttet!", ExtraText = "Arbejdsordre: " + Convert.ToString(WoHeader.BilagsNr), BreakSwitch = false };
                                            ErrorMsgList.Add(msgd);
                                            WorkOrderStatus = false;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Any exception in the invoicing block ends up here. The
                                        // header stays locked, and the BookingInProgress flag set
                                        // earlier remains.
                                        MsgList msgd = new MsgList { Type = "ERROR", NameLabel = " Arbejdsordre", Name = "", ShortText = "Opgave " + annex_no + " blev ikke afsluttet!", Text = "Opgave " + annex_no + " blev ikke afsluttet!" + Environment.NewLine + "Tjek opgave hoved/linjer og prøv igen!!", ExtraText = "Arbejdsordre: " + Convert.ToString(WoHeader.BilagsNr), BreakSwitch = false };
                                        ErrorMsgList.Add(msgd);
                                        WorkOrderStatus = false;
                                    }
                                }
                                else if (WoHeader != null && WoLinesToSo.Count > 0 && !BookData.CreateZeroLineInvoice)
                                {
                                    // With CreateZeroLineInvoice off, the booking succeeds without
                                    // an invoice, and New_hvd_id returns 0.
                                    WorkOrderStatus = true;
                                }
                                else if (WoHeader == null)
                                {
                                    MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsordre", Name = "Arbejdordre blev ikke fundet", ShortText = "Opgave " + annex_no + " blev ikke afsluttet!", Text = "Opgave " + annex_no + " blev ikke afsluttet!" + Environment.NewLine + "Tjek opgave hoved/linjer og prøv igen.!", ExtraText = "Arbejdsordre: " + Convert.ToString(WoHeader.BilagsNr), BreakSwitch = false };
                                    ErrorMsgList.Add(msgd);
                                    WorkOrderStatus = false;
                                }
                                else
                                {
                                    // A work order with no lines cannot be booked and reports this
                                    // error.
                                    MsgList msgd = new MsgList { Type = "ERROR", NameLabel = " Arbejdsordre", Name = "", ShortText = "Opgave " + annex_no + " blev ikke afsluttet!", Text = "Opgave " + annex_no + " blev ikke afsluttet!" + Environment.NewLine + "Tjek opgave hoved/linjer og prøv igen.!", ExtraText = "Arbejdsordre: " + Convert.ToString(WoHeader.BilagsNr), BreakSwitch = false };
                                    ErrorMsgList.Add(msgd);
                                    WorkOrderStatus = false;
                                }
                                // On success the header is released and updated, and it may be
                                // archived.
                                if (WorkOrderStatus)
                                {
                                    // Clearing the lock and stamping the current user lets the
                                    // work order be edited again.
                                    WoHeader.Locked = false;
                                    WoHeader.LockedBy = "";
                                    WoHeader.m_date = DateTime.Now;
                                    WoHeader.m_by = GlobalVar._CurrentUserId;

                                    // A full invoice sets the status to InvoiceOrder and the
                                    // planned end date to today. BookingInProgress stays set, so
                                    // another booking is blocked for ten minutes.
                                    if (BookData.InvoiceType == WorkOrderInvoiceType.Invoice)
                                    {
                                        OpgaveStatusTypes fieldValue = 0;
                                        fieldValue = OpgaveStatusTypes.InvoiceOrder;
                                        WoHeader.OpgStatus = (int)fieldValue;
                                        WoHeader.OpgPlanSlutDate = DateTime.Today;
                                    }
                                    else if (BookData.InvoiceType == WorkOrderInvoiceType.Invoice_WO_is_active)
                                    {
                                        // This mode keeps the work order active and clears the
                                        // flag, so it can be booked again at once.
                                        WoHeader.BookingInProgress = false;
                                    }

                                    // Runs after the invoice lines exist so the serial and batch
                                    // records can be matched to them. It uses the tracked lines,
                                    // which still hold their database ids.
                                    MoveBatchSerieNoLocation(WoHeader, WoLines, _fak_hvd_id);

                                    // Saves every change on the header and the tracked lines in
                                    // one call, retrying on concurrency conflicts.
                                    SaveWorkOrderContext(stdContext);

                                    if (BookData.InvoiceType == WorkOrderInvoiceType.Invoice)
                                    {
                                        // Archiving happens only for a full invoice and only when
                                        // BookData asks for it.
                                        if (BookData.SendWoToArchive == true)
                                        {
                                            using (db_conn conn = new db_conn("BookWorkOrders BookOnId 03"))
                                            {
                                                int _new_hvd_id2 = 0;
                                                // All cleanup below runs only when the move to the
                                                // archive succeeds. It keeps using the old temporary
                                                // id hvd_id.
                                                if (DBOpgavebilagFunc.MoveToFinishToArcive(hvd_id, true, ref _new_hvd_id2))
                                                {
                                                    try
                                                    {
                                                        // The provider name is compared in lower case. A
                                                        // failing mobile update is logged and archiving
                                                        // continues.
                                                        if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                                        {
                                                            if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                                            {
                                                                annex_no = WoHeader.BilagsNr;
                                                                Landaro.ThirdParty.Apacta.runs.upd_project_status(WoHeader.mobil_id, hvd_id, company_settings.mobil_app_data_06);
                                                            }
                                                            else if (company_settings.mobil_app_provider.ToLower() == "arkamobile")
                                                            {
                                                                Landaro.ThirdParty.LandaroMobile.LandaroMobileAPI.ApiPatchWorkOrdersStatusOnID(WoHeader.mobil_id, (int)OpgaveStatusTypes.InvoiceOrder, true);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // The log entry uses the current time with
                                                        // separators removed, so it forms a single token.
                                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookedWorkOrders.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut arbejdsordre)", ex, "");
                                                    }
                                                    //Opdater lager saldoer
                                                    DataTable _OPGLIN_MSDBC = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(hvd_id, conn.da);
                                                    if (_OPGLIN_MSDBC.Rows.Count > 0)
                                                    {
                                                        foreach (DataRow _temp in _OPGLIN_MSDBC.Rows)
                                                        {
                                                            long _identification_id = 0;
                                                            // Only lines with a positive identification id have
                                                            // inventory transactions to delete.
                                                            long.TryParse(_temp["identification_id"].ToString(), out _identification_id);

                                                            if (_identification_id > 0)
                                                            {
                                                                db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, conn.da);
                                                            }
                                                        }
                                                        // Balances are recomputed after the transactions are
                                                        // deleted, so they no longer count the work order
                                                        // lines.
                                                        InventoryFunctions.update_inventory_from_inven_transactions(_OPGLIN_MSDBC, WithLoader, conn.da);
                                                    }
                                                    // The temporary copy is deleted last because the
                                                    // steps above still read its lines.
                                                    DBOpgavebilagFunc.SletTempBilagOpgave(hvd_id);
                                                    // Runs after the temporary copy has been removed and
                                                    // uses BookData.WorkOrderNo.
                                                    Landaro.Functions.WoFunctions.RemoveTypeWorkOrderLine(BookData.WorkOrderNo);
                                                }
                                            }
                                        }
                                    }
                                }
                                // InvoiceNo receives the work order's document number, not the
                                // invoice number.
                                InvoiceNo = annex_no;
                                // The invoice header id, which is 0 when no invoice was created or
                                // found.
                                New_hvd_id = _fak_hvd_id;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the work order to the archive, rebooks its item lines into inventory under the
        /// archived id, and notifies the mobile app. If the move fails, only the mobile
        /// notification runs. All database steps share one connection.
        /// </summary>
        public static void ArchiveOnId(OPGHVD_TMP WoHeader, bool WithLoader)
        {
            DataTable dt;
            // One connection serves every step, including the rebooking of each line.
            using (db_conn conn = new db_conn("BookWorkOrderArchiveOnId"))
            {
                int new_id = 0;
                // The move returns the archived header's id in new_id, and everything that follows
                // uses that id.
                if (DBOpgavebilagFunc.MoveToFinishToArcive(WoHeader.Id, false, ref new_id))
                {
                    // The temporary lines are read before they are deleted at the end. Their
                    // transactions are cleared now, and they are used again when balances are
                    // recomputed.
                    DataTable _OPGLIN_MSDBC = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(WoHeader.Id, conn.da);
                    if (_OPGLIN_MSDBC.Rows.Count > 0)
                    {
                        foreach (DataRow _temp in _OPGLIN_MSDBC.Rows)
                        {
                            long _identification_id = 0;
                            long.TryParse(_temp["identification_id"].ToString(), out _identification_id);

                            if (_identification_id > 0)
                            {
                                db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, conn.da);
                            }
                        }
                    }
                    // Customer, currency, rate, tax code and number come from the archived header
                    // and are then applied to each line's entries.
                    dt = db_work_order_func.get_OPGHVD_by_id(new_id, conn.da);
                    if (dt.Rows.Count > 0)
                    {
                        decimal.TryParse(Convert.ToString(dt.Rows[0]["BundRabatPct"]), out decimal _bundrabat_pct);
                        string _debitor_no = Convert.ToString(dt.Rows[0]["FakKundeNr"]);
                        string _debitor_name = Convert.ToString(dt.Rows[0]["FakKundeNavn"]);

                        // An empty currency on the archived header falls back to the company's
                        // default currency.
                        string _valuta = dt.Rows[0]["Valuta"].ToString() != "" ? dt.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;

                        decimal.TryParse(Convert.ToString(dt.Rows[0]["Kurs"]), out decimal _kurs);
                        int.TryParse(Convert.ToString(dt.Rows[0]["tax_code"]), out int _momskode_debitor);
                        int.TryParse(Convert.ToString(dt.Rows[0]["BilagsNr"]), out int _annex_no);

                        #region Book wo finish lines
                        // Lines are read from the archive by the new id, not from the temporary
                        // copy.
                        DataTable dtOpglin_reduceOutNo = db_work_order_func.get_OPGLIN_by_wo_head_id(new_id, false, conn.da);
                        if (dtOpglin_reduceOutNo.Rows.Count > 0)
                        {
                            foreach (DataRow row in dtOpglin_reduceOutNo.Rows)
                            {
                                bool _tjek_for_0 = true;
                                long _identification_id = 0;
                                int.TryParse(Convert.ToString(row["LinieType"]), out int _oploin_linietype);
                                string _varenr = Convert.ToString(row["VareNr"]);
                                decimal.TryParse(Convert.ToString(row["Antal"]), out decimal _antal);
                                int.TryParse(Convert.ToString(row["Lokation"]), out int _location_id);
                                decimal.TryParse(Convert.ToString(row["pris"]), out decimal _sales_price);
                                decimal.TryParse(Convert.ToString(row["Moms"]), out decimal _vat);
                                decimal.TryParse(Convert.ToString(row["Ialt"]), out decimal _amount_total);

                                // Only lines of type 1 get an inventory entry; other types are
                                // left as they are.
                                if (_oploin_linietype == 1) //=1 betyder Varenr 
                                {
                                    string _varetransaktiontype = "WO";

                                    List<InvenJourEntries> JourEntries = new List<InvenJourEntries>();
                                    // Each line is booked as one journal entry with the same
                                    // location as source and target and no forced location. The
                                    // posting text joins the status description with the customer,
                                    // document and item numbers.
                                    InvenJourEntries NewItem = new InvenJourEntries
                                    {
                                        Company = GlobalVar.ActiveId,
                                        inven_jour_id = 0,
                                        line_number = 0,
                                        dato = DateTime.Now,
                                        line_type = 0,
                                        annex_no = _annex_no,
                                        item_number = _varenr,
                                        posting_text = SystemEnums.GetDescription(Inven_trans_line_status.Locked_from_work_order) + " (D:" + _debitor_no + " B:" + _annex_no + " V:" + _varenr + ")",
                                        quantity = _antal,
                                        location_id = _location_id,
                                        amount = _sales_price,
                                        currency = _valuta,
                                        exchange_rate = _kurs,
                                        vat_code = Convert.ToString(_momskode_debitor),
                                        vat_amount = _vat,
                                        amount_total = _amount_total,
                                        location_to_id = _location_id,
                                        force_location = false
                                    };
                                    JourEntries.Add(NewItem);

                                    #region Bogfør transaktion
                                    string system_message = "";
                                    string error_message = "";
                                    // The system and error messages returned by the booking are
                                    // not inspected.
                                    FinanceFunctions.inven_entries_book(ref system_message, ref error_message, JourEntries, "WorkOrder", _varetransaktiontype, false, conn.da);
                                    #endregion

                                    // Reset so the next call can return the id of the transaction
                                    // it creates.
                                    _identification_id = 0;

                                    // The created transaction's id comes back in
                                    // _identification_id. Currency and rate are taken from the
                                    // header passed in, while the other values come from the
                                    // archived row.
                                    Landaro.Functions.InventoryFunctions.create_inven_transactions_from_order_lines(GlobalVar.ActiveId, row, _tjek_for_0, order_processing.BookBatch, Inven_trans_line_status.Locked_from_work_order, 0, _bundrabat_pct, ref _identification_id, _debitor_no, _debitor_name, (int)Faktura_linje_cou.WorkOrderLine, WoHeader.Valuta
                                      , WoHeader.Kurs ?? 0.00M, _momskode_debitor, conn.da, conn.cn, false);

                                    row["m_date"] = DateTime.Now;
                                    row["m_by"] = GlobalVar._CurrentUserId;
                                    row["identification_id"] = _identification_id;
                                    row["line_action"] = 0;

                                    // The row is copied into a one-row table so that DoUpdate
                                    // writes only this line, keyed on id.
                                    DataTable copyOfRowToOPGLIN_MSDBC = dtOpglin_reduceOutNo.Clone();
                                    copyOfRowToOPGLIN_MSDBC.Rows.Clear();
                                    copyOfRowToOPGLIN_MSDBC.Rows.Add(row.ItemArray);

                                    // Stores the new identification id, modified date and user on
                                    // the archived line.
                                    DbFunctionsAll.DoUpdate(copyOfRowToOPGLIN_MSDBC, 0, 1, true, "id");
                                }
                            }
                        }
                        #endregion
                    }

                    //Opdater lager saldoer
                    InventoryFunctions.update_inventory_from_inven_transactions(new_id, "OPGLIN", true, conn.da);
                    // Balances are recomputed first from the archived lines, by new_id, and then
                    // from the old temporary lines, so items that appear only on the old lines are
                    // also updated.
                    InventoryFunctions.update_inventory_from_inven_transactions(_OPGLIN_MSDBC, true, conn.da);

                    // The temporary copy is removed only after both recomputations have read from
                    // it.
                    DBOpgavebilagFunc.SletTempBilagOpgave(WoHeader.Id);
                }

                // Runs whether or not the move succeeded, so the mobile app is told the order is
                // closed even when archiving failed.
                try
                {
                    if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                    {
                        if (company_settings.mobil_app_provider.ToLower() == "apacta")
                        {
                            Landaro.ThirdParty.Apacta.runs.upd_project_status(WoHeader.mobil_id, WoHeader.Id, company_settings.mobil_app_data_06);
                        }
                        else if (company_settings.mobil_app_provider.ToLower() == "arkamobile")
                        {
                            Landaro.ThirdParty.LandaroMobile.LandaroMobileAPI.ApiPatchWorkOrdersStatusOnID(WoHeader.mobil_id, (int)OpgaveStatusTypes.InvoiceOrder, true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookedWorkOrders.cs ultraToolbarsManager1_ToolClick (#Arkiv Apacta lukke ved afslut arbejdsordre)", ex, Environment.NewLine + "BilagsNr: " + WoHeader.BilagsNr);
                }
            }
        }

        /// <summary>
        /// Archives the sub work orders behind package lines, recursively. Each package line's item
        /// number is read as a sub work order number under the line's own work order. Recursion
        /// stops when a sub order has no package lines left.
        /// </summary>
        public static void ArchiveOnWoLines(List<OPGLIN_TMP> WoLinesToArchive)
        {
            foreach (OPGLIN_TMP LineItem in WoLinesToArchive)
            {
                // Only the two package line types are followed; other lines in the list are
                // skipped.
                SalesLineTypes _linie_type = (SalesLineTypes)(Convert.ToInt32(LineItem.LinieType));
                if (_linie_type == SalesLineTypes.PakkeVarerLinje || _linie_type == SalesLineTypes.PakkeVarerService)
                {
                    using (LandaroStdDirectoriesEntities stdContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        int SubWorkOrderNo;
                        // An item number that is not numeric gives 0, and the lookup below then
                        // finds no sub order.
                        int.TryParse(Convert.ToString(LineItem.VareNr), out SubWorkOrderNo);

                        // The log entry is written before the lookup, so it appears even when no
                        // sub order exists.
                        Log_files.AddToLandaroLog(MainModuls.Work_order, "Work_order_2024", "Arbejdsordre " + SubWorkOrderNo + " arkiveret");

                        // ParentId must equal the line's work order id, so an order with the same
                        // number elsewhere is not archived.
                        OPGHVD_TMP WoToArchive = stdContext.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == SubWorkOrderNo && w.ParentId == LineItem.wo_head_id).FirstOrDefault();

                        if (WoToArchive != null)
                        {
                            // The sub order's package lines are read before ArchiveOnId deletes
                            // its temporary data.
                            List<OPGLIN_TMP> WoLinesToSubWorkOrder = stdContext.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == SubWorkOrderNo && w.wo_head_id == WoToArchive.Id && w.LinieType == (int)SalesWorkOrderLineTypes.PakkeVarer).ToList();

                            //Archive sub work orders
                            ArchiveOnId(WoToArchive, true);
                            //Archive work order lines
                            ArchiveOnWoLines(WoLinesToSubWorkOrder);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add surchage lines
        /// </summary>
        private static void AddLinesProductSurchargeAndServiceSurcharge(OPGHVD_TMP WoHeader, List<OPGLIN_TMP> WoLines)
        {
            // Builds up to two surcharge lines, one on products and one on services, and appends
            // them to WoLines. The delivery date defaults to now, or to the latest delivery date
            // among the lines; nulls sort last in descending order, so a real date wins whenever
            // one exists.
            DateTime dt_deliver_date = DateTime.Now;
            OPGLIN_TMP dt_deliver_date_line = WoLines.OrderByDescending(o => o.LeveringsDato).FirstOrDefault();
            if (dt_deliver_date_line != null)
            {
                DateTime.TryParse(Convert.ToString(dt_deliver_date_line.LeveringsDato), out dt_deliver_date);
            }
            //Produktpåslag
            OPGLIN_TMP NewLine_ProductSurcharge = null;
            OPGLIN_TMP NewLine_ServiceSurcharge = null;



            // A product surcharge is added only when its percent is non-zero and the surcharge
            // product exists.
            if (WoHeader.ProductSurchargePct != 0)
            {
                using (db_conn conn = new db_conn("AddLinesProductSurchargeAndServiceSurcharge01"))
                {
                    DataTable _product_DBC = db_products_func.get_product_by_no(WoHeader.ProductSurchargeProduct, inventory_settings.product_active_if_not_active, conn.da, conn.cn);
                    if (_product_DBC.Rows.Count != 0)
                    {
                        int.TryParse(Convert.ToString(_product_DBC.Rows[0]["Salgsmomskode"]), out int _tax_type);
                        #region Calc line sales price
                        decimal _sales_price_ValSum = 0.00M;
                        decimal _sales_price_RVSum = 0.00M;
                        // The base is the sum of line totals that count toward a product
                        // surcharge.
                        CalcSurchageSalesPrice((int)WOProductLineType.Product, WoLines, out _sales_price_ValSum, out _sales_price_RVSum);
                        int direction = 1;
                        // A negative base is turned positive and the quantity set to -1. For
                        // example, a base of -400 becomes 400 with a quantity of -1, so the line
                        // credits instead of charges.
                        if (_sales_price_ValSum < 0.00M)
                        {
                            _sales_price_ValSum = System.Math.Abs(_sales_price_ValSum);
                            _sales_price_RVSum = System.Math.Abs(_sales_price_RVSum);
                            direction = -1;
                        }
                        #endregion

                        // A zero base adds no line.
                        if (_sales_price_ValSum != 0.00M)
                        {
                            NewLine_ProductSurcharge = new OPGLIN_TMP();
                            // The line number is Count + 1; neither surcharge line is added to
                            // WoLines until the end of the method, so the service line takes the
                            // number after this one.
                            AddNewLineData(WoHeader, WoLines, NewLine_ProductSurcharge, Convert.ToInt16(WoLines.Count + 1));
                            FillNewLineData(WoHeader, NewLine_ProductSurcharge, _product_DBC);

                            NewLine_ProductSurcharge.LeveringsDato = dt_deliver_date;
                            NewLine_ProductSurcharge.LinieType = (short)SalesLineTypes.Vareres;
                            NewLine_ProductSurcharge.VareNr = WoHeader.ProductSurchargeProduct;
                            NewLine_ProductSurcharge.Betegnelse = WoHeader.ProductSurchargeText;
                            NewLine_ProductSurcharge.Antal = 1 * direction;
                            decimal _line_cost_price = 0.00M;
                            decimal _line_sales_price_pct = 0.00M;
                            decimal _line_sales_price_Val = 0.00M;
                            decimal _line_sales_price_RV = 0.00M;

                            int _qnty = direction;
                            decimal.TryParse(Convert.ToString(WoHeader.MomsPct), out decimal _line_tax_pct);
                            decimal.TryParse(Convert.ToString(WoHeader.ProductSurchargePct), out decimal _line_discount_pct);
                            decimal _line_customer_discount_pct = 0.00M;
                            decimal _line_total_ValSum = 0.00M;
                            decimal _line_total_RVSum = 0.00M;
                            decimal _new_pris = 0.00M;
                            decimal _sales_price = 0.00M;

                            // The base goes through CalcTotalLine with quantity ±1 and no customer
                            // discount.
                            GlobalFunctionsFunc.CalcTotalLine(_qnty, _sales_price_ValSum, _sales_price_RVSum, _line_customer_discount_pct, ref _line_total_ValSum, ref _line_total_RVSum);

                            // The total is then scaled by the surcharge percent, so a percent of 5
                            // keeps 5 % of the total.
                            _line_total_ValSum = _line_total_ValSum * (_line_discount_pct / 100.00M);
                            _line_total_RVSum = _line_total_RVSum * (_line_discount_pct / 100.00M);

                            // VAT for the surcharge is worked out from the product's tax code and
                            // the header's VAT percent, and the results are written to Moms and
                            // MomsRV.
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(_line_total_ValSum, _line_total_RVSum, 0.00M, 0.00M, _tax_type, _line_tax_pct, ref _line_sales_price_Val, ref _line_sales_price_RV, ref _line_sales_price_pct, ref _sales_price);
                            // The unit price equals the line total because the quantity is ±1.
                            NewLine_ProductSurcharge.Pris = _line_total_ValSum;
                            NewLine_ProductSurcharge.PrisRV = _line_total_RVSum;
                            NewLine_ProductSurcharge.Ialt = _line_total_ValSum;
                            NewLine_ProductSurcharge.IaltRV = _line_total_RVSum;
                            NewLine_ProductSurcharge.Moms = _line_sales_price_Val;
                            NewLine_ProductSurcharge.MomsRV = _line_sales_price_RV;


                            #region avance
                            decimal _new_avance_from_val = 0.00M;

                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                _new_avance_from_val = _line_cost_price;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                _new_avance_from_val = _new_pris;
                            }
                            if (_new_avance_from_val != 0.00M)
                            {
                                NewLine_ProductSurcharge.avance = ((_line_total_ValSum / _new_avance_from_val) - 1) * 100;
                            }
                            else
                            {
                                NewLine_ProductSurcharge.avance = 100.00M;
                            }
                            #endregion
                        }
                    }
                }
            }

            // The service surcharge follows the same steps as the product surcharge, with a base
            // built from service lines.
            if (WoHeader.ServiceSurchargePct != 0)
            {
                using (db_conn conn = new db_conn("AddLinesProductSurchargeAndServiceSurcharge02"))
                {
                    DataTable _product_DBC = db_products_func.get_product_by_no(WoHeader.ServiceSurchargeProduct, inventory_settings.product_active_if_not_active, conn.da, conn.cn);

                    if (_product_DBC.Rows.Count != 0)
                    {
                        int.TryParse(Convert.ToString(_product_DBC.Rows[0]["Salgsmomskode"]), out int _tax_type);
                        #region Calc line sales price
                        decimal _sales_price_BothVal = 0.00M;
                        decimal _sales_price_BothRV = 0.00M;
                        CalcSurchageSalesPrice((int)WOProductLineType.Service, WoLines, out _sales_price_BothVal, out _sales_price_BothRV);
                        // A negative service base is flipped and credited in the same way as the
                        // product base.
                        int direction = 1;
                        if (_sales_price_BothVal < 0.00M)
                        {
                            _sales_price_BothVal = System.Math.Abs(_sales_price_BothVal);
                            _sales_price_BothRV = System.Math.Abs(_sales_price_BothRV);
                            direction = -1;
                        }
                        #endregion

                        if (_sales_price_BothVal != 0.00M)
                        {
                            NewLine_ServiceSurcharge = new OPGLIN_TMP();
                            // Numbered after the product surcharge line when one was made, because
                            // neither line has been added to WoLines yet.
                            AddNewLineData(WoHeader, WoLines, NewLine_ServiceSurcharge, Convert.ToInt16(WoLines.Count + (NewLine_ProductSurcharge != null ? 2 : 1)));
                            FillNewLineData(WoHeader, NewLine_ServiceSurcharge, _product_DBC);

                            NewLine_ServiceSurcharge.LeveringsDato = dt_deliver_date;
                            NewLine_ServiceSurcharge.LinieType = (short)SalesLineTypes.Vareres;
                            NewLine_ServiceSurcharge.VareNr = WoHeader.ServiceSurchargeProduct;
                            NewLine_ServiceSurcharge.Betegnelse = WoHeader.ServiceSurchargeText;
                            NewLine_ServiceSurcharge.Antal = 1 * direction;
                            // The tax code is set again from the surcharge product here.
                            NewLine_ServiceSurcharge.VareMomsKode = _tax_type;

                            decimal _line_cost_price = 0.00M;
                            decimal _line_sales_price_Val = 0.00M;
                            decimal _line_sales_price_RV = 0.00M;
                            decimal _line_sales_price_pct = 0.00M;
                            int _qnty = direction;
                            decimal.TryParse(Convert.ToString(WoHeader.MomsPct), out decimal _line_tax_pct);
                            decimal.TryParse(Convert.ToString(WoHeader.ServiceSurchargePct), out decimal _line_discount_pct);
                            decimal _line_customer_discount_pct = 0.00M;
                            decimal _line_total_Val = 0.00M;
                            decimal _line_total_RV = 0.00M;
                            decimal _new_pris = 0.00M;
                            decimal _sales_price = 0.00M;

                            GlobalFunctionsFunc.CalcTotalLine(_qnty, _sales_price_BothVal, _sales_price_BothRV, _line_customer_discount_pct, ref _line_total_Val, ref _line_total_RV);

                            _line_total_Val = _line_total_Val * (_line_discount_pct / 100.00M);
                            _line_total_RV = _line_total_RV * (_line_discount_pct / 100.00M);

                            GlobalFunctionsFunc.CalcVatAmountSalesItem(_line_total_Val, _line_total_RV, 0.00M, 0.00M, _tax_type, _line_tax_pct, ref _line_sales_price_Val, ref _line_sales_price_RV, ref _line_sales_price_pct, ref _sales_price);

                            NewLine_ServiceSurcharge.Pris = _line_total_Val;
                            NewLine_ServiceSurcharge.PrisRV = _line_total_RV;
                            NewLine_ServiceSurcharge.Ialt = _line_total_Val;
                            NewLine_ServiceSurcharge.IaltRV = _line_total_RV;
                            NewLine_ServiceSurcharge.Moms = _line_sales_price_Val;
                            NewLine_ServiceSurcharge.MomsRV = _line_sales_price_RV;


                            #region avance
                            decimal _new_avance_from_val = 0.00M;
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                _new_avance_from_val = _line_cost_price;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                _new_avance_from_val = _new_pris;
                            }
                            if (_new_avance_from_val != 0.00M)
                            {
                                NewLine_ServiceSurcharge.avance = ((_line_total_Val / _new_avance_from_val) - 1) * 100;
                            }
                            else
                            {
                                NewLine_ServiceSurcharge.avance = 100.00M;
                            }
                            #endregion
                        }
                    }
                }
            }
            // Both lines are appended only at the end so neither counts toward the other's base.
            // The product line comes first.
            if (NewLine_ProductSurcharge != null)
            {
                WoLines.Add(NewLine_ProductSurcharge);
            }
            if (NewLine_ServiceSurcharge != null)
            {
                WoLines.Add(NewLine_ServiceSurcharge);
            }
        }

        /// <summary>
        /// For work orders created from a case, this can drop zero-priced service lines and move
        /// their cost onto the case's invoicing service line. It applies only when
        /// CustomerSetting01 is on and the case's service record allows zero lines. The list is
        /// changed in place.
        /// </summary>
        private static void RemoveServiceZeroSalesPriceLines(OPGHVD_TMP WoHeader, List<OPGLIN_TMP> WoLines)
        {
            // Every condition must hold, or the list is left untouched.
            if (developer_settings.CustomerSetting01)
            {
                if (WoHeader.CreatedFrom == (int)OpgaveCreatedFrom.FaktFraSag)
                {
                    using (db_conn conn = new db_conn("RemoveServiceZeroSalesPriceLines"))
                    {
                        DataTable _Service_DBC = new DataTable();
                        _Service_DBC = db_service_func.get_service_by_service_no(Convert.ToString(WoHeader.ProjNr), conn.da);
                        if (_Service_DBC.Rows.Count > 0)
                        {
                            string _invoice_service_product = Convert.ToString(_Service_DBC.Rows[0]["VareNr"]);
                            int.TryParse(Convert.ToString(_Service_DBC.Rows[0]["ZeroServiceLinesToSO"]), out int _allow_zero_sales_price_line);
                            if (_allow_zero_sales_price_line == 1)
                            {
                                // The removed lines' cost is summed as cost × quantity. For
                                // example, 2 × 150 and 1 × 100 give 400.
                                decimal _total_cost_price = WoLines.Where(w => w.Varetype == (int)WOProductLineType.Service && w.Pris == 0).Select(r => new
                                {
                                    CostPrice = r.VareKøbsPris * r.Antal
                                }).ToList().Sum(s => s.CostPrice);

                                bool First = true;
                                // The sum is added to the cost of the first line whose item number
                                // matches the case's invoicing product. If no line matches, the
                                // cost is lost, but the lines are still removed.
                                foreach (var item in WoLines)
                                {
                                    decimal _varekobspris = item.VareKøbsPris;
                                    string _varenr = item.VareNr;
                                    if (_varenr == _invoice_service_product)
                                    {
                                        if (First)
                                        {
                                            item.VareKøbsPris = _varekobspris + _total_cost_price;
                                            First = false;
                                            // The loop stops at the first match, so only one line
                                            // receives the cost.
                                            break;
                                        }
                                    }
                                }
                                // The list is copied before removing so the loop is not iterating
                                // the list it changes. The receiving line is removed too if it is
                                // itself a zero-priced service line.
                                foreach (OPGLIN_TMP line in WoLines.Where(w => w.Varetype == (int)WOProductLineType.Service && w.Pris == 0).ToList()) //Fjerner linjerne hvor salgsprisen er 0
                                {
                                    WoLines.Remove(line);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the surcharge base for product or service lines as sums of Ialt and IaltRV. Only
        /// item lines count, and lines marked ExcludeSurchargeWO are left out. An exception stops
        /// the summing, and the totals reached so far are returned.
        /// </summary>
        private static void CalcSurchageSalesPrice(int ProductType, List<OPGLIN_TMP> WoLines, out decimal sales_priceVAL, out decimal sales_priceRV)
        {
            sales_priceVAL = 0.00M;
            sales_priceRV = 0.00M;
            decimal _sales_priceVAL_calc = 0.00M;
            decimal _sales_priceRV_calc = 0.00M;
            List<short> ServiceArray = new List<short>();

            try
            {
                // Product surcharges count product, assembly-part and packet-part lines, and
                // service surcharges count service lines. Any other type leaves the set empty and
                // returns 0.
                if (ProductType == (int)WOProductLineType.Product)
                {
                    ServiceArray.Add((short)WorkOrderLineTypes.Product);
                    ServiceArray.Add((short)WorkOrderLineTypes.VareNrPartAssembly);
                    ServiceArray.Add((short)WorkOrderLineTypes.VarenrPartPacket);
                }
                else if (ProductType == (int)WOProductLineType.Service)
                {
                    ServiceArray.Add((short)WorkOrderLineTypes.Service);
                }
                // An empty set skips both loops.
                if (ServiceArray.Count > 0)
                {
                    #region Monteringsvare
                    // Assembly products join whichever surcharge group the setting names.
                    if (inventory_settings.assemble_product_type_on_lines == ProductType)
                    {
                        ServiceArray.Add((short)WorkOrderLineTypes.Assemble_product);
                    }

                    // A line with no type counts as type 0.
                    short ShortZero = 0;
                    foreach (var product in WoLines
                        .Where(w => w.LinieType == (short)SalesLineTypes.Vareres && ServiceArray.Contains(w.Varetype ?? ShortZero))
                        .Select(s => new
                        {
                            s.VareNr,
                            s.Ialt,
                            s.IaltRV
                        }).ToList())
                    {
                        var product_static_list = ProductTools.GetStaticProductToList(product.VareNr).Select(r => new
                        {
                            r.VareNr,
                            r.Navn,
                            r.VareType,
                            ExcludeSurchargeWO = (string.IsNullOrEmpty(Convert.ToString(r.ExcludeSurchargeWO)) ? false : r.ExcludeSurchargeWO.Value)
                        }).FirstOrDefault();
                        // A line whose item number is missing from the product list is counted as
                        // not excluded.
                        if (product_static_list == null || !product_static_list.ExcludeSurchargeWO)
                        {
                            sales_priceVAL = sales_priceVAL + product.Ialt;
                            sales_priceRV = sales_priceRV + product.IaltRV;
                        }
                    }
                    #endregion

                    // Material lines are classified by the product master's type instead of the
                    // line's own type.
                    foreach (var product in WoLines
                        .Where(w => w.LinieType == (short)SalesLineTypes.Vareres
                        && w.Varetype == (short)WOProductLineType.MaterialFromInventory)
                        .Select(s => new
                        {
                            s.VareNr,
                            s.Ialt,
                            s.IaltRV
                        }).ToList())
                    {
                        var _item_static_list = ProductTools.GetStaticProductToList(product.VareNr).Select(r => new
                        {
                            r.VareNr,
                            r.Navn,
                            r.VareType,
                            ExcludeSurchargeWO = (string.IsNullOrEmpty(Convert.ToString(r.ExcludeSurchargeWO)) ? false : r.ExcludeSurchargeWO.Value)
                        }).FirstOrDefault();
                        // Here, unlike the first loop, a product missing from the list is left
                        // out.
                        if (_item_static_list != null && !_item_static_list.ExcludeSurchargeWO)
                        {
                            short.TryParse(Convert.ToString(_item_static_list.VareType), out short _line_product_type);
                            if (ServiceArray.Contains(_line_product_type))
                            {
                                _sales_priceVAL_calc = _sales_priceVAL_calc + product.Ialt;
                                _sales_priceRV_calc = _sales_priceRV_calc + product.IaltRV;
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            // The totals from both loops are added together.
            sales_priceVAL = sales_priceVAL + _sales_priceVAL_calc;
            sales_priceRV = sales_priceRV + _sales_priceRV_calc;
        }

        /// <summary>
        /// Resets a new line to defaults for the header and gives it the supplied line number.
        /// Nothing happens when WoHeader is null. An exception is logged with the last step
        /// reached, and the line keeps whatever was set before it.
        /// </summary>
        private static void AddNewLineData(OPGHVD_TMP WoHeader, List<OPGLIN_TMP> WoLines, OPGLIN_TMP NewLine, Int16 new_line_no)
        {
            decimal error_step = 0.0M;
            try
            {
                using (db_conn conn = new db_conn("AddNewLineData01"))
                {
                    // Everything below depends on the header's company data, number, dimension and
                    // id.
                    if (WoHeader != null)
                    {
                        error_step = 1;
                        NewLine.Company = GlobalVar.ActiveId;
                        NewLine.BilagsType = WoHeader.BilagsType;
                        NewLine.BilagsNr = WoHeader.BilagsNr;
                        NewLine.LinieNr = new_line_no;
                        NewLine.LinieType = 1;
                        NewLine.VareNr = "";
                        NewLine.Betegnelse = "";
                        NewLine.Antal = 1.00M;
                        NewLine.Enhed = "";
                        NewLine.RabatPct = 0.00M;
                        NewLine.IaltRV = 0.00M;
                        NewLine.VareMomsKode = null;
                        NewLine.VareGruppe = null;
                        NewLine.VareKøbsPris = 0.00M;
                        NewLine.VareSalgsFinansNr = null;
                        NewLine.VareForbrugFinansNr = null;
                        NewLine.LagerFinansNr = null;

                        error_step = 4;
                        // The delivery date can be copied from the highest-numbered existing line;
                        // otherwise it is today.
                        if (WoLines.Count >= 1)
                        {
                            if (workorder_settings.set_new_line_date_from_line_over == true)
                            {
                                DateTime _date_from_last_line = new DateTime(2000, 1, 1);
                                OPGLIN_TMP _last_line_from_line_before = WoLines.OrderBy(ob => ob.LinieNr).LastOrDefault();
                                if (_last_line_from_line_before != null)
                                {
                                    if (!DateTime.TryParse(Convert.ToString(_last_line_from_line_before.LeveringsDato), out _date_from_last_line))
                                        _date_from_last_line = new DateTime(2000, 1, 1);
                                }
                                // Year 2000 marks that no usable date was found, so a real date in
                                // 2000 also falls back to today.
                                if (_date_from_last_line.Year != 2000)
                                {
                                    NewLine.LeveringsDato = _date_from_last_line.Date;
                                }
                                else
                                {
                                    NewLine.LeveringsDato = DateTime.Now.Date;
                                }
                            }
                            else
                            {
                                NewLine.LeveringsDato = DateTime.Now.Date;
                            }
                        }
                        else
                        {
                            NewLine.LeveringsDato = DateTime.Now.Date;
                        }
                        error_step = 5;
                        NewLine.VægtPrEnhed = 0.00M;
                        NewLine.LagerKode = null;
                        NewLine.Lokation = null;
                        NewLine.TransaktionsArt = "F";
                        NewLine.TransportMåde = null;
                        NewLine.Lager = "";
                        NewLine.BatchNr = "0";
                        NewLine.SnBnKode = 0;
                        NewLine.IntrastatLøbeNr = 0;
                        NewLine.Pris = 0.00M;
                        NewLine.PrisRV = 0.00M;
                        NewLine.Moms = 0.00M;
                        NewLine.MomsRV = 0.00M;
                        NewLine.Ialt = 0.00M;
                        NewLine.IaltRV = 0.00M;
                        NewLine.MomsPct = 0.00M;
                        NewLine.list_price = 0.00M;
                        NewLine.avance = 0.00M;
                        NewLine.AfgiftPrEnhed = 0.00M;
                        NewLine.AfgiftPrEnhedRV = 0.00M;
                        NewLine.AfgiftPrLine = 0.00M;
                        NewLine.AfgiftPrLineRV = 0.00M;
                        NewLine.EkspNr = "";
                        NewLine.StrTab = 0;
                        NewLine.StrKod = 0;
                        NewLine.Varetype = 0;
                        NewLine.HovedVareNr = "";
                        NewLine.OrdreAntal = 0.00M;
                        NewLine.LevAntal = 0.00M;
                        NewLine.RestAntal = 0.00M;
                        // A new line starts as not sent to an invoice.
                        NewLine.is_sendt_to_invoice = false;
                        error_step = 6;
                        NewLine.note = "";
                        NewLine.came_from = "";
                        NewLine.c_date = DateTime.Now;
                        NewLine.c_by = GlobalVar._CurrentUserId;
                        // The header's dimension is used, or an empty string when the header has
                        // none.
                        string _dim = "";
                        if (!string.IsNullOrEmpty(WoHeader.Dim))
                        {
                            _dim = WoHeader.Dim;
                        }
                        NewLine.Dim = _dim;
                        NewLine.wo_head_id = WoHeader.Id;
                        NewLine.remark = "";
                        error_step = 7;
                    }
                }
            }
            catch (Exception ex)
            {
                // error_step shows how far the method got before failing.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookedWorkOrders.cs this.AddNewLineData (#FULL)", ex, Environment.NewLine + "error_step: " + error_step);
            }
        }

        /// <summary>
        /// Returns quantity × price less the percent discount, rounded to two places with midpoints
        /// away from zero. A discount of zero or below is ignored. VAT code 0 adds VAT on top, 1
        /// extracts included VAT, and 2 sets both the rate and the VAT to zero. Any other code
        /// leaves vat and vat_pct as passed in.
        /// </summary>
        private static decimal Calculate_line_total(decimal amount, decimal price, decimal discount_pct, int vat_code, ref decimal vat_pct, ref decimal vat)
        {
            decimal _line_total = 0.00M;
            try
            {
                // For example, 3 × 99.99 with a 10 % discount is 299.97 - 29.997 = 269.973, which
                // rounds to 269.97.
                if (discount_pct > 0.00M)
                {
                    _line_total = ((amount * price) - (((amount * price) / 100.00M) * discount_pct));
                }
                else
                {
                    _line_total = amount * price;
                }
                _line_total = Math.Round(_line_total, 2, MidpointRounding.AwayFromZero);

                // With 269.97 at 25 %, VAT added on top is 67.4925, which rounds to 67.49.
                if (vat_code == 0) //Læg moms til 
                {
                    decimal tax_amo = (_line_total * (vat_pct / 100.00M));
                    vat = Math.Round(tax_amo, 2, MidpointRounding.AwayFromZero);
                }

                // Included VAT on 269.97 at 25 % is 269.97 - 215.976 = 53.994, which rounds to
                // 53.99.
                if (vat_code == 1) //Moms inklusiv 
                {
                    decimal tax_amo = (_line_total) - (_line_total / (1.00M + (vat_pct / 100.00M)));
                    vat = Math.Round(tax_amo, 2, MidpointRounding.AwayFromZero);
                }

                // Code 2 also resets the caller's rate through the ref parameter.
                if (vat_code == 2) //Ingen moms 
                {
                    vat_pct = 0.00M;
                    vat = 0.00M;
                }
            }
            catch
            {

            }

            // If an exception occurs, 0 or the total reached so far is returned.
            return _line_total;
        }

        /// <summary>
        /// Fills a new line from a product row, using the header's customer, currency and VAT
        /// settings. Descriptive fields are set only while Betegnelse is empty. Sales accounts fall
        /// back to the error account. The price is looked up only when the other price column is
        /// still 0. An empty table leaves the line unchanged.
        /// </summary>
        private static void FillNewLineData(OPGHVD_TMP WoHeader, OPGLIN_TMP NewLine, DataTable _product)
        {
            if (_product.Rows.Count > 0)
            {
                // The error account is the fallback for every sales account that cannot be
                // resolved.
                string fejlkonto = InMemoryLists.FixedAccounts().Fejlkonto;
                using (db_conn conn = new db_conn("FillNewLineData01"))
                {
                    #region inlæs data fra varen
                    string _varenr = _product.Rows[0]["VareNr"].ToString();
                    bool _vis_popup_besk;
                    bool.TryParse(Convert.ToString(_product.Rows[0]["VisPopupBem"]), out _vis_popup_besk);
                    string _varebem = Convert.ToString(_product.Rows[0]["PopupBem"]);
                    string _customer_cur = WoHeader.Valuta;
                    decimal.TryParse(Convert.ToString(WoHeader.Kurs), out decimal _cur_exchange);
                    short.TryParse(Convert.ToString(_product.Rows[0]["VareType"]), out short _itemtype);
                    decimal.TryParse(Convert.ToString(_product.Rows[0]["excise_tax"]), out decimal _excise_tax);
                    // AddNewLineData sets Betegnelse to "", so a freshly reset line takes its
                    // name, unit, type, location, cost and list price from the product.
                    if (NewLine.Betegnelse == "")
                    {
                        int _location_id;
                        int.TryParse(Convert.ToString(_product.Rows[0]["Lokation"]), out _location_id);
                        // A product with no location uses the default inventory location.
                        if (_location_id <= 0)
                        {
                            _location_id = inventory_settings.default_location;
                        }
                        NewLine.InColli = false;
                        NewLine.Varetype = _itemtype;
                        NewLine.Lokation = _location_id.ToString();
                        NewLine.Betegnelse = _product.Rows[0]["Navn"].ToString();
                        NewLine.Enhed = _product.Rows[0]["Enhedsalg"].ToString();
                        decimal StdKost = _product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKost"] : 0.00M;
                        NewLine.VareKøbsPris = StdKost;
                        decimal list_price = _product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKostDiscount"] : 0.00M;
                        NewLine.list_price = list_price;

                        #region Avance
                        try
                        {
                            // When the header uses its own profit rules, the profit for the item
                            // type is taken from the header. A null flag throws, which is
                            // swallowed, and the profit stays as it was.
                            if (WoHeader.UseCalcLineProfit.Value)
                            {
                                switch (_itemtype)
                                {
                                    case (short)WorkOrderLineTypes.Product:
                                        if (WoHeader.UseCalcLineProfitProduct.Value)
                                            NewLine.avance = WoHeader.CalcLineProfitProduct.Value;
                                        break;
                                    case (short)WorkOrderLineTypes.Service:
                                        if (WoHeader.UseCalcLineProfitServices.Value)
                                            NewLine.avance = WoHeader.CalcLineProfitServices.Value;
                                        break;
                                    case (short)WorkOrderLineTypes.Assemble_product:
                                        if (WoHeader.UseCalcLineProfitCollection.Value)
                                            NewLine.avance = WoHeader.CalcLineProfitCollection.Value;
                                        break;
                                    case (short)WorkOrderLineTypes.VarenrPartPacket:
                                        if (WoHeader.UseCalcLineProfitBOM.Value)
                                            NewLine.avance = WoHeader.CalcLineProfitBOM.Value;
                                        break;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        #endregion
                    }
                    // Stock code and transport method are always copied, even when the descriptive
                    // fields were already filled.
                    NewLine.LagerKode = (int)_product.Rows[0]["Lagerkode"];
                    NewLine.TransportMåde = (string)_product.Rows[0]["Transportmaade"];
                    string _remark = _vis_popup_besk ? _varebem : "";
                    string varekonto = fejlkonto;
                    string lagerkonto = fejlkonto;
                    try
                    {
                        DataTable dtGrSal = new DataTable();
                        // Group accounts are looked up only when the product group parses and
                        // direct accounting is on.
                        bool _varegruppe_Boolean = int.TryParse(Convert.ToString(_product.Rows[0]["Gruppe"]), out int _varegruppe_Int);
                        bool _customer_direct_accounting = sales_settings.customer_direct_accounting;
                        int _debitornr = -1;
                        // The customer's group defaults to -1 when the customer is not found.
                        var deb = InMemoryLists.Customers(false).Where(w => w.DebitorNr == WoHeader.FakKundeNr).FirstOrDefault();
                        if (deb != null)
                        {
                            int.TryParse(Convert.ToString(deb.Gruppe), out _debitornr);
                        }
                        // Without both conditions, dtGrSal stays empty and the error account is
                        // used.
                        if (_varegruppe_Boolean && _customer_direct_accounting)
                        {
                            dtGrSal = db_accounting_func.get_sales_accounting(_varegruppe_Int, _debitornr, conn.da);
                        }
                        NewLine.VareMomsKode = _product.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)_product.Rows[0]["Salgsmomskode"] : 0;
                        NewLine.VareGruppe = _product.Rows[0]["Gruppe"] != DBNull.Value ? (int)_product.Rows[0]["Gruppe"] : 0;
                        // An empty account in the found rule falls back to the error account field
                        // by field.
                        if (dtGrSal.Rows.Count > 0)
                        {
                            NewLine.VareSalgsFinansNr = Convert.ToString(dtGrSal.Rows[0]["VareSalgFinansNr"]);
                            NewLine.VareForbrugFinansNr = Convert.ToString(dtGrSal.Rows[0]["VareForbrugFinansNr"]);
                            NewLine.LagerFinansNr = Convert.ToString(dtGrSal.Rows[0]["LagerFinansNr"]);
                            if (Convert.ToString(dtGrSal.Rows[0]["VareSalgFinansNr"]) == "")
                            {
                                NewLine.VareSalgsFinansNr = varekonto;
                            }
                            if (Convert.ToString(dtGrSal.Rows[0]["VareForbrugFinansNr"]) == "")
                            {
                                NewLine.VareForbrugFinansNr = varekonto;
                            }
                            if (Convert.ToString(dtGrSal.Rows[0]["LagerFinansNr"]) == "")
                            {
                                NewLine.LagerFinansNr = lagerkonto;
                            }
                        }
                        else
                        {
                            // No matching rule sets all three accounts to the error account.
                            NewLine.VareSalgsFinansNr = fejlkonto;
                            NewLine.VareForbrugFinansNr = fejlkonto;
                            NewLine.LagerFinansNr = fejlkonto;
                        }
                    }
                    catch
                    {
                        // Any exception while resolving accounts also sets all three to the error
                        // account.
                        NewLine.VareSalgsFinansNr = fejlkonto;
                        NewLine.VareForbrugFinansNr = fejlkonto;
                        NewLine.LagerFinansNr = fejlkonto;
                    }
                    NewLine.remark = _remark;
                    // Resetting the discount lets a customer discount percent found below be
                    // applied.
                    NewLine.RabatPct = 0.00M;
                    #endregion
                    #region Pris udregning
                    decimal _new_pris_rv = NewLine.PrisRV;
                    // A line that already has a price in that column keeps its price, and no
                    // lookup is done.
                    if (_new_pris_rv == 0.00M)
                    {
                        int.TryParse(Convert.ToString(_product.Rows[0]["Salgsmomskode"]), out int _product_tax_code);
                        decimal.TryParse(Convert.ToString(WoHeader.MomsPct), out decimal _customer_tax_type);
                        decimal _tax_type = 0.00M;
                        // VAT codes 0 and 1 take the header's VAT percent; any other code gives 0.
                        if (_product_tax_code == 0)
                        {
                            _tax_type = _customer_tax_type;
                        }
                        else if (_product_tax_code == 1)
                        {
                            _tax_type = _customer_tax_type;
                        }
                        else
                        {
                            _tax_type = 0.00M;
                        }
                        NewLine.MomsPct = _tax_type;

                        string _customer_price_type = WoHeader.DebPrisKode;

                        decimal _calc_surcharge = 0.00M;
                        decimal _Val_price = 0.00M;
                        assemble_product_salesprice_method _VaA_assemble_product_salesprice_method = assemble_product_salesprice_method.none;
                        // Only assembly products use the configured assembly pricing method.
                        if (_itemtype == (short)WorkOrderLineTypes.Assemble_product)
                        {
                            _VaA_assemble_product_salesprice_method = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                        }
                        else
                        {
                            _VaA_assemble_product_salesprice_method = assemble_product_salesprice_method.none;
                        }
                        // GetPriceItem returns the price in the customer's currency, and its out
                        // value fills PrisRV. Assembly products priced from their parts start at
                        // 0.
                        if (_VaA_assemble_product_salesprice_method != assemble_product_salesprice_method.calc_from_parts)
                        {
                            decimal.TryParse(Convert.ToString(GlobalFunctionsFunc.GetPriceItem(_varenr, _customer_price_type, _cur_exchange, _customer_cur, _tax_type, out _calc_surcharge, _product, conn.da)), out _Val_price);
                            NewLine.PrisRV = _calc_surcharge;
                            NewLine.Pris = _Val_price;
                        }
                        else
                        {
                            _calc_surcharge = 0.00M;
                            _Val_price = 0.00M;
                            NewLine.Pris = _Val_price;
                            NewLine.PrisRV = _calc_surcharge;
                        }
                        #region ExciseTax
                        decimal _line_excise_tax_pr_unit = 0.00M;
                        decimal _line_excise_tax_DK = 0.00M;
                        decimal _line_excise_tax_Val = 0.00M;
                        // Excise tax is worked out only when the customer's currency differs from
                        // the company's default.
                        if (_VaA_assemble_product_salesprice_method != assemble_product_salesprice_method.calc_from_parts)
                        {
                            if (_customer_cur != GlobalVar.ActiveStdValuta)
                            {
                                GlobalFunctionsFunc.CalcTotalLine_excise_tax(NewLine.Antal, _excise_tax, _cur_exchange, _customer_cur, ref _line_excise_tax_pr_unit, ref _line_excise_tax_DK, ref _line_excise_tax_Val);
                            }
                        }
                        else
                        {
                            _excise_tax = 0.00M;
                            _line_excise_tax_pr_unit = 0.00M;
                        }
                        if (_VaA_assemble_product_salesprice_method != assemble_product_salesprice_method.calc_from_parts)
                        {
                            NewLine.AfgiftPrEnhed = _line_excise_tax_pr_unit;
                        }
                        else
                        {
                            _excise_tax = 0.00M;
                            _line_excise_tax_pr_unit = 0.00M;
                            NewLine.AfgiftPrEnhed = _line_excise_tax_pr_unit;
                        }
                        #endregion

                        #region AFTER_Calc
                        if (_VaA_assemble_product_salesprice_method != assemble_product_salesprice_method.calc_from_parts)
                        {
                            // Profit and discount agreements apply only when licensed and when the
                            // price did not come from parts.
                            if (LicenseUtils.Avance)
                            {
                                decimal avance = 0.00M;

                                decimal _antal = NewLine.Antal;

                                ItemCustAvance.GetFromAvance(NewLine.VareNr.ToString(), WoHeader.FakKundeNr, _antal, WoHeader.Valuta, ref avance, conn);

                                decimal _from_antal = NewLine.Antal;
                                if (_from_antal == 0.00M && avance != 0.00M)
                                {
                                    NewLine.avance = avance;
                                }
                                else if (_from_antal != 0.00M && avance != 0.00M && avance != _from_antal)
                                {
                                    NewLine.avance = avance;
                                }
                                if (GlobalVar.MasterInfo.MasterStatus)
                                {
                                    LandaroMessageBox.Show("Efter avance = Procent:" + avance);
                                }
                            }
                            // The customer discount agreement can lower the price, set a fixed
                            // price or set a discount percent.
                            if (LicenseUtils.PriceDiscount)
                            {
                                decimal Val_price_from_discount = 0.00M;
                                decimal discount_amount = 0.00M;
                                decimal discount_pct = 0.00M;
                                decimal _antal = NewLine.Antal;
                                decimal _from_PrisRv = NewLine.PrisRV;
                                ItemCustDiscount.GetFromDiscount(_product.Rows[0]["VareNr"].ToString(), WoHeader.FakKundeNr, _antal, WoHeader.Valuta, ref Val_price_from_discount, ref discount_amount, ref discount_pct, conn.da);
                                // A discount amount is subtracted only from a positive price. A
                                // fixed price from the agreement replaces the price afterwards,
                                // overriding that subtraction.
                                if (discount_amount != 0.00M && _from_PrisRv > 0.00M)
                                {
                                    NewLine.PrisRV = _from_PrisRv - discount_amount;
                                }
                                if (Val_price_from_discount != 0.00M)
                                {
                                    NewLine.PrisRV = Val_price_from_discount;
                                }
                                // Because RabatPct was reset to 0 above, any non-zero agreement
                                // percent is applied.
                                if (NewLine.RabatPct == 0.00M && discount_pct != 0.00M)
                                {
                                    NewLine.RabatPct = discount_pct;
                                }
                                if (GlobalVar.MasterInfo.MasterStatus)
                                {
                                    LandaroMessageBox.Show("Efterrabat = Pris:" + Val_price_from_discount + " Beløb:" + discount_amount + " Procent:" + discount_pct);
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Moves serial and batch numbers that sat on work order lines (stored against "annex
        /// no|line id" and the work order id) onto the matching invoice lines ("invoice no|line id"
        /// and the invoice id). Lines are matched on serial, batch, item and quantity. Errors are
        /// logged, and the in-stock date cleanup at the end always runs.
        /// </summary>
        private static void MoveBatchSerieNoLocation(OPGHVD_TMP WoHeader, List<OPGLIN_TMP> WoLines, int _fak_hvd_id)
        {
            // Only lines that carry a serial or batch number are processed.
            if (WoHeader != null)
            {
                List<OPGLIN_TMP> _WoLines = WoLines.Where(a => !string.IsNullOrEmpty(a.serial_number) || !string.IsNullOrEmpty(a.batch_number)).ToList();
                List<SalesLineData> _FakLin = new List<SalesLineData>();
                using (db_conn conn = new db_conn("MoveBatchSerieNoLocation01"))
                {
                    // The invoice lines are read once and matched in memory for every work order
                    // line.
                    _FakLin = list_converter.make_sales_line_data_list_from_table(db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_fak_hvd_id, conn.da));

                }
                #region From OPGLIN_TMP to FAKLIN_TMP
                try
                {
                    foreach (OPGLIN_TMP workorder_line in _WoLines)
                    {
                        // Serial records for a work order line are stored under "document
                        // number|line id" in debitor_no.
                        string wo_debitor_no = WoHeader.BilagsNr + "|" + workorder_line.Id.ToString();
                        var wo_item_no = workorder_line.VareNr;
                        var wo_sales_id = workorder_line.wo_head_id;
                        // Only records from the two pack-part modules are moved.
                        List<short> wo_line_module_list = new List<short> { (short)SalesWorkOrderPackLineTypes.PackPartLine, (short)SalesWorkOrderPackLineTypes.PackPartService };
                        using (LandaroInventoryEntities inventoryContext = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "MoveBatchSerieNoLocation")))
                        {
                            foreach (inven_serie_no item in inventoryContext.inven_serie_no.Where(w => w.Company == GlobalVar.ActiveId && w.item_no == wo_item_no && w.debitor_no == wo_debitor_no && w.sales_id == wo_sales_id && w.line_module != null && wo_line_module_list.Contains((short)w.line_module)).ToList())
                            {
                                if (item != null)
                                {
                                    // The first invoice line with the same serial, batch, item and
                                    // quantity is chosen, so two identical work order lines both
                                    // map to the same invoice line.
                                    SalesLineData SalesLine = _FakLin.Where(s => s.serial_number == workorder_line.serial_number && s.batch_number == workorder_line.batch_number && s.VareNr == workorder_line.VareNr && s.Antal == workorder_line.Antal).FirstOrDefault();

                                    if (SalesLine != null)
                                    {
                                        short line_module = 0;
                                        // A pack-part service record becomes an order-entry work
                                        // order record, and every other record becomes a services
                                        // record.
                                        if (item.line_module == (short)SalesWorkOrderPackLineTypes.PackPartService)
                                        {
                                            line_module = (short)SalesLineTypesSub.OrderEntry_WorkOrder;
                                        }
                                        else
                                        {
                                            line_module = (short)SalesLineTypesSub.Services;
                                        }
                                        string _new_debitor_no = SalesLine.BilagsNr + "|" + SalesLine.id;
                                        int _new_sales_id = _fak_hvd_id;

                                        // The record is re-keyed to "invoice number|invoice line
                                        // id" and the invoice header id.
                                        item.line_module = line_module;
                                        item.debitor_no = _new_debitor_no;
                                        item.sales_id = _new_sales_id;
                                        // Each moved record is saved immediately, so records moved
                                        // before an exception stay moved.
                                        inventoryContext.SaveChanges();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookWorkOrder.cs MoveBatchSerieNoLocation", ex);
                }
                #endregion
                using (db_conn conn = new db_conn("MoveBatchSerieNoLocation02"))
                {
                    // Runs even after an error in the loop above.
                    db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(conn.da, conn.cn);
                }
            }
        }

        /// <summary>
        /// Saves the context, retrying after concurrency conflicts. Returns the number of entries
        /// written, or 0 when every attempt failed or an error was logged.
        /// </summary>
        private static int SaveWorkOrderContext(LandaroStdDirectoriesEntities WorkOrdersContext)
        {
            int save_status = 0;
            try
            {
                bool saveFailed;
                int int_try = 0;
                // The loop repeats only while the last attempt hit a concurrency conflict.
                do
                {
                    int_try = int_try + 1;
                    // After ten attempts the loop gives up and returns 0 unless an earlier attempt
                    // succeeded.
                    if (int_try > 10)
                    {
                        break;
                    }
                    saveFailed = false;
                    try
                    {
                        WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Added).ToList();
                        WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Modified).ToList();
                        save_status = WorkOrdersContext.SaveChanges();
                    }
                    catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException ex)
                    {
                        // Single throws if more than one entry failed; the outer catch then logs
                        // the exception. Reload replaces the entry's values with the stored ones,
                        // so its pending edits are lost before the retry.
                        saveFailed = true;
                        // Update the values of the entity that failed to save from the store 
                        ex.Entries.Single().Reload();
                    }
                } while (saveFailed);
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                string log_text_error = "";
                // Every validation error is collected, with its entity type, state, property and
                // message, into one log text.
                foreach (var validationErrors in dbEx.EntityValidationErrors)
                {
                    log_text_error = log_text_error + string.Format("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                        validationErrors.Entry.Entity.GetType().Name, validationErrors.Entry.State);

                    foreach (var validationError in validationErrors.ValidationErrors)
                    {
                        log_text_error = log_text_error + string.Format("- Property: \"{0}\", Error: \"{1}\"",
                            validationError.PropertyName, validationError.ErrorMessage);
                    }
                }
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookedWorkOrders.cs SaveWorkOrderContext (#FULL)", null, log_text_error);
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookedWorkOrders.cs SaveWorkOrderContext (#FULL)", ex, "");
            }
            // 0 also means nothing was written.
            return save_status;
        }

        /// <summary>
        /// chek work order headers
        /// </summary>
        /// <param name="WorkOrderHeader"></param>
        /// <returns></returns>
        public static List<MsgList> ValidateHeader(OPGHVD_TMP WorkOrderHeader)
        {
            // Each check enabled in the settings adds a message when its field is missing.
            // Reference and description fields are trimmed in place on the header that was passed
            // in. An exception adds one message with its text.
            List<MsgList> MsgArray = new List<MsgList>();

            try
            {
                // The same setting controls both the payment terms check and the job type check
                // below.
                if (workorder_settings.tjek_for_work_task_type_by_end)
                {
                    _ = int.TryParse(Convert.ToString(WorkOrderHeader.BetalBetNr), out int _payment_terms);
                    if (_payment_terms <= 0)
                    {
                        MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsordre", Name = "Mangler at blive udfyldt", ShortText = "Mangler en betalingsbetingelse under fakturaoplysninger.", Text = "Mangler en betalingsbetingelse under fakturaoplysninger.", ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr), BreakSwitch = false };
                        MsgArray.Add(msgd);
                    }
                }
                if (workorder_settings.tjek_for_work_task_type_by_end)
                {
                    _ = int.TryParse(Convert.ToString(WorkOrderHeader.ProjType), out int _project_id);
                    if (_project_id <= 0)
                    {
                        MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsordre", Name = "Mangler at blive udfyldt", ShortText = "Der mangler at blive valgt en Jobtype.", Text = "Der mangler at blive valgt en Jobtype.", ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr), BreakSwitch = false };
                        MsgArray.Add(msgd);
                    }
                }
                if (workorder_settings.check_for_dimension_by_end)
                {
                    // The dimension must parse as a positive integer. A text such as "A12" gives 0
                    // and reports it as missing.
                    _ = int.TryParse(Convert.ToString(WorkOrderHeader.Dim), out int _dimension);
                    if (_dimension <= 0)
                    {
                        MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsordre", Name = "Mangler at blive udfyldt", ShortText = "Der mangler at blive valgt en Dimension.", Text = "Der mangler at blive valgt en Dimension.", ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr), BreakSwitch = false };
                        MsgArray.Add(msgd);
                    }
                }
                if (workorder_settings.check_for_customer_ref_by_end)
                {
                    // Whitespace-only text becomes empty after trimming and then counts as
                    // missing.
                    if (!string.IsNullOrEmpty(WorkOrderHeader.KundeReference))
                    {
                        WorkOrderHeader.KundeReference = WorkOrderHeader.KundeReference.Trim();
                    }
                    if (string.IsNullOrEmpty(WorkOrderHeader.KundeReference))
                    {
                        MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsordre", Name = "Mangler at blive udfyldt", ShortText = "Der mangler at angive Kunderef.", Text = "Der mangler at angive Kunderef.", ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr), BreakSwitch = false };
                        MsgArray.Add(msgd);
                    }
                }
                if (workorder_settings.check_for_description_by_end)
                {
                    if (!string.IsNullOrEmpty(WorkOrderHeader.OpgBeskrivelse))
                    {
                        WorkOrderHeader.OpgBeskrivelse = WorkOrderHeader.OpgBeskrivelse.Trim();
                    }
                    if (string.IsNullOrEmpty(WorkOrderHeader.OpgBeskrivelse))
                    {
                        MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsordre", Name = "Mangler at blive udfyldt", ShortText = "Der mangler at angive en Beskrivelse.", Text = "Der mangler at angive en Beskrivelse.", ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr), BreakSwitch = false };
                        MsgArray.Add(msgd);
                    }

                }
                if (workorder_settings.check_for_our_ref_by_end)
                {
                    if (!string.IsNullOrEmpty(WorkOrderHeader.OrdreReference))
                    {
                        WorkOrderHeader.OrdreReference = WorkOrderHeader.OrdreReference.Trim();
                    }
                    if (string.IsNullOrEmpty(WorkOrderHeader.OrdreReference))
                    {
                        MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsordre", Name = "Mangler at blive udfyldt", ShortText = "Der mangler at angive Vores ref.", Text = "Der mangler at angive Vores ref.", ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr), BreakSwitch = false };
                        MsgArray.Add(msgd);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure produces a single message carrying the exception text.
                MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsordre", Name = "Fejl i Valideringen af Arbejdsordre", ShortText = "", Text = ex.Message, ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr), BreakSwitch = false }; ; MsgArray.Add(msgd);

            }
            return MsgArray;
        }


        /// <summary>
        /// chek work order lines
        /// </summary>
        /// <param name="WorkOrderHeader"></param>
        /// <param name="WorkOrderLines"></param>
        /// <returns></returns>
        public static List<MsgList> ValidateLines(OPGHVD_TMP WorkOrderHeader, List<OPGLIN_TMP> WorkOrderLines)
        {
            // Checks each unsent line that is already stored, ordered by line number, and returns
            // all messages found. The lines passed in are recalculated and corrected in place,
            // including line type and sales accounts, and each line is checked for sales account
            // rules, VAT, quantity and discount. An error on one line is reported and the loop
            // continues.
            List<MsgList> MsgArray = new List<MsgList>();
            int i = 0;

            string fejlkonto = InMemoryLists.FixedAccounts().Fejlkonto;
            // The customer's currency is used when known, then the company's default, and finally
            // an empty currency object whose null rate is treated as 100.
            VALUTA CustomerCurrency = new VALUTA();

            var Customer = InMemoryLists.Customers(false).Where(w => w.DebitorNr == WorkOrderHeader.FakKundeNr).FirstOrDefault();
            if (Customer != null)
            {
                CustomerCurrency = InMemoryLists.Currencies().Where(w => w.Valuta == Customer.Valuta).FirstOrDefault() ?? CustomerCurrency;
            }
            else
            {
                CustomerCurrency = InMemoryLists.Currencies().Where(w => w.Valuta == GlobalVar.ActiveStdValuta).FirstOrDefault() ?? CustomerCurrency;
            }

            List<KONTSALE> item_groups;
            using (LandaroStdDirectoriesEntities stdContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // The account rules are loaded once and then searched in memory for each line.
                item_groups = stdContext.KONTSALE.Where(w => w.Company == GlobalVar.ActiveId).ToList();
            }
            #region Validate Lines
            // New lines, with Id 0 or below, are skipped. i counts only the lines actually checked
            // and is shown in the account message beside the real line number.
            foreach (OPGLIN_TMP o in WorkOrderLines.OrderBy(o => o.LinieNr))
            {
                if (o.Id > 0)
                {
                    OPGLIN_TMP _Work_Order_Lines = o;

                    i = i + 1;

                    // A line whose sent flag is missing or unreadable counts as not sent.
                    _ = bool.TryParse(Convert.ToString(_Work_Order_Lines.is_sendt_to_invoice), out bool sendt_til_fakturering);
                    if (sendt_til_fakturering == false)
                    {
                        // The line's totals and profit are recalculated from its price before it
                        // is checked.
                        CalcLineFromEntity(WorkOrderHeader, ref _Work_Order_Lines, CustomerCurrency, cal_line_approach.from_price);

                        string error_steps = "error_steps: 1";
                        try
                        {
                            short? _salesTransType = _Work_Order_Lines.LinieType; //=1 betyder Varenr 
                            int? _linietype = _salesTransType;
                            if (_linietype == (int)SalesLineTypes.Vareres)
                            {
                                // The product list is reloaded for every item line before the
                                // lookup.
                                ProductTools.GetStaticProductsList(true);
                                error_steps = "error_steps: 2";
                                var _products_static_list = ProductTools.GetStaticProduct(_Work_Order_Lines.VareNr);
                                if (_products_static_list != null)
                                {

                                    error_steps = "error_steps: 3";

                                    short _lines_product_type;
                                    short _list_product_type;
                                    Int16.TryParse(Convert.ToString(_Work_Order_Lines.Varetype), out _lines_product_type);
                                    Int16.TryParse(Convert.ToString(_products_static_list.VareType), out _list_product_type);
                                    // The line's type is taken from the product master when the
                                    // master has a non-zero type.
                                    if (_lines_product_type != _list_product_type && _list_product_type != 0)
                                    {
                                        _Work_Order_Lines.Varetype = _list_product_type;
                                    }

                                    error_steps = "error_steps: 4";
                                    bool _product_group_Boolean = int.TryParse(Convert.ToString(_products_static_list.Gruppe), out int _product_group_Int);
                                    error_steps = "error_steps: 4.1";
                                    bool _customer_group_Boolean = int.TryParse(Convert.ToString(Customer.Gruppe), out int _customer_group_Int);
                                    error_steps = "error_steps: 4.2";
                                    KONTSALE Account = new KONTSALE();
                                    // Without both groups, Account stays a new empty rule instead
                                    // of being looked up.
                                    if (_product_group_Boolean && _customer_group_Boolean)
                                    {
                                        // The group ranges are inclusive on both ends; the first
                                        // rule that matches is used.
                                        Account = item_groups.Where(w => _product_group_Int >= w.FraVareGruppe && _product_group_Int <= w.TilVareGruppe && _customer_group_Int >= w.FraDebitorGruppe && _customer_group_Int <= w.TilDebitorGruppe).FirstOrDefault();
                                    }
                                    error_steps = "error_steps: 4.3";
                                    if (Account != null)
                                    {
                                        bool _manipulate_change = false;
                                        error_steps = "error_steps: 4.4";
                                        // A change counts only when a non-empty rule value differs
                                        // from the line's value.
                                        if (Convert.ToString(_Work_Order_Lines.VareSalgsFinansNr) != Account.VareSalgFinansNr && Account.VareSalgFinansNr != "") { _manipulate_change = true; }
                                        error_steps = "error_steps: 4.5";
                                        if (Convert.ToString(_Work_Order_Lines.VareForbrugFinansNr) != Account.VareForbrugFinansNr && Account.VareForbrugFinansNr != "") { _manipulate_change = true; }
                                        error_steps = "error_steps: 4.6";
                                        if (Convert.ToString(_Work_Order_Lines.LagerFinansNr) != Account.LagerFinansNr && Account.LagerFinansNr != "") { _manipulate_change = true; }

                                        error_steps = "error_steps: 4.7";
                                        // Once any account differs, all three are taken from the
                                        // rule, and an empty rule value becomes the error account.
                                        if (_manipulate_change)
                                        {
                                            error_steps = "error_steps: 4.8";
                                            _Work_Order_Lines.VareSalgsFinansNr = Account.VareSalgFinansNr;
                                            error_steps = "error_steps: 4.9";
                                            _Work_Order_Lines.VareForbrugFinansNr = Account.VareForbrugFinansNr;
                                            error_steps = "error_steps: 4.10";
                                            _Work_Order_Lines.LagerFinansNr = Account.LagerFinansNr;
                                            error_steps = "error_steps: 4.11";
                                            if (string.IsNullOrEmpty(Account.VareSalgFinansNr))
                                            {
                                                _Work_Order_Lines.VareSalgsFinansNr = fejlkonto;
                                            }
                                            error_steps = "error_steps: 4.12";
                                            if (string.IsNullOrEmpty(Account.VareForbrugFinansNr))
                                            {
                                                _Work_Order_Lines.VareForbrugFinansNr = fejlkonto;
                                            }
                                            error_steps = "error_steps: 4.13";
                                            if (string.IsNullOrEmpty(Account.LagerFinansNr))
                                            {
                                                _Work_Order_Lines.LagerFinansNr = fejlkonto;
                                            }
                                            error_steps = "error_steps: 4.14";
                                        }
                                    }
                                    else
                                    {
                                        // A missing rule is reported, but checking the line
                                        // continues.
                                        error_steps = "error_steps: 4.15";
                                        MsgList msgd = new MsgList();
                                        msgd.Type = "ERROR";
                                        msgd.NameLabel = "Arbejdsorder";
                                        msgd.Name = "Salgskontering";
                                        msgd.ShortText = "Mangler i Salgskontering";
                                        msgd.Text = "Fejl i Salgskonteringsreglerne for LinjeNr.: " + i + " Varenr: " + _Work_Order_Lines.VareNr + " V.Gruppe: " + _product_group_Int + " med D.gruppe: " + _customer_group_Int;
                                        msgd.ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr) + " LinjeNr: " + o.LinieNr;
                                        msgd.Annex_no = WorkOrderHeader.BilagsNr;
                                        msgd.LineNo = o.LinieNr;
                                        msgd.BreakSwitch = false;
                                        MsgList addMsg = msgd;
                                        MsgArray.Add(addMsg);
                                    }
                                    error_steps = "error_steps: 5";
                                    decimal.TryParse(Convert.ToString(WorkOrderHeader.MomsPct), out decimal _customer_moms_pct);
                                    error_steps = "error_steps: 5.1";
                                    // VAT is worked out only when the line has none and the
                                    // customer has a positive VAT rate.
                                    if (_Work_Order_Lines.MomsPct == 0.00M && _customer_moms_pct > 0.00M)
                                    {
                                        error_steps = "error_steps: 5.2";
                                        #region Beregn momsen på linien
                                        error_steps = "error_steps: 5.3";
                                        try
                                        {
                                            error_steps = "error_steps: 5.4 - _momsKodeVaren: " + _products_static_list.Salgsmomskode.ToString();
                                            // On an IaltRV of 1000 at 25 %, code 0 adds 250, code
                                            // 1 extracts 200, and code 2 sets everything to 0.
                                            if (_products_static_list.Salgsmomskode == 0)//Hvis varen er 0 betyder det at momsen skal ligges til
                                            {
                                                _Work_Order_Lines.MomsPct = _customer_moms_pct;
                                                decimal _moms = (_Work_Order_Lines.IaltRV) * _customer_moms_pct / Convert.ToDecimal(100);
                                                // Kurs is the rate per 100 units, and a null rate
                                                // counts as 100. For example, 250 at Kurs 750 gives
                                                // 250 / 7.5 = 33.33.
                                                decimal _momsVal = Math.Round(_moms / ((CustomerCurrency.Kurs ?? 100) / 100), 2, MidpointRounding.AwayFromZero);
                                                _Work_Order_Lines.MomsRV = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                _Work_Order_Lines.Moms = Math.Round(_momsVal, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else if (_products_static_list.Salgsmomskode == 1)//Hvis varen er 1 betyder det at momsen skal findes
                                            {
                                                _Work_Order_Lines.MomsPct = _customer_moms_pct;
                                                decimal _moms = (_Work_Order_Lines.IaltRV) - (_Work_Order_Lines.IaltRV) / (1 + (_customer_moms_pct / 100));
                                                decimal _momsVal = Math.Round(_moms / ((CustomerCurrency.Kurs ?? 100) / 100), 2, MidpointRounding.AwayFromZero);
                                                _Work_Order_Lines.MomsRV = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                _Work_Order_Lines.Moms = Math.Round(_momsVal, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else if (_products_static_list.Salgsmomskode == 2) //Hvis varen er 2 betyder det at momsen er 0
                                            {
                                                _Work_Order_Lines.MomsPct = 0.00M;
                                                _Work_Order_Lines.MomsRV = 0.00M;
                                                _Work_Order_Lines.Moms = 0.00M;
                                            }
                                            error_steps = "error_steps: 5.5";
                                        }
                                        catch
                                        {
                                            MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsorder", Name = "Moms på en linje", ShortText = "Momsudregning på linjen mangler.", Text = "Momsudregning på linjen mangler.", ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr) + " LinjeNr: " + o.LinieNr, Annex_no = WorkOrderHeader.BilagsNr, LineNo = o.LinieNr, BreakSwitch = false };
                                            MsgArray.Add(msgd);
                                        }
                                        #endregion
                                    }
                                    error_steps = "error_steps: 6";

                                    // A zero quantity is reported as an error.
                                    if (_Work_Order_Lines.Antal == decimal.Zero)
                                    {
                                        MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsorder", Name = "Antal på en linje", ShortText = "Antal må ikke være 0.", Text = "Antal må ikke være 0.", ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr) + " LinjeNr: " + o.LinieNr, Annex_no = WorkOrderHeader.BilagsNr, LineNo = o.LinieNr, BreakSwitch = false };
                                        MsgArray.Add(msgd);
                                    }
                                    error_steps = "error_steps: 7";
                                    decimal _ialt = 0.00M;
                                    decimal _ialtRV = 0.00M;
                                    // The line total is recalculated and compared with IaltRV; any
                                    // difference is reported as a discount error.
                                    GlobalFunctionsFunc.CalcTotalLine(_Work_Order_Lines.Antal, _Work_Order_Lines.PrisRV, _Work_Order_Lines.PrisRV, _Work_Order_Lines.RabatPct, ref _ialt, ref _ialtRV);
                                    error_steps = "error_steps: 8";
                                    if (_ialt != _Work_Order_Lines.IaltRV)
                                    {
                                        MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsorder", Name = "Linje rabat", ShortText = "Fejl i rabatten.", Text = "Fejl i rabatten.", ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr) + " LinjeNr: " + o.LinieNr, Annex_no = WorkOrderHeader.BilagsNr, LineNo = o.LinieNr, BreakSwitch = false };
                                        MsgArray.Add(msgd);
                                    }
                                }
                                else
                                {
                                    MsgList msgd = new MsgList { Type = "ERROR", NameLabel = "Arbejdsorder", Name = "Vare på linje", ShortText = "Vare " + o.VareNr + "  findes ikke eller er ikke sat til aktiv.", Text = "Vare " + o.VareNr + " findes ikke eller er ikke sat til aktiv.", ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr) + " LinjeNr: " + o.LinieNr, Annex_no = WorkOrderHeader.BilagsNr, LineNo = o.LinieNr, BreakSwitch = false };
                                    MsgArray.Add(msgd);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // Any exception on a line is reported and logged with its step marker,
                            // and the next line is still checked.
                            MsgList msgd = new MsgList();
                            msgd.Type = "ERROR";
                            msgd.NameLabel = "Arbejdsorder";
                            msgd.Name = "System fejl";
                            msgd.ShortText = "Der er opstået en fejl ved validering af linjerne";
                            msgd.Text = ex.Message;
                            msgd.ExtraText = "Bilagsnr: " + Convert.ToString(WorkOrderHeader.BilagsNr) + " LinjeNr: " + o.LinieNr + 1 + " error_steps: " + error_steps;
                            msgd.BreakSwitch = false;
                            MsgList addMsg = msgd;
                            MsgArray.Add(addMsg);
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookedWorkOrders.cs Validate_InvoiceLines (#str_linietype)", ex, "error_steps: " + error_steps);
                        }
                    }
                }
            }
            #endregion

            // An empty list means no check found a problem.
            return MsgArray;
        }

        /// <summary>
        /// Recalculates a stored line in place. Pris is set from the other price column at the
        /// customer's rate, profit and price follow the chosen approach, and then totals, excise
        /// and VAT are recalculated. Lines with Id 0 or below are left alone. Exceptions in the
        /// reading and totalling steps are swallowed or logged, and the fields set so far remain.
        /// </summary>
        private static void CalcLineFromEntity(OPGHVD_TMP WorkOrderHeader, ref OPGLIN_TMP WoLine, VALUTA CustomerCurrency, cal_line_approach _approach)
        {
            decimal _remaining_discount_pct = 0.00M;
            decimal _quantity = 0.00M;
            decimal _sales_price = 0.00M;
            decimal _sales_price_val = 0.00M;
            decimal _cost_price = 0.00M;
            decimal _avance_val = 0.00M;
            decimal _list_price_from_product = 0.00M;
            decimal _amountRV = 0.00M;
            decimal _excise_amountRV = 0.00M;
            decimal _excise_tax_DK = 0.00M;
            decimal _excise_Val = 0.00M;
            decimal _excise_RV = 0.00M;
            int _tax_code = -1;
            decimal _pct_vat = 0.00M;
            // Only stored lines are recalculated.
            if (WoLine.Id > 0)
            {
                #region 1 - alle poster udlæses i variable

                try
                {
                    _remaining_discount_pct = WoLine.RabatPct;
                    _quantity = WoLine.Antal;
                    _sales_price = WoLine.PrisRV;
                    // Kurs is per 100 units and a null rate counts as 100. For example, 750 at
                    // Kurs 750 gives a Pris of 100.00.
                    _sales_price_val = Math.Round(_sales_price / ((CustomerCurrency.Kurs ?? 100) / 100), 2, MidpointRounding.AwayFromZero);
                    WoLine.Pris = _sales_price_val;
                    _cost_price = WoLine.VareKøbsPris;
                    _avance_val = WoLine.avance;
                    _list_price_from_product = WoLine.list_price;
                    decimal.TryParse(Convert.ToString(WoLine.AfgiftPrEnhedRV), out _amountRV);
                    _pct_vat = WoLine.MomsPct;
                    int.TryParse(Convert.ToString(WoLine.VareMomsKode), out _tax_code);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs CalclineFromEntity (#_discount_pct)", ex, "");
                }
                #endregion
                #region 2 - udregningerne foregår
                decimal _prelimitary_sales_price = 0.00M;
                // The header's own profit base comes first; the global setting is used only when
                // the header does not use its own rules.
                if (WorkOrderHeader.UseCalcLineProfit == true)
                {
                    if (WorkOrderHeader.CalcLineProfitPriceType == "cost_price")
                    {
                        _prelimitary_sales_price = _cost_price;
                    }
                    else if (WorkOrderHeader.CalcLineProfitPriceType == "list_price")
                    {
                        _prelimitary_sales_price = _list_price_from_product;
                    }
                }
                else if (sales_settings.cal_avance_from == "cost_price")
                {
                    _prelimitary_sales_price = _cost_price;
                }
                else if (sales_settings.cal_avance_from == "list_price")
                {
                    _prelimitary_sales_price = _list_price_from_product;
                }

                // A zero base resets the profit to 0, and the price is left unchanged.
                if (_prelimitary_sales_price != 0.00M)
                {
                    if (_approach == cal_line_approach.from_profit)
                    {
                        decimal new_sales_price = Math.Round((_prelimitary_sales_price * (1.00M + (_avance_val / 100.00M))), 2, MidpointRounding.AwayFromZero);
                        // For example, a base of 80 with a profit of 25 gives 100.00. A result
                        // within 0.12 of the current price keeps the current price.
                        if (Math.Abs(new_sales_price - _sales_price) < 0.12M)
                        {//I visse spsager vil der være afrundingsdiffferancer fordi stk pris rettes og ikke den vigtigere faktiske pris
                            new_sales_price = _sales_price;
                        }
                        else
                        {
                            _sales_price = new_sales_price;
                        }

                        WoLine.PrisRV = new_sales_price;
                        decimal new_sales_price_val = Math.Round(new_sales_price / ((CustomerCurrency.Kurs ?? 100) / 100), 2, MidpointRounding.AwayFromZero);
                        WoLine.Pris = new_sales_price_val;
                        _sales_price_val = new_sales_price_val;
                    }
                    if (_approach == cal_line_approach.from_price)
                    {
                        // For example, a price of 100 on a base of 80 gives a profit of 25.00000,
                        // rounded to five places.
                        decimal _avance_val_calc_tmp = Math.Round(((_sales_price / _prelimitary_sales_price) - 1.00M) * 100.00M, 5, MidpointRounding.AwayFromZero);
                        WoLine.avance = _avance_val_calc_tmp;
                    }
                }
                else
                {
                    // Without a base, profit cannot be derived and is set to 0.
                    WoLine.avance = 0.00M;
                }
                try
                {
                    decimal _new_total_line_amount = 0.00M;
                    decimal _new_total_line_amountRV = 0.00M;
                    decimal _tax_pct = 0.00M;
                    decimal _tax_base = 0.00M;
                    decimal _tax = 0.00M;
                    decimal _taxRV = 0.00M;

                    #region 3 - Udregningerne udskrives i variable i recorden

                    // The line total is calculated in both price columns from quantity, price and
                    // discount.
                    GlobalFunctionsFunc.CalcTotalLine(_quantity, _sales_price_val, _sales_price, _remaining_discount_pct, ref _new_total_line_amount, ref _new_total_line_amountRV);

                    _excise_amountRV = Math.Round(_amountRV, 2, MidpointRounding.AwayFromZero);

                    _excise_tax_DK = 0.00M;
                    _excise_Val = 0.00M;
                    _excise_RV = 0.00M;
                    // Excise tax is calculated with the customer's currency rate, counting a null
                    // rate as 100.
                    GlobalFunctionsFunc.CalcTotalLine_excise_tax(_quantity, _excise_amountRV, CustomerCurrency.Kurs ?? 100, CustomerCurrency.Valuta, ref _excise_tax_DK, ref _excise_Val, ref _excise_RV);

                    GlobalFunctionsFunc.CalcVatAmountSalesItem(_new_total_line_amount, _new_total_line_amountRV, _excise_Val, _excise_RV, _tax_code, _pct_vat, ref _tax_pct, ref _tax_base, ref _tax, ref _taxRV);


                    #endregion

                    // The results are written back only if every calculation in this block
                    // succeeded.
                    WoLine.AfgiftPrEnhed = _excise_tax_DK;
                    WoLine.AfgiftPrEnhedRV = _excise_amountRV;
                    WoLine.AfgiftPrLine = _excise_Val;
                    WoLine.AfgiftPrLineRV = _excise_RV;

                    WoLine.Ialt = _new_total_line_amount;
                    WoLine.IaltRV = _new_total_line_amountRV;
                    WoLine.Moms = _tax;
                    WoLine.MomsRV = _taxRV;
                }
                catch
                {
                }
                #endregion
            }
            return;
        }
        /// <summary>
        /// chek work order lines
        /// </summary>
        /// <param name="InvoiceHeader"></param>
        /// <param name="InvoiceLines"></param>
        /// <returns></returns>
        public static List<MsgList> ValidateLines_(OPGHVD_TMP InvoiceHeader, List<OPGLIN_TMP> InvoiceLines)
        {
            // Always returns an empty list; the header and lines are not read.
            List<MsgList> MsgArray = new List<MsgList>();
            return MsgArray;
        }
    }
}
