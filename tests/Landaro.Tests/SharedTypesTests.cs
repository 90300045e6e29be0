/*
 * Unit checks of the shared helpers in ToolCase, wait_form, GlobalCacheAll, LandaroMessageBox and
 * SelectSearchFromGridForm. Most call a helper and compare its result directly, and the image test
 * writes a temporary PNG. The message box test runs each box on its own STA thread, where
 * ShowAndPress clicks a button by its text and fails after 20 seconds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using GlobalFormLib;
using Landaro.Utilities;
using ToolLib;
using Xunit;

namespace Landaro.Tests
{
    // The shared helper types the forms use everywhere: the ToolCase helpers, the wait form
    // counter rule, the program-wide cache, the message box and the search forms' caller fields.
    public class SharedTypesTests
    {
        [Fact]
        public void ToolCase_converts_numbers_flags_texts_and_enums()
        {
            Assert.True(ToolCase.IsNumeric("12"));
            // Formatted with the current culture, so the decimal separator is the one the check
            // parses under.
            Assert.True(ToolCase.IsNumeric((1.5).ToString()));
            Assert.False(ToolCase.IsNumeric("12a"));
            Assert.False(ToolCase.IsNumeric(""));
            Assert.True(ToolCase.IntToBool(1));
            Assert.False(ToolCase.IntToBool(0));
            Assert.True(ToolCase.StringIsBool("True"));
            // Only "True" counts; "1" is not taken as a flag.
            Assert.False(ToolCase.StringIsBool("1"));
            Assert.Equal("Faktura", ToolCase.FirstCharToUpper("faktura"));
            Assert.Equal("", ToolCase.FirstCharToUpper(""));
            // "monday" gives Monday, so the parse ignores case.
            Assert.Equal(DayOfWeek.Monday, ToolCase.StringToEnum<DayOfWeek>("monday"));
            // DayOfWeek numbers Sunday as 0, so 5 is Friday.
            Assert.Equal(DayOfWeek.Friday, ToolCase.IntToEnum<DayOfWeek>(5));
        }

        [Fact]
        public void ToolCase_reads_menu_images_by_size_and_nothing_for_a_missing_file()
        {
            string dir = Path.Combine(Path.GetTempPath(), "landaro_toolcase_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // A 64 × 64 PNG, which the big reader returns at 32 × 32 and the small one at 16 ×
                // 16.
                using (Bitmap b = new Bitmap(64, 64)) b.Save(Path.Combine(dir, "Add.png"), System.Drawing.Imaging.ImageFormat.Png);
                using (Image big = ToolCase.GetImagesFromFileBig("Add.png", dir))
                using (Image small = ToolCase.GetImagesFromFileSmall("Add.png", dir))
                {
                    Assert.Equal(new Size(32, 32), big.Size);
                    Assert.Equal(new Size(16, 16), small.Size);
                }
                // A missing file yields null rather than an exception.
                Assert.Null(ToolCase.GetImagesFromFileBig("missing.png", dir));

                DataTable dt = new DataTable();
                dt.Columns.Add("ImagesIcon", typeof(byte[]));
                dt.Rows.Add(File.ReadAllBytes(Path.Combine(dir, "Add.png")));
                // The DBNull row gives null, and so does row 5 of this two-row table, without
                // throwing.
                dt.Rows.Add(DBNull.Value);
                using (Image fromRow = ToolCase.GetImagesFromDataTable(dt, 0, "ImagesIcon")) Assert.Equal(64, fromRow.Width);
                Assert.Null(ToolCase.GetImagesFromDataTable(dt, 1, "ImagesIcon"));
                Assert.Null(ToolCase.GetImagesFromDataTable(dt, 5, "ImagesIcon"));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void wait_form_counter_shows_fewer_rows_as_the_total_grows()
        {
            // For 250 rows, rows 1, 100 and the last, 250, refresh the counter and 150 does not.
            // For 50 rows, 20 does and 21 does not; for 7000, 500 does and 600 does not, so larger
            // totals refresh on fewer rows.
            Assert.True(wait_form.is_update_row(1, 250));
            Assert.True(wait_form.is_update_row(100, 250));
            Assert.False(wait_form.is_update_row(150, 250));
            Assert.True(wait_form.is_update_row(250, 250));
            Assert.True(wait_form.is_update_row(7, 9));
            Assert.True(wait_form.is_update_row(20, 50));
            Assert.False(wait_form.is_update_row(21, 50));
            Assert.True(wait_form.is_update_row(500, 7000));
            Assert.False(wait_form.is_update_row(600, 7000));
            // With a third argument of 25, row 25 of 10000 is a refresh row.
            Assert.True(wait_form.is_update_row(25, 10000, 25));
            // The prefix keeps its trailing space and one more is added before the number, hence
            // two spaces after "Kører:".
            Assert.Equal("Kører:  3 af 10 linjer", wait_form.counter_text(3, 10, "Kører: ", "linjer"));

            // A null wait form is allowed; the counter text is still produced.
            SplashScreen.CWaitFormSmall none = null;
            string text = "";
            Assert.True(wait_form.upd_counter(1, 10, ref none, "Kører:", "", ref text));
            // With an empty suffix the text ends in a space.
            Assert.Equal("Kører: 1 af 10 ", text);
            // Row 3 of 5000 is not a refresh row, so false comes back and the out text is empty.
            Assert.False(wait_form.upd_counter(3, 5000, ref none, "Kører:", "", 0, out text));
            Assert.Equal("", text);
        }

        [Fact]
        public void GlobalCache_is_one_instance_that_follows_the_active_connection_and_keeps_one_value_per_type()
        {
            GlobalCacheAll.GlobalCache cache = GlobalCacheAll.GlobalCache.Instance;
            // Instance returns one object every time.
            Assert.Same(cache, GlobalCacheAll.GlobalCache.Instance);
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory, cache._appPath);

            string before = GlobalVar.ConnectionString;
            try
            {
                // ConnStr follows GlobalVar when it is read, not when the cache was created; the
                // finally block restores the value for later tests.
                GlobalVar.ConnectionString = "Data Source=127.0.0.1,1433;Initial Catalog=Landaro_2";
                Assert.Equal("Data Source=127.0.0.1,1433;Initial Catalog=Landaro_2", cache.ConnStr);
            }
            finally { GlobalVar.ConnectionString = before; }

            // A value stored through one GlobalCache<T> is read through any other of the same T,
            // and never through another T.
            Assert.Null(new GlobalCacheAll.GlobalCache<List<CachedLine>>().GetCacheItem());
            // Stored by one new GlobalCache<List<CachedLine>> and read back through another, which
            // must return the same list instance.
            List<CachedLine> lines = new List<CachedLine> { new CachedLine() };
            new GlobalCacheAll.GlobalCache<List<CachedLine>>().SetCacheItem(lines);
            Assert.Same(lines, new GlobalCacheAll.GlobalCache<List<CachedLine>>().GetCacheItem());
            // CachedLine[] is a different type, so its cache is still empty.
            Assert.Null(new GlobalCacheAll.GlobalCache<CachedLine[]>().GetCacheItem());
        }

        /// <summary>
        /// Private to this class, so no other code can have stored a List&lt;CachedLine&gt; before
        /// the first null check.
        /// </summary>
        private class CachedLine { }

        [Fact]
        public void LandaroMessageBox_returns_the_button_the_user_pressed()
        {
            // Each call shows the box and presses the named button, and the DialogResult must
            // match that button; the one-argument box answers OK.
            Assert.Equal(DialogResult.Cancel, ShowAndPress(() => LandaroMessageBox.Show("Vælg fra Arkiv?", "Arkiv", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk), "Cancel"));
            Assert.Equal(DialogResult.OK, ShowAndPress(() => LandaroMessageBox.Show("Vælg fra Arkiv?", "Arkiv", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk), "OK"));
            Assert.Equal(DialogResult.No, ShowAndPress(() => LandaroMessageBox.Show("Slet linjen?", "Slet", MessageBoxButtons.YesNo), "No"));
            Assert.Equal(DialogResult.OK, ShowAndPress(() => LandaroMessageBox.Show("Gemt"), "OK"));
        }

        private static DataTable Products()
        {
            DataTable dt = new DataTable("Vare");
            dt.Columns.Add("VareNr", typeof(string));
            dt.Columns.Add("Navn", typeof(string));
            dt.Rows.Add("100", "Skruer");
            dt.Rows.Add("200", "Søm");
            dt.Rows.Add("300", "Skiver");
            return dt;
        }

        private static string[] Shown(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            // The VareNr of the grid's rows in order, as left after filtering.
            return grid.Rows.Select(r => (string)r.Cells["VareNr"].Value).ToArray();
        }

        [Fact]
        public void Search_form_filters_the_named_fields_by_prefix_or_contained_text()
        {
            // Both fields are searchable; the first checks read back field 1's "Nr" title and
            // field 2's width of 195.
            using (SelectSearchFromGridForm form = new SelectSearchFromGridForm { _dtValgFra = Products(), _field1_name = "VareNr", _field1_title = "Nr", _field1_search = true, _field2_name = "Navn", _field2_title = "Navn", _field2_search = true, _field2_width = 195 })
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal("Nr", form.gridValgFrom.DisplayLayout.Bands[0].Columns["VareNr"].Header.Caption);
                Assert.Equal(195, form.gridValgFrom.DisplayLayout.Bands[0].Columns["Navn"].Width);
                // Setting the text filters at once: "Sk" leaves 100 and 300, whose Navn values
                // start with it. "iv" leaves none until searchtext_method 1 matches contained text
                // and keeps 300.
                form.tbx_search_col1.Text = "Sk";
                Assert.Equal(new[] { "100", "300" }, Shown(form.gridValgFrom));
                form.tbx_search_col1.Text = "iv";
                Assert.Empty(Shown(form.gridValgFrom));
                form.searchtext_method.Value = 1;
                Assert.Equal(new[] { "300" }, Shown(form.gridValgFrom));
                form.Close();
            }
        }

        // Shows the box on its own UI thread; a timer on that thread finds the box among the open
        // forms and clicks the button with the given text, as a user would.
        private static DialogResult ShowAndPress(Func<DialogResult> show, string button)
        {
            // Written on the UI thread and read after Join, which orders those writes before the
            // reads.
            DialogResult result = DialogResult.None;
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                // Created on the UI thread, so Tick runs in the box's own message loop while
                // show() blocks, polling every 100 ms.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms)
                            foreach (Button b in Buttons(f))
                                if (b.Text.Replace("&", "") == button) { timer.Stop(); b.PerformClick(); return; }
                    };
                    timer.Start();
                    // An exception on this thread would not fail the test, so it is kept and
                    // asserted null after Join.
                    try { result = show(); } catch (Exception ex) { error = ex; }
                }
            });
            // Windows Forms needs a single-threaded apartment, and a background thread does not
            // keep the process alive if the box never closes.
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(20)), "the message box was not closed");
            Assert.Null(error);
            return result;
        }

        /// <summary>
        /// Yields every Button below parent depth first, including those inside nested containers.
        /// </summary>
        private static IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button) yield return (Button)c;
                foreach (Button b in Buttons(c)) yield return b;
            }
        }
    }
}
