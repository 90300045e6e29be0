using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Landaro.ABB;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The subscription run (020 AbbCharging, key "Abonnementskørsel") and the subscription card (020 AbbKart) as the
    // CRM list and the customer card open it.
    [Collection("Database")]
    public class SubscriptionTests
    {
        [Fact]
        public void Subscription_run_lists_the_active_subscription_lines_due_in_the_month()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Exec("DELETE FROM AbbLines WHERE Company = 1 AND AbbNr IN (9901, 9902); DELETE FROM AbbKart WHERE Company = 1 AND AbbNr IN (9901, 9902);"
                + " DELETE FROM Debitor WHERE Company = 1 AND DebitorNr = 'QS-1';"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'QS-1', 'Abonnent', 1);"
                + " INSERT INTO AbbKart (AbbNr, Company, DebitorNr, Status) VALUES (9901, 1, 'QS-1', 2), (9902, 1, 'QS-1', 0);"
                + " INSERT INTO AbbLines (AbbNr, Company, DebitorNr, Tekst, Antal, Pris, Ialt, StartDato, NextFaktura) VALUES"
                + " (9901, 1, 'QS-1', 'Aktiv', 1, 100, 100, @first, @first), (9902, 1, 'QS-1', 'Tilbud', 1, 100, 100, @first, @first)",
                new System.Data.SqlClient.SqlParameter("@first", first));
            try
            {
                using (var frm = MainFormHost.Open<AbbCharging>("Sales", "Abonnementskørsel"))
                {
                    var lines = (DataTable)typeof(AbbCharging).GetField("InvLines", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                    var abbNrs = lines.AsEnumerable().Where(r => r["DebitorNr"].ToString() == "QS-1").Select(r => Convert.ToInt32(r["AbbNr"])).ToList();
                    Assert.Equal(new[] { 9901 }, abbNrs);
                }
            }
            finally
            {
                Exec("DELETE FROM AbbLines WHERE Company = 1 AND AbbNr IN (9901, 9902); DELETE FROM AbbKart WHERE Company = 1 AND AbbNr IN (9901, 9902); DELETE FROM Debitor WHERE Company = 1 AND DebitorNr = 'QS-1'");
                File.Delete(file);
            }
        }

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // Raises the screen's ribbon handler for a tool key, as a click on the tool does.
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        [Fact]
        public void Card_opened_for_a_customer_with_one_subscription_shows_that_card_and_saves_its_status()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            const string clean = "DELETE FROM AbbKart WHERE DebitorNr IN ('ABB-1', 'ABB-2'); DELETE FROM Debitor WHERE DebitorNr IN ('ABB-1', 'ABB-2')";
            Exec(clean);
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'ABB-1', 'Abonnent', 1), (1, 'ABB-2', 'Anden kunde', 1);"
                + " INSERT INTO AbbKart (AbbNr, Company, DebitorNr, KontaktId, Status) VALUES (9101, 1, 'ABB-1', 0, 2), (9102, 1, 'ABB-2', 0, 2)");
            try
            {
                // CRMContacts: new ABB.AbbKart(_contact), title and position, then shown.
                using (var form = new Landaro.ABB.AbbKart("ABB-1") { Text = "Abonnement [ABB-1] Abonnent", StartPosition = FormStartPosition.CenterScreen })
                {
                    form.Show();
                    Application.DoEvents();

                    Assert.Equal(new[] { 9101 }, form._dsAbbCard.Tables["AbbKart"].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["AbbNr"])));
                    Assert.Equal(1, Field<UltraTabControl>(form, "mcTab").SelectedTab.Index);
                    Assert.Equal("9101", Field<UltraTextEditor>(form, "tbAbbNr").Text);

                    Tool(form, "edit");
                    var tbStatus = Field<UltraComboEditor>(form, "tbStatus");
                    tbStatus.SelectedIndex = (int)AbbStatus.Inaktiv;
                    tbStatus.DataBindings["SelectedIndex"].WriteValue();
                    Tool(form, "save");
                }

                // Only the shown card is written; the other customer's card keeps its status.
                Assert.Equal("3|2", Convert.ToString(Exec(
                    "SELECT CAST(k.Status AS varchar(10)) + '|' + CAST((SELECT Status FROM AbbKart WHERE AbbNr = 9102 AND Company = 1) AS varchar(10))"
                    + " FROM AbbKart k WHERE k.AbbNr = 9101 AND k.Company = 1")));
            }
            finally
            {
                File.Delete(file);
                Exec(clean);
            }
        }
    }
}
