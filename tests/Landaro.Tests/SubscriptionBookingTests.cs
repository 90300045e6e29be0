/*
 * Seeds two customers with subscription cards and drives the subscription run so each gets one
 * draft invoice. One draft is then booked on the sales order screen and the other through mass
 * invoicing, with the queues run after each. Last, each customer's invoice total, debtor entries
 * and ledger lines are checked per account. Dialogs are answered by a handler put on
 * MainFormHost.OnDialog. The collective account and sales rule are set first because booking needs
 * them. Handler, booking list, cached accounts and records are all reset in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Landaro.ABB;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The drafts of "Abonnementskørsel" (020 AbbCharging) made invoices: one opened and booked on "Salgsordre", the other
    // booked by "Massefakturering", each posted by the main form's task loop. The customer group's collective account is
    // set on "Debitorgrupper" and the sales account rule typed on "Salgskontering".
    [Collection("Database")]
    public class SubscriptionBookingTests
    {
        /// <summary>
        /// Deletes children before parents: ledger entries through the invoices' voucher numbers,
        /// then documents, invoice lines and headers, drafts, debtor entries, subscription data,
        /// items and customers. It also wipes all of company 1's KONTSALE rules, clears group 1's
        /// collective account and removes both accounts, so the test can run again after a failed
        /// run.
        /// </summary>
        private const string Clean = "DELETE FROM Finansposter WHERE Company = 1 AND BilagsNr IN (SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr IN ('SB-1', 'SB-2'));"
            + " DELETE FROM DocInvoice WHERE invoice_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr IN ('SB-1', 'SB-2'));"
            + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr IN ('SB-1', 'SB-2')); DELETE FROM FAKHVD WHERE FakKundeNr IN ('SB-1', 'SB-2');"
            + " DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr IN ('SB-1', 'SB-2')); DELETE FROM FAKHVD_TMP WHERE FakKundeNr IN ('SB-1', 'SB-2');"
            + " DELETE FROM Debpost WHERE KontoNr IN ('SB-1', 'SB-2'); DELETE FROM AbbLines WHERE DebitorNr IN ('SB-1', 'SB-2'); DELETE FROM AbbKart WHERE DebitorNr IN ('SB-1', 'SB-2');"
            + " DELETE FROM AbbType WHERE TypeBeskrivelse IN ('SB-Service', 'SB-Licens'); DELETE FROM Vare WHERE VareNr IN ('SB-V1', 'SB-V2'); DELETE FROM Debitor WHERE DebitorNr IN ('SB-1', 'SB-2');"
            + " DELETE FROM KONTSALE WHERE Company = 1; UPDATE DEBGRP SET SamleFinansNr = NULL WHERE Company = 1 AND GruppeNr = 1; DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('1010', '5600')";

        [Fact]
        public void Subscription_runs_drafts_are_booked_by_Salgsordre_and_by_Massefakturering()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            // The first day of the current month, used as both StartDato and NextFaktura; on any
            // day of a month it gives that month's 1st.
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Exec(Clean);
            // The user's own records: the chart's sales and debtor accounts, the customers, items, subscription types, and two
            // cards of two lines each, due this month.
            Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, KontoType, account_no) VALUES (1, '1010', 'Salg', 'Konto', 1010), (1, '5600', 'Debitorer', 'Konto', 5600);"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'SB-1', 'Abonnent Et', 1, 'DKK', 1, 1, 1, 1), (1, 'SB-2', 'Abonnent To', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'SB-V1', 1, 'Service', 0, 100, 0, 0, '', 1), (1, 'SB-V2', 1, 'Licens', 0, 50, 0, 0, '', 1);"
                + " INSERT INTO AbbType (Company, TypeBeskrivelse, VareNr) VALUES (1, 'SB-Service', 'SB-V1'), (1, 'SB-Licens', 'SB-V2');"
                + " INSERT INTO AbbKart (AbbNr, Company, DebitorNr, KontaktId, Status) VALUES (9961, 1, 'SB-1', 0, 2), (9962, 1, 'SB-2', 0, 2);"
                + " INSERT INTO AbbLines (AbbNr, AbbType, Company, DebitorNr, Tekst, Antal, Pris, Ialt, StartDato, NextFaktura, Interval, PriceFromVare, PrintTextLine, PrintTypeText, PrintPeriodText, line_no, VareNr)"
                + " SELECT c.AbbNr, t.Id, 1, c.DebitorNr, v.Navn, c.Antal, v.StdSalg, c.Antal * v.StdSalg, @first, @first, 0, 0, 0, 0, 0, t.Id, v.VareNr"
                + " FROM (VALUES (9961, 'SB-1', 'SB-V1', 2), (9961, 'SB-1', 'SB-V2', 1), (9962, 'SB-2', 'SB-V1', 1), (9962, 'SB-2', 'SB-V2', 1)) c (AbbNr, DebitorNr, VareNr, Antal)"
                + " JOIN Vare v ON v.VareNr = c.VareNr JOIN AbbType t ON t.VareNr = c.VareNr", new SqlParameter("@first", first));
            // Cached lists are dropped or reloaded after the inserts so the screens see the new
            // accounts, customers and items.
            GlobalVar.FinancialAccountList = null;
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            // Records forms already handled, so each prompt or mass-invoicing form instance is
            // acted on only the first time the handler sees it.
            var answered = new System.Collections.Generic.HashSet<Form>();
            // Returns true for the dialogs it handles (and for a mass-invoicing form seen before)
            // and false for any other form.
            MainFormHost.OnDialog = f =>
            {
                if (f.Text.StartsWith("Opkrævningskørsel")) f.DialogResult = DialogResult.Yes;
                else if (f is Shared_forms.BookSalesOrderPrompt book)
                {
                    book.CbPayment.Value = 1;
                    // The first time this prompt instance is seen, with payment choice 1, it is
                    // accepted; if the same instance comes again it is cancelled.
                    f.DialogResult = answered.Add(f) ? DialogResult.OK : DialogResult.Cancel;
                }
                else if (f is Salg.Forms.MassInvoicing mass && answered.Add(f))
                    // Status "FaktureretIkkeAfsluttet" (the run's drafts) chosen, SB-2's draft alone checked, then submitted.
                    mass.BeginInvoke((Action)(() =>
                    {
                        // Posted to the form's own message loop with BeginInvoke, so it runs once
                        // the form is processing messages rather than inside this handler.
                        Field<UltraListView>(mass, "lv_ordrestatus").Items.Cast<UltraListViewItem>().Single(i => Convert.ToString(i.Tag) == "11").CheckState = CheckState.Checked;
                        foreach (UltraListViewItem i in Field<UltraListView>(mass, "lv_invoices").Items)
                            i.CheckState = i.SubItems["Debitor nr."].Value as string == "SB-2" ? CheckState.Checked : CheckState.Unchecked;
                        // The private submit handler is invoked directly, with the form as sender.
                        Call(mass, "Btn_submit_Click", mass, EventArgs.Empty);
                        // Closed only if submitting has not already disposed it.
                        if (!mass.IsDisposed) mass.Close();
                    }));
                else return f is Salg.Forms.MassInvoicing;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.Customer.DebitorGrupper>("Sales", "Debitorgrupper", "", 4))
                {
                    SalesOrderJobTests.Tool(form, "edit");
                    var account = Field<Control>(form, "eSamlekonto");
                    account.Text = "5600";
                    // Setting Text alone does not update the bound data until validation, so each
                    // binding is written before saving.
                    foreach (Binding b in account.DataBindings) b.WriteValue();
                    SalesOrderJobTests.Tool(form, "save");
                }
                using (var form = MainFormHost.Open<Functions.RegisterForm>("Settings", "Salgskontering", "", 1))
                {
                    // The add row is made active so the typed cells create a new rule: item and
                    // customer groups 0 to 999 are sold to account 1010.
                    form.gridRegister.ActiveRow = form.gridRegister.Rows.TemplateAddRow;
                    foreach (var (column, text) in new[] { ("FraVareGruppe", "0"), ("TilVareGruppe", "999"), ("FraDebitorGruppe", "0"), ("TilDebitorGruppe", "999"), ("VareSalgFinansNr", "1010") })
                        SalesOrderJobTests.TypeCell(form.gridRegister, column, text);
                    Field<ToolStrip>(form, "toolStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "Gem").PerformClick();
                }

                // The run for the month, both cards marked and approved: a draft a card.
                using (var run = MainFormHost.Open<AbbCharging>("Sales", "Abonnementskørsel"))
                {
                    // Only SB- customers are marked, so cards of other customers in the database
                    // are not invoiced by this run.
                    foreach (DataRow r in Field<DataTable>(run, "InvLines").Rows)
                        r["MakeThisDebitor"] = r["DebitorNr"] is string d && d.StartsWith("SB-");
                    Call(run, "uBuGodkend_Click", run, EventArgs.Empty);
                }
                // One draft per customer is expected.
                int draft1 = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'SB-1'")), draft2 = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'SB-2'"));

                // SB-1's draft opened with its lines on "Salgsordre" and booked.
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    // The draft is found by its id among the listed orders and loaded with its
                    // lines.
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == draft1);
                    SalesOrderJobTests.Tool(form, "indlæs");
                    // Rows with an empty VareNr are filtered out before comparing the lines.
                    Assert.Equal(new[] { "SB-V1", "SB-V2" }, Field<UltraGrid>(form, "GridLines").Rows.Select(r => Convert.ToString(r.Cells["VareNr"].Value)).Where(v => v != ""));
                    SalesOrderJobTests.Tool(form, "book");
                    // Booking puts the draft on GlobalVar.SalesOrderToBook; RunQueues then posts
                    // it.
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == draft1);
                }
                RunQueues();
                // SB-2's draft booked by "Massefakturering".
                MainFormHost.Open<Form>("Sales", "MassInvoicing", "", 3);
                // Opening mass invoicing with the handler above submits SB-2's draft, which must
                // then be on the booking list.
                Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == draft2);
                RunQueues();

                // The collected errors are joined into the failure message.
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                // Booking both drafts leaves none of them in FAKHVD_TMP.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE FakKundeNr IN ('SB-1', 'SB-2')")));
                // 2 x 100 + 50 and 100 + 50 with 25 % VAT: the invoice, the customer's entry, and the ledger (sales, VAT, collective
                // account) balanced.
                foreach (var (customer, net) in new[] { ("SB-1", 250m), ("SB-2", 150m) })
                {
                    // The voucher number of the customer's posted invoice, used to select its
                    // ledger entries.
                    var nr = new SqlParameter("@nr", Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = @k", new SqlParameter("@k", customer))));
                    var ledger = new DataTable();
                    // Entries are summed per account and ordered by KontoNr, so the joined string
                    // has a fixed order.
                    new SqlDataAdapter(new SqlCommand("SELECT KontoNr, SUM(BelobRV) FROM Finansposter WHERE Company = 1 AND BilagsNr = @nr GROUP BY KontoNr ORDER BY KontoNr", new SqlConnection(Conn)) { Parameters = { nr } }).Fill(ledger);
                    // For SB-1, net 250 gives total 312.50, debtor 312.50, 1010 at -250.00, VAT
                    // account 14100 at -62.50 and 5600 at 312.50; the sales and VAT credits
                    // balance the 5600 debit.
                    Assert.Equal($"{net * 1.25m:0.00}|{net * 1.25m:0.00}|1010:{-net:0.00}|14100:{-net / 4:0.00}|5600:{net * 1.25m:0.00}", string.Join("|",
                        new[] { Exec("SELECT Ialt FROM FAKHVD WHERE FakKundeNr = @k", new SqlParameter("@k", customer)), Exec("SELECT SUM(BelobRV) FROM Debpost WHERE KontoNr = @k", new SqlParameter("@k", customer)) }
                        .Select(v => $"{Convert.ToDecimal(v):0.00}").Concat(ledger.Rows.Cast<DataRow>().Select(r => $"{r[0]}:{Convert.ToDecimal(r[1]):0.00}"))));
                }
            }
            finally
            {
                // The handler is removed so later tests' dialogs are not answered by it, the
                // booking list is emptied, and records and cached accounts are cleared.
                MainFormHost.OnDialog = null;
                GlobalVar.SalesOrderToBook.Clear();
                Exec(Clean);
                GlobalVar.FinancialAccountList = null;
            }
        }
    }
}
