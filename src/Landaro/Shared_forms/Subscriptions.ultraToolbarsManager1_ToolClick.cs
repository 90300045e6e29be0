/*
 * Dispatches toolbar clicks by tool key to edit a subscription card or its lines, save or cancel
 * those edits, delete a line, refresh, search, toggle the local menu or close the form. Card
 * actions work on the AbbKart table through _bsAbbCard and the tab at index 1. Line actions work
 * on AbbLines through _bsAbbLine and the tab at index 2. Add and edit disable their own add/edit
 * tools, the other tabs and a list grid, and enable save and cancel, so the user stays on one
 * record until save or cancel restores the browse state. Both save and cancel go through
 * DbFunctionsAll.DoInsertUpdateCancel on the shared _dsAbbCard data set.
 */
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using System;
using System.Data;
using System.Windows.Forms;
using ToolLib;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;

namespace Landaro.Shared_forms
{
    public partial class Subscriptions : Form
    {
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Focus moves to the tab control before any action. The control being left then runs
            // its validation first, whatever the tool key, and an unknown key does nothing beyond
            // this.
            mcTab.Focus();

            string toolKey = e.Tool.Key;
            switch (toolKey)
            {
                case "add":
                    // Starts as an empty table, so if nothing is found it has zero rows and the
                    // check after the connection block stops the add.
                    DataTable dtDebitor = new DataTable();
                    // The debtor, name, contact and description boxes are cleared before the
                    // lookup. They stay cleared even when the lookup below ends the add early.
                    tbDebitorNr.Text = string.Empty;
                    tbDebNavn.Text = "";
                    tbDebKontaktNavn.Text = "";
                    tbDesc.Text = "";
                    // The connection is only used for the debtor lookup. Its data adapter is
                    // passed in, and the connection is disposed before any row is built.
                    using (db_conn conn = new db_conn())
                    {
                        if (tbDebitorNr.Text == string.Empty)
                        {
                            DialogResult dlgResult = DialogResult.None;
                            // The debtor number returned by the search dialog is fed straight into
                            // the lookup. An empty or unknown number gives a table without exactly
                            // one row.
                            dtDebitor = db_debitor_func.get_debitor_by_debitor_no(F5_search.search_of_debitor("", ref dlgResult, "work_order_cs ToolClick_add"), conn.da);
                        }
                        else
                        {
                            dtDebitor = db_debitor_func.get_debitor_by_debitor_no(tbDebitorNr.Text, conn.da);
                        }
                    }

                    // Zero or several matching debtors abort the add before any mode or row
                    // changes. Only one unique debtor can start a card.
                    if (dtDebitor.Rows.Count != 1) return;

                    #region stop Update
                    // Edit mode for a card: the card tab (index 1) is shown, and the list tab (0)
                    // and lines tab (2) are locked.
                    if (this.mcTab.SelectedTab.Index != 1)
                    {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                    }
                    // Add and edit are turned off and save and cancel on. The user must finish
                    // with save or cancel, which reverse these four flags.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    this.mcTab.Tabs[0].Enabled = false;
                    this.mcTab.Tabs[2].Enabled = false;
                    // Disabling the list grid keeps the binding position on the new row while it
                    // is being filled in.
                    gridAbbList.Enabled = false;
                    #endregion

                    DataRow drAdd = this._dsAbbCard.Tables["AbbKart"].NewRow();

                    // The card number comes from the number series call. It is set here, before
                    // the row is added, together with the Company key also used by save.
                    drAdd["AbbNr"] = GlobalFunctions.NummerSerie_Next_No("Abonnement", "Salg");
                    drAdd["Company"] = GlobalVar.ActiveId;
                    drAdd["DebitorNr"] = dtDebitor.Rows[0]["DebitorNr"].ToString();
                    drAdd["KontaktId"] = 0;
                    // The new card gets status 2 and null change fields. Creation time and user
                    // are stamped now, and edit later fills Rettet and RettetAf.
                    drAdd["Status"] = 2;
                    drAdd["Oprettet"] = DateTime.Now;
                    drAdd["Rettet"] = DBNull.Value;
                    drAdd["OprettetAf"] = GlobalVar._CurrentUser;
                    drAdd["RettetAf"] = DBNull.Value;

                    // Adding the row to the bound table makes it appear in the grid. The next
                    // lines take the grid's last row to be this new card.
                    this._dsAbbCard.Tables["AbbKart"].Rows.Add(drAdd);

                    // The last grid row is activated and selected so the bound card fields show
                    // the new row's data.
                    gridAbbList.Rows[gridAbbList.Rows.Count - 1].Activate();
                    gridAbbList.Rows[gridAbbList.Rows.Count - 1].Selected = true;
                    if (dtDebitor.Rows.Count == 1 && gridAbbList.ActiveRow != null)
                    {
                        // The caption combines card number, debtor number and name. For example,
                        // card 1005 for debtor 200 named Navn gives "Abonnement: 1005 [200
                        // (Navn)]".
                        this.Text = @"Abonnement: " + gridAbbList.ActiveRow.Cells["AbbNr"].Value.ToString() + " [" + dtDebitor.Rows[0]["DebitorNr"].ToString() + " (" + dtDebitor.Rows[0]["Navn"].ToString() + ")]";
                        // The address and contact fields are copied from the single debtor row
                        // found above.
                        eAdresse1.Text = dtDebitor.Rows[0]["Adresse1"].ToString();
                        eAdresse2.Text = dtDebitor.Rows[0]["Adresse2"].ToString();
                        ePostNr.Text = dtDebitor.Rows[0]["PostNr"].ToString();
                        eBynavn.Text = dtDebitor.Rows[0]["Bynavn"].ToString();
                        eTelefon.Text = dtDebitor.Rows[0]["Telefon"].ToString();
                        eCVRNr.Text = dtDebitor.Rows[0]["SECVR"].ToString();
                        eEmail.Text = dtDebitor.Rows[0]["EMail"].ToString();
                        eHjemmeside.Text = dtDebitor.Rows[0]["Homepage"].ToString();
                        eKontakt.Text = dtDebitor.Rows[0]["Kontakt"].ToString();
                        ePopupNotat.Text = dtDebitor.Rows[0]["PopupNotat"].ToString();
                    }
                    gridAbbList.Refresh();
                    // The read-only flags are set after the group is enabled. They have the final
                    // say, so the key and audit fields stay locked while the rest can be typed
                    // into.
                    DbFunctionsAll.SetMemGroupEnable(gbAbbCard, "enable");
                    tbAbbNr.ReadOnly = true;
                    tbDebitorNr.ReadOnly = true;
                    tbOprettet.ReadOnly = true;
                    tbRettet.ReadOnly = true;
                    tbOprettetAf.ReadOnly = true;
                    tbRettetAf.ReadOnly = true;
                    tbDebNavn.ReadOnly = true;

                    // Select(0, 0) puts the caret at the start of the status box without selecting
                    // any text.
                    tbStatus.Focus();
                    tbStatus.Select(0, 0);
                    break;
                case "edit":
                    #region stop click
                    // Editing a card uses the same lock-down as adding one, but keeps the existing
                    // row instead of creating one.
                    if (this.mcTab.SelectedTab.Index != 1)
                    {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                    }
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    this.mcTab.Tabs[0].Enabled = false;
                    this.mcTab.Tabs[2].Enabled = false;
                    gridAbbList.Enabled = false;
                    #endregion
                    // Each edit stamps the change time and user. Creation time and user are filled
                    // only when empty, so cards that lack them get one on their first edit.
                    tbRettet.Value = DateTime.Now;
                    if (tbOprettet.Value == null) tbOprettet.Value = DateTime.Now;
                    tbRettetAf.Text = GlobalVar._CurrentUser;
                    if (tbOprettetAf.Text == "")
                        tbOprettetAf.Text = GlobalVar._CurrentUser;
                    DbFunctionsAll.SetMemGroupEnable(gbAbbCard, "enable");
                    tbAbbNr.ReadOnly = true;
                    tbDebitorNr.ReadOnly = true;
                    tbOprettet.ReadOnly = true;
                    tbRettet.ReadOnly = true;
                    tbOprettetAf.ReadOnly = true;
                    tbRettetAf.ReadOnly = true;
                    tbDebNavn.ReadOnly = true;

                    tbStatus.Focus();
                    tbStatus.Select(0, 0);
                    break;
                case "save":
                    {
                        // The wait cursor covers the save and is reset once browse mode is
                        // restored.
                        Cursor.Current = Cursors.WaitCursor;
                        DataRow drCurrent;
                        drCurrent = ((DataRowView)this._bsAbbCard.Current).Row;
                        int curId;
                        curId = _dsAbbCard.Tables["AbbKart"].Rows.IndexOf(drCurrent);

                        #region all ways do this regardless of status
                        // The AbbKart changes are saved through the card binding source, keyed on
                        // the pipe-separated columns AbbNr and Company.
                        DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsAbbCard, this._dsAbbCard, "AbbKart", 0, false, "AbbNr|Company");
                        // Passing an empty mode instead of "enable" to the group call takes the
                        // card fields back out of edit. The tools, tabs and grid flags are the
                        // reverse of those set by add and edit.
                        DbFunctionsAll.SetMemGroupEnable(gbAbbCard, "");
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        this.mcTab.Tabs[0].Enabled = true;
                        this.mcTab.Tabs[2].Enabled = true;
                        gridAbbList.Enabled = true;
                        gridAbbList.Refresh();
                        #endregion

                        Cursor.Current = Cursors.Default;
                        break;
                    }
                case "cancel":
                    // Cancel goes through the same helper with "Cancel" and the same keys, then
                    // restores the same browse state as save, without the grid refresh or wait
                    // cursor.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", this._bsAbbCard, this._dsAbbCard, "AbbKart", 0, false, "AbbNr|Company");
                    DbFunctionsAll.SetMemGroupEnable(gbAbbCard, "");
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    this.mcTab.Tabs[0].Enabled = true;
                    this.mcTab.Tabs[2].Enabled = true;
                    gridAbbList.Enabled = true;
                    break;
                case "addline":
                    // A line needs a selected card, because its AbbNr is read from the active grid
                    // row below.
                    if (gridAbbList.ActiveRow == null)
                        break;

