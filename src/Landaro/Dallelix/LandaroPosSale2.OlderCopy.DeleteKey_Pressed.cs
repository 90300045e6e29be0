/*
 * Handles the sale-screen actions of a point-of-sale form that share the form's bon dataset,
 * last-sale table and login state. These actions are cancelling a sale, logging a staff member in
 * and out, closing the till, and deleting a sale line. Cancelling a sale or finishing a login both
 * go through MakeNewBon, and cancelling ends in ResetMedarbejderLogin, which clears the last-sale
 * data and shows the login panel again. Deleting a line first strips the group discount from lines
 * sharing its discount group. After the row is removed, positive-quantity lines and then
 * negative-quantity lines are scanned again for group discounts before the totals are
 * recalculated.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ToolLib;

using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.BusinessLogic;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraMessageBox;

namespace Landaro.Dallelix
{
	public partial class LandaroPosSale2 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Only acts while the login panel is hidden, meaning a staff member is logged in. The sale
        /// is cancelled only if the cash-drawer-open report prints; otherwise the bon and the login
        /// stay untouched.
        /// </summary>
        private void buCancelSale_Click(object sender, System.EventArgs e)
        {
            // check login log ind
            if (paMedArbejderLogin.Visible == false)
            {
                // The connection is named after the form and is disposed when the block ends, so
                // MakeNewBon below must run inside it because it receives db.da.
                using (db_conn db = new db_conn(this.Name))
                {
                    string caseId = "PosCashDrawerOpen";

                    string countryCode = "dk";

                    // Builds the report request for the "PosCashDrawerOpen" case, and sends it to
                    // the form's default receipt printer instead of any printer stored with the
                    // report.
                    report_detail repDetPos = new report_detail(null, caseId, null, null, null, "dk", "", db.da);
                    repDetPos.report_default_printer = _defaultBonPrinter;

                    bool doPrint;

                    doPrint = report_print.print_pos_cash_drawer_open(repDetPos, countryCode, db.da);


                    if (doPrint)
                    {
                        // The bon is deleted only when exactly one header row exists, so with zero
                        // header rows only the login reset below runs.
                        if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                        {
                            GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());

                            // A fresh _guidId is assigned before MakeNewBon builds the replacement
                            // bon, and both total fields are then zeroed so the screen matches the
                            // empty bon.
                            _guidId = Guid.NewGuid();
                            // opret ny _dsPos
                            MakeNewBon(db.da);
                            //clear datafelter
                            tbTotalBelob.Value = 0.00M;
                            tbTotalBelobSalg.Value = 0.00M;
                        }

                        // Sets the same focus marker that tbMedarbejderNo_Enter sets, so the form
                        // treats the employee number field as the active input after the cancel.
                        _fieldFocus = 500;
                        ResetMedarbejderLogin();

                        tbDisplay.Text = "";
                    }
                }
            }
        }

        //reset login med ny salg
        private void ResetMedarbejderLogin()
        {
            // Shows the last sale only when the last-sale table holds exactly one row; any other
            // count shows placeholder labels.
            if (this._dtPosKartSidsteSalg.Rows.Count == 1)
            {
                // BonDate is read as text and parsed back into a DateTime, so the stored value
                // must be parseable under the current culture or this line throws.
                this.lLastSaleDateTime.Text = "Dato: " + DateTime.Parse(this._dtPosKartSidsteSalg.Rows[0]["BonDate"].ToString()).ToShortDateString() + " kl.: " + DateTime.Parse(this._dtPosKartSidsteSalg.Rows[0]["BonDate"].ToString()).ToShortTimeString();
                this.lLastSaleMedarbejderName.Text = "Medarbejder: " + this._dtPosKartSidsteSalg.Rows[0]["UserName"].ToString();
                this.lLastSaleBonNo.Text = "Bon nr.: " + this._dtPosKartSidsteSalg.Rows[0]["BonNo"].ToString();
                // The bracketed figure is AmountTotal minus PengeAfrundet; for example 100.25 and
                // 0.25 display as "Beløb: 100.25 ( 100.00 )".
                this.lLastSaleBelob.Text = "Beløb: " + this._dtPosKartSidsteSalg.Rows[0]["AmountTotal"].ToString() + " ( " + (Convert.ToDecimal(this._dtPosKartSidsteSalg.Rows[0]["AmountTotal"].ToString()) - Convert.ToDecimal(this._dtPosKartSidsteSalg.Rows[0]["PengeAfrundet"].ToString())) + " )";
                this.lLastSalePengeModtaget.Text = "Penge modtaget: " + this._dtPosKartSidsteSalg.Rows[0]["PengeModtaget"].ToString();
                this.lLastSaleByttePenge.Text = "Byttepenge: " + this._dtPosKartSidsteSalg.Rows[0]["ByttePenge"].ToString();

                // The copy has to be taken before the last-sale table is cleared further down;
                // otherwise _dtPosKartSidsteSalgPrint would hold an empty table.
                this._dtPosKartSidsteSalgPrint = this._dtPosKartSidsteSalg.Copy();
            }
            else
            {
                // The print copy is left as it was in this branch, so an earlier last sale can
                // still be printed.
                this.lLastSaleDateTime.Text = "Dato: xx/xx-xxxx kl.: xx:xx ";
                this.lLastSaleMedarbejderName.Text = "Medarbejder: ";
                this.lLastSaleBonNo.Text = "Bon nr.: ";
                this.lLastSaleBelob.Text = "Beløb: ";
                this.lLastSalePengeModtaget.Text = "Penge modtaget: ";
                this.lLastSaleByttePenge.Text = "Byttepenge: ";
            }

            //forsinket send afsluttet bon - handler
            if (_useDisplay) { this.timerDisplay.Enabled = true; }
            //clear _dtPosKartSidsteSalg
            this._dtPosKartSidsteSalg.Clear();

            //clear statuslinje med vareinfo
            this.lVareTilSalg.Text = "Vareinfo: Antal ( Linjer: 0,00 ) ( Enheder: 0,00 )";
            //rabatter
            this._bundrabatBelob = 0.00M;
            // Both the amount and the percent of the bon-level discount return to zero, so the
            // next customer starts without a discount.
            this._bundrabatProcent = 0.00M;

            // F3 is re-enabled here because the login reset is the common exit of a finished or
            // cancelled sale.
            buF3.Enabled = true;

            //vis log ind igen og reset variabler
            paMedArbejderLogin.Visible = true;
            // Logging out resets the name, the flag and the id to -1 together, which
            // tbMedarbejderNo_KeyDown relies on when it decides between its login branch and its
            // already-logged-in branch.
            lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
            tbMedarbejderNo.Text = "";
            _loggedIn = false;
            _medarbejderId = -1;
            _medarbejderName = "";
            paMedArbejderLogin.Visible = true;

            // Focus moves to the employee number box and then to the display box, so tbDisplay
            // ends up holding the focus.
            tbMedarbejderNo.Focus();

            tbDisplay.Focus();
        }

        /// <summary>
        /// Resets the last-sale labels to empty or zero text, and leaves the money-received label
        /// as it is.
        /// </summary>
        private void ResetLastSale()
        {
            this.lLastSaleDateTime.Text = "Dato: xx/xx-xxxx kl.: xx:xx";
            this.lLastSaleMedarbejderName.Text = "Medarbejder: ";
            this.lLastSaleBonNo.Text = "Bon:";

            this.lLastSaleBelob.Text = "Beløb: 0,00";

            this.lLastSaleByttePenge.Text = "Byttepenge: 0,00";
        }

        /// <summary>
        /// Entering the employee number box sets the focus marker to 500, the same value used after
        /// a cancel.
        /// </summary>
        private void tbMedarbejderNo_Enter(object sender, System.EventArgs e)
        {
            _fieldFocus = 500;
        }

        /// <summary>
        /// Acts only on Return while the login panel is visible. The first Return looks up the
        /// typed employee number and logs in. When _loggedIn is already set, a Return with a
        /// non-empty number reopens the sale, and an empty number logs out again and shows the
        /// not-found label.
        /// </summary>
        private void tbMedarbejderNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (paMedArbejderLogin.Visible == true)
                {
                    // login først på medarbejder
                    if (_loggedIn == true)
                    {
                        // This branch runs when a login flag is already set and the not-found
                        // label is hidden.
                        if ((lMedarbejderFindesIkke.Visible == false))
                        {
                            if (tbMedarbejderNo.Text != "")
                            {
                                //medarbejder nu logget på	
                                using (db_conn db = new db_conn(this.Name))
                                {

                                    // Setting both flags swallows the Return so that it does not
                                    // reach any other handler after the panel is hidden.
                                    e.SuppressKeyPress = true;
                                    e.Handled = true;

                                    paMedArbejderLogin.Visible = false;

                                    //get varekartotek
                                    _dtVare = db_products_func.get_product_by_product_no("", false, db.da);

                                    // A new bon is created and the item entry is cleared before
                                    // focus moves to tbVareNo and then to tbDisplay, which ends up
                                    // holding the focus.
                                    MakeNewBon(db.da);
                                    ClearItem();

                                    tbVareNo.Focus();
                                    tbDisplay.Focus();
                                }
                            }
                            else
                            {
                                //ikke korrekt login
                                ResetMedarbejderLogin();
                                // The not-found label is shown after ResetMedarbejderLogin,
                                // because that call does not touch the label.
                                lMedarbejderFindesIkke.Visible = true;
                                tbDisplay.Text = "";
                            }
                        }
                        else
                            // ikke logget på
                            if (lMedarbejderFindesIkke.Visible == true)
                        {
                            //ikke korrekt login
                            ResetMedarbejderLogin();
                            // This path is taken when the not-found label is already showing. It
                            // repeats the logout and keeps the label visible.
                            lMedarbejderFindesIkke.Visible = true;
                            tbDisplay.Text = "";
                        }
                    }
                    else
                    {
                        //logger nu på
                        lMedarbejderFindesIkke.Visible = false;
                        // Name and id are cleared first so that a failed lookup leaves no trace of
                        // the previous employee.
                        _medarbejderName = "";
                        _medarbejderId = -1;

                        // When the text is not a number, TryParse sets the id to 0 rather than
                        // keeping the -1 assigned just above, and 0 is then looked up.
                        int.TryParse(tbMedarbejderNo.Text, out _medarbejderId);
                        //search db
                        _dtMedarbejderOne = DBMedarbejderFunc.GetPosMedarbejder(_medarbejderId);

                        // Only an exact single match logs in; zero or several rows for the id
                        // count as a failed login.
                        if (_dtMedarbejderOne.Rows.Count == 1)
                        {
                            using (db_conn db = new db_conn(this.Name))
                            {
                                _loggedIn = true;

                                // PosUserName is the name shown in the logged-in label together
                                // with the numeric id, for example "Medarbejder: (12) Name".
                                _medarbejderName = _dtMedarbejderOne.Rows[0]["PosUserName"].ToString();
                                lMedarbejderLoggedIn.Text = "Medarbejder: (" + _medarbejderId.ToString() + ") " + _medarbejderName;

                                e.SuppressKeyPress = true;
                                e.Handled = true;

                                // Same hand-over into the sale as the already-logged-in branch:
                                // hide the panel, reload products, make a new bon and clear the
                                // item.
                                paMedArbejderLogin.Visible = false;
                                //get varekartotek
                                _dtVare = db_products_func.get_product_by_product_no("", false, db.da);
                                MakeNewBon(db.da);
                                ClearItem();

                                tbVareNo.Focus();
                                tbDisplay.Focus();
                            }
                        }
                        else
                        {
                            //ikke korrekt login
                            tbMedarbejderNo.Text = "";
                            // A failed lookup empties the number box and resets the flag, name and
                            // id, so the next Return runs the lookup branch again.
                            _loggedIn = false;
                            _medarbejderName = "";
                            _medarbejderId = -1;
                            lMedarbejderFindesIkke.Visible = true;
                            lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows a modal Infragistics message box through the form's message box manager and
        /// returns the button the user pressed.
        /// </summary>
        public DialogResult DisplayMessage(System.Windows.Forms.IWin32Window owner, string boldmessage, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // The info object is disposed when the using block ends, after ShowMessageBox has
            // returned, so the dialog is finished before disposal.
            using (UltraMessageBoxInfo m = new UltraMessageBoxInfo())
            {
                // The message goes into the body text, while the boldmessage argument is placed in
                // the header wrapped in italic tags.
                m.TextFormatted = message;
                m.Caption = caption;
                m.Buttons = buttons;
                m.Icon = icon;
                m.DefaultButton = defaultButton;
                // Sounds and the help button are switched off. The width is kept between 300 and
                // 700 pixels so long texts wrap instead of widening the dialog.
                m.EnableSounds = Infragistics.Win.DefaultableBoolean.False;
                m.MaximumWidth = 700;
                m.MinimumWidth = 300;
                m.Owner = owner;
                m.Style = MessageBoxStyle.Standard;
                m.HeaderFormatted = "<i>" + boldmessage + "</i>";
                // The footer is fixed formatted text added to every message shown through this
                // method.
                m.FooterFormatted = "Link to <a href=\"http://www.posvendor.example\"> Landaro</a>.";

                m.ShowHelpButton = Infragistics.Win.DefaultableBoolean.False;

                // Show the message box.
                DialogResult dlRes = ultraMessageBoxManager1.ShowMessageBox(m);

                return dlRes;
            }
        }

        /// <summary>
        /// Closing the till is allowed only while the login panel is visible, that is, when no
        /// staff member is logged in. The user must answer Yes to the confirmation.
        /// </summary>
        private void buLukKasse_Click(object sender, System.EventArgs e)
        {
            if (paMedArbejderLogin.Visible == true)
            {
                //medarbejder er logget ud
                if (DisplayMessage(this, @"Skal Kasse " + _kasseNummerUsedInt.ToString() + " lukkes ned nu...!", @"Kasse lukkes!", "Landaro POS/Dallelix", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    //luk display for det sidste
                    if (_useDisplay == true)
                    {
                        // find kasse vindue - :)
                        int _iDisplay = Win32.FindWindow(null, "Landaro BIXOLON display");
                        // A zero handle means no window with that title was found, in which case
                        // no message is sent.
                        if (_iDisplay != 0)
                        {
                            //send msg til display!
                            SendArgs((IntPtr)_iDisplay, "0;");
                        }
                    }
                    //lås kasse ned
                    DBPosFunc dbpf = new DBPosFunc();
                    // The till is locked with the current till number before the form closes, so
                    // the lock call still has the form's state available.
                    dbpf.LockOnLockKasse(false, _kasseNummerUsedInt);

                    Close();
                }
            }
        }

        private void DeleteKey_Pressed()
        {
            // Get the active cell and delete its contents

            bool canBeDeleted = true;

            if (canBeDeleted)
            {

                //sletteteskt
                string teskst;
                // Cell index 2 of the active grid row supplies the text shown in the confirmation.
                // The active row is set by uGridItems_ClickCellButton when the delete button is
                // used.
                teskst = "Er du sikker?\nSlet linje : [ " + this.uGridItems.ActiveRow.Cells[2].Value.ToString() + " ]";

                // Only Yes continues; No and Cancel leave the sale unchanged.
                DialogResult dlRes = MessageBox.Show(teskst, "www.posvendor.example", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dlRes == DialogResult.Yes)
                {

                    int rowToDel;

                    bool itemDiscountUsed;

                    int discountGroupId;
                    decimal itemQuantity, itemPrice;

                    // The row to delete is taken from the binding source's current item, and its
                    // position in PosLine becomes the index passed to DoDelete.
                    DataRow drToDel = ((DataRowView)_bsPosLines.Current).Row;
                    rowToDel = _dsPos.Tables["PosLine"].Rows.IndexOf(drToDel);

                    if (canBeDeleted == true)
                    {
                        itemDiscountUsed = false;
                        // Values that cannot be parsed, including empty cells, fall back to "no
                        // discount used" and group 0, and group 0 skips the clean-up below.
                        if (bool.TryParse(_dsPos.Tables["PosLine"].Rows[rowToDel]["DiscountUsed"].ToString(), out itemDiscountUsed) == false)
                        { itemDiscountUsed = false; }
                        discountGroupId = 0;
                        if (int.TryParse(_dsPos.Tables["PosLine"].Rows[rowToDel]["DiscountGroupId"].ToString(), out discountGroupId) == false)
                        { discountGroupId = 0; }

                        // When the deleted line took part in a group discount, every line in the
                        // same group that has a discount, including the line being deleted, loses
                        // it. Its amount is then recalculated at full price.
                        if (itemDiscountUsed == true && discountGroupId > 0)
                        {
                            //find linjer med samme rabatgruppe og slet rabat
                            int radcounter = 0;

                            // radcounter counts every row, matching or not, so it always equals
                            // the current row's position in PosLine when DoUpdate receives it.
                            foreach (DataRow row in _dsPos.Tables["PosLine"].Rows)
                            {
                                bool itemDiscountUsedFifthItem;
                                if (bool.TryParse(row["DiscountUsed"].ToString(), out itemDiscountUsedFifthItem) == false)
                                { itemDiscountUsedFifthItem = false; }

                                int discountGroupIdFifthItem;
                                if (int.TryParse(row["DiscountGroupId"].ToString(), out discountGroupIdFifthItem) == false)
                                { discountGroupIdFifthItem = 0; }

                                //remove new discount

                                if (itemDiscountUsedFifthItem == true && discountGroupIdFifthItem == discountGroupId)
                                {
                                    // update discount values in item

                                    //slet rabat
                                    row["DiscountUsed"] = false;
                                    // Both discount columns are zeroed before the line amount is
                                    // recalculated from quantity and price.
                                    row["ItemDicountProcent"] = 0.00M;
                                    row["ItemDicountAmount"] = 0.00M;

                                    //calc new value
                                    itemQuantity = 0.00M;
                                    if (decimal.TryParse(row["ItemQuantity"].ToString(), out itemQuantity) == false) { itemQuantity = 0.00M; }
                                    itemPrice = 0.00M;
                                    if (decimal.TryParse(row["ItemPrice"].ToString(), out itemPrice) == false) { itemPrice = 0.00M; }

                                    decimal discountItemAmount = 0.00M;
                                    decimal discountItemDiscountPercent = 0.00M;
                                    try
                                    {
                                        decimal linieBel, discountItemDiscountValue;

                                        linieBel = 0.00M;
                                        discountItemDiscountValue = 0.00M;

                                        // The line amount is quantity times price rounded to 2
                                        // decimals with midpoints away from zero; for example 3 ×
                                        // 12.50 gives 37.50. Because the percent was set to zero
                                        // just above, the amount stays at this undiscounted value.
                                        linieBel = Math.Round((itemQuantity * itemPrice), 2, MidpointRounding.AwayFromZero);

                                        if (discountItemDiscountPercent > 0.00M)
                                        {
                                            discountItemDiscountValue = Math.Round((linieBel / 100M) * discountItemDiscountPercent, 2, MidpointRounding.AwayFromZero);
                                            linieBel = Math.Round(linieBel - discountItemDiscountValue, 2, MidpointRounding.AwayFromZero);
                                        }

                                        discountItemAmount = linieBel;

                                        // The recalculated amount is written to both ItemAmount
                                        // and ItemAmountVal, so the two columns stay equal for a
                                        // line without discount.
                                        row["ItemPrice"] = itemPrice;
                                        row["ItemDicountProcent"] = discountItemDiscountPercent;
                                        row["ItemDicountAmount"] = discountItemDiscountValue;
                                        row["ItemAmount"] = discountItemAmount;
                                        row["ItemAmountVal"] = discountItemAmount;
                                    }
                                    catch { }

                                    // The pending binding-source edit is committed and the table
                                    // changes are accepted before the row is written back by its
                                    // position.
                                    _bsPosLines.EndEdit();
                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                    DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], radcounter, 0, false, "Id|LineNumber|Company");
                                }

                                radcounter++;
                            }
                        }

                        int delResult;
                        // The grid row is removed and the discounts and totals are recalculated
                        // only when DoDelete returns 1; any other result leaves the grid and
                        // dataset as they were.
                        delResult = DbFunctionsAll.DoDelete(_dsPos.Tables["PosLine"], rowToDel, "Company|Id|LineNumber");
                        if (delResult == 1)
                        {
                            // The false argument stops the grid from showing its own delete
                            // prompt, since the user has already confirmed above.
                            this.uGridItems.ActiveRow.Delete(false);
                            // AcceptChanges drops the deleted row from the table, so row positions
                            // counted in the loops below line up with the remaining lines.
                            _dsPos.AcceptChanges();

                            discountGroupId = -1;
                            decimal discountGroupMatrix = 0.00M;
                            itemDiscountUsed = false;

                            // The index table collects, through its IndexNo column, the PosLine
                            // positions of the lines that take part in one group discount match.
                            System.Data.DataTable dtIndex = CreateTableToLineCounter();

                            // Both discount passes run only when the price book licence flag and
                            // both price-discount settings are on; otherwise only the totals are
                            // recalculated.
                            if (Landaro.Utilities.LicenseUtils.ModPriceBook == true && _UsePriceDiscount == true && _UsePriceDiscountGroupOnly == true)
                            {
                                int rowindex = 0;
                                foreach (DataRow row in _dsPos.Tables["PosLine"].Rows)
                                {
                                    //reset
                                    decimal discountItemAmount = 0.00M;
                                    decimal discountItemDiscountPercent = 0.00M;
                                    decimal discountItemDiscountValue = 0.00M;

                                    //scan if discount not yet used
                                    //possitiv item
                                    decimal ItemQuantity = 0.00M;
                                    decimal.TryParse(row["ItemQuantity"].ToString(), out ItemQuantity);
                                    discountGroupId = 0;
                                    int.TryParse(row["DiscountGroupId"].ToString(), out discountGroupId);
                                    itemDiscountUsed = false;
                                    bool.TryParse(row["DiscountUsed"].ToString(), out itemDiscountUsed);

                                    discountGroupMatrix = 0.00M;

                                    // The collected positions are cleared for each start row, so
                                    // each row starts a separate match.
                                    dtIndex.Rows.Clear();

                                    //if unused discount on item - then try find matrix discount
                                    if (discountGroupId > 0 && ItemQuantity > 0.00M && itemDiscountUsed != true)
                                    {
                                        DataRow drRow;
                                        //LOOP index number on rows
                                        drRow = dtIndex.NewRow();
                                        drRow["IndexNo"] = rowindex;
                                        dtIndex.Rows.Add(drRow);
                                        dtIndex.AcceptChanges();

                                        //find items in same group
                                        //start pos
                                        int linecounter = 0;
                                        int.TryParse(row["LineNumber"].ToString(), out linecounter);

                                        // The matrix quantity starts at the start row's quantity
                                        // and grows by each later matching line. For example, a
                                        // start quantity of 2 and a later line of 3 pass 5 to the
                                        // discount lookup.
                                        discountGroupMatrix = ItemQuantity;
                                        int rowindexFrom = 0;
                                        foreach (DataRow rowFifthItem in _dsPos.Tables["PosLine"].Rows)
                                        {
                                            int linecounterScan = 0;
                                            int.TryParse(rowFifthItem["LineNumber"].ToString(), out linecounterScan);

                                            // Only lines with a higher LineNumber than the start
                                            // row are scanned, so each pair is considered once,
                                            // from its earlier line.
                                            if (linecounterScan > linecounter)
                                            {

                                                itemQuantity = 0.00M;
                                                decimal.TryParse(rowFifthItem["ItemQuantity"].ToString(), out itemQuantity);

                                                int discountGroupIdScan = -1;
                                                int.TryParse(rowFifthItem["DiscountGroupId"].ToString(), out discountGroupIdScan);

                                                //possitiv item i samme gruppe
                                                if (itemQuantity > 0.00M && discountGroupIdScan == discountGroupId)
                                                {
                                                    // The scanned line's position is recorded before the
                                                    // discount lookup, so same-group lines that do not
                                                    // trigger a discount are still in the index when a
                                                    // later line does.
                                                    drRow = dtIndex.NewRow();
                                                    drRow["IndexNo"] = rowindexFrom;
                                                    dtIndex.Rows.Add(drRow);
                                                    dtIndex.AcceptChanges();

                                                    discountItemAmount = 0.00M;
                                                    discountItemDiscountPercent = 0.00M;
                                                    discountItemDiscountValue = 0.00M;

                                                    //calc new quantity
                                                    discountGroupMatrix = discountGroupMatrix + itemQuantity;
                                                    // The discount lookup receives the customer, the
                                                    // combined quantity, the active currency and the
                                                    // group, and returns the amount, percent and value
                                                    // through the ref arguments.
                                                    ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, discountGroupMatrix, GlobalVar.ActiveStdValuta, discountGroupId, ref discountItemAmount, ref discountItemDiscountPercent, ref discountItemDiscountValue);

                                                    // A positive amount flags both the start row and the
                                                    // scanned line as discounted and ends the scan.
                                                    // Without such a result the amount from the last
                                                    // lookup remains for the check below.
                                                    if (discountItemAmount > 0.00M)
                                                    {
                                                        rowFifthItem["DiscountUsed"] = true;
                                                        row["DiscountUsed"] = true;
                                                        _dsPos.Tables["PosLine"].EndInit();
                                                        _dsPos.Tables["PosLine"].AcceptChanges();
                                                        break;
                                                    }
                                                }
                                            }
                                            rowindexFrom++;
                                        }

                                    }
                                    rowindex++;

                                    //update discount lines
                                    if (dtIndex.Rows.Count > 1 && discountItemAmount != 0.00M)
                                    {
                                        foreach (DataRow rowIndexNo in dtIndex.Rows)
                                        {
                                            int rowUpdateLine = -1;
                                            int.TryParse(rowIndexNo["IndexNo"].ToString(), out rowUpdateLine);

                                            if (rowUpdateLine >= 0)
                                            {
                                                decimal itemUpdatePrice = 0.00M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemPrice"].ToString(), out itemUpdatePrice);

                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemDicountProcent"].ToString(), out discountItemDiscountPercent);

                                                decimal itemUpdateQuantity = 0.00M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemQuantity"].ToString(), out itemUpdateQuantity);

                                                //calc new value
                                                try
                                                {
                                                    // The returned amount is used against the unit price
                                                    // to get a percent: an amount of 80 against a price
                                                    // of 100 gives 0.8, and 100 − 80 gives 20 percent. A
                                                    // zero price makes the division throw, the empty
                                                    // catch leaves that row's values unchanged, and the
                                                    // write-back below still runs.
                                                    discountItemDiscountPercent = discountItemAmount / itemUpdatePrice;
                                                    discountItemDiscountPercent = new decimal(100) - discountItemDiscountPercent * new decimal(100);

                                                    // calc updated item values

                                                    decimal linieBel;

                                                    linieBel = 0.00M;
                                                    decimal linieBelDiscount = 0.00M;

                                                    // Continuing the example, quantity 2 at price 100
                                                    // gives 200, the 20 percent discount is 40, and the
                                                    // line amount becomes 160. Each step is rounded to 2
                                                    // decimals.
                                                    linieBel = Math.Round((itemUpdateQuantity * itemUpdatePrice), 2, MidpointRounding.AwayFromZero);
                                                    if (discountItemDiscountPercent > 0.00M)
                                                    {
                                                        linieBelDiscount = Math.Round((linieBel / 100M) * discountItemDiscountPercent, 2, MidpointRounding.AwayFromZero);
                                                        linieBel = Math.Round(linieBel - linieBelDiscount, 2, MidpointRounding.AwayFromZero);
                                                    }

                                                    _dsPos.Tables["PosLine"].Rows[rowUpdateLine]["DiscountUsed"] = true;
                                                    _dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemDicountProcent"] = discountItemDiscountPercent;
                                                    _dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemDicountAmount"] = linieBelDiscount;
                                                    _dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemAmount"] = linieBel;
                                                    _dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemAmountVal"] = linieBel;
                                                }
                                                catch { }

                                                // Each updated line is committed and written back by
                                                // its position, using the same key columns as the
                                                // clean-up before the delete.
                                                _bsPosLines.EndEdit();
                                                _dsPos.Tables["PosLine"].AcceptChanges();
                                                DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], rowUpdateLine, 0, false, "Id|LineNumber|Company");
                                            }
                                        }
                                    }

                                }
                            }

                            // The group, matrix quantity, discount flag and index table are reset
                            // so the negative-quantity pass starts with no state left from the
                            // positive pass.
                            discountGroupId = -1;
                            discountGroupMatrix = 0.00M;
                            itemDiscountUsed = false;
                            dtIndex = CreateTableToLineCounter();

                            // This pass repeats the positive pass for lines with negative
                            // quantities, so returned items in a group are matched only with other
                            // returned items.
                            if (Landaro.Utilities.LicenseUtils.ModPriceBook == true && _UsePriceDiscount == true && _UsePriceDiscountGroupOnly == true)
                            {
                                int rowindex = 0;
                                foreach (DataRow row in _dsPos.Tables["PosLine"].Rows)
                                {
                                    //reset
                                    decimal discountItemAmount = 0.00M;
                                    decimal discountItemDiscountPercent = 0.00M;
                                    decimal discountItemDiscountValue = 0.00M;

                                    //scan if discount not yet used
                                    //negativ item
                                    decimal ItemQuantity = 0.00M;
                                    decimal.TryParse(row["ItemQuantity"].ToString(), out ItemQuantity);
                                    discountGroupId = 0;
                                    int.TryParse(row["DiscountGroupId"].ToString(), out discountGroupId);
                                    itemDiscountUsed = false;
                                    bool.TryParse(row["DiscountUsed"].ToString(), out itemDiscountUsed);

                                    discountGroupMatrix = 0.00M;

                                    dtIndex.Rows.Clear();

                                    //if unused discount on item - then try find matrix discount
                                    if (discountGroupId > 0 && ItemQuantity < 0.00M && itemDiscountUsed != true)
                                    {
                                        DataRow drRow;
                                        //LOOP index number on rows
                                        drRow = dtIndex.NewRow();
                                        drRow["IndexNo"] = rowindex;
                                        dtIndex.Rows.Add(drRow);
                                        dtIndex.AcceptChanges();

                                        //find items in same group
                                        //start pos
                                        int linecounter = 0;
                                        int.TryParse(row["LineNumber"].ToString(), out linecounter);

                                        discountGroupMatrix = ItemQuantity;
                                        int rowindexFrom = 0;
                                        foreach (DataRow rowFifthItem in _dsPos.Tables["PosLine"].Rows)
                                        {
                                            int linecounterScan = 0;
                                            int.TryParse(rowFifthItem["LineNumber"].ToString(), out linecounterScan);

                                            if (linecounterScan > linecounter)
                                            {

                                                itemQuantity = 0.00M;
                                                decimal.TryParse(rowFifthItem["ItemQuantity"].ToString(), out itemQuantity);

                                                int discountGroupIdScan = -1;
                                                int.TryParse(rowFifthItem["DiscountGroupId"].ToString(), out discountGroupIdScan);

                                                //negativ item i samme gruppe
                                                if (itemQuantity < 0.00M && discountGroupIdScan == discountGroupId)
                                                {
                                                    drRow = dtIndex.NewRow();
                                                    drRow["IndexNo"] = rowindexFrom;
                                                    dtIndex.Rows.Add(drRow);
                                                    dtIndex.AcceptChanges();

                                                    discountItemAmount = 0.00M;
                                                    discountItemDiscountPercent = 0.00M;
                                                    discountItemDiscountValue = 0.00M;

                                                    //calc new quantity
                                                    discountGroupMatrix = (discountGroupMatrix + itemQuantity) * -1;
                                                    ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, discountGroupMatrix, GlobalVar.ActiveStdValuta, discountGroupId, ref discountItemAmount, ref discountItemDiscountPercent, ref discountItemDiscountValue);

                                                    // As in the positive pass, a positive amount flags
                                                    // both lines and stops the scan.
                                                    if (discountItemAmount > 0.00M)
                                                    {
                                                        rowFifthItem["DiscountUsed"] = true;
                                                        row["DiscountUsed"] = true;
                                                        _dsPos.Tables["PosLine"].EndInit();
                                                        _dsPos.Tables["PosLine"].AcceptChanges();
                                                        break;
                                                    }
                                                }
                                            }
                                            rowindexFrom++;
                                        }

                                    }
                                    rowindex++;

                                    //update discount lines
                                    if (dtIndex.Rows.Count > 1 && discountItemAmount != 0.00M)
                                    {
                                        foreach (DataRow rowIndexNo in dtIndex.Rows)
                                        {
                                            int rowUpdateLine = -1;
                                            int.TryParse(rowIndexNo["IndexNo"].ToString(), out rowUpdateLine);

                                            if (rowUpdateLine >= 0)
                                            {
                                                decimal itemUpdatePrice = 0.00M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemPrice"].ToString(), out itemUpdatePrice);

                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemDicountProcent"].ToString(), out discountItemDiscountPercent);

                                                decimal itemUpdateQuantity = 0.00M;
                                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemQuantity"].ToString(), out itemUpdateQuantity);

                                                //calc new value
                                                try
                                                {
                                                    discountItemDiscountPercent = discountItemAmount / itemUpdatePrice;
                                                    discountItemDiscountPercent = new decimal(100) - discountItemDiscountPercent * new decimal(100);

                                                    // calc updated item values

                                                    decimal linieBel;

                                                    linieBel = 0.00M;
                                                    decimal linieBelDiscount = 0.00M;

                                                    linieBel = Math.Round((itemUpdateQuantity * itemUpdatePrice), 2, MidpointRounding.AwayFromZero);
                                                    if (discountItemDiscountPercent > 0.00M)
                                                    {
                                                        linieBelDiscount = Math.Round((linieBel / 100M) * discountItemDiscountPercent, 2, MidpointRounding.AwayFromZero);
                                                        linieBel = Math.Round(linieBel - linieBelDiscount, 2, MidpointRounding.AwayFromZero);
                                                    }

                                                    _dsPos.Tables["PosLine"].Rows[rowUpdateLine]["DiscountUsed"] = true;
                                                    _dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemDicountProcent"] = discountItemDiscountPercent;
                                                    _dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemDicountAmount"] = linieBelDiscount;
                                                    _dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemAmount"] = linieBel;
                                                    _dsPos.Tables["PosLine"].Rows[rowUpdateLine]["ItemAmountVal"] = linieBel;
                                                }
                                                catch { }

                                                _bsPosLines.EndEdit();
                                                _dsPos.Tables["PosLine"].AcceptChanges();
                                                DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], rowUpdateLine, 0, false, "Id|LineNumber|Company");
                                            }
                                        }
                                    }

                                }
                            }

                            //recalc positiv items in sale
                            UpdateFormTotal();
                            UpdatePayKart(0);
                            ClearItem();
                        }
                    }
                    else
                    {
                        // This message names the active row's second cell as the line that could
                        // not be deleted.
                        MessageBox.Show("Linje med bilag: [ " + this.uGridItems.ActiveRow.Cells[1].Value.ToString() + " ] kunne ikke slettes!\nPrøv igen!", "www.posvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// The button's row is activated and selected first, so DeleteKey_Pressed, which reads
        /// ActiveRow, works on the clicked line.
        /// </summary>
        private void uGridItems_ClickCellButton(object sender, CellEventArgs e)
        {
            // Activate the row containing the button and select it also.
            this.uGridItems.Rows[e.Cell.Row.Index].Activate();
            this.uGridItems.ActiveRow.Selected = true;

            // Perform the 'Delete' operation.
            if (e.Cell.Column.Key == "DeleteButton") DeleteKey_Pressed();
        }

        /// <summary>
        /// The turnover dialog opens modally, and focus returns to the display box only after it
        /// closes.
        /// </summary>
        private void buDagenSalg_Click(object sender, System.EventArgs e)
        {
            Shared_forms.PosTurnover posTO = new Shared_forms.PosTurnover();
            posTO.ShowDialog();
            tbDisplay.Focus();
        }

        private void uGridItems_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
        }

        /// <summary>
        /// The tick sends its command only when the display window is found. The timer is switched
        /// off only after a send, so it keeps retrying on each tick until the window exists.
        /// </summary>
        private void timerDisplay_Tick(object sender, System.EventArgs e)
        {
            if (_useDisplay == true)
            {
                // find kasse vindue - :)
                int _iDisplay = Win32.FindWindow(null, "Landaro BIXOLON display");
                if (_iDisplay != 0)
                {
                    //send msg til display!
                    SendArgs((IntPtr)_iDisplay, "10;");
                    timerDisplay.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Focus moves to tbDisplay first so the keystrokes sent by SendWait go to that box.
        /// SendWait returns after the keys have been processed.
        /// </summary>
        private void touchKeyBoardNumBigMore1_UserKeyPressedBig(object sender, TouchKeyBoard.KeyboardEventArgsBigMore e)
        {
            tbDisplay.Focus();
            SendKeys.SendWait(e.KeyboardKeyPressed);
        }

        /// <summary>
        /// Moves from the first keyboard tab to the second; from any other tab the click does
        /// nothing.
        /// </summary>
        private void buKeyRight_Click(object sender, System.EventArgs e)
        {
            if (tcTastatur.SelectedTab == tcTastatur.Tabs[0])
                tcTastatur.SelectedTab = tcTastatur.Tabs[1];
        }

        /// <summary>
        /// Moves from the second keyboard tab back to the first; from any other tab the click does
        /// nothing.
        /// </summary>
        private void buKeyLeft_Click(object sender, System.EventArgs e)
        {
            if (tcTastatur.SelectedTab == tcTastatur.Tabs[1])
                tcTastatur.SelectedTab = tcTastatur.Tabs[0];

        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are disposed only on an explicit dispose, not from the finalizer
			// path. The base form is disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    }
}
