/*
 * Handles every click on the creditor register's toolbar and switches on the clicked tool's key to
 * exit, add, edit, save, cancel or delete a creditor, or to open related windows for the selected
 * creditor. Add and edit put the form into an input state: add, edit and delete are disabled, save
 * and cancel are enabled, tabs 0 and 5 are locked, and the group box controls are enabled. Save
 * and cancel return the form to the read state. Whether the number editor eKreditorNr is read-only
 * is the shared flag that tells save whether the row being stored is new (add leaves it writable)
 * or existing (edit makes it read-only). Save copies the edited row of the Kreditor table in
 * ds_kreditor into a table freshly read from the database, then inserts or updates it there and
 * reloads the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
#nullable disable

namespace Landaro.Shared_forms
{
    public partial class Kreditorkartotek : Form
    {
        /// <summary>
        /// Runs once per tool click. After the switch it re-enables the three account statement and
        /// address label buttons on every click that returns normally.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
           // Moving focus to the tab control first takes it away from whichever editor had it,
           // before the tool's action runs.
           mcTab.Focus();

            // Keys are compared in lower case, so the case used for tool keys on the toolbar does
            // not affect which branch runs.
            switch (e.Tool.Key.ToLower())
            {
                case "exitform": // Click on toolbar Exit
                    Close();
                    break;
                case "delete": // Click on toolbar Delete
                    // The whole toolbar is disabled while the delete runs and is re-enabled below
                    // on every path, including when no row or several rows are selected.
                    ultraToolbarsManager1.Enabled = false;
                    // A delete is attempted only when there is an active row and exactly one row
                    // is selected; otherwise only the toolbar reset below happens.
                    if (gridKreditor.ActiveRow != null && gridKreditor.Selected.Rows.Count == 1)
                    {
                        string KreditorNo = gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString(); 
                        string sKreditorNo = gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString();

                        // When the creditor may not be deleted, no question is asked and the popup
                        // in the else branch is shown instead.
                        if (Landaro.Functions.GlobalFunctionsFunc.is_ok_to_delete_creditor(KreditorNo))
                        {
                            if (Utilities.LandaroMessageBox.Show("Vil du slette kreditor Konto Nr. ( " + KreditorNo + " ) ?",
                                " www.landaro.dk", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                // The row to delete is found through the binding source's current
                                // item and then located by position in the Kreditor table, because
                                // DoDelete and Rows[...] both work by table index.
                                DataRow drcurrent = ((DataRowView)bs_kreditor.Current).Row;
                                var tableindex = ds_kreditor.Tables["Kreditor"].Rows.IndexOf(drcurrent);
                                #region Delete

                                // A return value of 1 from DoDelete is treated as success. Only
                                // then is the in-memory row removed, so a failed database delete
                                // leaves the grid unchanged.
                                if (ToolLib.DbFunctionsAll.DoDelete(ds_kreditor.Tables["Kreditor"], tableindex, "Id") == 1)
                                {
                                    // The row above the deleted one is reselected. When the first
                                    // row is deleted, ListIndex is 0, ActiveId becomes -1 and no
                                    // row is reselected.
                                    int ActiveId = gridKreditor.ActiveRow.ListIndex - 1;
                                    ds_kreditor.Tables["Kreditor"].Rows[tableindex].Delete();
                                    if (ActiveId >= 0)
                                    {
                                        gridKreditor.Rows[ActiveId].Activate();
                                        gridKreditor.Rows[ActiveId].Selected = true;
                                    }
                                    ds_kreditor.AcceptChanges();
                                    Utilities.Log_files.AddToLandaroLog(Utilities.MainModuls.Kreditor, "KreditorKartotek",
                                        "Kreditor " + sKreditorNo + " - " + KreditorNo + " er blevet slettet");
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            Utilities.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kreditor slet!",
                                "Kreditor " + KreditorNo + " indeholder [Poster] og kan ikke slettes", "Slet Kreditor",
                                "KreditorKartotek", new Size(300, 200));
                        }
                    }
                    ultraToolbarsManager1.Enabled = true;
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    // Delete stays available only while at least one creditor row is left. With an
                    // empty table, the tool is disabled.
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = ds_kreditor.Tables["Kreditor"].Rows.Count > 0;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    // An empty argument sets the group box controls to the read state; add and
                    // edit pass "enable" for input.
                    SetGroupBosControlsStatus("");
                    Refresh();
                    break;
                case "add":

                    // how many templates are there for creditors
                    var sKreditorTemplate = "";
                    // Creditor templates decide the default values of the new row. With no
                    // templates the plain defaults below are used, with one template it is applied
                    // without asking, and with several the user picks one.
                    DataTable dt_creditor_templates = new DataTable();
                    {
                        // The connection is declared inside its own braces, so it is disposed when
                        // the block ends, before any template dialog is shown.
                        using var con = new DAL.db_conn(Name);
                        dt_creditor_templates = DAL.db_creditor_func.get_all_creditor_templates(Utilities.active_status.active, "Navn", con.da);
                    }
                    if (dt_creditor_templates.Rows.Count == 1)
                    {
                        sKreditorTemplate = dt_creditor_templates.Rows[0]["KreditorNr"].ToString();
                    }
                    else if (dt_creditor_templates.Rows.Count > 1)
                    {
                        // The selection dialog receives the loaded template table to fill its
                        // combo box from.
                        var rc_select_template_form = new Functions.select_creditor_template
                        {
                            dt_creditor_templates = dt_creditor_templates
                        };
                        var select_template_result = rc_select_template_form.ShowDialog();
                        if (select_template_result == DialogResult.OK)
                        {
                            // On OK the chosen template number is read from the dialog's combo
                            // box.
                            sKreditorTemplate = rc_select_template_form.cb_creditor_templates.Value.ToString();
                        }
                        else if (select_template_result == DialogResult.Cancel)
                        {
                            // Cancel, like any other dialog result, leaves the template number
                            // empty, so the default values below are used.
                            sKreditorTemplate = "";
                        }
                    }

                    val_kreditor.Validating -= val_kreditor_Validating; // remove event for suspending validating in method
                    // Switches the toolbar to the input state; only save and cancel stay usable
                    // until one of them is clicked.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    // Input always happens on tab 1, so the form moves there if another tab is
                    // shown.
                    if (mcTab.SelectedTab.Index != 1)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];
                    }
                    // Tabs 0 and 5 are locked during input and unlocked again by save and cancel.
                    mcTab.Tabs[0].Enabled = false;
                    mcTab.Tabs[5].Enabled = false;
                    // The new row is filled completely before it is added to the table on the line
                    // after the branches, so the grid never shows a half-initialised row.
                    DataRow drKreditor = ds_kreditor.Tables["Kreditor"].NewRow();
                    if (!string.IsNullOrEmpty(sKreditorTemplate)) // default values by template
                    {
                        // The template's settings are read from a Creditor_class built from the
                        // chosen template number. Identity, address and contact fields are
                        // cleared, so only settings such as currency, group, VAT and payment terms
                        // carry over.
                        var oCreditor = new Functions.Creditor_class(sKreditorTemplate);
                        // Id 0 is a placeholder. Save replaces it with the id returned by the
                        // database insert.
                        drKreditor["Id"] = 0;
                        // The creditor belongs to the company stored in GlobalVar.ActiveId.
                        drKreditor["Company"] = Utilities.GlobalVar.ActiveId;
                        drKreditor["KreditorNr"] = "";
                        drKreditor["Navn"] = "";
                        drKreditor["Adresse1"] = "";
                        drKreditor["Adresse2"] = "";
                        drKreditor["PostNr"] = "";
                        drKreditor["Bynavn"] = "";
                        drKreditor["Telefon"] = "";
                        drKreditor["SECVR"] = "";
                        drKreditor["Email"] = "";
                        drKreditor["Homepage"] = "";
                        drKreditor["Valuta"] = oCreditor.Valuta;
                        drKreditor["Kontakt"] = "";
                        drKreditor["Gruppe"] = oCreditor.Gruppe;
                        drKreditor["Momskode"] = oCreditor.Momskode;
                        drKreditor["InclMoms"] = oCreditor.InclMoms;
                        drKreditor["EANNr"] = "";
                        drKreditor["EANKontakt"] = "";
                        drKreditor["Betalingskode"] = oCreditor.Betalingskode;
                        drKreditor["Rentesats"] = oCreditor.Rentesats;
                        drKreditor["UdskrivKontoudtog"] = oCreditor.UdskrivKontoudtog;
                        drKreditor["Dim"] = oCreditor.Dim;
                        drKreditor["VortNr"] = "";
                        drKreditor["Tekst0"] = oCreditor.Tekst0;
                        drKreditor["Tekst1"] = oCreditor.Tekst1;
                        drKreditor["Tekst2"] = oCreditor.Tekst2;
                        drKreditor["Tekst3"] = oCreditor.Tekst3;
                        drKreditor["Tekst4"] = oCreditor.Tekst4;
                        drKreditor["Tekst5"] = oCreditor.Tekst5;
                        drKreditor["Tekst6"] = oCreditor.Tekst6;
                        drKreditor["Tekst7"] = oCreditor.Tekst7;
                        drKreditor["Tekst8"] = oCreditor.Tekst8;
                        drKreditor["Tekst9"] = oCreditor.Tekst9;
                        drKreditor["Num0"] = oCreditor.Num0;
                        drKreditor["Num1"] = oCreditor.Num1;
                        drKreditor["Num2"] = oCreditor.Num2;
                        drKreditor["Num3"] = oCreditor.Num3;
                        drKreditor["Num4"] = oCreditor.Num4;
                        drKreditor["Num5"] = oCreditor.Num5;
                        drKreditor["Num6"] = oCreditor.Num6;
                        drKreditor["Num7"] = oCreditor.Num7;
                        drKreditor["Num8"] = oCreditor.Num8;
                        drKreditor["Num9"] = oCreditor.Num9;
                        drKreditor["Date0"] = oCreditor.Date0;
                        drKreditor["Date1"] = oCreditor.Date1;
                        drKreditor["Date2"] = oCreditor.Date2;
                        drKreditor["Date3"] = oCreditor.Date3;
                        drKreditor["Date4"] = oCreditor.Date4;
                        drKreditor["Date5"] = oCreditor.Date5;
                        drKreditor["Date6"] = oCreditor.Date6;
                        drKreditor["Date7"] = oCreditor.Date7;
                        drKreditor["Date8"] = oCreditor.Date8;
                        drKreditor["Date9"] = oCreditor.Date9;
                        drKreditor["addresse_id"] = oCreditor.addresse_id;
                        drKreditor["Land"] = oCreditor.Land;
                        drKreditor["PopupNotat"] = oCreditor.PopupNotat;
                        drKreditor["LineText"] = oCreditor.LineText;
                        drKreditor["BankForslag"] = oCreditor.BankForslag;
                        drKreditor["is_active"] = oCreditor.is_active;
                        // A template vat_code of 0 or below is stored as -1. For example, a
                        // template value of 0 gives -1, and a value of 3 stays 3.
                        drKreditor["vat_code"] = (oCreditor.vat_code > 0 ? oCreditor.vat_code : -1);
                        drKreditor["email_p_default"] = "";
                        drKreditor["email_p_request"] = "";
                        drKreditor["email_p_requisition"] = "";
                        drKreditor["email_p_delivery_note"] = "";
                        drKreditor["invoice_line_type"] = oCreditor.invoice_line_type;
                        drKreditor["invoice_line_number"] = oCreditor.invoice_line_number;
                        drKreditor["invoice_line_action"] = oCreditor.invoice_line_action;
                        // use_for_template is set to 0 in both branches, so a creditor created
                        // from a template does not become a template itself.
                        drKreditor["use_for_template"] = 0;
                        drKreditor["PoDescriptionTags"] = oCreditor.PoDescriptionTags;
                        drKreditor["BankOcrLinje"] = oCreditor.BankOcrLinje;
                        drKreditor["BankOcrArtId"] = oCreditor.BankOcrArtId;
                        drKreditor["BankPaymentProposals"] = oCreditor.BankPaymentProposals;
                    }
                    else
                    {
                        // Without a template, the row gets fixed defaults. Columns not assigned
                        // here, such as Land, addresse_id or vat_code, keep whatever default the
                        // table's columns define.
                        drKreditor["Id"] = 0;
                        drKreditor["Company"] = Utilities.GlobalVar.ActiveId;
                        drKreditor["KreditorNr"] = "";
                        drKreditor["Navn"] = "";
                        drKreditor["Adresse1"] = "";
                        drKreditor["Adresse2"] = "";
                        drKreditor["PostNr"] = "";
                        drKreditor["Bynavn"] = "";
                        drKreditor["Telefon"] = "";
                        drKreditor["SECVR"] = "";
                        drKreditor["Email"] = "";
                        drKreditor["Homepage"] = "";
                        // The currency defaults to the active standard currency in
                        // GlobalVar.ActiveStdValuta.
                        drKreditor["Valuta"] = Utilities.GlobalVar.ActiveStdValuta;
                        drKreditor["Kontakt"] = "";
                        drKreditor["Gruppe"] = 0;
                        drKreditor["Momskode"] = 2;
                        drKreditor["InclMoms"] = false;
                        drKreditor["EANNr"] = "";
                        drKreditor["EANKontakt"] = "";
                        drKreditor["Betalingskode"] = 0;
                        drKreditor["Rentesats"] = 0.00m;
                        drKreditor["UdskrivKontoudtog"] = false;
                        drKreditor["Dim"] = "";
                        drKreditor["VortNr"] = "";
                        drKreditor["Tekst0"] = "";
                        drKreditor["Tekst1"] = "";
                        drKreditor["Tekst2"] = "";
                        drKreditor["Tekst3"] = "";
                        drKreditor["Tekst4"] = "";
                        drKreditor["Tekst5"] = "";
                        drKreditor["Tekst6"] = "";
                        drKreditor["Tekst7"] = "";
                        drKreditor["Tekst8"] = "";
                        drKreditor["Tekst9"] = "";
                        drKreditor["Num0"] = 0.00m;
                        drKreditor["Num1"] = 0.00m;
                        drKreditor["Num2"] = 0.00m;
                        drKreditor["Num3"] = 0.00m;
                        drKreditor["Num4"] = 0.00m;
                        drKreditor["Num5"] = 0.00m;
                        drKreditor["Num6"] = 0.00m;
                        drKreditor["Num7"] = 0.00m;
                        drKreditor["Num8"] = 0.00m;
                        drKreditor["Num9"] = 0.00m;
                        // Both the day and the month are 01, so the result is the same whether the
                        // culture reads the string as day-month or month-day.
                        drKreditor["Date0"] = DateTime.Parse("01-01-1900");
                        drKreditor["Date1"] = DateTime.Parse("01-01-1900");
                        drKreditor["Date2"] = DateTime.Parse("01-01-1900");
                        drKreditor["Date3"] = DateTime.Parse("01-01-1900");
                        drKreditor["Date4"] = DateTime.Parse("01-01-1900");
                        drKreditor["Date5"] = DateTime.Parse("01-01-1900");
                        drKreditor["Date6"] = DateTime.Parse("01-01-1900");
                        drKreditor["Date7"] = DateTime.Parse("01-01-1900");
                        drKreditor["Date8"] = DateTime.Parse("01-01-1900");
                        drKreditor["Date9"] = DateTime.Parse("01-01-1900");
                        drKreditor["BankForslag"] = 0;
                        // New creditors start as active.
                        drKreditor["is_active"] = 1;
                        drKreditor["email_p_default"] = "";
                        drKreditor["email_p_request"] = "";
                        drKreditor["email_p_requisition"] = "";
                        drKreditor["email_p_delivery_note"] = "";
                        drKreditor["use_for_template"] = 0;
                    }

                    // add new datarow and refresh grid
                    ds_kreditor.Tables["Kreditor"].Rows.Add(drKreditor);
                    // The new row is taken to be the grid's last row and is activated and selected
                    // for input. Save later locates the row to store through bs_kreditor.Current.
                    gridKreditor.Rows[gridKreditor.Rows.Count - 1].Activate();
                    gridKreditor.Rows[gridKreditor.Rows.Count - 1].Selected = true;
                    gridKreditor.Refresh();

                    // open controls for input 

                    SetGroupBosControlsStatus("enable");
                    // The dimension editor can be used only when the dimensions license is
                    // present; the same check is repeated in the edit branch.
                    if (Utilities.LicenseUtils.Dimensions)
                    {
                        eDim.Enabled = true;
                    }
                    else
                    {
                        eDim.Enabled = false;
                    }
                    // The creditor number is writable only while adding. Save reads this flag
                    // through !eKreditorNr.ReadOnly to decide between insert and update.
                    eKreditorNr.ReadOnly = false;
                    eKreditorNr.Focus();
                    // Places the caret at the start of the number field without selecting any
                    // text.
                    eKreditorNr.Select(0, 0);
                    // The validating handler is reattached only after the row is filled and focus
                    // has moved, so those steps run without it.
                    val_kreditor.Validating += val_kreditor_Validating; // add event for validating in method
                    Refresh();
                    break;
                case "save": // Click on toolbar Save 
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The row to save is resolved the same way as in delete: the binding source's
                    // current row mapped to its index in the Kreditor table.
                    DataRow drcurrent = ((DataRowView)bs_kreditor.Current).Row;
                    var tableindex = ds_kreditor.Tables["Kreditor"].Rows.IndexOf(drcurrent);
                    int CurIndex = bs_kreditor.Position;

                    string StrError = "";
                    // If the validator reports invalid input, nothing is saved and the form stays
                    // in the input state with save and cancel still enabled.
                    if (val_kreditor.Validate(true, true).IsValid)
                    {
                        // The VAT code is -1 when the combo box has no value. If its value is not
                        // an integer, TryParse sets iVatCode to 0.
                        var iVatCode = -1;
                        if (cb_vat_code.Value != null)
                        {
                            int.TryParse(cb_vat_code.Value.ToString(), out iVatCode);
                        }
                        // ValidateKreditor checks the number, group, currency, CVR number and VAT
                        // code against _dt_vat_code, and writes the reason for a failure into
                        // StrError, which the else branch shows.
                        if (Functions.Validatecontent.ValidateKreditor(eKreditorNr.Text, eGruppe.Value.ToString(), eValuta.Text, eCVRNr.Text, iVatCode.ToString(), ref StrError, _dt_vat_code))
                        {
                            bool newcreditor = false;
                            // EndEdit pushes pending editor values into the data row before it is
                            // read below; AcceptChanges then clears the row's change state in the
                            // dataset.
                            bs_kreditor.EndEdit();
                            ds_kreditor.AcceptChanges();

                            // A writable number field means the row came from add.
                            if (!eKreditorNr.ReadOnly)
                            {
                                newcreditor = true;
                            }
                            using var con = new DAL.db_conn(Name);
                            // The lookup reads the creditor by its number, including inactive
                            // creditors, so a number already used by an inactive creditor is also
                            // found.
                            DataTable dtCreditor =
                                DAL.db_creditor_func.get_creditor(
                                    ds_kreditor.Tables["Kreditor"].Rows[tableindex]["KreditorNr"].ToString(),
                                    false, //   get_active_only
                                    Utilities.active_status.all,   // get inactive too, so we don't add the creditor number twice
                                    con.da);
                            // Saving goes ahead only when at most one creditor has this number.
                            // With more than one, nothing is written and only the grid reload at
                            // the end of the branch runs.
                            if (dtCreditor.Rows.Count <= 1)
                            {
                                var errMsg = "";
                                if (newcreditor)
                                {
                                    // For a new creditor, a blank row is added to the table read
                                    // from the database, so the column copy below has a row to
                                    // write into.
                                    var drNewCreditor = dtCreditor.NewRow();
                                    dtCreditor.Rows.Add(drNewCreditor);
                                }
                                var SaveOk = true;
                                // Only columns present in both tables are copied from the edited
                                // row into row 0. The first column that throws stops the copy and
                                // records the column name and error text for the message shown on
                                // failure.
                                foreach (DataColumn dcKreditor in dtCreditor.Columns)
                                {
                                    try
                                    {
                                        if (ds_kreditor.Tables["Kreditor"].Columns.Contains(dcKreditor.ColumnName))
                                        {
                                            dtCreditor.Rows[0][dcKreditor.ColumnName] =
                                                ds_kreditor.Tables["Kreditor"].Rows[tableindex][dcKreditor.ColumnName];
                                            SaveOk = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        SaveOk = false;
                                        errMsg = dcKreditor.ColumnName + "\n\n" + ex.Message;
                                        break;
                                    }
                                }
                                if (SaveOk)
                                {
                                    int CreditorId = 0;
                                    if (newcreditor)//oprettes
                                    {
                                        // DoInsert_WOC returns the new id, which is written back
                                        // into the in-memory row so that later saves of the same
                                        // row update it instead of inserting again.
                                        CreditorId =
                                            ToolLib.DbFunctionsAll.DoInsert_WOC(dtCreditor, 0, 1, true, con.cn);
                                        ds_kreditor.Tables["Kreditor"].Rows[tableindex]["id"] = CreditorId;
                                        ds_kreditor.AcceptChanges();
                                    }
                                    else
                                    {
                                        ds_kreditor.AcceptChanges();
                                        // Existing creditors are updated using "id" as the key
                                        // column.
                                        CreditorId = ToolLib.DbFunctionsAll.DoUpdate_WOC(dtCreditor, 0, 1, true, "id", con.cn);
                                    }

                                    // After a successful save, the toolbar, group box controls and
                                    // tabs return to the read state, and the form shows tab 0.
                                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled =
                                        ds_kreditor.Tables["Kreditor"].Rows.Count > 0;
                                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                                    SetGroupBosControlsStatus("");
                                    mcTab.Tabs[0].Enabled = true;
                                    mcTab.Tabs[5].Enabled = true;
                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                    Refresh();
                                }
                                else
                                {
                                    // After a failed column copy, the form is also returned to the
                                    // read state before the warning naming the failing column is
                                    // shown, so input mode ends either way.
                                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled =
                                        ds_kreditor.Tables["Kreditor"].Rows.Count > 0;
                                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                                    SetGroupBosControlsStatus("");
                                    mcTab.Tabs[0].Enabled = true;
                                    mcTab.Tabs[5].Enabled = true;
                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                    Refresh();

                                    Utilities.LandaroMessageBox.Show("Noget gik galt!\n" + errMsg, "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                var KreditorNo = eKreditorNr.Text;
                                var CreditorName = eNavn.Text;
                                if (newcreditor)
                                {
                                    // A creation log entry is written only for a new creditor,
                                    // using the number and name as they stand in the editors.
                                    Utilities.Log_files.AddToLandaroLog(Utilities.MainModuls.Kreditor, "KreditorKartotek", "Kreditor " + CreditorName + " - " + KreditorNo + " er blevet oprettet");
                                }
                            }

                            // The grid is reloaded after every save that passed both validations,
                            // which also replaces the in-memory rows with the stored data.
                            refresh_grid(true, false);
                        }
                        else
                        {
                            // Revalidates so the validator shows its state again before the
                            // ValidateKreditor error text is displayed.
                            val_kreditor.Validate(true, false);
                            Utilities.LandaroMessageBox.Show("Fejl: " + StrError, "Datakontrol",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    break;
                }
                case "edit": // Click on toolbar Edit
                    // Switches the toolbar to the input state, as add does, but keeps the current
                    // row instead of creating one.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    SetGroupBosControlsStatus("enable");
                    if (Utilities.LicenseUtils.Dimensions)
                    {
                        eDim.Enabled = true;
                    }
                    else
                    {
                        eDim.Enabled = false;
                    }
                    // The currency is locked for a creditor whose number is in
                    // CreditorHasPostList, and can be changed otherwise.
                    if (CreditorHasPostList.Contains(eKreditorNr.Text))
                    {
                        eValuta.Enabled = false;
                    }
                    else
                    {
                        eValuta.Enabled = true;
                    }
                    // Tabs 0, 4 and 5 are not edit tabs. From those tabs the form moves to tab 1
                    // so the editors can be seen.
                    if (mcTab.SelectedTab.Index < 1 || mcTab.SelectedTab.Index == 4 || mcTab.SelectedTab.Index == 5)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = (mcTab.Tabs[1]);
                    }
                    // Tabs 0 and 5 are locked during editing, as during add.
                    mcTab.Tabs[0].Enabled = false;
                    mcTab.Tabs[5].Enabled = false;
                    Refresh();
                    eNavn.Focus();
                    eNavn.SelectAll();
                    // Making the number read-only both prevents renumbering an existing creditor
                    // and tells save to update instead of insert.
                    eKreditorNr.ReadOnly = true;
                    break;
                case "cancel": // Click on toolbar Cancel
                    // DoInsertUpdateCancel receives the binding source, the dataset, the table
                    // name and the "id" key column to undo the pending add or edit of the current
                    // row.
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs_kreditor, ds_kreditor, "Kreditor", 1, true, "id");
                    // Cancel returns the toolbar, group box controls and tabs to the read state
                    // and shows tab 0.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = ds_kreditor.Tables["Kreditor"].Rows.Count > 0;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    SetGroupBosControlsStatus("");
                    mcTab.Tabs[0].Enabled = true;
                    mcTab.Tabs[5].Enabled = true;
                    mcTab.SelectedTab = mcTab.Tabs[0];
                    // Validate(false) runs the validator again after the input was undone, before
                    // the form is refreshed.
                    val_kreditor.Validate(false);
                    Refresh();
                    break;
                case "printform": // Click on toolbar for PrintOut
                    // The print tool only checks for visible rows here.
                    if (gridKreditor.Rows.VisibleRowCount <= 0)
                    {
                        break;
                    }
                    break;
                case "transakt":
                    try
                    {
                        // Acts on the active row of the postings grid, not the creditor grid. With
                        // no active row, nothing happens.
                        if (gridPoster.ActiveRow != null)
                        {
                            // An empty TransAkt cell gets an information message instead of a
                            // window.
                            if (gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() != "")
                            {
                                try
                                {
                                    // Only a transaction id above 0 opens a window. 0 or a
                                    // negative value gets the message in the else branch, and text
                                    // that does not parse as a long is caught by the inner catch.
                                    if (long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()) > 0)
                                    {
                                        // The transaction window is opened without blocking, as a
                                        // child of this form's MDI parent, with the id in its
                                        // title.
                                        new Landaro.Functions.TransAktShow(long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()))
                                        {
                                            Text = "TransaktionsId ( " + gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() + " )",
                                            MdiParent = MdiParent,
                                            StartPosition = FormStartPosition.CenterScreen,
                                            Top = 0,
                                            Left = 0
                                        }.Show();
                                    }
                                    else
                                    {
                                        Utilities.LandaroMessageBox.Show("Transaktionsid 0 kan ikke vises!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                catch
                                {
                                    Utilities.LandaroMessageBox.Show("Fejl, prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                Utilities.LandaroMessageBox.Show("Transaktionsid findes ikke!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    catch
                    {
                        Utilities.LandaroMessageBox.Show("Fejl, prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "udligninger": // Click on menu Udligninger

                    try
                    {
                        // With no active creditor row, reading its cells throws and the catch
                        // below shows the error message.
                        var rc_form = new Functions.Udligninger_2(gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString(), Utilities.UdligningsPostType.Kreditor, false)
                        {
                            Text = "Udligninger ( " + gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString() + " )",
                            StartPosition = FormStartPosition.CenterScreen
                        };
                        // The window is modal and is disposed as soon as it closes.
                        rc_form.ShowDialog();
                        ((Form)rc_form).Dispose();
                    }
                    catch
                    {
                        Utilities.LandaroMessageBox.Show("Fejl, prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "documents":
                    // Documents are available only with the documents license; without it an
                    // information message is shown.
                    if (Utilities.LicenseUtils.Documents)
                    {
                        if (gridKreditor.ActiveRow == null)
                            break;

                        // The documents popup is opened for the active creditor's number, with its
                        // number and name in the label and deletion of documents allowed.
                        var documents = new DocumentsPopup(Utilities.DocumentFromModule.Kreditor, Utilities.DocumentFromSubModule.None, gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString(), "")
                        {
                            lNavnDocumentFrom = { Text = "Dokumenter: Kreditor (" + gridKreditor.ActiveRow.Cells["KreditorNr"].Value + ") " + gridKreditor.ActiveRow.Cells["Navn"].Value },
                            AutoOpenSingleDoc = false,
                            AllowDelete = true,
                            DocFolderPath = "",
                            Prefix = ""
                        };
                        // The popup is modal and is disposed when it closes.
                        documents.ShowDialog();
                        documents.Dispose();
                    }
                    else
                    {
                        Utilities.LandaroMessageBox.Show("LANDARO Licens tjek!\nLicens til dokumenter kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "booked": // Click on menu Postliste

                    // Requires an active creditor row with a non-empty number; otherwise a desktop
                    // alert is shown.
                    if (gridKreditor.ActiveRow != null && gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString() != "")
                    {
                        // The unique stamp from UnikFormStamp is stored in the window's Tag, so
                        // each opened window carries its own tag.
                        var sTag = Utilities.tools.UnikFormStamp();
                        // Opens the order form as a postings list limited to this one creditor,
                        // with SingleAnnexNo 0 and IsArchive true, as a child of the main form at
                        // the top left corner.
                        Form TransakciontPopup = new PurchaseOrder
                        {
                            OrderFormType = Utilities.OrderFormType.PostingsList,
                            SingleCreditorNo = gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString(),
                            SingleAnnexNo = 0, //single creditor selected,
                            IsArchive = true,
                            Text = "Faktura",
                            Tag = sTag,
                            MdiParent = Utilities.GlobalVar.MainForm,
                            StartPosition = FormStartPosition.Manual,
                            Top = 0,
                            Left = 0
                        };
                        // Shown without blocking, so several postings lists can be open beside the
                        // register.
                        TransakciontPopup.Show();
                    }
                    else
                    {
                        Utilities.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Bogførte bilag",
                            "Kreditor skal være markeret?", "Bogførte bilag", "KreditorKartotek",
                            new Size(300, 200));
                    }
                    break;
                case "search": // Click on toolbar Find record
                    SearchItem();
                    break;
                case "localmenu": // toggle LocalMenuSplitPanel
                    // Toggles the local menu panel and moves focus to the side that remains
                    // visible: the explorer bar when the panel opens, the creditor grid when it
                    // collapses.
                    if (Local_menu_splitter.Collapsed)
                    {
                        Local_menu_splitter.Collapsed = false;
                        ultraExplorerBarLeft.Focus();
                    }
                    else
                    {
                        Local_menu_splitter.Collapsed = true;
                        gridKreditor.Focus();
                    }
                    break;
                case "refresh": // Click on toolbar Refresh
                    // Reloads the grid with the same arguments that save uses after storing.
                    refresh_grid(true, false);
                    break;
                case "period":
                    this.ToolClick_Periode();
                    break;
                case "records_documents":
                    this.ToolClick_records_documents();
                    break;
            }

            // These buttons are enabled after every tool click, whatever branch ran.
            this.bu_internal_account_statement.Enabled = true;
            this.bu_external_account_statement.Enabled = true;
            this.btn_adr_lbl.Enabled = true;

        }

    }
}
