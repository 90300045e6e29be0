using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The documents of 017 that the other tests leave: the file definitions (GemImportCSV,
    // ImportFileSettings, and the action set-up GemImportActionColumn) that an import profile's "file_definition"
    // tool opens, made from a sample file and saved with the profile.
    [Collection("Database")]
    public class ReportScreensTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Call(object form, string method) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // Typing into a bound editor (a combo: picking the entry of that text) and leaving it writes the value to the row.
        private static void Type(Control editor, string text)
        {
            if (editor is Infragistics.Win.UltraWinEditors.UltraComboEditor combo)
                combo.SelectedIndex = combo.Items.Cast<Infragistics.Win.ValueListItem>().ToList().FindIndex(i => i.DisplayText == text);
            else
                editor.Text = text;
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        private static DataTable Blob(string column, string name)
        {
            var table = new DataTable();
            table.ReadXml(new MemoryStream((byte[])Exec("SELECT " + column + " FROM ImportDef WHERE Company = 1 AND Name = @n", new SqlParameter("@n", name))));
            return table;
        }

        // A profile added through the import set-up screen that its key opens (its name and file type typed and
        // saved), then its file definition made in the definition screen (T) that the "file_definition" tool opens:
        // each sample file shown and approved (then `more` done on the screen), the definition saved.
        internal static void Define<T>(string module, string key, string name, Action<T> more, params string[] files) where T : Form =>
            Define(module, key, name, null, null, more, files);

        // As above; `other` answers the other dialogs (a type prompt before the profile screen), `first` is done on the
        // definition screen before its file is shown.
        internal static void Define<T>(string module, string key, string name, Func<Form, bool> other, Action<T> first, Action<T> more, params string[] files) where T : Form
        {
            // The definition screen reads its code page lists from the program's folder as the program names it.
            string startupReports = Application.StartupPath + @"\Reports\";
            bool madeDir = !Directory.Exists(Path.Combine(Application.StartupPath, "Reports"));
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Reports"));
            foreach (string layout in new[] { "CodepageLayout.xml", "CodePage.xml" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", layout), startupReports + layout, true);
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            var answered = new System.Collections.Generic.HashSet<Form>();
            string file = null;
            MainFormHost.OnDialog = f =>
            {
                if (!(f is T definition)) return other != null && other(f);
                if (!answered.Add(f)) return true;
                // The definition is saved by its ribbon's save tool.
                if (!Field<UltraToolbarsManager>(definition, "ultraToolbarsManager1").Tools.Exists("save")) return false;
                Type(Field<Control>(definition, "tbFileName"), file);
                // Clicked after this tick, so that a message the screen shows is closed by the next ones.
                definition.BeginInvoke(new Action(() =>
                {
                    first?.Invoke(definition);
                    Call(definition, "buShowFile_Click");
                    Call(definition, "buGodkendFile_Click");
                    more?.Invoke(definition);
                    Tool(definition, "save");
                }));
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Form>(module, key, "", 4))
                {
                    Tool(form, "add");
                    Type(Field<Control>(form, "tbNavn"), name);
                    Type(Field<Control>(form, "cbFileType"), "Tegn separator");
                    Tool(form, "save");
                    foreach (string each in files)
                    {
                        file = each;
                        Tool(form, "file_definition");
                    }
                }
                Assert.Equal(files.Length, answered.Count);
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                foreach (string layout in new[] { "CodepageLayout.xml", "CodePage.xml" }) File.Delete(startupReports + layout);
                if (madeDir) Directory.Delete(Path.Combine(Application.StartupPath, "Reports"), true);
            }
        }

        private static string Sample(string name, params string[] lines)
        {
            string file = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllLines(file, lines);
            return file;
        }

        private static void Drop(string name) => Exec("DELETE FROM ImportDef WHERE Name = @n", new SqlParameter("@n", name));

        // "ProductImport" (Inventory, options): the supplier profile's CSV definition (GemImportCSV) holds the
        // file's columns with the first line's values as samples, and the settings with the file read.
        [Fact]
        public void Product_import_profile_saves_the_csv_definition_made_from_a_sample_file()
        {
            const string name = "Leverandør H6";
            string file = Sample("h6-leverandoer.csv", "H6-100,Skrue,12", "H6-101,Møtrik,7");
            Drop(name);
            try
            {
                Define<GemDocuments.GemImportCSV>("Inventory", "ProductImport", name, null, file);

                var columns = Blob("ImportDefFile", name).Rows.Cast<DataRow>().ToList();
                Assert.Equal(new[] { "H6-100", "Skrue", "12" }, columns.Select(r => Convert.ToString(r["DataFromFile"])));
                Assert.Equal(3, columns.Select(r => Convert.ToString(r["FromFeltNavn"])).Distinct().Count());
                Assert.Equal(file, Convert.ToString(Blob("ImportSettingFile", name).Rows[0]["FileNameToRead"]));
            }
            finally { Drop(name); File.Delete(file); }
        }

        // "Lagerkladde Import" (Inventory, options): the inventory journal profile's file definition
        // (ImportFileSettings), read into the journal's lines, is made the same way; approving another sample file asks first and, not
        // confirmed, keeps the columns made before.
        [Fact]
        public void Inventory_journal_import_profile_keeps_its_file_definition_unless_a_new_one_is_confirmed()
        {
            const string name = "Lagerfil H6";
            string first = Sample("h6-lager-1.csv", "H6-200,5"), second = Sample("h6-lager-2.csv", "H6-300,Hylde,9");
            Drop(name);
            try
            {
                Define<GemDocuments.ImportFileSettings>("Inventory", "Lagerkladde Import", name, null, first, second);

                Assert.Equal(second, Convert.ToString(Blob("ImportSettingFile", name).Rows[0]["FileNameToRead"]));
                // The file is read into the journal's lines.
                Assert.Equal("InvenJourEntries", Convert.ToString(Blob("ImportSettingFile", name).Rows[0]["ReadToTable"]));
                Assert.Equal(new[] { "H6-200", "5" }, Blob("ImportDefFile", name).Rows.Cast<DataRow>().Select(r => Convert.ToString(r["DataFromFile"])));
            }
            finally { Drop(name); File.Delete(first); File.Delete(second); }
        }

        // An action column of the definition (its first column marked) opens the action set-up
        // (GemImportActionColumn): an action added there for the column is saved with the profile's settings.
        [Fact]
        public void Action_added_for_a_marked_column_of_the_csv_definition_is_saved_with_the_settings()
        {
            const string name = "Leverandør H6 aktion";
            string file = Sample("h6-aktion.csv", "H6-400,Bolt,3");
            Drop(name);
            bool actions = false;
            try
            {
                Define<GemDocuments.GemImportCSV>("Inventory", "ProductImport", name, csv =>
                {
                    var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(csv, "gridFile");
                    grid.Rows[0].Activate();
                    grid.ActiveRow.Cells["ActionColoumn"].Value = true;
                    var definitions = MainFormHost.OnDialog;
                    MainFormHost.OnDialog = f =>
                    {
                        if (!(f is GemDocuments.GemImportActionColumn action)) return definitions(f);
                        if (actions) return true;
                        actions = true;
                        action.BeginInvoke(new Action(() =>
                        {
                            Tool(action, "add");
                            Type(Field<Control>(action, "tbActionValue"), "Opret");
                            Tool(action, "saveandclose");
                        }));
                        return true;
                    };
                    Call(csv, "buActionSetting_Click");
                }, file);

                Assert.True(actions);
                var settings = new DataTable();
                settings.ReadXml(new MemoryStream((byte[])Blob("ImportSettingFile", name).Rows[0]["ActionSettings"]));
                DataRow saved = settings.Rows.Cast<DataRow>().Single();
                Assert.Equal("Opret", Convert.ToString(saved["ActionValue"]));
                Assert.Equal(Convert.ToString(Blob("ImportDefFile", name).Rows[0]["FromFeltNavn"]), Convert.ToString(saved["ActionColumn"]));
            }
            finally { Drop(name); File.Delete(file); }
        }
    }
}
