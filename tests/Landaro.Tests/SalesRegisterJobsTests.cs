/*
 * Opens sales menu keys through MainFormHost and checks what their screens store or show for rows
 * the tests insert: customer margin and discount groups, the OIOUBL set-up, and the student book
 * with its teams and prints. Reflection helpers reach private fields and call the toolbar handler
 * directly, and Type writes values through data bindings as leaving a field would. Most tests
 * install a MainFormHost.OnDialog handler that fills and closes the dialogs a screen opens,
 * recording message texts on the way. Each test deletes its rows before and after running and
 * resets the handler in finally, so the tests do not depend on one another's data.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The sales keys of SalesMenuClicked (001 MainformLandaro.SalesMenuClicked) that open registers, set-ups and lists, each opened
    // through the main form's dispatch and run on rows the test makes.
    [Collection("Database")]
    public class SalesRegisterJobsTests
    {
        /// <summary>
        /// Looks the field up among public and non-public instance fields alike, so
        /// designer-generated private controls can be reached; the cast throws if the type is
        /// wrong.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);

        /// <summary>
        /// Calls the form's private toolbar handler with a new ButtonTool that carries only the
        /// key, so the handler's dispatch on that key runs without a click on the real toolbar.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        /// <summary>
        /// Infragistics editors expose a writable Value, and plain controls fall back to Text;
        /// WriteValue then pushes the value into the bound row at once instead of waiting for the
        /// field to lose focus.
        /// </summary>
        private static void Type(Control editor, object value)
        {
            var v = editor.GetType().GetProperty("Value");
            if (v != null && v.CanWrite) v.SetValue(editor, value); else editor.Text = Convert.ToString(value);
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        /// <summary>
        /// Clearing the recorded errors and dialogs first means each test's assertions see only
        /// what that test caused.
        /// </summary>
        private static MainformLandaro Main()
        {
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            return MainFormHost.Main;
        }

        // "Avancegrupper" and "Rabatgrupper" (group 4) open the customer margin and discount group registers: a group
        // added in the grid and saved lands in its table for the active company.
        [Theory]
        [InlineData("Avancegrupper", "DebitorAvanceGroup")]
        [InlineData("Rabatgrupper", "DebitorDiscountGroup")]
        public void Customer_group_register_saves_a_new_group(string key, string table)
        {
            Main();
            // The table name is also its key column, so one interpolated name serves both.
            Exec($"DELETE FROM {table} WHERE {table} = 'SR-G'");
            try
            {
                using (var form = MainFormHost.Open<RegisterForm>("Sales", key, "", 4))
                {
                    // The row is added straight to the register's table and Save must report
                    // exactly one row written.
                    DataRow row = form.dtRegister.NewRow();
                    row[table] = "SR-G";
                    form.dtRegister.Rows.Add(row);
                    Assert.Equal(1, form.Save());
                }
                // Company read back as 1 shows the row was stamped with the active company.
                Assert.Equal(1, Convert.ToInt32(Exec($"SELECT Company FROM {table} WHERE {table} = 'SR-G'")));
            }
            finally
            {
                Exec($"DELETE FROM {table} WHERE {table} = 'SR-G'");
            }
        }

        // "OIO salg": with no OIOUBL set-up the company gets one; what the set-up dialog saves is stored and told.
        [Fact]
        public void Oio_setup_creates_the_company_row_and_saves_the_dialog()
        {
            Main();
            // With no set-up row, the screen has to create the company's row itself.
            Exec("DELETE FROM OIOUBL WHERE Company = 1");
            MainFormHost.OnDialog = f =>
            {
                if (!(f is com.landaro.oio.ui.UIConfiguration)) return false;
                // In Controls' depth-first order, the control after the MomsNr label is taken to
                // be its editor.
                var fields = Controls(f).ToList();
                int i = fields.FindIndex(c => c is Label && c.Text == "MomsNr");
                fields[i + 1].Text = "DK11223344";
                // The dialog is saved through its own Gem button, and returning true marks it as
                // handled.
                fields.OfType<Button>().First(b => b.Text == "Gem").PerformClick();
                return true;
            };
            try
            {
                MainFormHost.Open<Form>("Sales", "OIO salg", "", 4);
                Assert.Equal("DK11223344", Exec("SELECT MomsNr FROM OIOUBL WHERE Company = 1"));
                // Besides the typed number, the row the screen created carries the DebLen value
                // asserted here.
                Assert.Equal(6, Convert.ToInt32(Exec("SELECT DebLen FROM OIOUBL WHERE Company = 1")));
                // The confirmation reaches MainFormHost.Dialogs as an info text.
                Assert.Contains("Info: OK", MainFormHost.Dialogs);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM OIOUBL WHERE Company = 1");
            }
        }

        /// <summary>
        /// Yields each control followed by all its descendants, depth first, so controls come in
        /// the order they sit in the tree.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        // "Elevkartotek": a student added through the toolbar gets the next student number and is saved.
        [Fact]
        public void Student_book_saves_a_new_student_with_the_next_number()
        {
            Main();
            // The company column is text, so it is compared with '1' in quotes; with student 41
            // stored, the next proposed number is 42.
            Exec("DELETE FROM CYLELIX_student_book WHERE company = '1'");
            Exec("INSERT INTO CYLELIX_student_book (company, student_no) VALUES ('1', '41')");
            try
            {
                using (var form = MainFormHost.Open<Plugin.CYLELIX_student_book>("Sales", "Elevkartotek", "", 0))
                {
                    Tool(form, "add");
                    Type(Field<Control>(form, "tbx_student_name"), "Elev Et");
                    Tool(form, "save");
                }
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal("Elev Et", Exec("SELECT name FROM CYLELIX_student_book WHERE company = '1' AND student_no = '42'"));
            }
            finally
            {
                Exec("DELETE FROM CYLELIX_student_book WHERE company = '1'");
            }
        }

        // "Elevkartotek" F5: the student chosen in the search is shown with its own id, and a student added after the
        // search is saved as a new one, the others kept.
        [Fact]
        public void Student_book_search_moves_to_the_chosen_student_and_adds_after_it()
        {
            Main();
            Exec("DELETE FROM CYLELIX_student_book WHERE company = '1'");
            Exec("INSERT INTO CYLELIX_student_book (company, student_no, name) VALUES ('1', '41', 'Elev A'), ('1', '42', 'Elev B')");
            // The id is kept as a string so it can be compared with the grid cells' values as
            // text.
            string find = Convert.ToString(Exec("SELECT id FROM CYLELIX_student_book WHERE company = '1' AND student_no = '42'"));
            MainFormHost.OnDialog = f =>
            {
                if (!(f is GlobalFormLib.SelectSearchFromGridForm_3 search)) return false;
                // The row with student 42's id is made active before OK, so the search returns
                // that student.
                StartToolsTests.AfterFilterPass(search).gridValgFrom.ActiveRow = search.gridValgFrom.Rows.First(r => Convert.ToString(r.Cells["id"].Value) == find);
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Plugin.CYLELIX_student_book>("Sales", "Elevkartotek", "", 0))
                {
                    // F5 on the student grid opens the search dialog the handler answers.
                    SalesOrderJobTests.Press(Field<UltraGrid>(form, "grid_students"), Keys.F5);
                    Assert.Equal("Elev B", Field<Control>(form, "tbx_student_name").Text);
                    Tool(form, "add");
                    Type(Field<Control>(form, "tbx_student_name"), "Elev C");
                    Tool(form, "save");
                }
                Assert.Empty(MainFormHost.Errors);
                // Rows are joined with "|" and columns with the given separator; the new student
                // gets 43, one past the highest number, and not a number after the student chosen
                // in the search.
                Assert.Equal("41 Elev A|42 Elev B|43 Elev C", PurchasePostingJobTests.Rows("SELECT student_no, name FROM CYLELIX_student_book WHERE company = '1' ORDER BY id", " "));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM CYLELIX_student_book WHERE company = '1'");
            }
        }

        // "Elevkartotek" past ten students: Tilføj proposes 10, 11, 12 after 9 and each student keeps its number; a number
        // typed that is there already gets the screen's warning; the four prints with students 5 to 12 list students 5-12.
        [Fact]
        public void Student_book_numbers_and_print_bounds_go_past_ten()
        {
            Main();
            Exec("DELETE FROM CYLELIX_student_book WHERE company = '1'");
            // told collects every message text, and answered makes a form that was already filled
            // report handled without being filled again.
            var told = new System.Collections.Generic.List<string>();
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    // The message's text is recorded and false is returned, so the host closes it
                    // as its user would.
                    told.Add(PosSaleJobTests.MessageText(f));
                    return false;
                }
                if (!answered.Add(f)) return true;
                if (f is PromptPrint print)
                {
                    print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                    print.btnOK.PerformClick();
                    return true;
                }
                if (!f.GetType().Name.StartsWith("print_")) return false;
                // The bounds are text, and "12" sorts before "5" as text, so only a numeric range
                // gives students 5 to 12.
                Field<UltraTextEditor>(f, "tb_student_no_from").Value = "5";
                Field<UltraTextEditor>(f, "tb_student_no_to").Value = "12";
                Field<Infragistics.Win.Misc.UltraButton>(f, "buOk").PerformClick();
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Plugin.CYLELIX_student_book>("Sales", "Elevkartotek", "", 0))
                {
                    var no = Field<TextBox>(form, "tbx_student_no");
                    // On an empty book the number proposed by each Tilføj is i, from 0 to 12, so 9
                    // is followed by 10, 11 and 12.
                    for (int i = 0; i < 13; i++)
                    {
                        Tool(form, "add");
                        Assert.Equal(i.ToString(), no.Text);
                        // Name, category, instructor type and course group are filled before each
                        // save.
                        foreach (var (editor, value) in new[] { ("tbx_student_name", "Elev " + i), ("cb_category", "B"), ("cb_instructor_type", "H"), ("cb_course_group", "1") })
                            Type(Field<Control>(form, editor), value);
                        Tool(form, "save");
                    }
                    Tool(form, "add");
                    no.Focus();
                    no.SelectAll();
                    // "11" is typed key by key over the selected number, and Tab leaves the field,
                    // which runs the duplicate check.
                    foreach (char ch in "11") SalesOrderJobTests.Key(no, ch);
                    SalesOrderJobTests.Press(no, Keys.Tab);
                    // The message closed, the window manager activates the main form again: the number keeps the focus, told once.
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(MainFormHost.Main, new object[] { Message.Create(MainFormHost.Main.Handle, 6, (IntPtr)1, IntPtr.Zero) });
                    // Pumping messages lets the main form's activation run before focus and the
                    // message count are checked.
                    Application.DoEvents();
                    // Single proves the duplicate warning was shown once, even though the main
                    // form was activated again.
                    Assert.Equal("Der findes allerede en elev med dette nummer!!", Assert.Single(told));
                    Assert.True(no.Focused);
                    // Cancel drops the unsaved duplicate, so 13 students remain for the final
                    // check.
                    Tool(form, "cancel");
                    // Groups[1] holds the print items of the side menu.
                    var items = Field<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar>(form, "ultraExplorerBarLeft").Groups[1].Items;
                    foreach (string key in new[] { "attendance_list", "attendance_list_pr_instructor", "monthly_settlement", "PrTeacherPrCategory" })
                    {
                        // The last shown report is kept so NotSame can prove that this click
                        // showed a new one.
                        FastReport.Report before = FastReport.Report.LastShown;
                        items[key].PerformClick();
                        Assert.NotSame(before, FastReport.Report.LastShown);
                        Assert.Equal("5|6|7|8|9|10|11|12", string.Join("|", ((DataTable)FastReport.Report.LastShown.GetDataSource("Elever").Data).Rows.Cast<DataRow>().Select(r => r["student_no"])));
                    }
                }
                Assert.Empty(MainFormHost.Errors);
                Assert.Single(told);
                // Each of the 13 students kept the number it was given when added.
                Assert.Equal("0|1|2|3|4|5|6|7|8|9|10|11|12", PurchasePostingJobTests.Rows("SELECT student_no FROM CYLELIX_student_book WHERE company = '1' ORDER BY id", ""));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM CYLELIX_student_book WHERE company = '1'");
            }
        }

        // Elevkartotek's side menu "Hold": the company's teams listed with number, name and times; Down in the last row adds
        // a team, typed into the row's edit template (a double click opens it) and saved with Gem: stored, and listed again
        // with the times typed.
        [Fact]
        public void Course_teams_list_the_stored_teams_and_store_a_new_one()
        {
            Main();
            Exec("DELETE FROM CYLELIX_course_teams WHERE company = '1'");
            // One stored team, so the first listing has a single row.
            Exec("INSERT INTO CYLELIX_course_teams (company, no, name, starttime, endtime) VALUES ('1', '1', 'Morgenhold', '2024-01-01 08:00', '2024-01-01 10:30')");
            var listed = new System.Collections.Generic.List<string>();
            var seen = new System.Collections.Generic.HashSet<Form>();
            // The first visit to Hold adds a team; the second only lists the teams.
            bool add = true;
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Plugin.CYLELIX_course_teams hold)) return false;
                // Each Hold window is handled once, and a repeated call for it is reported
                // handled.
                if (!seen.Add(f)) return true;
                var grid = Field<UltraGrid>(hold, "grid_course_teams");
                // Each visit records the grid as rows of no|name|start|end joined by ";".
                listed.Add(string.Join(";", grid.Rows.Select(r => string.Join("|", new[] { "no", "name", "starttime", "endtime" }.Select(k => r.Cells[k].Text)))));
                if (add)
                {
                    var view = grid.InnerView;
                    view.Focus();
                    view.CurrentCell = view["name", grid.Rows.Count - 1];
                    Assert.True(view.BeginEdit(true));
                    // 0x100 is WM_KEYDOWN; sending Down from the editor in the last row must be
                    // consumed by the grid, which then adds a new row.
                    var down = Message.Create(view.EditingControl.Handle, 0x100, (IntPtr)Keys.Down, IntPtr.Zero);
                    Assert.Equal(PreProcessControlState.MessageProcessed, view.EditingControl.PreProcessControlMessage(ref down));
                    // The new team's Navn cell edited in the grid as its edit template opens.
                    Application.DoEvents();
                    view.CurrentCell = view["name", grid.ActiveRow.VisibleIndex];
                    Assert.True(view.BeginEdit(true));
                    // The edit template is opened for the new active row, and messages are pumped
                    // so its boxes are filled.
                    Assert.True(grid.ActiveRow.ShowEditTemplate());
                    Application.DoEvents();
                    Field<TextBox>(hold, "tb_no").Text = "2";
                    Field<TextBox>(hold, "tb_name").Text = "Eftermiddag";
                    // Each time field clicked (its Enter activates its cell in the grid, which ends the grid's open edit): the grid
                    // behind takes no focus from it, and the time is typed key by key over the default it shows, and ended with Tab.
                    foreach (var (editor, column, time) in new[] { ("tb_starttime_edit", "starttime", "1800"), ("tb_endtime_edit", "endtime", "2030") })
                    {
                        var box = Field<UltraDateTimeEditor>(hold, editor);
                        // Before anything is typed, the time box shows the same default as the new
                        // row's cell.
                        Assert.Equal(grid.ActiveRow.Cells[column].Text, box.Text);
                        bool gridFocused = false;
                        view.GotFocus += (s, e) => gridFocused = true;
                        box.Focus();
                        Assert.False(gridFocused, editor);
                        // The digits "1800" and "2030" are typed key by key and become 18:00 and
                        // 20:30 in the listing.
                        foreach (char ch in time) SalesOrderJobTests.Key(box, ch);
                        SalesOrderJobTests.Press(box, Keys.Tab);
                    }
                    // buPrisSave is the template's Gem button, which stores the team.
                    Field<Infragistics.Win.Misc.UltraButton>(hold, "buPrisSave").PerformClick();
                }
                // The window is closed so that Open in the ItemClick handler returns.
                hold.Close();
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Plugin.CYLELIX_student_book>("Sales", "Elevkartotek", "", 0))
                {
                    var item = new Infragistics.Win.UltraWinExplorerBar.ItemEventArgs(Field<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar>(form, "ultraExplorerBarLeft").Groups[0].Items["course_teams"]);
                    var click = form.GetType().GetMethod("ultraExplorerBarLeft_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    // The side menu's click handler is called directly with a null sender, once to
                    // add and once, after add is cleared, to list.
                    click.Invoke(form, new object[] { null, item });
                    add = false;
                    click.Invoke(form, new object[] { null, item });
                }
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(2, listed.Count);
                Assert.Equal("1|Morgenhold|08:00|10:30", listed[0]);
                // The second listing holds the stored team followed by the new one with the times
                // typed.
                Assert.Equal("1|Morgenhold|08:00|10:30;2|Eftermiddag|18:00|20:30", listed[1]);
                // The stored team has its created-by and modified-by values set (1 and 1) and
                // non-null times and dates.
                Assert.Equal("1|Eftermiddag|1|1", Exec("SELECT company + '|' + name + '|' + CAST(c_by AS varchar(5)) + '|' + CAST(m_by AS varchar(5)) FROM CYLELIX_course_teams"
                    + " WHERE no = '2' AND starttime IS NOT NULL AND endtime IS NOT NULL AND c_date IS NOT NULL AND m_date IS NOT NULL"));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM CYLELIX_course_teams WHERE company = '1'");
            }
        }

        // Elevkartotek's side menu prints, each with its print prompt (the screen) and its selection answered with OK: a
        // selection with no students prints nothing and says so, and the same print then shows its layout with the
        // students of its selection.
        [Fact]
        public void Student_book_prints_show_the_students_of_their_selection()
        {
            Main();
            Exec("DELETE FROM CYLELIX_student_book WHERE company = '1'");
            // Students 41 and 42 are on 5 March 2024 and student 43 on 20 March, each with its own
            // team, teacher, category and instructor type for the prints' selections.
            Exec("INSERT INTO CYLELIX_student_book (company, student_no, course_date, course_teams, has_driven, teacher_no, category, instructor_no, instructor_type, course_group) VALUES"
                + " ('1', '41', '2024-03-05 09:00', '1', 1, '7', 'B', '3', 'H', '1'), ('1', '42', '2024-03-05 13:00', '2', 0, '8', 'A', '4', 'S', '2'),"
                + " ('1', '43', '2024-03-20 09:00', '1', 1, '7', 'B', '3', 'K', '1')");
            // Each entry gives the side menu key, the layout file expected, how the selection is
            // narrowed and the student numbers expected.
            var prints = new (string key, string layout, Action<Form> select, string students)[]
            {
                ("attendance_list", "Deltagerliste.frx", f => ((print_attendance_list)f).tb_course_team_to.Value = "1", "41"),
                ("students_pr_teacher", "Elever_kørt_pr_kørelærer.frx", f => ((print_students_pr_teacher_list)f).tb_teacher_no.Value = "7", "41"),
                ("attendance_list_pr_instructor", "Deltagerliste_pr_instruktør.frx", f => ((print_attendance_list_pr_instructor)f).tb_course_teams.Value = "1,2", "41|42"),
                ("monthly_settlement", "Månedlig_afregning.frx", f => ((print_monthly_settlement_list)f).tb_categories.Value = "B", "41"),
                ("PrTeacherPrCategory", "Pr_kørelærer_pr_kategori.frx", f => ((print_monthly_settlement_list)f).tb_teacher_no_from.Value = "8", "42"),
            };
            var answered = new System.Collections.Generic.HashSet<Form>();
            // from and select are set before each click and read by the handler when the print's
            // dialog opens.
            DateTime from = default;
            Action<Form> select = null;
            var told = new System.Collections.Generic.List<string>();
            MainFormHost.OnDialog = f =>
            {
                // A message is read and closed as its user would.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    told.Add(PosSaleJobTests.MessageText(f));
                    return false;
                }
                if (!answered.Add(f)) return true;
                if (f is PromptPrint print)
                {
                    print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                    print.btnOK.PerformClick();
                    return true;
                }
                if (!f.GetType().Name.StartsWith("print_")) return false;
                // The window is from to from + 9 days: from 1 March 2024 it runs to 10 March,
                // which takes the students of 5 March and leaves out 43 of 20 March.
                Field<UltraDateTimeEditor>(f, "cal_date_from").Value = from;
                Field<UltraDateTimeEditor>(f, "cal_date_to").Value = from.AddDays(9);
                // The print's own narrowing then keeps, for example, team 1 alone (41) or teams 1
                // and 2 (41 and 42).
                select(f);
                Field<Infragistics.Win.Misc.UltraButton>(f, "buOk").PerformClick();
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Plugin.CYLELIX_student_book>("Sales", "Elevkartotek", "", 0))
                {
                    var items = Field<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar>(form, "ultraExplorerBarLeft").Groups[1].Items;
                    foreach (var p in prints)
                    {
                        select = p.select;
                        FastReport.Report before = FastReport.Report.LastShown;
                        told.Clear();
                        // A 2023 window matches no student, so the print must show no report and
                        // give exactly one message.
                        from = new DateTime(2023, 3, 1);
                        items[p.key].PerformClick();
                        Assert.Same(before, FastReport.Report.LastShown);
                        Assert.Equal("Der blev ikke fundet nogen poster ud fra de valgte indstillinger", Assert.Single(told));

                        from = new DateTime(2024, 3, 1);
                        items[p.key].PerformClick();
                        FastReport.Report shown = FastReport.Report.LastShown;
                        Assert.NotSame(before, shown);
                        // The report was loaded from the layout file named for that print.
                        Assert.EndsWith(p.layout, shown.FileName);
                        Assert.Equal(p.students, string.Join("|", ((DataTable)shown.GetDataSource("Elever").Data).Rows.Cast<DataRow>().Select(r => r["student_no"])));
                        // The report's From_date parameter is the start date chosen in the dialog.
                        Assert.Equal(from, shown.GetParameterValue("From_date"));
                        // The only message is still the one from the empty pass, so a print that
                        // finds students says nothing.
                        Assert.Single(told);
                    }
                }
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                // The handler is reset before the students are deleted, so no later test has its
                // dialogs answered by it.
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM CYLELIX_student_book WHERE company = '1'");
            }
        }
    }
}
