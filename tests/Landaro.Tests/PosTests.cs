using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Dallelix;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The POS screens that PosMenuClicked opens (001 MainformLandaro.6).
    [Collection("Database")]
    public class PosTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        [Fact]
        public void Register_screen_adds_a_register_and_saves_it_for_the_active_company()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM PosKasseKart");
            // A register is set up for a customer, so the screen lists the active ones.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'POS-1', 'Kontantkunde', 1)");
            try
            {
                // As the "Kasse" key opens it.
                using (var form = new LandaroPosKasse { Text = "Kasse opsætning", StartPosition = FormStartPosition.Manual, Top = 0, Left = 0 })
                {
                    form.Show();
                    Application.DoEvents();

                    Tool(form, "add");
                    Tool(form, "save");
                }

                Assert.Equal("1|Kasse 1|1", Convert.ToString(Exec(
                    "SELECT CAST(KasseNo AS varchar(10)) + '|' + KasseTekst + '|' + CAST(Company AS varchar(10)) FROM PosKasseKart")));
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM PosKasseKart");
                Exec("DELETE FROM Debitor WHERE DebitorNr = 'POS-1'");
            }
        }
    }
}
