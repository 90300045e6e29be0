/*
 * Event handlers and helpers for the sales order form's line editor. The location and dimension
 * combos copy their choice into the active row of gridLines when focus leaves. The price boxes
 * convert between net and VAT-inclusive amounts through cal_VAT, and the local menu exports a grid
 * to a spreadsheet file. make_partlist finishes assembly of a parts-list (Stykliste) item on the
 * active line: it checks stock at the line's location, asks for a quantity and location, rechecks
 * the item's cost, and books the assembly inside a tracked transaction before refreshing stock
 * sums. The flag upd_ActiveRow is shared by cal_VAT_prices and tbIalt_line_VAT_ValueChanged, and
 * _currentStatus is written on entering the order-processing combo and read when its value
 * changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using SplashScreen;
using ToolLib;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.EDI;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Produktion;
using System.Diagnostics;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;

namespace Landaro.Salg
{
    public partial class SalesOrderNew : Form
    {
        #region Private_Methods

        /// <summary>
        /// Copies the location combo's value into the active line's Lokation cell as text. An empty
        /// combo falls back to the inventory default location, which is written to both the cell
        /// and the combo so they stay equal. Any exception, such as a NullReferenceException when
        /// gridLines has no active row, is swallowed.
        /// </summary>
        private void cbLokation_Leave(object sender, EventArgs e)
        {
            // Clears any error shown for an earlier field before the location is stored.
            ShowError(false, "", "");
            try {
                if(cbLokation.Value != null)
                    gridLines.ActiveRow.Cells["Lokation"].Value = cbLokation.Value.ToString();
                else
                {
                    gridLines.ActiveRow.Cells["Lokation"].Value = inventory_settings.default_location.ToString();
                    cbLokation.Value = inventory_settings.default_location;
                }
            }
            catch{}
        }
        private void cbLokation_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        /// <summary>
        /// The splitter is collapsed first, so the menu closes whichever item was clicked.
        /// 'list_to_excel' exports gridBilag, 'lines_to_excel' exports gridLines, and any other key
        /// does nothing.
        /// </summary>
        private void local_menu_ItemClick(object sender, ItemEventArgs e)
        {
            local_menu_splitter.Collapsed = true;
            switch (e.Item.Key)
            {
                case "list_to_excel":
                    {
                        // A small wait form shows progress for the export. It is closed and
                        // disposed at the end of the case whether or not the export worked.
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Eksporter til Excel", 5);
                        string filename = "";
                        // Grid_export.excel reports success and fills filename by reference. Only
                        // on success is the user offered to open the file, which Process.Start
                        // opens with the program the system associates with it.
                        if (Grid_export.excel(gridBilag, ref filename))
                        {
                            _runWaitForm.settext1(("Eksporter til Excel.. Udført"));
                            if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == System.Windows.Forms.DialogResult.Yes)
                                System.Diagnostics.Process.Start(filename);
                        }
                        else
                            _runWaitForm.settext1(("Eksport [ 'Fejl' ]"), 500);
                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();
                    }
                    break;
                case "lines_to_excel":
                    // The line export depends on gridBilag, not gridLines, having an active row
                    // whose index is not -1. Otherwise the click does nothing.
                    if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index != -1)
                    {
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Eksporter til Excel", 5);
                        string filename = "";
                        if (Grid_export.excel(gridLines, ref filename))
                        {
                            _runWaitForm.settext1(("Eksporter til Excel.. Udført"));
                            if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == System.Windows.Forms.DialogResult.Yes)
                                System.Diagnostics.Process.Start(filename);
                        }
                        else
                            _runWaitForm.settext1(("Eksport [ 'Fejl' ]"), 500);
                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();                    
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Blocks a change of order process once lines exist. When gridLines has rows and the combo
        /// is editable, the user is warned and the selection is put back to _currentStatus, the
        /// index saved when the combo was entered. A saved index below zero, meaning nothing was
        /// selected on entry, lets the change stand.
        /// </summary>
        private void cb_order_processing_ValueChanged(object sender, EventArgs e)
        {
            if (gridLines.Rows.Count > 0 && cb_order_processing.ReadOnly == false)
            {
                if (_currentStatus >= 0)
                {
                    MessageBoxLandaro.Show("Advarsel", "Ordre process kan ikke ændres, når der er tastet linjer!");
                    // The handler is detached while SelectedIndex is restored, because setting it
                    // raises ValueChanged again and would repeat the warning. It is attached again
                    // right after.
                    cb_order_processing.ValueChanged -= new EventHandler(cb_order_processing_ValueChanged);
                    cb_order_processing.SelectedIndex = _currentStatus;
                    cb_order_processing.ValueChanged += new EventHandler(cb_order_processing_ValueChanged);
                }
            }
        }
        /// <summary>
        /// Records the selection each time the box gets focus, so a later change can be rolled
        /// back to it.
        /// </summary>
        private void cb_order_processing_Enter(object sender, EventArgs e)
        {
            _currentStatus = cb_order_processing.SelectedIndex;
        }

        /// <summary>
        /// Finishes assembly of the parts-list item on the active line of gridLines. Only a line of
        /// type Vare whose Varetype is Stykliste and whose VareNr is non-empty goes on. A Vare line
        /// of another item type gets an error message, and a line of any other type gets no reply.
        /// All database work runs on one db_conn that is disposed when the using block ends.
        /// </summary>
        private void make_partlist()
        {
            // An open row edit template is closed through the cancel button before the active row
            // is read.
            if (rowEditTemplateLine.IsShown == true) buCancel.PerformClick();

            if (gridLines.ActiveRow != null && gridLines.ActiveRow.Index != -1)
            {
                decimal s_product_inventory = 0.00M;
                decimal s_product_cost = 0.00M;
                decimal s_location_quantity = 0.00M;
                int default_location = Parameters.inventory_settings.default_location;
                int location_id = -1;
                // The line's location is parsed from the Lokation cell. Text that does not parse
                // gives 0, and any value of 0 or less is replaced by the default inventory
                // location.
                int.TryParse(gridLines.ActiveRow.Cells["Lokation"].Value.ToString(), out location_id);
                if (location_id <= 0)
                    location_id = default_location;

                decimal real_assemble_quantity = 0.00M;
                // Antal is the quantity the sales line needs; an unparsable value counts as 0.
                decimal.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out real_assemble_quantity);
                string s_product_no = "";
                LagerVareTyper itemType = 0;
                FakturaLineTypes fakLineType = 0;
                int iFakLineType = 0;
                int.TryParse(gridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out iFakLineType);
                
                // LinieType is cast straight to FakturaLineTypes, so a number outside the enum
                // still casts and simply fails the Vare test.
                fakLineType = (FakturaLineTypes)iFakLineType;
                if (fakLineType == FakturaLineTypes.Vare)
                {
                    int iItemType=0;
                    int.TryParse(gridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out iItemType);
                    itemType = (LagerVareTyper)iItemType;

                    s_product_no = "";
                    s_product_no = gridLines.ActiveRow.Cells["VareNr"].Value.ToString();
                    if (itemType == LagerVareTyper.Stykliste && s_product_no != "")
                    {
                        using (db_conn db = new db_conn())
                        {
                            DataTable dst_products = new DataTable();
                            dst_products = db_products_func.get_product_by_product_no(s_product_no, true, db.da);
                            // Exactly one product row must match the item number. Zero or several
                            // matches end the method without a message.
                            if (dst_products.Rows.Count == 1)
                            {
                                s_product_inventory = 0.00M;
                                decimal.TryParse(dst_products.Rows[0]["inventory"].ToString(), out s_product_inventory);
                                decimal g_assemble_quantity = 0.00M;
                                int assemble_quantity = 0;
                                // makeassemble decides whether the quantity prompt is shown at
                                // all. It becomes true when stock falls short, or when the user
                                // confirms assembling although stock is enough.
                                bool makeassemble = false;

                                DataTable dst_lager = new DataTable();
                                // Stock is read for this item at this one location. Without a
                                // summary row, the location stock is taken as 0.
                                dst_lager = db_inven_sum_func.get_inven_sum(db.da, s_product_no, location_id);
                                if (dst_lager.Rows.Count > 0)
                                {
                                    decimal.TryParse(dst_lager.Rows[0]["inventory"].ToString(), out s_location_quantity);
                                }
                                else
                                {
                                    s_location_quantity = 0.00M;
                                }
                               
                                // The suggested quantity is the shortfall, truncated toward zero
                                // by the int cast. Example: need 5.5 with stock 2 gives 3.5,
                                // proposed as 3. Negative stock counts as a further shortfall:
                                // need 5 with stock -2 gives 5 + 2 = 7.
                                if (real_assemble_quantity > s_location_quantity)
                                {
                                    if (s_location_quantity < 0.00M)
                                    {
                                        s_location_quantity = s_location_quantity * -1;
                                        decimal make_assemble_q = real_assemble_quantity + s_location_quantity;
                                        assemble_quantity = (int)make_assemble_q;
                                    }
                                    else
                                    {
                                        decimal make_assemble_q = real_assemble_quantity - s_location_quantity;
                                        assemble_quantity = (int)make_assemble_q;
                                    }
                                    
                                    makeassemble = true;
                                }
                                else if (real_assemble_quantity <= s_location_quantity)
                                {
                                    // When the location already holds enough, the user is asked
                                    // whether to assemble anyway. Yes proposes a quantity of 1; no
                                    // stops here with no further message.
                                    if (MessageBoxLandaroUtil.Show("Beholdning!", s_product_no + " beholdning: " + s_location_quantity.ToString("#,##0.00") + "\nSalgslinje skal bruge " + real_assemble_quantity + "\n\nVil du fortsat færdigmelde?",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        makeassemble = true;
                                        assemble_quantity = 1;
                                    }
                                    else
                                    {
                                        makeassemble = false;
                                    }
                                }
                                if (makeassemble == true)
                                {
                                    int product_locationcode = -1;
                                    int location_code = -1;
                                    decimal product_stdkost = 0.00M;
                                    decimal beregnet_cost = 0.00M;

                                    bool check_styklist = false;
                                    if (addedRow != null) check_styklist = true;

                                    // The product's Lagerkode must pass
                                    // GlobalFunctionsFunc.CheckStyklisteLagerKode together with
                                    // the item number before the quantity prompt is shown.
                                    // Otherwise nothing more happens.
                                    int.TryParse(dst_products.Rows[0]["Lagerkode"].ToString(), out product_locationcode);
                                    if (GlobalFunctionsFunc.CheckStyklisteLagerKode(s_product_no, product_locationcode))
                                    {
                                        Lagerkoder ReservationCode = Lagerkoder.Fri;
                                        ReservationCode = (Lagerkoder)product_locationcode;
                                        
                                        // The prompt is preloaded with the suggested quantity and
                                        // the line's location. The user may change both, and the
                                        // values read back replace assemble_quantity and
                                        // location_id.
                                        FaerdigmeldStyklistePrompt _AntalForm = new FaerdigmeldStyklistePrompt();
                                        _AntalForm.tbAntalFaerdig.Text = assemble_quantity.ToString();

                                        _AntalForm._location_id = location_id;
                                        DialogResult dialogResult = _AntalForm.ShowDialog();
                                        // A cancelled prompt is disposed here, and an accepted one
                                        // inside the branch below, so the dialog is disposed on
                                        // either path.
                                        if (dialogResult != DialogResult.OK) _AntalForm.Dispose();
                                        if (dialogResult == DialogResult.OK)
                                        {
                                            try
                                            {
                                                // The entered quantity must be a whole number:
                                                // Int32.Parse throws on text such as '2,5' or an
                                                // empty box. Any exception while reading the
                                                // quantity or location shows an error and leaves
                                                // before anything is booked. A location that does
                                                // not parse becomes 0. g_assemble_quantity holds the
                                                // same quantity as a decimal for booking and
                                                // display.
                                                assemble_quantity = Int32.Parse(_AntalForm.tbAntalFaerdig.Text);
                                                g_assemble_quantity = (decimal)assemble_quantity;
                                                int.TryParse(_AntalForm.cbLokation.Value.ToString(), out location_id);
                                                _AntalForm.Dispose();
                                            }
                                            catch
                                            {
                                                System.Windows.Forms.MessageBox.Show("Fejl i det tastede antal!", "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                _AntalForm.Dispose();
                                                return;
                                            }
                                            // The wait form stays up while the parts-list cost is
                                            // recalculated, and is closed in the finally block
                                            // below.
                                            _runWaitForm = new CWaitFormSmall();
                                            _runWaitForm.Show();
                                            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                            _runWaitForm.settext1("Efterberegner stykliste..TJEK", 500);

                                            Guid StandardProcessingCode = Guid.NewGuid();
                                            // The shared GlobalVar.ErrorTable is prepared and
                                            // emptied, so the row count checked after the cost
                                            // calculation reflects only this run.
                                            GlobalFunctionsFunc.CreateErrorDataTable(ref GlobalVar.ErrorTable);
                                            GlobalVar.ErrorTable.Clear();

                                            try
                                            {
                                                // A missing or unparsable StdKost leaves the
                                                // standard cost at 0, which later leads to the
                                                // zero-cost question.
                                                decimal.TryParse(dst_products.Rows[0]["StdKost"].ToString(), out product_stdkost);
                                            }
                                            catch
                                            {
                                                product_stdkost = 0.00M;
                                            }
                                            try
                                            {
                                                // CalculateKostPrisStykliste returns the
                                                // recalculated cost of the parts list. If it throws,
                                                // beregnet_cost stays 0 and the comparison below
                                                // decides what happens next.
                                                beregnet_cost = GlobalFunctionsFunc.CalculateKostPrisStykliste(s_product_no);
                                            }
                                            catch
                                            {
                                                _runWaitForm.settext1(("Efterberegner stykliste..TJEK [ 'Fejl' ]"), 1000);
                                                _runWaitForm.CloseWaitForm(1000);
                                                _runWaitForm.Dispose();
                                            }
                                            finally
                                            {
                                                _runWaitForm.settext1(("Efterberegner stykliste..TJEK OK"), 500);
                                                _runWaitForm.CloseWaitForm(1000);
                                                _runWaitForm.Dispose();
                                            }

                                            // Any row in the error table means the parts list has
                                            // faults, so assembly is refused. The table is emptied
                                            // before the message so the next run starts empty.
                                            if (GlobalVar.ErrorTable.Rows.Count > 0)
                                            {
                                                System.Data.DataTable dt = GlobalVar.ErrorTable.Copy();
                                                GlobalVar.ErrorTable.Clear();
                                                MessageBoxLandaroUtil.Show("Fejl!", "Stykliste indeholder fejl, så vare kan ikke færdigmeldes!\n\nRet stykliste og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            else
                                            {
                                                // Stored and recalculated costs are compared as text
                                                // formatted with two decimals, so they count as
                                                // equal when they round to the same amount. Example:
                                                // 12.344 and 12.336 both format as 12.34. A mismatch
                                                // only tells the user to recalculate the parts list
                                                // first.
                                                if (product_stdkost.ToString("#,##0.00") == beregnet_cost.ToString("#,##0.00"))
                                                {
                                                    bool do_ok = true;
                                                    // A standard cost of exactly zero needs the user's
                                                    // consent before the item is assembled without a
                                                    // cost price.
                                                    if (product_stdkost == 0.00M)
                                                    {
                                                        do_ok = false;
                                                        if (MessageBoxLandaroUtil.Show("Stykliste kostpris!", "Stykliste kostpris er = 0,00!\nVil du færdigmelde uden kostpris?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                                            do_ok = true;
                                                    }
                                                    if (do_ok)
                                                    {
                                                        // BookingFuncs.SysKladdeBookAllowed(true) must allow
                                                        // the booking; if it does not, an error is shown and
                                                        // nothing is booked.
                                                        if (!BookingFuncs.SysKladdeBookAllowed(true))
                                                        {
                                                            do_ok = false;
                                                            MessageBoxLandaroUtil.Show("Systemkladde fejl!", "Fejl i systemkladde, kontakt forhandler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                        }
                                                        if (do_ok)
                                                        {
                                                            // The booking is wrapped in tracking. StartTracking
                                                            // begins it, CommitTransAction keeps the changes
                                                            // when FardigmeldStykliste succeeds, and
                                                            // RollBackTracking undoes them when it fails. The
                                                            // document number is drawn from the number series
                                                            // keyed 'Faktura' and 'Køb' before the booking call.
                                                            BookingFuncs.StartTracking();
                                                            int s_documentno = BookingFuncs.NummerSerie_Next_No("Faktura", "Køb");
                                                            // Functions.BookingFuncs resolves to the class in
                                                            // Landaro.Functions, not the BookingFuncs alias used
                                                            // for tracking. Its instance performs the assembly
                                                            // booking of g_assemble_quantity at location_id.
                                                            Functions.BookingFuncs _booking = new Functions.BookingFuncs();
                                                            if (_booking.FardigmeldStykliste(s_product_no, g_assemble_quantity, s_documentno, location_id))
                                                            {
                                                                BookingFuncs.CommitTransAction();
                                                                if (dst_products.Rows.Count == 1)
                                                                {
                                                                    Lagerkoder locationCode_x = Lagerkoder.Fri;
                                                                    int locCode = -1;
                                                                    int.TryParse(dst_products.Rows[0]["Lagerkode"].ToString(), out locCode);
                                                                    locationCode_x = (Lagerkoder)locCode;
                                                                    // After the commit, the stock summary of the
                                                                    // assembled item is rebuilt from its inventory
                                                                    // transactions, but only when its Lagerkode is
                                                                    // Reserveret or Fysisk.
                                                                    if (locationCode_x == Lagerkoder.Reserveret || locationCode_x == Lagerkoder.Fysisk)
                                                                    {
                                                                        GlobalFunctions.inven_sum_update_from_inven_transactions(s_product_no, db.da, db.cn);
                                                                    }
                                                                    // Each component listed for the item is then
                                                                    // refreshed the same way. A component found as
                                                                    // exactly one product, with type Vare, Stykliste or
                                                                    // Ressource, has its summary rebuilt when its
                                                                    // Lagerkode is Reserveret or Fysisk. Components of
                                                                    // other types, or not found exactly once, are
                                                                    // skipped. The three type branches apply the same
                                                                    // rule.
                                                                    DataTable dt_assemble = db_assemble_product_func.get_assemble_by_item_no(s_product_no, db.da);
                                                                    if (dt_assemble.Rows.Count > 0)
                                                                    {
                                                                        foreach (DataRow ro in dt_assemble.Rows)
                                                                        {
                                                                            string subitem_no = ro["VareNr"].ToString();
                                                                            DataTable dt_subitem = db_products_func.get_product_by_product_no(subitem_no, true, db.da);
                                                                            if (dt_subitem.Rows.Count == 1)
                                                                            {
                                                                                // VareType is read with Int32.Parse, which throws on
                                                                                // a non-numeric value, unlike the TryParse calls
                                                                                // around it.
                                                                                LagerVareTyper s_itemType = (LagerVareTyper)Int32.Parse(dt_subitem.Rows[0]["VareType"].ToString());
                                                                                decimal s_std_cost = 0.00M;
                                                                                decimal.TryParse(dt_subitem.Rows[0]["StdKost"].ToString(), out s_std_cost);
                                                                                decimal assemble_qt = 0.00M;
                                                                                decimal.TryParse(ro["Antal"].ToString(), out assemble_qt);
                                                                                Lagerkoder locationCode = Lagerkoder.Fri;
                                                                                int locCode_subitem = 0;
                                                                                int.TryParse(dt_subitem.Rows[0]["Lagerkode"].ToString(), out locCode_subitem);
                                                                                locationCode = (Lagerkoder)locCode_subitem;
                                                                                if (s_itemType == LagerVareTyper.Vare)
                                                                                {
                                                                                    if (locationCode == Lagerkoder.Reserveret || locationCode == Lagerkoder.Fysisk)
                                                                                    {
                                                                                        GlobalFunctions.inven_sum_update_from_inven_transactions(subitem_no, db.da, db.cn);
                                                                                    }
                                                                                }
                                                                                else if (s_itemType == LagerVareTyper.Stykliste)
                                                                                {
                                                                                    if (locationCode == Lagerkoder.Reserveret || locationCode == Lagerkoder.Fysisk)
                                                                                    {
                                                                                        GlobalFunctions.inven_sum_update_from_inven_transactions(subitem_no, db.da, db.cn);
                                                                                    }
                                                                                }
                                                                                else if (s_itemType == LagerVareTyper.Ressource)
                                                                                {
                                                                                    if (locationCode == Lagerkoder.Reserveret || locationCode == Lagerkoder.Fysisk)
                                                                                    {
                                                                                        GlobalFunctions.inven_sum_update_from_inven_transactions(subitem_no, db.da, db.cn);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // The success message shows the booked quantity with
                                                                // two decimals, e.g. 3 as 3.00 in the current
                                                                // culture's format.
                                                                MessageBoxLandaroUtil.Show("Færdigmeldt!", "Styklisten er færdigmeldt! Antal: " + g_assemble_quantity.ToString("#,##0.00"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            }
                                                            else
                                                            {
                                                                BookingFuncs.RollBackTracking();
                                                                MessageBoxLandaroUtil.Show("Fejl!", "Styklisten kunne ikke færdigmeldes uden fejl\nGennemgå alle opsætninger, også på undervare!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (product_stdkost.ToString("#,##0.00") != beregnet_cost.ToString("#,##0.00"))
                                                {
                                                    // Both costs are shown unformatted, so the user sees
                                                    // the exact values that blocked assembly.
                                                    MessageBox.Show("Stykliste skal efterberegnes, før færdigmelding fortages!\n\nDer er forskel på nuværende kostpris, og efterberegning af stykliste?\nNuværende kostpris: " + product_stdkost.ToString() + "\nBeregnet  kostpris: " + beregnet_cost.ToString(), "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                }
                                            }                                            
                                        }
                                    }                                    
                                }                                     
                            }
                        }

                    }
                    else
                    {
                        // Reached when the item type is not Stykliste or the item number is empty.
                        // Only the first case is reported to the user.
                        if (itemType != LagerVareTyper.Stykliste)
                        {
                            MessageBox.Show("Kun vare af typen STYKLISTE, kan færdigmeldes!", "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the dimension dropdown cbDim. Every column is hidden, then only Value is shown,
        /// captioned Dimension, 80 wide and left-aligned. A click selects a single row, and no
        /// column headers are shown.
        /// </summary>
        private void cbDim_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _visible = 0;

            cbDim.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }
            // _visible counts shown columns to give each a header position; with the one Value
            // column it ends at 1.
            _visible = _visible + 1;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 80;
            band.Columns["Value"].Header.VisiblePosition = _visible;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        /// <summary>
        /// Entering the dimension box activates the Dim cell of the active line, so the grid's
        /// active cell follows the editor. Nothing happens when the grid has no active row or cell.
        /// </summary>
        private void cbDim_Enter(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null) gridLines.ActiveRow.Cells["Dim"].Activate();
        }
        /// <summary>
        /// In the dimension box, Return moves on with a Tab, F3 jumps to the save button, Escape
        /// triggers cancel, and Backspace clears the selected dimension.
        /// </summary>
        private void cbDim_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
            else if (e.KeyCode == Keys.Back)
            {
                cbDim.Value = null;
            }
        }
        /// <summary>
        /// Writes the chosen dimension text to the Dim cell of the active line. An empty choice
        /// clears both the cell and the combo. Exceptions, such as a missing active row, are
        /// swallowed.
        /// </summary>
        private void cbDim_Leave(object sender, EventArgs e)
        {
            ShowError(false, "", "");
            try
            {
                if (cbDim.Value != null)
                    gridLines.ActiveRow.Cells["Dim"].Value = cbDim.Value.ToString();
                else
                {
                    gridLines.ActiveRow.Cells["Dim"].Value = null;
                    cbDim.Value = null;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same layout as cbDim, but the Value column is 180 wide, cells show formatted text, and
        /// the column headers stay visible.
        /// </summary>
        private void cbDimension_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _visible = 0;

            cbDimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cbDimension.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }
            _visible = _visible + 1;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 180;
            band.Columns["Value"].Header.VisiblePosition = _visible;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// The parts-list done button only delegates to make_partlist.
        /// </summary>
        private void PartlisteDone_Click(object sender, EventArgs e)
        {
            make_partlist();
        }

        /// <summary>
        /// Activates the Pris_VAT cell of the active line and selects the box text, so typing
        /// replaces it.
        /// </summary>
        private void tbPris_line_VAT_Enter(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null) gridLines.ActiveRow.Cells["Pris_VAT"].Activate();
            controls.select_all(sender);
        }
        /// <summary>
        /// Ctrl+Shift opens the calculator for the VAT price field tbPris_line_VAT. The Leave handler
        /// of tbPris_line is detached meanwhile, so focus moving to the calculator dialog does not recalculate the
        /// line with a half-entered price. The handler is attached again on both OK and cancel.
        /// </summary>
        private void tbPris_line_VAT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
            else if (e.Control == true && e.KeyCode == Keys.ShiftKey)
            {
                tbPris_line.Leave -= new EventHandler(tbPris_line_Leave);
                decimal s_price = 0.00M;
                // The current VAT price is parsed, and a box that does not parse counts as 0. The
                // calculator only gets a starting value when the price is non-zero.
                decimal.TryParse(tbPris_line_VAT.Value.ToString(), out s_price);
                string value = "";
                decimal input_to_decimal = 0.00M;

                Landaro_calculator c = new Landaro_calculator();
                if (s_price != 0.00M) c.ultraCalculator1.ParseString(s_price.ToString());
                c.ShowDialog();
                // Only OK writes the calculator's display value back. A display that does not
                // parse as a decimal puts 0 into the box.
                if (c.DialogResult == DialogResult.OK)
                {
                    value = c.ultraCalculator1.DisplayValue.ToString();
                    decimal.TryParse(value, out input_to_decimal);
                    tbPris_line_VAT.Value = input_to_decimal;
                }
                c.Dispose();
                tbPris_line.Leave += new EventHandler(tbPris_line_Leave);
            }
        }
        /// <summary>
        /// Turns the VAT-inclusive price typed by the user into a net price using tbMomsPct. Both
        /// prices are stored in the active row, the net price is mirrored in tbPris_line, and the
        /// line is recalculated. Example: 125.00 at 25 % gives a net price of 100.00.
        /// </summary>
        private void tbPris_line_VAT_Leave(object sender, EventArgs e)
        {
            decimal vat = 0.00M;
            decimal.TryParse(tbMomsPct.Text, out vat);

            decimal v_price_with_vat = 0.00M;
            decimal.TryParse(tbPris_line_VAT.Text, out v_price_with_vat);

            decimal v_price = cal_VAT(v_price_with_vat, vat, true);

            gridLines.ActiveRow.Cells["Pris"].Value = v_price;
            gridLines.ActiveRow.Cells["Pris_VAT"].Value = v_price_with_vat;

            tbPris_line.Value = v_price;

            decimal line_price = -1.00M;
            decimal.TryParse(tbPris_line.Value.ToString(), out line_price);

            // A positive price clears the error and recalculates the line. Zero still recalculates
            // but shows a warning. A negative price shows an error and sends focus back to the net
            // price box without recalculating.
            if (line_price > 0.00M)
            {
                ShowError(false, "", "");
                CalculateLine(cal_line_approach.total);
            }
            else if (line_price == 0.00M)
            {
                ShowError(true, "Prisen på denne linje er 0.00", "Advarsel");
                CalculateLine(cal_line_approach.total);
            }
            else
            {
                ShowError(true, "Pris skal være >= 0", "");
                tbPris_line.Focus();
            }
        }
        private void tbPris_line_VAT_MouseDown(object sender, MouseEventArgs e)
        {
            tbPris_line_VAT.SelectAll();
        }
        private void tbIalt_line_VAT_Enter(object sender, EventArgs e)
        {
            tbIalt_line_VAT.SelectAll();
        }
        /// <summary>
        /// Converts between net and VAT-inclusive amounts for the percentage vat, rounding to two
        /// decimals with midpoints away from zero. Forward: 100 at 25 gives 100 × 1.25 = 125.00.
        /// Reverse divides by (100 + vat): 9.99 at 25 gives 7.992, rounded to 7.99. A vat of -100
        /// makes the reverse divisor zero, which throws DivideByZeroException.
        /// </summary>
        private decimal cal_VAT(decimal price, decimal vat, bool reverse)
        {
            decimal result = 0.00M;
            
            if (reverse == true)
                result = Math.Round(price * 100 / (100 + vat), 2, MidpointRounding.AwayFromZero);
            else
                result = Math.Round(price * ((100 + vat) / 100), 2, MidpointRounding.AwayFromZero);

            return result;
        }
        /// <summary>
        /// When line prices are shown with VAT, fills pris_VAT and ialt_VAT on every data row from
        /// pris and ialt at the order's VAT percentage. upd_ActiveRow is false during the loop, so
        /// setting tbIalt_line_VAT does not make tbIalt_line_VAT_ValueChanged write into the active
        /// row; it is set true again afterwards. The two text boxes are assigned on every pass, so
        /// they end up holding the last row's values.
        /// </summary>
        private void cal_VAT_prices()
        {
            if (line_price_with_VAT == true)
            {
                upd_ActiveRow = false;

                UltraGridBand rData = gridLines.DisplayLayout.Bands[0];
                foreach (UltraGridRow rec in rData.GetRowEnumerator(GridRowType.DataRow))
                {
                    // The enumerated row's Index is used to fetch the matching row from
                    // gridLines.Rows.
                    UltraGridRow r_Line = gridLines.Rows[rec.Index];
                    decimal pris = 0.00M;
                    decimal.TryParse(r_Line.Cells["pris"].Value.ToString(), out pris);
                    decimal ialt = 0.00M;
                    UltraGridCell cell_ialt = r_Line.Cells["ialt"];
                    decimal.TryParse(r_Line.Cells["ialt"].Value.ToString(), out ialt);
                    decimal VAT = 0.00M;
                    decimal.TryParse(tbMomsPct.Text, out VAT);

                    decimal pris_VAT = cal_VAT(pris, VAT, false);
                    decimal ialt_VAT = cal_VAT(ialt, VAT, false);

                    r_Line.Cells["pris_VAT"].Value = pris_VAT;
                    tbPris_line_VAT.Value = pris_VAT;
                    r_Line.Cells["ialt_VAT"].Value = ialt_VAT;
                    tbIalt_line_VAT.Value = ialt_VAT;

                }
                upd_ActiveRow = true;
            }
        }
        private void tbPris_line_VAT_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// When VAT display is on and no bulk update is running, a changed VAT-inclusive total is
        /// turned back into a net total, and both are written to the active line. Example: 250.00
        /// at 25 % stores Ialt 200.00 and Ialt_VAT 250.00.
        /// </summary>
        private void tbIalt_line_VAT_ValueChanged(object sender, EventArgs e)
        {

            if (line_price_with_VAT == true)
            {
                if (upd_ActiveRow == true)
                {
                    decimal vat_pct = 0.00M;
                    decimal.TryParse(tbMomsPct.Text, out vat_pct);

                    decimal v = 0.00M;
                    decimal.TryParse(tbIalt_line_VAT.Text, out v);

                    decimal ialt_excl_VAT = cal_VAT(v, vat_pct, true);

                    gridLines.ActiveRow.Cells["Ialt"].Value = ialt_excl_VAT;
                    gridLines.ActiveRow.Cells["Ialt_VAT"].Value = v;
                }
            }
        }
        #endregion
    }
}
