using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.PosEntities;

namespace Landaro.Functions
{
    /// <summary>
    /// The POS payment helpers that finishing a sale (FinishPOS) calls: the payment details of the
    /// cards, the register turnover made from them, and the cash journal that posts the payments.
    /// </summary>
    public static class POSFunctions
    {
        /// <summary>
        /// One detail per card with its pay lines, each joined with its pay type. The card's change
        /// stands on its first pay line, as cash when that pay type is counted in the register.
        /// </summary>
        public static List<PosPaymentDetails> BuildPaymentDetailList(List<PosKart> PosKarts)
        {
            List<PosPaymentDetails> details = new List<PosPaymentDetails>();

            using (LandaroPOSEntities _LandaroPOSEntities = new LandaroPOSEntities(EF_Tools.ChangeConnStr("LandaroPOSEntities")))
            {
                foreach (PosKart kart in PosKarts.Where(w => w != null))
                {
                    List<PosPayLineDetails> payLines = new List<PosPayLineDetails>();
                    foreach (PosPayLine line in _LandaroPOSEntities.PosPayLine.Where(w => w.Company == kart.Company && w.Id == kart.Id).OrderBy(w => w.LineNumber).ToList())
                    {
                        PosPayType type = _LandaroPOSEntities.PosPayType.Where(w => w.Company == kart.Company && w.PayType == line.PayType).FirstOrDefault() ?? new PosPayType();
                        decimal change = payLines.Count == 0 ? kart.ByttePenge ?? 0 : 0;
                        payLines.Add(new PosPayLineDetails
                        {
                            PayType = line.PayType, Description = type.PayType, FinansKonto = type.FinansKonto, FinansModKonto = type.FinansModKonto,
                            IsActive = type.IsActive, IsDebitCard = type.IsBetalingsKort, IsCountType = type.IsCountType, IsRoundingType = type.IsRoundingType,
                            IsAutomaticCard = type.IsAutomaticCard, AutomaticToPayType = type.AutomaticToPayType, RoundTo = type.RoundTo, MergeType = type.MergeType,
                            AmountPaid = line.Amount ?? 0, AmountRounded = line.AmountRounded ?? 0, ImmediateSale = line.ImmediateSale,
                            MoneyChangeCash = type.IsCountType == true ? change : 0, MoneyChangeOther = type.IsCountType == true ? 0 : change
                        });
                    }

                    // A pay-in or pay-out (BonSalesType 2) moves its total in or out of the register.
                    decimal total = kart.AmountTotal ?? 0;
                    bool inOut = kart.BonSalesType == 2;
                    details.Add(new PosPaymentDetails
                    {
                        Id = kart.Id, Company = kart.Company, BonNo = kart.BonNo, BonSalesType = kart.BonSalesType, PayInOutCausesId = kart.PayInOutCausesId,
                        Date = Convert.ToString(kart.BonDate), AmountTotal = total, PayLineList = payLines,
                        ImmediateSale = payLines.Any(a => a.ImmediateSale == true),
                        PayIn = inOut && total > 0 ? total : 0, PayOut = inOut && total < 0 ? -total : 0, IsWithDraw = inOut && total < 0
                    });
                }
            }
            return details;
        }

        /// <summary>
        /// The register's turnover from the payment details: sales paid in counted (cash) and other
        /// pay types and the change given, for sales made at the till (immediate) and for invoices.
        /// </summary>
        public static CashRegisterTurnOver BuildCashRegisterTurnOver(List<PosPaymentDetails> PaymentDetails)
        {
            CashRegisterTurnOver t = new CashRegisterTurnOver();
            foreach (PosPaymentDetails detail in PaymentDetails)
            {
                foreach (PosPayLineDetails line in detail.PayLineList ?? new List<PosPayLineDetails>())
                {
                    decimal cash = line.IsCountType == true ? line.AmountPaid ?? 0 : 0;
                    decimal other = line.IsCountType == true ? 0 : line.AmountPaid ?? 0;
                    // The rounding is stored with the opposite sign.
                    t.RoundedDiff += -(line.AmountRounded ?? 0);
                    if (detail.ImmediateSale)
                    {
                        t.SalesCashShop += cash; t.SalesOtherShop += other;
                        t.ChangeCashShop += line.MoneyChangeCash ?? 0; t.ChangeOtherShop += line.MoneyChangeOther ?? 0;
                    }
                    else
                    {
                        t.SalesCashInvoice += cash; t.SalesOtherInvoice += other;
                        t.ChangeCashInvoice += line.MoneyChangeCash ?? 0; t.ChangeOtherInvoice += line.MoneyChangeOther ?? 0;
                    }
                }
                if (detail.ImmediateSale) t.PayOutShop += detail.PayOut ?? 0;
            }
            t.TurnOverShop = t.SalesCashShop + t.SalesOtherShop - t.ChangeCashShop - t.ChangeOtherShop;
            t.TurnOverInvoice = t.SalesCashInvoice + t.SalesOtherInvoice - t.ChangeCashInvoice - t.ChangeOtherInvoice;
            t.TurnOver = t.TurnOverShop + t.TurnOverInvoice;
            return t;
        }

