/*
 * Runs two scenarios through the main-form host: the archive of posted purchase orders, whose
 * fields are read by reflection as the grid's active row changes, and the till, whose private key
 * and click handlers are invoked directly to log in, ring items, park a receipt, fetch it back and
 * pay. Field, Call and Key reach private members by reflection; Key passes the form as sender with
 * a KeyEventArgs. Modal dialogs are answered by the OnDialog callback, and each test removes its
 * seeded rows before and after with one SQL batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Dallelix;
using GlobalFormLib;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    [Collection("Database")]
    public class PurchaseArchiveAndParkTests
    {
        /// <summary>
        /// Searches public and non-public instance fields; a missing name gives a
        /// NullReferenceException and a wrong T an InvalidCastException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Only non-public instance methods are found, so a public handler cannot be called this
        /// way.
        /// </summary>
        private static void Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        private static void Key(Form form, string handler, Keys key) => Call(form, handler, form, new KeyEventArgs(key));

        // "Bogførte købsordre": two orders of a creditor posted with the total check ticked (control amounts 187,50 and
        // 125,00); the archive opens without a fault, and each order picked shows its totals and its control amount.
        [Fact]
        public void Posted_purchase_orders_show_their_totals_and_control_amounts()
        {
            const string clean = "DELETE FROM PurchTable WHERE FakKundeNr = 'PA-K1'; DELETE FROM Kreditor WHERE KreditorNr = 'PA-K1'";
            _ = MainFormHost.Main;
            Exec(clean);
            // Order 91801 is 150 net plus 37,50 VAT, 187,50 in all, and 91802 is 100 plus 25, 125;
            // each has the total check on with a control value equal to its total, so the error
            // text is expected empty. @d gives both orders today's date.
            Exec("INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'PA-K1', 'Arkiv Leverandør', 1, 'DKK', 2, 2, 1, 1);"
                + " INSERT INTO PurchTable (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn, Valuta, Subtotal, Moms, Ialt, use_total_check, total_check_value) VALUES"
                + " (1, 5, 91801, @d, 'PA-K1', 'Arkiv Leverandør', 'DKK', 150, 37.5, 187.5, 1, 187.5), (1, 5, 91802, @d, 'PA-K1', 'Arkiv Leverandør', 'DKK', 100, 25, 125, 1, 125)",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today));
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            try
            {
                using (var form = MainFormHost.Open<PurchaseOrder>("Purchase", "Bogførte købsordre", "", 1))
                {
                    Assert.True(form != null && form.FormIsArchive);
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    // shown joins number, subtotal, VAT, total, check box, control value and error
                    // text with |. The expected strings use comma decimals, so they depend on the
                    // culture the test runs under, and the control value goes through
                    // Convert.ToDecimal, giving 187,5 and 125 without padding.
                    Func<string> shown = () => string.Join("|", Field<Control>(form, "tbBilagsnr").Text, Field<Control>(form, "TbSubtotal").Text, Field<Control>(form, "tbMoms").Text,
                        Field<Control>(form, "tbTotal").Text, Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "cb_use_total_check").Checked,
                        Convert.ToDecimal(Field<UltraNumericEditor>(form, "tbx_total_check_value").Value), Field<Control>(form, "tbx_total_check_error").Text);
                    // Opened without a fault; each order picked shows its totals and control amount, which agree.
                    Assert.Empty(MainFormHost.Dialogs);
                    foreach (var order in new[] { "91801|150,00|37,50|187,50|True|187,5|", "91802|100,00|25,00|125,00|True|125|" })
                    {
                        // Setting ActiveRow moves the form to the picked order; the row is found
                        // by the document number, the first field of the expected string.
                        orders.ActiveRow = orders.Rows.First(r => Convert.ToString(r.Cells["BilagsNr"].Value) == order.Split('|')[0]);
                        Assert.Equal(order, shown());
                    }
                }
                Assert.Empty(MainFormHost.Dialogs);
                Assert.Empty(MainFormHost.Errors);
            }
            finally { Exec(clean); }
        }

        // "Dallelix Kasse": a clerk rings up two items (125 and 45 with VAT) and parks the receipt with the park key; logged in
        // again, the same key on the empty receipt offers the parked one, which comes back with its two lines and its 170; a
        // third item is added and the receipt paid in cash, and its invoice holds the three lines.
        [Fact]
        public void Till_fetches_a_parked_receipt_back_and_sells_it_with_one_more_item()
        {
            _ = MainFormHost.Main;
            // Children go before parents: sale and pay lines before their receipts, parked lines
            // before parked receipts, invoice lines before invoice heads, then ledger entries,
            // postings, the customer, the employee, the products, their transactions and the pay
            // type.
            const string clean = "DELETE FROM PosLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 96); DELETE FROM PosPayLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 96);"
                + " DELETE FROM PosLinePark WHERE Id IN (SELECT Id FROM PosKartPark WHERE KasseNo = 96); DELETE FROM PosKartPark WHERE KasseNo = 96;"
                + " DELETE FROM PosKart WHERE KasseNo = 96; DELETE FROM PosKasseKart WHERE KasseNo = 96; DELETE FROM PosPayType WHERE PayType = 'PK-Kontant';"
                + " DELETE FROM Medarbejder WHERE PosUserId = 96; DELETE FROM Vare WHERE VareNr IN ('PK-V1', 'PK-V3'); DELETE FROM InvenTransactions WHERE item_number IN ('PK-V1', 'PK-V3');"
                + " DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PK-1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PK-1';"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PK-1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'PK-1'; DELETE FROM Debpost WHERE KontoNr = 'PK-1';"
                + " DELETE FROM Finansposter WHERE Tekst LIKE '%(D:PK-1 %'; DELETE FROM Debitor WHERE DebitorNr = 'PK-1'";
            Exec(clean);
            // The sale prices 100 and 36 ring up as 125 and 45 with VAT, 170 in all; a second
            // PK-V1 later brings the sale to 295. The pay type is a counted type marked as
            // rounding with RoundTo 0.5.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'PK-1', 'Kontantkunde', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, is_active) VALUES (1, 'PK-V1', 1, 'Kaffe', 40, 100, 2, 1), (1, 'PK-V3', 1, 'Kage', 10, 36, 2, 1);"
                + " INSERT INTO Medarbejder (Company, Name, IsActive, IsPosUser, PosUserId, PosUserName) VALUES (1, 'Ida Holm', 1, 1, 96, 'Ida');"
                + " INSERT INTO PosKasseKart (Company, KasseNo, KasseTekst, Locked, DebitorNo, MorgenBeholdning, PrintBonDirect) VALUES (1, 96, 'Kasse 96', 0, 'PK-1', 500, 0);"
                + " INSERT INTO PosPayType (Company, PayType, IsCountType, IsBetalingsKort, IsAutomaticCard, IsRoundingType, RoundTo, MergeType, IsActive) VALUES (1, 'PK-Kontant', 1, 0, 0, 1, 0.5, 0, 1)");
            ProductTools.GetStaticProductsList(true);
            MainFormHost.Errors.Clear();
            var messages = new List<string>();
            bool picked = false;
            MainFormHost.OnDialog = f =>
            {
                // The till choice is answered once; the Enter button is clicked through
                // BeginInvoke, so the click runs from the message loop after the dialog has been
                // shown.
                if (f is LandaroPosKasseValg valg && !picked)
                {
                    picked = true;
                    valg.tbKasseNo.Text = "96";
                    valg.BeginInvoke(new Action(() => Field<Button>(valg, "buEnter").PerformClick()));
                    return true;
                }
                if (f is SelectSearchFromGridForm_2 pick)
                {
                    // The clerk picks the one parked receipt offered.
                    messages.Add("offered " + pick.gridValgFrom.Rows.Count);
                    pick.DialogResult = DialogResult.OK;
                    return true;
                }
                if (f is NorroNixShow pay)
                {
                    try
                    {
                        // The payment is entered and then confirmed by calling the two handlers in
                        // that order; the recorded DialogResult shows whether the dialog accepted
                        // it.
                        Field<Control>(pay, "ucbPayType").Text = "PK-Kontant";
                        Field<UltraNumericEditor>(pay, "TbxPayNow").Value = 300m;
                        Call(pay, "buMakeBetaling_Click", pay, EventArgs.Empty);
                        Call(pay, "buOk_Click", pay, EventArgs.Empty);
                        messages.Add("paid " + pay.DialogResult);
                    }
                    finally { if (pay.DialogResult != DialogResult.OK) pay.Close(); }
                    return true;
                }
                // Any other dialog has its private msgbox_text recorded, or an empty string when
                // the field is absent, and is reported as not handled here.
                messages.Add(Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)));
                return false;
            };
            LandaroPosSale2 till = null;
            try
            {
                till = MainFormHost.Open<LandaroPosSale2>("Pos", "Dallelix Kasse", "", 0);
                // The recorded messages become the failure text, so a till that does not open
                // shows why.
                Assert.True(till != null, string.Join("\n", messages));
                var grid = Field<UltraGrid>(till, "GridItems");
                var total = Field<UltraNumericEditor>(till, "tbTotalBelobSalg");
                // login, ring and parkKey drive the till as a clerk does: ring enters a product
                // number, presses Return and then F3, and parkKey sends the park action as display
                // text.
                Action login = () =>
                {
                    Field<RichTextBox>(till, "TbxEmployeeNo").Text = "96";
                    Key(till, "TbxEmployeeNo_KeyDown", Keys.Return);
                };
                Action<string> ring = item =>
                {
                    Field<Control>(till, "tbDisplay").Text = item;
                    Key(till, "tbDisplay_KeyDown", Keys.Return);
                    Call(till, "buF3_Click", till, EventArgs.Empty);
                };
                Action parkKey = () =>
                {
                    Field<Control>(till, "tbDisplay").Text = "actionbutton_parkbon";
                    Key(till, "tbDisplay_KeyDown", Keys.Return);
                };
                login();
                ring("PK-V1");
                ring("PK-V3");
                parkKey();
                // After parking, the grid is empty and exactly one parked receipt exists for till
                // 96.
                Assert.Contains(messages, m => m.StartsWith("Den aktuelle bon/salg er parkeret under bruger: ( Ida )"));
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(1L, Convert.ToInt64(Exec("SELECT COUNT(*) FROM PosKartPark WHERE KasseNo = 96")));

                // On the empty receipt the same key offers the parked receipts instead of parking,
                // and the pick dialog records how many rows it shows.
                login();
                parkKey();
                Assert.Contains("offered 1", messages);
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(170m, Convert.ToDecimal(total.Value));
                // Fetching the receipt back leaves no parked receipt for till 96.
                Assert.Equal(0L, Convert.ToInt64(Exec("SELECT COUNT(*) FROM PosKartPark WHERE KasseNo = 96")));

                ring("PK-V1");
                Assert.Equal(3, grid.Rows.Count);
                Call(till, "buBetaling_Click", till, EventArgs.Empty);
                Assert.Contains("paid OK", messages);
                Assert.Empty(MainFormHost.Errors);
                // The customer's invoice must have three lines and ledger entries summing to
                // 295.00.
                Assert.Equal("3|295.00", Convert.ToString(Exec(
                    "SELECT CAST((SELECT COUNT(*) FROM FAKLIN l WHERE l.FakHvd_id = h.id) AS varchar(5)) + '|' + CAST((SELECT SUM(d.BelobRV) FROM Debpost d WHERE d.KontoNr = 'PK-1' AND d.BilagsNr = h.BilagsNr) AS varchar(20))"
                    + " FROM FAKHVD h WHERE h.FakKundeNr = 'PK-1'")));
            }
            finally
            {
                // The hook is cleared and the till disposed before the rows are deleted.
                MainFormHost.OnDialog = null;
                till?.Dispose();
                Exec(clean);
            }
        }
    }
}
