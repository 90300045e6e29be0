/*
 * Dispatches clicks in the form's left explorer bar on the clicked item's key: opening discount
 * and markup windows, switching tabs, recalculating stock or bill-of-material cost, booking
 * completion of an assembled item, printing, Excel export, list filtering, and copying items and
 * their component lines between accounts. One db_conn lives for the whole click, and its adapter
 * feeds the DAL calls. Most cases read "VareNr", "VareType" or "Lagerkode" from the grid's active
 * row and gate on gbSamlevarelist.Enabled, which the messages treat as edit mode. Long-running
 * cases share the _runWaitForm field. An escaping exception is logged, not shown.
 */
using ItemEventArgs = Infragistics.Win.UltraWinExplorerBar.ItemEventArgs;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using SplashScreen;
using ToolLib;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.ThirdParty;
using Landaro.Parameters;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Z.BulkOperations;
using Infragistics.Win.UltraWinMaskedEdit;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities.EF;
using Landaro.BusinessLogic;

namespace Landaro.Shared_forms {
    public partial class Varekartotek_new: Form {

        /// <summary>
        /// Event handler for the left explorer bar. Each case reads the current state of
        /// gridVare_new, the editors and the tab control at click time. Cases are independent:
        /// nothing set in one case is read by another within the same click, apart from the
        /// connection opened below. Cases that need no database work still run inside the
        /// connection's using block, so the connection is created and disposed on every click,
        /// including clicks whose key matches no case.
        /// </summary>
        private void ultraExplorerBarLeft_ItemClick(object sender, ItemEventArgs e) {
            // This outer try wraps the whole switch, so any exception not caught inside a case
            // ends here and is logged instead of reaching the caller. A case that throws part way
            // stops at that point, and no message from the case is shown.
            try {
                // The using block disposes the connection when the handler leaves, including the
                // early returns inside the cost cases. Its adapter, _conn.da, is passed to product
                // lookups and inventory updates in the completion, active/inactive and copy cases,
                // and the whole connection is passed to inventory_settings.
                using (db_conn _conn = new db_conn()) {
                    // The splitter is collapsed before the key is examined, so it happens for
                    // every click, even when the key matches no case or the case then stops on a
                    // missing license or an invalid row.
                    ultraSplitter1.Collapsed = true;
                    // Keys are compared exactly, as case-sensitive strings. A key that matches no
                    // label falls out of the switch with no action beyond the splitter collapse
                    // above. Two label groups share code: the three label keys, and the two copy
                    // keys.
                    switch (e.Item.Key) {
                        case "pris_rabat":
                            // The license flag is checked before the row. With a license but no
                            // active row, nothing happens and no message is shown. Without a
                            // license, the message appears whether or not a row is selected.
                            if (LicenseUtils.ModPriceBook) {
                                if (gridVare_new.ActiveRow != null) {
                                    // The window receives the active row's item number and an
                                    // empty second argument. It is shown modeless, so this handler
                                    // returns at once and does not wait for the window to close.
                                    VareCustDiscount f = new VareCustDiscount(gridVare_new.ActiveRow.Cells["VareNr"]
                                        .Value.ToString(), "");
                                    f.Text = "(Lager) Prisrabat ";
                                    // The new window takes this form's MdiParent, so it opens
                                    // inside the same MDI container. StartPosition is set to
                                    // Manual before Top and Left, which places the window at 0,0
                                    // of that container rather than at a position Windows chooses.
                                    f.MdiParent = MdiParent;
                                    f.StartPosition = FormStartPosition.Manual;
                                    f.Top = 0;
                                    f.Left = 0;
                                    f.Show();
                                }
                            }
                            else {
                                MessageBox.Show("Manglende licens til Prisrabat!", "www.vendor.example",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            break;
                        case "avance":
                            // Same pattern as the discount case, gated on the markup license and a
                            // selected row, and opening VareCustAvance with the row's item number
                            // and an empty second argument.
                            if (LicenseUtils.ModAvance) {
                                if (gridVare_new.ActiveRow != null) {
                                    Landaro.Functions.VareCustAvance f = new Landaro.Functions.VareCustAvance(gridVare_new.ActiveRow.Cells["VareNr"].Value
                                        .ToString(), "");
                                    f.Text = "(Lager) Avance ";
                                    f.MdiParent = MdiParent;
                                    f.StartPosition = FormStartPosition.Manual;
                                    f.Top = 0;
                                    f.Left = 0;
                                    f.Show();
                                }
                            }
                            else {
                                MessageBox.Show("Manglende licens til Avancemodul!", "www.vendor.example",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            break;
                        case "ShowPoster":
                            // The tab is changed only when another tab is showing. Both
                            // SelectedTab and ActiveTab are set, so the selected page and the
                            // focused tab header agree. Index 8 is a fixed position, so reordering
                            // the tabs in the designer changes what this key shows.
                            if (mcTab.SelectedTab.Index != 8) {
                                mcTab.SelectedTab = mcTab.Tabs[8];
                                mcTab.ActiveTab = mcTab.Tabs[8];
                            }

                            break;
                        case "ShowSamleStykListe":
                            // The enabled state of tab 7 is used as the test for whether the item
                            // may show that tab. The error message states the required item type.
                            // The tab itself is changed only when it is not already showing.
                            if (mcTab.Tabs[7].Enabled) {
                                if (mcTab.SelectedTab.Index != 7) {
                                    mcTab.SelectedTab = mcTab.Tabs[7];
                                    mcTab.ActiveTab = mcTab.Tabs[7];
                                }
                            }
                            else {
                                MessageBox.Show("Varetype skal være STYKLSITE/SAMLELISTE!", "www.vendor.example",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            break;
                        case "EfterberegnBehold":
                            // The recalculation runs only outside edit mode, that is, while
                            // gbSamlevarelist is disabled. ActiveRow is not checked for null here;
                            // with no selected row, the resulting exception is handled by the
                            // outer catch, which logs it.
                            if (gbSamlevarelist.Enabled == false) {
                                string VareNr = gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                                // The item number comes from the grid row, not from the eVareNr
                                // editor. The first argument passed is true.
                                CalcInventory(true, VareNr);
                            }
                            else {
                                MessageBox.Show("Vare må ikke være i rettemode, tryk [gem eller fortryd] og prøv igen!",
                                    "www.vendor.example",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            break;
                        case "stock_overview":
                            // The summary window takes its item number and location from the
                            // editors eVareNr and eLokation rather than from the grid row, so it
                            // opens even with no active row. With empty editors, it receives empty
                            // strings.
                            Landaro.Vare.InvenSumForm sform = new Landaro.Vare.InvenSumForm(eVareNr.Text, eLokation.Text);
                            sform.Text = "Beholdning for varenummer " + eVareNr.Text;
                            // The window is shown modally and disposed explicitly afterwards. A
                            // form closed after ShowDialog is hidden, not disposed, so without the
                            // Dispose call its resources would stay allocated until garbage
                            // collection.
                            sform.ShowDialog();
                            sform.Dispose();
                            break;
                        // This variant recalculates the bill-of-material cost from the database
                        // lookup in GlobalFunctionsFunc. It then copies each component's StdKost
                        // and StdSalg into the form's VareSamle rows, so the component grid shows
                        // the new values alongside the recalculated total.
                        case "EfterbregnKost_":
                            if (gridVare_new.ActiveRow != null) {
                                if (gridVare_new.ActiveRow.Index != -1) {
                                    // int.Parse throws on an empty or non-numeric VareType cell.
                                    // That exception is not caught inside this case and ends in
                                    // the outer catch, which logs it, so no message is shown to
                                    // the user.
                                    LagerVareTyper _vareTypeSamle = (LagerVareTyper)int.Parse(
                                        gridVare_new.ActiveRow.Cells["VareType"].Value.ToString());
                                    // Unlike the stock recalculation and the completion case, this
                                    // case requires edit mode: gbSamlevarelist must be enabled.
                                    // The new cost is only written to the editors and must be
                                    // saved by the user.
                                    if (_vareTypeSamle == LagerVareTyper.SAMLELISTE && gbSamlevarelist.Enabled) {
                                        Guid serial_no = Guid.NewGuid();
                                        // The global error table is created if needed and emptied
                                        // before the calculation. After the calculation, any rows
                                        // in it are treated as bill-of-material errors. Clearing
                                        // first keeps rows left by an earlier run from blocking
                                        // this one.
                                        GlobalFunctionsFunc.CreateErrorDataTable(ref GlobalVar.ErrorTable);
                                        GlobalVar.ErrorTable.Clear();
                                        // The current tab index is saved so the tab switch made
                                        // later, in order to write the cost editors, can be undone
                                        // on both the error path and the success path.
                                        int SelectTabWas = mcTab.SelectedTab.Index;
                                        decimal CalcKostPrice = 0.00M;
                                        decimal FormKostPrice = 0.00M;
                                        _runWaitForm = new CWaitFormSmall();
                                        _runWaitForm.Show();
                                        _runWaitForm.Apptext(
                                            Application.ProductName,
                                            string.Format("Version: {0} ... {1}",
                                                Application.ProductVersion,
                                                MyAssemblyInfo.Copyright), 100);
                                        _runWaitForm.settext1("Efterberegner stykliste..STARTER", 500);
                                        try {
                                            // An empty editor gives 0. Text that Convert.ToDecimal
                                            // cannot read under the current culture also gives 0,
                                            // through the catch. For example, with a comma-decimal
                                            // culture "12,50" reads as 12.50, while "abc" reads as
                                            // 0.00. This value is used only for the before/after
                                            // comparison and message.
                                            CalcKostPrice = eStdKost.Text != ""
                                                ? Convert.ToDecimal(eStdKost.Text)
                                                : 0.00M;
                                        }
                                        catch {
                                            CalcKostPrice = 0.00M;
                                        }

                                        {
                                            try {
                                                string productNr = "";
                                                productNr = gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                                                DataTable dtBillOfMaterial = new DataTable();
                                                // dtBillOfMaterial is passed by ref and read
                                                // afterwards for per-component prices. FormKostPrice
                                                // is the calculated total that later replaces the
                                                // editors' cost.
                                                FormKostPrice =
                                                    GlobalFunctionsFunc.CalculateKostPrisStykliste(productNr,
                                                        ref dtBillOfMaterial);
                                                // The nested loops compare every calculated row with
                                                // every VareSamle row by VareNr. Every matching form
                                                // row is updated, so two lines for the same
                                                // component both receive the same prices. Calculated
                                                // rows with no match in the form are ignored.
                                                if (dtBillOfMaterial.Rows.Count > 0) {
                                                    foreach (DataRow rowbar in dtBillOfMaterial.Rows) {
                                                        foreach (DataRow rowdsvare in _dsvare.Tables["VareSamle"]
                                                            .Rows) {
                                                            if (rowbar["VareNr"].ToString() ==
                                                                rowdsvare["VareNr"].ToString()) {
                                                                rowdsvare["StdKost"] = rowbar["StdKost"];
                                                                rowdsvare["StdSalg"] = rowbar["StdSalg"];
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch {
                                                // Any exception from the calculation or the price
                                                // copy closes the wait form and returns from the
                                                // whole handler. The editors stay unchanged, and
                                                // prices already copied into VareSamle rows before
                                                // the failure remain.
                                                _runWaitForm.settext1("Efterberegner stykliste..  [ 'Fejl' ]", 1000);
                                                _runWaitForm.CloseWaitForm(1000);
                                                _runWaitForm.Dispose();
                                                return;
                                            }
                                        }
                                        // Reached only when the calculation succeeded: its catch leaves the handler.
                                        {
                                            _runWaitForm.settext1("Efterberegner stykliste..SLUTTER", 500);
                                            _runWaitForm.CloseWaitForm(1000);
                                            _runWaitForm.Dispose();
                                            // With errors recorded, the user is told the cost
                                            // cannot be recalculated. The editors keep their old
                                            // value and the saved tab is restored. Prices already
                                            // copied into VareSamle rows above are not reverted.
                                            if (GlobalVar.ErrorTable.Rows.Count > 0) {
                                                DataTable ErrorTableToUser = GlobalVar.ErrorTable.Copy();
                                                GlobalVar.ErrorTable.Clear();
                                                MessageBox.Show(
                                                    "Stykliste indeholder fejl, så kostpris kan ikke efterberegnes!\n\nRet stykliste og prøv igen!",
                                                    "www.vendor.example", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                                mcTab.SelectedTab = mcTab.Tabs[SelectTabWas];
                                                mcTab.ActiveTab = mcTab.Tabs[SelectTabWas];
                                            }
                                            else {
                                                // Both values are compared as two-decimal strings,
                                                // so differences below rounding count as no change.
                                                // Example: a calculated 10.004 and an editor value
                                                // of 10.00 both format as "10.00", which gives the
                                                // "no change" message while the editors are still
                                                // rewritten below.
                                                if (FormKostPrice.ToString("#,##0.00") !=
                                                    CalcKostPrice.ToString("#,##0.00")) {
                                                    MessageBox.Show(
                                                        "KostPris er opdateret fra: " + CalcKostPrice.ToString("#,##0.00") +
                                                        " til " + FormKostPrice.ToString("#,##0.00") +
                                                        "\nHusk at gemme varen, hvis du vil beholde den opdateret kostpris!",
                                                        "www.vendor.example", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                                                }
                                                else {
                                                    MessageBox.Show("Ingen ændringer i kostpris jf. styklisteberegning!",
                                                        "www.vendor.example", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                                                }

                                                // Tab 1 is selected before the Focus calls because a
                                                // control on a hidden tab page cannot take focus.
                                                // The cost editors are then written with
                                                // decimal.ToString(), which keeps full precision,
                                                // and the previously saved tab is restored at the
                                                // end.
                                                mcTab.SelectedTab = mcTab.Tabs[1];
                                                mcTab.ActiveTab = mcTab.Tabs[1];
                                                eStdKost_generelt.Focus();
                                                eStdKost.Text = FormKostPrice.ToString();
                                                eStdKost_generelt.Text = FormKostPrice.ToString();
                                                eStdSalg_generelt.Focus();
                                                mcTab.SelectedTab = mcTab.Tabs[SelectTabWas];
                                                mcTab.ActiveTab = mcTab.Tabs[SelectTabWas];
                                            }
                                        }
                                    }
                                    else {
                                        // The outer test failed, so either the type is wrong or,
                                        // for a bill-of-material item, edit mode is off. Exactly
                                        // one of these two messages is shown in that situation.
                                        if (_vareTypeSamle != LagerVareTyper.SAMLELISTE) {
                                            MessageBox.Show(
                                                "Kun vare af typen STYKLISTE, kan efterberegn stykliste!", "www.vendor.example",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else if (gbSamlevarelist.Enabled == false) {
                                            MessageBox.Show(
                                                "Vare SKAL være i rettemode, tryk [Ret] og prøv igen!",
                                                "www.vendor.example", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }

                            break;
                        // This variant calculates the cost through
                        // ProductClasses.CalcBillOfMaterial from the form's in-memory VareSamle
                        // table instead of a database lookup. It does not copy per-component
                        // prices back into the form. Like the variant above, it requires a
                        // bill-of-material item in edit mode.
                        case "EfterbregnKost":
                            if (gridVare_new.ActiveRow != null) {
                                if (gridVare_new.ActiveRow.Index != -1) {
                                    LagerVareTyper _vareTypeKost = (LagerVareTyper)int.Parse(
                                        gridVare_new.ActiveRow.Cells["VareType"].Value.ToString());
                                    if (_vareTypeKost == LagerVareTyper.SAMLELISTE && gbSamlevarelist.Enabled) {
                                        string productNrKost = "";
                                        // Convert.ToString returns an empty string for a null cell
                                        // value instead of throwing, unlike the .ToString() calls
                                        // used elsewhere in this method.
                                        productNrKost = Convert.ToString(gridVare_new.ActiveRow.Cells["VareNr"].Value);
                                        decimal OldKostPrice;
                                        // TryParse writes 0 on failure, so an empty or unreadable
                                        // editor counts as an old cost of 0.00 in the comparison
                                        // and message below.
                                        decimal.TryParse(eStdKost.Text, out OldKostPrice);
                                        int SelectTabBefore = mcTab.SelectedTab.Index;
                                        decimal NewKostPrice = 0.00M;
                                        {
                                            // Unlike the variant above, this case neither creates
                                            // nor clears GlobalVar.ErrorTable before calculating.
                                            // The count check below reads whatever rows the table
                                            // holds after CalcBillOfMaterial returns.
                                            try {
                                                _runWaitForm = new CWaitFormSmall();
                                                _runWaitForm.Show();
                                                _runWaitForm.Apptext(
                                                    Application.ProductName,
                                                    string.Format("Version: {0} ... {1}",
                                                        Application.ProductVersion,
                                                        MyAssemblyInfo.Copyright), 100);
                                                _runWaitForm.settext1("Efterberegner stykliste..STARTER", 500);
                                                // Any exception from the calculation, or from
                                                // showing the wait form, goes to the catch below.
                                                // That catch leaves the handler with the editors
                                                // unchanged.
                                                NewKostPrice = ProductClasses.CalcBillOfMaterial(productNrKost,
                                                    _dsvare.Tables["VareSamle"]);
                                            }
                                            catch {
                                                _runWaitForm.settext1("Efterberegner stykliste..  [ 'Fejl' ]", 1000);
                                                _runWaitForm.CloseWaitForm(1000);
                                                _runWaitForm.Dispose();
                                                return;
                                            }
                                        }
                                        // Reached only when the calculation succeeded: its catch leaves the handler.
                                        {
                                            _runWaitForm.settext1("Efterberegner stykliste..SLUTTER", 500);
                                            _runWaitForm.CloseWaitForm(1000);
                                            _runWaitForm.Dispose();
                                            if (GlobalVar.ErrorTable.Rows.Count > 0) {
                                                DataTable ErrorTableToUser = GlobalVar.ErrorTable.Copy();
                                                GlobalVar.ErrorTable.Clear();
                                                MessageBox.Show(
                                                    "Stykliste indeholder fejl, så kostpris kan ikke efterberegnes!\n\nRet stykliste og prøv igen!",
                                                    "www.vendor.example", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                                mcTab.SelectedTab = mcTab.Tabs[SelectTabBefore];
                                                mcTab.ActiveTab = mcTab.Tabs[SelectTabBefore];
                                            }
                                            else {
                                                // The comparison uses the same two-decimal
                                                // formatting as the variant above, with the editor
                                                // text parsed by TryParse as the old value. The
                                                // editors are then written with NewKostPrice and the
                                                // saved tab is restored, as above.
                                                if (OldKostPrice.ToString("#,##0.00") !=
                                                    NewKostPrice.ToString("#,##0.00")) {
                                                    MessageBox.Show(
                                                        "KostPris er opdateret fra: " + OldKostPrice.ToString("#,##0.00") +
                                                        " til " + NewKostPrice.ToString("#,##0.00") +
                                                        "\nHusk at gemme varen, hvis du vil beholde den opdateret kostpris!",
                                                        "www.vendor.example", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                                                }
                                                else {
                                                    MessageBox.Show("Ingen ændringer i kostpris jf. styklisteberegning!",
                                                        "www.vendor.example", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                                                }

                                                mcTab.SelectedTab = mcTab.Tabs[1];
                                                mcTab.ActiveTab = mcTab.Tabs[1];
                                                eStdKost_generelt.Focus();
                                                eStdKost.Text = NewKostPrice.ToString();
                                                eStdKost_generelt.Text = NewKostPrice.ToString();
                                                eStdSalg_generelt.Focus();
                                                mcTab.SelectedTab = mcTab.Tabs[SelectTabBefore];
                                                mcTab.ActiveTab = mcTab.Tabs[SelectTabBefore];
                                            }
                                        }
                                    }
                                    else {
                                        if (_vareTypeKost != LagerVareTyper.SAMLELISTE) {
                                            MessageBox.Show(
                                                "Kun vare af typen STYKLISTE, kan efterberegn stykliste!", "www.vendor.example",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else if (gbSamlevarelist.Enabled == false) {
                                            MessageBox.Show(
                                                "Vare SKAL være i rettemode, tryk [Ret] og prøv igen!",
                                                "www.vendor.example", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }

                            break;
                        case "Faerdigmeld":
                            // Completion books produced quantities of a bill-of-material item. The
                            // item must be outside edit mode, have a stock code of 0 or more, and
                            // pass a stock-code check. The user then enters a whole quantity and a
                            // location. The stored cost must match a fresh calculation before the
                            // booking runs inside a tracked transaction, after which inventory
                            // sums are rebuilt.
                            if (gridVare_new.ActiveRow != null) {
                                if (gridVare_new.ActiveRow.Index != -1) {
                                    decimal AntalFaerdig = 0.00M;
                                    int AntalFaerdigInt = 0;
                                    int LagerkodeProduct = -1;
                                    int LocationProduct = -1;
                                    decimal fm_product_cost = 0.00M;
                                    decimal fm_product_cost_calc = 0.00M;
                                    int vareTypeProduct = 0;
                                    // TryParse writes 0 on failure. So an unreadable VareType
                                    // becomes type value 0, and an unreadable Lagerkode overwrites
                                    // the -1 initial value with 0, which passes the ">= 0" test
                                    // below. Only a stored negative number fails that test.
                                    int.TryParse(gridVare_new.ActiveRow.Cells["VareType"].Value.ToString(), out vareTypeProduct);
                                    LagerVareTyper lagerVareTypeProduct = (LagerVareTyper)vareTypeProduct;
                                    int.TryParse(gridVare_new.ActiveRow.Cells["Lagerkode"].Value.ToString(), out LagerkodeProduct);
                                    string productNr = "";
                                    productNr = gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                                    if (lagerVareTypeProduct == LagerVareTyper.SAMLELISTE &&
                                        gbSamlevarelist.Enabled == false && LagerkodeProduct >= 0) {
                                        // When CheckStyklisteLagerKode returns false, the case
                                        // ends with no message from this handler and no prompt is
                                        // shown.
                                        if (GlobalFunctionsFunc.CheckStyklisteLagerKode(productNr, LagerkodeProduct)) {
                                            Lagerkoder lagerkode = Lagerkoder.INGEN;
                                            lagerkode = (Lagerkoder)LagerkodeProduct;
                                            Landaro.Produktion.FaerdigmeldStyklistePrompt sprompt = new Landaro.Produktion.FaerdigmeldStyklistePrompt();
                                            // The booking path continues only when the prompt
                                            // returns OK. Any other result leaves the case without
                                            // booking.
                                            DialogResult result = sprompt.ShowDialog();
                                            if (result == DialogResult.OK) {
                                                try {
                                                    // int.Parse accepts only whole numbers: "3" gives
                                                    // 3.00, while "2,5" or an empty box throws and shows
                                                    // the quantity error. A null location value also
                                                    // throws here. A location text that does not parse
                                                    // becomes 0 through TryParse.
                                                    AntalFaerdigInt = int.Parse(sprompt.tbAntalFaerdig.Text);
                                                    AntalFaerdig = (decimal)AntalFaerdigInt;
                                                    int.TryParse(sprompt.cbLokation.Value.ToString(), out LocationProduct);
                                                    sprompt.Dispose();
                                                }
                                                catch {
                                                    MessageBox.Show("Fejl i det tastede antal!", "www.vendor.example",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    sprompt.Dispose();
                                                    return;
                                                }

                                                _runWaitForm = new CWaitFormSmall();
                                                _runWaitForm.Show();
                                                _runWaitForm.Apptext(
                                                    Application.ProductName,
                                                    string.Format("Version: {0} ... {1}",
                                                        Application.ProductVersion,
                                                        MyAssemblyInfo.Copyright), 100);
                                                _runWaitForm.settext1("Efterberegner stykliste..TJEK", 500);
                                                // The global error table is reset before the check
                                                // calculation, so only errors from this calculation
                                                // can block the completion below.
                                                Guid serial_no = Guid.NewGuid();
                                                GlobalFunctionsFunc.CreateErrorDataTable(ref GlobalVar.ErrorTable);
                                                GlobalVar.ErrorTable.Clear();
                                                try {
                                                    // The stored cost is read from the grid row's
                                                    // StdKost cell, not from the editor. An unreadable
                                                    // value gives 0 through TryParse, and a null cell,
                                                    // whose ToString throws, gives 0 through the catch.
                                                    decimal.TryParse(gridVare_new.ActiveRow.Cells["StdKost"].Value.ToString(), out fm_product_cost);
                                                }
                                                catch {
                                                    fm_product_cost = 0.00M;
                                                }

                                                try {
                                                    // If the calculation throws, the catch closes the
                                                    // wait form and execution continues with
                                                    // fm_product_cost_calc still 0. The finally then
                                                    // runs on both the success and failure paths, so the
                                                    // close and dispose calls on the wait form run in
                                                    // either case.
                                                    try {
                                                        fm_product_cost_calc = GlobalFunctionsFunc.CalculateKostPrisStykliste(productNr);
                                                    }
                                                    catch {
                                                        _runWaitForm.settext1("Efterberegner stykliste..TJEK [ 'Fejl' ]",
                                                            1000);
                                                        _runWaitForm.CloseWaitForm(1000);
                                                        _runWaitForm.Dispose();
                                                    }
                                                }
                                                finally {
                                                    _runWaitForm.settext1("Efterberegner stykliste..TJEK OK", 500);
                                                    _runWaitForm.CloseWaitForm(1000);
                                                    _runWaitForm.Dispose();
                                                }

                                                // Rows recorded during the calculation stop the
                                                // completion with an error message, and the global
                                                // table is cleared for the next run.
                                                if (GlobalVar.ErrorTable.Rows.Count > 0) {
                                                    DataTable ErrorTableToUser = GlobalVar.ErrorTable.Copy();
                                                    GlobalVar.ErrorTable.Clear();
                                                    MessageBoxLandaroUtil.Show("Fejl!",
                                                        "Stykliste indeholder fejl, så vare kan ikke færdigmeldes!\n\nRet stykliste og prøv igen!",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                                else {
                                                    // Completion proceeds only when stored and
                                                    // calculated cost agree to two decimals. Example:
                                                    // stored 125.50 and calculated 125.499 both format
                                                    // as "125.50" and pass. Stored 0 with a failed
                                                    // calculation, which also gives 0, passes too, but
                                                    // then reaches the zero-cost question below.
                                                    if (fm_product_cost.ToString("#,##0.00") == fm_product_cost_calc.ToString("#,##0.00")) {
                                                        bool OkToProcced = true;
                                                        // A stored cost of exactly zero needs an explicit
                                                        // Yes from the user before booking. Answering No
                                                        // leaves the case without booking.
                                                        if (fm_product_cost == 0.00M) {
                                                            OkToProcced = false;
                                                            if (MessageBoxLandaroUtil.Show("Stykliste kostpris!",
                                                                    "Stykliste kostpris er = 0,00!\nVil du færdigmelde uden kostpris?",
                                                                    MessageBoxButtons.YesNo,
                                                                    MessageBoxIcon.Question) == DialogResult.Yes) OkToProcced = true;
                                                        }

                                                        if (OkToProcced) {
                                                            // SysKladdeBookAllowed(true) must return true before
                                                            // any booking. When it returns false, the user sees
                                                            // an error and nothing is booked.
                                                            if (Landaro.BusinessLogic.BookingFuncs.SysKladdeBookAllowed(true) == false) {
                                                                OkToProcced = false;
                                                                MessageBoxLandaroUtil.Show("Systemkladde fejl!",
                                                                    "Fejl i systemkladde, kontakt forhandler",
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }

                                                            if (OkToProcced) {
                                                                // Tracking starts before the invoice number is
                                                                // drawn. It must end in either CommitTransAction or
                                                                // RollBackTracking, which the two branches below do
                                                                // according to the result of FardigmeldStykliste.
                                                                DBTransactionTracking
                                                                    .StartTracking(); // ** Master tracking of this financal transaction **
                                                                // The next number in the "Faktura"/"Køb" number
                                                                // series is drawn inside the tracked span and passed
                                                                // to the booking together with the product number,
                                                                // quantity and location.
                                                                int next_invoice_no = Landaro.Functions.BookingFuncs
                                                                    .NummerSerie_Next_No("Faktura", "Køb");
                                                                Landaro.Functions.BookingFuncs fmStyk = new Landaro.Functions.BookingFuncs();
                                                                if (fmStyk.FardigmeldStykliste(productNr,
                                                                        AntalFaerdig, next_invoice_no,
                                                                        LocationProduct)) {
                                                                    DBTransactionTracking
                                                                        .CommitTransAction(); // ** Master tracking of this financal transaction **
                                                                    // The inventory sums below run after the commit, so
                                                                    // an exception from here on leaves the booking
                                                                    // committed and only stops the sum updates, ending
                                                                    // in the outer catch.
                                                                    DataTable product_dt = new DataTable();
                                                                    product_dt = Landaro.DAL.db_products_func
                                                                        .get_product_by_product_no(productNr, true,
                                                                            _conn.da);
                                                                    // The item is re-read with the shared adapter. Sum
                                                                    // updates run only when exactly one row comes back.
                                                                    // With zero or several rows, both the item and its
                                                                    // components are skipped, though the success message
                                                                    // below still appears.
                                                                    if (product_dt.Rows.Count == 1) {
                                                                        Lagerkoder lagerkodeInner =
                                                                            Lagerkoder.INGEN;
                                                                        int lagerkodeInnerInt = -1;
                                                                        int.TryParse(
                                                                            product_dt.Rows[0]["Lagerkode"]
                                                                                .ToString(),
                                                                            out lagerkodeInnerInt);
                                                                        lagerkodeInner =
                                                                            (Lagerkoder)lagerkodeInnerInt;
                                                                        // Inventory sums are rebuilt from the stock
                                                                        // transactions only for items whose stock code is
                                                                        // LAGER or MANUELBEH. Other codes are left as they
                                                                        // are.
                                                                        if ((lagerkodeInner == Lagerkoder.LAGER ||
                                                                             lagerkodeInner ==
                                                                             Lagerkoder.MANUELBEH)) {
                                                                            Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(
                                                                                productNr, _conn.da, true, true);
                                                                        }

                                                                        //opdatere stykliste varer
                                                                        DataTable dt_assemble_products = Landaro.DAL
                                                                            .db_assemble_product_func
                                                                            .get_assemble_by_item_no(productNr,
                                                                                _conn.da);
                                                                        // Each component line of the completed item is
                                                                        // looked up by its VareNr. Components that return
                                                                        // anything other than exactly one row are skipped.
                                                                        if (dt_assemble_products.Rows.Count > 0) {
                                                                            foreach (DataRow dr in dt_assemble_products.Rows) {
                                                                                string StyklisteVare = dr["VareNr"].ToString();
                                                                                DataTable product_dt2 = Landaro.DAL
                                                                                    .db_products_func
                                                                                    .get_product_by_product_no(
                                                                                        StyklisteVare, true, _conn.da);
                                                                                if (product_dt2.Rows.Count == 1) {
                                                                                    // int.Parse throws on an unreadable component type.
                                                                                    // That happens after the commit, so the booking
                                                                                    // stands and the remaining components get no sum
                                                                                    // update.
                                                                                    LagerVareTyper lagerVareTypeInner =
                                                                                        (LagerVareTyper)int.Parse(
                                                                                            product_dt2.Rows[0]["VareType"]
                                                                                                .ToString());
                                                                                    decimal StdKost = 0;
                                                                                    decimal.TryParse(
                                                                                        product_dt2.Rows[0]["StdKost"]
                                                                                            .ToString(),
                                                                                        out StdKost);
                                                                                    decimal StykAntal = 0;
                                                                                    decimal.TryParse(
                                                                                        dr["Antal"].ToString(),
                                                                                        out StykAntal);
                                                                                    Lagerkoder lagerkodeSub =
                                                                                        Lagerkoder.INGEN;
                                                                                    int lagerkodeSubInt = 0;
                                                                                    int.TryParse(
                                                                                        product_dt2.Rows[0]["Lagerkode"]
                                                                                            .ToString(),
                                                                                        out lagerkodeSubInt);
                                                                                    lagerkodeSub =
                                                                                        (Lagerkoder)lagerkodeSubInt;
                                                                                    // Component types LAGERVARE, RESERVEDELSLISTE and
                                                                                    // SAMLELISTE are handled identically: each gets its
                                                                                    // sums rebuilt when its own stock code is LAGER or
                                                                                    // MANUELBEH. Components of any other type are not
                                                                                    // touched.
                                                                                    if (lagerVareTypeInner ==
                                                                                        LagerVareTyper.LAGERVARE) {
                                                                                        if ((lagerkodeSub ==
                                                                                             Lagerkoder.LAGER ||
                                                                                             lagerkodeSub ==
                                                                                             Lagerkoder.MANUELBEH)) {
                                                                                            Landaro.Functions
                                                                                                .InventoryFunctions
                                                                                                .update_invensum_from_inven_transactions_one_product(
                                                                                                    StyklisteVare,
                                                                                                    _conn.da, true, true);
                                                                                        }
                                                                                    }
                                                                                    else if (lagerVareTypeInner ==
                                                                                             LagerVareTyper.RESERVEDELSLISTE) {
                                                                                        if ((lagerkodeSub ==
                                                                                             Lagerkoder.LAGER ||
                                                                                             lagerkodeSub ==
                                                                                             Lagerkoder.MANUELBEH)) {
                                                                                            Landaro.Functions
                                                                                                .InventoryFunctions
                                                                                                .update_invensum_from_inven_transactions_one_product(
                                                                                                    StyklisteVare,
                                                                                                    _conn.da, true, true);
                                                                                        }
                                                                                    }
                                                                                    else if (lagerVareTypeInner ==
                                                                                             LagerVareTyper
                                                                                                 .SAMLELISTE) {
                                                                                        if ((lagerkodeSub ==
                                                                                             Lagerkoder.LAGER ||
                                                                                             lagerkodeSub ==
                                                                                             Lagerkoder.MANUELBEH)) {
                                                                                            Landaro.Functions
                                                                                                .InventoryFunctions
                                                                                                .update_invensum_from_inven_transactions_one_product(
                                                                                                    StyklisteVare,
                                                                                                    _conn.da, true, true);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    // The success message shows the quantity with two
                                                                    // decimals and grouping, for example 1,250.00 under
                                                                    // an English culture. The item list is then
                                                                    // refreshed.
                                                                    MessageBoxLandaroUtil.Show("Færdigmeldt!",
                                                                        "Styklisten er færdigmeldt! Antal: " +
                                                                        AntalFaerdig.ToString("#,##0.00"),
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                    ToolClick_refresh(true, true);
                                                                }
                                                                else {
                                                                    // A false result from FardigmeldStykliste rolls back
                                                                    // the tracked transaction, including whatever the
                                                                    // booking had written, and tells the user to check
                                                                    // the setup, including the components.
                                                                    DBTransactionTracking
                                                                        .RollBackTracking(); // ** Master tracking of this financal transaction **
                                                                    MessageBoxLandaroUtil.Show("Fejl!",
                                                                        "Styklisten kunne ikke færdigmeldes uden fejl\nGennemgå alle opsætninger, også på undervare!",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (fm_product_cost.ToString("#,##0.00") !=
                                                             fm_product_cost_calc.ToString("#,##0.00")) {
                                                        MessageBox.Show(
                                                            "Stykliste skal efterberegnes, før færdigmelding fortages!\n\nDer er forskel på nuværende kostpris, og efterberegning af stykliste?\nNuværende kostpris: " +
                                                            fm_product_cost.ToString() + "\nBeregnet  kostpris: " +
                                                            fm_product_cost_calc.ToString(), "www.vendor.example",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else {
                                        // A bill-of-material item that is outside edit mode but
                                        // has a negative stock code matches neither message and
                                        // leaves silently.
                                        if (lagerVareTypeProduct != LagerVareTyper.SAMLELISTE) {
                                            MessageBox.Show(
                                                "Kun vare af typen STYKLISTE, kan færdigmeldes!", "www.vendor.example",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else if (gbSamlevarelist.Enabled) {
                                            MessageBox.Show(
                                                "Vare må ikke være i rettemode, tryk [gem eller fortryd] og prøv igen!",
                                                "www.vendor.example", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }

                            break;
                        case "Udskrivstykliste":
                            // ActiveRow is not checked here; with no selected row, or an
                            // unreadable VareType, the exception goes to the outer catch and is
                            // logged.
                            LagerVareTyper _varetypewas = (LagerVareTyper)int.Parse(
                                gridVare_new.ActiveRow.Cells["VareType"].Value.ToString());
                            if (_varetypewas == LagerVareTyper.SAMLELISTE) {
                                string lang = "dk";
                                // The "Inven_parts_level" report is requested first. When the
                                // ReportDetail returned reports a different ReportName, the
                                // "Lagerstykliste" report is loaded instead. The name checked
                                // below then decides which print method runs.
                                ReportDetail rapport = new ReportDetail(null, "Inven_parts_level", null, null, null, lang);
                                if (rapport.ReportName != "Inven_parts_level") rapport = new ReportDetail(null, "Lagerstykliste", null, null, null, lang);
                                PromptPrint vispcs = new PromptPrint();
                                // PDF, Excel and Word outputs are removed from the print prompt,
                                // leaving the remaining output types. The number of copies is
                                // prefilled from the report's NumCopies.
                                List<RepOutputType> RemoveFromList = new List<RepOutputType>();
                                RemoveFromList.Add(RepOutputType.PDF);
                                RemoveFromList.Add(RepOutputType.EXCEL);
                                RemoveFromList.Add(RepOutputType.WORD);
                                vispcs.RemoveFromList = RemoveFromList; //udelad fil
                                vispcs.tbNumberOfCopies.Value = rapport.NumCopies;
                                DialogResult result = vispcs.ShowDialog();
                                // Output choice and copy count are stored in global fields rather
                                // than passed to the print methods. OK stores the dialog's choice,
                                // Cancel stores -1 for both, and any other dialog result falls
                                // back to output 0 with one copy.
                                if (result == DialogResult.OK) {
                                    GlobalVar.PrintOutputTo = vispcs.cbPrintTypeOutput.SelectedIndex;
                                    GlobalVar.PrintCopies = (int)vispcs.tbNumberOfCopies.Value;
                                }
                                else if (result == DialogResult.Cancel) {
                                    GlobalVar.PrintOutputTo = -1;
                                    GlobalVar.PrintCopies = -1;
                                }
                                else {
                                    GlobalVar.PrintOutputTo = 0;
                                    GlobalVar.PrintCopies = 1;
                                }

                                vispcs.Dispose();
                                // Printing happens for every result except Cancel. The print
                                // methods' boolean results are not used, so a failed print gives
                                // no message here.
                                if (GlobalVar.PrintOutputTo > -1) {
                                    ReportsStock _ReportsStock = new ReportsStock(rapport);
                                    if (rapport.ReportName == "Inven_parts_level") {
                                        if (_ReportsStock.Print_inven_parts_level(rapport,
                                                gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(), 1, "dk", false)) { }
                                    }
                                    else {
                                        if (_ReportsStock.PrintLagerStykliste(rapport,
                                                gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(), 1, "dk", false)) { }
                                    }
                                }
                            }
                            else {
                                MessageBox.Show("Kun vare af typen STYKLISTE, kan uskrives!", "www.vendor.example",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            break;
                        case "Label":
                        case "Label_pris":
                        case "Label_pris_moms":
                            // The three label keys share one call, and the key itself is passed so
                            // PrintLabel can tell the variants apart.
                            PrintLabel(e.Item.Key);
                            break;

                        case "List_to_excel":
                            // The wait form is opened before the export and closed after it on
                            // both the success and the cancel paths.
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(
                                Application.ProductName,
                                string.Format("Version: {0} ... {1}",
                                    Application.ProductVersion,
                                    MyAssemblyInfo.Copyright), 100);
                            _runWaitForm.settext1("Eksporter til Excel", 5);
                            string path1 = "";
                            // Grid_export.excel fills path1 through ref and returns whether the
                            // export completed. A false result is reported on the wait form as
                            // cancelled.
                            bool N_exp_exc1 = Grid_export.excel(gridVare_new, ref path1);
                            if (N_exp_exc1) {
                                _runWaitForm.settext1("Eksporter til Excel.. Udført");
                                // Only after a successful export and a Yes answer is the file
                                // passed to Process.Start. A No answer leaves the file in place
                                // without opening it.
                                if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                    System.Diagnostics.Process.Start(path1);
                            }
                            else _runWaitForm.settext1("Eksport [ 'Anulleret' ]", 1000);

                            _runWaitForm.CloseWaitForm(1000);
                            _runWaitForm.Dispose();
                            break;
                        case "Posts_to_excel":
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(
                                Application.ProductName,
                                string.Format("Version: {0} ... {1}",
                                    Application.ProductVersion,
                                    MyAssemblyInfo.Copyright), 100);
                            _runWaitForm.settext1("Eksporter til Excel", 5);
                            string path2 = "";
                            // Same flow as the item-list export, applied to the stock transaction
                            // grid instead of the item grid.
                            bool N_exp_exc2 = Grid_export.excel(grid_InvenTransactions, ref path2);
                            if (N_exp_exc2) {
                                _runWaitForm.settext1("Eksporter til Excel.. Udført");
                                if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                    System.Diagnostics.Process.Start(path2);
                            }
                            else _runWaitForm.settext1("Eksport [ 'Anulleret' ]", 1000);

                            _runWaitForm.CloseWaitForm(1000);
                            _runWaitForm.Dispose();
                            break;
                        case "show_full":
                            Cursor.Current = Cursors.WaitCursor;
                            // The field is set first. The refresh runs only when the global
                            // show_on_vare_list_static differs from the new choice, so clicking
                            // the already active filter does not reload the list.
                            show_on_list = active_status.BOTH;
                            if (GlobalVar.show_on_vare_list_static != show_on_list) {
                                ToolClick_refresh(true, true);
                            }
                            Cursor.Current = Cursors.Default;
                            break;
                        case "show_active":
                            Cursor.Current = Cursors.WaitCursor;
                            // Same as the full-list case, with the active-only filter.
                            show_on_list = active_status.ACTIVE;
                            if (GlobalVar.show_on_vare_list_static != show_on_list) {
                                ToolClick_refresh(true, true);
                            }
                            Cursor.Current = Cursors.Default;
                            break;
                        case "active_inactive":
                            // Both lists are filled with separate queries through the shared
                            // adapter before the dialog opens: active items in the first list and
                            // inactive items in the second. The item list is reloaded only when
                            // the dialog returns OK.
                            QueryForm_2 queryForm = new QueryForm_2("VareNr", true, false);
                            queryForm._dt_list1 = Landaro.DAL.db_products_func.get_all_products_by_active_status(active_status.ACTIVE, _conn.da);
                            queryForm._dt_list2 = Landaro.DAL.db_products_func.get_all_products_by_active_status(active_status.INACTIVE, _conn.da);
                            queryForm.Name = "Vare aktiv/inaktiv";
                            queryForm.lbl_list1.Text = "Aktive vare";
                            queryForm.lbl_list2.Text = "Inaktive vare";
                            DialogResult queryResult = queryForm.ShowDialog();
                            if (queryResult == DialogResult.OK) {
                                Cursor.Current = Cursors.WaitCursor;
                                ToolClick_refresh(true, true);
                                Cursor.Current = Cursors.Default;

                            }

                            break;

                        #region case "copystykliste":

                        case "copystykliste":
                        case "copyvare":
                            // Both copy keys run the same code. The path is chosen by the active
                            // row's item type, not by which key was clicked. SAMLELISTE and
                            // MATERIALE items copy the item and its component lines, while
                            // LAGERVARE, SERVICEVARE and RESERVEDELSLISTE items copy the item
                            // only.
                            if (gridVare_new.ActiveRow != null) {
                                if (gridVare_new.ActiveRow.Index != -1) {
                                    int backupactiveregnskabsid = GlobalVar.ActiveId;
                                    int rownum = gridVare_new.ActiveRow.Index;
                                    // int.Parse throws on an unreadable VareType; the exception
                                    // goes to the outer catch, not to the copy error messages.
                                    LagerVareTyper _vareTypeInner = (LagerVareTyper)int.Parse(
                                        gridVare_new.ActiveRow.Cells["VareType"].Value.ToString());
                                    if ((_vareTypeInner == LagerVareTyper.SAMLELISTE ||
                                         _vareTypeInner == LagerVareTyper.MATERIALE) &&
                                        gbSamlevarelist.Enabled == false) {
                                        // The dialog opens with INDREGNELIFOR as its starting
                                        // mode. The mode actually used is read back from
                                        // cbCopyToOrFrom after OK. The current row's number
                                        // prefills both source and target fields.
                                        copyDataToOrFromType _doType = copyDataToOrFromType.INDREGNELIFOR;
                                        CopyDataTo Qform = new CopyDataTo(0, _doType);
                                        Qform.Text = "Kopier/Opret Vare og Samleliste/Stykliste";
                                        Qform.cbNewVareTo.CheckState = CheckState.Unchecked;
                                        Qform.tbToVareNrEditFrom.Text =
                                            gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                                        Qform.tbFromVareNrEditFrom.Text =
                                            gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                                        // The dialog gets a copy of the static Vare table, so
                                        // changes the dialog makes to its table do not affect the
                                        // shared dataset.
                                        Qform._dtVareCopyTo = GlobalVar._dsStaticVare.Tables["Vare"].Copy();
                                        DialogResult Qresult = Qform.ShowDialog();
                                        if (Qresult == DialogResult.OK) {
                                            try {
                                                int intdowork = -1;
                                                // A direction value that matches neither branch
                                                // leaves both account ids at -1 and the numbers
                                                // empty. The guard below then skips all copying,
                                                // though the list is still refreshed.
                                                int.TryParse(Qform.cbCopyToOrFrom.Value.ToString(),
                                                    out intdowork);
                                                _doType = (copyDataToOrFromType)intdowork;
                                                int _regnskabCopyTo = -1;
                                                int _regnskabCopyFrom = -1;
                                                string copyToVareNr = "";
                                                string copyFromVareNr = "";
                                                bool newVareTo = false;
                                                // In the INDREGNELIFOR mode the source is the active
                                                // account and the current row, while the target
                                                // account and number come from the dialog,
                                                // optionally creating the item. In the HEREDINDELIEN
                                                // mode the source account and number come from the
                                                // dialog, and the target is the current row in the
                                                // active account, never created.
                                                if (_doType == copyDataToOrFromType.INDREGNELIFOR) {
                                                    _regnskabCopyTo = -1;
                                                    int.TryParse(Qform.cbToThisAcount.Value.ToString(),
                                                        out _regnskabCopyTo);
                                                    _regnskabCopyFrom = GlobalVar.ActiveId;
                                                    copyToVareNr = Qform.tbToVareNrEditTo.Text;
                                                    copyFromVareNr = gridVare_new.ActiveRow.Cells["VareNr"]
                                                        .Value
                                                        .ToString();
                                                    newVareTo = Qform.cbNewVareTo.CheckState ==
                                                                CheckState.Checked
                                                        ? true
                                                        : false;
                                                }
                                                else if (_doType == copyDataToOrFromType.HEREDINDELIEN) {
                                                    _regnskabCopyTo = GlobalVar.ActiveId;
                                                    _regnskabCopyFrom = -1;
                                                    int.TryParse(Qform.cbFromThisAcount.Value.ToString(),
                                                        out _regnskabCopyFrom);
                                                    copyToVareNr =
                                                        gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                                                    copyFromVareNr = Qform.tbFromVareNrEditTo.Text;
                                                    newVareTo = false;
                                                }

                                                // The guard rejects -1 ids and empty numbers.
                                                // TryParse writes 0 on failure, so an unreadable
                                                // account choice becomes 0 and passes this check.
                                                if (_regnskabCopyFrom != -1 && _regnskabCopyTo != -1 &&
                                                    copyFromVareNr != "" && copyToVareNr != "") {
                                                    bool OKtoProced = false;
                                                    if (newVareTo) {
                                                        DataTable Vare_CopyFrom =
                                                            DBVareFunc.GetVareByVareNr(copyFromVareNr);
                                                        DataTable Vare_CopyTo =
                                                            DBVareFunc.GetVareByVareNr(copyToVareNr, _regnskabCopyTo);
                                                        // Creation needs the target number to be absent in
                                                        // the target account and the source to exist. Each
                                                        // of the other two cases gets its own message below,
                                                        // and copying stops.
                                                        if (Vare_CopyTo.Rows.Count == 0 &&
                                                            Vare_CopyFrom.Rows.Count > 0) {
                                                            try {
                                                                // inventory_settings is loaded for the target
                                                                // account just long enough to read its default
                                                                // location, then reloaded for the active account.
                                                                // This order leaves the settings on the active
                                                                // account for the rest of the form.
                                                                Vare_CopyTo = Vare_CopyFrom.Copy();
                                                                inventory_settings.get_settings_with_db_conn(_regnskabCopyTo, 0,
                                                                    GlobalVar._CurrentUserId, _conn);
                                                                int CopyToLocation = inventory_settings.default_location;
                                                                inventory_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0,
                                                                    GlobalVar._CurrentUserId, _conn);
                                                                int CopyFromProductGroup;
                                                                int.TryParse(
                                                                    Convert.ToString(Vare_CopyFrom.Rows[0]["Gruppe"]),
                                                                    out CopyFromProductGroup);
                                                                // Group mapping by name. It stays 0 when the source
                                                                // group is not found. It becomes null when the
                                                                // source group exists but the target account has no
                                                                // group with the same Navn, and null is then stored
                                                                // as DBNull. Example: source group 5 "Tools" maps to
                                                                // the target's "Tools" group number, or to null if
                                                                // the target has no "Tools".
                                                                int? CopyToProductGroup = 0;
                                                                using (var efProductGroup =
                                                                       new LandaroInventoryEntities(
                                                                           EF_Tools.ChangeConnStr(
                                                                               "LandaroInventoryEntities"))) {
                                                                    // Groups of both accounts are read in one query and
                                                                    // then filtered in memory. Groups are matched by
                                                                    // name rather than number, since the same group can
                                                                    // carry different numbers in each account.
                                                                    var allProductGroups = efProductGroup.VARGRP.Where(w =>
                                                                        w.Company == _regnskabCopyFrom ||
                                                                        w.Company == _regnskabCopyTo).ToList();
                                                                    var CopyFromProductGroupItem = allProductGroups.Where(w =>
                                                                        w.Company == _regnskabCopyFrom &&
                                                                        w.GruppeNr == CopyFromProductGroup).FirstOrDefault();
                                                                    if (CopyFromProductGroupItem != null) {
                                                                        var CopyToProductGroupItem = allProductGroups.Where(w =>
                                                                            w.Company == _regnskabCopyTo &&
                                                                            w.Navn == CopyFromProductGroupItem.Navn).FirstOrDefault();
                                                                        if (CopyToProductGroupItem != null)
                                                                            CopyToProductGroup = CopyToProductGroupItem.GruppeNr;
                                                                        else CopyToProductGroup = null;
                                                                    }
                                                                }

                                                                int CopyFromLocation;
                                                                int.TryParse(
                                                                    Convert.ToString(
                                                                        Vare_CopyFrom.Rows[0]["Lokation"]),
                                                                    out CopyFromLocation);

                                                                // Location mapping by LocationName. A match gives
                                                                // the target location's id. A source location
                                                                // without a match gives the target account's default
                                                                // location. A source location that is not found at
                                                                // all leaves 0.
                                                                int NewLocation = 0;
                                                                using (var efLocation =
                                                                       new LandaroInventoryEntities(
                                                                           EF_Tools.ChangeConnStr(
                                                                               "LandaroInventoryEntities"))) {
                                                                    var allLocations = efLocation.InvenLocation.Where(w => w.Company == _regnskabCopyFrom
                                                                       || w.Company == _regnskabCopyTo).ToList();
                                                                    var CopyFromLocationItem = allLocations.Where(w => w.Company == _regnskabCopyFrom
                                                                        && w.id == CopyFromLocation).FirstOrDefault();
                                                                    if (CopyFromLocationItem != null) {
                                                                        var CopyToLocationItem = allLocations.Where(w =>
                                                                            w.Company == _regnskabCopyTo &&
                                                                            w.LocationName == CopyFromLocationItem.LocationName).FirstOrDefault();
                                                                        if (CopyToLocationItem != null) NewLocation = CopyToLocationItem.id;
                                                                        else NewLocation = CopyToLocation;
                                                                    }
                                                                }

                                                                // The copied row is given the target account, the
                                                                // new number and the mapped group and location. All
                                                                // quantity and value totals are zeroed so the new
                                                                // item starts without the source's stock figures.
                                                                Vare_CopyTo.Rows[0]["Company"] 					= _regnskabCopyTo;
                                                                Vare_CopyTo.Rows[0]["VareNr"] 					= copyToVareNr;
                                                                if (!CopyToProductGroup.HasValue)
                                                                    Vare_CopyTo.Rows[0]["Gruppe"] 				= DBNull.Value;
                                                                else
                                                                    Vare_CopyTo.Rows[0]["Gruppe"] 				= CopyToProductGroup;
                                                                Vare_CopyTo.Rows[0]["Lokation"] 				= NewLocation;
                                                                Vare_CopyTo.Rows[0]["inventory"] 				= 0.00M;
                                                                Vare_CopyTo.Rows[0]["reserved"] 				= 0.00M;
                                                                Vare_CopyTo.Rows[0]["ordered"] 					= 0.00M;
                                                                Vare_CopyTo.Rows[0]["delivered"]				= 0.00M;
                                                                Vare_CopyTo.Rows[0]["received"] 				= 0.00M;
                                                                Vare_CopyTo.Rows[0]["sales_line"]				= 0.00M;
                                                                Vare_CopyTo.Rows[0]["purch_line"]				= 0.00M;
                                                                Vare_CopyTo.Rows[0]["sales_work_line"]			= 0.00M;
                                                                Vare_CopyTo.Rows[0]["sales_project_line"]		= 0.00M;
                                                                Vare_CopyTo.Rows[0]["inventory_value"]			= 0.00M;
                                                                Vare_CopyTo.Rows[0]["delivered_value"]			= 0.00M;
                                                                Vare_CopyTo.Rows[0]["received_value"]			= 0.00M;

                                                                // AcceptChanges clears the row states left by the
                                                                // edits above before the row at index 0 is passed to
                                                                // DbFunctionsAll.DoInsert.
                                                                Vare_CopyTo.AcceptChanges();
                                                                DbFunctionsAll.DoInsert(Vare_CopyTo, 0, 1, true);
                                                                OKtoProced = true;
                                                            }
                                                            catch {
                                                                OKtoProced = false;
                                                                MessageBoxLandaro.Show("Oprettelses Fejl! Ukendt!",
                                                                    "Vare kunne ikke oprettes! [" + copyToVareNr +
                                                                    "]\nPrøv igen, og hvis fejlen fortsætter, så kontakt Landaro support!\nKopiering afbrydes!",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                        }
                                                        else {
                                                            if (Vare_CopyFrom.Rows.Count == 0) {
                                                                MessageBoxLandaro.Show("Kopierings fejl!",
                                                                    "Vare der skal kopieres fra findes ikke! [" +
                                                                    copyFromVareNr +
                                                                    "]\nPrøv igen, og hvis fejlen fortsætter, så kontakt Landaro support!\nKopiering afbrydes!",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                OKtoProced = false;
                                                            }
                                                            else {
                                                                MessageBoxLandaro.Show("Kopierings fejl!",
                                                                    "Du har valgt at varenr. [" + copyToVareNr +
                                                                    "] skal oprettes!\nVaren findes i forvejen, og kan ikke oprettets!\nKopiering afbrydes!",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                OKtoProced = false;
                                                            }
                                                        }
                                                    }
                                                    else {
                                                        // Without item creation, the copy goes straight to
                                                        // the component lines. The target must then already
                                                        // exist, which is checked next.
                                                        OKtoProced = true;
                                                    }

                                                    if (OKtoProced) {
                                                        /* STYKLISTE TIL NY VARE */
                                                        DataTable CopyLinie_CopyTo = DBVareFunc.GetVareByVareNr(copyToVareNr, _regnskabCopyTo);
                                                        if (CopyLinie_CopyTo.Rows.Count > 0) {
                                                            copyToVareNr = CopyLinie_CopyTo.Rows[0]["VareNr"].ToString();
                                                            DataTable SamleStykliste_CopyFrom = new DataTable();
                                                            SamleStykliste_CopyFrom = DBSamleVareFunc.GetSamleVareOnVareNr(copyFromVareNr, _regnskabCopyFrom);

                                                            DataTable SamleStykliste_CopyTo = new DataTable();
                                                            SamleStykliste_CopyTo = DBSamleVareFunc.GetSamleVareOnVareNr(copyToVareNr, _regnskabCopyTo);
                                                            // A target that already has component lines is never
                                                            // merged or overwritten; the copy stops with a
                                                            // message.
                                                            if (SamleStykliste_CopyTo.Rows.Count > 0) {
                                                                MessageBoxLandaro.Show("Stykliste!",
                                                                    copyToVareNr + "har stykliste i forvejen!\nKopiering afbrydes!");
                                                            }
                                                            else if (SamleStykliste_CopyTo.Rows.Count == 0) {
                                                                if (SamleStykliste_CopyFrom.Rows.Count > 0) {
                                                                    bool OKtoProcedInner = true;
                                                                    // Every component of the source must exist as an
                                                                    // item in the target account. Each missing number
                                                                    // gets its own message, and the loop continues so
                                                                    // the user sees all of them before the copy is
                                                                    // refused.
                                                                    foreach (DataRow product_check in SamleStykliste_CopyFrom.Rows) {
                                                                        DataTable product_check_dt = Landaro.DAL.db_products_func.get_product_by_product_no(product_check["VareNr"].ToString(),
                                                                            _regnskabCopyTo, _conn.da);
                                                                        if (product_check_dt.Rows.Count == 0) {
                                                                            OKtoProcedInner = false;
                                                                            MessageBoxLandaro.Show("Stykliste fejl!",
                                                                                "Varenummer: [" + product_check["VareNr"].ToString() +
                                                                                "] fra styklisten findes ikke!\n\nNoter dig dette varenummer, og tryk OK",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                        }
                                                                    }

                                                                    // The message differs depending on whether the item
                                                                    // was created. An item inserted above stays in place
                                                                    // when its component lines are refused.
                                                                    if (!OKtoProcedInner) {
                                                                        if (!newVareTo) {
                                                                            MessageBoxLandaro.Show("Stykliste fejl!",
                                                                                "Kopiering kunne ikke udføres!\n" +
                                                                                "Ikke alle vare som indgår i styklisten findes!\n" +
                                                                                "Handling: Ret stykliste, og prøv igen\n\n" +
                                                                                "Kopiering afbrydes!",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                        }
                                                                        else if (newVareTo) {
                                                                            MessageBoxLandaro.Show("Stykliste fejl!",
                                                                                "Kopiering kunne ikke udføres!\n" +
                                                                                "Ikke alle vare som indgår i styklisten findes!\n" +
                                                                                "Varenummer: [" + copyToVareNr +
                                                                                "] skulle være oprette!" +
                                                                                "Handling: Ret stykliste, og prøv igen\n\n" +
                                                                                "Kopiering afbrydes!",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                        }
                                                                    }
                                                                    else if (OKtoProcedInner) {
                                                                        // Lines are copied from the source table and
                                                                        // retargeted one at a time. TableID follows the row
                                                                        // just edited, so with three lines DoInsert receives
                                                                        // indexes 0, 1 and 2 in turn.
                                                                        SamleStykliste_CopyTo = SamleStykliste_CopyFrom.Copy();
                                                                        int TableID = -1;
                                                                        foreach (DataRow item in SamleStykliste_CopyTo.Rows) {
                                                                            TableID++;
                                                                            item["Company"] = _regnskabCopyTo; //nyt regnskab
                                                                            item["SamleVareNr"] = copyToVareNr; //ny varenr
                                                                            SamleStykliste_CopyTo.AcceptChanges();
                                                                            DbFunctionsAll.DoInsert(SamleStykliste_CopyTo, TableID, 1, true);
                                                                        }

                                                                        // The list is refreshed before the confirmation, and
                                                                        // the message names creation as well when a new item
                                                                        // was made.
                                                                        ToolClick_refresh(true, true);
                                                                        if (!newVareTo)
                                                                            MessageBoxLandaro.Show("Stykliste!",
                                                                                "Kopiering er udført!");
                                                                        else if (newVareTo)
                                                                            MessageBoxLandaro.Show(
                                                                                "Oprettelse og Stykliste!",
                                                                                "Vare oprettelse og styklistekopiering er udført!");
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // This refresh runs after every attempt that passed
                                                    // the guard, whether or not anything was copied.
                                                    Cursor.Current = Cursors.WaitCursor;
                                                    ToolClick_refresh(true,true);
                                                    Cursor.Current = Cursors.Default;
                                                }
                                            }
                                            catch {
                                                MessageBoxLandaro.Show("Stykliste!", "Fejl i kopiering!");
                                            }
                                        }

                                        // The dialog is disposed and the list refreshed with false
                                        // as the second argument, whatever the dialog result.
                                        Qform.Dispose();
                                        Cursor.Current = Cursors.WaitCursor;
                                        ToolClick_refresh(true, false);
                                        Cursor.Current = Cursors.Default;
                                    }
                                    else //lagervare til lagervare
                                    {
                                        // Item-only copy to another account. The direction combo
                                        // and the "new item" box are disabled, with the box
                                        // checked, so only INDREGNELIFOR with creation applies,
                                        // and the guard below also requires newVareTo.
                                        if ((_vareTypeInner == LagerVareTyper.LAGERVARE ||
                                             _vareTypeInner == LagerVareTyper.SERVICEVARE ||
                                             _vareTypeInner == LagerVareTyper.RESERVEDELSLISTE) &&
                                            gbSamlevarelist.Enabled == false) {
                                            copyDataToOrFromType _doType = copyDataToOrFromType.INDREGNELIFOR;
                                            CopyDataTo Qform = new CopyDataTo(0, _doType);
                                            Qform.cbCopyToOrFrom.Enabled = false;
                                            Qform.Text = "Kopier/Opret Vare til en anden";
                                            Qform.cbNewVareTo.CheckState = CheckState.Checked;
                                            Qform.cbNewVareTo.Enabled = false;
                                            Qform.tbToVareNrEditFrom.Text =
                                                gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                                            Qform.tbFromVareNrEditFrom.Text =
                                                gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                                            Qform._dtVareCopyTo = GlobalVar._dsStaticVare.Tables["Vare"].Copy();
                                            DialogResult Qresult = Qform.ShowDialog();
                                            if (Qresult == DialogResult.OK) {
                                                try {
                                                    int intdowork = -1;
                                                    int.TryParse(Qform.cbCopyToOrFrom.Value.ToString(),
                                                        out intdowork);
                                                    _doType = (copyDataToOrFromType)intdowork;
                                                    int _regnskabCopyTo = -1;
                                                    int _regnskabCopyFrom = -1;
                                                    string copyToVareNr = "";
                                                    string copyFromVareNr = "";
                                                    bool newVareTo = false;
                                                    if (_doType == copyDataToOrFromType.INDREGNELIFOR) {
                                                        _regnskabCopyTo = -1;
                                                        int.TryParse(Qform.cbToThisAcount.Value.ToString(),
                                                            out _regnskabCopyTo);
                                                        _regnskabCopyFrom = GlobalVar.ActiveId;
                                                        copyToVareNr = Qform.tbToVareNrEditTo.Text;
                                                        copyFromVareNr = gridVare_new.ActiveRow.Cells["VareNr"]
                                                            .Value
                                                            .ToString();
                                                        newVareTo = Qform.cbNewVareTo.CheckState ==
                                                                    CheckState.Checked
                                                            ? true
                                                            : false;
                                                    }

                                                    if (_regnskabCopyFrom != -1 && _regnskabCopyTo != -1 &&
                                                        copyFromVareNr != "" && copyToVareNr != "" &&
                                                        newVareTo == true) {
                                                        bool OKtoProced = false;
                                                        if (newVareTo) {
                                                            DataTable Vare_CopyFrom =
                                                                DBVareFunc.GetVareByVareNr(copyFromVareNr);
                                                            DataTable Vare_CopyTo =
                                                                DBVareFunc.GetVareByVareNr(copyToVareNr,
                                                                    _regnskabCopyTo);
                                                            if (Vare_CopyTo.Rows.Count == 0 &&
                                                                Vare_CopyFrom.Rows.Count > 0) {
                                                                try {
                                                                    Vare_CopyTo = Vare_CopyFrom.Copy();
                                                                    inventory_settings.get_settings_with_db_conn(
                                                                        _regnskabCopyTo, 0, GlobalVar._CurrentUserId, _conn);
                                                                    int CopyToLocation = inventory_settings.default_location;
                                                                    inventory_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0,
                                                                        GlobalVar._CurrentUserId, _conn);
                                                                    int CopyFromProductGroup;
                                                                    int.TryParse(
                                                                        Convert.ToString(
                                                                            Vare_CopyFrom.Rows[0]["Gruppe"]),
                                                                        out CopyFromProductGroup);
                                                                    // Here the group defaults to 0 rather than null, so
                                                                    // a source group with no name match in the target is
                                                                    // stored as group 0, not DBNull as in the
                                                                    // bill-of-material copy.
                                                                    int CopyToProductGroup = 0;
                                                                    using (var efProductGroup =
                                                                           new LandaroInventoryEntities(
                                                                               EF_Tools.ChangeConnStr(
                                                                                   "LandaroInventoryEntities"))) {
                                                                        var allProductGroups = efProductGroup.VARGRP.Where(w =>
                                                                            w.Company == _regnskabCopyFrom ||
                                                                            w.Company == _regnskabCopyTo).ToList();
                                                                        var CopyFromProductGroupItem = allProductGroups.Where(w =>
                                                                            w.Company == _regnskabCopyFrom &&
                                                                            w.GruppeNr == CopyFromProductGroup).FirstOrDefault();

                                                                        if (CopyFromProductGroupItem != null) {
                                                                            var CopyToProductGroupItem = allProductGroups.Where(w =>
                                                                                w.Company == _regnskabCopyTo &&
                                                                                w.Navn == CopyFromProductGroupItem.Navn).FirstOrDefault();
                                                                            if (CopyToProductGroupItem != null) CopyToProductGroup = CopyToProductGroupItem.GruppeNr;
                                                                            else CopyToProductGroup = 0;
                                                                        }
                                                                    }

                                                                    int CopyFromLocation;
                                                                    int.TryParse(
                                                                        Convert.ToString(
                                                                            Vare_CopyFrom.Rows[0]["Lokation"]),
                                                                        out CopyFromLocation);

                                                                    // The location is mapped exactly as in the
                                                                    // bill-of-material copy: by name, then the target's
                                                                    // default location, or 0 when the source location is
                                                                    // not found.
                                                                    int NewLocation = 0;
                                                                    using (var efLocation =
                                                                           new LandaroInventoryEntities(
                                                                               EF_Tools.ChangeConnStr(
                                                                                   "LandaroInventoryEntities"))) {
                                                                        var allLocations = efLocation.InvenLocation.Where(w => w.Company == _regnskabCopyFrom
                                                                           || w.Company == _regnskabCopyTo).ToList();
                                                                        var CopyFromLocationItem = allLocations.Where(w => w.Company == _regnskabCopyFrom
                                                                            && w.id == CopyFromLocation).FirstOrDefault();
                                                                        if (CopyFromLocationItem != null) {
                                                                            var CopyToLocationItem = allLocations.Where(w =>
                                                                                w.Company == _regnskabCopyTo &&
                                                                                w.LocationName == CopyFromLocationItem.LocationName).FirstOrDefault();
                                                                            if (CopyToLocationItem != null) NewLocation = CopyToLocationItem.id;
                                                                            else NewLocation = CopyToLocation;
                                                                        }
                                                                    }

                                                                    // As above, the copied row is retargeted to the new
                                                                    // account and number, and its stock totals are
                                                                    // zeroed before the insert.
                                                                    Vare_CopyTo.Rows[0]["Company"] 						= _regnskabCopyTo;
                                                                    Vare_CopyTo.Rows[0]["VareNr"] 						= copyToVareNr;
                                                                    Vare_CopyTo.Rows[0]["Gruppe"] 						= CopyToProductGroup;
                                                                    Vare_CopyTo.Rows[0]["Lokation"] 					= NewLocation;
                                                                    Vare_CopyTo.Rows[0]["inventory"] 					= 0.00M;
                                                                    Vare_CopyTo.Rows[0]["reserved"] 					= 0.00M;
                                                                    Vare_CopyTo.Rows[0]["ordered"] 						= 0.00M;
                                                                    Vare_CopyTo.Rows[0]["delivered"]					= 0.00M;
                                                                    Vare_CopyTo.Rows[0]["received"] 					= 0.00M;
                                                                    Vare_CopyTo.Rows[0]["sales_line"]					= 0.00M;
                                                                    Vare_CopyTo.Rows[0]["purch_line"]					= 0.00M;
                                                                    Vare_CopyTo.Rows[0]["sales_work_line"]				= 0.00M;
                                                                    Vare_CopyTo.Rows[0]["sales_project_line"]			= 0.00M;
                                                                    Vare_CopyTo.Rows[0]["inventory_value"]				= 0.00M;
                                                                    Vare_CopyTo.Rows[0]["delivered_value"]				= 0.00M;
                                                                    Vare_CopyTo.Rows[0]["received_value"]				= 0.00M;

                                                                    Vare_CopyTo.AcceptChanges();
                                                                    DbFunctionsAll.DoInsert(Vare_CopyTo, 0, 1, true);
                                                                    OKtoProced = true;
                                                                }
                                                                catch {
                                                                    OKtoProced = false;
                                                                    MessageBoxLandaro.Show("Oprettelses Fejl! Ukendt!",
                                                                        "Vare kunne ikke oprettes! [" + copyToVareNr +
                                                                        "]\nPrøv igen, og hvis fejlen fortsætter, så kontakt Landaro support!\nKopiering afbrydes!",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                }
                                                            }
                                                            else {
                                                                if (Vare_CopyFrom.Rows.Count == 0) {
                                                                    MessageBoxLandaro.Show("Kopierings fejl!",
                                                                        "Vare der skal kopieres fra findes ikke! [" +
                                                                        copyFromVareNr +
                                                                        "]\nPrøv igen, og hvis fejlen fortsætter, så kontakt Landaro support!\nKopiering afbrydes!",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                    OKtoProced = false;
                                                                }
                                                                else {
                                                                    MessageBoxLandaro.Show("Kopierings fejl!",
                                                                        "Du har valgt at varenr. [" + copyToVareNr +
                                                                        "] skal oprettes!\nVaren findes i forvejen, og kan ikke oprettets!\nKopiering afbrydes!",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                    OKtoProced = false;
                                                                }
                                                            }
                                                        }
                                                        else {
                                                            OKtoProced = true;
                                                        }

                                                        // After a successful insert the target is re-read;
                                                        // when it is found, the list is refreshed and
                                                        // creation is confirmed. No component lines are
                                                        // copied on this path.
                                                        if (OKtoProced) {
                                                            DataTable CopyLinie_CopyTo =
                                                                DBVareFunc.GetVareByVareNr(copyToVareNr,
                                                                    _regnskabCopyTo);
                                                            if (CopyLinie_CopyTo.Rows.Count > 0) {
                                                                ToolClick_refresh(true, true);
                                                                if (newVareTo == true)
                                                                MessageBoxLandaro.Show("Oprettelse/kopiering!", "Vare oprettelse er udført!");
                                                            }
                                                        }
                                                    }
                                                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                                                    ToolClick_refresh(true,true);
                                                    Cursor.Current = Cursors.Default;
                                                }
                                                catch {
                                                    MessageBoxLandaro.Show("Oprettelse!", "Fejl i kopiering!");
                                                }
                                            }

                                            Qform.Dispose();
                                            Cursor.Current = Cursors.WaitCursor;
                                            ToolClick_refresh(true, false);
                                            Cursor.Current = Cursors.Default;
                                        }
                                        else if (gbSamlevarelist.Enabled) {
                                            MessageBox.Show(
                                                "Vare må ikke være i rettemode, tryk [gem eller fortryd] og prøv igen!",
                                                "www.vendor.example", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }

                            break;

                        #endregion case "copystykliste":

                        case "quantityreporting":
                            // The quantity report is handled entirely by GridToExcelFunction and
                            // takes nothing from this form.
                            GridToExcelFunction.InventoryQuantityReportingInPeriod();
                            break;
                    }
                }
            }
            catch (Exception Fe) {
                // The second argument is the current time in the current culture's format, with
                // "/" and spaces turned into "_" and ":" removed. Other separators the culture
                // uses are kept as they are.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString()
                    .Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareKartotek_new.cs ultraExplorerBarLeft_ItemClick (#FULL)", Fe, "");
            }
        }
    }
}
