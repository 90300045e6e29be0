/*
 * Event handlers and helpers for the chart-of-accounts form: opening and counting documents
 * attached to the selected posting, changing an account number, validating account inputs, keeping
 * the month period range ordered, and laying out the drop-down and budget grids. The document
 * features read the active row of gridPoster, and GetDocumentSettings turns its PostType into
 * module, sub-module, item and link values that the popup and the existence check both use. The
 * account-number change, the period combos and the budget grid end by calling GetData or
 * get_budget_date, so their changes show up on screen. The period handlers share the fields
 * period_from_month and period_to_month.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using Landaro.Reports;
using System.Drawing;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using GlobalCacheAll;
using Landaro.Functions;
using Landaro.Parameters;
using Infragistics.Documents.Excel;

namespace Landaro.Shared_forms {
    public partial class ChartOfAccounts : Form {

        void ToolClick_Documents() {
            // Without the documents license, no row is read and only a desktop alert is shown.
            if (LicenseUtils.Documents) {
                // Index is checked as well as null so that a row with a negative index does not
                // reach the cell lookups below.
                if (gridPoster.ActiveRow != null && gridPoster.ActiveRow.Index >= 0) {
                    string unique_guid = Convert.ToString(gridPoster.ActiveRow.Cells["unique_guid"].Value);
                    string PostType = Convert.ToString(gridPoster.ActiveRow.Cells["PostType"].Value);
                    DocumentFromModule FromModule = new DocumentFromModule();
                    DocumentFromSubModule FromSubModule = new DocumentFromSubModule();
                    string ItemNo = "";
                    string FromLinkId = "";
                    // The ref arguments start as new enum values and empty strings;
                    // GetDocumentSettings overwrites the module and sub-module and may leave
                    // ItemNo empty when no matching posting is found.
                    GetDocumentSettings(PostType, unique_guid, ref FromModule, ref FromSubModule, ref ItemNo, ref FromLinkId);
                    DocumentsPopup frm = new DocumentsPopup(FromModule, FromSubModule, ItemNo, FromLinkId);
                    // The popup caption joins the voucher number, account number and text of the
                    // active row, for example voucher 17 on account 1000 with text "Rent" reads
                    // "... BilagsNr: 17 (1000 - Rent)".
                    frm.lNavnDocumentFrom.Text = "Dokumenter: BilagsNr: " + gridPoster.ActiveRow.Cells["BilagsNr"].Value.ToString() + " (" + gridPoster.ActiveRow.Cells["KontoNr"].Value.ToString() + " - " + gridPoster.ActiveRow.Cells["Tekst"].Value.ToString() + ")";
                    frm.AutoOpenSingleDoc = false;
                    frm.AllowDelete = false;
                    frm.DocFolderPath = ""; //if blank, use path from company setup
                    frm.Prefix = ""; //if blank, use prefix from company setup
                    // ShowDialog blocks until the popup closes, so the recount below already sees
                    // any documents added in it.
                    frm.ShowDialog();
                    // Refreshes the ribbon's document button, since the count may have changed
                    // while the popup was open.
                    CheckContainDocument();
                }
                else LandaroMessageBox.Show("Vælg en linje, og prøv igen!", "Linje ikke valgt!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            else {
                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Licens til dokumenter", "Licens til dokumenter kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "Dokumenter", "Dokumenter", new Size(300, 200));
            }
        }

        /// <summary>
        /// Updates the "documents" ribbon tool to show whether the active posting row has documents
        /// and how many, using the same key mapping as the popup so both refer to the same records.
        /// </summary>
        void CheckContainDocument() {
            // When Use_Documents is false nothing is queried and the ribbon tool keeps its
            // previous state.
            if (Use_Documents) {
                // The connection is scoped to this lookup and disposed as soon as the ribbon has
                // been updated.
                using (db_conn dba = new db_conn(this.Name)) {
                    bool Documents_Exits = false;
                    int NumberOfDocuments = 0;

                    // Reads the active row without a null check, so callers must make sure
                    // gridPoster has an active row.
                    string unique_guid = Convert.ToString(gridPoster.ActiveRow.Cells["unique_guid"].Value);
                    string PostType = Convert.ToString(gridPoster.ActiveRow.Cells["PostType"].Value);
                    DocumentFromModule FromModule = new DocumentFromModule();
                    DocumentFromSubModule FromSubModule = new DocumentFromSubModule();
                    string ItemNo = "";
                    string FromLinkId = "";
                    GetDocumentSettings(PostType, unique_guid, ref FromModule, ref FromSubModule, ref ItemNo, ref FromLinkId);
                    // The enums are passed as their integer values; NumberOfDocuments is filled
                    // through ref next to the yes/no result.
                    Documents_Exits = db_documents_func.document_exist_on_FromLinkId((int)FromModule, (int)FromSubModule, FromLinkId, dba.da, ref NumberOfDocuments);
                    // Both icon variants are passed, so RibbonMenu can choose the one that matches
                    // Documents_Exits.
                    RibbonMenu.Documents(ultraToolbarsManager1, "documents", Documents_Exits, NumberOfDocuments, _image_documents_exits, _image_documents);
                }
            }
        }
        /// <summary>
        /// Fills the four ref values from the posting type and the active gridPoster row. Both
        /// ToolClick_Documents and CheckContainDocument depend on it, so changing a mapping here
        /// changes where documents are stored and where they are looked up.
        /// </summary>
        void GetDocumentSettings (string PostType, string unique_guid, ref DocumentFromModule FromModule, ref DocumentFromSubModule FromSubModule, ref string ItemNo, ref string FromLinkId) {
            switch (PostType) {
                // For "K", the line guid of the active row serves as both the item number and the
                // link id.
                case "K": //Kreditor
                    FromModule = DocumentFromModule.Buyers;
                    FromSubModule = DocumentFromSubModule.Invoice;
                    ItemNo = Convert.ToString(gridPoster.ActiveRow.Cells["unique_guid_line"].Value);
                    FromLinkId = Convert.ToString(gridPoster.ActiveRow.Cells["unique_guid_line"].Value);
                    break;
                case "L": //Lager
                    FromModule = DocumentFromModule.Storage;
                    FromSubModule = DocumentFromSubModule.Stocked_Inventory;
                    // For "L", the item number is the KontoNr of the Krepost record of the active
                    // company whose unique_guid matches; if none matches, ItemNo keeps the
                    // caller's value.
                    using (LandaroStdDirectoriesEntities dc = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"))) {
                        var tlk = dc.Krepost.Where(w => w.Company == GlobalVar.ActiveId && w.unique_guid == unique_guid).FirstOrDefault();
                        if (tlk != null) {
                            ItemNo = tlk.KontoNr;
                        }
                    }
                    // Storage and "F" postings link documents by voucher number rather than by
                    // line guid.
                    FromLinkId = Convert.ToString(gridPoster.ActiveRow.Cells["BilagsNr"].Value);
                    break;
                case "F": //Debitor
                    FromModule = DocumentFromModule.Sellers;
                    FromSubModule = DocumentFromSubModule.Stocked_Inventory;
                    // The "F" case differs from "L" only in the module and in reading the Debpost
                    // table for the item number.
                    using (LandaroStdDirectoriesEntities dc = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"))) {
                        var tlk = dc.Debpost.Where(w => w.Company == GlobalVar.ActiveId && w.unique_guid == unique_guid).FirstOrDefault();
                        if (tlk != null) {
                            ItemNo = tlk.KontoNr;
                        }
                    }
                    FromLinkId = Convert.ToString(gridPoster.ActiveRow.Cells["BilagsNr"].Value);
                    break;

                // Any other posting type, including an empty one, uses the "K" keys but with the
                // None sub-module, so its documents are kept apart from the invoice documents.
                default:
                    FromModule = DocumentFromModule.Buyers;
                    FromSubModule = DocumentFromSubModule.None;
                    ItemNo = Convert.ToString(gridPoster.ActiveRow.Cells["unique_guid_line"].Value);
                    FromLinkId = Convert.ToString(gridPoster.ActiveRow.Cells["unique_guid_line"].Value);
                    break;
            }

        }


        /// <summary>
        /// In every branch eCountSetup is enabled; its text is cleared unless the chosen type is
        /// "Sammentælling", which keeps an entered setup value.
        /// </summary>
        void tKontoType_SelectedValueChanged (object sender, EventArgs e) {

            if (CbxAccountType.Text == "Overskrift" | CbxAccountType.Text == "Sammentælling" | CbxAccountType.Text == "Sideskift") {

                if (CbxAccountType.Text == "Sammentælling") {
                    eCountSetup.Enabled = true;
                }
                else {
                    eCountSetup.Enabled = true;
                    eCountSetup.Text = "";
                }

            }
            else {
                eCountSetup.Enabled = true;
                eCountSetup.Text = "";
            }

            // Runs after the text has been adjusted so the edit controls reflect the new account
            // type.
            SetEditControls();

        }

        /// <summary>
        /// Sets up the "from account" drop-down so that only KontoNr, Beskrivelse and KontoType
        /// show, in that order, and a click selects a single whole row.
        /// </summary>
        void tbCFrom_InitializeLayout (object sender, InitializeLayoutEventArgs e) {

            int gridnum = 0;
            tbCFrom.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            tbCFrom.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand band = e.Layout.Bands[0];
            // Every column is hidden first and then passed to GridFilter.@default; only the three
            // columns set up below are shown again.
            for (int i = 0; i <= band.Columns.Count - 1; ++i) {
                band.Columns [i].Hidden = true;
                GridFilter.@default = band.Columns [i];
            }
            // gridnum counts up from 1, giving the three columns visible positions 1, 2 and 3.
            gridnum += 1;
            band.Columns ["KontoNr"].Header.Caption = "KontoNr";
            band.Columns ["KontoNr"].Width = 60;
            band.Columns ["KontoNr"].Header.VisiblePosition = gridnum;
            band.Columns ["KontoNr"].Hidden = false;
            band.Columns ["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            gridnum += 1;
            band.Columns ["Beskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns ["Beskrivelse"].Width = 220;
            band.Columns ["Beskrivelse"].Header.VisiblePosition = gridnum;
            band.Columns ["Beskrivelse"].Hidden = false;
            band.Columns ["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            gridnum += 1;
            band.Columns ["KontoType"].Header.Caption = "Kontotype";
            band.Columns ["KontoType"].Width = 90;
            band.Columns ["KontoType"].Header.VisiblePosition = gridnum;
            band.Columns ["KontoType"].Hidden = false;
            band.Columns ["KontoType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        }

        /// <summary>
        /// Checks the chosen from-account against the current account number; a valid choice also
        /// sets the "to" field to the current account.
        /// </summary>
        void tbCFrom_AfterCloseUp (object sender, EventArgs e) {
            try {
                // Both texts must parse as Int32; empty, non-numeric or out-of-range text throws
                // and ends in the generic error message below.
                Int32 toAccNr = Convert.ToInt32(tKontoNr.Text);
                Int32 fromAccNr = Convert.ToInt32(tbCFrom.Text);
                // For example, with tKontoNr "1000" and a choice of "2000", the choice is
                // rejected, the field is cleared and focus goes back to it so the user can choose
                // again.
                if (fromAccNr > toAccNr) {
                    LandaroMessageBox.Show("Fra konto " + fromAccNr + " er større end " + toAccNr);
                    tbCFrom.Text = "";
                    this.ActiveControl = tbCFrom;
                }
                else {
                    tbCTo.Text = tKontoNr.Text;
                }
            }
            catch {
                LandaroMessageBox.Show("Fejl i konto valg ");
            }
        }

        /// <summary>
        /// Renames the current account (tKontoNr) to the number in eNytKontoNr. It stops early if
        /// any open journal remains or the new number already exists.
        /// </summary>
        void bNytKontoNr_Click (object sender, EventArgs e) {

            //findes der stadig ikke afsluttede KasseKladder i systemet?
            if (DBKasseKladdeFunc.HarÅbneKladder() == false) {
                if (DBFinansKontiFunc.FinansKontoFindes(eNytKontoNr.Text) == false) {
                    //er der ikke poster på kontoen kan det laves helt uden de andre steder i systemet
                    if (DBFinansKontiFunc.HarFinansKontoPoster(tKontoNr.Text) == false) {
                        if (DBFinansKontiFunc.RetKontoNr(tKontoNr.Text, eNytKontoNr.Text)) {
                            LandaroMessageBox.Show("Kontonummerændringen er gennemført");
                            Log_files.AddToLandaroLog(MainModuls.Finans, "ChartOfAccounts", "Finanskonto " + tKontoNr.Text + " er ændret til " + eNytKontoNr.Text);
                        }
                    }
                    else {
                        // With postings, the postings are renamed before the account itself, so a
                        // failed account rename can be reversed below.
                        if (DBFinansKontiFunc.RetKontoNrPoster(tKontoNr.Text, eNytKontoNr.Text)) {
                            if (DBFinansKontiFunc.RetKontoNr(tKontoNr.Text, eNytKontoNr.Text)) {
                                // Journal lines are renamed as both account and counter-account,
                                // but only when journal postings exist at all.
                                if (DBKasseKladdeFunc.HarKladdePoster()) {
                                    DBKasseKladdeFunc.RetKontoFinans(tKontoNr.Text, eNytKontoNr.Text);
                                    DBKasseKladdeFunc.RetModkontoFinans(tKontoNr.Text, eNytKontoNr.Text);
                                }
                                // Opening-balance and budget postings are renamed whether or not
                                // journal postings exist.
                                DBKasseKladdeFunc.RetPrimoPoster(tKontoNr.Text, eNytKontoNr.Text);
                                DBKasseKladdeFunc.RetBudgetPoster(tKontoNr.Text, eNytKontoNr.Text);
                                LandaroMessageBox.Show("Kontonummerændringen er gennemført");
                                Log_files.AddToLandaroLog(MainModuls.Finans, "ChartOfAccounts", "Finanskonto " + tKontoNr.Text + " er ændret til " + eNytKontoNr.Text);
                            }
                            else {
                                // Reverses the posting rename by swapping the arguments, so
                                // postings are not left on a number whose account was never
                                // renamed.
                                DBFinansKontiFunc.RetKontoNrPoster(eNytKontoNr.Text, tKontoNr.Text);
                                LandaroMessageBox.Show("Kontonummerændringen kunne ikke gennemføres");
                            }
                        }
                        else {
                            LandaroMessageBox.Show("Kontonummerændringen kunne ikke gennemføres");
                        }
                    }
                }
                else {
                    LandaroMessageBox.Show("Det angivne 'Nye' Kontonummer findes i forvejen, Kontonummerændring afbrydes");
                }
            }
            else {
                LandaroMessageBox.Show("Der er åbne kassekladder i systemet, Kontonummerændring afbrydes");
            }

            // On every path, including the aborted ones, the rename controls are hidden and the
            // new-number field cleared.
            lNytKontoNr.Visible = false;
            eNytKontoNr.Visible = false;
            bNytKontoNr.Visible = false;
            eNytKontoNr.Text = "";

            // Reloads the data at the active account's list position so the grid shows the result;
            // this reads gridKonti.ActiveRow, so an active account row is needed.
            int RetIndex = gridKonti.ActiveRow.ListIndex;
            GetData(RetIndex, false);

        }

        void tKontoNr_TextChanged (object sender, EventArgs e) {   
        }

        /// <summary>
        /// Runs on every text change; any non-empty text that Convert.ToInt32 rejects brings up a
        /// warning, for example "12a", or "99999999999", which overflows Int32. The text itself is
        /// left unchanged.
        /// </summary>
        void eNytKontoNr_TextChanged (object sender, EventArgs e) {

            if (eNytKontoNr.Text != "") {
                try {
                    Convert.ToInt32(eNytKontoNr.Text);
                }
                catch {
                    LandaroMessageBox.Show("Kontonr må kun indeholde tal !!! ");
                }

            }


        }

        /// <summary>
        /// Tab 1 refreshes the edit controls and tab 3 enables the "transakt" tool only when
        /// gridPoster has rows; the other tabs, apart from tab 1, disable the tool.
        /// </summary>
        void mcTab_SelectedTabChanged (object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e) {
            try {
                if (mcTab.SelectedTab != null) {

                    // Tab 1 leaves the "transakt" tool as it was.
                    if (mcTab.SelectedTab.Index == 1) {
                        SetEditControls();
                    }
                    else if (mcTab.SelectedTab.Index == 3) {
                        if (gridPoster.Rows.Count > 0) {
                            this.ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = true;
                        }
                        else {
                            this.ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = false;
                        }
                    }
                    else {
                        this.ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = false;
                    }

                }
            }
            catch (Exception Ex) {
                string MsgStr = "";
                // Gathering diagnostic details has its own try, so a failure while reading the
                // current account still lets the original exception be logged, with an empty
                // detail string.
                try {
                    DataRow tmpRow = ((DataRowView)_bsFinans.Current).Row;
                    // Finds the current binding-source row in the FinansKonti table in order to
                    // read its account_no.
                    int indexBalace = _dsFinans.Tables["FinansKonti"].Rows.IndexOf(tmpRow);
                    // Get the account number of the selected account:
                    string KontoNr = _dsFinans.Tables["FinansKonti"].Rows[indexBalace]["account_no"].ToString();

                    MsgStr = Environment.NewLine +
                                        "mcTab.SelectedTab: " + mcTab.SelectedTab + Environment.NewLine +
                                        "gridPoster.Rows.Count: " + gridPoster.Rows.Count.ToString() + Environment.NewLine +
                                        "account_no: " + KontoNr + Environment.NewLine;
                }
                catch {
                }

                // The timestamp string is made safe for use as a name: slashes and spaces become
                // underscores and colons are removed.
                Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")), "ChartOfAccounts.cs mcTab_SelectedTabChanged (#transakt)", Ex, MsgStr);

            }
        }

        void mcTab_Click (object sender, EventArgs e) {
        }

        void BeforeColumnChooserDisplayed_konti (object sender, BeforeColumnChooserDisplayedEventArgs e) {

            // Both column-chooser handlers pass the same arguments to GridColumnChooser and differ
            // only in which grid and display settings they pass.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_konti, gridKonti, this.Name, e, df_grid_display_konti);

        }

        void BeforeColumnChooserDisplayed_poster (object sender, BeforeColumnChooserDisplayedEventArgs e) {

            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_poster, gridPoster, this.Name, e, df_grid_display_poster);

        }

        /// <summary>
        /// Dispatches on the name of the control being validated. Each check runs only if the
        /// control is editable and no earlier rule has already marked it invalid, so an earlier
        /// message is not overwritten.
        /// </summary>
        void val_account_Validating (object sender, Infragistics.Win.Misc.ValidatingEventArgs e) {
            string el_name = e.Control.Name;

            switch (el_name) {
                case "tKontoNr":
                    if (!tKontoNr.ReadOnly && e.IsValid) {
                        List<string> ErrorMsg = new List<string>();
                        // All messages returned by Validate_account_no are joined one per line
                        // into the notification text.
                        if (!Validatecontent.Validate_account_no(tKontoNr.Text, true, ref ErrorMsg)) {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Caption = "Kontonummer!";
                            e.ValidationSettings.NotificationSettings.Text = string.Join(Environment.NewLine, ErrorMsg);
                        }
                    }
                    break;
                case "eNytKontoNr":
                    // The new-number field is checked only while it is visible, that is, while a
                    // rename is being entered.
                    if (!eNytKontoNr.ReadOnly && eNytKontoNr.Visible && e.IsValid) {
                        List<string> ErrorMsg = new List<string>();
                        if (!Validatecontent.Validate_account_no(eNytKontoNr.Text, true, ref ErrorMsg)) {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Caption = "Kontonummer!";
                            e.ValidationSettings.NotificationSettings.Text = string.Join(Environment.NewLine, ErrorMsg);
                        }
                    }
                    break;
                // eGruppe has no validation rule, so it always passes here.
                case "eGruppe":
                    break;
            }
        }

        /// <summary>
        /// Both combo values are parsed again on each change; a value that does not parse leaves
        /// the field at DateTime.MinValue, which stands for "not chosen".
        /// </summary>
        void cb_month_from_ValueChanged (object sender, EventArgs e) {
            DateTime.TryParse(Convert.ToString(cb_month_from.Value), out period_from_month);
            DateTime.TryParse(Convert.ToString(cb_month_to.Value), out period_to_month);

            // Until a "to" month is chosen nothing else happens.
            if (period_to_month != DateTime.MinValue) { 
                if (period_to_month < period_from_month) {
                    // If the new "from" month is after the "to" month, the "to" combo is moved to
                    // the same position instead of showing an error; for example, choosing from
                    // May while "to" is March makes "to" May.
                    cb_month_to.SelectedIndex = cb_month_from.SelectedIndex;
                }
                else {
                    // Only an ordered range triggers a reload, and only when an account row is
                    // active.
                    if (gridKonti.ActiveRow != null) {
                        int RetIndex = gridKonti.ActiveRow.ListIndex;
                        GetData(RetIndex, false);
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors the "from" handler, except that a "to" month before "from" shows a message and
        /// moves "from" back to the "to" position.
        /// </summary>
        void cb_month_to_ValueChanged (object sender, EventArgs e) {
            DateTime.TryParse(Convert.ToString(cb_month_from.Value), out period_from_month);
            DateTime.TryParse(Convert.ToString(cb_month_to.Value), out period_to_month);

            if (period_from_month != DateTime.MinValue) { 
                if (period_to_month < period_from_month) {
                    LandaroMessageBox.Show("Periode", "Periode: \"Fra\" måned skal være fra før eller den samme som \"Til og med\" måned");
                    cb_month_from.SelectedIndex = cb_month_to.SelectedIndex;
                }
                else {
                    if (gridKonti.ActiveRow != null) {
                        int RetIndex = gridKonti.ActiveRow.ListIndex;
                        GetData(RetIndex, false);
                    }
                }
            }
        }
        /// <summary>
        /// Any change of budget year reloads the budget through get_budget_date.
        /// </summary>
        void cb_budget_account_years_ValueChanged (object sender, EventArgs e) {
            get_budget_date();
        }

        /// <summary>
        /// Shows only id, VAT short code and rate in the tax-code drop-down, in that order, with
        /// the rate right-aligned and formatted with two decimals.
        /// </summary>
        void cb_tax_code_InitializeLayout (object sender, InitializeLayoutEventArgs e) {
            var gridnum = 0;

            CbxTaxCode.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbxTaxCode.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; ++i) {
                band.Columns [i].Hidden = true;
                GridFilter.@default = band.Columns [i];
            }

            gridnum += 1;
            band.Columns ["id"].Header.Caption = "id";
            band.Columns ["id"].Width = 50;
            band.Columns ["id"].Header.VisiblePosition = gridnum;
            band.Columns ["id"].Hidden = false;
            band.Columns ["id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            gridnum += 1;
            band.Columns ["vat_short_code"].Header.Caption = "Momskode";
            band.Columns ["vat_short_code"].Width = 150;
            band.Columns ["vat_short_code"].Header.VisiblePosition = gridnum;
            band.Columns ["vat_short_code"].Hidden = false;
            band.Columns ["vat_short_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            gridnum += 1;
            band.Columns ["vat_rate"].Header.Caption = "Sats";
            band.Columns ["vat_rate"].Width = 150;
            band.Columns ["vat_rate"].Header.VisiblePosition = gridnum;
            band.Columns ["vat_rate"].Hidden = false;
            band.Columns ["vat_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            GridValues.amount_2_decimal_column(band.Columns ["vat_rate"], true);
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Builds the editable budget grid: a month drop-down column and an amount column, with all
        /// other columns hidden and sorting turned off.
        /// </summary>
        void grid_budget_InitializeLayout (object sender, InitializeLayoutEventArgs e) {

            UltraGridLayout layout = e.Layout;

            // Because the value lists are cleared first, the Exists checks below are always false
            // here, so both lists are rebuilt on each layout initialization.
            layout.ValueLists.Clear();

            if (!layout.ValueLists.Exists("vl_period_type")) {
                ValueList vl_period_type = layout.ValueLists.Add("vl_period_type");
                // The period-type list holds a single entry, value 0.
                vl_period_type.ValueListItems.Add(0, "Måned");
            }
            if (!layout.ValueLists.Exists("vl_period_value")) {
                string tmp_fiscal_year_start;
                string tmp_fiscal_year_end;
                // The month entries come from the financial-year month list; the fiscal start and
                // end outputs are required by the signature but are not used here.
                List<combobox_values> tmp_cb = get_financial_year_months (false, true, out tmp_fiscal_year_start, out tmp_fiscal_year_end);
                ValueList vl_period_value = layout.ValueLists.Add("vl_period_value");

                foreach (combobox_values monthvalues in tmp_cb) {
                    vl_period_value.ValueListItems.Add(monthvalues.ValueMember, monthvalues.DisplayMember);
                }
            }

            layout.Override.SelectTypeRow = SelectType.Single;

            UltraGridBand Band0 = layout.Bands[0];
            Band0.Layout.CaptionVisible = DefaultableBoolean.False;
            Band0.Layout.Override.RowSelectors = DefaultableBoolean.True;
            Band0.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            Band0.Layout.TabNavigation = TabNavigation.NextCell;

            // Every column is hidden and unsortable first; period_value and budget_amount are then
            // shown as positions 1 and 2.
            for (int j = 0; j <= Band0.Columns.Count - 1; ++j) {
                Band0.Columns [j].Hidden = true;
                GridFilter.@default = Band0.Columns [j];
                Band0.Columns [j].SortIndicator = SortIndicator.Disabled;
            }

            int grid_num = 0;

            grid_num += 1;
            Band0.Columns ["period_value"].Header.Caption = "Period value";
            Band0.Columns ["period_value"].Width = 120;
            Band0.Columns ["period_value"].Header.VisiblePosition = grid_num;
            Band0.Columns ["period_value"].Hidden = false;
            Band0.Columns ["period_value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band0.Columns ["period_value"].ValueList = layout.ValueLists["vl_period_value"];
            // An empty cell is stored as an empty string and shown as a blank, so a row can exist
            // before a month is chosen.
            Band0.Columns ["period_value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            Band0.Columns ["period_value"].NullText = " ";
            Band0.Columns ["period_value"].SortIndicator = SortIndicator.Disabled;
            // DropDownList limits period_value to entries of vl_period_value, so free text cannot
            // be typed.
            Band0.Columns ["period_value"].Style = ColumnStyle.DropDownList;
            Band0.Columns ["period_value"].TabStop = true;
            Band0.Columns ["period_value"].MinWidth = 120;
            Band0.Columns ["period_value"].MaxWidth = 120;
            Band0.Columns ["period_value"].CellActivation = Activation.AllowEdit;

            grid_num += 1;
            Band0.Columns ["budget_amount"].Header.Caption = "Budget beløb";
            Band0.Columns ["budget_amount"].Width = 100;
            Band0.Columns ["budget_amount"].Header.VisiblePosition = grid_num;
            Band0.Columns ["budget_amount"].Hidden = false;
            Band0.Columns ["budget_amount"].SortIndicator = SortIndicator.Disabled;
            // Whether Tab stops on the amount follows the shared price-field setting, not a value
            // specific to this grid.
            Band0.Columns ["budget_amount"].TabStop = workorder_settings.price_field_tab;
            GridValues.amount_decimal_column(Band0.Columns ["budget_amount"], false);
            Band0.Columns ["budget_amount"].MinWidth = 90;
            Band0.Columns ["budget_amount"].MaxWidth = 100;
            Band0.Columns ["budget_amount"].CellActivation = Activation.AllowEdit;

            // Shared grid settings are applied last; they include a click action that edits and
            // selects the cell text.
            ultragrid.set_grid_override_settings(grid_budget, true, true, false, false, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);
        }

        /// <summary>
        /// Double-clicking the budget grid adds a new row through InsertNewRowIntoGrid.
        /// </summary>
        void grid_budget_DoubleClick (object sender, EventArgs e) {
            InsertNewRowIntoGrid();
        }

        void grid_budget_AfterCellUpdate (object sender, CellEventArgs e) {
            if (grid_budget.ActiveRow != null && grid_budget.ActiveRow.Index != -1) {
                switch (e.Cell.Column.Key.ToLower()) {
                    case "period_type":
                    case "period_value":
                    case "budget_amount":
                        break;
                }

            }
        }

    } // class end
} //namespace end
