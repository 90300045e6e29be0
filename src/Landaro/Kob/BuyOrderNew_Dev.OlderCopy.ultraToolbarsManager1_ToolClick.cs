/*
 * Runs every toolbar command on the purchase order screen through one switch on the lower-cased
 * tool key: printing, copying an order plainly or with reversed signs, creating a new order from a
 * picked creditor, booking the active draft as a purchase invoice, draft printing, the four status
 * steps and a few navigation tools. The branches share the form's binding source _bsHoved, the
 * data sets _dsBilag and _dsLines, both grids, the wait form and three message lists. Most status
 * and print branches save the header through DoInsertUpdateCancel before they act. Booking
 * validates and collects errors, confirms in a prompt, saves, books inside tracking, commits, then
 * updates stock, prints, moves lines to projects and work orders and reloads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using db_conn = Landaro.DAL.db_conn;
using Infragistics.Win.UltraWinToolbars;

using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
using FakPrompt = Landaro.Shared_forms.FakPrompt;
using DocumentsHistory = Landaro.Shared_forms.DocumentsHistory;
namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// Handles every toolbar button on the purchase order screen; the lower-cased tool key
        /// picks the branch, so a new key must be added here in lower case.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // An open line edit template is cancelled before any tool runs, so a half-edited line
            // is never saved or booked along with the header by the steps below.
            if (rowEditTemplateLine.IsShown)
            {
                // The cancel button's click is raised from code here, so the line template is
                // closed before the connection below is opened and before any branch reads or
                // saves the header. Without this step a branch such as "book" or a status change
                // would run while a line is still half edited in the template, and the header save
                // would go ahead with that line neither kept nor thrown away.
                buCancel.PerformClick();
            }
            // One db_conn serves every branch; its data adapter and connection are passed to the
            // lookups and to the booking call, and the using block closes it when the switch ends.
            using (db_conn conn = new db_conn(this.Name))
            switch (e.Tool.Key.ToLower())
            {
                // Print works on the row that is active in gridBilag, not on the header shown in
                // the detail tabs, and it saves nothing before printing. Any unsaved edits on the
                // detail tabs are therefore not part of what this branch sends to the report,
                // which reads by the row's id and number.
                case "print":
                    {
                        #region -------- Print Print ------------

                        // db_reports serves only the report lookup further down. The empty table
                        // created on the next line is replaced by the result of that lookup, so it
                        // is only left as it is when the copy prompt is cancelled and the lookup
                        // never runs.
                        DBReports db_reports = new DBReports();
                        DataTable dt_reports = new DataTable();
                        // The language code is fixed to "dk" and is passed both to the report
                        // settings object and to every PrintPurchBilag call below, so this branch
                        // always prints in that one language whatever the creditor's own settings
                        // are.
                        string LangCode = "dk";

                        // The report settings are looked up by the active row's voucher type. An
                        // empty grid has no ActiveRow, and the Value cast throws here.
                        Landaro.Reports.EditReport.ReportDetail editRep = new Landaro.Reports.EditReport.ReportDetail((int?)null, null, (int?)gridBilag.ActiveRow.Cells["BilagsType"].Value, (int?)null, (int?)DocumentFormTypes.View, LangCode);

                        // Closing the copy dialog with OK uses its output and copies, Cancel sets
                        // both to -1 and skips printing, and any other result falls back to output
                        // 0 with one copy. The values go into GlobalVar, which the report printing
                        // reads.
                        PromptPrint f_prompt = new PromptPrint(false);
                        // The copy prompt starts at NumCopies from the report settings. The number
                        // the user then enters goes into GlobalVar.PrintCopies, while each
                        // PrintPurchBilag call in the loop below is given the Numcopies value
                        // stored on that report's setup row instead.
                        f_prompt.tbNumberOfCopies.Value = editRep.NumCopies;
                        DialogResult f_result;
                        f_result = f_prompt.ShowDialog();
                        if (f_result == DialogResult.OK)
                        {
                            // The index of the chosen output type becomes the print target. The
                            // test further down only prints when this value is above -1, so an
                            // output combo with nothing selected, which has SelectedIndex -1, is
                            // handled the same way as a cancelled prompt and nothing is printed.
                            Landaro.Utilities.GlobalVar.PrintOutputTo = f_prompt.cbPrintTypeOutput.SelectedIndex;
                            Landaro.Utilities.GlobalVar.PrintCopies = (int)f_prompt.tbNumberOfCopies.Value;
                        }
                        else if (f_result == DialogResult.Cancel)
                        {
                            Landaro.Utilities.GlobalVar.PrintOutputTo = -1;
                            Landaro.Utilities.GlobalVar.PrintCopies = -1;
                        }
                        else
                        {
                            Landaro.Utilities.GlobalVar.PrintOutputTo = 0;
                            Landaro.Utilities.GlobalVar.PrintCopies = 1;
                        }
                        // The prompt is disposed before any report is fetched or printed. From
                        // here on only the two values already copied into GlobalVar are used, and
                        // the report code reads them from there rather than from the prompt.
                        f_prompt.Dispose();
                        if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                        {
                            // The reports are fetched only when printing was not cancelled. Each
                            // returned report prints the active order with its own Numcopies.
                            dt_reports = db_reports.GetSystemFileReportToPrint(editRep.DocumentType, editRep.ReportType, editRep.ReportGroup);
                            // The try wraps the whole loop rather than each report, so an error in
                            // the first report stops every report after it, and the user sees a
                            // single general message instead of one per failed report.
                            try
                            {
                                // An empty report setup for this document type gives zero rows, so
                                // the loop prints nothing and no message is shown; the user only
                                // sees that no printout appears.
                                for (int i = 0; i < dt_reports.Rows.Count; i++)
                                {
                                    // A new ReportEditor is created for every report row, but each
                                    // one is built from the same editRep settings object, so all
                                    // reports share the document type, language and print options
                                    // set above.
                                    Landaro.Reports.ReportEditor rep_editor = new Landaro.Reports.ReportEditor(editRep, false, false);
                                    // The id and BilagsNr cells are cast straight to int. A DBNull
                                    // or a value of another type throws an InvalidCastException
                                    // here, which the catch below turns into the setup error
                                    // message.
                                    rep_editor.PrintPurchBilag(editRep, (int)gridBilag.ActiveRow.Cells["id"].Value, (int)gridBilag.ActiveRow.Cells["BilagsNr"].Value, (int)dt_reports.Rows[i]["Numcopies"], LangCode);
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("Fejl i købsbilagsopsætning");
                            }
                        }
                        break;
                        #endregion
                    }
                // Copy builds a new draft order in the temporary purchase tables from the active
                // order's stored header and lines, rather than from what is shown on screen, and
                // gives it a new number. The source order itself is only read, never changed.
                case "copy":
                    {
                        #region -------- Dan kopi ------------

                        // The three values are filled by the TryParse calls in the condition
                        // below. Because && stops at the first false test, a failed parse of
                        // BilagsType means BilagsNr and id are never parsed and keep their
                        // starting value 0.
                        int r_BilagsType = 0, r_BilagsNr = 0, r_Hvd_id = 0;

                        // Copying needs an active row whose type, number and id all parse as
                        // integers; otherwise nothing happens and no message is shown.
                        if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index != -1 && int.TryParse(gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out r_BilagsType) && int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out r_BilagsNr) && int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out r_Hvd_id))
                        {
                            // The dialog is prepared with the remark line unchecked, a default
                            // remark that names the source number, and the creditor number box
                            // both visible and checked, so by default the supplier's invoice
                            // number is carried over to the copy.
                            CopyVoucher f_copy_voucher = new CopyVoucher();
                            f_copy_voucher.Text = "Kopier bilag " + r_BilagsNr.ToString();
                            f_copy_voucher.cb_TextLineInfo.Checked = false;
                            f_copy_voucher.tbNotat.Text = "Bilag nummer " + r_BilagsNr.ToString();
                            f_copy_voucher.cbKreditorNr.Visible = true;
                            f_copy_voucher.cbKreditorNr.Checked = true;
                            // Any result other than OK ends the branch with nothing read from or
                            // written to the database, and no message is shown to the user.
                            DialogResult dlgres = f_copy_voucher.ShowDialog();
                            if (dlgres == DialogResult.OK)
                            {
                                // These column objects are created but not added to any table.
                                DataColumn dc_locked = new DataColumn("Locked");
                                dc_locked.DataType = typeof(System.Boolean);
                                dc_locked.DefaultValue = false;
                                DataColumn dcLocked_guid = new DataColumn("LockedBy");
                                dcLocked_guid.DataType = typeof(System.String);
                                dcLocked_guid.DefaultValue = "";


                                // The copy always gets the NewVouchers type and the next number
                                // from the temporary "Temp"/"Køb" series, whichever copy type is
                                // chosen.
                                int NewBilagsNr = 0, TmpHvdId = 0, bilagstype2 = (int)Landaro.Utilities.VoucherEntryTypes.NewVouchers;
                                // The Created status is used here only for its description, which
                                // becomes the OrdreStatus text of the copy; the numeric
                                // OrdreStatus_id is set on its own to 0 in both copy types,
                                // whereas the "add" branch stores the enum value itself.
                                PurchStatus status_deault_id = PurchStatus.Created;
                                // The number is drawn once, before the copy type switch, and the
                                // same NewBilagsNr is written on the header, on every copied line
                                // and on any remark line, and it is also the number shown in the
                                // final message.
                                NewBilagsNr = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                DataTable DtNew = new DataTable();

                                // Copy type "0" is a plain copy and "1" is a copy with the signs
                                // reversed. Any other value inserts nothing, but the success
                                // message below is still shown.
                                switch(f_copy_voucher.cb_copy_type.Value.ToString())
                                {
                                    case "0":
                                        #region --- Kopi ---

                                        // Audit, print and identity columns are removed so the
                                        // insert creates new values for them instead of copying
                                        // the source's values.
                                        DtNew = DBPurchFunc.GetPurchTable_ById(r_Hvd_id);
                                        DtNew.Columns.Remove("IsPrinted");
                                        DtNew.Columns.Remove("TransAkt");
                                        DtNew.Columns.Remove("c_by");
                                        DtNew.Columns.Remove("c_date");
                                        DtNew.Columns.Remove("unique_guid");

                                        // Rows[0] is assumed to exist; a missing source header
                                        // throws here.
                                        DtNew.Rows[0]["Bilagstype"] = bilagstype2;
                                        // The three dates are all set to the current moment, so
                                        // the plain copy is dated at copy time and its due and
                                        // delivery dates equal that moment; they are not worked
                                        // out from the payment terms as a new order in "add" is.
                                        DtNew.Rows[0]["BilagsNr"] = NewBilagsNr;
                                        DtNew.Rows[0]["BilagsDato"] = DateTime.Now;
                                        DtNew.Rows[0]["ForfaldsDato"] = DateTime.Now;
                                        DtNew.Rows[0]["LeveringsDato"] = DateTime.Now;
                                        // OrdreStatus is cleared here and then set again a few
                                        // lines below to the Created description, so the value
                                        // that finally goes into the insert is that description
                                        // and not DBNull.
                                        DtNew.Rows[0]["OrdreStatus"] = System.DBNull.Value;
                                        // Alfa1 carries a short note pointing back to the source
                                        // order. For example, copying order 1042 writes "Kopi af
                                        // 1042" into Alfa1 of the new header.
                                        DtNew.Rows[0]["Alfa1"] = "Kopi af " + r_BilagsNr;
                                        if(!f_copy_voucher.cbKreditorNr.Checked)
                                        {
                                            // The supplier's own invoice number is only kept when
                                            // the user leaves the creditor number box checked.
                                            DtNew.Rows[0]["KreBilagsNr"] = ""; //Ekstern faktura, leverandørens tilhørende fakturanr
                                        }
                                        DtNew.Rows[0]["OrdreStatus"] = Landaro.Utilities.SystemEnums.GetDescription(status_deault_id);
                                        // OrdreStatus_id is set to 0 here while the OrdreStatus
                                        // text holds the Created description, so the text and the
                                        // id are written by separate lines in the copy paths.
                                        DtNew.Rows[0]["OrdreStatus_id"] = 0;
                                        // added_from is set to 0, the same value the "add" branch
                                        // writes on headers it creates by hand.
                                        DtNew.Rows[0]["added_from"] = 0;
                                        // A missing VAT code is taken from the party whose number
                                        // is in FakKundeNr, looked up as a debtor. When there is
                                        // not exactly one match, code 1 is used.
                                        if (DtNew.Rows[0]["MomsKode"] == DBNull.Value)
                                        {
                                            // The lookup goes through the debtor table with the
                                            // number stored in FakKundeNr. On purchase headers
                                            // created by "add" that column holds the creditor
                                            // number chosen in the picker, so the number used here
                                            // is a creditor number.
                                            DataTable DtDeb = db_debitor_func.get_debitor_by_debitor_no(DtNew.Rows[0]["FakKundeNr"].ToString(), conn.da);

                                            // Both no match and several matches fall through to
                                            // the default VAT code 1; only exactly one match
                                            // copies that party's own MomsKode onto the new
                                            // header.
                                            if (DtDeb.Rows.Count == 1)
                                            {
                                                DtNew.Rows[0]["MomsKode"] = DtDeb.Rows[0]["MomsKode"];
                                            }
                                            else
                                            {
                                                //Standardmoms
                                                DtNew.Rows[0]["MomsKode"] = 1;
                                            }
                                        }

                                        // The table is renamed to the temporary header table just
                                        // before DoInsert receives it; the same renaming happens
                                        // for the credit copy, so both copy types insert into the
                                        // same table.
                                        DtNew.TableName = "PurchTable_TMP";

                                        // The header is inserted first because its new id,
                                        // TmpHvdId, is written as Hvd_id on every copied line.
                                        TmpHvdId = ToolLib.DbFunctionsAll.DoInsert(DtNew, 0, (int)inserttypes.NewinstanceButWithoutNew, (Landaro.Utilities.GlobalVar.Tracking_Enabeld != 0));

                                        DataTable DtNewPL = new DataTable();

                                        // Lines are read by the source header id r_Hvd_id. A
                                        // source order with no lines gives an empty table, so
                                        // unless the remark line is added the bulk copy below
                                        // writes no rows at all.
                                        DtNewPL = DBPurchFunc.GetPurchLine_ByPurchTableId(r_Hvd_id);
                                        // This name is used later as the SqlBulkCopy destination
                                        // table, so it decides which table the copied lines are
                                        // written to.
                                        DtNewPL.TableName = "PurchLine_TMP";

                                        DtNewPL.Columns.Remove("TransAkt");
                                        DtNewPL.Columns.Remove("c_by");
                                        DtNewPL.Columns.Remove("c_date");
                                        DtNewPL.Columns.Remove("unique_guid");
                                        // identification_id and line_action are removed so the
                                        // copied lines are not tied to the source's inventory
                                        // transactions or pending line actions.
                                        DtNewPL.Columns.Remove("identification_id");
                                        DtNewPL.Columns.Remove("line_action");

                                        //Skal der indsættes en bemærkning
                                        if (f_copy_voucher.cb_TextLineInfo.Checked)
                                        {
                                            // NewRow builds a row with the columns left after the
                                            // removals above. The remark row fills only the
                                            // columns named here, and every other column keeps its
                                            // default value or DBNull until the loop below sets
                                            // more of them.
                                            DataRow newRow = DtNewPL.NewRow();
                                            // Company comes from GlobalVar.ActiveId, the same
                                            // source the "add" branch uses for new headers, so the
                                            // remark line belongs to the company that is active at
                                            // the moment of copying.
                                            newRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                            newRow["BilagsType"] = bilagstype2;
                                            newRow["BilagsNr"] = NewBilagsNr;
                                            // The remark line gets LinieNr -1, so it sorts before
                                            // the copied lines.
                                            newRow["LinieNr"] = -1;
                                            // The remark row gets LinieType 0 and antal 1; the
                                            // loop below then treats it like any other row and
                                            // sets its ordered, delivered and remaining quantities
                                            // to 1 as well.
                                            newRow["LinieType"] = 0;
                                            // An empty note in the dialog falls back to "Kopi af"
                                            // followed by the source number, so the remark line is
                                            // never blank.
                                            newRow["Betegnelse"] = f_copy_voucher.tbNotat.Text != ""? f_copy_voucher.tbNotat.Text : "Kopi af " + r_BilagsNr;
                                            newRow["antal"] = 1;
                                            newRow["LeveringsDato"] = DateTime.Now;
                                            // TransaktionsArt "F" matches the value the "add"
                                            // branch gives new headers.
                                            newRow["TransaktionsArt"] = "F";
                                            newRow["Hvd_id"] = TmpHvdId;
                                            // Avance and list_price are set to 0.00 on the remark
                                            // row, so the loop below, which parses both columns,
                                            // also reads 0 for this row.
                                            newRow["Avance"] = 0.00m;
                                            newRow["list_price"] = 0.00m;
                                            DtNewPL.Rows.Add(newRow);
                                        }

                                        // The loop also runs over the remark row added above, so
                                        // it gets the same voucher type, number, header id and
                                        // quantity columns as the copied lines.
                                        foreach (DataRow dr in DtNewPL.Rows)
                                        {
                                            // All quantities start from the source quantity and
                                            // the invoiced and packing slip quantities are reset
                                            // to 0. Example: antal 5 gives ordered, delivered,
                                            // remaining and temp delivered 5, invoiced 0.
                                            decimal r_Antal = dr["antal"] != DBNull.Value ? (decimal)dr["antal"] : 0;
                                            // The copied rows are written through the key
                                            // "Bilagstype" here but "BilagsType" on the remark
                                            // row. DataTable column lookup falls back to a
                                            // case-insensitive match when no exact match exists,
                                            // so both keys reach the same column.
                                            dr["Bilagstype"] = bilagstype2;
                                            dr["BilagsNr"] = NewBilagsNr;
                                            dr["OrdreAntal"] = r_Antal;
                                            dr["LevAntal"] = r_Antal;
                                            dr["RestAntal"] = r_Antal;
                                            dr["FakAntal"] = 0;
                                            dr["FlgseddelAntal"] = 0;
                                            dr["LevAntal_tmp"] = r_Antal;
                                            // Hvd_id now points every line at the newly inserted
                                            // header TmpHvdId instead of the source header, which
                                            // is what ties the copied lines to the copy.
                                            dr["Hvd_id"] = TmpHvdId;

                                            if (!(f_copy_voucher.cbSerieNr.CheckState == CheckState.Checked))
                                            {
                                                dr["serial_number"] = "";
                                            }
                                            if (!(f_copy_voucher.cbBatchNr.CheckState == CheckState.Checked))
                                            {
                                                dr["batch_number"] = "";
                                            }
                                            
                                            dr["serial_number"] = "";
                                            dr["batch_number"] = "";

                                            decimal Avance = 0;
                                            // Avance and list_price are normalised to decimals,
                                            // and values that do not parse become 0, so the bulk
                                            // copy never receives DBNull or text for them.
                                            decimal.TryParse(dr["Avance"].ToString(), out Avance);
                                            dr["Avance"] = Avance;

                                            decimal sale_list_price = 0;
                                            decimal.TryParse(dr["list_price"].ToString(), out sale_list_price);
                                            dr["list_price"] = sale_list_price;
                                        }

                                        // The lines go through SqlBulkCopy on a separate
                                        // connection outside the header insert, so a failure here
                                        // leaves the new header without lines; only a message is
                                        // shown.
                                        try
                                        {
                                            // The using blocks close the connection and dispose
                                            // the bulk copy even when WriteToServer throws, so a
                                            // failed copy does not leave a connection open; the
                                            // exception then goes to the catch below.
                                            using (SqlConnection connection = new SqlConnection(Landaro.Utilities.GlobalVar.ConnectionString))
                                            {
                                                connection.Open();
                                                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
                                                {
                                                    bulkCopy.DestinationTableName = DtNewPL.TableName;

                                                    // Columns are mapped by name to the same name, so
                                                    // every column left in the table must exist in
                                                    // PurchLine_TMP.
                                                    foreach (var columns in DtNewPL.Columns)
                                                        bulkCopy.ColumnMappings.Add(columns.ToString(), columns.ToString());

                                                    // Every row left in the table, the copied lines and
                                                    // any remark row, is sent to the server in this
                                                    // single call.
                                                    bulkCopy.WriteToServer(DtNewPL);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The error is only shown to the user in a message
                                            // box; this branch does not write it to the error log,
                                            // unlike the delete handler.
                                            MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" + ex.Message + " " + ex.Data + " " + ex.InnerException, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }

                                        #endregion
                                        break;
                                    // The credit copy differs from the plain copy in that header
                                    // and line amounts are negated, the lines are sorted and
                                    // numbered again, and the remark falls back to "-Kopi af".
                                    // Unlike the plain copy it keeps the source header's dates.
                                    case "1":
                                        #region --- Kopi med modsat fortegn ---

                                        DtNew = DBPurchFunc.GetPurchTable_ById(r_Hvd_id);
                                        DtNew.Columns.Remove("IsPrinted");
                                        DtNew.Columns.Remove("TransAkt");
                                        DtNew.Columns.Remove("c_by");
                                        DtNew.Columns.Remove("c_date");
                                        DtNew.Columns.Remove("unique_guid");

                                        // As in the plain copy, the header gets the NewVouchers
                                        // type and the new number; everything the next lines do
                                        // not touch is copied from the source header unchanged.
                                        DtNew.Rows[0]["Bilagstype"] = bilagstype2;
                                        DtNew.Rows[0]["BilagsNr"] = NewBilagsNr;
                                       
                                        // The header amounts are negated for the credit copy, and
                                        // DBNull becomes 0. Example: total 1,250.00 becomes
                                        // -1,250.00.
                                        DtNew.Rows[0]["Subtotal"] = DtNew.Rows[0]["Subtotal"] != System.DBNull.Value ? (decimal)DtNew.Rows[0]["Subtotal"] * -1 : 0;
                                        DtNew.Rows[0]["Momspligtigt"] = DtNew.Rows[0]["Momspligtigt"] != System.DBNull.Value ? (decimal)DtNew.Rows[0]["Momspligtigt"] * -1 : 0;
                                        DtNew.Rows[0]["Moms"] = DtNew.Rows[0]["Moms"] != System.DBNull.Value ? (decimal)DtNew.Rows[0]["Moms"] * -1 : 0;
                                        DtNew.Rows[0]["Ialt"] = DtNew.Rows[0]["Ialt"] != System.DBNull.Value ? (decimal)DtNew.Rows[0]["Ialt"] * -1 : 0;
                                        DtNew.Rows[0]["OrdreStatus"] = System.DBNull.Value;
                                        DtNew.Rows[0]["Alfa1"] = "Kopi af " + r_BilagsNr;
                                        if(!f_copy_voucher.cbKreditorNr.Checked)
                                        {
                                            DtNew.Rows[0]["KreBilagsNr"] = ""; //Ekstern faktura, leverandørens tilhørende fakturanr
                                        }
                                        DtNew.Rows[0]["OrdreStatus"] = Landaro.Utilities.SystemEnums.GetDescription(status_deault_id);
                                        DtNew.Rows[0]["OrdreStatus_id"] = 0;
                                        DtNew.Rows[0]["added_from"] = 0;
                                        // A missing VAT code is filled the same way as in the
                                        // plain copy: one matching party gives its code, any other
                                        // count gives code 1.
                                        if (DtNew.Rows[0]["MomsKode"] == DBNull.Value)
                                        {
                                            DataTable DtDeb = db_debitor_func.get_debitor_by_debitor_no(DtNew.Rows[0]["FakKundeNr"].ToString(), conn.da);

                                            if (DtDeb.Rows.Count == 1)
                                            {
                                                DtNew.Rows[0]["MomsKode"] = DtDeb.Rows[0]["MomsKode"];
                                            }
                                            else
                                            {
                                                //Standardmoms
                                                DtNew.Rows[0]["MomsKode"] = 1;
                                            }
                                        }

                                        DtNew.TableName = "PurchTable_TMP";

                                        // TmpHvdId is the id DoInsert returns for the negated
                                        // header, and it is written as Hvd_id on every credit line
                                        // in the loop below.
                                        TmpHvdId = ToolLib.DbFunctionsAll.DoInsert(DtNew, 0, (int)inserttypes.NewinstanceButWithoutNew, (Landaro.Utilities.GlobalVar.Tracking_Enabeld != 0));

                                        DataTable DtCreditPL = new DataTable();

                                        DtCreditPL = DBPurchFunc.GetPurchLine_ByPurchTableId(r_Hvd_id);
                                        DtCreditPL.TableName = "PurchLine_TMP";

                                        DtCreditPL.Columns.Remove("TransAkt");
                                        DtCreditPL.Columns.Remove("c_by");
                                        DtCreditPL.Columns.Remove("c_date");
                                        DtCreditPL.Columns.Remove("unique_guid");
                                        DtCreditPL.Columns.Remove("identification_id");
                                        DtCreditPL.Columns.Remove("line_action");

                                        //Skal der indsættes en bemærkning
                                        if (f_copy_voucher.cb_TextLineInfo.Checked)
                                        {
                                            DataRow newRow = DtCreditPL.NewRow();
                                            newRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                            newRow["BilagsType"] = bilagstype2;
                                            newRow["BilagsNr"] = NewBilagsNr;
                                            newRow["LinieNr"] = -1;
                                            newRow["LinieType"] = 0;
                                            // Unlike the plain copy, this remark row sets no
                                            // Avance or list_price. The loop below still turns
                                            // them into 0, because TryParse of the empty string
                                            // that DBNull gives through ToString fails and writes
                                            // 0.
                                            newRow["Betegnelse"] = f_copy_voucher.tbNotat.Text != "" ? f_copy_voucher.tbNotat.Text : "-Kopi af " + r_BilagsNr;
                                            newRow["antal"] = 1;
                                            newRow["LeveringsDato"] = DateTime.Now;
                                            newRow["TransaktionsArt"] = "F";
                                            newRow["Hvd_id"] = TmpHvdId;
                                            DtCreditPL.Rows.Add(newRow);
                                        }

                                        // Sorting by LinieNr puts the remark line (-1) first, and
                                        // the lines are then numbered again from 0 with no gaps.
                                        DataView dvCreditPL = new DataView(DtCreditPL);
                                        dvCreditPL.Sort = "LinieNr";
                                        // DataView.ToTable returns a new table that keeps the
                                        // source table name, so the rows changed below belong to
                                        // that new table and DestinationTableName further down is
                                        // still PurchLine_TMP.
                                        DtCreditPL = dvCreditPL.ToTable();

                                        int new_line_no = 0;
                                        foreach (DataRow dr in DtCreditPL.Rows)
                                        {
                                            // Quantity, total, VAT and the fee per unit are
                                            // negated. The unit price is kept, so quantity -5 at
                                            // 100.00 gives a total of -500.00.
                                            decimal r_Antal = dr["antal"] != DBNull.Value ? (decimal)dr["antal"] * -1 : 0;
                                            dr["BilagsType"] = bilagstype2;
                                            dr["BilagsNr"] = NewBilagsNr;
                                            dr["LinieNr"] = new_line_no;
                                            // The quantity itself is stored negated in antal,
                                            // whereas the plain copy keeps the source quantity in
                                            // antal and only copies it into the other quantity
                                            // columns.
                                            dr["antal"] = r_Antal;
                                            dr["ialt"] = dr["ialt"] != DBNull.Value ? (decimal)dr["ialt"] * -1 : 0;
                                            dr["Moms"] = dr["Moms"] != DBNull.Value ? (decimal)dr["Moms"] * -1 : 0;
                                            dr["AfgiftPrEnhed"] = dr["AfgiftPrEnhed"] != DBNull.Value ? (decimal)dr["AfgiftPrEnhed"] * -1 : 0;
                                            dr["OrdreAntal"] = r_Antal;
                                            dr["LevAntal"] = r_Antal;
                                            dr["RestAntal"] = r_Antal;
                                            dr["FakAntal"] = 0;
                                            dr["FlgseddelAntal"] = 0;
                                            dr["LevAntal_tmp"] = r_Antal;
                                            dr["Hvd_id"] = TmpHvdId;

                                            if (!(f_copy_voucher.cbSerieNr.CheckState == CheckState.Checked))
                                            {
                                                dr["serial_number"] = "";
                                            }
                                            if (!(f_copy_voucher.cbBatchNr.CheckState == CheckState.Checked))
                                            {
                                                dr["batch_number"] = "";
                                            }

                                            dr["serial_number"] = "";
                                            dr["batch_number"] = "";

                                            decimal Avance = 0;
                                            decimal.TryParse(dr["Avance"].ToString(), out Avance);
                                            dr["Avance"] = Avance;

                                            decimal sale_list_price = 0;
                                            decimal.TryParse(dr["list_price"].ToString(), out sale_list_price);
                                            dr["list_price"] = sale_list_price;

                                            new_line_no++;
                                        }

                                        try
                                        {
                                            // The credit lines use the same bulk copy steps as the
                                            // plain copy, on their own connection and with
                                            // name-to-name column mappings.
                                            using (SqlConnection connection = new SqlConnection(Landaro.Utilities.GlobalVar.ConnectionString))
                                            {
                                                connection.Open();
                                                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
                                                {
                                                    bulkCopy.DestinationTableName = DtCreditPL.TableName;

                                                    foreach (var columns in DtCreditPL.Columns)
                                                        bulkCopy.ColumnMappings.Add(columns.ToString(), columns.ToString());

                                                    bulkCopy.WriteToServer(DtCreditPL);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" + ex.Message + " " + ex.Data + " " + ex.InnerException, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        
                                        #endregion
                                        break;
                                }

                                // This message appears after either copy type, even when the line
                                // insert failed in its catch.
                                MessageBox.Show("Der er lavet en kopi af: " + r_BilagsNr + "\nKøbsfaktura kopi har fået nummer " + NewBilagsNr, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;
                        #endregion
                    }
                // Adding an order starts with a creditor picker over _dtKreditor. The chosen
                // creditor's cells fill almost every column of the new header, which is then saved
                // at once and followed by a reload of the voucher data.
                case "add":
                    {
                        // While the creditor picker is open, the first list of tools is switched
                        // (the picker's cancel branch and a successful booking both set it back),
                        // and the line grid is locked.
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|refresh|print draft|exitform|orderflow", ultraToolbarsManager1);
                        gridLines.Enabled = false;
                        // IntOut later holds the company's standard VAT code, which is the key for
                        // the VAT percentage lookup further down.
                        int IntOut = 0;

                        // The picker shows five columns from _dtKreditor: number, name, phone,
                        // address and town. The first four take part in the search and the town
                        // column does not.
                        SelectSearchFromGridForm_3 f_SelectFromGrid = new SelectSearchFromGridForm_3();
                        f_SelectFromGrid._dtValgFra = _dtKreditor;
                        f_SelectFromGrid._field1_name = "KreditorNr";
                        f_SelectFromGrid._field1_title = "Kreditor Nr";
                        f_SelectFromGrid._field1_search = true;
                        f_SelectFromGrid._field1_width = 100;
                        f_SelectFromGrid._field2_name = "Navn";
                        f_SelectFromGrid._field2_title = "Navn";
                        f_SelectFromGrid._field2_search = true;
                        f_SelectFromGrid._field2_width = 195;
                        f_SelectFromGrid._field3_name = "Telefon";
                        f_SelectFromGrid._field3_title = "Telefon";
                        f_SelectFromGrid._field3_search = true;
                        f_SelectFromGrid._field3_width = 100;
                        f_SelectFromGrid._field4_name = "Adresse1";
                        f_SelectFromGrid._field4_title = "Adresse";
                        f_SelectFromGrid._field4_search = true;
                        f_SelectFromGrid._field4_width = 195;
                        f_SelectFromGrid._field5_name = "Bynavn";
                        f_SelectFromGrid._field5_title = "By";
                        f_SelectFromGrid._field5_search = false;
                        f_SelectFromGrid._field5_width = 94;
                        f_SelectFromGrid.tbx_search_col1.Text = "";

                        // The search method and the single search field option come from the
                        // general F5 settings, so this picker searches the same way as the F5
                        // search.
                        f_SelectFromGrid.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                        f_SelectFromGrid.empty_grid = false;
                        f_SelectFromGrid.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;

                        // A form shown with ShowDialog is hidden, not disposed, when it closes, so
                        // its grid and ActiveRow stay readable for the rest of this branch, where
                        // almost every header column is read from that row.
                        DialogResult dlgres = f_SelectFromGrid.ShowDialog();
                        if (dlgres == DialogResult.OK)
                        {
                            // Choosing a creditor opens the detail tabs and disables the grid tab,
                            // so the user edits the new order before returning to the list.
                            if (mcTab.SelectedTab.Index != (int)Tabs.DetailInfo)
                            {
                                // The item line and finance line tabs are enabled together with
                                // the detail tab, so lines can be entered for the new order as
                                // soon as it is created.
                                mcTab.Tabs[(int)Tabs.DetailInfo].Enabled = true;
                                mcTab.SelectedTab = mcTab.Tabs[(int)Tabs.DetailInfo];
                                mcTab.ActiveTab = mcTab.Tabs[(int)Tabs.DetailInfo];
                                mcTab.Tabs[(int)Tabs.ItemLinesInfo].Enabled = true;
                                mcTab.Tabs[(int)Tabs.FinaceLinesInfo].Enabled = true;
                            }

                            // The grid tab is turned off whatever tab was showing, so the user
                            // stays on the new order; the booking branch and the picker's cancel
                            // branch are the places in this handler that turn it on again.
                            mcTab.Tabs[(int)Tabs.GridInfo].Enabled = false;

                            // A creditor with a popup note shows it as a desktop alert; the cancel
                            // branch closes any open alerts.
                            if (f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString() != "")
                            {
                                string r_PopupNotat = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString();
                                string r_field1 = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();
                                string r_field2 = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                                // The alert is shown through the form's ultraDesktopAlert1; the
                                // cancel branch here and a successful booking both close open
                                // alerts through CloseAll.
                                GlobalFunctionsFunc.CreatePopUpKreditor(this.ultraDesktopAlert1, r_PopupNotat, r_field1, r_field2);
                            }

                            // kreditor_no is the key for the invoice address lookup and for the
                            // address chooser below.
                            string kreditor_no = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();

                            // bilagstype is set to NewVouchers just before the switch, so only the
                            // first case runs. Every case draws from the same "Temp"/"Køb" series.
                            bilagstype = (int)VoucherEntryTypes.NewVouchers;
                            switch (bilagstype)
                            {
                                case (int)VoucherEntryTypes.NewVouchers:
                                    BilagsNr = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                    break;
                                case (int)VoucherEntryTypes.LedgerVouchers:
                                    BilagsNr = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                    break;
                                case (int)VoucherEntryTypes.SalesSuggestions:
                                    BilagsNr = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                    break;
                                case (int)VoucherEntryTypes.PurchasingsSuggestions:
                                    BilagsNr = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                    break;
                                case (int)VoucherEntryTypes.ImportedVouchers:
                                    BilagsNr = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                    break;
                                case (int)VoucherEntryTypes.TransformedVouchers:
                                    BilagsNr = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                    break;
                            }
                            // dtCreAddr ends up holding the address row used for the delivery
                            // fields; it is only read when used_selected_address is true.
                            DataTable dtCreAddr = new DataTable();

                            // used_selected_address starts false, so an empty lookup, a cancelled
                            // chooser or an exception all leave the delivery fields blank.
                            bool used_selected_address = false;
                            try
                            {
                                DataTable dt_from_addr = new DataTable();

                                // With one invoice address it is used as is. With several, the
                                // user chooses one, and closing the chooser or leaving no active
                                // row gives blank delivery fields. Any exception is swallowed and
                                // also leaves the fields blank.
                                dt_from_addr = Landaro.DAL.db_addresses_func.get_address_by_type(kreditor_no, "kreditor", Landaro.Utilities.AddresseTypes.InvoiceAddress, conn.da);

                                // The copy is taken before the row count is checked, so with
                                // exactly one address dtCreAddr already holds that row.
                                dtCreAddr = dt_from_addr.Copy();
                                if (dt_from_addr.Rows.Count >= 1)
                                {
                                    if (dt_from_addr.Rows.Count > 1)
                                    { // hvis der er mere end 1 addresse
                                        // The chooser lists the invoice addresses of this creditor
                                        // and lets the user pick one of them.
                                        AddressesForm f_Addr = new AddressesForm(kreditor_no, "kreditor", (int)Landaro.Utilities.AddresseTypes.InvoiceAddress);
                                        DialogResult dlg_res = f_Addr.ShowDialog();

                                        used_selected_address = false;

                                        // Clear empties the copied rows before the chooser's
                                        // answer is handled, so a cancelled chooser leaves an
                                        // empty table behind rather than the first address.
                                        dtCreAddr.Clear();
                                        if (dlg_res == DialogResult.OK)
                                        {
                                            if (f_Addr.gridDebitor.ActiveRow != null)
                                            {
                                                // The chosen address is fetched again by its
                                                // addresse_id, so dtCreAddr holds only the row the
                                                // user picked.
                                                dtCreAddr = Landaro.DAL.db_addresses_func.get_addresse_by_id(f_Addr.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "kreditor", conn.da);
                                                used_selected_address = true;
                                            }
                                            else
                                            {
                                                used_selected_address = false;
                                            }
                                        }
                                        f_Addr.Dispose();
                                    }
                                    else
                                    {
                                        // With exactly one invoice address there is no choice to
                                        // make, and it is used straight from the lookup.
                                        used_selected_address = true;
                                        dtCreAddr = dt_from_addr.Copy();
                                    }
                                }

                            }
                            catch
                            {
                            }

                            // The new header row gets every column the save and later steps read.
                            // Missing creditor columns in the picker grid throw here.
                            DataRow Drow = _dsBilag.Tables[Tbl_header].NewRow();

                            Drow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                            Drow["BilagsType"] = bilagstype;
                            Drow["BilagsNr"] = BilagsNr;

                            // A new header starts unlocked, with no locking user.
                            Drow["Locked"] = false;
                            Drow["LockedBy"] = "";
                            // The three dates use today's date without a time part; ForfaldsDato
                            // is replaced further down from the creditor's payment code.
                            Drow["BilagsDato"] = DateTime.Now.Date;
                            // This line writes ForFaldsDato while the payment code block writes
                            // ForfaldsDato. DataTable column lookup matches the name regardless of
                            // case when only one column fits, so both reach the same column and
                            // the later value wins.
                            Drow["ForFaldsDato"] = DateTime.Now.Date;
                            Drow["LeveringsDato"] = DateTime.Now.Date;

                            // FakKundeNr receives the creditor number. The copy tool later reads
                            // this column as the key for its VAT code fallback.
                            Drow["FakKundeNr"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();
                            Drow["FakKundeNavn"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                            Drow["FakKundeAtt"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Kontakt"].Value.ToString();
                            Drow["FakKundeAdr1"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Adresse1"].Value.ToString();
                            Drow["FakKundeAdr2"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Adresse2"].Value.ToString();
                            Drow["FakKundePostNr"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["PostNr"].Value.ToString();
                            Drow["FakKundeBy"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Bynavn"].Value.ToString();
                            // The country cell is passed through get_county_name, so the header
                            // stores the country name returned from that lookup, not the raw cell
                            // value.
                            Drow["FakKundeLand"] = Landaro.DAL.DBLandFunc.get_county_name(f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Land"].Value.ToString());
                            Drow["FakKundeGruppe"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Gruppe"].Value.ToString();
                            Drow["KreditorFinansKonto"] = "";
                            Drow["FakKundeDim"] = "";

                            // With a chosen address, name, attention, both address lines, zip code
                            // and city come from that address row. LevKundeNr stays blank and
                            // LevKundeGruppe is 0 on both paths.
                            if (used_selected_address)
                            {
                                Drow["LevKundeNr"] = "";
                                Drow["LevKundeNavn"] = dtCreAddr.Rows[0]["name"];
                                Drow["LevKundeAtt"] = dtCreAddr.Rows[0]["att"];
                                Drow["LevKundeAdr1"] = dtCreAddr.Rows[0]["addr_1"];
                                Drow["LevKundeAdr2"] = dtCreAddr.Rows[0]["addr_2"];
                                Drow["LevKundePostNr"] = dtCreAddr.Rows[0]["zipcode"];
                                Drow["LevKundeBy"] = dtCreAddr.Rows[0]["city"];
                                Drow["LevKundeGruppe"] = 0;
                            }
                            else if(!used_selected_address)
                            {
                                Drow["LevKundeNr"] = "";
                                Drow["LevKundeNavn"] = "";
                                Drow["LevKundeAtt"] = "";
                                Drow["LevKundeAdr1"] = "";
                                Drow["LevKundeAdr2"] = "";
                                Drow["LevKundePostNr"] = "";
                                Drow["LevKundeBy"] = "";
                                Drow["LevKundeGruppe"] = 0;
                            }

                            Drow["Levering"] = "";
                            Drow["OrdreNr"] = 0;

                            // The currency comes from the creditor row and falls back to the
                            // company's standard currency when blank.
                            _valuta_label = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() : Landaro.Utilities.GlobalVar.ActiveStdValuta;
                            // The exchange rate starts at 100 (and 1.00 as a decimal factor)
                            // before ExistValutaGetKurs replaces it with the rate for the
                            // creditor's currency. A blank currency falls back to the company's
                            // standard currency.
                            _valuta_Kurs = 100.00m;//Dansk valuta bruges som reference
                            _valuta_KursDecimal = 1.00m;//Beløb med komma få værdien 1,00. Dansk valuta bruges som reference

                            // The rates are out parameters, so the method must assign them, and
                            // the starting values set above are always replaced by what it
                            // returns; the currency table is also handed back through _dtValuta.
                            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dtValuta, out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);

                            // The label, the rate fields and _kreditorValuta all end up holding
                            // the same creditor currency and rate.
                            kurs_label = _valuta_label;
                            kurs = _valuta_Kurs;
                            tbValutaInvoice.Text = _valuta_label;

                            _kreditorValuta = _valuta_label;
                            Drow["Valuta"] = _valuta_label;
                            Drow["Kurs"] = _valuta_Kurs;

                            // The price and total headings show the order currency, for example
                            // "Pris (EUR)".
                            gridLines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
                            gridLines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";

                            // The company's standard VAT code, not the creditor's code, selects
                            // the row in the VAT lookup; the creditor's code only decides between
                            // that percentage and 0.
                            IntOut = Landaro.Utilities.GlobalVar.ActiveStdMomsKode; //standrad moms kode
                            Drow["StdMomsKtoNr"] = Landaro.Utilities.GlobalVar.ActiveStdMomsKode; //standrad moms kode
                            // The creditor's VAT code is written as text. Reading it back with the
                            // int cast below only works when the column is typed as int; otherwise
                            // the cast throws and the catch stores 0.00 %.
                            Drow["MomsKode"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["MomsKode"].Value.ToString();

                            DataTable dtStdMoms = new DataTable();
                            // The VAT percentage comes from the company's standard VAT code. A
                            // creditor VAT code of 0 or less, a lookup that does not return
                            // exactly one row, or a cast error all give 0.00 %.
                            dtStdMoms = Landaro.DAL.DBMomskontiFunc.GetMoms(IntOut, _kreditorValuta);
                            if (dtStdMoms.Rows.Count == 1)
                            {
                                try
                                {
                                    // For example, a creditor with code 2 and a standard rate of
                                    // 25.00 gets MomsPct 25.00, while a creditor with code 0 gets
                                    // 0.00.
                                    if ((int)Drow["MomsKode"] > 0)
                                    {
                                        Drow["MomsPct"] = (decimal)dtStdMoms.Rows[0]["MomsPct"];
                                    }
                                    else
                                    {
                                        Drow["MomsPct"] = 0.00m;
                                    }
                                }
                                catch
                                {
                                    Drow["MomsPct"] = 0.00m;
                                }
                            }
                            else
                            {
                                Drow["MomsPct"] = 0.00m;
                            }

                            try
                            {
                                string r_payment_desc = "";
                                DateTime r_dueDate = DateTime.Today;
                                // A payment code that does not parse gives code -1, blank text and
                                // today as the due date.
                                int r_payment_no = int.Parse(f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value.ToString());

                                // The payment text is looked up in _dtBetaling by the parsed
                                // payment code.
                                r_payment_desc = Landaro.Functions.@global.get_payment_text(r_payment_no, _dtBetaling);
                                // BetalBetNr is taken by unboxing the cell value as int, so the
                                // cell must hold a boxed int; any other type throws and the catch
                                // writes -1.
                                Drow["BetalBetNr"] = (int)f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value;
                                Drow["BetalBetTxt"] = r_payment_desc;
                                // The due date is counted from today with the creditor's payment
                                // code and replaces the date set earlier.
                                Drow["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(r_payment_no, DateTime.Today);
                            }
                            catch
                            {
                                Drow["BetalBetNr"] = -1;
                                Drow["BetalBetTxt"] = "";
                                Drow["ForfaldsDato"] = DateTime.Today;
                            }

                            // All amount fields of the new header start at 0.00.
                            Drow["Subtotal"] = 0.00m;

                            // new decimal(0.00) is zero, so the footer discount percent starts at
                            // 0.
                            decimal bundrabatpct = new decimal(0.00);
                            Drow["BundRabatPct"] = bundrabatpct;

                            Drow["Fragt"] = 0.00m;
                            Drow["Momspligtigt"] = 0.00m;
                            Drow["Moms"] = 0.00m;
                            Drow["Ialt"] = 0.00m;
                            Drow["Alfa1"] = "";
                            Drow["Alfa2"] = "";
                            Drow["Alfa3"] = "";
                            Drow["Weight"] = 0.00m;
                            Drow["TransaktionsArt"] = "F";
                            Drow["TransportMaade"] = "";
                            Drow["ProjNr"] = 0;
                            Drow["KontantRabat"] = 0.00m;
                            Drow["EkspNr"] = "";
                            Drow["Kasse"] = "";
                            Drow["PBSNr"] = "";
                            Drow["EDato"] = DateTime.Now;

                            // The creditor's default, request, requisition and delivery note
                            // e-mail values are copied as they stand, DBNull included.
                            Drow["PDFEmail"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["email_p_default"].Value;
                            Drow["email_p_request"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["email_p_request"].Value;
                            Drow["email_p_requisition"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["email_p_requisition"].Value;
                            Drow["email_p_delivery_note"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["email_p_delivery_note"].Value;

                            Drow["Betalingskontrol"] = "";
                            Drow["FIK_ID"] = "";

                            Drow["EANNr"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["EANNr"].Value;

                            Drow["EANKontakt"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["EANKontakt"].Value;

                            Drow["added_from"] = 0;
                            // PDFViaEmail always starts false on a new header.
                            bool b_PDFViaEmail = false;
                            Drow["PDFViaEmail"] = b_PDFViaEmail;

                            // CreatedFrom records that the order was written in the program.
                            PurchOrdreCreatedFrom createoption = PurchOrdreCreatedFrom.WrittenByProgram;
                            Drow["CreatedFrom"] = (int)createoption;

                            // Unlike the copy tool, the new header stores the Created status both
                            // as its description and as its numeric id.
                            PurchStatus status_deault_id = PurchStatus.Created;
                            Drow["OrdreStatus"] = Landaro.Utilities.SystemEnums.GetDescription(status_deault_id);
                            Drow["OrdreStatus_id"] = (int)status_deault_id;

                            // The bank fields are copied from the picker row as raw cell values,
                            // DBNull included.
                            Drow["BankNavn"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["BankNavn"].Value;
                            Drow["BankRegNr"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["BankRegNr"].Value;
                            Drow["BankKontoNr"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["BankKontoNr"].Value;
                            Drow["BankIBAN"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["BankIBAN"].Value;
                            Drow["BankSWITFT"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["BankSWITFT"].Value;
                            Drow["BankOcrArtId"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["BankOcrArtId"].Value;
                            Drow["BankCreditorNoOCR"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["BankCreditorNoOCR"].Value;
                            bool r_ocr_linje = false;
                            // Text that is not a valid boolean, including an empty cell, gives
                            // false.
                            bool.TryParse(f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["BankOcrLinje"].Value.ToString(), out r_ocr_linje);


                            Drow["BankOcrLinje"] = r_ocr_linje;
                            Drow["RoundingAmount"] = 0.00m;


                            /* fordelt bogføring */
                            int distribution_id = (int)DistributionAccounting.NoPartialPayment;
                            // order_processing starts at the NoPartialPayment value.
                            Drow["order_processing"] = distribution_id;
                            /* end */

                            Drow["Dim"] = f_SelectFromGrid.gridValgFrom.ActiveRow.Cells["Dim"].Value;

                            // The requisition number starts equal to the temporary voucher number.
                            Drow["requisition_number"] = BilagsNr;

                            // use_total_check follows the creditor setting as 1 or 0, and
                            // total_check_value starts at 0.00.
                            if (Landaro.Parameters.creditor_settings.buy_use_total_check)
                                Drow["use_total_check"] = 1;
                            else
                                Drow["use_total_check"] = 0;
                            
                            Drow["total_check_value"] = 0.00m;
                            Drow["ship_to_id"] = 0;

                            // c_by and c_date record the current user and the time of creation on
                            // the new header.
                            Drow["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                            Drow["c_date"] = DateTime.Now;


                            // The row is added and made active before the save, so
                            // DoInsertUpdateCancel saves this row through the binding source.
                            _dsBilag.Tables[Tbl_header].Rows.Add(Drow);

                            gridBilag.Rows[gridBilag.Rows.Count - 1].Activate();
                            gridBilag.Rows[gridBilag.Rows.Count - 1].Selected = true;
                            gridBilag.Refresh();

                            int result = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, Tbl_header, (int)inserttypes.NewinstanceButWithoutNew, true, "Id");
                            // The voucher data is reloaded after the save.
                            IndlaesBilag();
                        }
                        else
                        {
                            // The first list (add, delline, indlæs, refresh, exitform, orderflow)
                            // and the second (book, udlæs, print draft) match the call made after
                            // a successful booking, which puts the toolbar back in its state for
                            // the order list.
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|orderflow", "book|udlæs|print draft", ultraToolbarsManager1);
                            if (ultraDesktopAlert1.HasOpenWindows)
                            {
                                ultraDesktopAlert1.CloseAll();
                            }

                            // The detail tabs are only turned off and the grid tab shown again
                            // when another tab is showing.
                            if (mcTab.SelectedTab.Index != (int)Tabs.GridInfo)
                            {
                                mcTab.Tabs[(int)Tabs.DetailInfo].Enabled = false;
                                mcTab.Tabs[(int)Tabs.ItemLinesInfo].Enabled = false;
                                mcTab.Tabs[(int)Tabs.FinaceLinesInfo].Enabled = false;

                                mcTab.Tabs[(int)Tabs.GridInfo].Enabled = true;
                                mcTab.SelectedTab = mcTab.Tabs[(int)Tabs.GridInfo];
                                mcTab.ActiveTab = mcTab.Tabs[(int)Tabs.GridInfo];
                            }

                        }
                        break;
                    }
                case "indlæs":
                    {
                        // The voucher data is reloaded through IndlaesBilag, the same call the
                        // "add" branch makes after saving a new header.
                        IndlaesBilag();

                        break;
                    }
                case "udlæs":
                    {
                        // udlæs calls UdLaesBilag with true.
                        UdLaesBilag(true);

                        break;
                    }
                // Booking turns the active draft into a purchase invoice. It reads both the active
                // grid row and the header fields on screen, such as the payment term and the
                // totals.
                case "book":
                    {

                        #region -------- Book ------------

                        // Booking is only offered for voucher types with a value at or above
                        // SalesSuggestions.
                        if (bilagstype >= (int)Landaro.Utilities.VoucherEntryTypes.SalesSuggestions)
                        {
                            // dim_ok stays true when the dimension setting is off.
                            bool dim_ok = true;
                            // When the setting requires a dimension, the booking stops unless the
                            // chosen dimension parses to a positive integer. An empty box,
                            // non-numeric text or zero all fail the check.
                            if (Landaro.Parameters.creditor_settings.check_for_dimension_by_end)
                            {
                                try
                                {
                                    int idim = -1;
                                    // An empty combo text skips the parse, so idim stays -1 and
                                    // the check fails.
                                    if (cbDim.Text != "")
                                    {
                                        object o_id = cbDim.Value;
                                        // Convert.ToString of a null value gives an empty string;
                                        // TryParse then fails and writes 0, which also fails the
                                        // check.
                                        Int32.TryParse(Convert.ToString(o_id), out idim);
                                    }
                                    if (idim <= 0) dim_ok = false;
                                }
                                catch
                                {
                                    dim_ok = false;
                                }
                            }


                            if (dim_ok)
                            {
                                // check_total runs before any lists are reset; if it fails, the
                                // "Check total" message is shown and nothing is saved.
                                if (check_total())
                                {
                                    // The three message lists are new for each booking:
                                    // error_msg_sb holds header or booking errors, error_msg_pl
                                    // holds per-line transfer errors, and warning_msg holds
                                    // notices such as reopened work orders.
                                    warning_msg = new List<string>();
                                    error_msg_sb = new List<string>();
                                    error_msg_pl = new List<string>();

                                    // err_lez marks a failed prompt or booking. with_projlines and
                                    // with_oplines are filled by Validate_InvoiceLines and later
                                    // decide which transfer loops run.
                                    bool err_lez = false, with_projlines = false, with_oplines = false;
                                    // r_LevNr is the purchase invoice number; 0 means none has
                                    // been chosen or drawn yet.
                                    int r_LevNr = 0;
                                    // ehworkorderid carries the external invoice number, which is
                                    // written on project and work order lines and added to the
                                    // warning list.
                                    string ehworkorderid = "";

                                    // With no active row nothing is booked; the new lists stay
                                    // empty, so no message is shown afterwards either.
                                    if (gridBilag.ActiveRow != null)
                                    {
                                        // Validating the invoice lines also reports, through the
                                        // ref flags, whether any line goes to a project or a work
                                        // order; those flags later decide which transfer loops
                                        // run.
                                        if (Validate_InvoiceLines(true, ref with_projlines, true, ref with_oplines, conn.da))
                                        {
                                            int hvd_id = 0;
                                            // hvd_id is the draft header id handed to
                                            // BookPurchInvoice.
                                            int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out hvd_id);

                                            DateTime orderdate = GlobalVar.WorkDate;
                                            // If the grid date does not parse, TryParse sets
                                            // orderdate to DateTime.MinValue, not to the work date
                                            // assigned just above.
                                            DateTime.TryParse(gridBilag.ActiveRow.Cells["BilagsDato"].Value.ToString(), out orderdate);

                                            int order_no = 0;
                                            int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out order_no);
                                            int order_type = 0;
                                            int.TryParse(gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out order_type);
                                            int payment_id = -1;
                                            int.TryParse(gridBilag.ActiveRow.Cells["BetalBetNr"].Value.ToString(), out payment_id);

                                            error_msg_sb.Clear();
                                            error_msg_pl.Clear();
                                            warning_msg.Clear();

                                            // fak_kre_no is the creditor number passed into the
                                            // invoice prompt.
                                            string fak_kre_no = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                            ehworkorderid = "";
                                            if (tbEksterntBilagsNr.Text != "")
                                            {
                                                ehworkorderid = tbEksterntBilagsNr.Text;
                                            }
                                            // The form title is set back to the stored text
                                            // _thisFormText before booking.
                                            this.Text = _thisFormText;
                                            // The form Tag gets a fresh unique stamp every time a
                                            // booking starts.
                                            this.Tag = Landaro.Utilities.form_tools.UnikFormStamp().ToString();

                                            // Booking is refused when the system ledger does not
                                            // allow it; the error is collected and shown with the
                                            // other header errors at the end.
                                            if (!Landaro.BusinessLogic.BookingFuncs.SysKladdeBookAllowed(true))
                                            {
                                                error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Fejl i systemkladde, mangler tilladelse til bogføring, kontakt din Landaro forhandler", error_msg_sb);
                                            }
                                            else
                                            {
                                                // The list can only be empty at this point, because
                                                // it was just cleared and the branch above adds its
                                                // error only when booking is not allowed.
                                                if (error_msg_sb.Count == 0)
                                                {
                                                    // bilagstype is set to TransformedVouchers on
                                                    // purpose, so the switch below always takes its last
                                                    // case. The other cases only set r_LevNr to 0.
                                                    bilagstype = (int)VoucherEntryTypes.TransformedVouchers;

                                                    // The switch is given TransformedVouchers from the
                                                    // line above, so in this handler only the last case
                                                    // runs.
                                                    switch (bilagstype) //regner næste faktura nr ud
                                                    {
                                                        case (int)VoucherEntryTypes.NewVouchers:
                                                        case (int)VoucherEntryTypes.LedgerVouchers:
                                                        case (int)VoucherEntryTypes.SalesSuggestions:
                                                        case (int)VoucherEntryTypes.PurchasingsSuggestions:
                                                        case (int)VoucherEntryTypes.ImportedVouchers:
                                                            // An invoice number of 0 is shown read-only in the
                                                            // prompt; a real number is drawn only after the
                                                            // prompt is accepted.
                                                            r_LevNr = 0;
                                                            break;
                                                        case (int)VoucherEntryTypes.TransformedVouchers:
                                                            r_LevNr = 0;
                                                            // tmpbilagsdato is the order date from the grid row.
                                                            // It is the date checked against the finance periods
                                                            // and the date shown in the prompt.
                                                            DateTime tmpbilagsdato = orderdate;
                                                            // The prompt only opens when the due date
                                                            // calculation below succeeded, so the value parsed
                                                            // from cbForfald here is always replaced before it
                                                            // is shown.
                                                            DateTime tmpforfaldsdato = DateTime.Today;
                                                            DateTime.TryParse(cbForfald.Value.ToString(), out tmpforfaldsdato);
                                                            try
                                                            {
                                                                // A payment term that fails CheckPaymentTerms, or a
                                                                // missing selected row, adds the same error message,
                                                                // so either case stops the booking.
                                                                if (!GlobalFunctionsFunc.CheckPaymentTerms(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString()))
                                                                {
                                                                    error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!", error_msg_sb);
                                                                }
                                                            }
                                                            catch
                                                            {
                                                                error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!", error_msg_sb);
                                                            }

                                                            try
                                                            {
                                                                // The due date is worked out from the payment term
                                                                // number and the order date. This replaces the value
                                                                // parsed from cbForfald when the calculation
                                                                // succeeds.
                                                                tmpforfaldsdato = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, tmpbilagsdato);
                                                            }
                                                            catch
                                                            {
                                                                error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Fejl i beregning af forfaldsdato med den valgte betalingsbetingelse! Vælg en anden og prøv igen!", error_msg_sb);
                                                            }
                                                            
                                                            // finans_msg is filled by CheckFinancePeriode
                                                            // through ref and becomes the error text when the
                                                            // date is refused.
                                                            string finans_msg = "";
                                                            // A booking date outside an open finance period adds
                                                            // the message returned by CheckFinancePeriode.
                                                            if (!(Landaro.DAL.db_finance_period_func.CheckFinancePeriode(tmpbilagsdato, ref finans_msg)))
                                                                error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage(finans_msg, error_msg_sb);

                                                            if (error_msg_sb.Count == 0)
                                                            {
                                                                err_lez = false;
                                                                // The prompt is only shown when no errors have been
                                                                // collected, so the user never confirms an invoice
                                                                // that would be rejected.
                                                                FakPrompt_3 f_prompt = new FakPrompt_3(null, null, fak_kre_no);
                                                                f_prompt.cbBilagsDato.Value = tmpbilagsdato;
                                                                f_prompt.cbForfald.Value = tmpforfaldsdato;
                                                                // The external invoice number on screen is copied
                                                                // into the prompt, and whatever the user leaves
                                                                // there is copied back after OK.
                                                                f_prompt.tbEksterntBilagsNr.Value = tbEksterntBilagsNr.Value;

                                                                f_prompt.cb_PrintFak.CheckState = CheckState.Unchecked;

                                                                // The prompt's payment combo is bound to the same
                                                                // _dtBetaling table, shows Tekst, keys on Nr and
                                                                // starts at the term chosen on screen.
                                                                f_prompt.cbBetaling.DataSource = _dtBetaling;
                                                                f_prompt.cbBetaling.DisplayMember = "Tekst";
                                                                f_prompt.cbBetaling.ValueMember = "Nr";
                                                                f_prompt.cbBetaling.Value = cbBetaling.Value;
                                                                // The invoice number box is read-only and shows
                                                                // r_LevNr, which is 0 at this point.
                                                                f_prompt.tbNextFakNumber.ReadOnly = true;
                                                                f_prompt.tbNextFakNumber.Value = r_LevNr;
                                                                // The print box is unchecked both through CheckState
                                                                // and through Checked; only the creditor setting on
                                                                // the next lines can check it.
                                                                f_prompt.cb_PrintFak.Checked = false; 

                                                                // The print box starts unchecked and is only checked
                                                                // by default when the creditor setting asks for it.
                                                                if (Landaro.Parameters.creditor_settings.print_invoice_checked_by_default)
                                                                    f_prompt.cb_PrintFak.Checked = true;
                                                                
                                                                decimal tbNetto = 0.00m, tbSlutrabat = 0.00m, tbGebyr = 0.00m, tbMomspligtig = 0.00m, r_moms = 0.00m, r_total = 0.00m, rounding = 0.00m;

                                                                // Screen totals are parsed from the text boxes. Text
                                                                // that does not parse becomes 0 in the prompt
                                                                // without any warning.
                                                                decimal.TryParse(tbSubtotal.Text, out tbNetto);
                                                                // tbBundRabatPct holds a percentage, and that
                                                                // percentage is passed into the prompt's final
                                                                // discount box as it stands.
                                                                decimal.TryParse(tbBundRabatPct.Text, out tbSlutrabat);
                                                                decimal.TryParse(tbFragt.Text, out tbGebyr);
                                                                decimal.TryParse(tbMomspligtigt.Text, out tbMomspligtig);
                                                                decimal.TryParse(tbMoms.Text, out r_moms);
                                                                decimal.TryParse(tbTotal.Text, out r_total);

                                                                f_prompt.tbNetto.Value = tbNetto;
                                                                f_prompt.tbSlutrabat.Value = tbSlutrabat;
                                                                f_prompt.tbGebyr.Value = tbGebyr;
                                                                f_prompt.tbMomspligtig.Value = tbMomspligtig;
                                                                f_prompt.tbMoms.Value = r_moms;
                                                                f_prompt.tbAmountTotal.Value = r_total;
                                                                // The supplier invoice total starts equal to the
                                                                // order total, so the user can compare it with the
                                                                // paper invoice.
                                                                f_prompt.tbLevFakturaTotal.Value = r_total;
                                                                f_prompt.Text = "Faktura informationer";

                                                                // Cancelling here sets err_lez, so no booking,
                                                                // reload or line transfer follows.
                                                                DialogResult dlgres = f_prompt.ShowDialog();

                                                                if (dlgres == DialogResult.OK)
                                                                {
                                                                    try
                                                                    {
                                                                        err_lez = false;
                                                                        cbBilagsDato.Value = f_prompt.cbBilagsDato.Value;
                                                                        cbBetaling.Value = f_prompt.cbBetaling.Value;
                                                                        // The due date is recalculated from the confirmed
                                                                        // payment term and date, so it follows the prompt
                                                                        // rather than the due date the prompt showed.
                                                                        cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));

                                                                        // The delivery date is set to the booking date.
                                                                        cbLevDato.Value = cbBilagsDato.Value;
                                                                        tbEksterntBilagsNr.Value = f_prompt.tbEksterntBilagsNr.Value;
                                                                        ehworkorderid = "";
                                                                        if (f_prompt.tbEksterntBilagsNr.Value != null)
                                                                            ehworkorderid = f_prompt.tbEksterntBilagsNr.Value.ToString();

                                                                        decimal.TryParse(f_prompt.tbAfrunding.Value.ToString(), out rounding);
                                                                        if (rounding != 0.00m)
                                                                        {
                                                                            // The rounding from the prompt is subtracted from
                                                                            // the total. Example: total 1,000.40 with rounding
                                                                            // 0.40 gives 1,000.00 on screen and -0.40 in the
                                                                            // rounding box.
                                                                            r_total = r_total + (rounding * -1);
                                                                            // The number is formatted as "#,##0.00" first, so
                                                                            // the outer "{0:F2}" only receives a string and
                                                                            // passes it through unchanged.
                                                                            tbTotal.Text = String.Format("{0:F2}", r_total.ToString("#,##0.00"));
                                                                            decimal round = rounding * -1;
                                                                            tbRound.Text = String.Format("{0:F2}", round.ToString("#,##0.00"));
                                                                        }
                                                                        // The invoice number from the prompt is unboxed as
                                                                        // int; a value of any other type throws and lands in
                                                                        // the catch below.
                                                                        r_LevNr = (int)f_prompt.tbNextFakNumber.Value;

                                                                        // The header, with the date, payment terms and
                                                                        // external number taken from the prompt, is saved
                                                                        // before booking starts, so the booking reads the
                                                                        // values the user just confirmed.
                                                                        var result = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, Tbl_header, (int)inserttypes.NewinstanceButWithoutNew, true, "id");

                                                                        // Tracking starts here; every later path must end in
                                                                        // CommitTransAction or RollBackTracking, as the
                                                                        // branches below do.
                                                                        BookingFuncs.StartTracking();

                                                                        // A value of zero or less from the prompt means no
                                                                        // invoice number was given, so the next number is
                                                                        // drawn from the "Faktura"/"Køb" series inside the
                                                                        // tracked transaction.
                                                                        if (r_LevNr <= 0)
                                                                            r_LevNr = BookingFuncs.NummerSerie_Next_No_TA("Faktura", "Køb");

                                                                        // fb_sbs is the instance on which BookPurchInvoice
                                                                        // is called; the other BookingFuncs calls here are
                                                                        // static.
                                                                        BookingFuncs fb_sbs = new BookingFuncs();
                                                                        DataTable dt_res_tmp_order_tbl = new DataTable();
                                                                        int hvd_of_order = 0;

                                                                        // If no number can be drawn, booking is skipped and
                                                                        // the transaction is rolled back in the else branch.
                                                                        if (r_LevNr > 0)
                                                                        {
                                                                            // The booked invoice header id comes back in
                                                                            // hvd_of_order. The later line lookup and the print
                                                                            // use that id, not the draft id hvd_id.
                                                                            if (fb_sbs.BookPurchInvoice(hvd_id, order_type, r_LevNr, order_no, false, false, rounding, ref dt_res_tmp_order_tbl, true, ref hvd_of_order, ref error_msg_sb, conn.da, conn.cn))
                                                                            {
                                                                                // The commit happens before stock totals, printing
                                                                                // and project or work order lines, so a failure in
                                                                                // those steps never undoes the booked invoice.
                                                                                BookingFuncs.CommitTransAction();

                                                                                err_lez = false;
                                                                                if (ultraDesktopAlert1.HasOpenWindows)
                                                                                {
                                                                                    ultraDesktopAlert1.CloseAll();
                                                                                }

                                                                                // The booked lines are read through the shared
                                                                                // db_conn after the commit, by the booked header id.
                                                                                DataTable dt_line_tmp = Landaro.DAL.db_purchase_func.get_PurchLine_on_head_id(hvd_of_order, conn.da);

                                                                                // Lines are sorted by item number, so lines for the
                                                                                // same item sit together and the last_item_no check
                                                                                // recalculates each item's stock total only once.
                                                                                dt_line_tmp = BookingFuncs.resort(dt_line_tmp, "VareNr", "ASC");

                                                                                string last_item_no = "";
                                                                                foreach (DataRow dr in dt_line_tmp.Rows)
                                                                                {
                                                                                    // LinieType is parsed with a default of -1, so a
                                                                                    // missing or non-numeric type matches no
                                                                                    // FakturaLineTypes member and the line is skipped.
                                                                                    FakturaLineTypes linjetype = (FakturaLineTypes)0;
                                                                                    int iLinieType = -1;
                                                                                    int.TryParse(dr["LinieType"].ToString(), out iLinieType);
                                                                                    linjetype = (FakturaLineTypes)iLinieType;

                                                                                    /* kun linjetype vare */
                                                                                    if (linjetype == FakturaLineTypes.Item)
                                                                                    {
                                                                                        string nextitem = "";
                                                                                        nextitem = dr["VareNr"].ToString();

                                                                                        // Because the lines are sorted by item number, a
                                                                                        // comparison with the previous item is enough to
                                                                                        // skip repeats: items A, A, B rebuild A once and B
                                                                                        // once.
                                                                                        if (nextitem != last_item_no)
                                                                                        {
                                                                                            last_item_no = nextitem;
                                                                                            Lagerkoder r_invenstatus = (Lagerkoder)0;

                                                                                            int iLagerstatus = -1;
                                                                                            int.TryParse(dr["Lagerkode"].ToString(), out iLagerstatus);
                                                                                            r_invenstatus = (Lagerkoder)iLagerstatus;

                                                                                            //kun varer på lager og der ikke er en tjenesteydelse
                                                                                            if (r_invenstatus == Lagerkoder.OnInventory || r_invenstatus == Lagerkoder.NotOnInventory)
                                                                                            {
                                                                                                // The stock total is rebuilt from that item's
                                                                                                // inventory transactions through the shared adapter,
                                                                                                // after the invoice transaction has already been
                                                                                                // committed.
                                                                                                Landaro.Functions.module_functions.update_invensum_from_inven_transactions_one_product(nextitem, conn.da, false);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // Printing after booking uses report type
                                                                                // "KreditorFakKre" and the current bilagstype, which
                                                                                // was set to TransformedVouchers before the booking
                                                                                // switch.
                                                                                DBReports db_reports = new DBReports();
                                                                                DataTable dt_reports = new DataTable();
                                                                                // everything_was_printed becomes true once any
                                                                                // report has been sent, and it only decides the
                                                                                // wording of the success message.
                                                                                bool everything_was_printed = false;
                                                                                string LangCode = "dk";

                                                                                Landaro.Reports.EditReport.ReportDetail editRep = new Landaro.Reports.EditReport.ReportDetail((int?)null, "KreditorFakKre", (int?)bilagstype, (int?)null, (int?)DocumentFormTypes.View, LangCode);

                                                                                dt_reports = db_reports.GetSystemFileReportToPrint(editRep.DocumentType, editRep.ReportType, editRep.ReportGroup);

                                                                                // Each report set up for this document type is
                                                                                // printed separately, and the copy prompt is shown
                                                                                // again for each report.
                                                                                for (int i = 0; i < dt_reports.Rows.Count; i++)
                                                                                {
                                                                                    // Printing only happens when the invoice prompt's
                                                                                    // print box was checked; cancelling the copy prompt
                                                                                    // sets output to -1, which skips that report.
                                                                                    if (f_prompt.cb_PrintFak.CheckState == CheckState.Checked)
                                                                                    {
                                                                                        // A new copy prompt is made for each report and
                                                                                        // starts at NumCopies from the report settings.
                                                                                        PromptPrint f_prompt2 = new PromptPrint(false);
                                                                                        f_prompt2.tbNumberOfCopies.Value = editRep.NumCopies;
                                                                                        DialogResult f_result;
                                                                                        f_result = f_prompt2.ShowDialog();
                                                                                        if (f_result == DialogResult.OK)
                                                                                        {
                                                                                            Landaro.Utilities.GlobalVar.PrintOutputTo = f_prompt2.cbPrintTypeOutput.SelectedIndex;
                                                                                            Landaro.Utilities.GlobalVar.PrintCopies = (int)f_prompt2.tbNumberOfCopies.Value;
                                                                                        }
                                                                                        else if (f_result == DialogResult.Cancel)
                                                                                        {
                                                                                            Landaro.Utilities.GlobalVar.PrintOutputTo = -1;
                                                                                            Landaro.Utilities.GlobalVar.PrintCopies = -1;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            Landaro.Utilities.GlobalVar.PrintOutputTo = 0;
                                                                                            Landaro.Utilities.GlobalVar.PrintCopies = 1;
                                                                                        }


                                                                                        f_prompt2.Dispose();
                                                                                        if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                                                                                        {
                                                                                            Landaro.Reports.ReportEditor rep_editor = new Landaro.Reports.ReportEditor(editRep, false, false);
                                                                                            // Prints the booked invoice using the booked header
                                                                                            // id and invoice number, with the copy count stored
                                                                                            // on the report setup row.
                                                                                            rep_editor.PrintPurchBilag(editRep, hvd_of_order, r_LevNr, (int)dt_reports.Rows[i]["Numcopies"], LangCode);
                                                                                            everything_was_printed = true;
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // After booking the grid tab is turned on and the
                                                                                // detail and line tabs off, and the list is
                                                                                // selected, so the screen goes back to the order
                                                                                // list.
                                                                                mcTab.Tabs[(int)Tabs.GridInfo].Enabled = true;
                                                                                mcTab.Tabs[(int)Tabs.DetailInfo].Enabled = false;
                                                                                mcTab.Tabs[(int)Tabs.ItemLinesInfo].Enabled = false;
                                                                                mcTab.Tabs[(int)Tabs.FinaceLinesInfo].Enabled = false;

                                                                                mcTab.SelectedTab = mcTab.Tabs[(int)Tabs.GridInfo];
                                                                                mcTab.ActiveTab = mcTab.Tabs[(int)Tabs.GridInfo];

                                                                                // The success message depends on whether anything
                                                                                // printed and whether the lines carry project lines,
                                                                                // work order lines, both or neither.
                                                                                if (everything_was_printed)
                                                                                {
                                                                                    // Each message names invoice number r_LevNr and,
                                                                                    // when lines go on to a project or a work order,
                                                                                    // says that those lines are created next.
                                                                                    if (with_projlines && !with_oplines)
                                                                                    {
                                                                                        MessageBox.Show(@"Indkøbsfaktura " + r_LevNr.ToString() + " bogført, og udskrevet til printer!\n\nEfterfølgende oprettes projektlinjer fra dette indkøb", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                                    }
                                                                                    else if (!with_projlines && with_oplines)
                                                                                    {

                                                                                        MessageBox.Show(@"Indkøbsfaktura " + r_LevNr.ToString() + " bogført, og udskrevet til printer!\n\nEfterfølgende oprettes arbejdsordrelinjer fra dette indkøb", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                                                    }
                                                                                    else if (with_projlines && with_oplines)
                                                                                    {

                                                                                        MessageBox.Show(@"Indkøbsfaktura " + r_LevNr.ToString() + " bogført, og udskrevet til printer!\n\nEfterfølgende oprettes arbejdsordre og Projekt -linjer fra dette indkøb", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                                                    }
                                                                                    else
                                                                                    {

                                                                                        MessageBox.Show(@"Indkøbsfaktura " + r_LevNr.ToString() + " bogført, og udskrevet til printer!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                                                    }

                                                                                }
                                                                                else
                                                                                {

                                                                                    if (with_projlines && !with_oplines)
                                                                                    {
                                                                                        MessageBox.Show(@"Indkøbsfaktura " + r_LevNr.ToString() + " er bogført!\n\nEfterfølgende oprettes projektlinjer fra dette indkøb", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                                                    }
                                                                                    else if (!with_projlines && with_oplines)
                                                                                    {

                                                                                        MessageBox.Show(@"Indkøbsfaktura " + r_LevNr.ToString() + " er bogført!\n\nEfterfølgende oprettes arbejdsordrelinjer fra dette indkøb", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                                                    }
                                                                                    else if (with_projlines && with_oplines)
                                                                                    {

                                                                                        MessageBox.Show(@"Indkøbsfaktura " + r_LevNr.ToString() + " er bogført!\n\nEfterfølgende oprettes arbejdsordre og Projekt fra dette indkøb", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                                                    }
                                                                                    else
                                                                                    {

                                                                                        MessageBox.Show(@"Indkøbsfaktura " + r_LevNr.ToString() + " er bogført!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                                                    }


                                                                                }


                                                                            }
                                                                            else
                                                                            {
                                                                                // When BookPurchInvoice fails, the transaction is
                                                                                // rolled back and err_lez blocks the project and
                                                                                // work order steps; the function's own errors are
                                                                                // added to error_msg_sb.
                                                                                BookingFuncs.RollBackTracking();
                                                                                err_lez = true;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Bilaget kunne ikke opdateres, fejl i hentning af næste bilagsnummer!", error_msg_sb);
                                                                                
                                                                            BookingFuncs.RollBackTracking();
                                                                            err_lez = true;
                                                                        }
                                                                    }

                                                                    catch
                                                                    {
                                                                        // Any exception after the prompt returns OK,
                                                                        // including in the save or the booking, ends up
                                                                        // here. No rollback runs in this catch, even if
                                                                        // tracking has already started.
                                                                        error_msg_sb = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", error_msg_sb);
                                                                        err_lez = true;
                                                                    }
                                                                }
                                                                else
                                                                    err_lez = true;
                                                                // The invoice prompt is disposed only after the
                                                                // print loop, because that loop still reads its
                                                                // print box.
                                                                f_prompt.Dispose();
                                                            }
                                                            break;
                                                    }

                                                    // The grid reload and line transfers run only when
                                                    // booking succeeded and no header error was
                                                    // collected.
                                                    if (!err_lez && error_msg_sb.Count == 0)

                                                    {

                                                        int focusPl = -1;

                                                        // Focus goes to the row above the booked one,
                                                        // because the booked order leaves the draft grid.
                                                        // The first row gives -1.
                                                        if (gridBilag.ActiveRow.VisibleIndex >= 1)
                                                        {
                                                            focusPl = gridBilag.ActiveRow.VisibleIndex - 1;
                                                        }
                                                        else
                                                        {
                                                            focusPl = -1;
                                                        }

                                                        mcTab.Tabs[(int)Tabs.GridInfo].Enabled = true;
                                                        mcTab.Tabs[(int)Tabs.DetailInfo].Enabled = false;
                                                        mcTab.Tabs[(int)Tabs.ItemLinesInfo].Enabled = false;
                                                        mcTab.Tabs[(int)Tabs.FinaceLinesInfo].Enabled = false;

                                                        mcTab.SelectedTab = mcTab.Tabs[(int)Tabs.GridInfo];
                                                        mcTab.ActiveTab = mcTab.Tabs[(int)Tabs.GridInfo];

                                                        // The toolbar is put back to its list state with the
                                                        // same two lists as the "add" cancel branch.
                                                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|orderflow", "book|udlæs|print draft", ultraToolbarsManager1);

                                                        // Project lines are created one invoice line at a
                                                        // time, each in its own tracked transaction, so one
                                                        // failing line does not undo the others or the
                                                        // booked invoice.
                                                        if (with_projlines)
                                                        {
                                                            // One wait form covers the whole project loop and
                                                            // reports progress per line; it is closed after the
                                                            // loop.
                                                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                                                            _runWaitForm.Show();
                                                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                                                            // These values are declared outside the loop, but
                                                            // TryParse writes 0 on failure, so a bad value on
                                                            // one line gives 0, not the previous line's value.
                                                            int r_hvd_head_id = 0;
                                                            int r_pro_head_no = 0;
                                                            int r_pro_head_id = 0;
                                                            int line_type = -1;

                                                            int txtline_no = 0;

                                                            //brug allerede oprettet header
                                                            foreach (DataRow dr in _dsLines.Tables[Tbl_lines].Rows)
                                                            {
                                                                txtline_no += 1;
                                                                // The progress text shows the line counter over the
                                                                // total, for example "Behandler Linje 3/7".
                                                                _runWaitForm.settext1("Opretter projetlinjer - [ Behandler Linje " + txtline_no + "/" + _dsLines.Tables[Tbl_lines].Rows.Count + "]..", 100);
                                                                try
                                                                {
                                                                    int r_arbj_proj_type = 0;
                                                                    int.TryParse(dr["arbj_proj_type"].ToString(), out r_arbj_proj_type);
                                                                    // An arbj_proj_type of 2 marks a project line, and 1
                                                                    // marks a work order line in the next loop. Any
                                                                    // other value is left alone in both loops.
                                                                    if (r_arbj_proj_type == 2) // Projekt
                                                                    {
                                                                        // A project line needs both a project head id and an
                                                                        // art id. If either is blank, the line is skipped
                                                                        // without any message.
                                                                        if (dr["Proj_hvd_id"].ToString() != "" && dr["art_id"].ToString() != "")
                                                                        {
                                                                            int.TryParse(dr["Proj_hvd_id"].ToString(), out r_hvd_head_id); /*Projekt id */
                                                                            int.TryParse(dr["art_id"].ToString(), out r_pro_head_id); /* art id */

                                                                            // A LinieType that does not parse gives 0, since
                                                                            // TryParse writes 0 on failure, and 0 is then cast
                                                                            // to FakturaLineTypes.
                                                                            int.TryParse(dr["LinieType"].ToString(), out line_type);
                                                                            FakturaLineTypes linjetype = (FakturaLineTypes)0;
                                                                            linjetype = (FakturaLineTypes)line_type;

                                                                            // Only item, comment and distribution lines go to a
                                                                            // project; other line types are skipped without a
                                                                            // message.
                                                                            if (linjetype == FakturaLineTypes.Item || linjetype == FakturaLineTypes.Comment || linjetype == FakturaLineTypes.Distribution)
                                                                            {

                                                                                // The project lines table is read with id 0 and
                                                                                // handed to CreateProjectLinesFromModule together
                                                                                // with the project head.
                                                                                DataTable dt_ProjHead = DBProjbilagFunc.Get_ProjHvd_Tmp_ById(r_hvd_head_id);
                                                                                DataTable dt_ProjLines = DBProjbilagFunc.Get_Projlin_Tmp_ById(0);

                                                                                // The project head is read by id and Rows[0] is
                                                                                // used. If the project is missing, the exception
                                                                                // falls to the outer catch and is reported as a
                                                                                // failed line.
                                                                                int.TryParse(dt_ProjHead.Rows[0]["BilagsNr"].ToString(), out r_pro_head_no);

                                                                                bool err_flag = false;


                                                                                // CreateFakturaLineDataTable gives the column layout
                                                                                // the module functions work with; Clear makes sure
                                                                                // it starts with no rows.
                                                                                DataTable dt_po_lines_ = new DataTable();
                                                                                dt_po_lines_ = Landaro.Functions.GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                                                dt_po_lines_.Clear();

                                                                                DataRow dt_newRow = dt_po_lines_.NewRow();
                                                                                dt_newRow["VareNr"] = dr["VareNr"];
                                                                                dt_newRow["LineType"] = (int)linjetype;
                                                                                dt_newRow["Tekst"] = dr["Betegnelse"];
                                                                                // Antal is copied from the draft line as it stands,
                                                                                // sign included.
                                                                                dt_newRow["Antal"] = dr["Antal"];
                                                                                // EkspNr and the note "B:" + invoice number link the
                                                                                // new line back to the booked purchase invoice;
                                                                                // came_from "KO" marks where it came from.
                                                                                dt_newRow["EkspNr"] = r_LevNr.ToString();
                                                                                dt_newRow["KreBilagsNr"] = ehworkorderid;
                                                                                // The purchase price becomes the project cost price
                                                                                // and the line's sales_price becomes the project
                                                                                // price; null values become 0.00.
                                                                                dt_newRow["KostPris"] = dr["Pris"] != DBNull.Value ? dr["Pris"] : 0.00m;
                                                                                // lineDate is the draft line's delivery date.
                                                                                dt_newRow["lineDate"] = dr["LeveringsDato"];

                                                                                // A comment line carries amounts but no item, so it
                                                                                // is sent as an item line. The item is the line's
                                                                                // own item number if that product exists and the
                                                                                // setting allows it, otherwise the configured
                                                                                // finance item. If the result is empty, the line
                                                                                // keeps its comment type.
                                                                                if (linjetype == FakturaLineTypes.Comment)
                                                                                {
                                                                                    string r_fin_item = "";

                                                                                    dt_newRow["Pris"] = dr["sales_price"] != DBNull.Value ? dr["sales_price"] : 0.00m;

                                                                                    // When the setting is on, the line's own item number
                                                                                    // is only kept if the product lookup finds it;
                                                                                    // otherwise the finance item from the creditor
                                                                                    // settings is used.
                                                                                    if (Landaro.Parameters.creditor_settings.bay_book_use_same_item_no_as_finace_no)
                                                                                    {
                                                                                        string r_item_no = dr["VareNr"].ToString();
                                                                                        DataTable dtItem = Landaro.DAL.db_products_func.get_product_by_product_no(r_item_no, true, conn.da);
                                                                                        if (dtItem.Rows.Count > 0)
                                                                                        {
                                                                                            r_fin_item = r_item_no;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            r_fin_item = Landaro.Parameters.creditor_settings.buy_book_item_no_finans_lines;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        r_fin_item = Landaro.Parameters.creditor_settings.buy_book_item_no_finans_lines;
                                                                                    }

                                                                                    if (r_fin_item != "")
                                                                                    {
                                                                                        dt_newRow["VareNr"] = r_fin_item;
                                                                                        dt_newRow["LineType"] = (int)FakturaLineTypes.Item;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    dt_newRow["Pris"] = dr["sales_price"] != DBNull.Value ? dr["sales_price"] : 0.00m;
                                                                                }

                                                                                // Discount and margin are 0 on project lines; a
                                                                                // margin is only worked out in the work order loop.
                                                                                dt_newRow["RabatPct"] = 0.00m;
                                                                                dt_newRow["avance"] = 0.00m;
                                                                                dt_newRow["list_price"] = dr["list_price"] != DBNull.Value ? dr["list_price"] : 0.00m;
                                                                                // art_id carries the art id parsed from the draft
                                                                                // line.
                                                                                dt_newRow["art_id"] = r_pro_head_id;
                                                                                dt_newRow["note"] = "B:" + r_LevNr.ToString();
                                                                                dt_newRow["came_from"] = "KO";
                                                                                dt_po_lines_.Rows.Add(dt_newRow);
                                                                                // AcceptChanges marks the new row as unchanged
                                                                                // before it is passed on.
                                                                                dt_po_lines_.AcceptChanges();


                                                                                try
                                                                                {
                                                                                    // Each project line runs in its own SqlTracking
                                                                                    // scope, which is separate from the BookingFuncs
                                                                                    // tracking used for the invoice itself.
                                                                                    Landaro.Utilities.SqlTracking.StartTracking();
                                                                                    // Only the bool result decides between commit and
                                                                                    // rollback for this line.
                                                                                    if (Landaro.Functions.GlobalFunctionsFunc.CreateProjectLinesFromModule(dt_ProjHead, dt_ProjLines, dt_po_lines_, WorkOrdreCreatedFrom.PurchInvoice, r_pro_head_no, r_hvd_head_id, Landaro.Utilities.SqlConnectTranactionsType.SqlTransaction_TA, ref err_flag, true))
                                                                                    {
                                                                                        Landaro.Utilities.SqlTracking.CommitTransAction();
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                                        error_msg_pl = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + txtline_no + " fejlede ved oprettelse til projekt!", error_msg_pl);
                                                                                    }
                                                                                }
                                                                                catch
                                                                                {
                                                                                    Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                                    error_msg_pl = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + txtline_no + " fejlede ved oprettelse til projekt!", error_msg_pl);
                                                                                }

                                                                            }
                                                                        }

                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                    error_msg_pl = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + txtline_no + " fejlede ved oprettelse til projekt!", error_msg_pl);
                                                                }
                                                            } // for each linje

                                                            // The progress window closes after the last project
                                                            // line.
                                                            _runWaitForm.CloseWaitForm(200);
                                                            _runWaitForm.Dispose();
                                                        }

                                                        // The work order transfer runs after the project
                                                        // transfer. An invoice with both kinds of line goes
                                                        // through both loops over the same lines.
                                                        if (with_oplines)
                                                        {
                                                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                                                            _runWaitForm.Show();
                                                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                                                            int r_hvd_head_id = 0;
                                                            int r_work_no = 0;
                                                            int r_work_id = 0;
                                                            int line_type = -1;

                                                            int line_no = 0;

                                                            //brug allerede oprettet header

                                                            foreach (DataRow dr in _dsLines.Tables[Tbl_lines].Rows)
                                                            {
                                                                line_no += 1;
                                                                _runWaitForm.settext1("Opretter arbejdsordre - [ Behandler Linje " + line_no + "/" + _dsLines.Tables[Tbl_lines].Rows.Count + "]..", 100);
                                                                try
                                                                {
                                                                    int r_arbj_proj_type = 0;
                                                                    int.TryParse(dr["arbj_proj_type"].ToString(), out r_arbj_proj_type);
                                                                    if (r_arbj_proj_type == 1) // Arbejdsordre
                                                                    {
                                                                        // A work order line only needs Proj_hvd_id, which
                                                                        // here holds the work order id; project lines also
                                                                        // need an art id.
                                                                        if (dr["Proj_hvd_id"].ToString() != "")
                                                                        {
                                                                            int.TryParse(dr["Proj_hvd_id"].ToString(), out r_hvd_head_id); /*Arbejdsordre id */

                                                                            int.TryParse(dr["LinieType"].ToString(), out line_type);
                                                                            FakturaLineTypes linjetype = (FakturaLineTypes)0;
                                                                            linjetype = (FakturaLineTypes)line_type;

                                                                            if (linjetype == FakturaLineTypes.Item || linjetype == FakturaLineTypes.Comment || linjetype == FakturaLineTypes.Distribution)
                                                                            {
                                                                                bool ht_is_new = false;
                                                                                // The work order is first looked up among the
                                                                                // temporary (open) headers. If it is only found in
                                                                                // the archive, it is moved back to the active
                                                                                // headers and removed from the archive, a reopen
                                                                                // warning is added, and both temp tables are read
                                                                                // again.
                                                                                DataTable dt_WorHeadTmp = Landaro.DAL.db_work_order_func.get_opghvd_tmp_on_annex_no(0, r_hvd_head_id, conn.da);
                                                                                DataTable dt_workLinTmp = Landaro.DAL.db_work_order_func.get_opglin_tmp_on_annex_no(0, r_hvd_head_id, conn.da);

                                                                                if (dt_WorHeadTmp.Rows.Count == 0) // fandtes ikke
                                                                                {
                                                                                    // tjek om den fndes i active bilag
                                                                                    DataTable dt_workHead = Landaro.DAL.db_work_order_func.get_opghvd(0, r_hvd_head_id, conn.da);
                                                                                    if (dt_workHead.Rows.Count != 0)
                                                                                    {
                                                                                        // The archive copy is only deleted, and the warning
                                                                                        // only added, when the move back succeeds; the temp
                                                                                        // tables are read again either way.
                                                                                        if (DBOpgavebilagFunc.Move_archive_to_active(r_hvd_head_id))
                                                                                        {
                                                                                            DBOpgavebilagFunc.SletArkivBilagOpgave(0, r_hvd_head_id);
                                                                                            warning_msg = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Arbejdsordre " + r_hvd_head_id + " er blevet genåbnet!", warning_msg);
                                                                                        }
                                                                                        dt_WorHeadTmp = Landaro.DAL.db_work_order_func.get_opghvd_tmp_on_annex_no(0, r_hvd_head_id, conn.da);
                                                                                        dt_workLinTmp = Landaro.DAL.db_work_order_func.get_opglin_tmp_on_annex_no(0, r_hvd_head_id, conn.da);
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // ht_is_new is true only when the header was already
                                                                                    // open. A work order reopened from the archive keeps
                                                                                    // false, so the mobile sync below is skipped for it.
                                                                                    ht_is_new = true;
                                                                                }

                                                                                // If the work order still has no open header, the
                                                                                // line gets the "findes ikke" error below and
                                                                                // nothing is created for it.
                                                                                if (dt_WorHeadTmp.Rows.Count != 0)
                                                                                {

                                                                                    bool sync_to_mobil = false;


                                                                                    // r_work_no is the work order's BilagsNr, and it is
                                                                                    // also the number passed to the mobile sync flag
                                                                                    // update.
                                                                                    int.TryParse(dt_WorHeadTmp.Rows[0]["BilagsNr"].ToString(), out r_work_no);
                                                                                    if (dt_WorHeadTmp.Rows[0]["sync_to_mobil"] != System.DBNull.Value)
                                                                                        bool.TryParse(dt_WorHeadTmp.Rows[0]["sync_to_mobil"].ToString(), out sync_to_mobil);

                                                                                    string my_item_no = "";
                                                                                    // Checking for null does not catch DBNull. A DBNull
                                                                                    // item number turns into an empty string through
                                                                                    // ToString.
                                                                                    if (dr["VareNr"] != null)
                                                                                        my_item_no = dr["VareNr"].ToString();

                                                                                    DataTable dt_line_tmp = new DataTable();
                                                                                    dt_line_tmp = Landaro.Functions.GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                                                    dt_line_tmp.Clear();

                                                                                    DataRow newRow = dt_line_tmp.NewRow();
                                                                                    newRow["VareNr"] = my_item_no;
                                                                                    newRow["LineType"] = (int)linjetype;
                                                                                    newRow["Tekst"] = dr["Betegnelse"];
                                                                                    newRow["Antal"] = dr["Antal"];
                                                                                    // EkspNr and the note carry the booked invoice
                                                                                    // number, as they do on project lines.
                                                                                    newRow["EkspNr"] = r_LevNr.ToString();
                                                                                    newRow["KreBilagsNr"] = ehworkorderid;
                                                                                    // The work order line's cost is the purchase price
                                                                                    // after the line discount, rounded to 2 decimals.
                                                                                    // Example: price 200.00 with 12.5 % discount gives
                                                                                    // 200 × 87.5 / 100 = 175.00.
                                                                                    newRow["Pris"] = 0.00m;

                                                                                    decimal kostpris = new decimal(0.00);
                                                                                    decimal.TryParse(dr["Pris"].ToString(), out kostpris);
                                                                                    decimal rabat = new decimal(0.00);
                                                                                    decimal.TryParse(dr["RabatPct"].ToString(), out rabat);
                                                                                    decimal NemPris = new decimal(0.00);

                                                                                    if (rabat != 0.00m)
                                                                                        NemPris = kostpris * ((100 - rabat) / 100);
                                                                                    else
                                                                                        NemPris = kostpris;

                                                                                    // Rounding is to two decimals with halves away from
                                                                                    // zero, so 12.345 becomes 12.35.
                                                                                    NemPris = Math.Round(NemPris, 2, MidpointRounding.AwayFromZero);

                                                                                    // A list price that does not parse becomes 0 and is
                                                                                    // stored on the new line.
                                                                                    decimal list_price = new decimal(0.00);
                                                                                    decimal.TryParse(dr["list_price"].ToString(), out list_price);
                                                                                    newRow["list_price"] = list_price;

                                                                                    newRow["KostPris"] = NemPris;
                                                                                    newRow["lineDate"] = dr["LeveringsDato"];

                                                                                    decimal salgspris = new decimal(0.00);
                                                                                    decimal.TryParse(dr["sales_price"].ToString(), out salgspris);
                                                                                    decimal cal_avance_from = new decimal(0.00);
                                                                                    // The setting picks whether the margin is measured
                                                                                    // against the net cost price or the list price. Any
                                                                                    // other value leaves the base at 0.
                                                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                                        cal_avance_from = NemPris;
                                                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                                        cal_avance_from = list_price;

                                                                                    decimal avance = new decimal(0.00);
                                                                                    // The margin is (sales / base − 1) × 100. Example:
                                                                                    // sales 250.00 on cost 175.00 gives 42.857… %. A
                                                                                    // zero base gives the fixed value 10000.00 instead
                                                                                    // of a division by zero.
                                                                                    if (cal_avance_from != 0.00m)
                                                                                        avance = ((salgspris / cal_avance_from) - 1) * 100;
                                                                                    else
                                                                                        avance = 10000.00m;

                                                                                    if (linjetype == FakturaLineTypes.Comment)
                                                                                    {
                                                                                        string r_fin_item = "";

                                                                                        // Comment and other lines both get the line's sales
                                                                                        // price. Comment lines are also sent as an item line
                                                                                        // when an item number can be found, as in the
                                                                                        // project loop.
                                                                                        newRow["Pris"] = salgspris;
                                                                                                       
                                                                                        if (Landaro.Parameters.creditor_settings.bay_book_use_same_item_no_as_finace_no)
                                                                                        {
                                                                                            string r_item_no = dr["VareNr"].ToString();
                                                                                            DataTable dtItem = Landaro.DAL.db_products_func.get_product_by_product_no(r_item_no, true, conn.da);
                                                                                            if (dtItem.Rows.Count > 0)
                                                                                            {
                                                                                                r_fin_item = r_item_no;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                r_fin_item = Landaro.Parameters.creditor_settings.buy_book_item_no_finans_lines;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            r_fin_item = Landaro.Parameters.creditor_settings.buy_book_item_no_finans_lines;
                                                                                        }

                                                                                        if (r_fin_item != "")
                                                                                        {
                                                                                            newRow["VareNr"] = r_fin_item;
                                                                                            newRow["LineType"] = (int)FakturaLineTypes.Item;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        newRow["Pris"] = salgspris;
                                                                                    }

                                               
                                                                                    newRow["RabatPct"] = 0.00m;
                                                                                    newRow["avance"] = avance;
                                                                                    newRow["note"] = "B:" + r_LevNr.ToString();
                                                                                    newRow["came_from"] = "KO";


                                                                                    //Indlæs dimensionen fra linjen
                                                                                    object list_price_object = dr["Dim"];
                                                                                    int dim_tmp = 0;
                                                                                    Int32.TryParse(Convert.ToString(list_price_object), out dim_tmp);

                                                                                    if (dim_tmp != 0)
                                                                                        newRow["Dim"] = dr["Dim"];
                                                                                    else
                                                                                    {
                                                                                        //Ellers brug den fra arbejdsordren
                                                                                        object Dim_object = dt_WorHeadTmp.Rows[0]["Dim"];
                                                                                        // Convert.ToString turns a DBNull header dimension
                                                                                        // into an empty string.
                                                                                        newRow["Dim"] = Convert.ToString(Dim_object);
                                                                                    }

                                                                                    dt_line_tmp.Rows.Add(newRow);
                                                                                    dt_line_tmp.AcceptChanges();

                                                                                    try
                                                                                    {
                                                                                        // As in the project loop, each work order line runs
                                                                                        // in its own SqlTracking scope.
                                                                                        Landaro.Utilities.SqlTracking.StartTracking();
                                                                                        // BilagsType and BilagsNr are parsed with int.Parse,
                                                                                        // so a bad value throws here and is reported through
                                                                                        // the catch as a failed line.
                                                                                        if (Landaro.Functions.GlobalFunctionsFunc.CreateWorkTaksLines(dt_WorHeadTmp, int.Parse(dt_WorHeadTmp.Rows[0]["BilagsType"].ToString()), int.Parse(dt_WorHeadTmp.Rows[0]["BilagsNr"].ToString()), dt_line_tmp, Landaro.Utilities.SqlConnectTranactionsType.SqlTransaction_TA, true))
                                                                                        {
                                                                                            Landaro.Utilities.SqlTracking.CommitTransAction();

                                                                                            if (ht_is_new)
                                                                                            {
                                                                                                // A push to the mobile app is only tried after the
                                                                                                // line has been committed, for an open work order
                                                                                                // flagged sync_to_mobil, when the mobile app is on
                                                                                                // and a provider is set.
                                                                                                if (sync_to_mobil) // sync til mobil
                                                                                                {
                                                                                                    if (Landaro.Parameters.company_settings.mobil_app_status &&
                                                                                                        !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
                                                                                                    {
                                                                                                        if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                                                                                                        {
                                                                                                        }
                                                                                                        else if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                                                                                                        {
                                                                                                            // ht_id_ holds the work order number r_work_no, and
                                                                                                            // that number is what the sync flag update receives.
                                                                                                            int ht_id_ = r_work_no;
                                                                                                            int ht_id = 0;
                                                                                                            bool sync_to_mobil_ = false;

                                                                                                            int.TryParse(dt_WorHeadTmp.Rows[0]["id"].ToString(), out ht_id);
                                                                                                            // is_sync_to_mobil tells whether the header has
                                                                                                            // already been pushed, while sync_to_mobil, read
                                                                                                            // earlier, tells whether it should be pushed at all.
                                                                                                            bool.TryParse(dt_WorHeadTmp.Rows[0]["is_sync_to_mobil"].ToString(), out sync_to_mobil_);

                                                                                                            // A work order not yet synced is pushed as a head,
                                                                                                            // and then its sync flag is written. One already
                                                                                                            // synced is only pushed again when
                                                                                                            // update_wo_mobile_by_save is set.
                                                                                                            if (sync_to_mobil_ == false)
                                                                                                            {
                                                                                                                // If the shared connection has no adapter or
                                                                                                                // connection, a new db_conn is opened just for the
                                                                                                                // flag update.
                                                                                                                if (conn.da != null && conn.cn != null)
                                                                                                                {
                                                                                                                    // The head is only pushed when exactly one temp
                                                                                                                    // header row exists and an export folder is
                                                                                                                    // configured.
                                                                                                                    if (dt_WorHeadTmp.Rows.Count == 1)
                                                                                                                    {
                                                                                                                        if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                                                                        {
                                                                                                                            if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(dt_WorHeadTmp, true))
                                                                                                                            {
                                                                                                                                // The flag update writes sync_to_mobil, which is
                                                                                                                                // true here because of the enclosing test.
                                                                                                                                Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync(ht_id_, sync_to_mobil, conn.da, conn.cn);
                                                                                                                                if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                                                                                                {
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    // This extra connection is disposed by its using
                                                                                                                    // block once the flag update is done.
                                                                                                                    using (db_conn conn2_ = new db_conn(this.Name))
                                                                                                                    {
                                                                                                                        if (dt_WorHeadTmp.Rows.Count == 1)
                                                                                                                        {
                                                                                                                            if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                                                                            {
                                                                                                                                if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(dt_WorHeadTmp, true))
                                                                                                                                {
                                                                                                                                    Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync(ht_id_, sync_to_mobil, conn2_.da, conn2_.cn);
                                                                                                                                    if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                                                                                                    {
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                            else if (sync_to_mobil_ == true)
                                                                                                            {
                                                                                                                // hvis sync til mobil, prøv at opdatere den i Reeft !
                                                                                                                if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save)
                                                                                                                {
                                                                                                                    if (conn.da != null && conn.cn != null)
                                                                                                                    {
                                                                                                                        if (dt_WorHeadTmp.Rows.Count == 1)
                                                                                                                        {
                                                                                                                            if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                                                                            {
                                                                                                                                if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(dt_WorHeadTmp, true))
                                                                                                                                {
                                                                                                                                    Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync(ht_id_, sync_to_mobil, conn.da, conn.cn);
                                                                                                                                    if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                                                                                                    {
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }   
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        using (db_conn conn3_ = new db_conn(this.Name))
                                                                                                                        {
                                                                                                                            if (dt_WorHeadTmp.Rows.Count == 1)
                                                                                                                            {
                                                                                                                                if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                                                                                {
                                                                                                                                    if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(dt_WorHeadTmp, true))
                                                                                                                                    {
                                                                                                                                        Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync(ht_id_, sync_to_mobil, conn3_.da, conn3_.cn);
                                                                                                                                        if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                                                                                                        {
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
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
                                                                                            Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                                            error_msg_pl = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + line_no + " varenummer: " + my_item_no + " fejlede ved oprettelse til arbejdsordre!", error_msg_pl);
                                                                                        }
                                                                                    }
                                                                                    catch
                                                                                    {
                                                                                        Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                                        error_msg_pl = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + line_no + " varenummer: " + my_item_no + " fejlede ved oprettelse til arbejdsordre!", error_msg_pl);
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    error_msg_pl = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + line_no + " fejlede: Arbejdsordre " + r_hvd_head_id + "findes ikke!", error_msg_pl);
                                                                                }

                                                                            }
                                                                        }

                                                                    }
                                                                }
                                                                catch(Exception ex)
                                                                {
                                                                    error_msg_pl = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + line_no + " fejlede ved oprettelse til arbejdsordre!", error_msg_pl);
                                                                    // The exception is logged with a time stamp made
                                                                    // safe for file names: slashes and spaces become
                                                                    // underscores and colons are removed.
                                                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew_Dev.cs ultraToolbarsManager1_ToolClick (#book)", ex, "");
                                                                }
                                                            } // for each linje

                                                            _runWaitForm.CloseWaitForm(200);
                                                            _runWaitForm.Dispose();
                                                        }

                                                        // The grid is reloaded after all transfers, with
                                                        // focus on the row worked out before them.
                                                        GetData(focusPl);
                                                        // setcontrols(false) runs after the grid reload.
                                                        setcontrols(false);

                                                    }

                                                }
                                            }
                                        }

                                        // show_message records whether an error list was shown, so
                                        // warnings are held back in that case.
                                        bool show_message = false;
                                        // Header or booking errors are shown first and hide line
                                        // errors; line errors are only shown when there are no
                                        // header errors.
                                        if (error_msg_sb.Count > 0)
                                        {
                                            Landaro.Functions.GlobalFunctionsFunc.ShowErrorMessage("Indkøbsfaktura", error_msg_sb);
                                            show_message = true;
                                        }
                                        else
                                        {
                                            if (error_msg_pl.Count > 0)
                                            {
                                                Landaro.Functions.GlobalFunctionsFunc.ShowErrorMessage("Projektline fejl:", error_msg_pl);
                                                show_message = true;
                                            }
                                        }

                                        // Warnings are only shown when no error list was
                                        // displayed, and the supplier invoice number is added as a
                                        // last line.
                                        if (warning_msg.Count > 0 && !show_message)
                                        {
                                            warning_msg = Landaro.Functions.GlobalFunctionsFunc.AddErrorMessage("Kreditorfaktura: " + ehworkorderid, warning_msg);
                                            Landaro.Functions.GlobalFunctionsFunc.ShowWarningMessage("Indkøbsfaktura", "Linje information:", "", warning_msg, true);
                                        }
                                    }
                                }
                                else
                                    Landaro.Utilities.MessageBoxLandaro.Show("Check total", "Total stemmer ikke overens med \"Check total\"" + Environment.NewLine + this.tbx_total_check_error.Text, MessageBoxButtons.OK, MessageBoxIcon.None);
                            }
                            else
                            {
                                string tmp_txt = "";
                                // tmp_txt is only filled when the dimension check failed, the only
                                // way into this branch.
                                if (!dim_ok)
                                    tmp_txt = "Købs -faktura -ordre, opsætning tillader ikke at du bogføre uden at angive dimension!";

                                Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!", tmp_txt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        #endregion
                        break;
                    }
                case "delline":
                    {
                        #region -------- DELETE ------------
                        // delline hands off to delete_purch_head without any checks of its own.
                        delete_purch_head();
                        #endregion

                        break;
                    }
                case "refresh":
                    {
                        // With exactly one row selected, the reload keeps that row in focus;
                        // otherwise it reloads with no row in focus.
                        if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count==1)
                        {
                            GetData(gridBilag.ActiveRow.ListIndex);
                        }
                        else
                        {
                            GetData(-1);
                        }
                            

                        break;
                    }
                case "exitform":
                    {
                        // The form is closed inside the using block; the connection is still
                        // disposed when the handler leaves the block.
                        this.Close();
                        break;
                    }
                case "print draft":
                    {
                        bool ex_gl_processing = false;
                        bool ex_sup_processing = false;
                        // Draft printing runs the same line validation as booking, but the project
                        // and work order flags are not used.
                        if (Validate_InvoiceLines(false, ref ex_gl_processing, false, ref ex_sup_processing, conn.da))
                        {
                            int r_Hvd_id = 0;
                            // r_Hvd_id is the draft header id that the draft report prints.
                            int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out r_Hvd_id);

                            // BilagsNr is a form field; here it is set to the active row's number,
                            // replacing any earlier value.
                            BilagsNr = 0;
                            int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);
                            this.Text = _thisFormText;
                            this.Tag = Landaro.Utilities.form_tools.UnikFormStamp().ToString();

                            // OkToBook is a form field set to true here; this handler does not
                            // read it.
                            OkToBook = true;

                            DBReports db_reports = new DBReports();
                            DataTable dt_reports = new DataTable();


                            bool err_lez = false;

                            try
                            {
                                // err_lez here holds the result of the payment term check, the
                                // opposite of its use in booking: false means stop. A missing
                                // selected row also counts as false.
                                err_lez = GlobalFunctionsFunc.CheckPaymentTerms(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString());
                            }
                            catch
                            {
                                err_lez = false;
                            }

                            if (!err_lez)
                            {
                                MessageBox.Show("Den valgte betalingsbetingelse virker ikke!" + "\n" + "Vælg en anden og prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // return leaves the handler inside the using block, so the
                                // connection is still disposed.
                                return;
                            }

                            PromptPrint f_prompt = new PromptPrint(false);
                            // The draft copy prompt always starts at one copy, and each report's
                            // draft printout is sent with a count of 1.
                            f_prompt.tbNumberOfCopies.Value = 1;
                            DialogResult f_result;

                            f_result = f_prompt.ShowDialog();
                            if (f_result == DialogResult.OK)
                            {
                                Landaro.Utilities.GlobalVar.PrintOutputTo = f_prompt.cbPrintTypeOutput.SelectedIndex;
                                Landaro.Utilities.GlobalVar.PrintCopies = (int)f_prompt.tbNumberOfCopies.Value;

                                // The second prompt is FakPrompt rather than FakPrompt_3, and it
                                // starts from the work date instead of the order date.
                                var f_prompt2 = new FakPrompt(null, null);
                                f_prompt2.cbBilagsDato.Value = Landaro.Utilities.GlobalVar.WorkDate;
                                // The due date shown is worked out from the current payment term
                                // and the work date.
                                f_prompt2.cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, Landaro.Utilities.GlobalVar.WorkDate);

                                f_prompt2.cbBetaling.DataSource = _dtBetaling;
                                f_prompt2.cbBetaling.DisplayMember = "Tekst";
                                f_prompt2.cbBetaling.ValueMember = "Nr";
                                f_prompt2.cbBetaling.Value = cbBetaling.Value;

                                DialogResult f_result2 = f_prompt2.ShowDialog();
                                if (f_result2 == DialogResult.OK)
                                {
                                    try
                                    {
                                        cbBilagsDato.Value = f_prompt2.cbBilagsDato.Value;
                                        cbBetaling.Value = f_prompt2.cbBetaling.Value;
                                        cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));

                                        cbLevDato.Value = cbBilagsDato.Value;

                                        // The header is saved with the dates from the prompt
                                        // before printing, so the draft shows the confirmed date,
                                        // due date and terms.
                                        int id = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, Tbl_header, (int)inserttypes.NewinstanceButWithoutNew, true, "id");

                                        var LangText = "dk";
                                        // The draft report settings use the same report type and
                                        // current bilagstype as the print after booking.
                                        var editRep = new Landaro.Reports.EditReport.ReportDetail(null, "KreditorFakKre", bilagstype, null, (int)DocumentFormTypes.View, LangText);

                                        dt_reports = db_reports.GetSystemFileReportToPrint(editRep.DocumentType, editRep.ReportType, editRep.ReportGroup);

                                        for (int i = 0; i < dt_reports.Rows.Count; i++)
                                        {
                                            Landaro.Reports.ReportEditor report_editor = new Landaro.Reports.ReportEditor(editRep, false, false);
                                            // The draft is printed by header id and number with a
                                            // count of 1; the copy count from the prompt only
                                            // reaches GlobalVar.
                                            report_editor.PrintPurchBilagKladde(editRep, r_Hvd_id, BilagsNr, 1, LangText);
                                        }
                                    }

                                    catch
                                    {
                                        MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                                // f_prompt2 is disposed on either answer, and f_prompt is disposed
                                // next, also on either answer.
                                f_prompt2.Dispose();
                            }
                            f_prompt.Dispose();
                        }
                        break;
                    }
                case "showposter":
                    {
                        // An empty creditor number or no active row does nothing, and no message
                        // is shown.
                        if (gridBilag.ActiveRow != null)
                        {
                            if (gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() != "")
                            {
                                var f_post = new ShowPosterFormKladde(gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "Kreditor");
                                f_post.Text = "Kreditor poster tilhørende konto " + gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                f_post.ShowDialog();
                            }
                        }


                        break;
                    }
                case "documents":
                    {

                        if (LicenseUtils.ModCrm) 
                        {
                            if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index >=0)
                            {
                                // The documents view is keyed by the creditor number and the
                                // order's BilagsNr, whereas the history view is keyed by the
                                // header id.
                                Documents f_docu = new Documents(DocumentFromModule.Kreditor,
                                                                 DocumentFromSubModule.Ordre,
                                                                 gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                                 gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(),                                                                
                                                                 false);
                                f_docu.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString() +
                                                                "  - Kreditor: (" + gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                                f_docu.ShowDialog();
                            }
                            else
                            {
                                MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            }
                        }
                        else
                        {
                            MessageBox.Show("LANDARO Licens tjek!\nLicens til CRM modul kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        break;
                    }
                case "purchrequest":
                    {
                        #region -------- Købstilbud/Forespørgsel ------------

                        bool AllowedChange = false;

                        #region Ny order status
                        // The edit template is checked again, as on entry, before the save that
                        // comes before the status change.
                        if (rowEditTemplateLine.IsShown)
                        {
                            buCancel.PerformClick();
                        }

                        int noRet = 0;
                        // The header is saved before the status check, so
                        // change_orderstatus_tilbud sees the saved values.
                        noRet = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, Tbl_header, (int)inserttypes.NewinstanceButWithoutNew, true, "Id");
                        // change_orderstatus_tilbud decides whether the status may move to 1; a
                        // refusal leaves the header as just saved and only redraws the status
                        // combo.
                        AllowedChange = change_orderstatus_tilbud();

                        if (AllowedChange)
                        {
                            int intOut = 0;
                            int.TryParse(this.cbOrdreStatus.Value.ToString(), out intOut);

                            // The header row is found through the binding source's current row and
                            // then by its index in the header table.
                            DataRow dr = ((DataRowView)_bsHoved.Current).Row;
                            int index = _dsBilag.Tables[Tbl_header].Rows.IndexOf(dr);

                            // Status ids 1 to 4 are written together with Enum.GetName of the same
                            // PurchStatus value, so the stored text is the enum member name; new
                            // headers get GetDescription instead.
                            _dsBilag.Tables[Tbl_header].Rows[index]["OrdreStatus"] = Enum.GetName(typeof(PurchStatus), 1);
                            _dsBilag.Tables[Tbl_header].Rows[index]["OrdreStatus_id"] = 1;
                            // A second save stores the new status text and id.
                            int NoStatus = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, Tbl_header, (int)inserttypes.NewinstanceButWithoutNew, true, "id");
                        }
                        else
                        {
                            this.cbOrdreStatus.Refresh();
                        }
                        #endregion
                        #endregion
                        break;
                    }
                case "purchrequisition":
                    {
                        #region -------- Købsbekræftelse/rekvisition ------------

                        // The send question reads the active row directly. An empty grid throws
                        // here before anything is saved.
                        if (MessageBoxLandaro.Show("Bestilling", "Ønsker du at sende denne bestilling afsted til " + this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() + " - " + this.gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString(),
                            "www.vendor.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            bool allowedToChange = false;

                            #region Ny order status

                            if (rowEditTemplateLine.IsShown)
                            {
                                buCancel.PerformClick();
                            }

                            // The index comes from the binding source before the active row test,
                            // and all later writes in this branch use it.
                            DataRow dr = ((DataRowView)_bsHoved.Current).Row;
                            int index = _dsBilag.Tables[Tbl_header].Rows.IndexOf(dr);

                            if (this.gridBilag.ActiveRow != null && !(this.gridBilag.ActiveRow.Index == -1))
                            {
                                string kundeno = this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                // The order is only sent electronically when the creditor has an
                                // import setup row with send_orders set. Otherwise only the status
                                // change below happens.
                                DataTable isOio = DBOioImportFunc.get_oio_import_by_creditor(kundeno);
                                if(isOio.Rows.Count != 0)
                                {
                                    // The creditor on the setup row is compared with the active
                                    // row again before any setting is read.
                                    if (this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() == isOio.Rows[0]["creditor"].ToString())
                                    {
                                        bool send_orders = false;
                                        // A send_orders value that is false or does not parse
                                        // means no electronic send.
                                        bool.TryParse(isOio.Rows[0]["send_orders"].ToString(), out send_orders);

                                        bool Already_sent = false;
                                        // A blank or DBNull order_sent counts as not sent.
                                        bool.TryParse(this.gridBilag.ActiveRow.Cells["order_sent"].Value.ToString(), out Already_sent);

                                        // ## kontrol for om der allerede er sendt en ordre
                                        if (Already_sent == true)
                                        {
                                            // For an order already sent, answering No drops the
                                            // send, but the status still moves to order.
                                            if (MessageBoxLandaro.Show("Bestilling", "Der er allerede sendt en bestilling, ønsker du at sende denne bestilling igen ? ",
                                            "www.vendor.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                                send_orders = false;
                                        }

                                        if (send_orders)
                                        {
                                            // ## kontollere adresser
                                            string S_Name = _dsBilag.Tables[Tbl_header].Rows[index]["LevKundeNavn"].ToString();
                                            string S_Adr = _dsBilag.Tables[Tbl_header].Rows[index]["LevKundeAdr1"].ToString();
                                            string S_Zip = _dsBilag.Tables[Tbl_header].Rows[index]["LevKundePostNr"].ToString();
                                            string S_City = _dsBilag.Tables[Tbl_header].Rows[index]["LevKundeBy"].ToString();

                                            bool NextStep = true;

                                            // ## Skulle Leveringsadress være udfyldt
                                            if (String.IsNullOrEmpty(S_Name) || String.IsNullOrEmpty(S_Adr) || String.IsNullOrEmpty(S_Zip) || String.IsNullOrEmpty(S_City))
                                            {
                                                NextStep = false;
                                                if (MessageBoxLandaro.Show("Leveringsadresse", "Leveringsadressen er ikke udfyldt korrekt. " + Environment.NewLine + "Ønsker du at bruge Fakturaadressen/firmaadressen som leveringsadresse??",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                                {
                                                    // If the company information returns no row,
                                                    // NextStep stays false and the "no order sent"
                                                    // message is shown.
                                                    DataTable dt = Landaro.DAL.db_firminfo_func.GetFirmInfo(conn.da);
                                                    if (dt.Rows.Count != 0)
                                                    {
                                                        if (String.IsNullOrEmpty(dt.Rows[0]["Navn"].ToString()) || String.IsNullOrEmpty(dt.Rows[0]["Adresse1"].ToString()) || String.IsNullOrEmpty(dt.Rows[0]["PostNr"].ToString()) || String.IsNullOrEmpty(dt.Rows[0]["Bynavn"].ToString()))
                                                        {
                                                            NextStep = false;
                                                            MessageBoxLandaro.Show("Firmaadresse", "Der er mangler i firmaadressen. " + Environment.NewLine + "Ret firmaadressen til under firmaoplysninger og prøv igen.", 
                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        }
                                                        else
                                                        {
                                                            // Both the header row and the delivery text boxes
                                                            // get the company address, so the screen and the
                                                            // data match.
                                                            _dsBilag.Tables[Tbl_header].Rows[index]["LevKundeNavn"] = dt.Rows[0]["Navn"].ToString();
                                                            _dsBilag.Tables[Tbl_header].Rows[index]["LevKundeAdr1"] = dt.Rows[0]["Adresse1"].ToString();
                                                            _dsBilag.Tables[Tbl_header].Rows[index]["LevKundePostNr"] = dt.Rows[0]["PostNr"].ToString();
                                                            _dsBilag.Tables[Tbl_header].Rows[index]["LevKundeBy"] = dt.Rows[0]["Bynavn"].ToString();

                                                            tbLevNavn.Text = dt.Rows[0]["Navn"].ToString();
                                                            tbLevAdr1.Text = dt.Rows[0]["Adresse1"].ToString();
                                                            tbLevPostNr.Text = dt.Rows[0]["PostNr"].ToString();
                                                            tbLevBy.Text = dt.Rows[0]["Bynavn"].ToString();
                                                            NextStep = true;
                                                        }
                                                    }
                                                }
                                            }

                                            if (NextStep)
                                            {
                                                DataView dvHoved = _dtHoved.DefaultView;
                                                DataView dvLine = _dtLines.DefaultView;

                                                // The header and lines are filtered by id on the
                                                // default views, which leaves those filters on
                                                // _dtHoved and _dtLines afterwards.
                                                dvHoved.RowFilter = "id = " + this.gridBilag.ActiveRow.Cells["id"].Value;
                                                DataTable _dtAct = dvHoved.ToTable();

                                                dvLine.RowFilter = "Hvd_id = " + this.gridBilag.ActiveRow.Cells["id"].Value;
                                                DataTable _dtLin = dvLine.ToTable();

                                                // create_OIO_ordre receives the header row and its
                                                // lines as separate tables and reports success as a
                                                // bool.
                                                if (Landaro.Functions.oio_create_order_nodes.create_OIO_ordre(_dtAct, _dtLin))
                                                {
                                                    // order_sent is only set after a successful send and
                                                    // is saved by the DoInsertUpdateCancel that follows.
                                                    _dsBilag.Tables[Tbl_header].Rows[index]["order_sent"] = true;
                                                    MessageBoxLandaro.Show("Bestilling", "Bestilling er sendt.",
                                                        "www.vendor.example", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                                else
                                                    MessageBoxLandaro.Show("Bestilling", "Der opstod en fejl i oprettelsen af bestillingen og den er derfor ikke blevet sendt.",
                                                        "www.vendor.example", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            else
                                            {
                                                MessageBoxLandaro.Show("Bestilling", "Der er ikke blevet sendt nogen bestilling.",
                                                    "www.vendor.example", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }

                                        }
                                    }
                                }
                            }
                            
                            // The save and status change run even if no order was sent, as long as
                            // the user answered Yes to the first question.
                            int noRet = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, Tbl_header, (int)inserttypes.NewinstanceButWithoutNew, true, "Id");
                            // change_orderstatus_ordre decides whether the status may move to 2.
                            allowedToChange = change_orderstatus_ordre();

                            if (allowedToChange)
                            {
                                int intOut = 0;
                                int.TryParse(this.cbOrdreStatus.Value.ToString(), out intOut);

                                _dsBilag.Tables[Tbl_header].Rows[index]["OrdreStatus"] = Enum.GetName(typeof(PurchStatus), 2);
                                _dsBilag.Tables[Tbl_header].Rows[index]["OrdreStatus_id"] = 2;
                                int NoStatus = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, Tbl_header, (int)inserttypes.NewinstanceButWithoutNew, true, "id");
                            }
                            else
                            {
                                this.cbOrdreStatus.Refresh();
                            }
                            #endregion

                        }

                        #endregion
                        break;
                    }
                case "purchdeliverynote":
                    {
                        #region -------- Købsfølgeseddel / modtage følgeseddel  ------------

                        bool statusChanged = false;


                        #region Ny order status
                        if (rowEditTemplateLine.IsShown)
                        {
                            buCancel.PerformClick();
                        }

                        // The header is saved before the status check, as in the other status
                        // tools.
                        int noRet = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, Tbl_header, (int)inserttypes.NewinstanceButWithoutNew, true, "Id");
                        statusChanged = change_orderstatus_folgeseddel();

                        if (statusChanged)
                        {
                            int intOut = 0;
                            int.TryParse(this.cbOrdreStatus.Value.ToString(), out intOut);

                            DataRow dr = ((DataRowView)_bsHoved.Current).Row;
                            int index = _dsBilag.Tables[Tbl_header].Rows.IndexOf(dr);

                            _dsBilag.Tables[Tbl_header].Rows[index]["OrdreStatus"] = Enum.GetName(typeof(PurchStatus), 3);
                            _dsBilag.Tables[Tbl_header].Rows[index]["OrdreStatus_id"] = 3;
                            int NoStatus = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, Tbl_header, (int)inserttypes.NewinstanceButWithoutNew, true, "id");

                            // Receiving the packing slip marks each line's single linked inventory
                            // transaction as registered and rebuilds that item's stock total.
                            // Lines with no identification id or no item number are only marked
                            // for update.
                            if (this._dsLines.Tables[Tbl_lines].Rows.Count > 0)
                            {
                                long r_identification_id = 0;
                                string item_no = "";

                                // Every line in the lines table is visited in table order, from
                                // index 0 to the last row.
                                for (int i = 0; i <= _dsLines.Tables[Tbl_lines].Rows.Count - 1; i++)
                                {
                                    item_no = _dsLines.Tables[Tbl_lines].Rows[i]["VareNr"].ToString();
                                    // The id is reset for each line, so a value from the previous
                                    // line is never carried over.
                                    r_identification_id = 0;
                                    long.TryParse(_dsLines.Tables[Tbl_lines].Rows[i]["identification_id"].ToString(), out r_identification_id);

                                    if (r_identification_id > 0 && item_no != "")
                                    {
                                        // The previous transactions table is cleared before the
                                        // lookup puts a new table in the field.
                                        _dt_inven_transact.Clear();
                                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, r_identification_id);

                                        // A transaction is only changed when exactly one matches
                                        // the identification id; zero or several leave stock
                                        // untouched.
                                        if (_dt_inven_transact.Rows.Count == 1)
                                        {
                                            _dt_inven_transact.Rows[0]["line_status"] = (int)stocks_status.LinieRegisteret;


                                            // Row 0 is written through its "id" key first, and
                                            // only then is the item's stock total rebuilt.
                                            ToolLib.DbFunctionsAll.DoUpdate(_dt_inven_transact, 0, (int)inserttypes.NewinstanceButWithoutNew, (Landaro.Utilities.GlobalVar.Tracking_Enabeld != 0), "id");

                                            Landaro.Functions.module_functions.update_invensum_from_inven_transactions_one_product(item_no, conn.da, false);
                                        }
                                    }

                                    // Every line is saved one at a time by index with the update
                                    // action, whether or not it had a stock transaction.
                                    _dsLines.Tables[Tbl_lines].Rows[i]["line_action"] = (int)db_purchase_func.line_actions_update;

                                    // Each line is written by its index i after line_action is set
                                    // to the update value.
                                    ToolLib.DbFunctionsAll.DoUpdate(_dsLines.Tables[Tbl_lines], i, (int)inserttypes.NewinstanceButWithoutNew, (Landaro.Utilities.GlobalVar.Tracking_Enabeld != 0), "id");
                                }

                            }
                        }
                        else
                        {
                            this.cbOrdreStatus.Refresh();
                        }
                        #endregion

                        #endregion
                        break;
                    }
                case "purchreadyinvoice":
                    {
                        #region -------- Købsklar faktura ------------

                        bool statusChanged = false;
                        #region Ny order status
                        if (rowEditTemplateLine.IsShown)
                        {
                            buCancel.PerformClick();
                        }

                        int noRet = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, Tbl_header, (int)inserttypes.NewinstanceButWithoutNew, true, "Id");
                        // change_orderstatus_FakUdlaes decides whether the status may move to 4.
                        statusChanged = change_orderstatus_FakUdlaes();

                        if (statusChanged)
                        {
                            int intOut = 0;
                            int.TryParse(this.cbOrdreStatus.Value.ToString(), out intOut);

                            DataRow dr = ((DataRowView)_bsHoved.Current).Row;
                            int index = _dsBilag.Tables[Tbl_header].Rows.IndexOf(dr);


                            _dsBilag.Tables[Tbl_header].Rows[index]["OrdreStatus"] = Enum.GetName(typeof(PurchStatus), 4);
                            _dsBilag.Tables[Tbl_header].Rows[index]["OrdreStatus_id"] = 4;
                            int NoStatus = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, Tbl_header, (int)inserttypes.NewinstanceButWithoutNew, true, "id");
                        }
                        else
                        {
                            this.cbOrdreStatus.Refresh();
                        }
                        #endregion

                        #endregion
                        break;
                    }
                case "historyflow":
                    {
                        #region -------- Historik flow  ------------
                        if (rowEditTemplateLine.IsShown)
                        {
                            buCancel.PerformClick();
                        }

                        // History needs the purchase order licence, and the document view needs
                        // the CRM licence; without them only the licence message is shown.
                        if (LicenseUtils.ModKreOrder)
                        {
                            if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index >= 0)
                            {
                                // History is keyed by the creditor number and the header id, with
                                // the last argument true.
                                DocumentsHistory dh = new DocumentsHistory(DocumentFromModule.Kreditor,
                                                                            DocumentFromSubModule.Ordre,
                                                                            gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                                            gridBilag.ActiveRow.Cells["id"].Value.ToString(),
                                                                            true);
                                dh.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString() +
                                                                "  - Kreditor: (" + gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                                dh.ShowDialog();
                            }
                            else
                            {
                                MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            }
                        }
                        else
                        {
                            MessageBox.Show("LANDARO Licens tjek!\nLicens til Salgsordre modul kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        #endregion
                        break;
                    }
                case "localmenu":
                    {
                        #region Local Menu

                        // The local menu splitter works as a toggle, and focus follows the side
                        // that is shown.
                        if (local_menu_splitter.Collapsed)
                        {
                            local_menu_splitter.Collapsed = false;
                            local_menu.Focus();
                        }
                        else
                        {
                            local_menu_splitter.Collapsed = true;
                            gridBilag.Focus();
                        }
                        #endregion
                        break;
                    }
                case "search":
                    {
                        // The search tool is turned on and bound to F5 only while the first tab is
                        // showing.
                        SearchItem();
                        break;
                    }
            }
        }
    }
}
