using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Landaro.CRM;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The CRM settings screens that CrmMenuClicked opens (001 MainformLandaro.2.2, "CRM Nøgleord").
    [Collection("Database")]
    public class CrmTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // Raises the screen's ribbon handler for a tool key, as a click on the tool does.
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        [Fact]
        public void Keyword_screen_adds_a_keyword_and_saves_it_for_the_active_company()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            // The save reads its connection from DbConnectAll.xml next to the program, as the start writes it.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM CRMKeywords");
            try
            {
                using (var form = new CRMKeyWords { Text = "CRM Nøgleord opsætning" })
                {
                    form.Show();
                    Application.DoEvents();

                    Tool(form, "add");
                    var tbKeyWord = Field<UltraTextEditor>(form, "tbKeyWord");
                    tbKeyWord.Text = "Messe 2026";
                    tbKeyWord.DataBindings["Text"].WriteValue();
                    Tool(form, "save");
                }

                Assert.Equal("Messe 2026|1|True|True", Convert.ToString(Exec(
                    "SELECT CrmKeyWord + '|' + CAST(Company AS varchar(10)) + '|' + " +
                    "CASE WHEN ActiveNow = 1 THEN 'True' ELSE 'False' END + '|' + " +
                    "CASE WHEN DefaultInGrid = 1 THEN 'True' ELSE 'False' END FROM CRMKeywords")));
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM CRMKeywords");
            }
        }

        [Fact]
        public void Action_type_screen_adds_an_action_type_and_saves_it_for_the_active_company()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            Exec("DELETE FROM CRMActionTypes");
            try
            {
                using (var form = new CRMActionTypes { Text = "CRM Handlingstyper opsætning" })
                {
                    form.Show();
                    Application.DoEvents();

                    Tool(form, "add");
                    var tbActionType = Field<UltraTextEditor>(form, "tbActionType");
                    tbActionType.Text = "Ring op";
                    tbActionType.DataBindings["Text"].WriteValue();
                    Tool(form, "save");
                }

                Assert.Equal("Ring op|1|False", Convert.ToString(Exec(
                    "SELECT Text + '|' + CAST(Company AS varchar(10)) + '|' + " +
                    "CASE WHEN CreateDoc = 1 THEN 'True' ELSE 'False' END FROM CRMActionTypes")));
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM CRMActionTypes");
            }
        }
    }
}
