/*
 * Handles the toolbar and grid events of the form that lists booked purchase vouchers in
 * gridBookedBuy. The toolbar handler reads the active row and, by tool key, prints that voucher,
 * copies it or opens its documents; it can also print the grid, toggle the local menu or close the
 * form. A copy is made in two steps: the header row is inserted first to get the id of the new
 * header, and that id is then written into every copied line before the lines are bulk-copied into
 * PurchLine_TMP. The print path stores the output choice and copy count in GlobalVar before
 * printing starts. The other handlers format the grids, switch tabs and run the voucher error
 * checks.
 */
#region Generel import
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
#endregion

#region Database import
using System.Data;
using System.Data.SqlClient;
#endregion

#region Infragistics imports

using Infragistics.Win.UltraWinGrid;
using HAlign = Infragistics.Win.HAlign;

#endregion

#region Landaro imports
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using Landaro.Utilities;
using GlobalFormLib;
using Landaro.Parameters;

#endregion

namespace Landaro.Kreditor
{
    public partial class PurchBooked : Form
    {
        /// <summary>
        /// Dispatches on the tool key in lower case, so the key's casing in the toolbar does not
        /// matter. One db_conn is opened for the whole call and disposed when any branch finishes;
        /// of the branches here, only the copy branch's MomsKode lookup reads it, through db.da.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            using (DAL.db_conn db = new DAL.db_conn())
            {
                switch (e.Tool.Key.ToLower())
                {
                    // Print runs in three steps. It builds report settings from the active
                    // voucher's type, asks for output and copies, and then prints once for each
                    // report layout row found for that document type.
                    case "print":
                        {
                            DBReports db1 = new DBReports();
                            DataTable dt = new DataTable();
                            String filetype = "dk";
                            // The cast reads BilagsType straight from the active row, so a row
                            // must be active and the cell must hold a boxed int. The ReportDetail
                            // supplies the default copy count and the DocumentType, ReportType and
                            // ReportGroup used for the layout lookup further down.
                            ReportDetail rd = new ReportDetail(null, null, (int)gridBookedBuy.ActiveRow.Cells["BilagsType"].Value, null, 2, filetype);

                            PromptPrint dlg = new PromptPrint(false);
                            // The dialog starts with the copy count taken from the report
                            // settings, so accepting it unchanged keeps that default.
                            dlg.tbNumberOfCopies.Value = rd.NumCopies;

                            DialogResult result = dlg.ShowDialog();

                            // There are three outcomes. OK stores the chosen output index and copy
                            // count. Cancel stores -1 in both, which the check below treats as "do
                            // not print". Any other dialog result falls back to output 0 and one
                            // copy.
                            if (result == DialogResult.OK)
                            {
                                GlobalVar.PrintOutputTo = dlg.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = (int)dlg.tbNumberOfCopies.Value;
                            }
                            else if (result == DialogResult.Cancel)
                            {
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }

                            // The dialog is disposed only after its values have been copied into
                            // GlobalVar, so nothing reads its controls after disposal.
                            dlg.Dispose();

                            // Only the Cancel marker of -1 skips printing. GlobalVar.PrintOutputTo
                            // and PrintCopies are set before PrintPurchBilag runs, but the loop
                            // passes each layout row's own Numcopies rather than
                            // GlobalVar.PrintCopies.
                            if (GlobalVar.PrintOutputTo > -1)
                            {
                                // The lookup runs outside the try below, so a failure here is not
                                // caught by the setup-error message. Each row it returns leads to
                                // a separate print: with two rows whose Numcopies are 1 and 2,
                                // PrintPurchBilag is called twice with those counts.
                                dt = db1.GetSystemFileReportToPrint(rd.DocumentType, rd.ReportType, rd.ReportGroup);
                                try
                                {
                                    for (int rownum = 0; rownum < dt.Rows.Count; rownum++)
                                    {
                                        // A new ReportEditor is created for each layout row. Every
                                        // call passes the same voucher id and number from the
                                        // active row and the fixed language code "dk".
                                        ReportEditor re = new ReportEditor(rd, false, false);
                                        re.PrintPurchBilag(
                                            rd
                                            , (int)gridBookedBuy.ActiveRow.Cells["id"].Value
                                            , (int)gridBookedBuy.ActiveRow.Cells["BilagsNr"].Value
                                            , (int)dt.Rows[rownum]["Numcopies"]
                                            , "dk");
                                    }
                                }
                                catch
                                {
                                    // Any exception in the loop, such as a null Numcopies that
                                    // cannot be cast to int, shows this one message and stops any
                                    // remaining layout rows.
                                    MessageBox.Show("Fejl i købsbilagsopsætning");
                                }
                            }
                        }
                        break;

                    // Copy creates a new temporary purchase voucher from the active one. The user
                    // picks the copy type, whether to add a text line, and whether to keep the
                    // creditor's voucher number.
                    case "copy":
                        // These start at zero and are filled by the TryParse calls below. The copy
                        // only goes ahead when all three parse.
                        int BilagsType = 0;
                        int BilagsNr = 0;
                        int id = 0;
                        // The conditions short-circuit, so the null check on ActiveRow runs before
                        // any Cells access. A DBNull cell turns into "" through ToString, and ""
                        // fails TryParse, so a row with a missing id, type or number does nothing
                        // and shows no message.
                        if (gridBookedBuy.ActiveRow != null && gridBookedBuy.ActiveRow.Index != -1 && Int32.TryParse(gridBookedBuy.ActiveRow.Cells["BilagsType"].Value.ToString(), out BilagsType) && Int32.TryParse(gridBookedBuy.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr) && Int32.TryParse(gridBookedBuy.ActiveRow.Cells["id"].Value.ToString(), out id))
                        {
                            // The dialog starts with the text line off, a default note naming the
                            // source number, and the creditor number option visible and checked.
                            // By default, then, KreBilagsNr is kept.
                            CopyVoucher dlg = new CopyVoucher();

                            dlg.Text = "Kopier bilag " + BilagsNr;
                            dlg.cb_TextLineInfo.Checked = false;
                            dlg.tbNotat.Text = "Bilag nummer " + BilagsNr;
                            dlg.cbKreditorNr.Visible = true;
                            dlg.cbKreditorNr.Checked = true;

                            DialogResult result = dlg.ShowDialog();

                            // Everything after OK uses the new number drawn here, and that number
                            // is taken before the copy type is checked. A copy type other than "0"
                            // or "1" therefore inserts nothing but still uses up a number and
                            // reaches the final message.
                            if (result == DialogResult.OK)
                            {
                                DataTable tempTable;

                                DataColumn column;
                                column = new DataColumn("Locked");
                                column.DataType = typeof(bool);
                                column.DefaultValue = false;

                                column = new DataColumn("LockedBy");
                                column.DataType = typeof(string);
                                column.DefaultValue = "";

                                int newid = 0;
                                // The new header gets the description of this status as its
                                // OrdreStatus text, with OrdreStatus_id set to 0.
                                PurchStatus orderstatus = PurchStatus.oprettet;
                                // This takes the next number from the "Temp"/"Køb" series. It
                                // becomes the BilagsNr of the new header and of every copied line,
                                // so header and lines share one voucher number.
                                int num = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Køb");

                                // This voucher type is written to the header and to every line in
                                // both copy types.
                                int newtype = 4;
                                DataRow dr;
                                String columnname;
                                Decimal value;
                                // The two copy types differ. "0" copies the amounts as they are
                                // and resets the three dates. "1" negates the amounts and
                                // quantities, keeps the source dates and renumbers the lines.
                                switch (dlg.cb_copy_type.Value.ToString())
                                {
                                    case "0":
                                        tempTable = new DataTable();
                                        // The source header is read by the active row's id. The
                                        // code then works only on Rows[0], so it assumes the
                                        // lookup returned at least one row.
                                        tempTable = DBPurchFunc.GetPurchTable_ById(id);

                                        // kill
                                        tempTable.Columns.Remove("IsPrinted");
                                        // These columns are removed from the table before
                                        // DoInsert, so the source voucher's values for them are
                                        // not written into the new header.
                                        tempTable.Columns.Remove("TransAkt");
                                        tempTable.Columns.Remove("c_by");
                                        tempTable.Columns.Remove("c_date");
                                        tempTable.Columns.Remove("unique_guid");

                                        // The header is switched to the new type and number, and
                                        // the voucher, due and delivery dates are all set to the
                                        // current time, so the copy is dated today.
                                        tempTable.Rows[0]["Bilagstype"] = newtype;
                                        tempTable.Rows[0]["BilagsNr"] = num;
                                        tempTable.Rows[0]["BilagsDato"] = System.DateTime.Now;
                                        tempTable.Rows[0]["ForfaldsDato"] = System.DateTime.Now;
                                        tempTable.Rows[0]["LeveringsDato"] = System.DateTime.Now;
                                        tempTable.Rows[0]["OrdreStatus"] = DBNull.Value;
                                        // Alfa1 records which voucher this copy came from, as
                                        // "Kopi af" followed by the source number.
                                        tempTable.Rows[0]["Alfa1"] = "Kopi af " + BilagsNr;

                                        // The creditor's own voucher number is blanked only when
                                        // the user unchecks the option. Otherwise it is copied
                                        // unchanged.
                                        if (!dlg.cbKreditorNr.Checked)
                                            tempTable.Rows[0]["KreBilagsNr"] = "";

                                        // This status text replaces the DBNull written a few lines
                                        // above, and the status id and added_from are both reset
                                        // to 0.
                                        tempTable.Rows[0]["OrdreStatus"] = SystemEnums.GetDescription(orderstatus);
                                        tempTable.Rows[0]["OrdreStatus_id"] = 0;
                                        tempTable.Rows[0]["added_from"] = 0;

                                        // A missing MomsKode is filled in from a debitor lookup on
                                        // FakKundeNr through the shared db.da. Exactly one match
                                        // copies that debitor's code. Zero or several matches fall
                                        // back to 1.
                                        if (tempTable.Rows[0]["MomsKode"] == DBNull.Value)
                                        {
                                            DataTable dtdebitor = DAL.db_debitor_func.get_debitor_by_debitor_no(tempTable.Rows[0]["FakKundeNr"].ToString(), db.da);
                                            if (dtdebitor.Rows.Count == 1)
                                                tempTable.Rows[0]["MomsKode"] = dtdebitor.Rows[0]["MomsKode"];
                                            else
                                                tempTable.Rows[0]["MomsKode"] = 1;
                                        }

                                        // The table name sets the insert target. DoInsert's return
                                        // value is kept as newid and written as Hvd_id on every
                                        // line below, so the header must be inserted before the
                                        // lines are prepared.
                                        tempTable.TableName = "PurchTable_TMP";
                                        newid = ToolLib.DbFunctionsAll.DoInsert(tempTable, 0, 1, true);

                                        //Insert if there is any written
                                        tempTable = new DataTable();
                                        // The lines are loaded by the source header id, not by the
                                        // new one. Each of them is then re-pointed to newid in the
                                        // loop below.
                                        tempTable = DBPurchFunc.GetPurchLine_ByPurchTableId(id);
                                        tempTable.TableName = "PurchLine_TMP";

                                        // These columns are removed before the bulk copy, and only
                                        // the columns left in the table get a mapping, so the
                                        // source values for these fields are not sent.
                                        tempTable.Columns.Remove("TransAkt");
                                        tempTable.Columns.Remove("c_by");
                                        tempTable.Columns.Remove("c_date");
                                        tempTable.Columns.Remove("unique_guid");
                                        tempTable.Columns.Remove("identification_id");
                                        tempTable.Columns.Remove("line_action");

                                        //added if text line
                                        if (dlg.cb_TextLineInfo.Checked)
                                        {
                                            // The optional text line goes in with LinieNr -1 and
                                            // LinieType 0. Its text is the note, or "Kopi af N" if
                                            // the note is empty, with antal 1, today's delivery
                                            // date, TransaktionsArt "F", the new header id, and
                                            // zero Avance and list_price.
                                            DataRow textline = tempTable.NewRow();
                                            textline["Company"] = GlobalVar.ActiveId;
                                            textline["BilagsType"] = newtype;
                                            textline["BilagsNr"] = num;
                                            textline["LinieNr"] = -1;
                                            textline["LinieType"] = 0; //tekst
                                            textline["Betegnelse"] = ((dlg.tbNotat.Text == "") ? "Kopi af " + BilagsNr : dlg.tbNotat.Text);
                                            textline["antal"] = 1;
                                            textline["LeveringsDato"] = DateTime.Now;
                                            textline["TransaktionsArt"] = "F";
                                            textline["Hvd_id"] = newid;
                                            textline["Avance"] = 0.00m;
                                            textline["list_price"] = 0.00m;
                                            tempTable.Rows.Add(textline);
                                        }

                                        // Every line is moved to the new voucher, including the
                                        // added text line. The order, delivered and remaining
                                        // quantities and LevAntal_tmp all take the source antal,
                                        // while the invoiced and delivery-note quantities restart
                                        // at 0. For example, antal 5 gives 5, 5, 5, 5 and then 0,
                                        // 0.
                                        foreach (DataRow linie in tempTable.Rows)
                                        {
                                            linie["Bilagstype"] = newtype;
                                            linie["BilagsNr"] = num;
                                            // A null antal is read as zero, so each quantity
                                            // column on that line becomes 0 rather than null.
                                            decimal old_line_ordreantal = (linie["antal"] != DBNull.Value) ? (Decimal)linie["antal"] : Decimal.Zero;
                                            linie["OrdreAntal"] = old_line_ordreantal;
                                            linie["LevAntal"] = old_line_ordreantal;
                                            linie["RestAntal"] = old_line_ordreantal;
                                            linie["FakAntal"] = 0;
                                            linie["FlgseddelAntal"] = 0;
                                            linie["LevAntal_tmp"] = old_line_ordreantal;
                                            linie["Hvd_id"] = newid;
                                            if (dlg.cbSerieNr.CheckState != CheckState.Checked)
                                                linie["serial_number"] = "";
                                            if (dlg.cbBatchNr.CheckState != CheckState.Checked)
                                                linie["batch_number"] = "";
                                            linie["serial_number"] = "";
                                            linie["batch_number"] = "";
                                            // ToString turns DBNull into "", which fails TryParse
                                            // and leaves 0, so Avance is never null when it
                                            // reaches the bulk copy. Parsing and formatting both
                                            // use the current culture, so existing values keep
                                            // their amounts.
                                            Decimal avanceresult = new Decimal();
                                            Decimal.TryParse(linie["Avance"].ToString(), out avanceresult);
                                            linie["Avance"] = avanceresult;
                                            // list_price is normalised the same way. A null
                                            // becomes 0 and a stored decimal is written back
                                            // unchanged.
                                            Decimal listpriceresult = new Decimal();
                                            Decimal.TryParse(linie["list_price"].ToString(), out listpriceresult);
                                            linie["list_price"] = listpriceresult;
                                        }

                                        // Copy the DataTable to SQL Server using SqlBulkCopy
                                        try
                                        {
                                            // The lines are written on a separate SqlConnection
                                            // built from GlobalVar.ConnectionString, not through
                                            // db. The header insert above is therefore not rolled
                                            // back if this step fails.
                                            using (SqlConnection destinationConnection =
                                                       new SqlConnection(GlobalVar.ConnectionString))
                                            {
                                                destinationConnection.Open();

                                                using (SqlBulkCopy bulkCopy =
                                                           new SqlBulkCopy(destinationConnection))
                                                {
                                                    // PurchLine_TMP is the destination, taken from the
                                                    // table name set after loading the lines.
                                                    bulkCopy.DestinationTableName = tempTable.TableName;
                                                    // Each remaining column is mapped by name to a
                                                    // destination column of the same name, so the column
                                                    // order in the DataTable does not matter. A name
                                                    // with no matching destination column makes
                                                    // WriteToServer throw, and that lands in the catch
                                                    // below.
                                                    foreach (var dtc in tempTable.Columns)
                                                        bulkCopy.ColumnMappings.Add(dtc.ToString(), dtc.ToString());

                                                    bulkCopy.WriteToServer(tempTable);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The message shows the exception text, its Data
                                            // collection and its inner exception. The switch then
                                            // ends as normal.
                                            MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" +
                                                            ex.Message + " " + ex.Data + " " + ex.InnerException,
                                                 "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        break;

                                    // This copy type works like "0" but turns the voucher into its
                                    // negative. The header totals and each line's quantity and
                                    // amounts change sign, and the lines are renumbered from 0.
                                    case "1":
                                        tempTable = new DataTable();
                                        tempTable = DBPurchFunc.GetPurchTable_ById(id);

                                        // kill
                                        tempTable.Columns.Remove("IsPrinted");
                                        tempTable.Columns.Remove("TransAkt");
                                        tempTable.Columns.Remove("c_by");
                                        tempTable.Columns.Remove("c_date");
                                        tempTable.Columns.Remove("unique_guid");

                                        // Only the type and number are replaced here. Unlike copy
                                        // type "0", the source voucher's dates stay as they were.
                                        tempTable.Rows[0]["Bilagstype"] = newtype;
                                        tempTable.Rows[0]["BilagsNr"] = num;
                                        // Subtotal is negated, with null becoming zero. For
                                        // example, 100 becomes -100.
                                        dr = tempTable.Rows[0];
                                        columnname = "Subtotal";
                                        if (tempTable.Rows[0]["Subtotal"] == DBNull.Value)
                                        {
                                            value = Decimal.Zero;
                                        }
                                        else
                                        {
                                            value = ((Decimal)tempTable.Rows[0]["Subtotal"]) * -1;
                                        }
                                        dr[columnname] = value;
                                        // Momspligtigt, Moms and Ialt follow the same pattern: for
                                        // example, 25 becomes -25, and null becomes 0.
                                        tempTable.Rows[0]["Momspligtigt"] = (tempTable.Rows[0]["Momspligtigt"] != DBNull.Value) ? ((Decimal)tempTable.Rows[0]["Momspligtigt"]) * -1 : Decimal.Zero;
                                        tempTable.Rows[0]["Moms"] = (tempTable.Rows[0]["Moms"] != DBNull.Value) ? ((Decimal)tempTable.Rows[0]["Moms"]) * -1 : Decimal.Zero;
                                        tempTable.Rows[0]["Ialt"] = (tempTable.Rows[0]["Ialt"] != DBNull.Value) ? ((Decimal)tempTable.Rows[0]["Ialt"]) * -1 : Decimal.Zero;
                                        tempTable.Rows[0]["OrdreStatus"] = DBNull.Value;
                                        tempTable.Rows[0]["Alfa1"] = "Kopi af " + BilagsNr;

                                        // As in copy type "0", the creditor's voucher number is
                                        // blanked only when that option is unchecked.
                                        if (!dlg.cbKreditorNr.Checked)
                                            tempTable.Rows[0]["KreBilagsNr"] = "";

                                        tempTable.Rows[0]["OrdreStatus"] = SystemEnums.GetDescription(orderstatus);
                                        tempTable.Rows[0]["OrdreStatus_id"] = 0;
                                        tempTable.Rows[0]["added_from"] = 0;

                                        // This is the same MomsKode fallback as in copy type "0":
                                        // one debitor match copies its code, and any other count
                                        // gives 1.
                                        if (tempTable.Rows[0]["MomsKode"] == DBNull.Value)
                                        {
                                            DataTable dtdebitor = DAL.db_debitor_func.get_debitor_by_debitor_no(tempTable.Rows[0]["FakKundeNr"].ToString(), db.da);
                                            if (dtdebitor.Rows.Count == 1)
                                                tempTable.Rows[0]["MomsKode"] = dtdebitor.Rows[0]["MomsKode"];
                                            else
                                                tempTable.Rows[0]["MomsKode"] = 1;
                                        }

                                        // The header is inserted before the lines are touched, so
                                        // newid can be written to each line's Hvd_id.
                                        tempTable.TableName = "PurchTable_TMP";
                                        newid = ToolLib.DbFunctionsAll.DoInsert(tempTable, 0, 1, true);

                                        tempTable = new DataTable();
                                        // The source lines are loaded by the original id and lose
                                        // the same columns as in copy type "0" before the bulk
                                        // copy.
                                        tempTable = DBPurchFunc.GetPurchLine_ByPurchTableId(id);
                                        tempTable.TableName = "PurchLine_TMP";

                                        tempTable.Columns.Remove("TransAkt");
                                        tempTable.Columns.Remove("c_by");
                                        tempTable.Columns.Remove("c_date");
                                        tempTable.Columns.Remove("unique_guid");
                                        tempTable.Columns.Remove("identification_id");
                                        tempTable.Columns.Remove("line_action");

                                        if (dlg.cb_TextLineInfo.Checked)
                                        {
                                            DataRow textline = tempTable.NewRow();
                                            textline["Company"] = GlobalVar.ActiveId;
                                            textline["BilagsType"] = newtype;
                                            textline["BilagsNr"] = num;
                                            textline["LinieNr"] = -1;
                                            textline["LinieType"] = 0; //tekst
                                            // When the note is empty, the default text here starts
                                            // with "-". This text line sets no Avance or
                                            // list_price, so those start as DBNull and become 0
                                            // through the TryParse steps in the loop.
                                            textline["Betegnelse"] = ((dlg.tbNotat.Text == "") ? "-Kopi af " + BilagsNr : dlg.tbNotat.Text);
                                            textline["antal"] = 1;
                                            textline["LeveringsDato"] = DateTime.Now;
                                            textline["TransaktionsArt"] = "F";
                                            textline["Hvd_id"] = newid;
                                            tempTable.Rows.Add(textline);
                                        }

                                        DataView view = new DataView(tempTable);
                                        view.Sort = "LinieNr";
                                        tempTable = view.ToTable();
                                        // linenr is the running line number written to each row in
                                        // sorted order, and it moves on after each row.
                                        int linenr = 0;

                                        foreach (DataRow linie in tempTable.Rows)
                                        {
                                            // antal is negated once and written to antal and to
                                            // every quantity column except the invoiced and
                                            // delivery-note quantities, which restart at 0. For
                                            // example, antal 5 gives -5 in antal, OrdreAntal,
                                            // LevAntal, RestAntal and LevAntal_tmp.
                                            decimal new_line_antal = (linie["antal"] != DBNull.Value) ? ((Decimal)linie["antal"]) * -1 : Decimal.Zero;
                                            linie["BilagsType"] = newtype;
                                            linie["BilagsNr"] = num;
                                            linie["LinieNr"] = linenr;
                                            linie["antal"] = new_line_antal;
                                            // The line's ialt, Moms and AfgiftPrEnhed change sign,
                                            // and null becomes zero. For example, an ialt of 80
                                            // becomes -80.
                                            linie["ialt"] = (linie["ialt"] != DBNull.Value) ? ((Decimal)linie["ialt"]) * -1 : Decimal.Zero;
                                            linie["Moms"] = (linie["Moms"] != DBNull.Value) ? ((Decimal)linie["Moms"]) * -1 : Decimal.Zero;
                                            linie["AfgiftPrEnhed"] = (linie["AfgiftPrEnhed"] != DBNull.Value) ? ((Decimal)linie["AfgiftPrEnhed"]) * -1 : Decimal.Zero;
                                            linie["OrdreAntal"] = new_line_antal;
                                            linie["LevAntal"] = new_line_antal;
                                            linie["RestAntal"] = new_line_antal;
                                            linie["FakAntal"] = 0;
                                            linie["FlgseddelAntal"] = 0;
                                            linie["LevAntal_tmp"] = new_line_antal;
                                            linie["Hvd_id"] = newid;
                                            if (dlg.cbSerieNr.CheckState != CheckState.Checked)
                                                linie["serial_number"] = "";
                                            if (dlg.cbBatchNr.CheckState != CheckState.Checked)
                                                linie["batch_number"] = "";
                                            linie["serial_number"] = "";
                                            linie["batch_number"] = "";
                                            Decimal avanceresult = new Decimal();
                                            Decimal.TryParse(linie["Avance"].ToString(), out avanceresult);
                                            linie["Avance"] = avanceresult;
                                            Decimal listpriceresult = new Decimal();
                                            Decimal.TryParse(linie["list_price"].ToString(), out listpriceresult);
                                            linie["list_price"] = listpriceresult;
                                            // The counter moves on after each row, so the lines
                                            // get consecutive numbers from 0 in sorted order.
                                            linenr++;
                                        }

                                        // Copy the DataTable to SQL Server using SqlBulkCopy
                                        try
                                        {
                                            // This is the same bulk-copy step as in copy type "0":
                                            // a separate connection, with columns mapped by name
                                            // onto PurchLine_TMP.
                                            using (SqlConnection destinationConnection =
                                                       new SqlConnection(GlobalVar.ConnectionString))
                                            {
                                                destinationConnection.Open();

                                                using (SqlBulkCopy bulkCopy =
                                                           new SqlBulkCopy(destinationConnection))
                                                {
                                                    bulkCopy.DestinationTableName = tempTable.TableName;
                                                    foreach (var dtc in tempTable.Columns)
                                                        bulkCopy.ColumnMappings.Add(dtc.ToString(), dtc.ToString());

                                                    bulkCopy.WriteToServer(tempTable);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" +
                                                            ex.Message + " " + ex.Data + " " + ex.InnerException,
                                                 "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        break;
                                }

                                // The confirmation names the source voucher and the new number
                                // drawn from the series.
                                MessageBox.Show("Der er lavet en kopi af: " + BilagsNr + "\n" + "Købsfaktura kopi har fået nummer " + num, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        break;

                    case "exitform":
                        // Closing the form ends the handler. The using block still disposes db on
                        // the way out.
                        Close();
                        break;

                    case "printgrid":
                        // The grid print preview opens only when more than one row is visible.
                        // With one or no visible rows, nothing happens.
                        if (gridBookedBuy.Rows.VisibleRowCount > 1)
                        {
                            ultraPrintPreviewDialog1.ShowDialog(this);
                        }
                        break;

                    case "documents":
                        // Documents needs the CRM module licence. Without it, only the licence
                        // message is shown.
                        if (LicenseUtils.ModCrm == true)
                        {
                            bool selectedRow = false;
                            // An index of 0 or more means the active row is a real row, so its
                            // cells can be read.
                            if (gridBookedBuy.ActiveRow != null && gridBookedBuy.ActiveRow.Index >= 0)
                            {
                                selectedRow = true;
                            }
                            if (selectedRow == true)
                            {
                                // The documents dialog is opened for the creditor module, order
                                // sub-module, and keyed by the row's FakKundeNr and BilagsNr as
                                // strings.
                                Landaro.Functions.Documents dlg2 = new Landaro.Functions.Documents(DocumentFromModule.kreditor, DocumentFromSubModule.Ordre,
                                                              gridBookedBuy.ActiveRow.Cells["FakKundeNr"].Value.
                                                                  ToString(),
                                                              gridBookedBuy.ActiveRow.Cells["BilagsNr"].Value.
                                                                  ToString(), false);
                                // The caption combines the invoice number, the creditor number and
                                // the creditor name from the active row.
                                dlg2.lNavnDocumentFrom.Text =
                                    "Dokumenter: Faktura nr. " + gridBookedBuy.ActiveRow.Cells["BilagsNr"].Value.ToString (

                                        ) + "  - Kreditor: (" +
                                    gridBookedBuy.ActiveRow.Cells["FakKundeNr"].Value.ToString(
                                        ) + ") " +
                                    gridBookedBuy.ActiveRow.Cells["FakKundeNavn"].Value.ToString(

                                        );
                                dlg2.ShowDialog();
                            }
                            else
                            {
                                // This runs when the CRM licence is present but no row is active.
                                // The dialog is not opened.
                                MessageBoxLandaro.Show("Faktura ikke valgt!!", "Vælg en ordre, og prøv igen!",
                                                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show("LANDARO Licens tjek!\nLicens til CRM modul kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information",
                                    "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;

                    case "localmenu":
                        {
                            // This toggles the local menu panel. Focus goes to the menu when it
                            // opens and back to the grid when it closes, so the keyboard stays on
                            // the visible part.
                            if (local_menu_splitter.Collapsed)
                            {
                                local_menu_splitter.Collapsed = false;
                                local_menu.Focus();
                            }
                            else
                            {
                                local_menu_splitter.Collapsed = true;
                                gridBookedBuy.Focus();
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A double-click on a valid row switches to the second tab. Nothing else changes here.
        /// </summary>
        private void gridBookedBuy_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (gridBookedBuy.ActiveRow != null && gridBookedBuy.ActiveRow.Index != -1)
                tabControl1.SelectedIndex = 1;
        }

        /// <summary>
        /// Key presses go to the shared shortcut runner with this form's Name, so that code can
        /// tell which form the keys came from.
        /// </summary>
        private void BookedBuy_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts se = new shortcuts();
            se.name = this.Name;
            se.keys_pressed = e;
            shortcuts.run_general_shortcuts(se);
        }

        /// <summary>
        /// Fills the Btype cell with the upper-cased description of the voucher type. int.Parse
        /// throws when BilagsType is null or not numeric.
        /// </summary>
        private void gridBookedBuy_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            ReportDocTyper report_type = default(ReportDocTyper);
            report_type = (ReportDocTyper)int.Parse(e.Row.Cells["BilagsType"].Value.ToString());
            UltraGridBand band = gridBookedBuy.DisplayLayout.Bands[0];

            // Btype is written only when band 0 has that column, so a layout without it is left
            // alone.
            if (band.Columns.Exists("Btype"))
                e.Row.Cells["Btype"].Value = report_type.GetDescription().ToUpper();
        }

        /// <summary>
        /// Sets up the item line grid. Every column is hidden first, then the seven columns below
        /// are shown in code order. Rows are selected singly, with a row selector shown.
        /// </summary>
        private void gridVarelinjer_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            //Generelle indstillinger
            gridVarelinjer.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridVarelinjer.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            gridVarelinjer.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            //Angiv kolonnerne
            UltraGridBand band = e.Layout.Bands[0];
            // This loop runs over every column of band 0, so any column not named below stays
            // hidden. Each column is also assigned to GridFilter.@default.
            for (int i1 = 0; i1 <= band.Columns.Count - 1; i1++)
            {
                band.Columns[i1].Hidden = true;
                GridFilter.@default = band.Columns[i1];
            }

            // The counter i sets the visible position and goes up after each column, giving VareNr
            // 0, Betegnelse 1, Antal 2, Pris 3, RabatPct 4, Ialt 5 and Proj_hvd_id 6.
            band.Columns["VareNr"].Header.Caption = "VareNr";
            band.Columns["VareNr"].Width = 120;
            band.Columns["VareNr"].Header.VisiblePosition = i;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            i++;

            band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band.Columns["Betegnelse"].Width = 380;
            band.Columns["Betegnelse"].Header.VisiblePosition = i;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            i++;

            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 80;
            band.Columns["Antal"].Header.VisiblePosition = i;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            band.Columns["Pris"].Header.Caption = "Pris";
            band.Columns["Pris"].Width = 100;
            band.Columns["Pris"].Header.VisiblePosition = i;
            band.Columns["Pris"].Hidden = false;
            band.Columns["Pris"].CellAppearance.TextHAlign = HAlign.Right;
            // This format shows at least two decimals and up to six, so 12.5 shows as 12.50 and
            // 1234.56789 shows with a group separator and all five decimals.
            band.Columns["Pris"].Format = "#,##0.00####";
            band.Columns["Pris"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["Pris"].SortIndicator = SortIndicator.None;
            i++;

            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["RabatPct"].Width = 80;
            band.Columns["RabatPct"].Header.VisiblePosition = i;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].CellAppearance.TextHAlign = HAlign.Right;
            // The discount format allows up to five decimals, so 2.5 shows as 2.50.
            band.Columns["RabatPct"].Format = "#,##0.00###";
            band.Columns["RabatPct"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["RabatPct"].SortIndicator = SortIndicator.None;
            i++;

            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 130;
            band.Columns["Ialt"].Header.VisiblePosition = i;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            // The project link column is shown as the last visible column, right-aligned like the
            // numeric columns.
            band.Columns["Proj_hvd_id"].Header.Caption = "Pro/Arj no";
            band.Columns["Proj_hvd_id"].Width = 130;
            band.Columns["Proj_hvd_id"].Header.VisiblePosition = i;
            band.Columns["Proj_hvd_id"].Hidden = false;
            band.Columns["Proj_hvd_id"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            // This final call runs after the column setup above. It passes EditAndSelectText as
            // the cell click action, while RowSelect was set earlier in this handler.
            ultragrid.set_grid_override_settings(gridVarelinjer, true, true, true, false, new AutoFitStyle?(), new CellClickAction?(CellClickAction.EditAndSelectText));
        }

        private void bu01062015_Click(object sender, EventArgs e) { }

        /// <summary>
        /// Runs the error check for the active voucher only. A row must be active. If the id does
        /// not parse, TryParse leaves 0 and 0 is passed.
        /// </summary>
        private void btn_find_invoice_error_Click(object sender, EventArgs e)
        {
            int id = 0;
            Int32.TryParse(gridBookedBuy.ActiveRow.Cells["id"].Value.ToString(), out id);
            Landaro.Functions.Check_finansposter.check_single_purchases_order(id);
        }

        /// <summary>
        /// Runs the error check over a date range the user picks. The dialog is given the fiscal
        /// year start from GlobalVar.FromYear, and if that string does not parse, the value stays
        /// at the default DateTime.
        /// </summary>
        private void btn_find_invoice_error_all_Click(object sender, EventArgs e)
        {
            SelectFromToDates dlg = new SelectFromToDates();
            DateTime thisFiscalYear_start;
            thisFiscalYear_start = new DateTime();
            DateTime.TryParse(GlobalVar.FromYear, out thisFiscalYear_start);
            dlg.ThisFiscalYear_start = thisFiscalYear_start;
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The start and end dates are read only after OK. The dialog is disposed
                // afterwards whatever the result.
                DateTime fromdate = dlg.dtpListStartDate.DateTime;
                DateTime todate = dlg.dtpListSlutDate.DateTime;

                Landaro.Functions.Check_finansposter.check_all_purchases_order(fromdate, todate);
            }
            dlg.Dispose();
        }
    }
}