                    #region stop click
                    // Edit mode for lines: the lines tab (index 2) is shown, and the list (0) and
                    // card (1) tabs are locked. Delete is off until the line is saved or
                    // cancelled.
                    if (this.mcTab.SelectedTab.Index != 2)
                    {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[2];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[2];
                    }
                    ultraToolbarsManager1.Tools["addline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["saveline"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancelline"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["deleteline"].SharedProps.Enabled = false;
                    gridLinjer.Enabled = false;
                    this.mcTab.Tabs[0].Enabled = false;
                    this.mcTab.Tabs[1].Enabled = false;
                    cbType.ReadOnly = false;

                    // SelectedIndex -1 clears the type combo, so the new line starts without a
                    // type chosen.
                    cbType.SelectedIndex = -1;
                    #endregion

                    // -1 marks "no payment code found" and leads to payment 2 further down.
                    var default_pay_code = -1;
                    //Get PayCode
                    try
                    {
                        // The payment code is read from the first row related to the current card
                        // through _debitorRelation. If there is no related row, the [0] index
                        // throws. A non-integer value fails the cast. Either way the error is
                        // logged and the code stays -1.
                        default_pay_code = (int)((DataRowView)this._bsAbbCard.Current).Row.GetChildRows(this._debitorRelation)[0]["Betalingskode"];
                    }
                    catch (Exception ex1)
                    {
                        // The log name is the current time as text with "/" and spaces turned into
                        // "_" and ":" removed, so the result depends on the culture's date format.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs ultraToolbarsManager1_ToolClick (#_betalingsKode)", ex1, "");
                    }

                    DataRow drLineAdd = this._dsAbbCard.Tables["AbbLines"].NewRow();
                    // The line is tied to the active card's number and to the debtor number in the
                    // card box. Company comes from the active id, as on the card.
                    drLineAdd["AbbNr"] = this.gridAbbList.ActiveRow.Cells["AbbNr"].Value.ToString();
                    drLineAdd["Company"] = GlobalVar.ActiveId;
                    drLineAdd["AbbType"] = DBNull.Value;
                    drLineAdd["DebitorNr"] = tbDebitorNr.Text;
                    drLineAdd["Tekst"] = "";
                    drLineAdd["Beskrivelse"] = "";
                    drLineAdd["Antal"] = 0.00m;
                    // Amount, price, discount, total, saldo and cost price all start at zero.
                    // Type, last and next invoice, and end date start as null.
                    drLineAdd["Pris"] = 0.00m;
                    drLineAdd["Rabat"] = 0.00m;
                    drLineAdd["Ialt"] = 0.00m;
                    drLineAdd["Oprettet"] = DateTime.Now;
                    drLineAdd["Rettet"] = DBNull.Value;
                    drLineAdd["OprettetAf"] = GlobalVar._CurrentUser;
                    drLineAdd["RettetAf"] = DBNull.Value;
                    drLineAdd["Interval"] = 0;
                    // The line takes the debtor's payment code when one was read (0 or more),
                    // otherwise 2. For example, a code of 3 gives 3, and a failed lookup gives 2.
                    drLineAdd["Betaling"] = default_pay_code >= 0 ? default_pay_code : 2;
                    // The start date is today without a time, and day, day number and month start
                    // at 1.
                    drLineAdd["StartDato"] = DateTime.Today;
                    drLineAdd["Dag"] = 1;
                    drLineAdd["DagNum"] = 1;
                    drLineAdd["Maaned"] = 1;
                    drLineAdd["SidsteFaktura"] = DBNull.Value;
                    drLineAdd["NextFaktura"] = DBNull.Value;
                    drLineAdd["SlutDato"] = DBNull.Value;
                    drLineAdd["Saldo"] = 0.00m;
                    drLineAdd["VareNr"] = "";

                    // KLUDGE/hardcode
                    drLineAdd["PrintTextLine"] = true;
                    drLineAdd["PrintTypeText"] = true;
                    drLineAdd["PrintPeriodText"] = true;
                    drLineAdd["CostPrice"] = 0.00m;
                    drLineAdd["period_direction"] = "forward";

                    // The new line number is one more than the line_no of the row the grid shows
                    // last. With lines numbered 0 to 4 in order, the new line gets 5.
                    int maxLineNo = 0;
                    // An empty grid gives line number 0. An unparsable last value leaves 0 after
                    // TryParse, which becomes 1 after the increment.
                    if (this.gridLinjer.Rows.Count > 0)
                    {
                        int.TryParse(this.gridLinjer.Rows[this.gridLinjer.Rows.Count - 1].Cells["line_no"].Value.ToString(), out maxLineNo);
                        maxLineNo += 1;
                    }
                    drLineAdd["line_no"] = maxLineNo;

                    drLineAdd["PriceFromVare"] = false;

                    this._dsAbbCard.Tables["AbbLines"].Rows.Add(drLineAdd);
                    // Mono's binding manager still holds the edit it began on a line of a card shown
                    // before; ended here, the type's value written at Leave does not read the text,
                    // item and price that cbType_Commit filled in back from the new row.
                    this._bsAbbLine.EndEdit();

                    // The row just added is taken to be the grid's last row. Activating it moves
                    // the line binding onto it.
                    gridLinjer.Rows[gridLinjer.Rows.Count - 1].Activate();
                    gridLinjer.Rows[gridLinjer.Rows.Count - 1].Selected = true;
                    gridLinjer.Refresh();
                    // The three line groups are enabled, then the number, audit and total boxes
                    // are set back to read-only. The total is not typed in.
                    DbFunctionsAll.SetMemGroupEnable(gbAbbLine, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_line, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_extra, "enable");
                    tbLAbbNr.ReadOnly = true;
                    tbLRettet.ReadOnly = true;
                    tbLRettetAf.ReadOnly = true;
                    tbLOprettet.ReadOnly = true;
                    tbLOprettetAf.ReadOnly = true;
                    tbIalt.ReadOnly = true;
                    // Price from item can be ticked only when an item number is present. A new
                    // line has an empty VareNr, so it normally starts disabled.
                    cbPriceFromVare.Enabled = !string.IsNullOrEmpty(tbVareNummer.Text);
                    // The type combo gets focus before the call below.
                    cbType.Focus();
                    // KLUDGE/HARDCODE
                    cbType_F5();
                    break;
                case "editline":
                    // Without an active line there is nothing to edit, and the handler exits
                    // before any mode change.
                    if (gridLinjer.ActiveRow == null) return;
                    #region stop click
                    if (this.mcTab.SelectedTab.Index != 2)
                    {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[2];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[2];
                    }
                    ultraToolbarsManager1.Tools["addline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["saveline"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancelline"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["deleteline"].SharedProps.Enabled = false;
                    gridLinjer.Enabled = false;
                    this.mcTab.Tabs[0].Enabled = false;
                    this.mcTab.Tabs[1].Enabled = false;
                    #endregion
                    // The line's change time and user are stamped on each edit. Creation time and
                    // user are filled only when still empty, as for cards.
                    tbLRettet.Value = DateTime.Now;
                    if (tbLOprettet.Value == null) tbLOprettet.Value = DateTime.Now;
                    tbLRettetAf.Text = GlobalVar._CurrentUser;
                    if (tbLOprettetAf.Text == "")
                        tbLOprettetAf.Text = GlobalVar._CurrentUser;
                    DbFunctionsAll.SetMemGroupEnable(gbAbbLine, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_line, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_extra, "enable");
                    tbLAbbNr.ReadOnly = true;
                    tbIalt.ReadOnly = true;
                    tbLRettet.ReadOnly = true;
                    tbLRettetAf.ReadOnly = true;
                    tbLOprettet.ReadOnly = true;
                    tbLOprettetAf.ReadOnly = true;
                    // The price-from-item box follows the same item-number rule as for a new line.
                    cbPriceFromVare.Enabled = !string.IsNullOrEmpty(tbVareNummer.Text);
                    tbTekst.Focus();
                    tbTekst.Select(0, 0);
                    break;
                case "saveline":
                    // Runs before the save so its result is in the line row when it is written.
                    CalcLineTotal();
                    tbAntal.Focus();
                    tbAntal.Select();
                    // Moving focus from the amount box to the payment box makes WinForms validate
                    // the controls left behind. With default bindings, this pushes their typed
                    // values into the row before the save.
                    cbBetaling.Focus();
                    cbBetaling.Select(0, cbBetaling.Text.Length);
                    Cursor.Current = Cursors.WaitCursor;
                    int LineId;
                    // The line id is read before saving so the same line can be selected again at
                    // the end. A null or unparsable id gives 0.
                    int.TryParse(Convert.ToString(gridLinjer.ActiveRow.Cells["id"].Value), out LineId);
                    // Lines are saved through the line binding source, with Id as the key column.
                    DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsAbbLine, this._dsAbbCard, "AbbLines", 1, true, "Id");
                    DbFunctionsAll.SetMemGroupEnable(gbAbbLine, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_line, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_extra, "");
                    ultraToolbarsManager1.Tools["addline"].SharedProps.Enabled = true;
                    // Edit line is offered only when the grid has at least one line. Add line and
                    // delete line are re-enabled regardless.
                    if (gridLinjer.Rows.Count > 0)
                        ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = true;
                    else
                        ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["saveline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancelline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["deleteline"].SharedProps.Enabled = true;
                    gridLinjer.Enabled = true;
                    this.mcTab.Tabs[0].Enabled = true;
                    this.mcTab.Tabs[1].Enabled = true;
                    Cursor.Current = Cursors.Default;
                    // The line captured before the save is selected again.
                    GridFunction.select_row_from_id(gridLinjer, LineId);
                    break;
                case "cancelline":
                    // Validate(false) is called before the rows are reverted through the same
                    // helper used by save.
                    val_Lines.Validate(false);
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", this._bsAbbLine, this._dsAbbCard, "AbbLines", 1, true, "Id");
                    DbFunctionsAll.SetMemGroupEnable(gbAbbLine, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_line, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_extra, "");
                    ultraToolbarsManager1.Tools["addline"].SharedProps.Enabled = true;
                    if (gridLinjer.Rows.Count > 0)
                        ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = true;
                    else
                        ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["saveline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancelline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["deleteline"].SharedProps.Enabled = true;
                    gridLinjer.Enabled = true;
                    this.mcTab.Tabs[0].Enabled = true;
                    this.mcTab.Tabs[1].Enabled = true;
                    // The type and interval boxes are disabled explicitly on cancel, on top of the
                    // group call above.
                    cbType.Enabled = false;
                    cbInterval.Enabled = false;
                    gridLinjer.Refresh();
                    // Focus goes back to the form, leaving the line controls.
                    this.Focus();
                    break;
                case "deleteline":
                    // Deletion needs an active line and exactly one selected row. Anything else
                    // shows the "not marked" message.
                    if (gridLinjer.ActiveRow != null && gridLinjer.Selected.Rows.Count == 1)
                    {
                        #region Check til check_status
                        // Null cells give "" from ToString, so these tests mean "has a next or
                        // last invoice date".
                        if (gridLinjer.ActiveRow.Cells["NextFaktura"].Value.ToString() != ""
                            || gridLinjer.ActiveRow.Cells["SidsteFaktura"].Value.ToString() != "")
                        {
                            // A line with an invoice date but no end date is refused. For example,
                            // a set last-invoice date with an empty end date stops here, while a
                            // line with neither date goes straight to the confirmation.
                            if (gridLinjer.ActiveRow.Cells["SlutDato"].Value.ToString() == "")
                            {
                                LandaroMessageBox.Show("Linjer med bevægelse må ikke slette!\nsæt slutdato på linjen, og prøv igen!", " www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                return;
                            }
                        }
                        #endregion
                        // The confirmation shows the card number and line text, and only Yes
                        // continues.
                        if (LandaroMessageBox.Show("Vil du slette linjen ( fra Abb.nr.: " + gridLinjer.ActiveRow.Cells["AbbNr"].Value.ToString() + " ) \n\nMed tekst: ( " + gridLinjer.ActiveRow.Cells["Tekst"].Value.ToString() + " ) ?", " www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            DataRow drCurrent;
                            // The row to delete is the binding source's current line, located by
                            // its index in AbbLines.
                            drCurrent = ((DataRowView)this._bsAbbLine.Current).Row;
                            int curId;
                            curId = this._dsAbbCard.Tables["AbbLines"].Rows.IndexOf(drCurrent);
                            // DoDelete is given the table, the row index and the Id key. Only a
                            // return of 1 removes the row locally.
                            int GF_chk = DbFunctionsAll.DoDelete(this._dsAbbCard.Tables["AbbLines"], curId, "Id");
                            if (GF_chk == 1)
                            {
                                // The row above is chosen for selection while the active row is
                                // still the one being deleted. Deleting the first line gives -1,
                                // and then nothing is selected.
                                int idx = gridLinjer.ActiveRow.ListIndex - 1;

                                // Delete marks the row. The AcceptChanges below then removes it
                                // from the table.
                                this._dsAbbCard.Tables["AbbLines"].Rows[curId].Delete();

                                #region mark old record
                                if (idx >= 0)
                                {
                                    gridLinjer.Rows[idx].Activate();
                                    gridLinjer.Rows[idx].Selected = true;
                                }
                                #endregion mark old record

                                // AcceptChanges covers the whole data set, so any other pending
                                // changes in its tables are accepted here too.
                                this._dsAbbCard.AcceptChanges();
                                // Edit line stays available only while lines remain after the
                                // delete.
                                if (gridLinjer.Rows.Count > 0)
                                    ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = true;
                                else
                                    ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                            }
                        }
                    }
                    else
                        LandaroMessageBox.Show("Linje er ikke markeret!\nMarker linje og prøv igen!", " www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    break;

                case "refresh":
                    // Both arguments are -1 for a plain refresh from the toolbar.
                    refresh(-1, -1);
                    break;
                case "exitform":
                    Close();
                    break;
                case "search":
                    this.SearchItem();
                    break;
                case "localmenu":
                    // The local menu toggles. Opening it puts focus in the menu, and closing it
                    // returns focus to the card list.
                    if (local_menu_splitter.Collapsed)
                    {
                        local_menu_splitter.Collapsed = false;
                        local_menu.Focus();
                    }
                    else
                    {
                        local_menu_splitter.Collapsed = true;
                        gridAbbList.Focus();
                    }
                    break;
            }
        }
    }
}
