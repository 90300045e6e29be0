/*
 * Handles every toolbar click on the work-order and project list form by comparing the lower-cased
 * tool key against a chain of string tests and running the first branch that matches. New heads
 * are built field by field as rows of the PROJHVD_TMP table. add_proj fills them from a customer
 * picker, and add_task fills them from the selected head in a second data set. finish_proj saves a
 * work order, checks it, asks for closing options and then reads the head and lines back from the
 * database. It can hand the lines over to the project named by the order's ProjNr, and it can then
 * close and archive the order. The branches share the data sets, the binding sources, the BilagsNr
 * field, the line-edit flags _firstAndEmtyStart, _moreRows and _isAllLinesOk, and the global print
 * settings. Each branch ends by enabling and disabling toolbar keys and tabs, which keeps the user
 * to the order add or load, then edit, then save, cancel or finish.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using GlobalFormLib;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using System.Drawing.Printing;

using Landaro.Reports;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using MenuToolLib;
using ToolLib;
using MenuClass = Landaro.Functions.MenuClass;
using Documents = Landaro.Functions.Documents;
using BookingFuncs = Landaro.Functions.BookingFuncs;
using LandaroSearchMore = Landaro.Shared_forms.LandaroSearchInWorkOrder;
using SalesBilagDB = Landaro.Functions.Sales_overview;

namespace Landaro.Opgaver
{
    public partial class ProjListe : Form
    {
        /// <summary>
        /// Single handler for all toolbar buttons, dispatched on the lower-cased tool key.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The key is lower-cased again in every test, so the toolbar keys may use any casing.
            // A key that matches none of the branches falls through the whole chain and does
            // nothing.
            if (e.Tool.Key.ToLower() == "add_proj")
            {
                // Both locals start from defaults and are replaced once a customer is picked. The
                // VAT account number becomes the company's standard code, and the currency becomes
                // the customer's own currency. Together they drive the VAT and exchange-rate
                // lookups further down.
                int tmpMomsKtoNr = 0;
                // Until a customer is picked, the currency is the active standard currency. It is
                // overwritten with the customer's Valuta cell before either lookup uses it.
                string tmpCurOfVal = Landaro.Utilities.GlobalVar.ActiveStdValuta;

                // The detail tab is enabled and shown, and the list tab is disabled, so no other
                // row can be picked while the new head is open.
                if (tab_control_main.SelectedTab.Index != 1)
                {
                    // The detail tab is enabled first and then made both the selected and the
                    // active tab. This leaves the control showing it whichever of the two
                    // properties it honours.
                    tab_control_main.Tabs[1].Enabled = true;
                    tab_control_main.SelectedTab = tab_control_main.Tabs[1];
                    tab_control_main.ActiveTab = tab_control_main.Tabs[1];
                }

                // The list tab is disabled for as long as the new head is being edited.
                tab_control_main.Tabs[0].Enabled = false;

                // The head's inner tab control goes back to its first page, so the new head opens
                // on the same page each time.
                if (tab_control_HVD.SelectedTab.Index != 0)
                {
                    tab_control_HVD.SelectedTab = tab_control_HVD.Tabs[0];
                    tab_control_HVD.ActiveTab = tab_control_HVD.Tabs[0];
                }
                // The controls are switched before the picker opens. True here is paired with the
                // false passed in the cancel_proj branch.
                setcontrols_proj(true);

                // The customer picker shows columns 2 and 3 and searches by name.
                SelectSearchFromGridForm DebitorFind = new SelectSearchFromGridForm();
                // The picker lists the rows of _dtDebitor. The customer row the user picks
                // supplies every FakKunde, price, currency, VAT, payment and e-mail value copied
                // below.
                DebitorFind._dtValgFra = _dtDebitor;
                // Each column is given both by index and by name. Indexes 2 and 3 go with the
                // DebitorNr and Navn columns.
                DebitorFind._field1 = 2;
                DebitorFind._field1str = "DebitorNr";
                DebitorFind._field2 = 3;
                DebitorFind._field2str = "Navn";
                DebitorFind._SearchInThisField = "Navn";
                // Focus is set before ShowDialog, so the search box is ready to type into when the
                // picker appears.
                DebitorFind.tbSearchText.Focus();

                // ShowDialog blocks until the picker closes. Nothing below runs while it is open.
                DialogResult dialogResult = DebitorFind.ShowDialog();

                // Only an OK result creates a head. Any other result runs the else branch, which
                // undoes the tab changes made above.
                if (dialogResult == DialogResult.OK)
                {
                    // The number is drawn from the series only after the customer is confirmed, so
                    // a cancelled picker uses no number.
                    if (this.is_project)
                        BilagsNr = BookingFuncs.NummerSerie_Next_No("Proj", "Salg");
                    else if (!this.is_project)
                        BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");

                    // NewRow returns a detached row that already has the PROJHVD_TMP schema. It
                    // joins the table only when Rows.Add runs further down, after every field has
                    // been set.
                    DataRow tmpBilag = _ds_proj.Tables["PROJHVD_TMP"].NewRow();

                    // The head belongs to the active company. Company is also the first of the
                    // three key fields that delete_proj uses.
                    tmpBilag["Company"] = GlobalVar.ActiveId;
                    // The same head layout serves projects and work orders. Only the document
                    // type, chosen here from is_project, tells them apart.
                    tmpBilag["BilagsType"] = is_project ? bilagstype_proj : bilagstype_task;
                    // The number is written both to the row and to the form's BilagsNr field. The
                    // print branches later print whatever document BilagsNr holds.
                    tmpBilag["BilagsNr"] = BilagsNr;
                    // A new head starts locked by the creating user. Tasks created below start
                    // unlocked.
                    tmpBilag["Locked"] = true;
                    // The lock holds the user's name as text, and delete_proj shows this name when
                    // it refuses to delete a locked head.
                    tmpBilag["LockedBy"] = GlobalVar._CurrentUser.ToString();
                    // All three dates start as today's date with the time part removed by .Date.
                    tmpBilag["BilagsDato"] = DateTime.Now.Date;
                    tmpBilag["ForFaldsDato"] = DateTime.Now.Date;
                    tmpBilag["LeveringsDato"] = DateTime.Now.Date;
                    // After OK the picker is expected to have an active row. Each cell read here
                    // throws if it does not.
                    tmpBilag["FakKundeNr"] = DebitorFind.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                    // These cells are turned into text, so a DBNull address part is stored as an
                    // empty string, since DBNull.ToString() gives "".
                    tmpBilag["FakKundeNavn"] = DebitorFind.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                    tmpBilag["FakKundeAtt"] = DebitorFind.gridValgFrom.ActiveRow.Cells["Kontakt"].Value.ToString();
                    tmpBilag["FakKundeAdr1"] = DebitorFind.gridValgFrom.ActiveRow.Cells["Adresse1"].Value.ToString();
                    tmpBilag["FakKundeAdr2"] = DebitorFind.gridValgFrom.ActiveRow.Cells["Adresse2"].Value.ToString();
                    tmpBilag["FakKundePostNr"] = DebitorFind.gridValgFrom.ActiveRow.Cells["PostNr"].Value.ToString();
                    tmpBilag["FakKundeBy"] = DebitorFind.gridValgFrom.ActiveRow.Cells["Bynavn"].Value.ToString();
                    // The customer's country code is stored as a country name on the head.
                    tmpBilag["FakKundeLand"] = DBLandFunc.get_county_name(DebitorFind.gridValgFrom.ActiveRow.Cells["Land"].Value.ToString());
                    // The customer group is stored as text here, while the delivery group below is
                    // the number 0.
                    tmpBilag["FakKundeGruppe"] = DebitorFind.gridValgFrom.ActiveRow.Cells["Gruppe"].Value.ToString();
                    // Only the invoice customer is filled in. The finance account, dimension and
                    // every delivery-customer field start empty.
                    tmpBilag["FakKundeFinansKonto"] = "";
                    tmpBilag["FakKundeDim"] = "";
                    tmpBilag["LevKundeNr"] = "";
                    tmpBilag["LevKundeNavn"] = "";
                    tmpBilag["LevKundeAtt"] = "";
                    tmpBilag["LevKundeAdr1"] = "";
                    tmpBilag["LevKundeAdr2"] = "";
                    tmpBilag["LevKundePostNr"] = "";
                    tmpBilag["LevKundeBy"] = "";
                    // Unlike its neighbours, the delivery customer group starts as the number 0,
                    // not as an empty string.
                    tmpBilag["LevKundeGruppe"] = 0;
                    tmpBilag["Levering"] = "";
                    // A new head has no order number yet, so OrdreNr starts at 0.
                    tmpBilag["OrdreNr"] = 0;
                    // The customer's sales price code is copied into the head's DebPrisKode.
                    tmpBilag["DebPrisKode"] = DebitorFind.gridValgFrom.ActiveRow.Cells["SalgPrisKode"].Value.ToString();
                    // The currency is stored on the head and also kept in tmpCurOfVal. Both the
                    // VAT lookup and the currency lookup below use that copy.
                    tmpBilag["Valuta"] = DebitorFind.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString();
                    tmpCurOfVal = DebitorFind.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString();
                    // The VAT account number comes from the company's standard code, not from the
                    // customer. Only the VAT code on the next lines comes from the customer.
                    tmpMomsKtoNr = GlobalVar.ActiveStdMomsKode;
                    tmpBilag["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    // The customer's VAT code is written as text. Whether the MomsPct branch below
                    // takes the percentage depends on what the row then holds in this column.
                    tmpBilag["MomsKode"] = DebitorFind.gridValgFrom.ActiveRow.Cells["MomsKode"].Value.ToString();

                    // The empty table created here is replaced at once by the one GetMoms returns.
                    System.Data.DataTable dtMoms = new System.Data.DataTable();

                    // The VAT rows are looked up by the standard VAT account and the customer's
                    // currency together.
                    dtMoms = DBMomskontiFunc.GetMoms(tmpMomsKtoNr, tmpCurOfVal);

                    // The standard VAT account's percentage is used only when exactly one matching
                    // row comes back. Zero rows or several rows both give 0 %, and so does a
                    // customer VAT code of 0 or below.
                    if (dtMoms.Rows.Count == 1)
                    {
                        try
                        {
                            // The unboxing cast succeeds only if the stored value is a boxed int.
                            // Any other stored type throws, and the catch below then sets the VAT
                            // percentage to 0.
                            if ((int)tmpBilag["MomsKode"] > 0)
                            {
                                // The percentage is unboxed straight as decimal. A column of any
                                // other type throws, and the catch then stores 0 %.
                                tmpBilag["MomsPct"] = (decimal)dtMoms.Rows[0]["MomsPct"];
                            }
                            else
                            {
                                tmpBilag["MomsPct"] = 0.00m;
                            }
                        }
                        catch
                        {
                            tmpBilag["MomsPct"] = 0.00m;
                        }
                    }
                    else
                    {
                        tmpBilag["MomsPct"] = 0.00m;
                    }


                    try
                    {
                        #region Debitor Betaling
                        // The payment text starts empty and is filled from _dtPayment by the
                        // payment number.
                        string BetalingsTxt = "";
                        DateTime tmpDato = DateTime.Today;
                        // int.Parse throws on an empty or non-numeric cell. Control then goes to
                        // the catch, which stores the -1 marker.
                        int betNr = int.Parse(DebitorFind.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value.ToString());

                        // get_payment_text looks up the text for betNr in the payment table the
                        // form has loaded.
                        BetalingsTxt = Landaro.Functions.@global.get_payment_text(betNr, _dtPayment);

                        // The number is parsed from text above but cast directly here. If the cell
                        // holds anything other than a boxed int, the catch replaces all three
                        // payment fields, including the text already looked up.
                        tmpBilag["BetalBetNr"] = (int)DebitorFind.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value;
                        // The text stored is the one looked up for the parsed number. It is
                        // written only if the direct cast on the line above has succeeded.
                        tmpBilag["BetalBetTxt"] = BetalingsTxt;
                        // Column lookup in a DataTable ignores case when no two columns differ
                        // only by case, so "ForfaldsDato" here overwrites the "ForFaldsDato" value
                        // written above with the due date derived from the payment code.
                        tmpBilag["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(betNr, DateTime.Today);
                        #endregion

                    }
                    catch
                    {
                        // A payment number of -1 together with today's due date marks "no usable
                        // payment code" on the new head.
                        tmpBilag["BetalBetNr"] = -1;
                        // In the fallback both the payment text and the due date are reset, not
                        // only the number.
                        tmpBilag["BetalBetTxt"] = "";
                        tmpBilag["ForfaldsDato"] = DateTime.Today;
                    }

                    // As with the VAT table, this empty table is replaced by the lookup result.
                    System.Data.DataTable dtCurrency = new System.Data.DataTable();

                    // The using block disposes the connection as soon as the lookup returns. The
                    // returned table is read only after that.
                    using (db_conn dbcon = new db_conn())
                    {
                        // The rate is looked up by the customer's currency code through the
                        // connection's data adapter.
                        dtCurrency = db_currency_func.get_currency_by_code(tmpCurOfVal, dbcon.da);
                    }

                    try
                    {
                        if (dtCurrency.Rows.Count == 1)
                        {
                            // The rate is unboxed straight as decimal. The try around it sends a
                            // wrongly typed column to the catch, which stores 100.
                            tmpBilag["Kurs"] = (decimal)dtCurrency.Rows[0]["Kurs"];

                        }
                        else
                        {
                            // With no single matching currency row the rate falls back to 100.
                            // This also happens when the rate column cannot be unboxed as decimal.
                            tmpBilag["Kurs"] = 100.00m;
                        }
                    }
                    catch
                    {
                        // An exception in the currency block gives the same rate of 100 as a
                        // lookup that does not return exactly one row.
                        tmpBilag["Kurs"] = 100.00m;
                    }

                    // A head without lines starts with every amount at zero: subtotal, discount,
                    // freight, taxable amount, VAT and total.
                    tmpBilag["Subtotal"] = 0.00m;
                    tmpBilag["BundRabatPct"] = 0.00m;
                    tmpBilag["Fragt"] = 0.00m;
                    tmpBilag["Momspligtigt"] = 0.00m;
                    tmpBilag["Moms"] = 0.00m;
                    tmpBilag["Ialt"] = 0.00m;
                    tmpBilag["Alfa1"] = "";
                    tmpBilag["Alfa2"] = "";
                    tmpBilag["Alfa3"] = "";
                    tmpBilag["VægtIalt"] = 0.00m;
                    // TransaktionsArt is set to the fixed code "F". add_task sets the same code
                    // for tasks.
                    tmpBilag["TransaktionsArt"] = "F";
                    tmpBilag["TransportMåde"] = "";

                    // ProjNr 0 leaves the head unattached. finish_proj treats 0 as "save and check
                    // only", without a hand-over.
                    tmpBilag["ProjNr"] = 0;
                    tmpBilag["KontantRabat"] = 0.00m;
                    tmpBilag["EkspNr"] = "";
                    tmpBilag["Kasse"] = "";
                    tmpBilag["PBSNr"] = "";
                    // EDato keeps the full date and time, while the document dates above keep only
                    // the date.
                    tmpBilag["EDato"] = DateTime.Now;

                    // A customer's PDF cell that is DBNull or not a bool gives false here.
                    tmpBilag["PDFViaEmail"] = (DebitorFind.gridValgFrom.ActiveRow.Cells["PDF"].Value as bool?) ?? false;
                    // The e-mail address is copied as the raw cell object, so a DBNull in the
                    // customer row stays DBNull in the head.
                    tmpBilag["PDFEmail"] = DebitorFind.gridValgFrom.ActiveRow.Cells["PDFMail"].Value;

                    // The payment-control and FIK fields start empty for a new head.
                    tmpBilag["Betalingskontrol"] = "";
                    tmpBilag["FIK_ID"] = "";

                    // The EAN number, contact and the two references are copied as raw cell
                    // values, with DBNull passed through unchanged.
                    tmpBilag["EANNr"] = DebitorFind.gridValgFrom.ActiveRow.Cells["EANNr"].Value;
                    tmpBilag["EANKontakt"] = DebitorFind.gridValgFrom.ActiveRow.Cells["EANKontakt"].Value;
                    tmpBilag["KundeReference"] = DebitorFind.gridValgFrom.ActiveRow.Cells["KundeReference"].Value;
                    tmpBilag["OrdreReference"] = DebitorFind.gridValgFrom.ActiveRow.Cells["OrdreReference"].Value;

                    // The customer's finance account number is copied as its raw cell value.
                    tmpBilag["FinansKontoNo"] = DebitorFind.gridValgFrom.ActiveRow.Cells["FinansKontoNo"].Value;


                    bool tmpPDF;

                    // bool.TryParse always writes its out value and gives false when parsing
                    // fails, so an empty or non-boolean cell ends up as false.
                    tmpPDF = false; bool.TryParse(DebitorFind.gridValgFrom.ActiveRow.Cells["PDF"].Value.ToString(), out tmpPDF);
                    // This assignment replaces the value cast from the same cell a few lines up,
                    // so the stored flag is the parsed one.
                    tmpBilag["PDFViaEmail"] = tmpPDF;

                    bool tmpOIO_invoice;

                    // The OIO invoice flag follows the same parse-to-false pattern as the PDF
                    // flag.
                    tmpOIO_invoice = false; bool.TryParse(DebitorFind.gridValgFrom.ActiveRow.Cells["OIO_invoice"].Value.ToString(), out tmpOIO_invoice);
                    tmpBilag["OIO_invoice"] = tmpOIO_invoice;

                    bool tmpprint_invoice;

                    // The print-invoice flag also falls back to false when the customer's cell
                    // does not parse as a boolean.
                    tmpprint_invoice = false; bool.TryParse(DebitorFind.gridValgFrom.ActiveRow.Cells["print_invoice"].Value.ToString(), out tmpprint_invoice);

                    tmpBilag["print_invoice"] = tmpprint_invoice;

                    // The description, solution and internal text fields start empty. finish_proj
                    // later copies them into its closing dialog.
                    tmpBilag["ProjBeskrivelse"] = "";
                    tmpBilag["ProjLoesning"] = "";
                    tmpBilag["ProjInternTxt"] = "";

                    // Every new head starts with status Ny. The status column stores the enum's
                    // integer value, not its name.
                    ProjStatusTypes tmpStatus = new ProjStatusTypes();
                    tmpStatus = ProjStatusTypes.Ny;

                    tmpStatus = ProjStatusTypes.Ny;

                    tmpBilag["ProjStatus"] = (int)tmpStatus;
                    // The creation time keeps the clock time, while the planned start and end are
                    // today's date only.
                    tmpBilag["ProjCreatedDate"] = DateTime.Now;
                    tmpBilag["ProjPlanStartDate"] = System.DateTime.Today;
                    tmpBilag["ProjPlanSlutDate"] = System.DateTime.Today;
                    tmpBilag["ProjPlanTo"] = "";
                    // ProjCreatedBy holds the user object itself, while c_by and m_by hold the
                    // user id.
                    tmpBilag["ProjCreatedBy"] = GlobalVar._CurrentUser;

                    // The created and modified fields get the same time and user, because the head
                    // has not been edited yet.
                    tmpBilag["c_date"] = DateTime.Now;
                    tmpBilag["c_by"] = GlobalVar._CurrentUserId;
                    tmpBilag["m_date"] = DateTime.Now;
                    tmpBilag["m_by"] = GlobalVar._CurrentUserId;

                    // The new row is assumed to become the last grid row, which the next two lines
                    // activate and select.
                    _ds_proj.Tables["PROJHVD_TMP"].Rows.Add(tmpBilag);

                    // The grid's last row is activated and then selected. This assumes the new row
                    // is shown last in the grid's current order.
                    grid_proj_list.Rows[grid_proj_list.Rows.Count - 1].Activate();
                    grid_proj_list.Rows[grid_proj_list.Rows.Count - 1].Selected = true;
                    // Refresh redraws the grid with the added row and its selection.
                    grid_proj_list.Refresh();
                    // While a new head is open only cancel and save stay usable. The first list is
                    // enabled and the second disabled.
                    MenuClass.ToolbarManagerEnableDisable("cancel_proj|save_proj", "load_proj|add_proj|delete_proj|finish_proj|unload_proj|refresh|print_draft_proj|print_label_proj|arkivere_proj", toolbar_top);
                }
                else
                {
                    // Picker cancelled: return to the list tab and lock the detail tabs again, as
                    // after a cancel.
                    if (tab_control_HVD.SelectedTab.Index != 0)
                    {
                        // The head's inner tabs go back to their first page, as on a successful
                        // add.
                        tab_control_HVD.SelectedTab = tab_control_HVD.Tabs[0];
                        tab_control_HVD.ActiveTab = tab_control_HVD.Tabs[0];
                    }

                    // The test is true after the switch made at the start of this branch. The list
                    // tab is enabled again, the three other tabs are disabled, and the list is
                    // shown.
                    if (tab_control_main.SelectedTab.Index != 0)
                    {
                        tab_control_main.Tabs[0].Enabled = true;
                        tab_control_main.Tabs[1].Enabled = false;
                        tab_control_main.Tabs[2].Enabled = false;
                        tab_control_main.Tabs[3].Enabled = false;
                        tab_control_main.SelectedTab = tab_control_main.Tabs[0];
                        tab_control_main.ActiveTab = tab_control_main.Tabs[0];
                    }
                }

                // The picker is disposed on both paths. On the OK path every value needed has
                // already been copied out of its grid.
                DebitorFind.Dispose();

            }//add

            else if (e.Tool.Key.ToLower() == "load_proj")
            {
                // Reading a document in is left to IndlaesBilag. save_proj calls the same method
                // after it saves.
                IndlaesBilag();

            }//indlæs

            else if (e.Tool.Key.ToLower() == "unload_proj")
            {
                // Reading a document out is done by UdLaesBilag with the argument true.
                UdLaesBilag(true);
            }//unload

            else if (e.Tool.Key.ToLower() == "finish_proj")
            {
                // Only work orders can be finished here. For a project the branch at the end of
                // this block shows a short message and does nothing else.
                if (!is_project)
                {
                    #region Bilag afslutning
                    // Pending line edits are rejected rather than saved before the head is
                    // written. Only the head table is persisted here.
                    if (_firstAndEmtyStart || !_moreRows)
                    {
                        // Both flags are set so this block is skipped on the next pass, unless
                        // other code resets them.
                        _moreRows = true;
                        _firstAndEmtyStart = false;

                        // EndEdit first commits any pending edit into its DataRow. RejectChanges
                        // then rolls every change in PROJLIN_TMP back to its last accepted state,
                        // so even the edit just committed is dropped.
                        _bsLines_proj.EndEdit();
                        _ds_proj.Tables["PROJLIN_TMP"].RejectChanges();
                        // The grid also leaves cell edit mode, so no editor is left showing a
                        // value that the table no longer holds.
                        grid_proj_lines.PerformAction(UltraGridAction.ExitEditMode);
                    }

                    // tmpProjBilagsNr keeps 0 when the ProjNr cell does not parse, so an
                    // unreadable value is treated like an unattached order.
                    int tmpProjBilagsNr = 0;
                    // A ProjNr of 0 means the work order is not attached to a project. It is then
                    // only saved and checked, and nothing is handed over.
                    int.TryParse(grid_proj_list.ActiveRow.Cells["ProjNr"].Value.ToString(), out tmpProjBilagsNr);

                    // This branch saves and validates only. The hand-over to a project below needs
                    // ProjNr > 0.
                    if (tmpProjBilagsNr == 0)
                    {
                        // Focus moves to the head's tab control before the head is saved.
                        tab_control_HVD.Focus();
                        // The current head is taken from the binding source, and its index in
                        // PROJHVD_TMP is looked up.
                        DataRow r = ((DataRowView)_bsHead_proj.Current).Row;
                        int tmpRow = _ds_proj.Tables["PROJHVD_TMP"].Rows.IndexOf(r);

                        // The head is saved before the status and line checks so the database
                        // reflects what is on screen.
                        int tmpResult = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHead_proj, _ds_proj, "PROJHVD_TMP", 1, true, "id");

                        // Totals are recalculated only when exactly one list row is selected and a
                        // row is active.
                        if (grid_proj_list.ActiveRow != null && grid_proj_list.Selected.Rows.Count == 1)
                        {
                            CalcAndUpdateFakTotal();
                        }

                        ProjStatusTypes tmpStatus = new ProjStatusTypes();
                        // The combo value is unboxed straight to ProjStatusTypes. The combo must
                        // therefore hold the enum or its underlying integer, and a null value
                        // throws.
                        tmpStatus = (ProjStatusTypes)cb_proj_status.Value;
                        // The status name is shown in a message box before the status is checked.
                        MessageBox.Show(tmpStatus.ToString());

                        #region Validate
                        // Hand-over needs status Faerdig and _isAllLinesOk. Otherwise the user is
                        // only told why.
                        if (tmpStatus == ProjStatusTypes.Faerdig && _isAllLinesOk)
                        {
                            // In this branch Validate_InvoiceLines runs without its result being
                            // tested. The attached branch below goes on only when it returns true.
                            Validate_InvoiceLines();
                        }
                        else
                        {
                            // The message names both conditions, because the user is not told
                            // which one failed.
                            MessageBox.Show("Arbejdsordre skal have status færdig, samt alle linjer skal være afsluttede,\nfør den kan afsluttes og overføres til faktura!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        #endregion
                    }
                    else if (tmpProjBilagsNr > 0)
                    {
                        // The attached branch repeats the line rejection and head save of the
                        // unattached branch, because each branch runs on its own.
                        if (_firstAndEmtyStart || !_moreRows)
                        {
                            _moreRows = true;
                            _firstAndEmtyStart = false;

                            _bsLines_proj.EndEdit();
                            _ds_proj.Tables["PROJLIN_TMP"].RejectChanges();
                            grid_proj_lines.PerformAction(UltraGridAction.ExitEditMode);
                        }

                        tab_control_HVD.Focus();
                        DataRow r = ((DataRowView)_bsHead_proj.Current).Row;
                        int tmpRow = _ds_proj.Tables["PROJHVD_TMP"].Rows.IndexOf(r);

                        // The head is saved before the status and line checks, as in the
                        // unattached branch.
                        int tmpResult = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHead_proj, _ds_proj, "PROJHVD_TMP", 1, true, "id");

                        // The totals shown in tb_proj_Subtotal and tb_proj_Total are recalculated
                        // here. The closing dialog below reads its zero-or-not decision from those
                        // boxes.
                        if (grid_proj_list.ActiveRow != null && grid_proj_list.Selected.Rows.Count == 1)
                        {
                            CalcAndUpdateFakTotal();
                        }

                        // The status is read again from the combo after the save and the
                        // recalculation.
                        ProjStatusTypes tmpProjStatus = new ProjStatusTypes();
                        tmpProjStatus = (ProjStatusTypes)cb_proj_status.Value;

                        // Same gate as in the unattached branch, plus Validate_InvoiceLines must
                        // return true before the closing dialog is shown.
                        if (tmpProjStatus == ProjStatusTypes.Faerdig && _isAllLinesOk)
                        {
                            // A false result from Validate_InvoiceLines ends the branch with no
                            // message shown here.
                            if (Validate_InvoiceLines())
                            {
                                #region Afslut til faktura
                                #region faktura variables
                                // tmpOk decides at the end whether the head is unlocked, set to
                                // Afsluttet and saved. It stays false unless one of the outcomes
                                // below sets it.
                                bool tmpOk = false;
                                // tmpArchive is later taken from the dialog's archive box. When
                                // true, the order is moved to the archive after it is closed.
                                bool tmpArchive = false;
                                // The document type starts from is_project and is then replaced by
                                // the combo value.
                                int tmpProjBilagsType = is_project ? bilagstype_proj : bilagstype_task;
                                // tmpPBilagNr names the work order both in the closing messages
                                // and in the database reload.
                                int tmpPBilagNr = 0;
                                try
                                {
                                    // The document type from the combo replaces the default chosen
                                    // from is_project. If the combo text does not parse, TryParse
                                    // sets it to 0.
                                    int.TryParse(cb_proj_BilagsType.Value.ToString(), out tmpProjBilagsType);
                                    // Convert.ToInt32 throws on empty or non-numeric text. The
                                    // catch then uses document number 0, which finds no head in
                                    // the reload below.
                                    tmpPBilagNr = Convert.ToInt32(tb_proj_BilagsNr.Text);
                                }
                                catch
                                {
                                    // The catch parses the type again, because the exception may
                                    // have come from the number conversion after the type was
                                    // already parsed.
                                    int.TryParse(cb_proj_BilagsType.Value.ToString(), out tmpProjBilagsType);
                                    tmpPBilagNr = 0;
                                }

                                // The guard at the top of this branch has already set both flags,
                                // so this block is skipped unless code called in between has reset
                                // them.
                                if (_firstAndEmtyStart || !_moreRows)
                                {
                                    _moreRows = true;
                                    _firstAndEmtyStart = false;

                                    _bsLines_proj.EndEdit();
                                    _ds_proj.Tables["PROJLIN_TMP"].RejectChanges();
                                    grid_proj_lines.PerformAction(UltraGridAction.ExitEditMode);
                                }

                                string xEmail = "";
                                string xFilename = "";
                                // dtInvHead later receives the project head that the lines are
                                // handed over to.
                                System.Data.DataTable dtInvHead = new System.Data.DataTable();
                                System.Data.DataTable dtInvLine = new System.Data.DataTable();

                                // ProjPrompt is the closing dialog. Its boxes are set up below
                                // from the head's totals and line count before it is shown.
                                ProjPrompt ProjAys = new ProjPrompt();
                                // The dialog's document date starts as the global work date, and
                                // the due date below is computed from that same date.
                                ProjAys.cbBilagsDato.Value = Landaro.Utilities.GlobalVar.WorkDate;

                                try
                                {
                                    // If no payment row is selected the cast or lookup throws, and
                                    // the due date in the dialog keeps its default.
                                    ProjAys.cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cb_proj_Betaling.SelectedRow.Cells["Nr"].Value, Landaro.Utilities.GlobalVar.WorkDate);
                                }
                                catch
                                {

                                }

                                // The dialog's payment combo is bound to the form's payment table,
                                // showing Tekst and using Nr as its value. It starts on the head's
                                // current payment.
                                ProjAys.cbBetaling.DataSource = _dtPayment;
                                ProjAys.cbBetaling.DisplayMember = "Tekst";
                                ProjAys.cbBetaling.ValueMember = "Nr";
                                ProjAys.cbBetaling.Value = cb_proj_Betaling.Value;

                                // The three head texts are copied into the dialog, and after OK
                                // they are copied back. This lets the user edit them while
                                // closing.
                                ProjAys.tbProjBeskrivelse.Text = tab_proj_description.Text;
                                ProjAys.tbProjLoesning.Text = tab_proj_solution.Text;
                                ProjAys.tbProjInternTxt.Text = tab_proj_Intern_txt.Text;

                                // Convert.ToDecimal parses with the current culture and throws on
                                // empty text, so the subtotal box must hold a number here.
                                decimal SubTotal = Convert.ToDecimal(tb_proj_Subtotal.Text);

                                // Zero total with lines: offer to transfer a zero invoice, ticked
                                // by default. Files cannot be chosen.
                                if (SubTotal == 0 && grid_proj_lines.Rows.Count > 0)
                                {
                                    // A zero total with lines shows the totals in red and offers
                                    // the zero-invoice transfer. The transfer happens only if that
                                    // box stays ticked.
                                    ProjAys.lFakturaTotaler.Text = "Fakturatotaler: " + tb_proj_Subtotal.Text + " (" + tb_proj_Total.Text + ")";
                                    ProjAys.lFakturaTotaler.ForeColor = Color.Red;
                                    ProjAys.cbOverforNulFaktura.Enabled = true;
                                    ProjAys.cbOverforNulFaktura.Checked = true;

                                    // File transfer cannot be chosen in any of the three cases.
                                    ProjAys.cbFiles.Enabled = false;
                                    ProjAys.cbFiles.Checked = false;

                                    // A description line is ticked by default, and the work-order
                                    // number in that line is off by default.
                                    ProjAys.cbBeskrivelse.Enabled = true;
                                    ProjAys.cbBeskrivelse.Checked = true;
                                    ProjAys.cbProjNo.Enabled = true;
                                    ProjAys.cbProjNo.Checked = false;

                                    ProjAys.cbBilagsDato.Enabled = true;
                                    ProjAys.cbBetaling.Enabled = true;
                                    ProjAys.cbForfald.Enabled = true;

                                    // Archiving is ticked by default in all three cases.
                                    ProjAys.cbProjAkiver.Checked = true;
                                }
                                else if (SubTotal == 0 && grid_proj_lines.Rows.Count == 0)
                                {
                                    // With no lines, every option except archiving is disabled and
                                    // unticked. The date, payment and due-date boxes are disabled
                                    // too.
                                    ProjAys.lFakturaTotaler.Text = "Ingen linjer! arbejdsordre afsluttes, ingen linjer overføres?";
                                    ProjAys.lFakturaTotaler.ForeColor = Color.Blue;
                                    ProjAys.cbOverforNulFaktura.Enabled = false;
                                    ProjAys.cbOverforNulFaktura.Checked = false;

                                    ProjAys.cbBeskrivelse.Enabled = false;
                                    ProjAys.cbBeskrivelse.Checked = false;
                                    ProjAys.cbFiles.Enabled = false;
                                    ProjAys.cbFiles.Checked = false;
                                    ProjAys.cbProjNo.Enabled = false;
                                    ProjAys.cbProjNo.Checked = false;
                                    ProjAys.cbBilagsDato.Enabled = false;
                                    ProjAys.cbBetaling.Enabled = false;
                                    ProjAys.cbForfald.Enabled = false;
                                    ProjAys.cbProjAkiver.Checked = true;
                                }
                                else if (SubTotal != 0)
                                {
                                    ProjAys.lFakturaTotaler.Text = "Fakturatotaler: " + tb_proj_Subtotal.Text + " (" + tb_proj_Total.Text + ")";
                                    ProjAys.lFakturaTotaler.ForeColor = Color.Blue;
                                    ProjAys.cbOverforNulFaktura.Enabled = false;
                                    ProjAys.cbOverforNulFaktura.Checked = false;

                                    ProjAys.cbFiles.Enabled = false;
                                    ProjAys.cbFiles.Checked = false;

                                    ProjAys.cbBeskrivelse.Enabled = true;
                                    ProjAys.cbBeskrivelse.Checked = true;
                                    ProjAys.cbProjNo.Enabled = true;
                                    ProjAys.cbProjNo.Checked = false;
                                    ProjAys.cbBilagsDato.Enabled = true;
                                    ProjAys.cbBetaling.Enabled = true;
                                    ProjAys.cbForfald.Enabled = true;
                                    ProjAys.cbProjAkiver.Checked = true;

                                }
                                #endregion


                                // The dialog title carries the work-order number. After a failed
                                // conversion above, this number is 0.
                                ProjAys.Text = "Arbejdsordre afslutning " + tmpPBilagNr.ToString();
                                // Any result other than OK leaves the order untouched. Only the
                                // dialog is disposed after that.
                                DialogResult dialogResult = ProjAys.ShowDialog();

                                if (dialogResult == DialogResult.OK)
                                {
                                    // Always Yes, so the closing steps run as soon as the dialog
                                    // returns OK.
                                    DialogResult EkspDialogResult = DialogResult.Yes;

                                    if (EkspDialogResult == DialogResult.Yes)
                                    {
                                        // The small wait form stays open through the reload and
                                        // hand-over and is closed after all outcomes.
                                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                                        _runWaitForm.Show();
                                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                                        _runWaitForm.settext1("Afslutter Arbejdsordre.", 200);

                                        // The payment and the three texts from the dialog are
                                        // written back to the head's controls before the save.
                                        cb_proj_Betaling.Value = ProjAys.cbBetaling.Value;
                                        tab_proj_description.Text = ProjAys.tbProjBeskrivelse.Text;
                                        tab_proj_solution.Text = ProjAys.tbProjLoesning.Text;
                                        tab_proj_Intern_txt.Text = ProjAys.tbProjInternTxt.Text;

                                        // Text edited in the dialog is written back to the head
                                        // and saved before the head and lines are reloaded.
                                        int tmpResult1 = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHead_proj, _ds_proj, "PROJHVD_TMP", 1, true, "id");

                                        // The description and project-number options are read once
                                        // from the dialog and used when the description line is
                                        // built.
                                        bool tmpBeskrivelse = ProjAys.cbBeskrivelse.Checked;
                                        bool tmpProjNoInLines = ProjAys.cbProjNo.Checked;

                                        // The archive choice is read here. It is acted on only if
                                        // the order closes, that is, if tmpOk is true.
                                        tmpArchive = ProjAys.cbProjAkiver.Checked;
                                        #region Load proj

                                        // Head and lines are read back from the database by type
                                        // and number, not taken from the grid, so unsaved grid
                                        // state plays no part.
                                        System.Data.DataTable dtProjH = DBProjbilagFunc.GetAllProjbilagHovederByType(tmpProjBilagsType, tmpPBilagNr);
                                        // The lines are read with the same document type and
                                        // number as the head, so both tables describe the same
                                        // order.
                                        System.Data.DataTable dtProjL = DBProjbilagFunc.GetAllProjbilagLinierByType(tmpProjBilagsType, tmpPBilagNr);
                                        // IsEkspOrderOk means "may the lines be transferred". It
                                        // is false only in the zero-total case when the box is
                                        // unticked.
                                        bool IsEkspOrderOk = true;

                                        // With a zero total, lines are transferred only if the
                                        // user kept the zero-invoice box ticked.
                                        if (SubTotal == 0 && dtProjH.Rows.Count == 1 && dtProjL.Rows.Count > 0)
                                        {
                                            // For example, a subtotal of 0, one head and three
                                            // lines with the box unticked gives false. The lines
                                            // are then not transferred, but the branch below still
                                            // sets tmpOk, so the order is closed.
                                            IsEkspOrderOk = ProjAys.cbOverforNulFaktura.Checked;
                                        }
                                        else
                                        {
                                            IsEkspOrderOk = true;
                                        }
                                        #endregion
                                        // The transfer needs exactly one head, at least one line
                                        // and transfer allowed.
                                        if (dtProjH.Rows.Count == 1 && dtProjL.Rows.Count > 0 && IsEkspOrderOk)
                                        {
                                            // The wait form's text changes while the lines are
                                            // created on the project.
                                            _runWaitForm.settext1("Opretter Arbejdsordre linjer på projekt.", 200);

                                            #region arbejdsordre linjer til proj
                                            try
                                            {
                                                // The target is the project head whose number is the
                                                // work order's ProjNr, read with the project
                                                // document type.
                                                dtInvHead = DBProjbilagFunc.GetAllProjbilagHovederByType(bilagstype_proj, tmpProjBilagsNr);
                                                // Exactly one project head must be found. Any other
                                                // count shows the "not finished" message and leaves
                                                // tmpOk false.
                                                if (dtInvHead.Rows.Count == 1)
                                                {
                                                    // The line table comes from
                                                    // CreateFakturaLineDataTable, and Clear makes sure
                                                    // it starts empty before the optional description
                                                    // line is added.
                                                    System.Data.DataTable dtInvLines = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                    // Any optional description line is added to this
                                                    // table before the work-order lines, so it comes
                                                    // first.
                                                    dtInvLines.Clear();
                                                    if (tmpBeskrivelse)
                                                    {
                                                        #region Opret Beskrivelse
                                                        // The description line is a text-only row with no
                                                        // item number and line type 0.
                                                        DataRow _rLineAf = dtInvLines.NewRow();
                                                        _rLineAf["VareNr"] = "";
                                                        _rLineAf["LineType"] = 0;

                                                        // An empty description adds no description line,
                                                        // even when the description option is ticked.
                                                        if (dtProjH.Rows[0]["ProjBeskrivelse"].ToString() != "")
                                                        {
                                                            if (tmpProjNoInLines)
                                                            {
                                                                // For example, work order 1234 gives the text "Ref.
                                                                // Arbejdsordre: 1234", then a line break, then the
                                                                // head's description.
                                                                _rLineAf["Tekst"] = "Ref. Arbejdsordre: " + tmpPBilagNr.ToString() + Environment.NewLine + dtProjH.Rows[0]["ProjBeskrivelse"];
                                                            }
                                                            else if (!tmpProjNoInLines)
                                                            {
                                                                _rLineAf["Tekst"] = dtProjH.Rows[0]["ProjBeskrivelse"];
                                                            }

                                                            // Quantity 1, price 0 and discount 0 mean the
                                                            // description line adds nothing to the amounts.
                                                            _rLineAf["Antal"] = 1;
                                                            _rLineAf["Pris"] = 0.00m;
                                                            _rLineAf["RabatPct"] = 0.00m;
                                                            _rLineAf["note"] = "";
                                                            // came_from is set to "PRO" on the description row.
                                                            _rLineAf["came_from"] = "PRO";
                                                            dtInvLines.Rows.Add(_rLineAf);
                                                            // AcceptChanges marks the description row as
                                                            // unchanged in the in-memory table.
                                                            dtInvLines.AcceptChanges();

                                                        }
                                                        #endregion
                                                    }

                                                    #region Hent Arbejdsordre linjer til Projekt
                                                    // tmpOk follows the result of the hand-over. A false
                                                    // result closes nothing and shows no message here.
                                                    if (GlobalFunctionsFunc.MoveToFinishToProject(dtProjL, int.Parse(dtInvHead.Rows[0]["BilagsNr"].ToString()), dtInvLines, tmpBeskrivelse))
                                                    {
                                                        // MoveToFinishToProject receives the order's lines,
                                                        // the project number parsed from the project head,
                                                        // the prepared line table and the description flag.
                                                        MessageBox.Show("Arbejdsordre " + tmpPBilagNr.ToString() + " er afsluttet!" + "\n" + "\n" + "og overført til projekt " + dtInvHead.Rows[0]["BilagsNr"].ToString() + "!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        tmpOk = true;
                                                    }
                                                    else
                                                    {
                                                        // tmpOk is set to false when the hand-over reports
                                                        // failure, so the head is neither closed nor
                                                        // archived.
                                                        tmpOk = false;
                                                    }
                                                    #endregion

                                                }
                                                else
                                                {
                                                    // This message appears when the project named by
                                                    // ProjNr is not found as exactly one project head.
                                                    MessageBox.Show("Arbejdsordre " + tmpPBilagNr.ToString() + " er blev ikke afsluttet!" + "\n" + "Tjek arbejdsordre hoved/linjer og prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    tmpOk = false;
                                                }
                                            }
                                            catch
                                            {
                                                // Any exception during the hand-over shows an error
                                                // and leaves the order open.
                                                MessageBox.Show("Arbejdsordre " + tmpPBilagNr.ToString() + " blev ikke afsluttet!" + "\n" + "Tjek arbejdsordre hoved/linjer og prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                tmpOk = false;
                                            }
                                            #endregion

                                        }
                                        else if (dtProjH.Rows.Count == 1 && dtProjL.Rows.Count > 0 && !IsEkspOrderOk)
                                        {
                                            // This is the zero-total case with the box unticked.
                                            // Nothing is transferred, yet the order counts as
                                            // closed.
                                            tmpOk = true;

                                        }
                                        else if (dtProjH.Rows.Count == 0)
                                        {
                                            // The head was not found when read back by type and
                                            // number, for instance after the number conversion
                                            // fell back to 0.
                                            MessageBox.Show("Arbejdsordre " + tmpPBilagNr.ToString() + " blev ikke afsluttet!" + "\n" + "Tjek arbejdsordre hoved/linjer og prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tmpOk = false;
                                        }
                                        else if (dtProjL.Rows.Count == 0)
                                        {
                                            // Closing an order without lines needs a confirmation.
                                            // No is the default button.
                                            DialogResult dlgResult = MessageBox.Show("Er du sikker på du vil afslutte denne Arbejdsordre?" + "\n" + "unden linjer på!", "Afslut Proj", MessageBoxButtons.YesNo,
                                                                                         MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                                            if (dlgResult == DialogResult.Yes)
                                            {
                                                tmpOk = true;
                                            }
                                            else
                                            {
                                                tmpOk = false;
                                            }
                                        }
                                        else
                                        {
                                            // This is reached when more than one head is read back
                                            // and that head count includes lines.
                                            MessageBox.Show("Proj " + tmpPBilagNr.ToString() + " fejl!" + "\n" + "Tjek Proj hoved/linjer og prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            tmpOk = false;
                                        }

                                        // The wait form is closed and disposed after every
                                        // outcome, including the confirmation and error paths
                                        // above.
                                        _runWaitForm.CloseWaitForm(200);
                                        _runWaitForm.Dispose();


                                        // The row index and binding position are taken before the
                                        // save and reload below, which may change the list.
                                        DataRow r1 = ((DataRowView)_bsHead_proj.Current).Row;
                                        int tmpRow1 = _ds_proj.Tables["PROJHVD_TMP"].Rows.IndexOf(r1);
                                        int tmpBSPos = _bsHead_proj.Position;

                                        if (tmpOk)
                                        {
                                            // The status written on closing is Afsluttet.
                                            // arkivere_proj later requires this status before it
                                            // archives.
                                            ProjStatusTypes tmpStatus = new ProjStatusTypes();
                                            tmpStatus = ProjStatusTypes.Afsluttet;

                                            // Closing unlocks the head, sets status Afsluttet and
                                            // sets the planned end to today, all in one save.
                                            _ds_proj.Tables["PROJHVD_TMP"].Rows[tmpRow1]["Locked"] = false;
                                            _ds_proj.Tables["PROJHVD_TMP"].Rows[tmpRow1]["LockedBy"] = "";
                                            _ds_proj.Tables["PROJHVD_TMP"].Rows[tmpRow1]["ProjStatus"] = (int)tmpStatus;
                                            _ds_proj.Tables["PROJHVD_TMP"].Rows[tmpRow1]["ProjPlanSlutDate"] = DateTime.Today;

                                            // The unlock, the status and the planned end are saved
                                            // together in one call.
                                            int tmpResult3 = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHead_proj, _ds_proj, "PROJHVD_TMP", 1, true, "id");



                                            #region BRUG TIL ARKIVER ORDRE



                                            // Archiving runs only after the order has been closed
                                            // and saved.
                                            if (tmpArchive)
                                            {
                                                // The temporary document is deleted only when moving
                                                // it to the archive reports success.
                                                if (DBProjbilagFunc.MoveToFinishToArcive(tmpPBilagNr, tmpProjBilagsType))
                                                {

                                                    // The temporary document is deleted with the same
                                                    // type and number that were used to read it back.
                                                    DBProjbilagFunc.SletTempBilagProj(tmpProjBilagsType, tmpPBilagNr);
                                                }

                                            }

                                            #endregion
                                            #region tab clean

                                            // The main tabs switch back to the list only if the
                                            // detail tab is showing.
                                            if (tab_control_main.SelectedTab.Index == 1)
                                            {
                                                tab_control_main.SelectedTab = tab_control_main.Tabs[0];
                                                tab_control_main.ActiveTab = tab_control_main.Tabs[0];
                                            }

                                            if (tab_control_HVD.SelectedTab.Index != 0)
                                            {
                                                tab_control_HVD.SelectedTab = tab_control_HVD.Tabs[0];
                                                tab_control_HVD.ActiveTab = tab_control_HVD.Tabs[0];

                                            }

                                            // After closing, only the list actions stay usable,
                                            // and every document-level key is disabled.
                                            MenuClass.ToolbarManagerEnableDisable("add_proj|load_proj|delete_proj|refresh|print_overview_proj", "finish_proj|unload_proj|cancel_proj|save_proj|print_draft_proj|print_label_proj|arkivere_proj", toolbar_top);
                                            tab_control_main.SelectedTab = tab_control_main.Tabs[0];
                                            tab_control_main.ActiveTab = tab_control_main.Tabs[0];
                                            tab_control_main.SelectedTab = tab_control_main.Tabs[0];
                                            tab_control_main.ActiveTab = tab_control_main.Tabs[0];

                                            // The list tab is enabled and the three detail tabs
                                            // are disabled again, the same end state as
                                            // cancel_proj.
                                            tab_control_main.Tabs[0].Enabled = true;
                                            tab_control_main.Tabs[1].Enabled = false;
                                            tab_control_main.Tabs[2].Enabled = false;
                                            tab_control_main.Tabs[3].Enabled = false;
                                            #endregion

                                            // The row loaded after archiving steps back one
                                            // position when possible. A single remaining grid row
                                            // loads -1.
                                            if (tmpArchive)
                                            {
                                                // With one head read back, the first two tests fail
                                                // and the inner else decides. For example, tmpRow1 =
                                                // 2 loads index 1, and tmpRow1 = 0 with several grid
                                                // rows loads -1.
                                                if (tmpRow1 > 0 && dtProjH.Rows.Count > 1)
                                                {
                                                    proj_content_load(tmpRow1 - 1);
                                                }
                                                else if (tmpRow1 == 0 && dtProjH.Rows.Count > 1)
                                                {
                                                    // With several head rows read back and the first row
                                                    // current, index 0 is loaded again.
                                                    proj_content_load(0);
                                                }
                                                else
                                                {
                                                    if (grid_proj_list.Rows.Count == 1)
                                                    {
                                                        proj_content_load(-1);
                                                    }
                                                    else
                                                    {
                                                        proj_content_load(tmpRow1 - 1);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without archiving the same row index is reloaded,
                                                // so the closed order stays selected.
                                                proj_content_load(tmpRow1);
                                            }

                                        }
                                    }
                                }

                                // The dialog is disposed whether it returned OK or not.
                                ProjAys.Dispose();
                                #endregion
                            }
                        }
                        #region else
                        else
                        {
                            // This message is shown when the status is not Faerdig or not all
                            // lines are finished. It names the project as the target.
                            MessageBox.Show("Arbejdsordre skal have status færdig, samt alle linjer skal være afsluttede,\nfør den kan afsluttes og overføres til projekt!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        #endregion
                    }
                    #endregion
                }
                else if (is_project)
                {
                    // Finishing a project is not handled here, so the user only gets this message.
                    MessageBox.Show("Afslut et projekt!!!!");
                }

            }//afslut

            else if (e.Tool.Key.ToLower() == "cancel_proj")
            {
                // Cancel discards the head edits through the same helper as save, then returns to
                // the locked list view.
                int tmpResult = DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsHead_proj, _ds_proj, "PROJHVD_TMP", 1, true, "id");
                // Whatever the cancel result, the list tab is enabled and the three detail tabs
                // are disabled.
                tab_control_main.Tabs[0].Enabled = true;
                tab_control_main.Tabs[1].Enabled = false;
                tab_control_main.Tabs[2].Enabled = false;
                tab_control_main.Tabs[3].Enabled = false;
                tab_control_main.SelectedTab = tab_control_main.Tabs[0];
                tab_control_main.ActiveTab = tab_control_main.Tabs[0];
                MenuClass.ToolbarManagerEnableDisable("add_proj|delete_proj|load_proj|refresh|print_overview_proj", "save_proj|cancel_proj|finish_proj|unload_proj|print_draft_proj|print_label_proj|arkivere_proj", toolbar_top);
                // The false argument undoes the true passed when a head is added.
                setcontrols_proj(false);
            }//cancel

            else if (e.Tool.Key.ToLower() == "save_proj")
            {
                // The save result is not tested before the document is read in again.
                int tmpResult = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHead_proj, _ds_proj, "PROJHVD_TMP", 1, true, "id");
                // After saving, the document is read in again so the screen shows the stored
                // state.
                IndlaesBilag();
                // Focus goes to the description text after the reload.
                tab_proj_description.Focus();

            }//save

            else if (e.Tool.Key.ToLower() == "delete_proj")
            {
                #region Delete
                // Deleting needs exactly one selected row and an active row. Otherwise the branch
                // does nothing.
                if (grid_proj_list.ActiveRow != null && grid_proj_list.Selected.Rows.Count == 1)
                {
                    int BilagsType; int BilagsNr;

                    BilagsType = 0; BilagsNr = 0;

                    // Both values keep 0 when their controls do not parse.
                    int.TryParse(cb_proj_BilagsType.Value.ToString(), out BilagsType);
                    int.TryParse(tb_proj_BilagsNr.Text, out BilagsNr);

                    // The lock is read from the database head, not from the grid. This way a lock
                    // set by another user is seen even if the grid is stale.
                    DataTable dtProjB = DBProjbilagFunc.GetProjbilagHoved(BilagsType, BilagsNr);
                    bool TempOn = false;
                    string TempMan = "";

                    try
                    {
                        // A missing head row throws here and is logged. TempOn then stays false
                        // and deletion goes on to the line check.
                        if (dtProjB.Rows[0]["Locked"].ToString().ToLower() == "true")
                        {
                            TempOn = true;
                            TempMan = dtProjB.Rows[0]["LockedBy"].ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The log entry is named from the current time string with slashes, spaces
                        // and colons replaced or removed, so it can be used as a file-name part.
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs ultraToolbarsManager1_ToolClick (#delete_proj)", ex, "");
                    }

                    if (!TempOn)
                    {
                        // A document with lines cannot be deleted. Lines must be removed first.
                        if (grid_proj_lines.Rows.Count > 0)
                        {
                            MessageBox.Show(cb_proj_BilagsType.Text + " indeholder linjer, og kan ikke slettes!" + "\n" + "\n" + "Slet linjer først!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            DialogResult dlgResult = DialogResult.No;
                            // The question names the document type and customer. Yes is the
                            // default button here, unlike the close and archive questions.
                            dlgResult = MessageBox.Show("Vil du slette " + cb_proj_BilagsType.Text + " til kunde: ( " + grid_proj_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " ) ?", " www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                            if (dlgResult == DialogResult.Yes)
                            {
                                // The row index of the current head is needed by DoDelete and by
                                // the local Delete below.
                                DataRow r = ((DataRowView)_bsHead_proj.Current).Row;
                                int tmpRow = _ds_proj.Tables["PROJHVD_TMP"].Rows.IndexOf(r);
                                // Deletion is keyed on Company, BilagsType and BilagsNr. A result
                                // of 1 means the database row is gone.
                                int tmpResult = DbFunctionsAll.DoDelete(_ds_proj.Tables["PROJHVD_TMP"], tmpRow, "Company|BilagsType|BilagsNr");
                                // Any result other than 1 leaves the local row in place and only
                                // refreshes the grid.
                                if (tmpResult == 1)
                                {
                                    // The previous grid index is taken before the local row is
                                    // removed. -1 means the first row was deleted.
                                    int tmpRowInt = grid_proj_list.ActiveRow.ListIndex - 1;
                                    // Delete marks the local row as deleted. AcceptChanges further
                                    // down then removes it from the table.
                                    _ds_proj.Tables["PROJHVD_TMP"].Rows[tmpRow].Delete();

                                    if (tmpRowInt >= 0)
                                    {
                                        // The row before the deleted one becomes active and
                                        // selected.
                                        grid_proj_list.Rows[tmpRowInt].Activate();
                                        grid_proj_list.Rows[tmpRowInt].Selected = true;
                                        MenuClass.ToolbarManagerEnableDisable("add_proj|load_proj|delete_proj|refresh|print_overview_proj", "finish_proj|unload_proj|cancel_proj|save_proj|print_draft_proj|print_label_proj|arkivere_proj", toolbar_top);
                                    }
                                    else
                                    {
                                        // No previous row is left to select, so only add and
                                        // refresh stay usable.
                                        MenuClass.ToolbarManagerEnableDisable("add_proj|refresh", "load_proj|delete_proj|finish_proj|unload_proj|cancel_proj|save_proj|print_draft_proj|print_overview_proj|print_label_proj|arkivere_proj", toolbar_top);
                                    }

                                    // AcceptChanges drops the deleted row from the DataSet so
                                    // later saves do not send it again.
                                    _ds_proj.AcceptChanges();

                                }
                                // The grid is refreshed whether or not the delete succeeded.
                                grid_proj_list.Refresh();

                            }
                        }
                    }
                    else if (TempOn)
                    {
                        // The message names the user holding the lock and suggests Refresh when
                        // the lock does not show on screen.
                        MessageBox.Show("Bilaget er låst af " + TempMan + "!" + "\n" + "Kan ikke slettes, før det bliver frigivet/udlæst!" + "\n" + "\n" + "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                #endregion
            }//delete

            else if (e.Tool.Key.ToLower() == "refresh")
            {
                // Refresh reloads the selected row's content and recalculates totals. Without a
                // single selection it loads -1.
                if (grid_proj_list.ActiveRow != null && grid_proj_list.Selected.Rows.Count == 1)
                {
                    proj_content_load(grid_proj_list.ActiveRow.ListIndex);
                    CalcAndUpdateFakTotal();
                }
                else
                {
                    // With no single selection, -1 is passed, the same value the close and archive
                    // branches pass when no row is left to show.
                    proj_content_load(-1);
                }
            }//refresh

            else if (e.Tool.Key.ToLower() == "exitform")
            {
                // exitform closes the form.
                Close();
            }//exit

            #region Print
            else if (e.Tool.Key.ToLower() == "print_draft_proj")
            {
                // Only the row count of this report list and its ReportName column are used below.
                DBReports rep = new DBReports();
                System.Data.DataTable dt = rep.GetSystemFileReports(1, 4);

                // Several report layouts let the user choose which to print. One or none falls
                // back to a single layout.
                if (dt.Rows.Count > 1)
                {
                    System.Data.DataTable dtRapporterValg = new System.Data.DataTable();

                    // The multi-print dialog offers the report layouts and returns the chosen ones
                    // in _dtRapporterValg.
                    ArbejdsordreMultiprint arbopt = new ArbejdsordreMultiprint(6);
                    arbopt.ShowDialog();
                    if (arbopt.DialogResult == DialogResult.OK)
                    {
                        // The selection is copied before the dialog is disposed, so it stays
                        // usable afterwards.
                        dtRapporterValg = arbopt._dtRapporterValg.Copy();
                        arbopt.Dispose();

                        if (dtRapporterValg.Rows.Count > 0)
                        {
                            // When Validate_InvoiceLines returns false the head is not saved, yet
                            // the print prompt below still opens.
                            if (Validate_InvoiceLines())
                            {
                                if (tab_control_main.SelectedTab.Index != 1)
                                {
                                    tab_control_main.SelectedTab = tab_control_main.Tabs[1];
                                    tab_control_main.ActiveTab = tab_control_main.Tabs[1];

                                }

                                if (tab_control_HVD.SelectedTab.Index != 0)
                                {
                                    tab_control_HVD.SelectedTab = tab_control_HVD.Tabs[0];
                                    tab_control_HVD.ActiveTab = tab_control_HVD.Tabs[0];

                                }

                                // The form's Tag is set to a new unique stamp from UnikFormStamp
                                // before the head is saved.
                                this.Tag = tools.UnikFormStamp().ToString();

                                // OkToBook is set to true before printing.
                                OkToBook = true;

                                if (_firstAndEmtyStart || !_moreRows)
                                {
                                    _moreRows = true;
                                    _firstAndEmtyStart = false;

                                    _bsLines_proj.EndEdit();
                                    _ds_proj.Tables["PROJLIN_TMP"].RejectChanges();
                                    grid_proj_lines.PerformAction(UltraGridAction.ExitEditMode);
                                }

                                int tmpResult = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHead_proj, _ds_proj, "PROJHVD_TMP", 1, true, "id");


                            }

                            // The prompt starts at one copy, while the single-layout path below
                            // starts at the layout's own NumCopies.
                            PromptPrint PrintOption = new PromptPrint(false);
                            PrintOption.tbNumberOfCopies.Value = 1;

                            System.Windows.Forms.DialogResult DResult = PrintOption.ShowDialog();
                            if (DResult == DialogResult.OK)
                            {
                                // PrintOutputTo and PrintCopies are globals. -1 marks a cancelled
                                // print and blocks printing below.
                                Utilities.GlobalVar.PrintOutputTo = PrintOption.cbPrintTypeOutput.SelectedIndex;
                                // The output index and the copy count are stored in globals, which
                                // every print branch then reads.
                                Utilities.GlobalVar.PrintCopies = (int)PrintOption.tbNumberOfCopies.Value;
                            }
                            else if (DResult == DialogResult.Cancel)
                            {
                                Utilities.GlobalVar.PrintOutputTo = -1;
                                Utilities.GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                // A result other than OK or Cancel prints one copy to output 0.
                                Utilities.GlobalVar.PrintOutputTo = 0;
                                Utilities.GlobalVar.PrintCopies = 1;
                            }
                            PrintOption.Dispose();

                            // Each chosen layout is printed in turn, with the same output and copy
                            // count for all of them.
                            foreach (DataRow r in dtRapporterValg.Rows)
                            {
                                string format = "dk";
                                // A ReportDetail is made for each chosen layout, with format "dk"
                                // and the value 4.
                                ReportDetail repDet = new ReportDetail(null, r["ReportName"].ToString(), null, null, 4, format);
                                // Copies come from the shared globals, so a cancelled prompt gives
                                // -1. The guard below then skips printing.
                                repDet.NumCopies = Utilities.GlobalVar.PrintCopies;
                                // A cancelled prompt leaves PrintOutputTo at -1, so no layout is
                                // printed.
                                if (Utilities.GlobalVar.PrintOutputTo > -1)
                                {
                                    var rptEditor = new ReportEditor(repDet, false, false);
                                    // Prints the document whose number is in the BilagsNr field,
                                    // as last set in this form.
                                    rptEditor.PrintArbejdsOrdreBilag(repDet, BilagsNr, 1, "dk", false);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Ingen udskrifter valgt!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        arbopt.Dispose();
                    }
                }
                else
                {
                    #region Mail rapport
                    // One configured layout is used by its name. With none configured, the default
                    // name below is used.
                    string ssNavnString = "";
                    if (dt.Rows.Count == 1)
                    {
                        // The single configured layout's ReportName is taken from the first row.
                        ssNavnString = dt.Rows[0]["ReportName"].ToString();
                    }
                    else
                    {
                        // Default layout name when no report is set up for this screen.
                        ssNavnString = "ArOrdreToDo";
                    }
                    // Only when validation passes are the tabs switched, the head saved and the
                    // document printed. When it fails the branch ends with nothing printed.
                    if (Validate_InvoiceLines())
                    {
                        if (tab_control_main.SelectedTab.Index != 1)
                        {
                            tab_control_main.SelectedTab = tab_control_main.Tabs[1];
                            tab_control_main.ActiveTab = tab_control_main.Tabs[1];

                        }

                        if (tab_control_HVD.SelectedTab.Index != 0)
                        {
                            tab_control_HVD.SelectedTab = tab_control_HVD.Tabs[0];
                            tab_control_HVD.ActiveTab = tab_control_HVD.Tabs[0];

                        }

                        this.Tag = tools.UnikFormStamp().ToString();

                        OkToBook = true;

                        if (_firstAndEmtyStart || !_moreRows)
                        {
                            _moreRows = true;
                            _firstAndEmtyStart = false;

                            _bsLines_proj.EndEdit();
                            _ds_proj.Tables["PROJLIN_TMP"].RejectChanges();
                            grid_proj_lines.PerformAction(UltraGridAction.ExitEditMode);
                        }

                        int tmpResult = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHead_proj, _ds_proj, "PROJHVD_TMP", 1, true, "id");
                        // The report is built for the chosen layout name with format "dk" and the
                        // same value 4 as the multi-layout path.
                        string format = "dk";
                        ReportDetail repDet = new ReportDetail(null, ssNavnString, null, null, 4, format);

                        PromptPrint PrintOption = new PromptPrint(false);
                        // The copy count starts from the layout's own NumCopies.
                        PrintOption.tbNumberOfCopies.Value = repDet.NumCopies;

                        System.Windows.Forms.DialogResult DResult = PrintOption.ShowDialog();
                        if (DResult == DialogResult.OK)
                        {
                            Utilities.GlobalVar.PrintOutputTo = PrintOption.cbPrintTypeOutput.SelectedIndex;
                            Utilities.GlobalVar.PrintCopies = (int)PrintOption.tbNumberOfCopies.Value;
                        }
                        else if (DResult == DialogResult.Cancel)
                        {
                            Utilities.GlobalVar.PrintOutputTo = -1;
                            Utilities.GlobalVar.PrintCopies = -1;
                        }
                        else
                        {
                            Utilities.GlobalVar.PrintOutputTo = 0;
                            Utilities.GlobalVar.PrintCopies = 1;
                        }
                        PrintOption.Dispose();

                        // Printing uses BilagsNr, the document number last stored in this form.
                        if (Utilities.GlobalVar.PrintOutputTo > -1)
                        {
                            var rptEditor = new ReportEditor(repDet, false, false);
                            rptEditor.PrintArbejdsOrdreBilag(repDet, BilagsNr, 1, "dk", false);
                        }



                    }
                    #endregion
                }
            }
            else if (e.Tool.Key.ToLower() == "print_overview_proj")
            {
                string format = "dk";
                // The overview report takes no document number. It is built with null for the
                // value that the document reports set to 4.
                ReportDetail repDet = new ReportDetail(null, "ArOrdreToDoOversigt", null, null, null, format);

                PromptPrint PrintOption = new PromptPrint(false);
                // The prompt starts at the layout's own copy count, and a cancel sets both globals
                // to -1.
                PrintOption.tbNumberOfCopies.Value = repDet.NumCopies;

                System.Windows.Forms.DialogResult DResult = PrintOption.ShowDialog();
                if (DResult == DialogResult.OK)
                {
                    Utilities.GlobalVar.PrintOutputTo = PrintOption.cbPrintTypeOutput.SelectedIndex;
                    Utilities.GlobalVar.PrintCopies = (int)PrintOption.tbNumberOfCopies.Value;
                }
                else if (DResult == DialogResult.Cancel)
                {
                    Utilities.GlobalVar.PrintOutputTo = -1;
                    Utilities.GlobalVar.PrintCopies = -1;
                }
                else
                {
                    Utilities.GlobalVar.PrintOutputTo = 0;
                    Utilities.GlobalVar.PrintCopies = 1;
                }
                PrintOption.Dispose();

                if (Utilities.GlobalVar.PrintOutputTo > -1)
                {
                    var rptClass = new report_classes(repDet, false, false);
                    // The overview is printed through report_classes rather than ReportEditor,
                    // with the arguments 1, "dk" and 0.
                    rptClass.PrintArbejdsOrdreOversigt(repDet, 1, "dk", 0);
                }
            }
            else if (e.Tool.Key.ToLower() == "print_label_proj")
            {
                string format = "dk";
                // The label report follows the same prompt and -1 cancel rule as the overview.
                ReportDetail repDet = new ReportDetail(null, "ArOrdreLabel", null, null, null, format);

                PromptPrint PrintOption = new PromptPrint(false);
                PrintOption.tbNumberOfCopies.Value = repDet.NumCopies;

                System.Windows.Forms.DialogResult DResult = PrintOption.ShowDialog();
                if (DResult == DialogResult.OK)
                {
                    Utilities.GlobalVar.PrintOutputTo = PrintOption.cbPrintTypeOutput.SelectedIndex;
                    Utilities.GlobalVar.PrintCopies = (int)PrintOption.tbNumberOfCopies.Value;
                }
                else if (DResult == DialogResult.Cancel)
                {
                    Utilities.GlobalVar.PrintOutputTo = -1;
                    Utilities.GlobalVar.PrintCopies = -1;
                }
                else
                {
                    Utilities.GlobalVar.PrintOutputTo = 0;
                    Utilities.GlobalVar.PrintCopies = 1;
                }
                PrintOption.Dispose();

                if (Utilities.GlobalVar.PrintOutputTo > -1)
                {
                    var rptEditor = new ReportEditor(repDet, false, false);
                    // The label is printed for BilagsNr, the number last stored in this form.
                    rptEditor.PrintArbejdsOrdreLabel(repDet, BilagsNr, 1, "dk", false);
                }
            }
            #endregion
            else if (e.Tool.Key.ToLower() == "arkivere_proj")
            {
                // Archiving needs a list with an active row.
                if (grid_proj_list.Rows.Count > 0 && grid_proj_list.ActiveRow != null)
                {
                    // TempOn is never set in this branch. tmpArchive is also set only to false.
                    bool TempOn = false;
                    bool tmpArchive = false;

                    int BilagsType; int BilagsNr;

                    BilagsType = 0; BilagsNr = 0;

                    try
                    {
                        int.TryParse(cb_proj_BilagsType.Value.ToString(), out BilagsType);
                        // Convert.ToInt32 throws on empty or non-numeric text, and the catch then
                        // uses 0 as the number to archive.
                        BilagsNr = Convert.ToInt32(tb_proj_BilagsNr.Text);
                    }
                    catch
                    {
                        int.TryParse(cb_proj_BilagsType.Value.ToString(), out BilagsType);
                        BilagsNr = 0;
                    }

                    // Pending line edits are rejected before archiving, as in finish_proj.
                    if (_firstAndEmtyStart || !_moreRows)
                    {
                        _moreRows = true;
                        _firstAndEmtyStart = false;

                        _bsLines_proj.EndEdit();
                        _ds_proj.Tables["PROJLIN_TMP"].RejectChanges();
                        grid_proj_lines.PerformAction(UltraGridAction.ExitEditMode);
                    }

                    tab_control_HVD.Focus();
                    DataRow r = ((DataRowView)_bsHead_proj.Current).Row;
                    int tmpRow = _ds_proj.Tables["PROJHVD_TMP"].Rows.IndexOf(r);

                    // The head row is marked unchanged before DoUpdate writes it by row index.
                    _ds_proj.Tables["PROJHVD_TMP"].AcceptChanges();

                    // DoUpdate writes the head at tmpRow with the same 1, true and "id" arguments
                    // that the save calls use.
                    int tmpResult = DbFunctionsAll.DoUpdate(_ds_proj.Tables["PROJHVD_TMP"], tmpRow, 1, true, "id");

                    if (grid_proj_list.ActiveRow != null && grid_proj_list.Selected.Rows.Count == 1)
                    {
                        int tmpRowIndex = grid_proj_list.ActiveRow.ListIndex;
                        // The selected row is reloaded and its totals recalculated before the
                        // status is read, so the status and _isAllLinesOk match the stored state.
                        proj_content_load(tmpRowIndex);
                        CalcAndUpdateFakTotal();
                    }

                    ProjStatusTypes tmpStatus = new ProjStatusTypes();

                    // The status combo is unboxed straight to the enum, as in finish_proj.
                    tmpStatus = (ProjStatusTypes)cb_proj_status.Value;


                    #region Validate
                    // Archiving needs status Afsluttet and _isAllLinesOk. No is the default
                    // answer.
                    if (tmpStatus == ProjStatusTypes.Afsluttet && _isAllLinesOk)
                    {
                        // Archiving asks for confirmation, and No is the default button.
                        DialogResult dlgResult = MessageBox.Show("Er du sikker på du vil arkivere denne Proj?", "ARKIVERE Proj", MessageBoxButtons.YesNo,
                                                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                        if (dlgResult == DialogResult.Yes)
                        {
                            // The temporary copy is deleted only when the archive move succeeds.
                            // It is moved and deleted with its own document type.
                            if (DBProjbilagFunc.MoveToFinishToArcive(BilagsNr, BilagsType))
                            {

                                // The temporary copy is deleted only when MoveToFinishToArcive
                                // returns true.
                                DBProjbilagFunc.SletTempBilagProj(BilagsType, BilagsNr);
                            }

                            #region tab clean

                            if (tab_control_main.SelectedTab.Index == 1)
                            {
                                tab_control_main.SelectedTab = tab_control_main.Tabs[0];
                                tab_control_main.ActiveTab = tab_control_main.Tabs[0];
                            }

                            if (tab_control_HVD.SelectedTab.Index != 0)
                            {
                                tab_control_HVD.SelectedTab = tab_control_HVD.Tabs[0];
                                tab_control_HVD.ActiveTab = tab_control_HVD.Tabs[0];
                            }

                            // After archiving, the toolbar gets the same list-only state as after
                            // a successful close.
                            MenuClass.ToolbarManagerEnableDisable("add_proj|load_proj|delete_proj|refresh|print_overview_proj", "finish_proj|unload_proj|cancel_proj|save_proj|print_draft_proj|print_label_proj|arkivere_proj", toolbar_top);

                            tab_control_main.SelectedTab = tab_control_main.Tabs[0];
                            tab_control_main.ActiveTab = tab_control_main.Tabs[0];
                            tab_control_main.SelectedTab = tab_control_main.Tabs[0];
                            tab_control_main.ActiveTab = tab_control_main.Tabs[0];

                            // The list tab is enabled and the three detail tabs are disabled, the
                            // same end state as cancel_proj.
                            tab_control_main.Tabs[0].Enabled = true;
                            tab_control_main.Tabs[1].Enabled = false;
                            tab_control_main.Tabs[2].Enabled = false;
                            tab_control_main.Tabs[3].Enabled = false;
                            #endregion

                            // tmpArchive is set only to false in this branch, so the same row
                            // index is always reloaded.
                            if (tmpArchive)
                            {
                                if (tmpRow > 0)
                                {
                                    proj_content_load(tmpRow - 1);
                                }
                                else if (tmpRow == 0)
                                {
                                    proj_content_load(-1);
                                }
                                else
                                {
                                    if (grid_proj_list.Rows.Count == 1)
                                    {
                                        proj_content_load(-1);
                                    }
                                    else
                                    {
                                        proj_content_load(tmpRow - 1);
                                    }
                                }
                            }
                            else
                            {
                                // The same row index is passed to proj_content_load after the
                                // archived copy has been removed.
                                proj_content_load(tmpRow);
                            }
                        }
                    }
                    else
                    {
                        // The message is shown when the status is not Afsluttet or not all lines
                        // are finished.
                        MessageBox.Show("Arbejdsordre skal være status afsluttet, før den kan blive arkiveres!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    #endregion

                }
            }//arkivere_proj

            else if (e.Tool.Key.ToLower() == "historik_proj")//historik
            {
                // History only shows a "not available" message.
                MessageBox.Show("Ikke tilgængelig i denne version!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (e.Tool.Key.ToLower() == "documents_proj")
            {
                // The documents screen needs the CRM module licence.
                if (LicenseUtils.ModCrm)
                {
                    if (grid_proj_list.ActiveRow != null)
                    {
                        // The documents screen is opened for the Salg module and the Arbejdsordre
                        // sub-module, keyed by the active row's customer number and document
                        // number. Without an active row nothing opens.
                        Documents Fileside = new Documents(DocumentFromModule.Salg, DocumentFromSubModule.Arbejdsordre, grid_proj_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), grid_proj_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), false);
                        // The ?? applies to the whole concatenated string, which is never null.
                        Fileside.lNavnDocumentFrom.Text = "Dokumenter: Arbejdsordre nr. " + grid_proj_list.ActiveRow.Cells["BilagsNr"].Value.ToString() + "  - Debitor: ("
                            + grid_proj_list.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + grid_proj_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() ?? "";

                        // The documents screen is modal and disposed once it closes.
                        Fileside.ShowDialog();
                        Fileside.Dispose();
                    }
                }
                else
                {
                    MessageBox.Show("LANDARO Licens tjek!\nLicens til CRM modul kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }//documents

            else if (e.Tool.Key.ToLower() == "faqrun_proj")//find
            {
                // The extended search opens as a non-modal child of the same MDI parent, placed at
                // the top-left corner.
                LandaroSearchMore ss = new LandaroSearchMore();
                ss.Text = "Udvidet søgning arbejdsordre";
                ss.MdiParent = this.MdiParent;
                ss.StartPosition = FormStartPosition.Manual;
                ss.Top = 0;
                ss.Left = 0;
                ss.Show();
            }
            #region Opgave
            else if (e.Tool.Key.ToLower() == "add_task")
            {
                // A new task is built by the same field-by-field pattern as add_proj. The customer
                // values come from the selected head, not from a picker.
                int tmpMomsKtoNr = 0;
                string tmpCurOfVal = Landaro.Utilities.GlobalVar.ActiveStdValuta;

                #region Opret Opgave
                // Tasks always draw from the task number series, whatever is_project is.
                BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");

                // Table lookup in a DataSet ignores case when only one table matches, so
                // "ProjHVD_TMP" resolves the same way as "PROJHVD_TMP" would in that case.
                DataRow tmpBilag = _ds_task.Tables["ProjHVD_TMP"].NewRow();

                // The task belongs to the active company and always has the task document type.
                tmpBilag["Company"] = GlobalVar.ActiveId;
                tmpBilag["BilagsType"] = bilagstype_task;
                tmpBilag["BilagsNr"] = BilagsNr;
                // A task starts unlocked with an empty LockedBy, while a new head starts locked by
                // its creator.
                tmpBilag["Locked"] = false;
                tmpBilag["LockedBy"] = "";
                tmpBilag["BilagsDato"] = DateTime.Now.Date;
                // The document date, due date and delivery date start as today's date only.
                tmpBilag["ForFaldsDato"] = DateTime.Now.Date;
                tmpBilag["LeveringsDato"] = DateTime.Now.Date;
                // Customer data is copied from the selected head, so a selected row is required. A
                // null ActiveRow throws.
                tmpBilag["FakKundeNr"] = grid_proj_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                // Each FakKunde field is copied as text from the head's own FakKunde column, so
                // DBNull becomes an empty string.
                tmpBilag["FakKundeNavn"] = grid_proj_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                tmpBilag["FakKundeAtt"] = grid_proj_list.ActiveRow.Cells["FakKundeAtt"].Value.ToString();
                tmpBilag["FakKundeAdr1"] = grid_proj_list.ActiveRow.Cells["FakKundeAdr1"].Value.ToString();
                tmpBilag["FakKundeAdr2"] = grid_proj_list.ActiveRow.Cells["FakKundeAdr2"].Value.ToString();
                tmpBilag["FakKundePostNr"] = grid_proj_list.ActiveRow.Cells["FakKundePostNr"].Value.ToString();
                tmpBilag["FakKundeBy"] = grid_proj_list.ActiveRow.Cells["FakKundeBy"].Value.ToString();
                tmpBilag["FakKundeGruppe"] = grid_proj_list.ActiveRow.Cells["FakKundeGruppe"].Value.ToString();
                tmpBilag["FakKundeFinansKonto"] = "";
                tmpBilag["FakKundeDim"] = "";
                tmpBilag["LevKundeNr"] = "";
                tmpBilag["LevKundeNavn"] = "";
                tmpBilag["LevKundeAtt"] = "";
                tmpBilag["LevKundeAdr1"] = "";
                tmpBilag["LevKundeAdr2"] = "";
                tmpBilag["LevKundePostNr"] = "";
                tmpBilag["LevKundeBy"] = "";
                tmpBilag["LevKundeGruppe"] = 0;
                tmpBilag["Levering"] = "";
                tmpBilag["OrdreNr"] = 0;
                // The price code and currency are taken from the head, so the task inherits the
                // head's currency for its VAT and rate lookups.
                tmpBilag["DebPrisKode"] = grid_proj_list.ActiveRow.Cells["DebPrisKode"].Value.ToString();
                tmpBilag["Valuta"] = grid_proj_list.ActiveRow.Cells["Valuta"].Value.ToString();

                tmpCurOfVal = grid_proj_list.ActiveRow.Cells["Valuta"].Value.ToString();
                // As in add_proj, the VAT account is the company's standard code, while the VAT
                // code comes from the head.
                tmpMomsKtoNr = GlobalVar.ActiveStdMomsKode;
                tmpBilag["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                tmpBilag["MomsKode"] = grid_proj_list.ActiveRow.Cells["MomsKode"].Value.ToString();

                System.Data.DataTable dtMoms = new System.Data.DataTable();

                dtMoms = DBMomskontiFunc.GetMoms(tmpMomsKtoNr, tmpCurOfVal);

                // VAT follows the same rule as add_proj. The percentage is used only with exactly
                // one VAT row and a VAT code above 0, and 0 % is used otherwise.
                if (dtMoms.Rows.Count == 1)
                {
                    try
                    {
                        if ((int)tmpBilag["MomsKode"] > 0)
                        {
                            tmpBilag["MomsPct"] = (decimal)dtMoms.Rows[0]["MomsPct"];
                        }
                        else
                        {
                            tmpBilag["MomsPct"] = 0.00m;
                        }
                    }
                    catch
                    {
                        tmpBilag["MomsPct"] = 0.00m;
                    }
                }
                else
                {
                    tmpBilag["MomsPct"] = 0.00m;
                }

                try
                {
                    #region Debitor Betaling
                    string BetalingsTxt = "";
                    DateTime tmpDato = DateTime.Today;
                    // The payment code comes from the selected head's BetalBetNr, not from the
                    // customer.
                    int betNr = int.Parse(grid_proj_list.ActiveRow.Cells["BetalBetNr"].Value.ToString());

                    BetalingsTxt = Landaro.Functions.@global.get_payment_text(betNr, _dtPayment);

                    // The number is cast straight from the head cell. A cell that is not a boxed
                    // int sends the whole payment block to the -1 fallback.
                    tmpBilag["BetalBetNr"] = (int)grid_proj_list.ActiveRow.Cells["BetalBetNr"].Value;
                    tmpBilag["BetalBetTxt"] = BetalingsTxt;
                    tmpBilag["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(betNr, DateTime.Today);
                    #endregion

                }
                catch
                {
                    tmpBilag["BetalBetNr"] = -1;
                    tmpBilag["BetalBetTxt"] = "";
                    tmpBilag["ForfaldsDato"] = DateTime.Today;
                }

                System.Data.DataTable dtCurrency = new System.Data.DataTable();

                using (db_conn dbcon = new db_conn())
                {
                    // The rate is looked up by the head's currency through a connection that is
                    // disposed right after.
                    dtCurrency = db_currency_func.get_currency_by_code(tmpCurOfVal, dbcon.da);
                }

                try
                {
                    if (dtCurrency.Rows.Count == 1)
                    {
                        tmpBilag["Kurs"] = (decimal)dtCurrency.Rows[0]["Kurs"];

                    }
                    else
                    {
                        // As in add_proj, a lookup that does not return exactly one currency row
                        // falls back to a rate of 100.
                        tmpBilag["Kurs"] = 100.00m;
                    }
                }
                catch
                {
                    tmpBilag["Kurs"] = 100.00m;
                }

                // The task's amounts all start at zero.
                tmpBilag["Subtotal"] = 0.00m;
                tmpBilag["BundRabatPct"] = 0.00m;
                tmpBilag["Fragt"] = 0.00m;
                tmpBilag["Momspligtigt"] = 0.00m;
                tmpBilag["Moms"] = 0.00m;
                tmpBilag["Ialt"] = 0.00m;
                tmpBilag["Alfa1"] = "";
                tmpBilag["Alfa2"] = "";
                tmpBilag["Alfa3"] = "";
                tmpBilag["VægtIalt"] = 0.00m;
                tmpBilag["TransaktionsArt"] = "F";
                tmpBilag["TransportMåde"] = "";

                // The task's ProjNr links it to the selected head's document number.
                tmpBilag["ProjNr"] = grid_proj_list.ActiveRow.Cells["BilagsNr"].Value;
                tmpBilag["KontantRabat"] = 0.00m;
                tmpBilag["EkspNr"] = "";
                tmpBilag["Kasse"] = "";
                tmpBilag["PBSNr"] = "";
                tmpBilag["EDato"] = DateTime.Now;

                // The head's PDFViaEmail cell must hold a bool for this unboxing cast to succeed,
                // since no try surrounds it.
                tmpBilag["PDFViaEmail"] = (bool)grid_proj_list.ActiveRow.Cells["PDFViaEmail"].Value;
                tmpBilag["PDFEmail"] = grid_proj_list.ActiveRow.Cells["PDFEmail"].Value;

                tmpBilag["Betalingskontrol"] = "";
                tmpBilag["FIK_ID"] = "";

                // The EAN fields and the three text fields start empty for a task.
                tmpBilag["EANNr"] = "";
                tmpBilag["EANKontakt"] = "";
                tmpBilag["ProjBeskrivelse"] = "";
                tmpBilag["ProjLoesning"] = "";
                tmpBilag["ProjInternTxt"] = "";

                ProjStatusTypes tmpStatus = new ProjStatusTypes();
                // A task, like a head, starts with status Ny stored as its integer value.
                tmpStatus = ProjStatusTypes.Ny;

                tmpStatus = ProjStatusTypes.Ny;

                tmpBilag["ProjStatus"] = (int)tmpStatus;
                // The created and modified stamps follow the same pattern as on a new head.
                tmpBilag["ProjCreatedDate"] = DateTime.Now;
                tmpBilag["ProjPlanStartDate"] = System.DateTime.Today;
                tmpBilag["ProjPlanSlutDate"] = System.DateTime.Today;
                tmpBilag["ProjPlanTo"] = "";
                tmpBilag["ProjCreatedBy"] = GlobalVar._CurrentUser;

                tmpBilag["c_date"] = DateTime.Now;
                tmpBilag["c_by"] = GlobalVar._CurrentUserId;
                tmpBilag["m_date"] = DateTime.Now;
                // The audit fields use the user id, while ProjCreatedBy above uses the user
                // object.
                tmpBilag["m_by"] = GlobalVar._CurrentUserId;

                _ds_task.Tables["ProjHVD_TMP"].Rows.Add(tmpBilag);

                // The task list is disabled while a new task is open, so the selection cannot
                // move.
                if (grid_task_list.Rows.Count > 0)
                {
                    // The last task row is assumed to be the new one. It is activated and selected
                    // only when the grid has rows.
                    grid_task_list.Rows[grid_task_list.Rows.Count - 1].Activate();
                    grid_task_list.Rows[grid_task_list.Rows.Count - 1].Selected = true;
                    grid_task_list.Refresh();
                    grid_task_list.Enabled = false;
                }

                // The task controls are switched for editing. cancel_task and save_task switch
                // them back with false.
                setcontrols_task(true);
                // Only cancel and save stay enabled for the task, and add_task is disabled.
                MenuClass.ToolbarManagerEnableDisable("cancel_task|save_task", "add_task", toolbar_top);
                #endregion

            }
            else if (e.Tool.Key.ToLower() == "cancel_task")
            {
                // Task cancel enables the list again, reselects the last row and leaves only add
                // usable.
                int tmpResult = DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsHead_task, _ds_task, "ProjHVD_TMP", 1, true, "id");
                // cancel_task expects the task grid to hold at least one row, because the last
                // index is used directly.
                grid_task_list.Rows[grid_task_list.Rows.Count - 1].Activate();
                grid_task_list.Rows[grid_task_list.Rows.Count - 1].Selected = true;
                grid_task_list.Refresh();
                grid_task_list.Enabled = true;
                setcontrols_task(false);
                // After cancel only add_task is usable again.
                MenuClass.ToolbarManagerEnableDisable("add_task", "cancel_task|save_task", toolbar_top);
            }
            else if (e.Tool.Key.ToLower() == "save_task")
            {
                DataRow r = ((DataRowView)_bsHead_task.Current).Row;
                int tmpRow = _ds_task.Tables["ProjHVD_TMP"].Rows.IndexOf(r);

                // Task save writes the head row, reselects the last row and unlocks the list.
                int tmpResult = DbFunctionsAll.DoInsertUpdateCancel("save", _bsHead_task, _ds_task, "ProjHVD_TMP", 1, true, "id");
                // After saving, the last task row is reselected and the task list is enabled
                // again.
                grid_task_list.Rows[grid_task_list.Rows.Count - 1].Activate();
                grid_task_list.Rows[grid_task_list.Rows.Count - 1].Selected = true;
                grid_task_list.Refresh();
                grid_task_list.Enabled = true;
                setcontrols_task(false);
                // The task toolbar returns to its idle state with only add_task enabled.
                MenuClass.ToolbarManagerEnableDisable("add_task", "cancel_task|save_task", toolbar_top);
            }

            else if (e.Tool.Key.ToLower() == "salesdb")
            {
                // The sales figures open only for a single selected row with an active row.
                if (grid_proj_list.ActiveRow != null && grid_proj_list.Selected.Rows.Count == 1)
                {
                    int tmpBilagsType = 0;
                    int tmpBilagsNr = 0;

                    try
                    {
                        // The document type used for the sales figures depends only on is_project.
                        if (!is_project)
                            tmpBilagsType = 8;
                        else if (is_project)
                            tmpBilagsType = 7;

                        // If the number text fails to parse, the error is logged, the number stays
                        // 0 and the dialog still opens.
                        tmpBilagsNr = Convert.ToInt32(tb_proj_BilagsNr.Text);
                    }
                    catch (Exception ex)
                    {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs ultraToolbarsManager1_ToolClick (#salesdb)", ex, "");
                    }

                    if (!is_project)
                    {
                        // Work orders open the Faktura view and projects the Projekt view, both
                        // with the number and type found above and the last argument 0.
                        SalesBilagDB SalesDB = new SalesBilagDB(ShowDBType.Faktura, tmpBilagsNr, tmpBilagsType, 0);
                        SalesDB.ShowDialog();
                        SalesDB.Dispose();
                    }
                    else if (is_project)
                    {
                        SalesBilagDB SalesDB = new SalesBilagDB(ShowDBType.Projekt, tmpBilagsNr, tmpBilagsType, 0);
                        SalesDB.ShowDialog();
                        SalesDB.Dispose();
                    }
                }
            }
            #endregion
        }
    }
}