        /// <summary>
        /// Saves the journal and its lines: each payment is booked off the customer to its pay type's
        /// account, a rounding to the fixed rounding account, and the change given back to the
        /// customer leaves the register's cash account. The new journal's id comes back in KladdeId.
        /// </summary>
        public static void BuildPOSFinanceJournal(PosPaidFrom PaidFrom, DateTime FromDate, DateTime ToDate, PosKasseKart _PosKasseKart, LandaroKasseKladde Kladde,
            List<PosPaymentDetails> PaymentDetails, CashRegisterTurnOver TurnOver, string CustomerNo, int VoucherNo, ref int KladdeId)
        {
            using (LandaroPOSEntities _LandaroPOSEntities = new LandaroPOSEntities(EF_Tools.ChangeConnStr("LandaroPOSEntities")))
            {
                KasseKladder journal = new KasseKladder
                {
                    Company = GlobalVar.ActiveId, Kladdenavn = Kladde.Kladddenavn, UserName = Kladde.Username, InUse = Kladde.InUse, Standing = Kladde.Standing,
                    Keep = Kladde.Keep, LastBookedDate = Kladde.LastBookedDate, NummerSerieName = Kladde.NummerSerieName, UdligningerPopup = Kladde.UdligningerPopup,
                    MType = Kladde.MType, MKonto = Kladde.MKonto, Auto_F5 = Kladde.Auto_F5, external_annex_col = Kladde.external_annex_col,
                    unique_guid_tmp = Kladde.unique_guid_tmp, Auto_F5_MKonto = Kladde.Auto_F5_MKonto, manual_number_series = true, annex_no_current = VoucherNo
                };
                _LandaroPOSEntities.KasseKladder.Add(journal);
                _LandaroPOSEntities.SaveChanges();
                KladdeId = journal.id;

                int journalId = journal.id;
                Func<decimal, string, string, string, string, string, KasseKladde> line = (amount, dType, account, offsetAccount, text, postType) => new KasseKladde
                {
                    Company = GlobalVar.ActiveId, KladdeId = journalId, Dato = ToDate.Date, due_date = ToDate.Date, BilagsNr = VoucherNo, DType = dType, DKontoNr = account,
                    MType = "Finans", Mkonto = offsetAccount, Tekst = text, Belob = amount, Netto = amount, BelobRV = amount, NettoRV = amount, Moms = 0.00M, MomsKode = "",
                    Dim = "", Kurs = 100, Valuta = GlobalVar.ActiveStdValuta, Eksternt_BilagsNr = "", post_type = postType, line_no = 0,
                    tax_code = finance_settings.default_no_vat, unique_guid_line = Guid.NewGuid().ToString()
                };

                string voucher = " D:" + CustomerNo + " (" + VoucherNo + ")";
                foreach (PosPaymentDetails detail in PaymentDetails)
                {
                    foreach (PosPayLineDetails pay in (detail.PayLineList ?? new List<PosPayLineDetails>()).Where(w => !string.IsNullOrEmpty(w.FinansKonto)))
                    {
                        decimal amount = pay.AmountPaid ?? 0, rounded = pay.AmountRounded ?? 0, change = (pay.MoneyChangeCash ?? 0) + (pay.MoneyChangeOther ?? 0);
                        if (amount != 0)
                            _LandaroPOSEntities.KasseKladde.Add(line(-amount, "Debitor", CustomerNo, pay.FinansKonto, "Kasse: " + _PosKasseKart.KasseNo + voucher, "deposit"));
                        if (amount != 0 && rounded != 0)
                            _LandaroPOSEntities.KasseKladde.Add(line(rounded, "Debitor", CustomerNo, InMemoryLists.FixedAccounts().RoundingAccount, "Afrunding" + voucher, "deposit"));
                        if (change != 0)
                            _LandaroPOSEntities.KasseKladde.Add(line(change, "Debitor", CustomerNo, _PosKasseKart.FinansKontoBehold,
                                pay.PayType + " hævet fra kasse" + _PosKasseKart.KasseNo + voucher, "deposit"));
                    }
                }
                _LandaroPOSEntities.SaveChanges();
            }
        }
    }
}
