/*
 * Handles every toolbar click on the project form by comparing the lower-cased tool key with fixed
 * literals and running the matching branch. "add" has the user pick a debtor and builds a new
 * header row in PROJHVD_TMP from that debtor's data. "createinvoice" and "create_work_order" read
 * the current project back through DBProjbilagFunc and create an invoice or a work order inside a
 * SqlTracking transaction. "annuller" and "saveindlæs" cancel or save through
 * DbFunctionsAll.DoInsertUpdateCancel and switch tabs and toolbar tools between list and edit
 * mode. The print keys pick reports and pass the output choice through GlobalVar. Most branches
 * find the current project through _bsHead_proj and _ds_proj.
 */
namespace Landaro.Projekt
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using SplashScreen;
    using Landaro.DAL;
    using Landaro.Utilities;
    using Landaro.BusinessLogic;
    using Infragistics.Win.UltraWinToolbars;
    using GlobalFormLib;
    using Landaro.Reports;
    using Landaro.Functions;
    using Landaro.Functions.prompt;
    using ToolLib;
    using MenuToolLib;

    public partial class ProjectTable : Form
    {
        /// <summary>
        /// A key that matches none of the literals below falls through without any effect. Because
        /// the key is lower-cased before each comparison, tool keys defined with any casing reach
        /// their branch. The comparisons include non-ASCII literals such as "indlæs", so a tool key
        /// must use those exact letters to match.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
         // Adding switches the form to edit mode before the debtor dialog opens. If the user
         // cancels the dialog, the else branch at the end of this block puts the list tab back. If
         // the user confirms, the new header row is built field by field from the chosen debtor
         // and then appended.
         if (e.Tool.Key.ToLower() == "add")
            {
                // Both values start as defaults and are overwritten once a debtor is chosen. The
                // int then holds GlobalVar.ActiveStdMomsKode and the string holds the debtor's
                // Valuta. Together they are passed to DBMomskontiFunc.GetMoms, and the string
                // alone is passed to the currency lookup.
                int nyttIntValutaKode = 0;
                string nyttStrValutaKode = GlobalVar.ActiveStdValuta;

                // Tab 1 is enabled before it is made both the selected and the active tab. If it
                // is already the selected tab, nothing here changes.
                if (this.tab_control_main.SelectedTab.Index != 1)
                {
                    this.tab_control_main.Tabs[1].Enabled = true;
                    this.tab_control_main.SelectedTab = this.tab_control_main.Tabs[1];
                    this.tab_control_main.ActiveTab = this.tab_control_main.Tabs[1];
                }
                // Disabling the list tab and calling setcontrols_proj(true) puts the detail
                // controls in edit mode while the new row is pending.
                this.tab_control_main.Tabs[0].Enabled = false;
                this.setcontrols_proj(true);

                // The picker is bound to _dtDebitor. _field1 and _field2 are given column indexes
                // 2 and 3 with the names DebitorNr and Navn, and the search runs on Navn. Focus is
                // set before ShowDialog so the search box is ready when the modal dialog opens.
                SelectSearchFromGridForm f = new SelectSearchFromGridForm();
                f._dtValgFra = this._dtDebitor;
                f._field1 = 2;
                f._field1str = "DebitorNr";
                f._field2 = 3;
                f._field2str = "Navn";
                f._SearchInThisField = "Navn";
                f.tbSearchText.Focus();
                DialogResult result = f.ShowDialog();
                // Every customer field below is read from f.gridValgFrom.ActiveRow, so the picker
                // must return OK with an active row. A DBNull cell turns into an empty string
                // through ToString().
                if (result == DialogResult.OK)
                {
                    int idx = 0;
                    // The next number is taken from the "Proj"/"Salg" number series before the row
                    // is built, and it becomes BilagsNr.
                    idx = BookingFuncs.NummerSerie_Next_No("Proj", "Salg");
                    
                    // NewRow gives a detached row with the table's schema. The row stays invisible
                    // to the grid until Rows.Add further down, so every column can be filled
                    // first.
                    DataRow iRow = this._ds_proj.Tables["PROJHVD_TMP"].NewRow();
                    iRow["Company"] = GlobalVar.ActiveId;
                    iRow["BilagsType"] = DocumentType.Sales_Project;
                    iRow["BilagsNr"] = idx;
                    iRow["Locked"] = false;
                    iRow["LockedBy"] = "";
                    // All three dates start as today. The due date is then recalculated from the
                    // debtor's payment term in the payment block below.
                    iRow["BilagsDato"] = DateTime.Now.Date;
                    iRow["ForFaldsDato"] = DateTime.Now.Date;
                    iRow["LeveringsDato"] = DateTime.Now.Date;
                    iRow["FakKundeNr"] = f.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                    iRow["FakKundeNavn"] = f.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                    iRow["FakKundeAtt"] = f.gridValgFrom.ActiveRow.Cells["Kontakt"].Value.ToString();
                    iRow["FakKundeAdr1"] = f.gridValgFrom.ActiveRow.Cells["Adresse1"].Value.ToString();
                    iRow["FakKundeAdr2"] = f.gridValgFrom.ActiveRow.Cells["Adresse2"].Value.ToString();
                    iRow["FakKundePostNr"] = f.gridValgFrom.ActiveRow.Cells["PostNr"].Value.ToString();
                    iRow["FakKundeBy"] = f.gridValgFrom.ActiveRow.Cells["Bynavn"].Value.ToString();
                    // The debtor's Land cell goes through DBLandFunc.get_county_name, so the row
                    // stores whatever that method returns instead of the raw cell text.
                    iRow["FakKundeLand"] = DBLandFunc.get_county_name(f.gridValgFrom.ActiveRow.Cells["Land"].Value.ToString());
                    iRow["FakKundeGruppe"] = f.gridValgFrom.ActiveRow.Cells["Gruppe"].Value.ToString();
                    // The finance account, dimension and every delivery-address field start empty.
                    // LevKundeGruppe and OrdreNr start at zero, so a new project carries no
                    // separate delivery customer or order.
                    iRow["FakKundeFinansKonto"] = "";
                    iRow["FakKundeDim"] = "";
                    iRow["LevKundeNr"] = "";
                    iRow["LevKundeNavn"] = "";
                    iRow["LevKundeAtt"] = "";
                    iRow["LevKundeAdr1"] = "";
                    iRow["LevKundeAdr2"] = "";
                    iRow["LevKundePostNr"] = "";
                    iRow["LevKundeBy"] = "";
                    iRow["LevKundeGruppe"] = 0;
                    iRow["Levering"] = "";
                    iRow["OrdreNr"] = 0;
                    // Price code, currency and VAT code are copied as text from the debtor row.
                    // The currency text is also kept in nyttStrValutaKode for the VAT and
                    // exchange-rate lookups that follow.
                    iRow["DebPrisKode"] = f.gridValgFrom.ActiveRow.Cells["SalgPrisKode"].Value.ToString();
                    iRow["Valuta"] = f.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString();
                    nyttStrValutaKode = f.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString();
                    nyttIntValutaKode = GlobalVar.ActiveStdMomsKode;
                    iRow["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    iRow["MomsKode"] = f.gridValgFrom.ActiveRow.Cells["MomsKode"].Value.ToString();

                    // MomsPct is taken from GetMoms only when exactly one row comes back and
                    // MomsKode is above zero. Any other row count, or an exception while casting
                    // or reading, leaves 0.00. For example, a single row with MomsPct 25 and a
                    // MomsKode of 1 gives 25, while MomsKode 0 gives 0.00.
                    DataTable tempTable = new DataTable();
                    tempTable = DBMomskontiFunc.GetMoms(nyttIntValutaKode,nyttStrValutaKode);
                    if ((tempTable.Rows.Count == 1))
                    {
                        try
                        {
                            if (((int)iRow["MomsKode"]) > 0)
                            {
                                iRow["MomsPct"] = (decimal)tempTable.Rows[0]["MomsPct"];
                            }
                            else
                            {
                                iRow["MomsPct"] = 0.00M;
                            }
                        }
                        catch
                        {
                            iRow["MomsPct"] = 0.00M;
                        }
                    }
                    else
                    {
                        iRow["MomsPct"] = 0.00M;
                    }
                    // The debtor's Betalingskode is parsed as an int. It is used to look up the
                    // payment text in _dtPayment and to compute ForfaldsDato from today through
                    // GlobalFunctionsFunc.GetdueDate. If the cell is empty or not a number, the
                    // catch stores BetalBetNr -1, an empty text and today's date.
                    try
                    {
                        string tempBetTxt = "";
                        DateTime tempForfald = DateTime.Today;
                        int tempBetNr = int.Parse(f.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value.ToString());
                        tempBetTxt = global.get_payment_text(tempBetNr, this._dtPayment);
                        iRow["BetalBetNr"] = (int)f.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value;
                        iRow["BetalBetTxt"] = tempBetTxt;
                        iRow["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(tempBetNr, DateTime.Today);
                    }
                    catch
                    {
                        iRow["BetalBetNr"] = -1;
                        iRow["BetalBetTxt"] = "";
                        iRow["ForfaldsDato"] = DateTime.Today;
                    }
                    // The currency is looked up with a db_conn that the using block disposes right
                    // after the query. The returned table is used after the connection is gone.
                    DataTable tempTableValuta = new DataTable();
                    using (db_conn conn = new db_conn())
                    {
                        tempTableValuta = db_currency_func.get_currency_by_code(nyttStrValutaKode, conn.da);
                    }

                    // Kurs comes from the currency row only when exactly one row matches the
                    // debtor's currency. Otherwise, or if the cast fails, it falls back to 100.00.
                    // For example, an unknown currency code gives Kurs 100.00.
                    try
                    {
                        if ((tempTableValuta.Rows.Count == 1))
                        {
                            iRow["Kurs"] = (decimal)tempTableValuta.Rows[0]["Kurs"];
                        }
                        else
                        {
                            iRow["Kurs"] = 100.00M;
                        }
                    }
                    catch
                    {
                        iRow["Kurs"] = 100.00M;
                    }
                    // All amounts start at zero because the new project has no lines yet. The
                    // refresh branch shows how totals are recomputed from the lines through
                    // CalcTotals.
                    iRow["Subtotal"] = 0.00M;
                    iRow["BundRabatPct"] = 0.00M;
                    iRow["Fragt"] = 0.00M;
                    iRow["Momspligtigt"] = 0.00M;
                    iRow["Moms"] = 0.00M;
                    iRow["Ialt"] = 0.00M;
                    iRow["Alfa1"] = "";
                    iRow["Alfa2"] = "";
                    iRow["Alfa3"] = "";
                    iRow["VægtIalt"] = 0.00M;
                    iRow["TransaktionsArt"] = "F";
                    iRow["TransportMåde"] = "";
                    iRow["ProjNr"] = 0;
                    iRow["KontantRabat"] = 0.00M;
                    iRow["EkspNr"] = "";
                    iRow["Kasse"] = "";
                    iRow["PBSNr"] = "";

                    // PDFEmail, EAN and reference fields are assigned as raw cell objects without
                    // ToString, so a DBNull cell stays DBNull in the row.
                    iRow["EDato"] = DateTime.Now;
                    iRow["PDFEmail"] = f.gridValgFrom.ActiveRow.Cells["PDFMail"].Value;
                    iRow["Betalingskontrol"] = "";
                    iRow["FIK_ID"] = "";
                    iRow["EANNr"] = f.gridValgFrom.ActiveRow.Cells["EANNr"].Value;
                    iRow["EANKontakt"] = f.gridValgFrom.ActiveRow.Cells["EANKontakt"].Value;
                    iRow["KundeReference"] = f.gridValgFrom.ActiveRow.Cells["KundeReference"].Value;
                    iRow["OrdreReference"] = f.gridValgFrom.ActiveRow.Cells["OrdreReference"].Value;
                    iRow["FinansKontoNo"] = f.gridValgFrom.ActiveRow.Cells["FinansKontoNo"].Value;

                    // bool.TryParse accepts only "True" or "False" in any casing. Anything else,
                    // including the empty string from a DBNull cell, leaves the flag false. The
                    // same pattern is used for OIO_invoice and print_invoice.
                    bool tempbool = false;
                    bool.TryParse(f.gridValgFrom.ActiveRow.Cells["PDF"].Value.ToString(), out tempbool);
                    iRow["PDFViaEmail"] = tempbool;
                    tempbool = false;
                    bool.TryParse(f.gridValgFrom.ActiveRow.Cells["OIO_invoice"].Value.ToString(), out tempbool);
                    iRow["OIO_invoice"] = tempbool;
                    bool tempBool2 = false;
                    bool.TryParse(f.gridValgFrom.ActiveRow.Cells["print_invoice"].Value.ToString(), out tempBool2);
                    iRow["print_invoice"] = tempBool2;

                    iRow["ProjBeskrivelse"] = "";
                    iRow["ProjLoesning"] = "";
                    iRow["ProjInternTxt"] = "";
                    // A new project starts as Ubehandlet. The createinvoice branch refuses to
                    // invoice a project that still has this status.
                    ProjStatusTypes tempProjStatusTypes = ProjStatusTypes.Ubehandlet;
                    iRow["ProjStatus"] = (int)tempProjStatusTypes;
                    iRow["ProjCreatedDate"] = DateTime.Now;
                    iRow["ProjPlanStartDate"] = DateTime.Today;
                    iRow["ProjPlanSlutDate"] = DateTime.Today;
                    iRow["ProjPlanTo"] = "";

                    // The audit columns record the current user's name and id, with both the
                    // creation and modification times set to now.
                    iRow["ProjCreatedBy"] = GlobalVar._CurrentUser;
                    iRow["c_date"] = DateTime.Now;
                    iRow["c_by"] = GlobalVar._CurrentUserId;
                    iRow["m_date"] = DateTime.Now;
                    iRow["m_by"] = GlobalVar._CurrentUserId;
                    // Rows.Add attaches the row to PROJHVD_TMP. The grid's last row is then
                    // activated and selected, which relies on the new row showing up last in
                    // gridProject.
                    this._ds_proj.Tables["PROJHVD_TMP"].Rows.Add(iRow);
                    this.gridProject.Rows[(this.gridProject.Rows.Count) - 1].Activate();
                    this.gridProject.Rows[(this.gridProject.Rows.Count) - 1].Selected = true;
                    this.gridProject.Refresh();
                    // Two pipe-separated key lists go to MenuClass.ToolbarManagerEnableDisable.
                    // Here annuller and saveindlæs are in the first list and the browse and print
                    // tools are in the second, which is the reverse of the split used by the
                    // annuller branch.
                    MenuClass.ToolbarManagerEnableDisable("annuller|saveindlæs", "indlæs|add|delline|book|udlæs|refresh|print draft|printlabel|arkivere|exitform|salesdb|createinvoice|create_work_order", this.ultraToolbarsManager1);
                }
                else
                {
                    // When the debtor dialog is not confirmed, tab 0 is re-enabled and tabs 1 to 6
                    // are disabled, but only if the list tab is not already selected.
                    if (this.tab_control_main.SelectedTab.Index != 0)
                    {
                        this.tab_control_main.Tabs[0].Enabled = true;
                        this.tab_control_main.Tabs[1].Enabled = false;
                        this.tab_control_main.Tabs[2].Enabled = false;
                        this.tab_control_main.Tabs[3].Enabled = false;
                        this.tab_control_main.Tabs[4].Enabled = false;
                        this.tab_control_main.Tabs[5].Enabled = false;
                        this.tab_control_main.Tabs[6].Enabled = false;
                        this.tab_control_main.SelectedTab = this.tab_control_main.Tabs[0];
                        this.tab_control_main.ActiveTab = this.tab_control_main.Tabs[0];
                    }
                }
            }
            else if (e.Tool.Key.ToLower() == "indlæs")
            {
                // Loading and unloading the current voucher go to IndlaesBilag and
                // UdLaesBilag(true). Both are called without any checks in this method.
                this.IndlaesBilag();
            }
            else if (e.Tool.Key.ToLower() == "udlæs")
            {
                this.UdLaesBilag(true);
            }
            else if (e.Tool.Key.ToLower() == "book")
            {
                // "book" returns at once without doing anything, and "delline" further down does
                // the same.
                return;
            }
            else if (e.Tool.Key.ToLower() == "createinvoice")
            {
                // The current header row is taken from _bsHead_proj.Current and located in
                // ProjHVD_TMP with Rows.IndexOf. That table is looked up as PROJHVD_TMP elsewhere,
                // and both names reach the same table because DataTableCollection falls back to a
                // case-insensitive match. An id that does not parse, such as DBNull on an unsaved
                // row, leaves projId at 0.
                int custNo_earlyNo_created_invoice = 0;
                bool createInvoiceOK = false;
                DataRow tempInvhRow = ((DataRowView)this._bsHead_proj.Current).Row;
                int index_Invhlist = this._ds_proj.Tables["ProjHVD_TMP"].Rows.IndexOf(tempInvhRow);
                int projId = 0;
                int.TryParse(this._ds_proj.Tables["ProjHVD_TMP"].Rows[index_Invhlist]["id"].ToString(), out projId);
                int projNr = 0;
                int.TryParse(this._ds_proj.Tables["ProjHVD_TMP"].Rows[index_Invhlist]["BilagsNr"].ToString(), out projNr);
                bool showDialog = false;
                ProjStatusTypes temp_cb_proj_status = ProjStatusTypes.Ubehandlet;
                // The status combo's value is cast straight to ProjStatusTypes. An invoice is
                // offered only when the status is not Ubehandlet and the project has a positive
                // id. Otherwise the information message at the end of this branch is shown.
                temp_cb_proj_status = (ProjStatusTypes)this.cb_proj_status.Value;     
                if ((temp_cb_proj_status != ProjStatusTypes.Ubehandlet) && (projId > 0))
                {
                    // The prompt is prefilled with the work date, a due date from the project's
                    // payment term, the _dtPayment list and the description. An empty payment
                    // selection makes the due-date call throw, and the swallowed exception leaves
                    // cbForfald unset. The header and line tables are handed over as
                    // DataTable.Copy() clones, so the dialog works on its own data and not on
                    // _ds_proj.
                    ProjInvoicePrompt dialog = new ProjInvoicePrompt();
                    dialog.cbBilagsDato.Value = GlobalVar.WorkDate;
                    try
                    {
                        dialog.cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)this.cb_proj_Betaling.SelectedRow.Cells["Nr"].Value,GlobalVar.WorkDate);
                    }
                    catch { }
                    dialog.cbBetaling.DataSource = this._dtPayment;                    
                    dialog.cbBetaling.DisplayMember = "Tekst";
                    dialog.cbBetaling.ValueMember = "Nr";
                    dialog.cbBetaling.Value = this.cb_proj_Betaling.Value;
                    dialog.tbProjBeskrivelse.Text = this.tab_proj_description.Text;
                    dialog._dtHoved = this._ds_proj.Tables["ProjHVD_TMP"].Copy();
                    dialog._dtLinjer = this._dsLines_proj.Tables["ProjLIN_TMP"].Copy();                    
                    dialog.ShowDialog();
                    if (dialog.DialogResult == DialogResult.OK)
                    {
                        // The wait form is shown before the slow work starts. On each later path
                        // it is closed and disposed: when the Ingen prompt is answered No, after
                        // the Aconto or Order work, and in the final else for other types.
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Opretter Projektfaktura.", 200);
                        // The dialog's date, payment term and description are written back into
                        // the form controls. The due date is then recalculated from the new date.
                        // Delivery date copies the voucher date, and any parse or lookup failure
                        // keeps the old due and delivery dates.
                        this.cb_proj_BilagsDato.Value = dialog.cbBilagsDato.Value;
                        this.cb_proj_Betaling.Value = dialog.cbBetaling.Value;
                        this.tab_proj_description.Text = dialog.tbProjBeskrivelse.Text;
                        try
                        {
                            this.cb_proj_Forfald.Value = GlobalFunctionsFunc.GetdueDate((int)this.cb_proj_Betaling.SelectedRow.Cells["Nr"].Value,
                                DateTime.Parse(this.cb_proj_BilagsDato.Text));
                            this.cb_proj_LevDato.Value = this.cb_proj_BilagsDato.Value;
                        }
                        catch { }

                        // The header is saved through DoInsertUpdateCancel before the project is
                        // read back by projId through DBProjbilagFunc, so that read comes after
                        // the save.
                        int retval = DbFunctionsAll.DoInsertUpdateCancel("save", this._bsHead_proj, this._ds_proj, "ProjHVD_TMP", 1, true, "id");

                        bool tempDescription = dialog.cbBeskrivelse.Checked;
                        bool tempProjno = dialog.cbProjNo.Checked;
                        showDialog = dialog.cbBookInvoiceNow.Checked;

                        // The selected invoice type is parsed as an int, and a value that does not
                        // parse leaves 0. The int is then cast to ProjectInvoiceType, and Ingen
                        // triggers the confirmation below.
                        int tempinvType = 0;
                        int.TryParse(dialog.cbInvoiceType.Value.ToString(),out tempinvType);

                        bool okToConvert = false;
                        ProjectInvoiceType projInvoiceType = ProjectInvoiceType.Ingen;
                        projInvoiceType = (ProjectInvoiceType)tempinvType;
                        // With no invoice type chosen, answering Yes turns it into Aconto.
                        // Answering No closes the wait form and stops without creating anything.
                        if (projInvoiceType == ProjectInvoiceType.Ingen)
                        {
                            if (MessageBoxLandaro.Show("Fakturatype!", "Faktura type ikke valgt!\n\nVil du fortsætte?\nVed JA, sættes fakturatype til [Aconto Faktura]\nVed NEJ, afbrydes denne handling!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                okToConvert = true;
                                projInvoiceType = ProjectInvoiceType.Aconto;
                            }
                            else
                            {
                                okToConvert = false;
                                this._runWaitForm.CloseWaitForm(200);
                                this._runWaitForm.Dispose();
                            }
                        }
                        else
                        {
                            okToConvert = true;
                        }
                        if (okToConvert)
                        {
                            // The Aconto and Order branches build the same lines in the same way.
                            // The only difference in what they pass to CreateInvoiceFromModule is
                            // the projInvoiceType value.
                            if (projInvoiceType == ProjectInvoiceType.Aconto)
                            {
                                ProjectInvoiceLineType projectInvoiceLineType = ProjectInvoiceLineType.Ingen;
                                // The line type is found by matching the combo's display text
                                // against the enum descriptions. A price that does not parse
                                // becomes 0.00, and a price of 0.00 stops the priced line from
                                // being added below.
                                projectInvoiceLineType = SystemEnums.GetEnumFromDescription<ProjectInvoiceLineType>(dialog.cbLineItemType.Text);
                                string tempLinienr = dialog.cbLineItem.Text;
                                decimal tempLinePris = 0.00M;
                                decimal.TryParse(dialog.tbAmountTastInvoice.Value.ToString(), out tempLinePris);
                                bool isCusttext = dialog.cbCustomItemText.Checked;

                                // Header and lines are read from the database by projId rather
                                // than taken from _ds_proj. The invoice-line table starts empty,
                                // and Clear makes sure it has no rows.
                                DataTable tempProjHvdTable = Landaro.DAL.DBProjbilagFunc.Get_ProjHvd_Tmp_ById(projId);
                                DataTable tempProjLinTable = Landaro.DAL.DBProjbilagFunc.Get_Projlin_Tmp_ById(projId);
                                DataTable tempInvLineDataTable = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                tempInvLineDataTable.Clear();
                                createInvoiceOK = false;
                                // Lines are built and an invoice is attempted only when exactly
                                // one header row comes back. Any other count leaves
                                // createInvoiceOK false, so the failure message is shown.
                                if (tempProjHvdTable.Rows.Count == 1)
                                {
                                    _runWaitForm.settext1("Opretter projektfaktura linjer.", 200);
                                    try
                                    {
                                        // A description line is added only when the project has a
                                        // description. If the description is empty and the
                                        // project number was requested, a line with only the
                                        // project reference is added.
                                        if (tempDescription)
                                        {
                                            // Worked example with projNr 17. If the description is
                                            // "X" and the project number is requested, Tekst
                                            // becomes "Ref. Projekt: 17", a newline, then "X". If
                                            // the description is "X" and the number is not
                                            // requested, Tekst is just "X". If the description is
                                            // empty and the number is not requested, the row is
                                            // built but never added.
                                            DataRow tempRow = tempInvLineDataTable.NewRow();
                                            tempRow["VareNr"] = "";
                                            tempRow["LineType"] = (int)InvoiceLineType.Description;
                                            if (tempProjHvdTable.Rows[0]["ProjBeskrivelse"].ToString() != "" || tempProjno)
                                            {
                                                if (tempProjHvdTable.Rows[0]["ProjBeskrivelse"].ToString() == "")
                                                {
                                                    tempRow["Tekst"] = "Ref. Projekt: " + projNr.ToString();
                                                }
                                                else if (tempProjno)
                                                {
                                                    tempRow["Tekst"] = "Ref. Projekt: " + projNr.ToString() + Environment.NewLine + tempProjHvdTable.Rows[0]["ProjBeskrivelse"];
                                                }
                                                else if (!tempProjno)
                                                {
                                                    tempRow["Tekst"] = tempProjHvdTable.Rows[0]["ProjBeskrivelse"];
                                                }
                                                // Each text line has quantity 1 and price 0, and
                                                // came_from is "PRO". AcceptChanges after each Add
                                                // marks the new row Unchanged.
                                                tempRow["Antal"] = 1;
                                                tempRow["Pris"] = 0.00M;
                                                tempRow["RabatPct"] = 0.00M;
                                                tempRow["avance"] = 0.00M;
                                                tempRow["list_price"] = 0.00M;
                                                tempRow["note"] = "";
                                                tempRow["came_from"] = "PRO";
                                                tempInvLineDataTable.Rows.Add(tempRow);
                                                tempInvLineDataTable.AcceptChanges();
                                            }
                                        }
                                        else if (tempProjno)
                                        {
                                            // When no description line is requested but the
                                            // project number is, the invoice gets one line holding
                                            // only "Ref. Projekt: " followed by the number.
                                            DataRow tempRow = tempInvLineDataTable.NewRow();
                                            tempRow["VareNr"] = "";
                                            tempRow["LineType"] = (int)InvoiceLineType.Description;
                                            tempRow["Tekst"] = "Ref. Projekt: " + projNr.ToString();
                                            tempRow["Antal"] = 1;
                                            tempRow["Pris"] = 0.00M;
                                            tempRow["RabatPct"] = 0.00M;
                                            tempRow["avance"] = 0.00M;
                                            tempRow["list_price"] = 0.00M;
                                            tempRow["note"] = "";
                                            tempRow["came_from"] = "PRO";
                                            tempInvLineDataTable.Rows.Add(tempRow);
                                            tempInvLineDataTable.AcceptChanges();
                                        }
                                    }
                                    catch{}

                                    // For the Item and Vare line types, the re-read project lines
                                    // are cleared. CreateInvoiceFromModule then gets an empty
                                    // project-line table and at most one typed line. For any other
                                    // line type, the project's own lines are passed through
                                    // unchanged.
                                    if ((projectInvoiceLineType == ProjectInvoiceLineType.Item) || (projectInvoiceLineType == ProjectInvoiceLineType.Vare))
                                    {
                                        tempProjLinTable.Clear();
                                        try
                                        {
                                            // The typed line needs a non-empty line number and a
                                            // non-zero price. For example, a price left at 0.00
                                            // adds no priced line, even though the project lines
                                            // above have already been cleared.
                                            if ((tempLinienr != "") && (tempLinePris != 0.00M))
                                            {
                                                if (projectInvoiceLineType == ProjectInvoiceLineType.Item)
                                                {
                                                    // The line text is the dialog's custom text only
                                                    // when that option is checked and the text is not
                                                    // empty. Otherwise it is "Projekt: " plus the number
                                                    // and a trailing space, for example "Projekt: 17 ".
                                                    DataRow tempRow = tempInvLineDataTable.NewRow();
                                                    tempRow["VareNr"] = tempLinienr;
                                                    tempRow["LineType"] = (int)InvoiceLineType.Vare;
                                                    if (isCusttext)
                                                    {
                                                        if (dialog.tbProjLinjeTekst.Text != "")
                                                        {
                                                            tempRow["Tekst"] = dialog.tbProjLinjeTekst.Text;
                                                        }
                                                        else
                                                        {
                                                            tempRow["Tekst"] = "Projekt: " + projNr.ToString() + " ";
                                                        }
                                                    }
                                                    else if (!isCusttext)
                                                    {
                                                        tempRow["Tekst"] = "Projekt: " + projNr.ToString() + " ";
                                                    }
                                                    tempRow["Antal"] = 1;
                                                    tempRow["Pris"] = tempLinePris;
                                                    tempRow["RabatPct"] = 0.00M;
                                                    tempRow["avance"] = 0.00M;
                                                    tempRow["list_price"] = 0.00M;
                                                    tempRow["note"] = "";
                                                    tempRow["came_from"] = "PRO";
                                                    tempInvLineDataTable.Rows.Add(tempRow);
                                                    tempInvLineDataTable.AcceptChanges();
                                                }
                                                else if (projectInvoiceLineType == ProjectInvoiceLineType.Vare)
                                                {
                                                    // This branch mirrors the one above for the other
                                                    // selectable line type. It uses the same text rules,
                                                    // quantity 1 and the typed price, with a different
                                                    // InvoiceLineType value.
                                                    DataRow tempRow = tempInvLineDataTable.NewRow();
                                                    tempRow["VareNr"] = tempLinienr;
                                                    tempRow["LineType"] = (int)InvoiceLineType.Item;
                                                    if (isCusttext)
                                                    {
                                                        if (dialog.tbProjLinjeTekst.Text != "")
                                                        {
                                                            tempRow["Tekst"] = dialog.tbProjLinjeTekst.Text;
                                                        }
                                                        else
                                                        {
                                                            tempRow["Tekst"] = "Projekt: " + projNr.ToString() + " ";
                                                        }
                                                    }
                                                    else if (!isCusttext)
                                                    {
                                                        tempRow["Tekst"] = "Projekt: " + projNr.ToString() + " ";
                                                    }
                                                    tempRow["Antal"] = 1;
                                                    tempRow["Pris"] = tempLinePris;
                                                    tempRow["RabatPct"] = 0.00M;
                                                    tempRow["avance"] = 0.00M;
                                                    tempRow["list_price"] = 0.00M;
                                                    tempRow["note"] = "";
                                                    tempRow["came_from"] = "PRO";
                                                    tempInvLineDataTable.Rows.Add(tempRow);
                                                    tempInvLineDataTable.AcceptChanges();
                                                }
                                            }
                                        }
                                        catch { }
                                    }

                                    // The header's BundRabatPct is parsed, with 0.00 on failure,
                                    // and passed on with the tables. SqlTracking.StartTracking
                                    // opens the tracking before the call. A true result commits it
                                    // and a false result rolls it back. The created invoice number
                                    // comes back through custNo_earlyNo_created_invoice.
                                    decimal tempBRpct = 0.00M;
                                    decimal.TryParse(tempProjHvdTable.Rows[0]["BundRabatPct"].ToString(), out tempBRpct);
                                    SqlTracking.StartTracking();
                                    if (GlobalFunctionsFunc.CreateInvoiceFromModule(4, ref custNo_earlyNo_created_invoice,
                                        tempProjHvdTable, tempProjLinTable, tempInvLineDataTable, FakturaCreatedFrom.Project,
                                        projNr, tempBRpct, projInvoiceType, "", SqlConnectTranactionsType.WithTransaction, DateTime.MinValue))
                                    {
                                        SqlTracking.CommitTransAction();
                                        createInvoiceOK = true;
                                    }
                                    else
                                    {
                                        SqlTracking.RollBackTracking();
                                        createInvoiceOK = false;
                                    }
                                }
                                // The wait form is closed before either message box appears. The
                                // success message shows custNo_earlyNo_created_invoice, which
                                // stays 0 if the creation call never set it.
                                this._runWaitForm.CloseWaitForm(200);
                                this._runWaitForm.Dispose();
                                if (createInvoiceOK)
                                {
                                    MessageBox.Show("Faktura er oprette med bilagsnummer: " + custNo_earlyNo_created_invoice, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("Faktura kunne ikke oprettes!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                            }
                            else if (projInvoiceType == ProjectInvoiceType.Order)
                            {
                                // The Order branch repeats the Aconto steps: the line type and
                                // price from the prompt, the fresh read by projId, the description
                                // and typed lines, and the tracked CreateInvoiceFromModule call.
                                ProjectInvoiceLineType projectInvoiceLineType = ProjectInvoiceLineType.Ingen;
                                projectInvoiceLineType = SystemEnums.GetEnumFromDescription<ProjectInvoiceLineType>(dialog.cbLineItemType.Text);
                                string tempLinienr = dialog.cbLineItem.Text;
                                decimal tempLinePris = 0.00M;
                                decimal.TryParse(dialog.tbAmountTastInvoice.Value.ToString(), out tempLinePris);
                                bool isCusttext = dialog.cbCustomItemText.Checked;

                                DataTable tempProjHvdTable = Landaro.DAL.DBProjbilagFunc.Get_ProjHvd_Tmp_ById(projId);
                                DataTable tempProjLinTable = Landaro.DAL.DBProjbilagFunc.Get_Projlin_Tmp_ById(projId);
                                DataTable tempInvLineDataTable = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                tempInvLineDataTable.Clear();
                                createInvoiceOK = false;
                                // As in the Aconto branch, lines are built only when exactly one
                                // header row is found for projId.
                                if (tempProjHvdTable.Rows.Count == 1)
                                {
                                    _runWaitForm.settext1("Opretter projektfaktura linjer.", 200);
                                    try
                                    {
                                        if (tempDescription)
                                        {
                                            DataRow tempRow = tempInvLineDataTable.NewRow();
                                            tempRow["VareNr"] = "";
                                            tempRow["LineType"] = (int)InvoiceLineType.Description;
                                            if (tempProjHvdTable.Rows[0]["ProjBeskrivelse"].ToString() != "" || tempProjno)
                                            {
                                                if (tempProjHvdTable.Rows[0]["ProjBeskrivelse"].ToString() == "")
                                                {
                                                    tempRow["Tekst"] = "Ref. Projekt: " + projNr.ToString();
                                                }
                                                else if (tempProjno)
                                                {
                                                    tempRow["Tekst"] = "Ref. Projekt: " + projNr.ToString() + Environment.NewLine + tempProjHvdTable.Rows[0]["ProjBeskrivelse"];
                                                }
                                                else if (!tempProjno)
                                                {
                                                    tempRow["Tekst"] = tempProjHvdTable.Rows[0]["ProjBeskrivelse"];
                                                }
                                                tempRow["Antal"] = 1;
                                                tempRow["Pris"] = 0.00M;
                                                tempRow["RabatPct"] = 0.00M;
                                                tempRow["avance"] = 0.00M;
                                                tempRow["list_price"] = 0.00M;
                                                tempRow["note"] = "";
                                                tempRow["came_from"] = "PRO";
                                                tempInvLineDataTable.Rows.Add(tempRow);
                                                tempInvLineDataTable.AcceptChanges();
                                            }
                                        }
                                        else if (tempProjno)
                                        {
                                            DataRow tempRow = tempInvLineDataTable.NewRow();
                                            tempRow["VareNr"] = "";
                                            tempRow["LineType"] = (int)InvoiceLineType.Description;
                                            tempRow["Tekst"] = "Ref. Projekt: " + projNr.ToString();
                                            tempRow["Antal"] = 1;
                                            tempRow["Pris"] = 0.00M;
                                            tempRow["RabatPct"] = 0.00M;
                                            tempRow["avance"] = 0.00M;
                                            tempRow["list_price"] = 0.00M;
                                            tempRow["note"] = "";
                                            tempRow["came_from"] = "PRO";
                                            tempInvLineDataTable.Rows.Add(tempRow);
                                            tempInvLineDataTable.AcceptChanges();
                                        }
                                    }
                                    catch { }

                                    // For the Item and Vare line types the project lines are
                                    // cleared here as well, so only the description line and the
                                    // single typed line reach the invoice.
                                    if ((projectInvoiceLineType == ProjectInvoiceLineType.Item) || (projectInvoiceLineType == ProjectInvoiceLineType.Vare))
                                    {
                                        tempProjLinTable.Clear();
                                        try
                                        {
                                            if ((tempLinienr != "") && (tempLinePris != 0.00M))
                                            {
                                                if (projectInvoiceLineType == ProjectInvoiceLineType.Item)
                                                {
                                                    DataRow tempRow = tempInvLineDataTable.NewRow();
                                                    tempRow["VareNr"] = tempLinienr;
                                                    tempRow["LineType"] = (int)InvoiceLineType.Vare;
                                                    if (isCusttext)
                                                    {
                                                        if (dialog.tbProjLinjeTekst.Text != "")
                                                        {
                                                            tempRow["Tekst"] = dialog.tbProjLinjeTekst.Text;
                                                        }
                                                        else
                                                        {
                                                            tempRow["Tekst"] = "Projekt: " + projNr.ToString() + " ";
                                                        }
                                                    }
                                                    else if (!isCusttext)
                                                    {
                                                        tempRow["Tekst"] = "Projekt: " + projNr.ToString() + " ";
                                                    }
                                                    tempRow["Antal"] = 1;
                                                    tempRow["Pris"] = tempLinePris;
                                                    tempRow["RabatPct"] = 0.00M;
                                                    tempRow["avance"] = 0.00M;
                                                    tempRow["list_price"] = 0.00M;
                                                    tempRow["note"] = "";
                                                    tempRow["came_from"] = "PRO";
                                                    tempInvLineDataTable.Rows.Add(tempRow);
                                                    tempInvLineDataTable.AcceptChanges();
                                                }
                                                else if (projectInvoiceLineType == ProjectInvoiceLineType.Vare)
                                                {
                                                    DataRow tempRow = tempInvLineDataTable.NewRow();
                                                    tempRow["VareNr"] = tempLinienr;
                                                    tempRow["LineType"] = (int)InvoiceLineType.Item;
                                                    if (isCusttext)
                                                    {
                                                        if (dialog.tbProjLinjeTekst.Text != "")
                                                        {
                                                            tempRow["Tekst"] = dialog.tbProjLinjeTekst.Text;
                                                        }
                                                        else
                                                        {
                                                            tempRow["Tekst"] = "Projekt: " + projNr.ToString() + " ";
                                                        }
                                                    }
                                                    else if (!isCusttext)
                                                    {
                                                        tempRow["Tekst"] = "Projekt: " + projNr.ToString() + " ";
                                                    }
                                                    tempRow["Antal"] = 1;
                                                    tempRow["Pris"] = tempLinePris;
                                                    tempRow["RabatPct"] = 0.00M;
                                                    tempRow["avance"] = 0.00M;
                                                    tempRow["list_price"] = 0.00M;
                                                    tempRow["note"] = "";
                                                    tempRow["came_from"] = "PRO";
                                                    tempInvLineDataTable.Rows.Add(tempRow);
                                                    tempInvLineDataTable.AcceptChanges();
                                                }
                                            }
                                        }
                                        catch { }
                                    }

                                    // The bottom discount and the transaction handling match the
                                    // Aconto branch. This time projInvoiceType is Order, and it
                                    // reaches CreateInvoiceFromModule unchanged.
                                    decimal tempBRpct = 0.00M;
                                    decimal.TryParse(tempProjHvdTable.Rows[0]["BundRabatPct"].ToString(), out tempBRpct);
                                    SqlTracking.StartTracking();
                                    if (GlobalFunctionsFunc.CreateInvoiceFromModule(4, ref custNo_earlyNo_created_invoice,
                                        tempProjHvdTable, tempProjLinTable, tempInvLineDataTable, FakturaCreatedFrom.Project,
                                        projNr, tempBRpct, projInvoiceType, "", SqlConnectTranactionsType.WithTransaction, DateTime.MinValue))
                                    {
                                        SqlTracking.CommitTransAction();
                                        createInvoiceOK = true;
                                    }
                                    else
                                    {
                                        SqlTracking.RollBackTracking();
                                        createInvoiceOK = false;
                                    }
                                }
                                // The wait form is closed before the result message, as in the
                                // Aconto branch.
                                this._runWaitForm.CloseWaitForm(200);
                                this._runWaitForm.Dispose();
                                if (createInvoiceOK)
                                {
                                    MessageBox.Show("Faktura er oprette med bilagsnummer: " + custNo_earlyNo_created_invoice, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("Faktura kunne ikke oprettes!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                // Any invoice type other than Aconto or Order creates nothing, and
                                // only the wait form is closed.
                                this._runWaitForm.CloseWaitForm(200);
                                this._runWaitForm.Dispose();
                            }
                        }                     
                    }
                    // The prompt is disposed whether it was confirmed or cancelled.
                    dialog.Dispose();                    
                }
                else
                {
                    // This message is shown when the status is still Ubehandlet or the project has
                    // no positive id.
                    MessageBox.Show("Projektet skal mindst have status IGANG, før der kan skrives faktura!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (e.Tool.Key.ToLower() == "create_work_order")
            {
                // A work order needs an active grid row with a valid index. Otherwise the click
                // does nothing.
                if (this.gridProject.ActiveRow != null && this.gridProject.ActiveRow.Index != -1)
                {
                    int newWorkOrderNo = 0;

                    // The project number and id are read from the table row at
                    // _bsHead_proj.Position, whereas createinvoice finds its row with
                    // Rows.IndexOf. BilagsNr is cast directly to int, while the id is parsed with
                    // TryParse and falls back to 0.
                    int debt_projorder_no = (int)this._ds_proj.Tables["ProjHVD_TMP"].Rows[this._bsHead_proj.Position]["BilagsNr"];
                    int debt_projorder_id = 0;
                    int.TryParse(this._ds_proj.Tables["ProjHVD_TMP"].Rows[this._bsHead_proj.Position]["Id"].ToString(), out debt_projorder_id);
                    // The project is read from the database by id, and its lines are cleared at
                    // once. The work order is therefore built from the header and the dialog's
                    // choices only.
                    DataTable tempProjHvdTable = Landaro.DAL.DBProjbilagFunc.Get_ProjHvd_Tmp_ById(debt_projorder_id);
                    DataTable tempProjLinTable = Landaro.DAL.DBProjbilagFunc.Get_Projlin_Tmp_ById(debt_projorder_id);
                    tempProjLinTable.Clear();
                    DataTable tempDataTable = new DataTable();
                    // The responsible combo is bound to a copy of _dtRessource, the task-type
                    // combo to GetAll_TaskTypes, and the default combo to the budget rows for the
                    // grid row's id. SelectedIndex -1 leaves all three without a preselection.
                    ProjWorkorderPrompt dialog = new ProjWorkorderPrompt();
                    DataTable _copyRessourceData = this._dtRessource.Copy();
                    dialog.cbAnsvarlig.DataSource = _copyRessourceData;
                    dialog.cbAnsvarlig.DisplayMember = "Name";
                    dialog.cbAnsvarlig.ValueMember = "Id";
                    dialog.cbAnsvarlig.SelectedIndex = -1;
                    DataTable temptypeTable = DBProjbilagFunc.GetAll_TaskTypes();
                    dialog.cbOpgaveType.DataSource = temptypeTable;
                    dialog.cbOpgaveType.DisplayMember = "name";
                    dialog.cbOpgaveType.ValueMember = "type_id";
                    dialog.cbOpgaveType.SelectedIndex = -1;

                    int tempDebProjLinId = 0;
                    int.TryParse(this.gridProject.ActiveRow.Cells["id"].Value.ToString(), out tempDebProjLinId);
                    DataTable projBudgetTable = Landaro.DAL.DBProjbilagFunc.Get_ProjBudget_ByHvdId(tempDebProjLinId);
                    dialog.cbDefaultArt.DataSource = projBudgetTable;
                    dialog.cbDefaultArt.DisplayMember = "text";
                    dialog.cbDefaultArt.ValueMember = "Id";
                    dialog.cbDefaultArt.SelectedIndex = -1;

                    dialog.ShowDialog();
                    if (dialog.DialogResult == DialogResult.OK)
                    {
                        // On OK, the description, task type and responsible person are written
                        // into the fetched header row, and an empty selection is stored as
                        // DBNull.Value. Rows[0] requires the read by id to have returned a row.
                        // AcceptChanges then marks the edits as Unchanged.
                        tempProjHvdTable.Rows[0]["ProjBeskrivelse"] = dialog.tbProjBeskrivelse.Text;
                        tempProjHvdTable.Rows[0]["ProjType"] = dialog.cbOpgaveType.Value == null ? DBNull.Value : dialog.cbOpgaveType.Value;
                        tempProjHvdTable.Rows[0]["ProjAnsvarlig"] = dialog.cbAnsvarlig.Value == null ? DBNull.Value : dialog.cbAnsvarlig.Value;
                        tempProjHvdTable.AcceptChanges();

                        // Work-order creation uses the same StartTracking, commit and rollback
                        // pattern as invoicing, and it returns the new number through
                        // newWorkOrderNo. The project's work orders are reloaded only when tab 5
                        // is the active tab.
                        SqlTracking.StartTracking();
                        bool valgFinOk = GlobalFunctionsFunc.CreateWorkOrdreFromModule(0, ref newWorkOrderNo, tempProjHvdTable, tempProjLinTable
                            , tempDataTable, WorkOrdreCreatedFrom.Project, debt_projorder_no, SqlConnectTranactionsType.WithTransaction);
                        if (valgFinOk)
                        {
                            SqlTracking.CommitTransAction();
                            MessageBox.Show("Arbejdsordre er oprettet (" + newWorkOrderNo + ")", "Projekt -> Arbejdsordre", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (this.tab_control_main.ActiveTab.Index == 5)
                            {
                                int projNo = 0;
                                int.TryParse(this.gridProject.ActiveRow.Cells["id"].Value.ToString(), out projNo);
                                GetWorkOrderToProject(projNo);
                            }
                        }
                        else
                        {
                            SqlTracking.RollBackTracking();
                            MessageBox.Show("Arbejdsordre kunne ikke oprettes!", "Projekt -> Arbejdsordre", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    dialog.Dispose();
                }
            }
            else if (e.Tool.Key.ToLower() == "annuller")
            {
                // Cancel discards pending header edits through DoInsertUpdateCancel("cancel"). It
                // then returns to the list tab, restores the browse toolbar, closes any open
                // desktop alerts and leaves edit mode through setcontrols_proj(false).
                int retval = DbFunctionsAll.DoInsertUpdateCancel("cancel", this._bsHead_proj, this._ds_proj, "PROJHVD_TMP", 1, true, "id");

                this.tab_control_main.Tabs[0].Enabled = true;
                this.tab_control_main.Tabs[1].Enabled = false;
                this.tab_control_main.Tabs[2].Enabled = false;
                this.tab_control_main.Tabs[3].Enabled = false;
                this.tab_control_main.Tabs[4].Enabled = false;
                this.tab_control_main.Tabs[5].Enabled = false;
                this.tab_control_main.Tabs[6].Enabled = false;
                this.tab_control_main.Tabs[6].Enabled = false;
                this.tab_control_main.SelectedTab = this.tab_control_main.Tabs[0];
                this.tab_control_main.ActiveTab = this.tab_control_main.Tabs[0];
                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb", "saveindlæs|annuller|book|udlæs|print draft|printlabel|arkivere|createinvoice|create_work_order", this.ultraToolbarsManager1);
                if (this.ultraDesktopAlert1.HasOpenWindows)
                {
                    this.ultraDesktopAlert1.CloseAll();
                }
                this.setcontrols_proj(false);
            }
            else if (e.Tool.Key.ToLower() == "saveindlæs")
            {
                // Saving writes the header first and then reloads through IndlaesBilag. After that
                // the list tab is disabled, the detail tabs 1 to 6 are enabled and focus moves to
                // the description box.
                int retval = DbFunctionsAll.DoInsertUpdateCancel("save", this._bsHead_proj, this._ds_proj, "PROJHVD_TMP", 1, true, "id");
                IndlaesBilag();
                this.tab_control_main.Tabs[0].Enabled = false;
                this.tab_control_main.Tabs[1].Enabled = true;
                this.tab_control_main.Tabs[2].Enabled = true;
                this.tab_control_main.Tabs[3].Enabled = true;
                this.tab_control_main.Tabs[4].Enabled = true;
                this.tab_control_main.Tabs[5].Enabled = true;
                this.tab_control_main.Tabs[6].Enabled = true;
                this.tab_proj_description.Focus();
            }
            else if (e.Tool.Key.ToLower() == "delline")
            {
                return;
            }
            else if (e.Tool.Key.ToLower() == "refresh")
            {
                // Totals are recomputed only when there is an active row and exactly one row is
                // selected. The data is reloaded for that row's ListIndex, and CalcTotals returns
                // subtotal, taxable amount, VAT, discount and total through out parameters. Every
                // other case reloads with GetData(-1).
                if (this.gridProject.ActiveRow != null)
                {
                    if ((this.gridProject.Selected.Rows.Count) == 1)
                    {
                        this.GetData(this.gridProject.ActiveRow.ListIndex);
                        DataRow tempInvhRow = ((DataRowView)this._bsHead_proj.Current).Row;
                        int index_Invhlist = this._ds_proj.Tables["ProjHVD_TMP"].Rows.IndexOf(tempInvhRow);
                        int proj_id = 0;
                        int.TryParse(this._ds_proj.Tables["ProjHVD_TMP"].Rows[index_Invhlist]["id"].ToString(), out proj_id);
                        int proj_no = 0;
                        int.TryParse(this._ds_proj.Tables["ProjHVD_TMP"].Rows[index_Invhlist]["BilagsNr"].ToString(), out proj_no);
                        decimal tempretsubtotal = 0.00M;
                        decimal tempMomsAmount = 0.00M;
                        decimal tempBelob = 0.00M;
                        decimal tempMomspligtigt = 0.00M;
                        decimal tempBundRabatAmount = 0.00M;
                        this.CalcTotals(this._ds_proj.Tables["ProjHVD_TMP"], this._dsLines_proj.Tables["ProjLIN_TMP"], index_Invhlist,
                            proj_id, proj_no, false, out tempretsubtotal, out tempMomspligtigt, out tempMomsAmount, out tempBundRabatAmount, out tempBelob);
                        // ToString("#,##0.00") already yields a string, so the outer "{0:F2}"
                        // leaves it as it is. For example, 1234.5 becomes "1,234.50" under an
                        // English culture, or "1.234,50" under a Danish one.
                        this.tb_proj_Subtotal.Text = String.Format("{0:F2}", tempretsubtotal.ToString("#,##0.00"));
                        this.tb_proj_Rabatblb.Text = String.Format("{0:F2}", tempBundRabatAmount.ToString("#,##0.00"));
                        this.tb_proj_Total.Text = String.Format("{0:F2}", tempBelob.ToString("#,##0.00"));
                        this.tb_proj_Momspligtigt.Text = String.Format("{0:F2}", tempMomspligtigt.ToString("#,##0.00"));
                        this.tb_proj_Moms.Text = String.Format("{0:F2}", tempMomsAmount.ToString("#,##0.00"));
                    }
                    else
                    {
                        this.GetData(-1);
                    }
                }
                else
                {
                    this.GetData(-1);
                }
            }
            else if (e.Tool.Key.ToLower() == "exitform")
            {
                // Any open desktop alerts are closed before the form itself is closed.
                if (this.ultraDesktopAlert1.HasOpenWindows)
                {
                    this.ultraDesktopAlert1.CloseAll();
                }
                this.Close();
            }
            else if (e.Tool.Key.ToLower() == "print draft")
            {                
                // The draft print uses the project id at _bsHead_proj.Position and the project
                // reports from GetSystemFileReports. With more than one report, the user picks
                // several in ArbejdsordreMultiprint. With exactly one, that report is used. With
                // none, the fixed report name "ProjToDo" is used.
                int projid = 0;
                int.TryParse(this._ds_proj.Tables["ProjHVD_TMP"].Rows[this._bsHead_proj.Position]["Id"].ToString(), out projid);                
               
                DataTable tempReportFileTable = new DataTable();
                DBReports tempDBReports = new DBReports();
                tempReportFileTable = tempDBReports.GetSystemFileReports(1, (int)SystemFileReportsTypes.Project);
                if (tempReportFileTable.Rows.Count > 1)
                {
                    DataTable tempRappflisValgTable = new DataTable();                    
                    ArbejdsordreMultiprint dialogMulti = new ArbejdsordreMultiprint((int)SystemFileReportsTypes.Project);
                    dialogMulti.ShowDialog();
                    if (dialogMulti.DialogResult == DialogResult.OK)
                    {
                        tempRappflisValgTable = dialogMulti._dtRapporterValg.Copy();
                        dialogMulti.Dispose();
                        if (tempRappflisValgTable.Rows.Count > 0)
                        {
                            PromptPrint dialog = new PromptPrint(false);
                            dialog.tbNumberOfCopies.Value = 1;
                            DialogResult dresult = dialog.ShowDialog();
                            if (dresult == DialogResult.OK)
                            {
                                // The PromptPrint result is mapped as follows. OK stores the
                                // chosen output and number of copies. Cancel stores -1 for both,
                                // which skips printing. Any other result stores output 0 with one
                                // copy. The same mapping is repeated in the single-report and
                                // overview branches.
                                GlobalVar.PrintOutputTo = dialog.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = (int)dialog.tbNumberOfCopies.Value;
                            }
                            else if (dresult == DialogResult.Cancel)
                            {
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }
                            dialog.Dispose();
                            // Each chosen report is printed for the same project, with the same
                            // output and copy count and the language code "dk". Nothing is printed
                            // when the output is -1.
                            foreach (DataRow tempRow in tempRappflisValgTable.Rows)
                            {
                                string tempRapLanguageCode = "dk";
                                ReportDetail tempReportDetails = new ReportDetail(null, tempRow["ReportName"].ToString(), null, null, (int)SystemFileReportsTypes.Project, tempRapLanguageCode);
                                tempReportDetails.NumCopies = GlobalVar.PrintCopies;
                                if (GlobalVar.PrintOutputTo > -1)
                                {                                    
                                    ReportEditor tempfrmRapport = new ReportEditor(tempReportDetails, false, false);
                                    tempfrmRapport.PrintProjectBilag(tempReportDetails, projid, 1, tempRapLanguageCode, false);
                                }
                            }
                        }
                        else
                        {
                            // This message is shown when the multi-select dialog is confirmed with
                            // no report chosen.
                            MessageBox.Show("Ingen udskrifter valgt!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        dialogMulti.Dispose();
                    }                   
                }
                else
                {
                    string tempReportName = "";
                    // With exactly one report it is used by name. Otherwise, when no report is
                    // found, the fixed name "ProjToDo" is used.
                    if (tempReportFileTable.Rows.Count == 1)
                    {
                        tempReportName = tempReportFileTable.Rows[0]["ReportName"].ToString();
                    }
                    else
                    {
                        tempReportName = "ProjToDo";
                    }
                    string tempRapLanguageCode = "dk";
                    ReportDetail tempReportDetails = new ReportDetail(null, tempReportName, null, null, (int)SystemFileReportsTypes.Project, tempRapLanguageCode);
                    
                    PromptPrint dialog = new PromptPrint(false);
                    // The copy count starts from the ReportDetail's NumCopies, whereas the
                    // multi-report path starts it at 1.
                    dialog.tbNumberOfCopies.Value = tempReportDetails.NumCopies;
                    DialogResult dresult = dialog.ShowDialog();
                    if (dresult == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = dialog.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)dialog.tbNumberOfCopies.Value;
                    }
                    else if (dresult == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    dialog.Dispose();

                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        ReportEditor tempfrmRapport = new ReportEditor(tempReportDetails, false, false);
                        tempfrmRapport.PrintProjectBilag(tempReportDetails, projid, 1, tempRapLanguageCode, false);
                    }
                }
            }
            else if (e.Tool.Key.ToLower() == "printoversigt")
            {
                // The overview report "ProjToDoOversigt" is built with no report type, unlike the
                // draft reports. It is printed through PrintProjectOversigt instead of
                // PrintProjectBilag.
                string tempRapLanguageCode = "dk";
                ReportDetail tempReportDetails = new ReportDetail(null, "ProjToDoOversigt", null, null, null, tempRapLanguageCode);
                
                PromptPrint dialog = new PromptPrint(false);
                dialog.tbNumberOfCopies.Value = tempReportDetails.NumCopies;
                DialogResult dresult = dialog.ShowDialog();
                if (dresult == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = dialog.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)dialog.tbNumberOfCopies.Value;
                }
                else if (dresult == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                dialog.Dispose();

                if (GlobalVar.PrintOutputTo > -1)
                {
                    ReportEditor tempfrmRapport = new ReportEditor(tempReportDetails, false, false);
                    tempfrmRapport.PrintProjectOversigt(tempReportDetails, 1, tempRapLanguageCode, 0);
                }                
            }
            else if (e.Tool.Key.ToLower() == "printlabel")
            {
                // "printlabel", "arkivere", "historik", "faqrun" and "salesdb" only show a fixed
                // information message and change nothing.
                MessageBox.Show("Kommer i en kommende version", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Tool.Key.ToLower() == "arkivere")
            {
                MessageBox.Show("Kommer i en kommende version", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Tool.Key.ToLower() == "historik")
            {
                MessageBox.Show("Kommer i en kommende version", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Tool.Key.ToLower() == "documents")
            {
                // Documents open only when LicenseUtils.ModCrm is set and a grid row is active.
                // The window is keyed on the row's debtor number and project number, and its label
                // combines the project number with the debtor's number and name.
                if (LicenseUtils.ModCrm)
                {
                    if (this.gridProject.ActiveRow != null)
                    {
                        Documents f = new Documents(DocumentFromModule.Salg, DocumentFromSubModule.Project,
                            this.gridProject.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                            this.gridProject.ActiveRow.Cells["BilagsNr"].Value.ToString(), false);
                        f.lNavnDocumentFrom.Text = "Dokumenter: Projekt nr. " + this.gridProject.ActiveRow.Cells["BilagsNr"].Value.ToString() +
                            "  - Debitor: (" + this.gridProject.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " +
                            this.gridProject.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                        f.ShowDialog();
                    }
                }
                else
                {
                    // Without the CRM license flag, only an information message is shown.
                    MessageBox.Show("LANDARO Licens tjek!\nLicens til CRM modul kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (e.Tool.Key.ToLower() == "faqrun")
            {
                MessageBox.Show("Kommer i en kommende version", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Tool.Key.ToLower() == "salesdb")
            {
                MessageBox.Show("Kommer i en kommende version", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

    }
}
