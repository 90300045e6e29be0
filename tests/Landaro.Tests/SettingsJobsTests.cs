using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The settings and CRM jobs that SettingsMenuClicked and CrmMenuClicked open (001 MainformLandaro.Designer.cs,
    // MainformLandaro.CrmMenuClicked.cs), each opened through the dispatch, run on rows made through the screen and read back.
    [Collection("Database")]
    public class SettingsJobsTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // Raises the screen's ribbon handler for a tool key, as a click on the tool does.
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        private static void Type(Form form, string box, string text)
        {
            var editor = Field<UltraTextEditor>(form, box);
            editor.Text = text;
            editor.DataBindings["Text"].WriteValue();
        }

        // A screen with an add/save ribbon and one bound name box: a row added, named and saved.
        private static void AddAndSave(Form form, string box, string text)
        {
            using (form)
            {
                Assert.NotNull(form);
                Tool(form, "add");
                Type(form, box, text);
                Tool(form, "save");
            }
        }

        [Theory]
        [InlineData("Settings", "Afdelinger", 1, "tb_name", "Departments", "name", "Company")]
        [InlineData("Settings", "EmployeeGroups", 1, "tbAvanceGruppeNavn", "EmployeeGroups", "group_name", "company")]
        [InlineData("Crm", "CRM Jobbeskrivelse", 4, "tbActivityType", "job_title", "job_title", "Company")]
        public void Name_register_screen_adds_a_row_and_saves_it_for_the_active_company(string module, string key, int sub, string box, string table, string column, string company)
        {
            MainFormHost.Main.ToString();
            Exec($"DELETE FROM {table} WHERE {column} = 'SJ-Ny'");
            try
            {
                AddAndSave(MainFormHost.Open<Form>(module, key, "", sub), box, "SJ-Ny");
                Assert.Equal(1, Convert.ToInt32(Exec($"SELECT {company} FROM {table} WHERE {column} = 'SJ-Ny'")));
            }
            finally
            {
                Exec($"DELETE FROM {table} WHERE {column} = 'SJ-Ny'");
            }
        }

        // "Afdelinger": the last department active, another user removes it, Opdater: the list reloads on the row left.
        [Fact]
        public void Departments_refresh_after_the_active_last_row_was_removed_elsewhere_selects_the_row_left()
        {
            MainFormHost.Main.ToString();
            const string clean = "DELETE FROM Departments WHERE name IN ('SJ-A1', 'SJ-A2')";
            Exec(clean);
            Exec("INSERT INTO Departments (Company, name) VALUES (1, 'SJ-A1'), (1, 'SJ-A2')");
            try
            {
                using (var form = MainFormHost.Open<Form>("Settings", "Afdelinger", "", 1))
                {
                    var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "grid_departments");
                    grid.Rows[grid.Rows.Count - 1].Activate();
                    Exec("DELETE FROM Departments WHERE name = 'SJ-A2'");
                    Tool(form, "refresh");
                    Assert.Equal("SJ-A1", Convert.ToString(grid.ActiveRow.Cells["name"].Value));
                }
            }
            finally
            {
                Exec(clean);
            }
        }

        // "Kreditor Grupper": the seeded group 1 double-clicked in the list (its card opens), Ret, its name changed and Gem:
        // the group's own number is no duplicate, and the new name is stored. Double-clicked again and Tilføj on its open
        // card: the number, name and account typed go to the new group, and group 1 stays as it is.
        [Fact]
        public void Creditor_group_opened_by_double_click_is_changed_and_saved()
        {
            MainFormHost.Main.ToString();
            try
            {
                using (var form = MainFormHost.Open<Landaro.Shared_forms.KreditorGrupper>("Purchase", "Kreditor Grupper", "", 4))
                {
                    var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridGroups");
                    SalesOrderJobTests.DoubleClick(grid, grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["GruppeNr"].Value) == 1), "Navn");
                    Tool(form, "edit");
                    Type(form, "eNavn", "SJ-Gruppe");
                    Tool(form, "save");
                    SalesOrderJobTests.DoubleClick(grid, grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["GruppeNr"].Value) == 1), "Navn");
                    Tool(form, "add");
                    Type(form, "eNr", "2");
                    Type(form, "eNavn", "SJ-Ny");
                    var box = Field<Control>(form, "eSamlekonto").Controls[0];
                    box.Focus();
                    foreach (char ch in "6800") SalesOrderJobTests.Key(box, ch);
                    Tool(form, "save");
                }
                Assert.Equal("SJ-Gruppe", Convert.ToString(Exec("SELECT Navn FROM KREGRP WHERE Company = 1 AND GruppeNr = 1")));
                Assert.Equal("SJ-Ny", Convert.ToString(Exec("SELECT Navn FROM KREGRP WHERE Company = 1 AND GruppeNr = 2")));
            }
            finally
            {
                Exec("DELETE FROM KREGRP WHERE Company = 1 AND GruppeNr = 2");
                Exec("UPDATE KREGRP SET Navn = N'Leverandører' WHERE Company = 1 AND GruppeNr = 1");
            }
        }

        // "Debitorgrupper": a group added with Tilføj and saved, then double-clicked in the list (its card opens), Ret, its
        // name changed and Gem: the group's own number is no duplicate, though Tilføj has hooked the duplicate check up.
        [Fact]
        public void Customer_group_added_then_opened_by_double_click_is_changed_and_saved()
        {
            MainFormHost.Main.ToString();
            Exec("DELETE FROM DEBGRP WHERE Company = 1 AND GruppeNr = 2");
            try
            {
                using (var form = MainFormHost.Open<Landaro.Shared_forms.Customer.DebitorGrupper>("Sales", "Debitorgrupper", "", 4))
                {
                    Tool(form, "add");
                    Type(form, "eNr", "2");
                    Type(form, "eNavn", "SJ-Ny");
                    var box = Field<Control>(form, "eSamlekonto").Controls[0];
                    box.Focus();
                    foreach (char ch in "5520") SalesOrderJobTests.Key(box, ch);
                    Tool(form, "save");
                    var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridGroups");
                    SalesOrderJobTests.DoubleClick(grid, grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["GruppeNr"].Value) == 2), "Navn");
                    Tool(form, "edit");
                    Type(form, "eNavn", "SJ-Rettet");
                    Tool(form, "save");
                }
                Assert.Equal("SJ-Rettet|5520", Convert.ToString(Exec("SELECT Navn + '|' + SamleFinansNr FROM DEBGRP WHERE Company = 1 AND GruppeNr = 2")));
            }
            finally
            {
                Exec("DELETE FROM DEBGRP WHERE Company = 1 AND GruppeNr = 2");
            }
        }

        // The register screens of one table (030 RegisterScreens.cs): a row added in the grid and saved lands in
        // the screen's table, with the active company where the table has one.
        [Theory]
        [InlineData("Lande", "Countries", "Name", "1")]
        [InlineData("Nummerserier", "NummerSerie", "SerieNavn", "Company")]
        [InlineData("Salgskontering", "KONTSALE", "VareSalgFinansNr", "Company")]
        [InlineData("DocTemplates", "Documents", "FileName", "FromModule")]
        [InlineData("Valuta", "VALUTA", "Valuta", "Company")]
        public void Register_screen_saves_a_new_row_to_its_table(string key, string table, string column, string check)
        {
            MainFormHost.Main.ToString();
            Exec($"DELETE FROM {table} WHERE {column} = 'SJ-R'");
            try
            {
                using (var form = MainFormHost.Open<RegisterForm>("Settings", key, "", 1))
                {
                    DataRow row = form.dtRegister.NewRow();
                    row[column] = "SJ-R";
                    form.dtRegister.Rows.Add(row);
                    Assert.Equal(1, form.Save());
                }
                int expected = key == "DocTemplates" ? (int)DocumentFromModule.modMasterData : 1;
                Assert.Equal(expected, Convert.ToInt32(Exec($"SELECT {check} FROM {table} WHERE {column} = 'SJ-R'")));
            }
            finally
            {
                Exec($"DELETE FROM {table} WHERE {column} = 'SJ-R'");
            }
        }

        // A register screen with its seeded row (Valuta: Danske kroner, Betalingsbetingelser: Netto 8 dage): a row started on
        // the add row and taken back with Esc, Esc leaves no row and the focus in the grid; a row added on
        // the add row reached with Down from the last row, one on the add row clicked, and one typed after Right from the
        // add row's cell clicked (after Tab from its last cell has left the grid, the add row still active), each typed key
        // by key and ended with Enter, are stored by "Gem" as new rows beside the seeded row, which stays as it was.
        [Theory]
        [InlineData("Valuta", "VALUTA", "Id", "Kurs", "Beskrivelse", "Danske kroner", "Amerikanske dollar", "Euro", "Britiske pund")]
        [InlineData("Betalingsbetingelser", "BETALBET", "id", "Nr", "Tekst", "Netto 8 dage", "Netto 30 dage", "Netto 60 dage", "Netto 14 dage")]
        public void Register_screen_with_rows_adds_rows_from_its_add_row(string key, string table, string id, string left, string column, string seeded, string byDown, string byClick, string byRight)
        {
            MainFormHost.Main.ToString();
            string typed = $"'{byDown}', '{byClick}', '{byRight}'";
            Exec($"DELETE FROM {table} WHERE {column} IN ({typed})");
            try
            {
                using (var form = MainFormHost.Open<RegisterForm>("Settings", key, "", 1))
                {
                    var grid = form.gridRegister;
                    SalesOrderJobTests.Click(grid, grid.Rows.TemplateAddRow, column);
                    SalesOrderJobTests.Type(grid, "PL");
                    SalesOrderJobTests.Press(grid, Keys.Escape);
                    SalesOrderJobTests.Press(grid, Keys.Escape);
                    Assert.True(grid.ActiveRow.IsTemplateAddRow && grid.InnerView.Focused);
                    SalesOrderJobTests.Click(grid, grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Last(), column);
                    SalesOrderJobTests.Press(grid, Keys.Down);
                    SalesOrderJobTests.TypeCell(grid, column, byDown, Keys.Enter, true);
                    SalesOrderJobTests.Click(grid, grid.Rows.TemplateAddRow, column);
                    SalesOrderJobTests.TypeCell(grid, column, byClick, Keys.Enter, true);
                    SalesOrderJobTests.Click(grid, grid.Rows.TemplateAddRow, grid.InnerView.Columns[grid.InnerView.Columns.Count - 1].Name);
                    SalesOrderJobTests.Press(grid, Keys.Tab);
                    Assert.True(grid.ActiveRow.IsTemplateAddRow);
                    SalesOrderJobTests.Click(grid, grid.Rows.TemplateAddRow, left);
                    SalesOrderJobTests.Press(grid, Keys.Right);
                    SalesOrderJobTests.Type(grid, byRight);
                    SalesOrderJobTests.Press(grid, Keys.Enter);
                    Field<ToolStrip>(form, "toolStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "Gem").PerformClick();
                }
                Assert.Equal(string.Join("|", seeded, byDown, byClick, byRight), PurchasePostingJobTests.Rows($"SELECT {column} FROM {table} WHERE Company = 1 ORDER BY {id}", ""));
            }
            finally
            {
                Exec($"DELETE FROM {table} WHERE {column} IN ({typed})");
            }
        }

        // "Byer / postnr": a new row (9950) and one with a postal code already there (8000) typed on the add row; "Gem"
        // stores the first and shows the database's refusal of the second; the second corrected (9951) and "Gem" pressed
        // again stores it, the first stored once.
        [Fact]
        public void Register_screen_stores_a_refused_row_corrected_and_each_row_once()
        {
            MainFormHost.Main.ToString();
            Exec("DELETE FROM ZIP WHERE PostNr IN ('9950', '9951')");
            try
            {
                using (var form = MainFormHost.Open<RegisterForm>("Settings", "Byer / postnr", "", 1))
                {
                    var grid = form.gridRegister;
                    var gem = Field<ToolStrip>(form, "toolStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "Gem");
                    foreach (string postNr in new[] { "9950", "8000" })
                    {
                        SalesOrderJobTests.Click(grid, grid.Rows.TemplateAddRow, "PostNr");
                        SalesOrderJobTests.TypeCell(grid, "PostNr", postNr, Keys.Tab, true);
                        SalesOrderJobTests.TypeCell(grid, "By", "SJ-By", Keys.Enter, true);
                    }
                    Assert.ThrowsAny<System.Data.Common.DbException>(() => gem.PerformClick());
                    var refused = grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Last();
                    SalesOrderJobTests.Click(grid, refused, "PostNr");
                    SalesOrderJobTests.TypeCell(grid, "PostNr", "9951", Keys.Enter);
                    gem.PerformClick();
                }
                Assert.Equal("8000:Aarhus C|9950:SJ-By|9951:SJ-By", PurchasePostingJobTests.Rows("SELECT PostNr, [By] FROM ZIP ORDER BY PostNr", ":"));
            }
            finally
            {
                Exec("DELETE FROM ZIP WHERE PostNr IN ('9950', '9951')");
            }
        }

        // "Byer / postnr" with two rows of the user's: a click in 9962's By, then on 9963's row selector, then "Slet" and
        // "Gem" delete 9963 (the row whose selector was clicked is the active row), and 9962 stays.
        [Fact]
        public void Register_screen_deletes_the_row_whose_selector_was_clicked()
        {
            MainFormHost.Main.ToString();
            Exec("DELETE FROM ZIP WHERE PostNr IN ('9962', '9963'); INSERT INTO ZIP (PostNr, [By], IsEnable) VALUES ('9962', 'SJ-A', 1), ('9963', 'SJ-B', 1)");
            try
            {
                using (var form = MainFormHost.Open<RegisterForm>("Settings", "Byer / postnr", "", 1))
                {
                    var grid = form.gridRegister;
                    var rows = grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().ToList();
                    SalesOrderJobTests.Click(grid, rows.Single(r => Convert.ToString(r.Cells["PostNr"].Value) == "9962"), "By");
                    SalesOrderJobTests.Click(grid, rows.Single(r => Convert.ToString(r.Cells["PostNr"].Value) == "9963"), null);
                    var tools = Field<ToolStrip>(form, "toolStrip").Items.Cast<ToolStripItem>().ToList();
                    tools.Single(i => i.Text == "Slet").PerformClick();
                    tools.Single(i => i.Text == "Gem").PerformClick();
                }
                Assert.Equal("8000|9962", PurchasePostingJobTests.Rows("SELECT PostNr FROM ZIP ORDER BY PostNr", ""));
            }
            finally
            {
                Exec("DELETE FROM ZIP WHERE PostNr IN ('9962', '9963')");
            }
        }

        // "Byer / postnr": a row typed on the add row (ended with Return) and "Slet" pressed before it was left, then another
        // still in its editor and "Slet": both leave the screen, the editor with them, and "Gem" stores neither.
        [Fact]
        public void Register_screen_deletes_a_row_still_being_added()
        {
            MainFormHost.Main.ToString();
            try
            {
                using (var form = MainFormHost.Open<RegisterForm>("Settings", "Byer / postnr", "", 1))
                {
                    var grid = form.gridRegister;
                    var tools = Field<ToolStrip>(form, "toolStrip").Items.Cast<ToolStripItem>().ToList();
                    foreach (Keys end in new[] { Keys.Enter, Keys.None })
                    {
                        SalesOrderJobTests.Click(grid, grid.Rows.TemplateAddRow, "PostNr");
                        SalesOrderJobTests.TypeCell(grid, "PostNr", "9964", Keys.Tab, true);
                        SalesOrderJobTests.Type(grid, "SJ-C");
                        Assert.True(grid.InnerView.IsCurrentCellInEditMode);
                        if (end != Keys.None) SalesOrderJobTests.Press(grid, end);
                        tools.Single(i => i.Text == "Slet").PerformClick();
                        Application.DoEvents();
                        Assert.False(grid.InnerView.IsCurrentCellInEditMode);
                        Assert.Equal("8000", string.Join("|", grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Select(r => r.Cells["PostNr"].Value)));
                    }
                    tools.Single(i => i.Text == "Gem").PerformClick();
                }
                Assert.Equal("8000", PurchasePostingJobTests.Rows("SELECT PostNr FROM ZIP ORDER BY PostNr", ""));
            }
            finally
            {
                Exec("DELETE FROM ZIP WHERE PostNr = '9964'");
            }
        }

        // "Byer / postnr": a row typed on the add row, left by Tab from its last cell (the cursor on the add row) and stored
        // by "Gem"; then a row typed on the add row and ended with Return stands right above the add row, and the add row
        // clicked takes the next row: "Gem" stores each row with its own values.
        [Fact]
        public void Register_screen_adds_rows_on_its_add_row_after_gem()
        {
            MainFormHost.Main.ToString();
            Exec("DELETE FROM ZIP WHERE PostNr IN ('9953', '9954', '9955')");
            try
            {
                using (var form = MainFormHost.Open<RegisterForm>("Settings", "Byer / postnr", "", 1))
                {
                    var grid = form.gridRegister;
                    var gem = Field<ToolStrip>(form, "toolStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "Gem");
                    foreach (string postNr in new[] { "9953", "9954", "9955" })
                    {
                        Application.DoEvents();
                        Assert.Equal(grid.Rows.Count, grid.InnerView.NewRowIndex);
                        SalesOrderJobTests.Click(grid, grid.Rows.TemplateAddRow, "PostNr");
                        SalesOrderJobTests.TypeCell(grid, "PostNr", postNr, Keys.Tab, true);
                        SalesOrderJobTests.TypeCell(grid, "By", "SJ-" + postNr, postNr == "9953" ? Keys.Tab : Keys.Enter, true);
                        if (postNr == "9953") { SalesOrderJobTests.Press(grid, Keys.Tab); gem.PerformClick(); }
                    }
                    gem.PerformClick();
                }
                Assert.Equal("8000:Aarhus C|9953:SJ-9953|9954:SJ-9954|9955:SJ-9955", PurchasePostingJobTests.Rows("SELECT PostNr, [By] FROM ZIP ORDER BY PostNr", ":"));
            }
            finally
            {
                Exec("DELETE FROM ZIP WHERE PostNr IN ('9953', '9954', '9955')");
            }
        }

        // Nummerserier (30 seeded rows) scrolled to its end with the mouse wheel: with the add row's cell open, a click on
        // the row above it edits that row: the correction typed there is stored by "Gem", and no row is added.
        [Fact]
        public void Register_screen_scrolled_to_its_end_edits_the_row_clicked_while_a_cell_is_open()
        {
            MainFormHost.Main.ToString();
            const string Series = "SELECT SerieNavn, Bilag FROM NummerSerie WHERE Company = 1 ORDER BY Id";
            string before = PurchasePostingJobTests.Rows(Series, ":");
            object bilag = Exec("SELECT Bilag FROM NummerSerie WHERE Company = 1 AND SerieNavn = 'Udvalg'");
            try
            {
                using (var form = MainFormHost.Open<RegisterForm>("Settings", "Nummerserier", "", 1))
                {
                    var grid = form.gridRegister;
                    var view = grid.InnerView;
                    for (int i = 0; i < 10; i++)
                        typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { Message.Create(view.Handle, 0x20A, (IntPtr)(-120 << 16), (IntPtr)((100 << 16) | 100)) });
                    SalesOrderJobTests.Click(grid, grid.Rows.TemplateAddRow, "SerieNavn");
                    SalesOrderJobTests.Press(grid, Keys.F2);
                    SalesOrderJobTests.Click(grid, grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Last(r => !r.IsAddRow), "Bilag");
                    SalesOrderJobTests.Type(grid, "42");
                    SalesOrderJobTests.Press(grid, Keys.Enter);
                    Field<ToolStrip>(form, "toolStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "Gem").PerformClick();
                }
                Assert.Equal(before.Substring(0, before.LastIndexOf(':') + 1) + "42", PurchasePostingJobTests.Rows(Series, ":"));
            }
            finally
            {
                Exec("DELETE FROM NummerSerie WHERE Company = 1 AND Id > (SELECT Id FROM NummerSerie WHERE Company = 1 AND SerieNavn = 'Udvalg');"
                    + " UPDATE NummerSerie SET Bilag = " + bilag + " WHERE Company = 1 AND SerieNavn = 'Udvalg'");
            }
        }

        // "DocTemplates": a file loaded into a template row is saved as the row's document, as the readers of
        // Documents take it (DocumentData, FileName).
        [Fact]
        public void Document_templates_screen_saves_a_loaded_file_as_the_template_document()
        {
            MainFormHost.Main.ToString();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "skabelon-sj.txt");
            System.IO.File.WriteAllText(file, "Kære kunde");
            Exec("DELETE FROM Documents WHERE FileName = 'skabelon-sj.txt'");
            try
            {
                using (var form = MainFormHost.Open<DocumentsTemplates>("Settings", "DocTemplates", "", 1))
                {
                    form.LoadFile(file);
                    Assert.Equal(1, form.Save());
                }
                Assert.Equal("Kære kunde", System.Text.Encoding.UTF8.GetString((byte[])Exec("SELECT DocumentData FROM Documents WHERE FileName = 'skabelon-sj.txt'")));
                Assert.Equal("txt|12|1", Convert.ToString(Exec("SELECT FileExtension + '|' + CAST(FromModule AS varchar(10)) + '|' + CAST(Company AS varchar(10)) FROM Documents WHERE FileName = 'skabelon-sj.txt'")));
            }
            finally
            {
                Exec("DELETE FROM Documents WHERE FileName = 'skabelon-sj.txt'");
                System.IO.File.Delete(file);
            }
        }
            // "Data mellem regnskaber": with a second company the screen offers it and copies the chosen register from it;
        // with one company only a message opens and no screen.
        [Fact]
        public void Data_between_companies_copies_from_the_company_chosen_and_needs_a_second_company()
        {
            MainFormHost.Main.ToString();
            MainFormHost.Dialogs.Clear();
            Assert.Null(MainFormHost.Open<Sync_between_companies>("Settings", "Data mellem regnskaber", "", 3));
            Assert.Contains("Data mellem regnskaber: OK", MainFormHost.Dialogs);
            int other = Convert.ToInt32(Exec("INSERT INTO Companies (NAME) VALUES ('SJ andet'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            var c = new System.Data.SqlClient.SqlParameter("@c", other);
            Exec("DELETE FROM Kreditor WHERE KreditorNr = 'SJ-K1'; INSERT INTO Kreditor (Company, KreditorNr, Navn) VALUES (@c, 'SJ-K1', 'Leverandør')", c);
            try
            {
                using (var form = MainFormHost.Open<Sync_between_companies>("Settings", "Data mellem regnskaber", "", 3))
                {
                    Assert.Equal(other, Convert.ToInt32(form.cb_from_company.SelectedValue));
                    form.cl_registers.SetItemChecked(form.cl_registers.Items.IndexOf("Kreditorer"), true);
                    Field<Button>(form, "bu_copy").PerformClick();
                }
                Assert.Equal("Leverandør", Convert.ToString(Exec("SELECT Navn FROM Kreditor WHERE Company = 1 AND KreditorNr = 'SJ-K1'")));
            }
            finally
            {
                Exec("DELETE FROM Kreditor WHERE KreditorNr = 'SJ-K1'; DELETE FROM Companies WHERE id = @c", new System.Data.SqlClient.SqlParameter("@c", other));
            }
        }
            // "Mail service": an SMTP server added on the settings screen and saved with its own button.
        [Fact]
        public void Mail_service_screen_adds_an_smtp_server_for_the_active_company()
        {
            MainFormHost.Main.ToString();
            Exec("DELETE FROM MailService_smtp WHERE Name = 'smtp.sj.test'");
            try
            {
                using (var form = MainFormHost.Open<Landaro.MailService.MailService_settings>("Settings", "Mail service", "", 4))
                {
                    Click(form, "buAddSmtpServer_Click");
                    Field<UltraTextEditor>(form, "tbx_ServerName").Text = "smtp.sj.test";
                    Field<UltraTextEditor>(form, "tbx_Port").Text = "2525";
                    Click(form, "buSaveSmtpServer_Click");
                }
                Assert.Equal("1|2525", Convert.ToString(Exec(
                    "SELECT CAST(Company AS varchar(10)) + '|' + CAST(Port AS varchar(10)) FROM MailService_smtp WHERE Name = 'smtp.sj.test'")));
            }
            finally
            {
                Exec("DELETE FROM MailService_smtp WHERE Name = 'smtp.sj.test'");
            }
        }

        // "Landaro2Reeft stamdata": the customer export writes its file to the folder of the work-order settings;
        // with no folder set it warns and writes nothing.
        [Fact]
        public void Reeft_customer_export_writes_a_file_to_the_set_folder_and_warns_without_one()
        {
            MainFormHost.Main.ToString();
            // The server the program's entity connections use, as the start sets it.
            var cs = new System.Data.SqlClient.SqlConnectionStringBuilder(Conn);
            GlobalVar.Datasource = cs.DataSource; GlobalVar.Database = cs.InitialCatalog; GlobalVar.DBUser_ID = cs.UserID; GlobalVar.DBPassword = cs.Password;
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sj-reeft-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            Exec("DELETE FROM Parameters WHERE ParmName = 'workorder_settings' AND Company = 1");
            Exec("DELETE FROM Debitor WHERE DebitorNr = 'SJ-D1'; INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'SJ-D1', 'Reeft kunde', 1)");
            InMemoryLists.Customers(true);
            try
            {
                using (var form = MainFormHost.Open<Landaro.ThirdParty.Reeft.landaro_to_reeft>("Settings", "Landaro2Reeft stamdata", "", 4))
                {
                    MainFormHost.Dialogs.Clear();
                    Click(form, "btn_debitor_Click");
                    Assert.Contains(MainFormHost.Dialogs, d => d.StartsWith("Advarsel!"));
                    Exec("INSERT INTO Parameters (Company, ParmName, ParmUserId, ParmIniFile) VALUES (1, 'workorder_settings', 0, @x)",
                        new System.Data.SqlClient.SqlParameter("@x", "<root><settings><general><wo_landaro_2_reeft_folder>" + dir + "</wo_landaro_2_reeft_folder></general></settings></root>"));
                    Click(form, "btn_debitor_Click");
                }
                string file = System.IO.Directory.GetFiles(dir, "cu_*.txt").Single();
                Assert.Contains("\"SJ-D1\";\"Reeft kunde\"", System.IO.File.ReadAllText(file, System.Text.Encoding.GetEncoding(1252)));
            }
            finally
            {
                Exec("DELETE FROM Parameters WHERE ParmName = 'workorder_settings' AND Company = 1; DELETE FROM Debitor WHERE DebitorNr = 'SJ-D1'");
                Landaro.Parameters.workorder_settings.get_settings(1, 0, 1);
                InMemoryLists.Customers(true);
                System.IO.Directory.Delete(dir, true);
            }
        }

        private static void Click(Form form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
    }
}
