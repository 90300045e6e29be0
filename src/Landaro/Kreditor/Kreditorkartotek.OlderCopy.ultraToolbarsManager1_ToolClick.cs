/*
 * Handles every click on the form's toolbar by switching on the lower-cased tool key and running
 * the matching creditor action. Add, edit, save, cancel and delete share one browse/edit state,
 * which is held in the toolbar buttons' enabled flags, the tab control and the group boxes. Add
 * and edit enable save and cancel and lock tabs 0 and 5; save, cancel and delete put the form back
 * into browse mode. The ReadOnly flag on eKreditorNr carries the add-or-edit choice into save. The
 * other keys open forms for the active creditor or posting, toggle the side menu, search, or
 * reload the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using GlobalCacheAll;
using GlobalForm;
using ToolLib;

namespace Landaro.Kreditor
{
    public partial class Kreditorkartotek : System.Windows.Forms.Form
    {
        #region Methods (1) 

        // Private Methods (1) 

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys are lower-cased first, so the case labels match whatever casing the
            // toolbar keys use. A key with no matching label does nothing here, apart from the
            // print button step after the switch.
            switch (e.Tool.Key.ToLower())
            {
                #region Menu

                case "exitform":
                    {
                        // Closing the form still lets the rest of this method run, including the
                        // print button step at its end.
                        Close();
                        break;
                    }
                case "delete":
                    {
                        // The whole toolbar is disabled while the delete runs, so other tool
                        // clicks are not handled during the confirmation and the database call. It
                        // is enabled again after the if block, whatever the outcome.
                        ultraToolbarsManager1.Enabled = false;
                        // A delete goes ahead only when there is an active row and exactly one row
                        // is selected. With no row or several selected rows, the code skips
                        // straight to the reset of the toolbar.
                        if (gridKreditor.ActiveRow != null && gridKreditor.Selected.Rows.Count == 1)
                        {
                            string debitor_id = gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString();
                            // The creditor number is checked before the user is asked anything. If
                            // the check fails, nothing is deleted, and the else branch says the
                            // creditor still has postings or open purchase orders.
                            if (GlobalFunctionsFunc.is_ok_to_delete_creditor(debitor_id))
                            {
                                DialogResult result1 = DialogResult.No;
                                result1 = MessageBox.Show("Vil du slette kreditor Konto Nr. ( " + debitor_id + " ) ?", " www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (result1 == DialogResult.Yes)
                                {
                                    // The row to delete comes from the binding source's current
                                    // item and not from the grid. Its index in the Kreditor table
                                    // is what DoDelete takes, along with the "Id" key column.
                                    DataRow row1 = ((DataRowView)bs_kreditor.Current).Row;
                                    int row_index = ds_kreditor.Tables["Kreditor"].Rows.IndexOf(row1); ;
                                    // Delete in SQL database
                                    int error = ToolLib.DbFunctionsAll.DoDelete(ds_kreditor.Tables["Kreditor"], row_index, "Id");
                                    // The database delete counts as done only when DoDelete
                                    // returns 1. Any other value leaves the in-memory table and
                                    // the grid as they are.
                                    if (error == 1)
                                    {
                                        // deleted
                                        // Delete dataset
                                        int pos = gridKreditor.ActiveRow.ListIndex - 1;
                                        // The grid position of the row above is read before
                                        // Delete, because the deletion changes which row is
                                        // active. For example, if the deleted row had ListIndex 3,
                                        // row 2 is activated afterwards. If it was the first row,
                                        // pos is -1 and no row is activated.
                                        ds_kreditor.Tables["Kreditor"].Rows[row_index].Delete();
                                        if (pos >= 0)
                                        {
                                            gridKreditor.Rows[pos].Activate();
                                            gridKreditor.Rows[pos].Selected = true;
                                        }
                                        // AcceptChanges commits the Deleted state, so the row
                                        // leaves the table for good. It will not come back as a
                                        // pending change in a later save.
                                        ds_kreditor.AcceptChanges();
                                    }
                                }
                            }
                            else
                            {
                                // Not empty
                                MessageBoxLandaro.Show("Kreditor slet!", "Kreditor " + debitor_id + " indeholder [Poster], [Åbne købs- ordre]" + "\n" + "\n" + "Slet afbrydes!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        ultraToolbarsManager1.Enabled = true;
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        // Back in browse mode, delete stays enabled only while the Kreditor table
                        // still has rows. Save and cancel are off because no edit is open.
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = ds_kreditor.Tables["Kreditor"].Rows.Count > 0;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        // The three group boxes are passed an empty string, the same value save
                        // and cancel pass when they leave edit mode. The other group boxes are not
                        // reset here.
                        DbFunctionsAll.SetMemGroupEnable(gb_creditor, "");
                        DbFunctionsAll.SetMemGroupEnable(gb_creditor_info, "");
                        DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "");
                        Refresh();
                        break;
                    }
                case "add":
                    {
                        // Stop Validation
                        val_kreditor.Validating -= new Infragistics.Win.Misc.ValidatingHandler(val_kreditor_Validating);

                        // Add mode turns off add, edit and delete and turns on save and cancel, so
                        // the new row can only be saved or cancelled.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;

                        // The form moves to tab 1 before tabs 0 and 5 are disabled, so the
                        // selected tab is never one that is locked.
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.Tabs[0].Enabled = false;
                        mcTab.Tabs[5].Enabled = false;

                        // Every column gets a value before the row is added, so no field of the
                        // new creditor is left empty. Id 0 stands until save, which stores the id
                        // returned by the insert in the row.
                        DataRow row1 = ds_kreditor.Tables["Kreditor"].NewRow();       // Indsætter ny linie
                        row1["Id"] = 0;
                        // The new creditor gets the active company from GlobalVar.ActiveId and,
                        // further down, the standard currency from GlobalVar.ActiveStdValuta.
                        row1["Company"] = GlobalVar.ActiveId;
                        row1["KreditorNr"] = "";
                        row1["Navn"] = "";
                        row1["Adresse1"] = "";
                        row1["Adresse2"] = "";
                        row1["PostNr"] = "";
                        row1["Bynavn"] = "";
                        row1["Telefon"] = "";
                        row1["SECVR"] = "";
                        row1["Email"] = "";
                        row1["Homepage"] = "";
                        row1["Valuta"] = GlobalVar.ActiveStdValuta;
                        row1["Kontakt"] = "";
                        row1["Gruppe"] = 0;
                        row1["Momskode"] = 2;
                        row1["InclMoms"] = false;
                        row1["EANNr"] = "";
                        row1["EANKontakt"] = "";
                        row1["Betalingskode"] = 0;
                        row1["Rentesats"] = 0.00M;
                        row1["UdskrivKontoudtog"] = false;
                        row1["Dim"] = "";
                        row1["VortNr"] = "";
                        row1["Tekst0"] = "";
                        row1["Tekst1"] = "";
                        row1["Tekst2"] = "";
                        row1["Tekst3"] = "";
                        row1["Tekst4"] = "";
                        row1["Tekst5"] = "";
                        row1["Tekst6"] = "";
                        row1["Tekst7"] = "";
                        row1["Tekst8"] = "";
                        row1["Tekst9"] = "";
                        row1["Num0"] = 0.00M;
                        row1["Num1"] = 0.00M;
                        row1["Num2"] = 0.00M;
                        row1["Num3"] = 0.00M;
                        row1["Num4"] = 0.00M;
                        row1["Num5"] = 0.00M;
                        row1["Num6"] = 0.00M;
                        row1["Num7"] = 0.00M;
                        row1["Num8"] = 0.00M;
                        row1["Num9"] = 0.00M;
                        // DateTime.Parse uses the current culture. Day and month are both 01, so
                        // the result is 1 January 1900 whichever order the culture uses.
                        row1["Date0"] = DateTime.Parse("01-01-1900");
                        row1["Date1"] = DateTime.Parse("01-01-1900");
                        row1["Date2"] = DateTime.Parse("01-01-1900");
                        row1["Date3"] = DateTime.Parse("01-01-1900");
                        row1["Date4"] = DateTime.Parse("01-01-1900");
                        row1["Date5"] = DateTime.Parse("01-01-1900");
                        row1["Date6"] = DateTime.Parse("01-01-1900");
                        row1["Date7"] = DateTime.Parse("01-01-1900");
                        row1["Date8"] = DateTime.Parse("01-01-1900");
                        row1["Date9"] = DateTime.Parse("01-01-1900");
                        row1["BankForslag"] = 0;
                        row1["is_active"] = 1;
                        // The row is added at the end of the table, and the grid's last row is
                        // then activated and selected. Save reads the row to store from
                        // bs_kreditor.Current.
                        ds_kreditor.Tables["Kreditor"].Rows.Add(row1);
                        gridKreditor.Rows[gridKreditor.Rows.Count - 1].Activate();              // Aktivere feltelt
                        gridKreditor.Rows[gridKreditor.Rows.Count - 1].Selected = true;         // Markere feltelt
                        gridKreditor.Refresh();
                        // The six group boxes are passed "enable" so their fields can be edited.
                        // Save and cancel later pass an empty string to the same six boxes.
                        DbFunctionsAll.SetMemGroupEnable(gb_creditor, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gb_creditor_info, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "enable");
                        DbFunctionsAll.SetMemGroupEnable(Gb_doc_import, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "enable");

                        // The eDim field can be edited only when LicenseUtils.ModDim is set. Edit
                        // applies the same rule.
                        if (LicenseUtils.ModDim)
                        {
                            eDim.Enabled = true;
                        }
                        else
                        {
                            eDim.Enabled = false;
                        }
                        // eKreditorNr is made editable only in add mode. Save reads this ReadOnly
                        // flag: false means an insert, and edit sets it to true, which means an
                        // update.
                        eKreditorNr.ReadOnly = false;
                        eKreditorNr.Focus();
                        eKreditorNr.Select(0, 0);

                        // Activate  validation
                        val_kreditor.Validating += new Infragistics.Win.Misc.ValidatingHandler(val_kreditor_Validating);

                        Refresh();
                        break;
                    }
                case "save":
                    {
                        // The wait cursor is set through Cursor.Current and is not set back
                        // anywhere in this case.
                        Cursor.Current = Cursors.WaitCursor;
                        // The row index and binding position are read before EndEdit and
                        // AcceptChanges. row_index is what later picks the dataset row to copy
                        // into the database table. pos_borebind is not read again in this case.
                        DataRow row1 = ((DataRowView)bs_kreditor.Current).Row;
                        int row_index = ds_kreditor.Tables["Kreditor"].Rows.IndexOf(row1);
                        int pos_borebind = bs_kreditor.Position;
                        string error = "";
                        // There are two levels of checks. The validator has to pass first, and
                        // then ValidateKreditor checks the number, group, currency and CVR fields.
                        // ValidateKreditor fills error with the reason it shows when a check
                        // fails.
                        if (val_kreditor.Validate(true, true).IsValid)
                        {
                            if (Validatecontent.ValidateKreditor(eKreditorNr.Text, eGruppe.Value.ToString(), eValuta.Text, eCVRNr.Text, ref error))
                            {
                                bool fa_isNew = false;
                                int selected_tab = mcTab.SelectedTab.Index;

                                // EndEdit pushes the values from the bound editors into the row,
                                // and AcceptChanges then clears the row's changed state. After
                                // this the dataset row is only a source of values, and the
                                // database table dt is what gets written.
                                bs_kreditor.EndEdit();
                                ds_kreditor.AcceptChanges();

                                if (!eKreditorNr.ReadOnly) fa_isNew = true;
                                using (db_conn conn = new db_conn(this.Name))
                                {
                                    // Opdatere SQL database
                                    string kreditornr = ds_kreditor.Tables["Kreditor"].Rows[row_index]["KreditorNr"].ToString();
                                    // The creditor is read again from the database by its number.
                                    // The copy and the write happen only when at most one row
                                    // matches. Two or more matches skip the write and show no
                                    // message.
                                    DataTable dt = db_creditor_func.get_creditor(kreditornr, conn.da);
                                    if (dt.Rows.Count <= 1)
                                    {
                                        string fejl = "";
                                        bool ok;
                                        // For a new creditor, an empty row is added to dt, so
                                        // there is a row 0 to copy into when the lookup found
                                        // nothing.
                                        if (fa_isNew)
                                        {
                                            DataRow rowfa = dt.NewRow();
                                            dt.Rows.Add(rowfa);
                                        }

                                        ok = true;
                                        // Each column of the database table is filled from the
                                        // column with the same name in the dataset row. The first
                                        // column that throws records its name and the exception
                                        // message in fejl and stops the loop. That leaves ok
                                        // false, and nothing is written.
                                        foreach (DataColumn dc in dt.Columns)
                                        {
                                            try
                                            {
                                                dt.Rows[0][dc.ColumnName] = ds_kreditor.Tables["Kreditor"].Rows[row_index][dc.ColumnName];
                                                ok = true;
                                            }
                                            catch (Exception Exp)
                                            {
                                                ok = false;
                                                fejl = dc.ColumnName + "\n\n" + Exp.Message;
                                                break;
                                            }
                                        }
                                        if (ok)
                                        {
                                            int error2 = 0;
                                            if (fa_isNew)
                                            {
                                                // For an insert, the value DoInsert_WOC returns is
                                                // written into the dataset row's id column, so a
                                                // later edit of the same row can update by id.
                                                error2 = DbFunctionsAll.DoInsert_WOC(dt, 0, 1, true, conn.cn);
                                                ds_kreditor.Tables["Kreditor"].Rows[row_index]["id"] = error2;
                                                ds_kreditor.AcceptChanges();
                                            }
                                            else
                                            {
                                                ds_kreditor.AcceptChanges();
                                                // An update writes row 0 of dt, matched on its "id"
                                                // column, through the connection opened above. The
                                                // value returned in error2 is not checked
                                                // afterwards.
                                                error2 = DbFunctionsAll.DoUpdate_WOC(dt, 0, 1, true, "id", conn.cn);
                                            }

                                            #region Enable
                                            // After a write the form returns to browse mode:
                                            // delete depends on there being rows, save and cancel
                                            // are off, and all six group boxes are passed an empty
                                            // string.
                                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                                            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = ds_kreditor.Tables["Kreditor"].Rows.Count > 0;
                                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                                            DbFunctionsAll.SetMemGroupEnable(gb_creditor, "");
                                            DbFunctionsAll.SetMemGroupEnable(gb_creditor_info, "");
                                            DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "");
                                            DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "");
                                            DbFunctionsAll.SetMemGroupEnable(Gb_doc_import, "");
                                            DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "");
                                            #endregion Enable
                                            mcTab.Tabs[0].Enabled = true;
                                            mcTab.Tabs[5].Enabled = true;
                                            // The form shows tab 0 again once tabs 0 and 5 are
                                            // enabled, the reverse of the order used when entering
                                            // add or edit mode.
                                            mcTab.SelectedTab = mcTab.Tabs[0];

                                            Refresh();
                                        }
                                        else
                                        {
                                            // When a column copy fails, the form still returns to
                                            // browse mode in the same way as after a write. It
                                            // then shows the failing column and the exception text
                                            // from fejl.
                                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                                            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = ds_kreditor.Tables["Kreditor"].Rows.Count > 0;
                                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                                            DbFunctionsAll.SetMemGroupEnable(gb_creditor, "");
                                            DbFunctionsAll.SetMemGroupEnable(gb_creditor_info, "");
                                            DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "");
                                            DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "");
                                            DbFunctionsAll.SetMemGroupEnable(Gb_doc_import, "");
                                            DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "");

                                            mcTab.Tabs[0].Enabled = true;
                                            mcTab.Tabs[5].Enabled = true;
                                            mcTab.SelectedTab = mcTab.Tabs[0];
                                            Refresh();
                                            MessageBoxLandaroUtil.Show("Advarsel", "Noget gik galt!" + "\n" + fejl, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When ValidateKreditor fails, the validator is run again and the
                                // error text is shown in a message box. The form stays in edit
                                // mode, so the user can correct the fields and save again.
                                val_kreditor.Validate(true, false);
                                MessageBox.Show("Fejl: " + error, "Datakontrol", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            // Update logic for grid
                            refresh_grid(true, false);
                        }
                        break;
                    }
                case "edit":
                    {
                        // Edit mode sets the same toolbar state as add mode, but it keeps the
                        // current row and does not create one.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        DbFunctionsAll.SetMemGroupEnable(gb_creditor, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gb_creditor_info, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "enable");
                        DbFunctionsAll.SetMemGroupEnable(Gb_doc_import, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "enable");

                        if (LicenseUtils.ModDim)
                        {
                            eDim.Enabled = true;
                        }
                        else
                        {
                            eDim.Enabled = false;
                        }

                        // Tabs 0, 4 and 5 cannot be used for editing, so the form moves to tab 1
                        // before tabs 0 and 5 are locked.
                        if (mcTab.SelectedTab.Index < 1 || mcTab.SelectedTab.Index == 4 || mcTab.SelectedTab.Index == 5)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[1];
                            mcTab.ActiveTab = mcTab.Tabs[1];
                        }

                        // Tabs 0 and 5 stay disabled until save or cancel enables them again.
                        mcTab.Tabs[0].Enabled = false;
                        mcTab.Tabs[5].Enabled = false;
                        Refresh();

                        eNavn.Focus();
                        eNavn.SelectAll();
                        // Making eKreditorNr read-only stops the number from being changed. Save
                        // reads this flag and updates the creditor instead of inserting it.
                        eKreditorNr.ReadOnly = true;

                        break;
                    }
                case "cancel":
                    {
                        // DoInsertUpdateCancel gets the binding source, the dataset, the Kreditor
                        // table name and the "id" key. The rest of this case then resets the
                        // toolbar, the group boxes and the tabs in the same way as a save.
                        DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs_kreditor, ds_kreditor, "Kreditor", 1, true, "id");
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = ds_kreditor.Tables["Kreditor"].Rows.Count > 0;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        DbFunctionsAll.SetMemGroupEnable(gb_creditor, "");
                        DbFunctionsAll.SetMemGroupEnable(gb_creditor_info, "");
                        DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "");
                        DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "");
                        DbFunctionsAll.SetMemGroupEnable(Gb_doc_import, "");
                        DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "");
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.Tabs[5].Enabled = true;
                        mcTab.SelectedTab = mcTab.Tabs[0];
                        val_kreditor.Validate(false);
                        Refresh();
                        break;
                    }
                case "printform":
                    {
                        // No action is taken for printform, whether or not the grid has visible
                        // rows.
                        if (gridKreditor.Rows.VisibleRowCount > 0)
                        {
                        }
                        break;
                    }
                case "transakt":
                    {
                        try
                        {
                            // Nothing happens when no posting row is active. Each of the other
                            // outcomes leads to a form or a message box.
                            if (gridPoster.ActiveRow != null)
                            {
                                // An empty TransAkt cell shows a message saying the transaction id
                                // does not exist. A null cell value throws on ToString, and the
                                // outer catch then shows the generic error message.
                                if (gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() != "")
                                {
                                    try
                                    {
                                        // The cell text is parsed as a long. For example, "1234"
                                        // opens TransAktShow with 1234 in its title, "0" or a
                                        // negative value shows the message that id 0 cannot be
                                        // shown, and "abc" throws, which the inner catch turns
                                        // into the generic error message.
                                        if (long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()) > 0)
                                        {
                                            TransAktShow frmTransAkt = new TransAktShow(long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()));
                                            frmTransAkt.Text = "TransaktionsId ( " + gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() + " )";
                                            // The transaction form opens as a non-modal child of
                                            // this form's MDI parent. The Top and Left values of 0
                                            // are set after StartPosition.
                                            frmTransAkt.MdiParent = this.MdiParent;
                                            frmTransAkt.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                                            frmTransAkt.Top = 0;
                                            frmTransAkt.Left = 0;
                                            frmTransAkt.Show();
                                        }
                                        else
                                        {
                                            MessageBox.Show("Transaktionsid 0 kan ikke vises!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Fejl, prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Transaktionsid findes ikke!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        catch
                        {
                            MessageBox.Show("Fejl, prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        break;
                    }
                case "udligninger":
                    {
                        try
                        {
                            // The active creditor row is used without a null check. If no row is
                            // active, the exception is caught below and the generic error message
                            // is shown. The dialog runs modally, opened with
                            // UdligningsPostType.KREDITOR, and is disposed as soon as it closes.
                            Udligninger_2 d = new Udligninger_2(gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString(), UdligningsPostType.KREDITOR, false);
                            d.Text = "Udligninger ( " + gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString() + " )";
                            d.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                            d.ShowDialog();
                            d.Dispose();
                            break;
                        }
                        catch
                        {
                            MessageBox.Show("Fejl, prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        break;
                    }
                case "documents":
                    {
                        // The documents form needs LicenseUtils.ModCrm. Without it, only the
                        // license message is shown. With the license but no active row, nothing
                        // happens.
                        if (LicenseUtils.ModCrm)
                        {
                            if (gridKreditor.ActiveRow != null)
                            {
                                // The documents form gets the module DocumentFromModule.Kreditor
                                // and the creditor number. Its header label shows the number and
                                // name taken from the same grid row.
                                Documents frm = new Documents(DocumentFromModule.Kreditor, DocumentFromSubModule.None, gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString(), "", false);
                                frm.lNavnDocumentFrom.Text = "Dokumenter: Kreditor (" + gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString() + ") " + gridKreditor.ActiveRow.Cells["Navn"].Value.ToString();
                                frm.ShowDialog();
                                frm.Dispose();
                            }
                        }
                        else
                        {
                            MessageBox.Show("LANDARO Licens tjek!" + "\n" + "Licens til CRM modul kræves til dette menupunkt!" + "\n" + "\n" + "Kontakt din LANDARO forhandler for yderligere information", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    }

                case "booked":
                    {
                        // Without a selected creditor row the user is asked to select one.
                        if (gridKreditor.ActiveRow != null && gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString() != "")
                        {
                            // The booked purchase documents form opens as a non-modal MDI child in
                            // the top-left corner, for the active creditor number, with 0 as its
                            // second argument.
                            PurchBooked frm = new PurchBooked(gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString(), 0);
                            frm.Text = "Bogførte Købsbilag " + gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString();
                            frm.MdiParent = this.MdiParent;
                            frm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                            frm.Top = 0;
                            frm.Left = 0;
                            frm.Show();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Debitor skal være markeret?", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    }
                case "search":
                    {
                        // SearchItem runs with no check on the active row or on the edit state.
                        SearchItem();
                        break;
                    }

                case "localmenu":
                    {
                        // The splitter toggles between collapsed and shown. Focus goes to the
                        // explorer bar when the panel opens and back to the grid when it closes.
                        if (ultraSplitter1.Collapsed)
                        {
                            ultraSplitter1.Collapsed = false;
                            ultraExplorerBarLeft.Focus();
                        }
                        else
                        {
                            ultraSplitter1.Collapsed = true;
                            gridKreditor.Focus();
                        }
                        break;
                    }
                case "refresh":
                    {
                        // refresh_grid gets the same arguments as the call made at the end of a
                        // successful validator check in save.
                        refresh_grid(true, false);
                        break;
                    }
                    #endregion Menu
            }
            // The statement after the switch runs for every tool key, matched or not. So the
            // account statement print button is enabled after any toolbar click, including delete,
            // cancel and exitform.
            buPrintKontoudtog.Enabled = true;
        }

        #endregion Methods 
    }
}
