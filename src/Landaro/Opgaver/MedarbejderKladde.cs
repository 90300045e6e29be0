/*
 * Handles three jobs for the employee journal form. It starts a new work order for a debtor picked
 * in a search dialog, posts one journal row to a work order or a temporary invoice, and keeps the
 * start and end time editors and the elapsed-time label consistent. Posting works on a DataRow and
 * reports back only through its ref flags and message. A posted row gets its registered, invoiced,
 * postThisNow and postedByUser columns set and the current user id stored. Database writes in
 * posting are bracketed by SqlTracking.StartTracking and a matching CommitTransAction or
 * RollBackTracking, and the time handlers treat an end earlier than the start as falling on the
 * next day.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.WorkOrder;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;
using ToolLib;

using static Landaro.Utilities.GlobalVar;

namespace Landaro.Opgaver
{
    public partial class MedarbejderKladde : System.Windows.Forms.Form
    {
        #region Create Order Functions

        /// <summary>
        /// Runs the debtor search, loads the data CreateWorkOrder needs for the active company,
        /// creates the work order and opens it in CreateWorkOrderFromPrompt, submitting the details
        /// only when that dialog ends with OK.
        /// </summary>
        private void ToolClick_CreateWorkOrder()
        {
            // Any exception from the search, the queries or the dialogs ends the method silently,
            // with no message shown.
            try
            {
                #region Find Debitor
                // The search writes the user's answer into this variable through ref; only OK goes
                // on, and any other answer cancels and closes this whole form.
                DialogResult findeDebResult = new DialogResult();
                string find = Landaro.Functions.F5_search.search_of_debitor("", ref findeDebResult, "MedarbejderKladde.cs create_work_order", false);
                if (findeDebResult == DialogResult.OK)
                {
                    // OK with an empty debtor number does nothing and leaves the form open.
                    if (!string.IsNullOrEmpty(find))
                    {
                        #region Create order from opgaver - MedarbejderKladde
                        // These four values are filled by CreateWorkOrder through ref; the id it
                        // returns is what the prompt dialog is opened with.
                        var result = 0;
                        string errorMsg = "";
                        string confirmMsg = "";
                        decimal job_number = 0;

                        // All three lists are read for the active company (ActiveId); debtors and
                        // staff are further limited to active records.
                        DataContext db = new DataContext(GlobalVar.ConnectionString);
                        List<Debitor> debitors = db.GetTable<Debitor>()
                            .Where(deb => deb.Company == ActiveId && deb.is_active == 1)
                            .Select(wo_debtor => wo_debtor).ToList();

                        // The debtor is matched in memory from the loaded list; if no active
                        // debtor has that number, deb_head is null and is passed on as such.
                        Debitor deb_head = debitors.Where(deb => deb.DebitorNr == find).FirstOrDefault();

                        // Payment terms are sorted by their text and staff by name before being
                        // handed to CreateWorkOrder.
                        List<BETALBET> betalbet = db.GetTable<BETALBET>()
                            .Where(pay => pay.Company == ActiveId)
                            .Select(wo_payment => wo_payment)
                            .OrderBy(ob => ob.Tekst)
                            .ToList();

                        List<Medarbejder> staff = db.GetTable<Medarbejder>()
                            .Where(emp => emp.Company == ActiveId && emp.IsActive == true)
                            .Select(wo_employees => wo_employees)
                            .OrderBy(ob => ob.Name)
                            .ToList();

                        // CreateWorkOrder receives the debtor, payment terms and staff and returns
                        // the id of the new work order header, which the prompt dialog loads
                        // through wo_head_id.
                        int wo_id = Landaro.Functions.WoFunctions.CreateWorkOrder(deb_head, betalbet, staff, ref result, ref errorMsg, ref confirmMsg, ref job_number, "MedarbejderKladde.cs");
                        CreateWorkOrderFromPrompt wo = new CreateWorkOrderFromPrompt();
                        wo.wo_head_id = wo_id;
                        wo.ShowDialog();
                        // On OK the header's lock is released (Locked false, LockedBy empty)
                        // before wo_detail is passed to Submit_Changes; on any other answer
                        // nothing is submitted.
                        if (wo.DialogResult == DialogResult.OK)
                        {
                            wo.current_wo_tmp_header.Locked = false;
                            wo.current_wo_tmp_header.LockedBy = "";

                            Landaro.Functions.WoFunctions.Submit_Changes(wo.wo_detail);
                        }

                        wo.Dispose();
                        #endregion
                    }
                }
                else
                {
                    // DialogResult here is the form's own property, not the local search result.
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                #endregion

            }
            catch
            { }
        }

        #endregion

        #region Determine transactiontype functions

        /// <summary>
        /// Posts one journal row. The line_invoiceType column picks the target: no settlement just
        /// marks the row posted, a work-order line adds a product line to a work order header, and
        /// an invoice line adds it to the temporary invoice header named by hvd_id. _BogforOK is
        /// reset to true for each row and turned false when the employee's product can't be found.
        /// _BogforOKSomeLinesFail is only ever set, never cleared, so a caller can run many rows
        /// and check it once, and error_msg is set only in the work-order branch.
        /// </summary>
        private void book_single_row(DataRow _drBook, ref bool _BogforOK, ref bool _BogforOKSomeLinesFail, ref string error_msg)
        {
            // Already registered rows are skipped and every ref value is left as it is.
            if (!(bool)_drBook["registered"])
            {
                //determine transactiontype
                MedarbejderInvoceLineTypes line_invoiceType = 0;
                // If the column is empty or not a number, TryParse leaves 0, so the row is treated
                // as the enum member with value 0.
                int invoce_type_int = -1;

                int.TryParse(_drBook["line_invoiceType"].ToString(), out invoce_type_int);
                line_invoiceType = (MedarbejderInvoceLineTypes)invoce_type_int;

                _BogforOK = true;

                // No settlement: the row is marked posted by the current user without any database
                // write.
                if (line_invoiceType == MedarbejderInvoceLineTypes.Ingen_Afregning)
                {
                    _drBook["registered"] = true;
                    _drBook["invoiced"] = true;
                    _drBook["postThisNow"] = true;
                    _drBook["postedByUser"] = true;
                    _drBook["postedByUserId"] = GlobalVar._CurrentUserId;

                }
                else if (line_invoiceType == MedarbejderInvoceLineTypes.Arbejdsopgave)
                {
                    DataTable dtOp = new DataTable();
                    DataTable dtOpNew = new DataTable();
                    // dtOpLin gets the line schema from CreateOpgaveLineDataTable; exactly one
                    // line is added to it below.
                    DataTable dtOpLin = Landaro.Functions.GlobalFunctionsFunc.CreateOpgaveLineDataTable();

                    string opId = _drBook["work_order_id"].ToString();
                    int ifid = -1;
                    int.TryParse(_drBook["work_order_id"].ToString(), out ifid);

                    // With the cross-company module licensed and a temp header id on the row, the
                    // header is read from the temporary header table by that id; otherwise it is
                    // looked up by the number in work_order_id, which becomes 0 in ifid if it is
                    // not numeric.
                    if (LicenseUtils.ModDataBetweenCompanies)
                        using (db_conn conn = new db_conn(Name))
                        {
                            object fromHovIdObj = _drBook["hvd_id"];
                            int fromHovID = 0;
                            // Convert.ToString turns a DBNull hvd_id into an empty string, so
                            // TryParse leaves fromHovID at 0 and the lookup by work order number
                            // is used.
                            int.TryParse(Convert.ToString(fromHovIdObj), out fromHovID);
                            if (fromHovID > 0)
                                dtOp = db_work_order_func.get_OPGHVD_TMP_by_id(fromHovID, conn.da);
                            else
                                dtOp = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, ifid);
                        }
                    else
                        dtOp = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, ifid);

                    // Only the first header row is used; when none is found the row is flagged and
                    // starred in the else branch further down.
                    if (dtOp.Rows.Count >= 1)
                    {
                        object compObj = dtOp.Rows[0]["company"];
                        int compFromOp = 0;
                        // compFromOp is the header's company and is passed to the product lookup
                        // and to the company-name lookup in the error message.
                        int.TryParse(Convert.ToString(compObj), out compFromOp);

                        string item_id = _drBook["product_no"].ToString();
                        string description = "";
                        string note = "";
                        decimal unitPrice = new decimal(0.00);
                        // This is an unboxing cast: the line_type column must hold the enum or a
                        // boxed value of its underlying type, or the cast throws out of this
                        // method.
                        MedarbejderLineTypes line_type = (MedarbejderLineTypes)_drBook["line_type"];
                        DataTable dt_p = new DataTable();

                        // Employee lines take their product from the employee record; the row's
                        // own product_no is kept only when the employee isn't found as exactly one
                        // row.
                        if (line_type == MedarbejderLineTypes.Medarbejder)
                        {
                            int employee_id = 0;
                            int.TryParse(_drBook["employee_id"].ToString(), out employee_id);

                            DataTable dt_m = DBMedarbejderFunc.GetMedarbejder(employee_id);
                            if (dt_m.Rows.Count == 1)
                            {
                                item_id = dt_m.Rows[0]["product_no"].ToString();

                                // An employee product number that doesn't exist in compFromOp
                                // makes _BogforOK false, which leads to the error message below
                                // instead of a posted line.
                                if (item_id != "")
                                {
                                    using (db_conn conn = new db_conn(Name))
                                    {
                                        dt_p = db_products_func.get_product_by_no(item_id, true, compFromOp, conn.da, conn.cn);

                                        if (dt_p.Rows.Count != 0)
                                            description = dt_p.Rows[0]["Navn"].ToString();
                                        else
                                            _BogforOK = false;
                                    }
                                }
                            }

                            // Example: product name "Timer" and row text "Montage" give "Timer", a
                            // newline and "Montage"; with no product name the result starts with a
                            // newline, and descriptionMore, if present, is added as one more line.
                            if (_drBook["description"].ToString() != description)
                            {
                                description = description + Environment.NewLine + _drBook["description"].ToString();
                            }
                            if (_drBook["descriptionMore"].ToString() != "")
                            {
                                description = description + Environment.NewLine + _drBook["descriptionMore"].ToString();
                            }

                            // A price is looked up only when the employee has no product number,
                            // and then Sales_Price is used; when item_id is set, unitPrice stays 0
                            // on this path.
                            if (item_id == "" && _drBook["employee_id"].ToString() != "")
                            {

                                if (dt_m.Rows.Count == 1)
                                {
                                    unitPrice = new decimal(0.00);
                                    decimal.TryParse(dt_m.Rows[0]["Sales_Price"].ToString(), out unitPrice);

                                    if (unitPrice == new decimal(0.00))
                                    {
                                        if (dt_p.Rows.Count > 0)
                                        {
                                            unitPrice = new decimal(0.00);
                                            decimal.TryParse(dt_p.Rows[0]["StdSalg"].ToString(), out unitPrice);
                                        }
                                    }
                                }
                            }
                        }
                        else if (line_type == MedarbejderLineTypes.Ekstrarer)
                        {
                            description = _drBook["description"].ToString();

                            unitPrice = new decimal(0.00);
                            decimal.TryParse(_drBook["sales_price"].ToString(), out unitPrice);

                        }

                        // This test can only be met on the employee path when the product lookup
                        // came back empty; the row is then neither posted nor flagged in
                        // _BogforOKSomeLinesFail, and only error_msg is set.
                        if (!_BogforOK && dt_p.Rows.Count == 0)
                        {
                            if (LicenseUtils.ModDataBetweenCompanies)
                                using (db_conn conn = new db_conn(Name))
                                {
                                    string compName = db_firminfo_func.get_company_name(compFromOp, conn.da);
                                    error_msg = "Vare " + item_id + " på medarbejderen findes ikke i regnskabet " + compName;
                                }
                            else
                                error_msg = "Vare " + item_id + " på medarbejderen findes ikke";
                        }
                        else
                        {
                            // Each fallback runs only when nothing filled the value; note is never
                            // set before this point, so it always comes from internal_note.
                            if (description == "")
                                description = _drBook["description"].ToString();
                            if(note=="")
                                note = _drBook["internal_note"].ToString();

                            // The line is stored as an ordinary product line marked came_from
                            // "KL", with zero discount, margin, list price and cost; quantity and
                            // line date come from the journal row and Dim from the work order
                            // header.
                            DataRow newRowQ = dtOpLin.NewRow();
                            newRowQ["VareNr"] = item_id;
                            newRowQ["LineType"] = (int)LinieTyper.Vare;
                            newRowQ["Tekst"] = description;
                            newRowQ["Antal"] = _drBook["quantity"];
                            newRowQ["Pris"] = unitPrice;
                            newRowQ["RabatPct"] = new decimal(0.00);
                            newRowQ["LineDate"] = _drBook["start_datetime"];
                            newRowQ["came_from"] = "KL";
                            newRowQ["Avance"] = new decimal(0.00);
                            newRowQ["list_price"] = new decimal(0.00);
                            newRowQ["KostPris"] = new decimal(0.00);
                            newRowQ["note"] = note;

                            object dimObj = dtOp.Rows[0]["Dim"];
                            newRowQ["Dim"] = Convert.ToString(dimObj);

                            dtOpLin.Rows.Add(newRowQ);
                            // AcceptChanges marks the new row Unchanged before the table is handed
                            // to CreateWorkTaksLines.
                            dtOpLin.AcceptChanges();

                            using (db_conn conn = new db_conn(Name))
                            {
                                // Tracking starts before the lines are written, and each outcome
                                // below ends it with either CommitTransAction or RollBackTracking.
                                SqlTracking.StartTracking();
                                // Both BilagsType and BilagsNr are parsed with int.Parse, so a
                                // header without a numeric value throws here and the row fails.
                                bool workTaskAdded = false;
                                try
                                {
                                    workTaskAdded = Landaro.Functions.WoFunctions.CreateWorkTaksLines(dtOp, int.Parse(dtOp.Rows[0]["BilagsType"].ToString()), int.Parse(dtOp.Rows[0]["BilagsNr"].ToString()), dtOpLin,                                    SqlConnectTranactionsType.newSQLConnection, true, conn);
                                }
                                catch
                                { }
                                // workTaskAdded stays false if CreateWorkTaksLines throws, which
                                // sends the row to the rollback branch and flags it.
                                if (workTaskAdded)
                                {
                                    bool endWOByClosing = false;
                                    // If end_work_order_by_book isn't a readable boolean, TryParse
                                    // leaves false and the work order is not closed.
                                    bool.TryParse(_drBook["end_work_order_by_book"].ToString(), out endWOByClosing);

                                    //wo is closed

                                    if (endWOByClosing)
                                    {
                                        try
                                        {
                                            // The header's OpgStatus is changed and saved through
                                            // DoUpdateTA on sqlTransactiontrackingConnection and
                                            // Transaction before the commit; if the update or the
                                            // commit throws, tracking is rolled back and the row
                                            // is flagged instead of marked posted.
                                            dtOp.Rows[0]["OpgStatus"] = 5;
                                            int UpdateOPGHDOK = DbFunctionsAll.DoUpdateTA(dtOp, 0, 1, true, "id",                                                sqlTransactiontrackingConnection, Transaction);

                                            SqlTracking.CommitTransAction();

                                            _drBook["registered"] = true;
                                            _drBook["invoiced"] = true;
                                            _drBook["postThisNow"] = true;
                                            _drBook["postedByUser"] = true;
                                            _drBook["postedByUserId"] = GlobalVar._CurrentUserId;
                                        }
                                        catch
                                        { SqlTracking.RollBackTracking(); _BogforOKSomeLinesFail = true; }
                                    }
                                    else
                                    {
                                        // Without closing, only the lines are committed and the
                                        // row is marked posted.
                                        SqlTracking.CommitTransAction();

                                        _drBook["registered"] = true;
                                        _drBook["invoiced"] = true;
                                        _drBook["postThisNow"] = true;
                                        _drBook["postedByUser"] = true;
                                        _drBook["postedByUserId"] = GlobalVar._CurrentUserId;
                                    }
                                }
                                else
                                { SqlTracking.RollBackTracking(); _BogforOKSomeLinesFail = true; }
                            }
                        }
                    }
                    else
                    {
                        // Header not found: the row is flagged and its text prefixed with "* ".
                        // Every "* " in the text is removed first, so a row that fails again keeps
                        // a single star: "* Montage" becomes "Montage" and then "* Montage".
                        // Posting of the other rows carries on after the message.
                        _BogforOKSomeLinesFail = true;

                        string tBlekst3 = _drBook["description"].ToString();
                        if (tBlekst3.StartsWith("* "))
                        {
                            tBlekst3 = tBlekst3.Replace("* ", "");
                        }
                        _drBook["description"] = "* " + tBlekst3;

                        MessageBoxLandaro.Show("Fejl i arbejdsordre bogføring!", "Arbejdsordre " + ifid + " findes ikke!" + "\n\nBogføring fortsætter, men denne linje markeres med * og bogføres ikke!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (line_invoiceType == MedarbejderInvoceLineTypes.Faktura)
                {
                    // Invoice lines need a temp invoice header id in hvd_id; with 0 or a
                    // non-numeric value nothing happens and the row stays unposted without being
                    // flagged.
                    DataTable dtInv = new DataTable();
                    DataTable dtInvNew = new DataTable();
                    DataTable dtInvLin = Landaro.Functions.GlobalFunctionsFunc.CreateOpgaveLineDataTable();

                    #region Add to invoce

                    int fromHovID = 0;
                    int.TryParse(_drBook["hvd_id"].ToString(), out fromHovID);
                    if (fromHovID > 0)
                    {
                        using (db_conn conn = new db_conn())
                        {
                            dtInv = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(fromHovID, conn.da);
                        }

                        if (dtInv.Rows.Count >= 1)
                        {
                            string item_id = _drBook["product_no"].ToString();
                            string description = "";
                            string note = "";
                            decimal unitPrice = new decimal(0.00);
                            MedarbejderLineTypes line_type = (MedarbejderLineTypes)_drBook["line_type"];


                            if (line_type == MedarbejderLineTypes.Medarbejder)
                            {
                                DataTable dt_p = new DataTable();
                                // Unlike the work-order branch, employee_id is parsed with
                                // int.Parse here, so an empty or non-numeric id throws out of this
                                // method.
                                DataTable dt_m = DBMedarbejderFunc.GetMedarbejder(int.Parse(_drBook["employee_id"].ToString()));
                                if (dt_m.Rows.Count == 1)
                                {
                                    item_id = dt_m.Rows[0]["product_no"].ToString();

                                    if (item_id != "")
                                    {
                                        // Here the product is looked up by number alone, with no
                                        // company argument; a miss sets both _BogforOK false and
                                        // the fail flag.
                                        dt_p = DBVareFunc.GetVareByVareNr(item_id);
                                        // An unknown product number marks the row as failed.
                                        if (dt_p.Rows.Count != 0)
                                            description = dt_p.Rows[0]["Navn"].ToString();
                                        else
                                        {
                                            _BogforOK = false;
                                            _BogforOKSomeLinesFail = true;
                                        }
                                    }
                                }

                                if (_drBook["description"].ToString() != description)
                                    description = description + Environment.NewLine + _drBook["description"].ToString();
                                if (_drBook["descriptionMore"].ToString() != "")
                                    description = description + Environment.NewLine + _drBook["descriptionMore"].ToString();

                                // Same price rule as for work orders: Sales_Price is used only
                                // when the employee has no product number, and the StdSalg
                                // fallback needs exactly one product row.
                                if (item_id == "" && _drBook["employee_id"].ToString() != "")
                                {
                                    if (dt_m.Rows.Count == 1)
                                    {
                                        unitPrice = new decimal(0.00);
                                        decimal.TryParse(dt_m.Rows[0]["Sales_Price"].ToString(), out unitPrice);

                                        if (unitPrice == new decimal(0.00))
                                        {
                                            if (dt_p.Rows.Count == 1)
                                            {
                                                unitPrice = new decimal(0.00);
                                                decimal.TryParse(dt_p.Rows[0]["StdSalg"].ToString(), out unitPrice);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (line_type == MedarbejderLineTypes.Ekstrarer)
                            {
                                description = _drBook["description"].ToString();

                                unitPrice = new decimal(0.00);
                                decimal.TryParse(_drBook["sales_price"].ToString(), out unitPrice);

                            }

                            if (description == "")
                                description = _drBook["description"].ToString();
                            if(note=="")
                                note = _drBook["internal_note"].ToString();

                            // Same line layout as the work-order line, except that no Dim is set.
                            DataRow newRowQ = dtInvLin.NewRow();
                            newRowQ["VareNr"] = item_id;
                            newRowQ["LineType"] = (int)LinieTyper.Vare;
                            newRowQ["Tekst"] = description;
                            newRowQ["Antal"] = _drBook["quantity"];
                            newRowQ["Pris"] = unitPrice;
                            newRowQ["RabatPct"] = new decimal(0.00);
                            newRowQ["LineDate"] = _drBook["start_datetime"];
                            newRowQ["came_from"] = "KL";
                            newRowQ["Avance"] = new decimal(0.00);
                            newRowQ["list_price"] = new decimal(0.00);
                            newRowQ["KostPris"] = new decimal(0.00);
                            newRowQ["note"] = note;
                            dtInvLin.Rows.Add(newRowQ);
                            dtInvLin.AcceptChanges();

                            // The employee product must have been found and the header id and
                            // number must be positive, or no line is written; a BilagsType that
                            // doesn't parse becomes 0 and still passes the -1 check. When only the
                            // header values fail, the row is not flagged.
                            int hovID = 0; int.TryParse(dtInv.Rows[0]["id"].ToString(), out hovID);
                            int hovType = -1; int.TryParse(dtInv.Rows[0]["BilagsType"].ToString(), out hovType);
                            int bilags_nr = 0; int.TryParse(dtInv.Rows[0]["BilagsNr"].ToString(), out bilags_nr);
                            if (_BogforOK && hovID > 0 && hovType != -1 && bilags_nr > 0)
                            {
                                bool inv_betalt = false;

                                SqlTracking.StartTracking();

                                // Unlike the work-order call, this one passes
                                // existingSQLConnection and no db_conn; success commits the
                                // tracking and marks the row posted, failure rolls it back and
                                // flags the row.
                                bool invoceHovedAndLinesAdded = Landaro.Functions.SalesFunctions.CreateInvoceLines_FAKLIN_TMP(dtInv, hovType, bilags_nr, hovID, dtInvLin, SqlConnectTranactionsType.existingSQLConnection,                                    out inv_betalt, true);

                                if (invoceHovedAndLinesAdded)
                                {
                                    SqlTracking.CommitTransAction();

                                    _drBook["registered"] = true;
                                    _drBook["invoiced"] = true;
                                    _drBook["postThisNow"] = true;
                                    _drBook["postedByUser"] = true;
                                    _drBook["postedByUserId"] = GlobalVar._CurrentUserId;
                                }
                                else
                                {
                                    _BogforOKSomeLinesFail = true;
                                    SqlTracking.RollBackTracking(); 
                                }
                            }
                        }
                        else
                        {
                            // Invoice header not found: same star marking and message as for a
                            // missing work order, with the hvd_id value in the text.
                            _BogforOKSomeLinesFail = true;

                            string tBlekst3 = _drBook["description"].ToString();
                            if (tBlekst3.StartsWith("* "))
                            {
                                tBlekst3 = tBlekst3.Replace("* ", "");
                            }
                            _drBook["description"] = "* " + tBlekst3;

                            MessageBoxLandaro.Show("Fejl i faktura bogføring!", "Faktura " + fromHovID + " findes ikke!" + "\n\nBogføring fortsætter, men denne linje markeres med * og bogføres ikke!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    #endregion
                }
            }
        }

        #endregion

        #region Standardfunktioner

        /// <summary>
        /// Every item collapses the splitter first; apart from "Punkt2", which shows a
        /// missing-licence message, each key only breaks and does nothing else.
        /// </summary>
        private void ultraExplorerBarLeft_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            ultraSplitter1.Collapsed = true;

            switch (e.Item.Key)
            {
                case "Balance":
                    break;
                case "Resultatopgørelse":
                    break;
                case "Finanskontospecifikation":
                    break;
                case "Momsangivelse":
                    break;
                case "Årsafslutning":
                    break;
                case "Regnskab Årsafslutning":
                    break;
                case "Faste konti":
                    break;
                case "Nummerserier":
                    break;
                case "Regnskabsopsætning":
                    break;
                case "Regnskab Perioder":
                    break;
                case "Budgetter":
                    break;
                case "Dimensioner":
                    break;
                case "Punkt2":
                    MessageBox.Show("Mangler licens til dette menupunkt", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "PrintGrid":
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Leaving the explorer bar collapses the splitter as well.
        /// </summary>
        private void ultraExplorerBarLeft_Leave(object sender, EventArgs e)
        {
            ultraSplitter1.Collapsed = true;
        }
        #endregion

        #region Beregninger
        /// <summary>
        /// Each tick adds _addSpan to _startSpan and shows it from the largest non-zero unit down:
        /// 75 seconds shows as "01:15", 2 hours 5 minutes as "02:05:00", under a minute only the
        /// seconds such as "07", and a day or more as days:hours:minutes:seconds.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            _startSpan += _addSpan;
            if (_startSpan.Days > 0)
                lMedgaetTid.Text = "Medgået tid: " + _startSpan.ToString(@"dd\:hh\:mm\:ss");
            else if (_startSpan.Hours > 0)
                lMedgaetTid.Text = "Medgået tid: " + _startSpan.ToString(@"hh\:mm\:ss");
            else if (_startSpan.Minutes > 0)
                lMedgaetTid.Text = "Medgået tid: " + _startSpan.ToString(@"mm\:ss");
            else
                lMedgaetTid.Text = "Medgået tid: " + _startSpan.ToString(@"ss");
        }
        #endregion

        #region Medarbejder events

        /// <summary>
        /// Rebuilds the end moment from the end date editor's date and the end time editor's time
        /// of day. An end earlier than the full start value is moved to the next day: start 22:00
        /// on the 1st with end 02:00 on the 1st becomes end 02:00 on the 2nd, giving 4 hours. The
        /// same DateTime is then written to both end editors.
        /// </summary>
        private void tbTimeEnd_Validating(object sender, CancelEventArgs e)
        {
            if (!tbTimeEnd.ReadOnly)
            {
                TimeSpan TimeEnd = tbTimeEnd.DateTime.TimeOfDay;
                DateTime DateEnd = tbDateEnd.DateTime;
                DateEnd = DateEnd.Date;
                DateEnd = DateEnd.Add(TimeEnd);

                if (DateEnd < tbTimeStart.DateTime)
                {
                    DateEnd = DateEnd.AddDays(1);
                }

                tbDateEnd.DateTime = DateEnd;
                tbTimeEnd.DateTime = DateEnd;

                // Both hour boxes get the same total, rounded to two decimals with the current
                // culture's separator; 4.5 hours shows as 4.50 or 4,50.
                if (tbTimeEnd.Value != null && tbTimeStart.Value != null)
                {
                    TimeSpan timeSpan;
                    timeSpan = tbTimeEnd.DateTime - tbTimeStart.DateTime;

                    tbCountTime.Text = Convert.ToDecimal(timeSpan.TotalHours).ToString("0.00");
                    tbCountTimeReal.Text = Convert.ToDecimal(timeSpan.TotalHours).ToString("0.00");
                }
            }
        }

        /// <summary>
        /// Mirror of the end handler for the start fields. If the end lies before the new start,
        /// only tbTimeEnd is moved one day ahead and tbDateEnd is left as it is; a single day is
        /// added whatever the gap.
        /// </summary>
        private void tbTimeStart_Validating(object sender, CancelEventArgs e)
        {
            if (!tbTimeStart.ReadOnly)
            {
                TimeSpan TimeStart = tbTimeStart.DateTime.TimeOfDay;
                DateTime DateStart = tbDateStart.DateTime;
                DateStart = DateStart.Date;
                DateStart = DateStart.Add(TimeStart);

                if (tbTimeEnd.DateTime < DateStart)
                {
                    tbTimeEnd.DateTime = tbTimeEnd.DateTime.AddDays(1);
                }

                tbDateStart.DateTime = DateStart;
                tbTimeStart.DateTime = DateStart;
                if (tbTimeEnd.Value != null && tbTimeStart.Value != null)
                {
                    TimeSpan timeSpan;
                    timeSpan = tbTimeEnd.DateTime - tbTimeStart.DateTime;

                    tbCountTime.Text = Convert.ToDecimal(timeSpan.TotalHours).ToString("0.00");
                    tbCountTimeReal.Text = Convert.ToDecimal(timeSpan.TotalHours).ToString("0.00");
                }
            }
        }

        /// <summary>
        /// Acts only when both time editors are editable. It rebuilds start and end from their date
        /// and time editors, adds one day to an end earlier than the start, and writes the results
        /// back to all four editors before recalculating the hours.
        /// </summary>
        private void Time_Validating(object sender, CancelEventArgs e)
        {
            if (!tbTimeStart.ReadOnly && !tbTimeEnd.ReadOnly)
            {
                TimeSpan TimeStart = tbTimeStart.DateTime.TimeOfDay;
                DateTime DateStart = tbDateStart.DateTime.Date;
                TimeSpan TimeEnd = tbTimeEnd.DateTime.TimeOfDay;
                DateTime DateEnd = tbDateEnd.DateTime.Date;

                DateTime dtTimeStart = DateStart.Add(TimeStart);
                DateTime dtTimeEnd = DateEnd.Add(TimeEnd);

                if (dtTimeEnd < dtTimeStart)
                    dtTimeEnd = dtTimeEnd.AddDays(1);

                tbDateStart.DateTime = dtTimeStart;
                tbTimeStart.DateTime = dtTimeStart;
                tbDateEnd.DateTime = dtTimeEnd;
                tbTimeEnd.DateTime = dtTimeEnd;

                if (tbTimeStart.Value != null && tbTimeEnd.Value != null)
                {
                    TimeSpan timeSpan;
                    timeSpan = tbTimeEnd.DateTime - tbTimeStart.DateTime;

                    tbCountTime.Text = Convert.ToDecimal(timeSpan.TotalHours).ToString("0.00");
                    tbCountTimeReal.Text = Convert.ToDecimal(timeSpan.TotalHours).ToString("0.00");
                }
            }
        }

        /// <summary>
        /// Selecting the whole text on entry lets a typed start time replace the old value.
        /// </summary>
        private void tbTimeStart_Enter(object sender, EventArgs e)
        {
            tbTimeStart.SelectAll();
        }

        /// <summary>
        /// Same for the end time editor, so typing overwrites rather than inserts.
        /// </summary>
        private void tbTimeEnd_Enter(object sender, EventArgs e)
        {
            tbTimeEnd.SelectAll();
        }

        #endregion

    }
}
