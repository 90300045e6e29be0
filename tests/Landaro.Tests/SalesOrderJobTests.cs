using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // "Salgsordre" (SalesMenuClicked): the SalesOrder screen makes a draft for the customer picked in its search, opens
    // it again with its lines, prints it with Udskriv kladde, and books it through its toolbar and BookSalesOrderPrompt; the main form's task loop
    // posts the queued order (BookSalesOrder, BookingFuncs). The chart and customer rows are those of PostingTests.
    [Collection("Database")]
    public class SalesOrderJobTests
    {

        internal static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        internal static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // The customer picker answered with the given customer, as a user double-clicks its row.
        internal static Func<Form, bool> PickCustomer(string no) => f =>
        {
            if (!(f is Functions.search_form_debitor pick)) return false;
            pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.First(r => Convert.ToString(r.Cells["DebitorNr"].Value) == no);
            f.DialogResult = DialogResult.OK;
            return true;
        };

        // What the login and the start leave for booking customer PT-D1's order (the customer active with its VAT code, the
        // work date, the period list to load, the lists in memory), its orders deleted first; the action returned deletes
        // them again and puts the work date and the period list back.
        internal static Action StartBooking()
        {
            const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Finansposter WHERE Company = 1 AND BilagsNr IN (SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1');"
                + " DELETE FROM DocInvoice WHERE invoice_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PT-D1');"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Debpost WHERE KontoNr = 'PT-D1'";
            DateTime workDate = GlobalVar.WorkDate;
            Exec(Clean + "; UPDATE Debitor SET is_active = 1, vat_code = 1 WHERE DebitorNr = 'PT-D1'");
            GlobalVar.WorkDate = DateTime.Today;
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            return () =>
            {
                GlobalVar.SalesOrderToBook.Clear();
                Exec(Clean);
                GlobalVar.WorkDate = workDate;
                GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            };
        }

        // The main form's task loop (the queued bookings) run on its own thread, as the program runs it, the UI's messages
        // pumped meanwhile (three minutes at most).
        internal static void RunQueues(MainformLandaro main)
        {
            var loop = new System.Threading.Thread(() => typeof(MainformLandaro).GetMethod("RunQueues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null));
            loop.Start();
            for (DateTime until = DateTime.Now.AddMinutes(3); !loop.Join(50) && DateTime.Now < until;) Application.DoEvents();
        }

        private static string Lines(UltraGrid grid) =>
            string.Join("|", grid.Rows.Where(r => Convert.ToString(r.Cells["id"].Value) != "").Select(r => r.Cells["LinieType"].Value + ":" + r.Cells["VareNr"].Value + ":" + r.Cells["Betegnelse"].Value));

        // A cell typed into as its user types: the grid's cell made current, its editor opened, the text typed, the
        // edit ended with the key given (as the message loop hands it to the editor), else by a click elsewhere.
        internal static void TypeCell(UltraGrid grid, string column, string text, Keys end = Keys.None, bool keyByKey = false)
        {
            var view = grid.InnerView;
            Application.DoEvents();
            // The user clicks the cell as the grid shows it: the edit open elsewhere ends first, and the grid shows what it brought.
            if (view.IsCurrentCellInEditMode && view.CurrentCell.OwningColumn.Name != column) { view.EndEdit(); Application.DoEvents(); }
            if (!view.IsCurrentCellInEditMode) view.Focus();
            // The template add row stands as the view's new row at the bottom.
            if (view.CurrentCell?.OwningColumn.Name != column) view.CurrentCell = view[column, grid.ActiveRow.IsTemplateAddRow ? view.NewRowIndex : grid.ActiveRow.VisibleIndex];
            if (!view.IsCurrentCellInEditMode) Assert.True(view.BeginEdit(true), column);
            if (keyByKey) Type(grid, text);
            else view.EditingControl.Text = text;
            if (end != Keys.None) Press(grid, end);
            else { view.EndEdit(); Application.DoEvents(); }
        }

        // A key pressed in the grid as the message loop hands it to the focused control (the cell's editor while a
        // cell is edited, else the grid's view): its PreProcessMessage (ProcessCmdKey, then ProcessDialogKey up through
        // its parents), and a key that is left to the control its own handling (its KeyDown).
        internal static void Press(UltraGrid grid, Keys key)
        {
            var view = grid.InnerView;
            Press(view.IsCurrentCellInEditMode && view.EditingControl != null ? view.EditingControl : view, key);
        }

        // A user's click on a row's cell (the template add row: the view's new row), or with no column on its row selector,
        // through the view's own mouse path (its window's button down and up messages).
        internal static void Click(UltraGrid grid, UltraGridRow row, string column)
        {
            var view = grid.InnerView;
            Application.DoEvents();
            var r = view.GetCellDisplayRectangle(column == null ? -1 : view.Columns[column].Index, row.IsTemplateAddRow ? view.NewRowIndex : row.VisibleIndex, false);
            ClickAt(view, r.Left + r.Width / 2, r.Top + r.Height / 2);
        }

        // A user's double-click on a row's cell, the mouse there: its button's down and up, then its double-click's down and up.
        internal static void DoubleClick(UltraGrid grid, UltraGridRow row, string column)
        {
            var view = grid.InnerView;
            Application.DoEvents();
            var r = view.GetCellDisplayRectangle(view.Columns[column].Index, row.VisibleIndex, false);
            Cursor.Position = view.PointToScreen(new System.Drawing.Point(r.Left + 5, r.Top + 5));
            foreach (int msg in new[] { 0x201, 0x202, 0x203, 0x202 })
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { Message.Create(view.Handle, msg, (IntPtr)(msg == 0x202 ? 0 : 1), (IntPtr)(((r.Top + 5) << 16) | (r.Left + 5))) });
            Application.DoEvents();
        }

        // A user's click at a point of a control, through its window's button down and up messages.
        internal static void ClickAt(Control control, int x, int y)
        {
            foreach (int msg in new[] { 0x201, 0x202 })
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { Message.Create(control.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), (IntPtr)((y << 16) | x)) });
            Application.DoEvents();
        }

        // (pump: the messages that the key leaves are handled then, not left to the loop that runs).
        internal static bool Press(Control target, Keys key, bool pump = true)
        {
            var m = Message.Create(target.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            bool dispatched = target.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed;
            if (dispatched) typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { m });
            if (pump) Application.DoEvents();
            return dispatched;
        }

        // Text typed key by key in the grid: each key's WM_KEYDOWN handed to the focused control as Press hands it, then,
        // where the message loop dispatched it, the WM_CHAR that it translates to, to the same control.
        internal static void Type(UltraGrid grid, string text)
        {
            foreach (char ch in text)
            {
                var view = grid.InnerView;
                Key(view.IsCurrentCellInEditMode && view.EditingControl != null ? view.EditingControl : view, ch);
            }
            Application.DoEvents();
        }

        // One character typed into a control: its key as the message loop hands it, then, unless suppressed, the character.
        internal static void Key(Control target, char ch)
        {
            Keys key = char.IsLetterOrDigit(ch) ? (Keys)char.ToUpperInvariant(ch) : ch == ' ' ? Keys.Space : ch == '-' ? Keys.OemMinus : ch == ',' ? Keys.Oemcomma : Keys.OemPeriod;
            if (Press(target, key) && !target.IsDisposed)
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { Message.Create(target.Handle, 0x102, (IntPtr)ch, IntPtr.Zero) });
        }

        [Fact]
        public void Sales_order_is_drafted_reopened_with_its_lines_and_booked_to_the_invoice_the_customer_and_the_ledger()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            var setup = new PostingTests();
            const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Finansposter WHERE Company = 1 AND BilagsNr IN (SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1') AND KontoNr IN ('1010', '14100', '5600');"
                + " DELETE FROM DocInvoice WHERE invoice_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PT-D1');"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Debpost WHERE KontoNr = 'PT-D1'";
            DateTime workDate = GlobalVar.WorkDate;
            Exec(Clean + "; UPDATE Debitor SET is_active = 1, vat_code = 1 WHERE DebitorNr = 'PT-D1'");
            // What the login and the start leave: the work date, the period list to load, the lists in memory.
            GlobalVar.WorkDate = DateTime.Today;
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            bool okShown = false;
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                {
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                if (f is Shared_forms.BookSalesOrderPrompt book)
                {
                    // The user picks the payment terms (the customer has none) and clicks Ok, which lies inside its panel and the dialog.
                    book.CbPayment.Value = 1;
                    var ok = Field<Infragistics.Win.Misc.UltraButton>(book, "buOk");
                    var at = ok.RectangleToScreen(ok.ClientRectangle);
                    okShown = new[] { Field<Control>(book, "PnlTblBottom"), book }.All(c => c.RectangleToScreen(c.ClientRectangle).Contains(at));
                    if (answered.Add(f)) ok.PerformClick(); else f.DialogResult = DialogResult.Cancel;
                    return true;
                }
                // Udskriv kladde's print prompt and invoice prompt, accepted as they open.
                if (f is Functions.PromptPrint || f is Shared_forms.FakPrompt)
                {
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                return false;
            };
            int output = GlobalVar.PrintOutputTo;
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    // Faktura pressed on the screen's ribbon, as a user does.
                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["addinvoice"].PerformClick();
                    // The new draft opens with its head and an empty line to type in, and no add row below it (AllowAddNew.Yes:
                    // the screen adds its lines itself).
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal(1, grid.InnerView.RowCount);
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                    // Three item lines typed into the grid (product number, quantity), each cell of the first ended with Enter,
                    // of the third with Tab, to the last column, whose key saves the line (the screen sends itself F3); the
                    // second's quantity ended with Down, which saves the line and opens the next one.
                    foreach (var (quantity, key) in new[] { ("2", Keys.Enter), ("3", Keys.Down), ("1", Keys.Tab) })
                    {
                        TypeCell(grid, "VareNr", "PT-1", key == Keys.Down ? Keys.Enter : key);
                        TypeCell(grid, "Antal", quantity, key);
                        if (key != Keys.Down) foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" })
                        {
                            Assert.Equal(column, grid.ActiveCell.Column.Key);
                            Press(grid, key);
                        }
                    }
                    Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                    Tool(form, "udlæs");

                    // Opened again from the list: the head and the three lines are bound.
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                    Tool(form, "indlæs");
                    Assert.Equal("1:PT-1:Posting vare|1:PT-1:Posting vare|1:PT-1:Posting vare", Lines(grid));
                    Assert.Equal(750m, Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id))));

                    // The Faktura key's draft is an invoice draft (Udlæst faktura, 4): with payment terms picked in its head,
                    // Udskriv kladde, its prompts accepted as they open, shows the invoice layout with its three lines.
                    Assert.Equal("Udlæst faktura|4", Convert.ToString(Exec("SELECT OrdreStatus + '|' + CAST(OrdreStatus_id AS varchar(5)) FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id))));
                    FastReport.Report before = FastReport.Report.LastShown;
                    var terms = Field<UltraCombo>(form, "cbBetaling");
                    terms.Value = 1;
                    foreach (Binding b in terms.DataBindings) b.WriteValue();
                    Tool(form, "print draft");
                    Assert.NotSame(before, FastReport.Report.LastShown);
                    Assert.EndsWith("DebitorFakKre_dk.frx", FastReport.Report.LastShown.FileName);
                    Assert.Equal("PT-1|PT-1|PT-1", string.Join("|", ((System.Data.DataTable)FastReport.Report.LastShown.GetDataSource("Fakturalinjer").Data).Rows.Cast<System.Data.DataRow>().Select(r => r["VareNr"])));

                    // Ordreflow drops down the order's documents, enabled as Indlæs leaves them under the order flow licence that
                    // the start holds (and disabled without it); each entry pressed in turn, its print prompt set to Skærm, shows
                    // its document with the order's lines (Følgeseddel last sets the order's status), and Faktura makes the order
                    // an invoice draft again.
                    void Reopen()
                    {
                        Tool(form, "udlæs");
                        orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                        Tool(form, "indlæs");
                    }
                    bool licensed = LicenseUtils.SalesOrderflow;
                    LicenseUtils.SalesOrderflow = false;
                    try
                    {
                        Reopen();
                        Assert.False(RibbonKeysTests.Shown(form, "ordreflow").SharedProps.Enabled);
                    }
                    finally { LicenseUtils.SalesOrderflow = licensed; }
                    Reopen();
                    var flow = (PopupMenuTool)RibbonKeysTests.Shown(form, "ordreflow");
                    Assert.True(flow.SharedProps.Enabled);
                    var shown = new System.Collections.Generic.List<string>();
                    var answers = MainFormHost.OnDialog;
                    MainFormHost.OnDialog = f =>
                    {
                        if (f is Functions.PromptPrint_lang print) Press(print.cbPrintTypeOutput, Keys.Up);
                        else if (f is Functions.PromptPrint_picklist list) { list.CbxPickList.Checked = true; list.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen; }
                        else return answers(f);
                        f.DialogResult = DialogResult.OK;
                        return true;
                    };
                    try
                    {
                        foreach (ToolBase entry in flow.Tools)
                        {
                            Form[] open = main.MdiChildren;
                            var printed = FastReport.Report.LastShown;
                            entry.PerformClick();
                            Application.DoEvents();
                            var preview = main.MdiChildren.Except(open).OfType<Reports.PreviewReport>().SingleOrDefault();
                            // Faktura's invoice draft goes out as its prompts are accepted as they open (to the printer).
                            var report = preview?.previewControl.Report ?? (FastReport.Report.LastShown == printed ? null : FastReport.Report.LastShown);
                            using (preview)
                                shown.Add(entry.SharedProps.Caption + (report == null ? "" : ":" + Path.GetFileName(report.FileName) + ":" + string.Join("|",
                                    ((System.Data.DataTable)report.GetDataSource("Fakturalinjer").Data).Rows.Cast<System.Data.DataRow>().Select(r => r["VareNr"]))));
                        }
                    }
                    finally { MainFormHost.OnDialog = answers; }
                    Assert.Equal("Ordrebekræftelse:OrdreOrdre_dk.frx:PT-1|PT-1|PT-1;Tilbud:OrdreTilbud_dk.frx:PT-1|PT-1|PT-1;Faktura:DebitorFakKre_dk.frx:PT-1|PT-1|PT-1;"
                        + "Følgeseddel:OrdreFolgeseddel_dk.frx:PT-1|PT-1|PT-1;Plukliste:OrdrePlukliste_dk.frx:PT-1|PT-1|PT-1", string.Join(";", shown));
                    Assert.Equal("Følgeseddel|3", Convert.ToString(Exec("SELECT OrdreStatus + '|' + CAST(OrdreStatus_id AS varchar(5)) FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id))));
                    flow.Tools["orderreadyinvoice"].PerformClick();
                    Assert.Equal("Udlæst faktura|4", Convert.ToString(Exec("SELECT OrdreStatus + '|' + CAST(OrdreStatus_id AS varchar(5)) FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id))));

                    // Bogfør: the prompt is accepted with payment terms; with background booking set the order is queued, locked by the queue.
                    Tool(form, "book");
                    Assert.True(okShown);
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                }

                // The main form's task loop posts the queue, on a thread of its own as the loop runs it.
                RunQueues(main);

                var posted = new System.Data.DataTable();
                new SqlDataAdapter("SELECT l.VareNr, l.Ialt FROM FAKHVD h JOIN FAKLIN l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PT-D1' AND l.LinieType = 1 ORDER BY l.LinieNr", Conn).Fill(posted);
                Assert.Equal("750.00|PT-1:200.00|PT-1:300.00|PT-1:100.00", Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD WHERE FakKundeNr = 'PT-D1'")).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
                    + "|" + string.Join("|", posted.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
                int bilagsNr = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1'"));
                Assert.Equal(750m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1' AND BilagsNr = @nr", new SqlParameter("@nr", bilagsNr))));
                // The invoice printed through its seeded report row and layout to the PDF kept with it, titled as its document type.
                string pdf = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString((byte[])Exec("SELECT base64 FROM DocInvoice WHERE invoice_no = @nr AND invoice_id = (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PT-D1')", new SqlParameter("@nr", bilagsNr)));
                Assert.StartsWith("%PDF", pdf);
                Assert.Contains("/Title <FEFF" + string.Concat(System.Text.Encoding.BigEndianUnicode.GetBytes("Faktura").Select(b => b.ToString("X2"))) + ">", pdf);
                Assert.Equal("-600.00|-150.00|750.00", string.Join("|", new[] { "1010", "14100", "5600" }.Select(k => Convert.ToDecimal(Exec(
                    "SELECT COALESCE(SUM(BelobRV), 0) FROM Finansposter WHERE Company = 1 AND KontoNr = @k AND BilagsNr = @nr", new SqlParameter("@k", k), new SqlParameter("@nr", bilagsNr)))
                    .ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));

                // Bogførte salgsordre: the invoice copied as it is to a new draft, then as a credit note.
                int copyType = 0;
                MainFormHost.OnDialog = f =>
                {
                    if (!(f is Functions.CopyInvoice copy)) return false;
                    copy.CbCopyType.Value = copyType;
                    f.DialogResult = DialogResult.OK;
                    return true;
                };
                using (var booked = MainFormHost.Open<Shared_forms.Sales.BookedSales>("Sales", "Bogførte salgsordre", "", 1))
                {
                    var invoices = Field<UltraGrid>(booked, "gridBookedSales");
                    invoices.ActiveRow = invoices.Rows.Single(r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == bilagsNr);
                    Tool(booked, "copy");
                    copyType = 1;
                    Tool(booked, "copy");
                }
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                var drafts = new System.Data.DataTable();
                new SqlDataAdapter("SELECT h.id, h.Ialt, COUNT(l.id) FROM FAKHVD_TMP h JOIN FAKLIN_TMP l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PT-D1' AND h.Alfa1 = 'Kopi af " + bilagsNr + "' GROUP BY h.id, h.Ialt ORDER BY h.id", Conn).Fill(drafts);
                Assert.Equal("750.00:3|-750.00:3", string.Join("|", drafts.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDecimal(r[1]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + ":" + r[2])));

                // The credit note opened in Salgsordre and booked: the customer's balance goes down by it.
                int credit = Convert.ToInt32(drafts.Rows[1][0]);
                MainFormHost.OnDialog = f =>
                {
                    if (!(f is Shared_forms.BookSalesOrderPrompt book)) return false;
                    book.CbPayment.Value = 1;
                    f.DialogResult = answered.Add(f) ? DialogResult.OK : DialogResult.Cancel;
                    return true;
                };
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == credit);
                    Tool(form, "indlæs");
                    Tool(form, "book");
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == credit);
                }
                RunQueues(main);
                Assert.Equal(0m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1'")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                GlobalVar.PrintOutputTo = output;
                GlobalVar.SalesOrderToBook.Clear();
                Exec(Clean);
                GlobalVar.WorkDate = workDate;
                GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
                setup.Dispose();
            }
        }

        // Salgsordre: an order made with the Ordre key (an order draft, type 2), its line typed, Bogfør and Ok: it is booked
        // as an invoice, printed to the screen with the invoice's layout and title, and kept as a PDF titled as one.
        [Fact]
        public void Order_made_with_Ordre_is_booked_printed_and_kept_as_an_invoice()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                else if (f is Shared_forms.BookSalesOrderPrompt book)
                {
                    // Payment terms picked, Udskriv ticked, to Skærm.
                    book.CbPayment.Value = 1;
                    book.CbxPrintInvoice.Checked = true;
                    book.RdoPrintOutput.Value = (int)RepOutputType.Screen;
                }
                else return false;
                f.DialogResult = DialogResult.OK;
                return true;
            };
            Form[] open = main.MdiChildren;
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["addorder"].PerformClick();
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1' AND BilagsType = 2"));
                    TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                    TypeCell(grid, "Antal", "3", Keys.Tab);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                    Tool(form, "book");
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                }
                RunQueues(main);
                Assert.Equal(375m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1'")));
                using (var preview = main.MdiChildren.Except(open).OfType<Reports.PreviewReport>().Single())
                    Assert.Equal("DebitorFakKre_dk.frx|Faktura", Path.GetFileName(preview.previewControl.Report.FileName) + "|" + preview.previewControl.Report.GetParameterValue("DocType"));
                string pdf = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString((byte[])Exec("SELECT d.base64 FROM DocInvoice d JOIN FAKHVD h ON h.id = d.invoice_id WHERE h.FakKundeNr = 'PT-D1'"));
                Assert.Contains("/Title <FEFF" + string.Concat(System.Text.Encoding.BigEndianUnicode.GetBytes("Faktura").Select(b => b.ToString("X2"))) + ">", pdf);
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }

        // Salgsordre: an item of Varetype 4 (Samleliste) typed on a line, its list's item put on the line below it as the screen
        // does, both lines shown again and the head kept after Udlæs and Indlæs; Bogfør and Ok: both lines are booked, their revenue and VAT posted and the customer's entry matching the head.
        [Fact]
        public void Samleliste_item_sold_on_a_line_is_booked_with_its_list_item()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            Exec("DELETE FROM VareSamle WHERE SamleVareNr = 'PT-4'; DELETE FROM Vare WHERE VareNr = 'PT-4';"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Lagerkode, VareType, is_active) VALUES (1, 'PT-4', 1, 'Posting samleliste', 0, 200, 0, 0, 4, 1);"
                + " INSERT INTO VareSamle (Company, SamleVareNr, VareNr, Navn, Antal, LinieNr) VALUES (1, 'PT-4', 'PT-1', 'Posting vare', 2, 1)");
            ProductTools.GetStaticProductsList(true);
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                else if (f is Shared_forms.BookSalesOrderPrompt book) book.CbPayment.Value = 1;
                else return false;
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["addinvoice"].PerformClick();
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                    TypeCell(grid, "VareNr", "PT-4", Keys.Tab);
                    TypeCell(grid, "Antal", "1", Keys.Tab);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                    Assert.Equal(500m, Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id))));
                    // The list's item line is stored with its item's group (PT-1's Gruppe 1).
                    Assert.Equal(1, Convert.ToInt32(Exec("SELECT VareGruppe FROM FAKLIN_TMP WHERE FakHvd_id = @id AND VareNr = 'PT-1'", new SqlParameter("@id", id))));
                    Tool(form, "udlæs");
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                    Tool(form, "indlæs");
                    Assert.Equal("PT-4|PT-1", string.Join("|", grid.Rows.Select(r => r.Cells["VareNr"].Value)));
                    Assert.Equal(500m, Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id))));
                    Tool(form, "book");
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                }
                RunQueues(main);
                var posted = new System.Data.DataTable();
                new SqlDataAdapter("SELECT l.VareNr, l.Ialt FROM FAKHVD h JOIN FAKLIN l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PT-D1' ORDER BY l.LinieNr", Conn).Fill(posted);
                Assert.Equal("PT-4:200.00|PT-1:200.00", string.Join("|", posted.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
                Assert.Equal("-400.00|-100.00|500.00|500.00", string.Join("|", new[] { "1010", "14100", "5600" }.Select(k => Convert.ToDecimal(Exec(
                    "SELECT COALESCE(SUM(BelobRV), 0) FROM Finansposter WHERE Company = 1 AND KontoNr = @k AND BilagsNr = (SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1')", new SqlParameter("@k", k)))
                    .ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).Concat(new[] { Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1'")).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) })));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                Exec("DELETE FROM VareSamle WHERE SamleVareNr = 'PT-4'; DELETE FROM Vare WHERE VareNr = 'PT-4'");
                setup.Dispose();
            }
        }

        // Salgsordre: a product line, a line whose Linietype is typed as Tekst (its text typed in the long-text dialog that
        // opens as the line's Betegnelse is entered, Ok), and a line typed as Finans with an account and a price: the draft
        // printed shows the text line, and the order booked holds it with no amount while the Finans line goes to its account.
        [Fact]
        public void Lines_set_to_Tekst_and_Finans_keep_their_type_and_are_booked_as_such_beside_a_product_line()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            bool okShown = false;
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                else if (f is Functions.NotatForm text)
                {
                    // The text typed, and Ok clicked where the dialog shows it.
                    okShown = text.RectangleToScreen(text.ClientRectangle).Contains(text.btnOK.RectangleToScreen(text.btnOK.ClientRectangle));
                    foreach (char ch in "Levering fredag") Key(text.tbNotat, ch);
                    text.btnOK.PerformClick();
                    return true;
                }
                else if (f is Shared_forms.BookSalesOrderPrompt book) book.CbPayment.Value = 1;
                else if (!(f is Functions.PromptPrint || f is Shared_forms.FakPrompt)) return false;
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["addinvoice"].PerformClick();
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                    TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                    TypeCell(grid, "Antal", "2", Keys.Tab);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                    // Tekst ended with Tab goes on to Betegnelse, whose dialog's Ok saves the line and opens the next.
                    TypeCell(grid, "LinieType", "Tekst", Keys.Tab, true);
                    Assert.True(okShown);
                    Assert.Equal(2, grid.ActiveRow.Index);
                    TypeCell(grid, "LinieType", "Finans", Keys.Tab, true);
                    TypeCell(grid, "VareNr", "1090", Keys.Tab, true);
                    foreach (var column in new[] { "Betegnelse", "Antal", "VareKøbsPris", "Pris", "RabatPct" })
                    {
                        Assert.Equal(column, grid.ActiveCell.Column.Key);
                        if (column == "Pris") Type(grid, "50");
                        Press(grid, Keys.Tab);
                    }
                    Assert.Equal("1:PT-1:Posting vare|0::Levering fredag|2:1090:Gebyrer, salg", Lines(grid));
                    Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                    var terms = Field<UltraCombo>(form, "cbBetaling");
                    terms.Value = 1;
                    foreach (Binding b in terms.DataBindings) b.WriteValue();
                    Tool(form, "print draft");
                    Assert.Equal("Levering fredag", ((System.Data.DataTable)FastReport.Report.LastShown.GetDataSource("Fakturalinjer").Data).Rows.Cast<System.Data.DataRow>()
                        .Single(r => Convert.ToInt32(r["LinieType"]) == 0)["Betegnelse"]);
                    Tool(form, "book");
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                }
                RunQueues(main);
                var posted = new System.Data.DataTable();
                new SqlDataAdapter("SELECT l.LinieType, l.VareNr, l.Betegnelse, l.Ialt FROM FAKHVD h JOIN FAKLIN l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PT-D1' ORDER BY l.LinieNr", Conn).Fill(posted);
                Assert.Equal("1:PT-1:Posting vare:200.00|0::Levering fredag:0.00|2:1090:Gebyrer, salg:50.00", string.Join("|", posted.Rows.Cast<System.Data.DataRow>().Select(r =>
                    r[0] + ":" + r[1] + ":" + r[2] + ":" + Convert.ToDecimal(r[3]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
                // The product line with its VAT and the Finans line without, to their accounts; the text line to none.
                Assert.Equal("-200.00|-50.00|-50.00|300.00", string.Join("|", new[] { "1010", "1090", "14100", "5600" }.Select(k => Convert.ToDecimal(Exec(
                    "SELECT COALESCE(SUM(BelobRV), 0) FROM Finansposter WHERE Company = 1 AND KontoNr = @k AND BilagsNr = (SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1')", new SqlParameter("@k", k)))
                    .ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }

        // Salgsordre, a new line's Linietype: its first letter S ended with Enter makes it a Stykliste line (the drop-down list
        // shows the item that the letters typed begin); Rediger stykliste then takes a line typed there, and the line's price
        // is that line's total.
        [Fact]
        public void Line_type_typed_by_its_first_letter_and_ended_with_Enter_makes_a_bill_of_materials_line_priced_by_its_lines()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                {
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is Shared_forms.BillOfMaterialLines && f.Tag == null)
                {
                    // Typed from the dialog's own message loop: a click on its empty grid starts the line.
                    f.Tag = f;
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        var grid = Field<UltraGrid>(f, "GridLines");
                        typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid.InnerView, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, grid.Height - 5, 0) });
                        TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                        TypeCell(grid, "Antal", "2", Keys.Tab);
                        Field<Infragistics.Win.Misc.UltraButton>(f, "buOk").PerformClick();
                    }));
                }
                else return f is Shared_forms.BillOfMaterialLines;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Tool(form, "addinvoice");
                    TypeCell(grid, "LinieType", "S", Keys.Enter, true);
                    Assert.Equal("3:Stykliste", grid.Rows[0].Cells["LinieType"].Value + ":" + grid.Rows[0].Cells["LinieType"].Text);
                    Field<ToolStripMenuItem>(form, "BillOfMaterials").PerformClick();
                    Assert.Equal(200m, Convert.ToDecimal(grid.Rows[0].Cells["Pris"].Value));
                }
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }

        // Salgsordre, a stored product line's Linietype: `t` typed (the list shows Tekst) and taken back with Esc leaves the line
        // a product line with its item, quantity and price, and Udlæs stores it so.
        [Fact]
        public void Line_type_typed_and_taken_back_with_Esc_leaves_the_product_line_as_it_was()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Functions.search_form_debitor pick)) return false;
                pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Tool(form, "addinvoice");
                    TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                    TypeCell(grid, "Antal", "2", Keys.Tab);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                    Click(grid, grid.Rows[0], "LinieType");
                    TypeCell(grid, "LinieType", "t", Keys.Escape, true);
                    Tool(form, "udlæs");
                }
                Assert.Equal("1:PT-1:2:100", PurchasePostingJobTests.Rows("SELECT l.LinieType, l.VareNr, l.Antal, l.Pris FROM FAKLIN_TMP l JOIN FAKHVD_TMP h ON h.id = l.FakHvd_id WHERE h.FakKundeNr = 'PT-D1'", ":"));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }

        // Salgsordre, a stored line's Antal: `4` typed and the same line's Pris clicked keeps 4 on the line, and a price typed
        // there then beside it; Ret værdi på linjer run twice leaves the line one stock transaction; Udlæs stores both.
        [Fact]
        public void Quantity_typed_on_a_stored_line_is_kept_when_its_price_is_clicked()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Functions.search_form_debitor pick)) return false;
                pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Tool(form, "addinvoice");
                    TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                    TypeCell(grid, "Antal", "1", Keys.Tab);
                    foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                    Click(grid, grid.Rows[0], "Antal");
                    Type(grid, "4");
                    Click(grid, grid.Rows[0], "Pris");
                    Assert.Equal("4:400", Convert.ToDecimal(grid.Rows[0].Cells["Antal"].Value).ToString("0") + ":" + Convert.ToDecimal(grid.Rows[0].Cells["Ialt"].Value).ToString("0"));
                    Type(grid, "90");
                    Click(grid, grid.Rows[0], "VareNr");
                    // Ret værdi på linjer (the line menu), Antal set to 4 and Ja, twice: the line keeps one stock transaction.
                    MainFormHost.OnDialog = f =>
                    {
                        if (f is Functions.prompt.change_to_value_on_lines c) { c.tb_to_this_value.Value = 4m; f.DialogResult = DialogResult.OK; }
                        else if (f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.Yes;
                        else return false;
                        return true;
                    };
                    for (int i = 0; i < 2; i++) Field<ToolStripMenuItem>(form, "change_value_on_field").PerformClick();
                    Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM InvenTransactions t JOIN FAKHVD_TMP h ON h.BilagsNr = t.annex_no WHERE h.FakKundeNr = 'PT-D1' AND t.account = 'PT-D1' AND t.item_number = 'PT-1'")));
                    Tool(form, "udlæs");
                }
                Assert.Equal("PT-1:4:90:360", PurchasePostingJobTests.Rows("SELECT l.VareNr, l.Antal, l.Pris, l.Ialt FROM FAKLIN_TMP l JOIN FAKHVD_TMP h ON h.id = l.FakHvd_id WHERE h.FakKundeNr = 'PT-D1'", ":"));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }

        // Salgsordre, the line menu: a right-click on a line opens it with the line's items (the MPS items too, Production
        // being licensed), each item clicked there: "Rediger stykliste" opens the bill of materials of that line, "Indsæt en
        // linje" puts a line under it and "Slet linje" deletes it; a right-click below the lines opens it without them.
        [Fact]
        public void Line_menu_opened_by_a_right_click_works_on_the_line_clicked()
        {
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            Guid? bom = null;
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                {
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is Shared_forms.BillOfMaterialLines lines) { bom = lines.LineGroupId; f.DialogResult = DialogResult.Cancel; }
                else if (f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.Yes;
                else return false;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    var menu = Field<ContextMenuStrip>(form, "context_menu_lines");
                    Tool(form, "addinvoice");
                    foreach (var quantity in new[] { "2", "3" })
                    {
                        TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                        TypeCell(grid, "Antal", quantity, Keys.Tab);
                        foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                    }
                    // The right button pressed and let go on a line's cell (else below the lines), then the item clicked, the mouse moved onto it.
                    void Menu(UltraGridRow row, string item)
                    {
                        var r = row == null ? new System.Drawing.Rectangle(5, grid.InnerView.Height - 10, 0, 0) : grid.InnerView.GetCellDisplayRectangle(grid.InnerView.Columns["Betegnelse"].Index, row.VisibleIndex, false);
                        foreach (int msg in new[] { 0x204, 0x205 })
                            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid.InnerView, new object[] { Message.Create(grid.InnerView.Handle, msg, (IntPtr)(msg == 0x204 ? 2 : 0), (IntPtr)(((r.Top + r.Height / 2) << 16) | (r.Left + r.Width / 2))) });
                        Application.DoEvents();
                        Assert.True(menu.Visible);
                        Assert.Equal(row != null, menu.Items["delete_line"].Visible && menu.Items["show_mps_partlist"].Visible);
                        if (item == null) { menu.Close(); return; }
                        var b = menu.Items[item].Bounds;
                        Cursor.Position = menu.PointToScreen(new System.Drawing.Point(b.Left + b.Width / 2, b.Top + b.Height / 2));
                        Application.DoEvents();
                        ClickAt(menu, b.Left + b.Width / 2, b.Top + b.Height / 2);
                    }
                    Guid group = Guid.Parse(Convert.ToString(grid.Rows[1].Cells["group_id"].Value));
                    Menu(grid.Rows[1], "BillOfMaterials");
                    Assert.Equal(group, bom);
                    Menu(grid.Rows[0], "insert_line_under");
                    Menu(grid.Rows[0], "delete_line");
                    Menu(null, null);
                    Assert.Equal(":1|PT-1:3", PurchasePostingJobTests.Rows("SELECT l.VareNr, l.Antal FROM FAKLIN_TMP l JOIN FAKHVD_TMP h ON h.id = l.FakHvd_id WHERE h.FakKundeNr = 'PT-D1' ORDER BY l.LinieNr", ":"));
                }
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }

        // Salgsordre: with two orders made (each closed with Udlæs, which selects it in the list), the order picked in Søg
        // is the one selected: Opdater then Indlæs opens it, and after the other is found, Slet asks about it and deletes it.
        [Fact]
        public void Order_found_by_search_is_the_one_opened_after_refresh_and_the_one_deleted()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'";
            Exec(Clean + "; UPDATE Debitor SET is_active = 1, vat_code = 1 WHERE DebitorNr = 'PT-D1'");
            Functions.InMemoryLists.Customers(true);
            string find = null;
            var asked = new System.Collections.Generic.List<string>();
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor customer)
                    customer.gridValgFrom.ActiveRow = customer.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                else if (f is GlobalFormLib.SelectSearchFromGridForm_3 search)
                    StartToolsTests.AfterFilterPass(search).gridValgFrom.ActiveRow = search.gridValgFrom.Rows.First(r => Convert.ToString(r.Cells["id"].Value) == find);
                else if (f.GetType().Name == "MessageBoxForm") { asked.Add(f.Text); f.DialogResult = DialogResult.Yes; return true; }
                else return false;
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    var made = new System.Collections.Generic.List<string>();
                    for (int i = 0; i < 2; i++)
                    {
                        Tool(form, "addorder");
                        Tool(form, "udlæs");
                        made.Add(Convert.ToString(orders.ActiveRow.Cells["id"].Value));
                    }
                    find = made[0];
                    Tool(form, "search");
                    Tool(form, "refresh");
                    Tool(form, "indlæs");
                    // The order opened is the one locked to its user.
                    Assert.Equal(find, Convert.ToString(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1' AND Locked = 1")));
                    Tool(form, "udlæs");
                    find = made[1];
                    Tool(form, "search");
                    Tool(form, "delline");
                    Assert.Single(asked);
                    Assert.Equal(made[0], Convert.ToString(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'")));
                }
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(Clean);
                setup.Dispose();
            }
        }

        // Salgsordre: an item picked in the product search into the open VareNr cell, once opened by F5 in the empty cell,
        // once by Ja to "Vil du søge …?" after an unknown number ended with Tab, comes onto its line with its name and price;
        // both lines are booked.
        [Fact]
        public void Item_picked_in_the_search_into_the_open_number_cell_comes_onto_the_line_and_is_booked()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            var opened = new System.Collections.Generic.List<string>();
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                else if (f is Functions.search_form_products search)
                {
                    // The item's row picked in the search.
                    opened.Add(f.GetType().Name);
                    search.sel_product_no = "PT-1";
                    search.gridValgFrom.Rows.First(r => Convert.ToString(r.Cells["VareNr"].Value) == "PT-1").Activate();
                }
                else if (f.GetType().Name == "MessageBoxForm") opened.Add(Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)));
                else if (f is Shared_forms.BookSalesOrderPrompt book) book.CbPayment.Value = 1;
                else return false;
                f.DialogResult = f.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["addinvoice"].PerformClick();
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                    // F5 in the empty number cell, then Enter; X997 ended with Tab, Ja, then Tab. The quantity and Enter or Tab through the line.
                    foreach (var (number, key) in new[] { ("", Keys.Enter), ("X997", Keys.Tab) })
                    {
                        TypeCell(grid, "VareNr", number, number == "" ? Keys.F5 : key);
                        Assert.Equal("PT-1:Posting vare:100", grid.ActiveRow.Cells["VareNr"].Text + ":" + grid.ActiveRow.Cells["Betegnelse"].Text + ":" + Convert.ToDecimal(grid.ActiveRow.Cells["Pris"].Value).ToString("0"));
                        Press(grid, key);
                        TypeCell(grid, "Antal", "2", key);
                        foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, key);
                    }
                    Assert.Equal(new[] { "search_form_products", "Vare X997 findes ikke!" + Environment.NewLine + "Vil du søge i produktkartotek?", "search_form_products" }, opened);
                    Assert.Equal("1:PT-1:Posting vare|1:PT-1:Posting vare", Lines(grid));
                    Tool(form, "book");
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                }
                RunQueues(main);
                var posted = new System.Data.DataTable();
                new SqlDataAdapter("SELECT l.VareNr, l.Betegnelse, l.Ialt FROM FAKHVD h JOIN FAKLIN l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PT-D1' AND l.LinieType = 1 ORDER BY l.LinieNr", Conn).Fill(posted);
                Assert.Equal("PT-1:Posting vare:200.00|PT-1:Posting vare:200.00", string.Join("|", posted.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1] + ":" + Convert.ToDecimal(r[2]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }

        // CRM Aktiviteter: an order made from an activity with its Ret/Opret tilbud button (Tilføj, two lines typed, ended with
        // Enter and with Tab, Udlæs) is stored with the contact and the activity; the activity clicked again, a double-click
        // on the order in its grid Faktura/Ordre opens Salgsordre with that order alone, loaded, and a line changed there is stored.
        [Fact]
        public void Order_made_from_a_crm_activity_opens_alone_and_loaded_from_the_activity()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            int employee = GlobalVar._CurrentMedarbejderId;
            GlobalVar._CurrentMedarbejderId = Functions.GlobalFunctionsFunc.GetMedarbejderId();
            // The user's own contact for customer PT-D1; two activities for it are added on the screen, the contact picked.
            int contact = Convert.ToInt32(Exec("INSERT INTO CRMContacts (Company, Name, Address1, City, DebtorNo, Valuta) VALUES (1, 'PT Kontakt', 'Vej 1', 'Byen', 'PT-D1', 'DKK'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            MainFormHost.OnDialog = f =>
            {
                if (!(f is GlobalFormLib.SelectSearchFromGridForm_3 search)) return false;
                search.gridValgFrom.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == contact).Activate();
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var crm = MainFormHost.Open<Landaro.CRM.CRMActivitys>("Crm", "CRM Aktiviteter", "", 0))
                {
                    for (int i = 0; i < 2; i++) { Tool(crm, "add"); Tool(crm, "save"); }
                    int activity = Convert.ToInt32(Exec("SELECT MIN(id) FROM CRMActivitys WHERE CrmContactsId = @c", new SqlParameter("@c", contact)));
                    var activities = Field<UltraGrid>(crm, "gridSales");
                    Form[] open = main.MdiChildren;
                    Click(activities, activities.Rows.Single(r => Convert.ToInt32(r.Cells["id"].Value) == activity), "Firma");
                    Field<Infragistics.Win.Misc.UltraButton>(crm, "bu_create_invoice").PerformClick();
                    using (var order = main.MdiChildren.Except(open).OfType<Shared_forms.SalesOrder>().Single())
                    {
                        Field<UltraToolbarsManager>(order, "ultraToolbarsManager1").Tools["add"].PerformClick();
                        var grid = Field<UltraGrid>(order, "GridLines");
                        foreach (var key in new[] { Keys.Enter, Keys.Tab })
                        {
                            TypeCell(grid, "VareNr", "PT-1", key);
                            TypeCell(grid, "Antal", "2", key);
                            foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, key);
                        }
                        Tool(order, "udlæs");
                    }
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1' AND hvd_id = @c AND hvd_id_tmp = @a", new SqlParameter("@c", contact), new SqlParameter("@a", activity)));
                    var orders = Field<UltraGrid>(crm, "grid_invoice");
                    foreach (bool mine in new[] { false, true })
                        Click(activities, activities.Rows.Single(r => Convert.ToInt32(r.Cells["id"].Value) == activity == mine), "Firma");
                    open = main.MdiChildren;
                    DoubleClick(orders, orders.Rows.Single(r => Convert.ToInt32(r.Cells["id"].Value) == id), "BilagsNr");
                    using (var order = main.MdiChildren.Except(open).OfType<Shared_forms.SalesOrder>().Single())
                    {
                        Assert.Equal(new[] { id }, Field<UltraGrid>(order, "GridOrders").Rows.Select(r => Convert.ToInt32(r.Cells["id"].Value)));
                        var lines = Field<UltraGrid>(order, "GridLines");
                        Assert.Equal("1:PT-1:Posting vare|1:PT-1:Posting vare", Lines(lines));
                        TypeCell(lines, "Antal", "3", Keys.Tab);
                        foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(lines, Keys.Tab);
                        Tool(order, "udlæs");
                    }
                    Assert.Equal("3|2", string.Join("|", new[] { "MAX", "MIN" }.Select(f => Convert.ToDecimal(Exec($"SELECT {f}(Antal) FROM FAKLIN_TMP WHERE FakHvd_id = @id", new SqlParameter("@id", id))).ToString("0"))));
                }
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                GlobalVar._CurrentMedarbejderId = employee;
                Exec("DELETE FROM CRMActivitys WHERE CrmContactsId = @c; DELETE FROM CRMContacts WHERE id = @c", new SqlParameter("@c", contact));
                end();
                setup.Dispose();
            }
        }

        // Salgsordre: a draft with two product lines, opened again with Indlæs, opens with no dialog or message; the empty
        // new line that Down opens below them, left by a click on the first line, becomes no text line; the draft books.
        [Fact]
        public void Draft_opened_with_Indlaes_and_left_from_its_empty_new_line_makes_no_text_line_and_books()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                else if (f is Shared_forms.BookSalesOrderPrompt book) book.CbPayment.Value = 1;
                else return false;
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["addinvoice"].PerformClick();
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                    for (int i = 0; i < 2; i++)
                    {
                        TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                        TypeCell(grid, "Antal", "2", Keys.Tab);
                        foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                    }
                    Tool(form, "udlæs");
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                    // Any other dialog (the long-text dialog, a message) is closed as its user would cancel it, and noted.
                    MainFormHost.Dialogs.Clear();
                    Tool(form, "indlæs");
                    Press(grid, Keys.Down);
                    Assert.Equal("", Convert.ToString(grid.ActiveRow.Cells["VareNr"].Value));
                    Click(grid, grid.Rows[0], "Antal");
                    Assert.Empty(MainFormHost.Dialogs);
                    Assert.Equal("1:PT-1:Posting vare|1:PT-1:Posting vare", Lines(grid));
                    Tool(form, "book");
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                }
                RunQueues(main);
                var posted = new System.Data.DataTable();
                new SqlDataAdapter("SELECT l.LinieType, l.VareNr FROM FAKHVD h JOIN FAKLIN l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PT-D1' ORDER BY l.LinieNr", Conn).Fill(posted);
                Assert.Equal("1:PT-1|1:PT-1", string.Join("|", posted.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1])));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }

        // Salgsordre opened from a customer card (Debitorer, Generelt): a double-click on the second of the customer's two
        // open orders opens Salgsordre with that order alone, loaded (its number in the title, its line in the line grid);
        // its line's quantity typed again, it is booked as from the menu, and the other order stays open.
        [Fact]
        public void Order_double_clicked_on_a_customer_card_opens_alone_loaded_and_is_booked()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                else if (f is Shared_forms.BookSalesOrderPrompt book) book.CbPayment.Value = 1;
                else return false;
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                // Two orders made with Ordre, a line each (quantity 1 and 2), each closed with Udlæs; the menu's list holds both.
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    foreach (var quantity in new[] { "1", "2" })
                    {
                        Tool(form, "addorder");
                        TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                        TypeCell(grid, "Antal", quantity, Keys.Tab);
                        foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                        Tool(form, "udlæs");
                    }
                    Assert.Equal(2, Field<UltraGrid>(form, "GridOrders").Rows.Count(r => Convert.ToString(r.Cells["FakKundeNr"].Value) == "PT-D1"));
                }
                int id = Convert.ToInt32(Exec("SELECT MAX(id) FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                int number = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id)));
                using (var card = MainFormHost.Open<Shared_forms.Customer.Debitorkartotek>("Sales", "Debitorer", "", 1))
                {
                    var customers = Field<UltraGrid>(card, "gridDebitor");
                    Click(customers, customers.Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1"), "DebitorNr");
                    var tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(card, "mcTab");
                    tabs.SelectedTab = tabs.Tabs["general"];
                    Application.DoEvents();
                    var orders = Field<UltraGrid>(card, "grid_invoice");
                    Form[] open = main.MdiChildren;
                    DoubleClick(orders, orders.Rows.Single(r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == number), "BilagsNr");
                    using (var order = main.MdiChildren.Except(open).OfType<Shared_forms.SalesOrder>().Single())
                    {
                        Application.DoEvents();
                        Assert.Equal(new[] { number }, Field<UltraGrid>(order, "GridOrders").Rows.Select(r => Convert.ToInt32(r.Cells["BilagsNr"].Value)));
                        Assert.Contains("( " + number + " )", order.Text);
                        var lines = Field<UltraGrid>(order, "GridLines");
                        Assert.Equal("1:PT-1:Posting vare:2", string.Join("|", lines.Rows.Select(r => r.Cells["LinieType"].Value + ":" + r.Cells["VareNr"].Value + ":" + r.Cells["Betegnelse"].Value + ":" + Convert.ToDecimal(r.Cells["Antal"].Value).ToString("0"))));
                        TypeCell(lines, "Antal", "3", Keys.Tab);
                        foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(lines, Keys.Tab);
                        Tool(order, "book");
                        Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                    }
                }
                RunQueues(main);
                Assert.Equal("375.00|3", string.Join("|", Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD WHERE FakKundeNr = 'PT-D1'")).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
                    Convert.ToDecimal(Exec("SELECT l.Antal FROM FAKHVD h JOIN FAKLIN l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PT-D1' AND l.LinieType = 1")).ToString("0")));
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'")));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }

        // Salgsordre opened for one order from a customer card: Faktura there makes a new draft, its line typed, Udlæs; the
        // window then lists the new draft alone, the draft holds the line, and the order opened keeps its own line.
        [Fact]
        public void Order_made_in_Salgsordre_opened_for_one_order_holds_its_lines_and_the_order_opened_keeps_its_own()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Functions.search_form_debitor pick)) return false;
                pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                f.DialogResult = DialogResult.OK;
                return true;
            };
            void AddLine(Form form, string quantity)
            {
                var grid = Field<UltraGrid>(form, "GridLines");
                TypeCell(grid, "VareNr", "PT-1", Keys.Tab);
                TypeCell(grid, "Antal", quantity, Keys.Tab);
                foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, Keys.Tab);
                Tool(form, "udlæs");
            }
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    Tool(form, "addorder");
                    AddLine(form, "2");
                }
                int number = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                using (var card = MainFormHost.Open<Shared_forms.Customer.Debitorkartotek>("Sales", "Debitorer", "", 1))
                {
                    var customers = Field<UltraGrid>(card, "gridDebitor");
                    Click(customers, customers.Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1"), "DebitorNr");
                    var tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(card, "mcTab");
                    tabs.SelectedTab = tabs.Tabs["general"];
                    Application.DoEvents();
                    var orders = Field<UltraGrid>(card, "grid_invoice");
                    Form[] open = main.MdiChildren;
                    DoubleClick(orders, orders.Rows.Single(r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == number), "BilagsNr");
                    using (var order = main.MdiChildren.Except(open).OfType<Shared_forms.SalesOrder>().Single())
                    {
                        Application.DoEvents();
                        Tool(order, "addinvoice");
                        AddLine(order, "5");
                        Assert.Equal(Exec("SELECT MAX(BilagsNr) FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"), Field<UltraGrid>(order, "GridOrders").Rows.Single().Cells["BilagsNr"].Value);
                    }
                }
                Assert.Equal(number + ":2|" + (number + 1) + ":5", PurchasePostingJobTests.Rows("SELECT h.BilagsNr, l.Antal FROM FAKHVD_TMP h LEFT JOIN FAKLIN_TMP l ON l.FakHvd_id = h.id AND l.LinieType = 1 WHERE h.FakKundeNr = 'PT-D1' ORDER BY h.id", ":"));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }

        // Salgsordre opened for one order from a customer card: Faktura there makes a new draft for the customer, which
        // has its proforma number; two lines typed (ended with Enter and with Tab), Udlæs, then Luk closes the window.
        [Fact]
        public void Salgsordre_opened_from_a_customer_card_closes_after_a_new_draft_is_made_there()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            var setup = new PostingTests();
            Action end = StartBooking();
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Functions.search_form_debitor pick)) return false;
                pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    Tool(form, "addorder");
                    Tool(form, "udlæs");
                }
                int number = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                using (var card = MainFormHost.Open<Shared_forms.Customer.Debitorkartotek>("Sales", "Debitorer", "", 1))
                {
                    var customers = Field<UltraGrid>(card, "gridDebitor");
                    Click(customers, customers.Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1"), "DebitorNr");
                    var tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(card, "mcTab");
                    tabs.SelectedTab = tabs.Tabs["general"];
                    Application.DoEvents();
                    var orders = Field<UltraGrid>(card, "grid_invoice");
                    Form[] open = main.MdiChildren;
                    DoubleClick(orders, orders.Rows.Single(r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == number), "BilagsNr");
                    var order = main.MdiChildren.Except(open).OfType<Shared_forms.SalesOrder>().Single();
                    Application.DoEvents();
                    Tool(order, "addinvoice");
                    var grid = Field<UltraGrid>(order, "GridLines");
                    foreach (var key in new[] { Keys.Enter, Keys.Tab })
                    {
                        TypeCell(grid, "VareNr", "PT-1", key);
                        TypeCell(grid, "Antal", "2", key);
                        foreach (var column in new[] { "VareKøbsPris", "Pris", "RabatPct" }) Press(grid, key);
                    }
                    Tool(order, "udlæs");
                    Tool(order, "exitform");
                    Application.DoEvents();
                    Assert.True(order.IsDisposed);
                }
                Assert.Equal("2", Convert.ToString(Exec("SELECT COUNT(*) FROM FAKLIN_TMP l JOIN FAKHVD_TMP h ON h.id = l.FakHvd_id WHERE h.FakKundeNr = 'PT-D1' AND h.BilagsNr > @n AND l.LinieType = 1", new SqlParameter("@n", number))));
                Assert.Equal("1", Convert.ToString(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1' AND BilagsNr > @n AND ProFormaNo > 0", new SqlParameter("@n", number))));
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                end();
                setup.Dispose();
            }
        }
    }
}
