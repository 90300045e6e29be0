/*
 * Remaps id columns inside the active company (Utilities.GlobalVar.ActiveId) so that they match
 * records of another company picked in CbCopyCompanyFromCompany. Five handlers read that company
 * number and refuse to run when it is missing, zero or equal to the active company. They load
 * records of both companies, pair them by name fields and issue one UPDATE per pair and target
 * table through a DAL.db_conn created for the handler. Progress goes through the shared
 * _runWaitForm field, which each progress-showing handler creates, shows and closes itself. The
 * warehouse handler instead writes one default location into every listed table, and the last two
 * handlers only delegate to Functions._temp_code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro
{
    public partial class DataBase_check : Form
    {
        /// <summary>
        /// Pairs the selected company's sales persons with the active company's when Name and
        /// Username both match, then rewrites each listed column from the selected company's Id to
        /// the active company's Id. Only Medarbejder rows with Type "1" take part.
        /// </summary>
        private void BtnChangeSalesPersons_Click(object sender, EventArgs e)
        {
            // The connection lives for the whole handler and is passed to update_Tbl for every
            // UPDATE.
            using (DAL.db_conn con1 = new DAL.db_conn())
            {
                // Starts at 0, so a null or non-numeric combo value fails the guard below. For
                // example, a value of "12" gives 12, while "abc" leaves 0.
                int CompanyFrom = 0;
                if (CbCopyCompanyFromCompany.Value != null)
                    int.TryParse(Convert.ToString(CbCopyCompanyFromCompany.Value), out CompanyFrom);            

                // The source must be a positive company number different from the active one.
                // Otherwise the else branch shows a message and nothing is changed.
                if (CompanyFrom > 0 && CompanyFrom != Utilities.GlobalVar.ActiveId)
                {
                    _runWaitForm = new Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Rydder op i sælgere", 5);

                    // Each tuple is (table name, flag, column name). Item1 and Item3 are spliced
                    // straight into the UPDATE text, so each entry must name an existing table and
                    // its sales-person column; ServiceKartotek uses a different column name.
                    // Covering another table means adding one entry here.
                    List<Tuple<string, bool, string>> lst = new List<Tuple<string, bool, string>>();
                    lst.Add(new Tuple<string, bool, string>("CRMContacts", true, "sales_person"));
                    lst.Add(new Tuple<string, bool, string>("Debitor", true, "sales_person"));
                    lst.Add(new Tuple<string, bool, string>("FAKHVD", true, "sales_person"));
                    lst.Add(new Tuple<string, bool, string>("FAKHVD_TMP", true, "sales_person"));
                    lst.Add(new Tuple<string, bool, string>("OPGHVD", true, "sales_person"));
                    lst.Add(new Tuple<string, bool, string>("OPGHVD_TMP", true, "sales_person"));
                    lst.Add(new Tuple<string, bool, string>("ServiceKartotek", true, "SalesPerson"));

                    // The finally block closes the wait form even when creating the context or
                    // loading employees throws.
                    try
                    {
                    // Employees are read through the Entity Framework context, while the updates
                    // go through con1.
                    using (Utilities.EF.LandaroStdDirectoriesEntities context = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        // Both lists are materialised with ToList, so the pairing below runs in
                        // memory without further queries per employee.
                        List<Utilities.EF.Medarbejder> ListSalesPerson_All_From = context.Medarbejder.Where(w => w.Company == CompanyFrom && w.Type == "1").ToList<Utilities.EF.Medarbejder>();
                        List<Utilities.EF.Medarbejder> ListSalesPerson_All_To = context.Medarbejder.Where(w => w.Company == Utilities.GlobalVar.ActiveId && w.Type == "1").ToList<Utilities.EF.Medarbejder>();

                        try
                        {
                            // Walks the active company's sales persons and skips any that have no
                            // counterpart in the selected company. If two source rows share Name
                            // and Username, FirstOrDefault takes the first one returned.
                            foreach (Utilities.EF.Medarbejder SingleSalesPersonTo in ListSalesPerson_All_To)
                            {
                                int SalesPersonToId = Convert.ToInt32(SingleSalesPersonTo.Id);
                                // String == compares ordinally and is case-sensitive, so "Hansen"
                                // and "hansen" do not pair, while two null names do.
                                Utilities.EF.Medarbejder SingleSalesPersonFrom = ListSalesPerson_All_From.Where(w => w.Name == SingleSalesPersonTo.Name && w.Username == SingleSalesPersonTo.Username).FirstOrDefault();


                                if (SingleSalesPersonFrom!=null)
                                {
                                    int SalesPersonFromId = Convert.ToInt32(SingleSalesPersonFrom.Id);

                                    // Example: selected-company Id 7 and active-company Id 42 give
                                    // "UPDATE Debitor SET sales_person = 42 WHERE (Company =
                                    // active) AND (sales_person = 7)", repeated for each table in
                                    // lst. Updates run one at a time, so a row set to 42 can be
                                    // matched again by a later pair whose source Id is 42.
                                    foreach (Tuple<string, bool, string> dm in lst)
                                    {
                                        _runWaitForm.SetLoaderText("Retter sælger " + SalesPersonFromId.ToString() + " til " + SalesPersonToId.ToString() + " i " + dm.Item1);
                                        // A failing UPDATE on one table shows an information box,
                                        // and the loop carries on with the next table and pair.
                                        try
                                        {
                                            string strQuery = "";
                                            strQuery = "UPDATE " + dm.Item1 + " SET " + dm.Item3 + " = " + SalesPersonToId.ToString() + " WHERE (Company = " + Utilities.GlobalVar.ActiveId.ToString() + ") AND (" + dm.Item3 + " = " + SalesPersonFromId.ToString() + ") ";
                                            con1.update_Tbl(strQuery, con1);
                                        }
                                        catch (Exception ex)
                                        {
                                            Utilities.LandaroMessageBox.Show("Ingen poster i " + dm.Item1 + " er blevet opdateret!. Kørslen forsætter med næste tabel.", "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                    }
                    }
                    finally
                    {
                    _runWaitForm.SetLoaderText("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);
                    }
                }
                else
                    Utilities.LandaroMessageBox.Show("Fra regnskab og aktive regnskab skal være forskellig fra hinanden");
            }
        }


        /// <summary>
        /// Pairs payment-method rows of the two companies by equal Navn and rewrites
        /// Debitor.IndBetalingsId for the active company.
        /// </summary>
        private void BtnChangePaymentMethod_Click(object sender, EventArgs e)
        {
            // Same parsing rule as the sales-person handler: null or non-numeric input leaves 0
            // and is rejected below.
            int CompanyFrom = 0;
            if (CbCopyCompanyFromCompany.Value != null)
                int.TryParse(Convert.ToString(CbCopyCompanyFromCompany.Value), out CompanyFrom);            

            if (CompanyFrom > 0 && CompanyFrom != Utilities.GlobalVar.ActiveId)
            {
                // The connection is created only after the guard passes, so a rejected company
                // opens nothing.
                using (DAL.db_conn  con1 = new DAL.db_conn())
                {
                    try
                    {
                        // The wait form is created inside the try, so a failure while loading is
                        // reported by the catch below.
                        _runWaitForm = new Utilities.Loader.WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Rydder op i Debitor indbetallingsmåde", 5);

                        // Going by the arguments, the list named _From holds the active company's
                        // payment methods and the list named _To holds the selected company's. The
                        // UPDATE writes the active company's Id over the selected company's Id.
                        DataTable dtDebtorPaymentId_All_From = new DataTable();
                        dtDebtorPaymentId_All_From = DAL.db_debitor_func.get_debitor_indbetal_all(con1.da, Utilities.GlobalVar.ActiveId);

                        DataTable dtDebtorPaymentId_All_To = new DataTable();
                        dtDebtorPaymentId_All_To = DAL.db_debitor_func.get_debitor_indbetal_all(con1.da, CompanyFrom);

                        // Field<int> throws on a DBNull Id, which ends the whole run in the catch
                        // with the exception text. Field<string> yields null for a DBNull Navn or
                        // Beskrivelse.
                        var ListDebtorPaymentId_All_From = dtDebtorPaymentId_All_From.AsEnumerable().Select(o => new {
                            Id = o.Field<int>("Id"),
                            Navn = o.Field<string>("Navn"),
                            Beskrivelse = o.Field<string>("Beskrivelse") }).ToList();

                        var ListDebtorPaymentId_All_To = dtDebtorPaymentId_All_To.AsEnumerable().Select(o => new {
                            Id = o.Field<int>("Id"),
                            Navn = o.Field<string>("Navn"),
                            Beskrivelse = o.Field<string>("Beskrivelse") }).ToList();                        

                        // Example: an active-company method Id 3 named "Giro" and a
                        // selected-company method Id 11 named "Giro" give "UPDATE Debitor SET
                        // IndBetalingsId = 3 WHERE (Company = active) AND (IndBetalingsId = 11)".
                        foreach (var Item in ListDebtorPaymentId_All_From)
                        {
                            // Rows are matched on Navn alone, and only the first match is used.
                            var CurrentDebtorPaymentId_To = ListDebtorPaymentId_All_To.Where(rr => rr.Navn == Item.Navn).FirstOrDefault();

                            // Methods without a same-named counterpart leave Debitor untouched.
                            if (CurrentDebtorPaymentId_To != null)
                            {
                                _runWaitForm.SetLoaderText("Retter Debitor indbetallingsmåde fra " + CurrentDebtorPaymentId_To.Id.ToString() + " til " + Item.Id.ToString() + " i Debitor");
                                string strQuery = "UPDATE Debitor SET IndBetalingsId = " + Item.Id.ToString() + " WHERE (Company = " + Utilities.GlobalVar.ActiveId.ToString() + ") AND (IndBetalingsId = " + CurrentDebtorPaymentId_To.Id.ToString() + ") ";
                                con1.update_Tbl(strQuery, con1);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception, including one from update_Tbl, stops the remaining pairs.
                        // This handler does not undo updates already issued.
                        Utilities.LandaroMessageBox.Show(ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // These lines run after the using block has disposed the connection, whether or
                // not the try succeeded.
                _runWaitForm.SetLoaderText("Done..", 100);
                _runWaitForm.CloseWaitForm(500);
            }
            else
                Utilities.LandaroMessageBox.Show("Fra regnskab og aktive regnskab skal være forskellig fra hinanden");

        }

        /// <summary>
        /// Uses the same pairing as the sales-person handler, but for the columns in lst and
        /// without the Type filter on Medarbejder, so every employee of both companies is
        /// considered.
        /// </summary>
        private void BtnChangeWoResponsible_Click(object sender, EventArgs e)
        {
            using (DAL.db_conn con1 = new DAL.db_conn())
            {
                // A null, empty or non-numeric combo value leaves 0, which the guard below
                // rejects.
                int CompanyFrom = 0;
                if (CbCopyCompanyFromCompany.Value != null)
                    int.TryParse(Convert.ToString(CbCopyCompanyFromCompany.Value), out CompanyFrom);            

                // Any other company number runs the remap; equal or non-positive numbers only show
                // the message.
                if (CompanyFrom > 0 && CompanyFrom != Utilities.GlobalVar.ActiveId)
                {
                    _runWaitForm = new Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Rydder op i ansvarlig", 5);

                    // The tuple layout is the same as in the sales-person list: Item1 is the table
                    // and Item3 the column. ServiceKartotek uses OurResponsible instead of
                    // OpgAnsvarlig.
                    List<Tuple<string, bool, string>> lst = new List<Tuple<string, bool, string>>();
                    lst.Add(new Tuple<string, bool, string>("OPGHVD", true, "OpgAnsvarlig"));
                    lst.Add(new Tuple<string, bool, string>("OPGHVD_TMP", true, "OpgAnsvarlig"));
                    lst.Add(new Tuple<string, bool, string>("ServiceKartotek", true, "OurResponsible"));

                    using (Utilities.EF.LandaroStdDirectoriesEntities context = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        // With no Type filter, employees of every type can pair, as long as Name
                        // and Username match.
                        List<Utilities.EF.Medarbejder> ListResponsibles_All_From = context.Medarbejder.Where(w => w.Company == CompanyFrom).ToList<Utilities.EF.Medarbejder>();
                        List<Utilities.EF.Medarbejder> ListResponsibles_All_To = context.Medarbejder.Where(w => w.Company == Utilities.GlobalVar.ActiveId).ToList<Utilities.EF.Medarbejder>();

                        try
                        {
                            // Each active-company employee is looked up in the selected company's
                            // list. Employees without a match are skipped, and with duplicates the
                            // first match wins.
                            foreach (Utilities.EF.Medarbejder SingleResponsiblesToo in ListResponsibles_All_To)
                            {
                                int SResponsibleToId = Convert.ToInt32(SingleResponsiblesToo.Id);
                                Utilities.EF.Medarbejder SingleResponsiblesFrom = ListResponsibles_All_From.Where(w => w.Name == SingleResponsiblesToo.Name && w.Username == SingleResponsiblesToo.Username).FirstOrDefault();

                                if (SingleResponsiblesFrom != null)
                                {
                                    int SResponsibleFromId = Convert.ToInt32(SingleResponsiblesFrom.Id);

                                    foreach (Tuple<string, bool, string> dm in lst)
                                    {
                                        _runWaitForm.SetLoaderText("Retter ansvarlig " + SResponsibleFromId.ToString() + " til " + SResponsibleToId.ToString() + " i " + dm.Item1);
                                        try
                                        {
                                            string strQuery = "";
                                            // Example: source Id 15 and active Id 60 give "UPDATE
                                            // OPGHVD SET OpgAnsvarlig = 60 WHERE (Company =
                                            // active) AND (OpgAnsvarlig = 15)", then the same for
                                            // OPGHVD_TMP and ServiceKartotek.
                                            strQuery = "UPDATE " + dm.Item1 + " SET " + dm.Item3 + " = " + SResponsibleToId.ToString() + " WHERE (Company = " + Utilities.GlobalVar.ActiveId.ToString() + ") AND (" + dm.Item3 + " = " + SResponsibleFromId.ToString() + ") ";
                                            con1.update_Tbl(strQuery, con1);
                                        }
                                        catch (Exception ex)
                                        {
                                            // Only the failing table is skipped, after an
                                            // information box; the remaining tables and pairs
                                            // still run.
                                            Utilities.LandaroMessageBox.Show("Ingen poster i " + dm.Item1 + " er blevet opdateret!. Kørslen forsætter med næste tabel.", "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                    }
                    // These lines are reached only when the employee queries above complete,
                    // because the try covers just the pairing loop.
                    _runWaitForm.SetLoaderText("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);
                }
                else
                    Utilities.LandaroMessageBox.Show("Fra regnskab og aktive regnskab skal være forskellig fra hinanden");
            }
        }

        /// <summary>
        /// Pairs debtor discount groups by DebitorDiscountGroup and rewrites DiscountGroupId in both Debitor and Vare
        /// for the active company.
        /// </summary>
        private void BtnChangeDiscountGroupId_Click(object sender, EventArgs e)
        {
            // A missing or non-numeric selection leaves 0 and is rejected by the guard.
            int CompanyFrom = 0;
            if (CbCopyCompanyFromCompany.Value != null)
                int.TryParse(Convert.ToString(CbCopyCompanyFromCompany.Value), out CompanyFrom);            

            if (CompanyFrom > 0 && CompanyFrom != Utilities.GlobalVar.ActiveId)
            {
                // One connection serves both the group lookups and every UPDATE of this run.
                using (DAL.db_conn con1 = new DAL.db_conn())
                {
                    try
                    {
                        _runWaitForm = new Utilities.Loader.WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Rydder op i rabatgrupper", 5);

                        // Going by the arguments, the _From table holds the active company's
                        // discount groups and the _To table the selected company's, despite the
                        // PaymentId names.
                        DataTable dtDebtorPaymentId_All_From = new DataTable();
                        dtDebtorPaymentId_All_From = DAL.db_price_discount_func.get_debtor_discount_groups(con1.da, Utilities.GlobalVar.ActiveId);

                        DataTable dtDebtorPaymentId_All_To = new DataTable();
                        dtDebtorPaymentId_All_To = DAL.db_price_discount_func.get_debtor_discount_groups(con1.da, CompanyFrom);


                        // Only Id and DebitorDiscountGroup are kept. A DBNull Id throws in
                        // Field<int> and ends the run in the catch.
                        var ListDebtorPaymentId_All_From = dtDebtorPaymentId_All_From.AsEnumerable().Select(o => new {
                            Id = o.Field<int>("Id"),
                            DebitorDiscountGroup = o.Field<string>("DebitorDiscountGroup") }).ToList();

                        var ListDebtorPaymentId_All_To = dtDebtorPaymentId_All_To.AsEnumerable().Select(o => new {
                            Id = o.Field<int>("Id"),
                            DebitorDiscountGroup = o.Field<string>("DebitorDiscountGroup") }).ToList();

                        // Example: active group Id 5 named "A" and selected group Id 20 named "A"
                        // set DiscountGroupId from 20 to 5 for the active company's rows in
                        // Debitor and then in Vare.
                        foreach (var item in ListDebtorPaymentId_All_From)
                        {
                            var CurrentDebtorPaymentId_To = ListDebtorPaymentId_All_To.Where(pm => pm.DebitorDiscountGroup == item.DebitorDiscountGroup).FirstOrDefault();

                            // Groups without an equally named counterpart in the selected company
                            // cause no update.
                            if (CurrentDebtorPaymentId_To != null)
                            {

                                _runWaitForm.SetLoaderText("Retter Debitor rabatgrupper fra " + CurrentDebtorPaymentId_To.Id.ToString() + " til " + item.Id.ToString() + " i Debitor");
                                string strQuery = "UPDATE Debitor SET DiscountGroupId = " + item.Id.ToString() + " WHERE (Company = " + Utilities.GlobalVar.ActiveId.ToString() + ") AND (DiscountGroupId = " + CurrentDebtorPaymentId_To.Id.ToString() + ") ";
                                con1.update_Tbl(strQuery, con1);

                                _runWaitForm.SetLoaderText("Retter Vare rabatgrupper fra " + CurrentDebtorPaymentId_To.Id.ToString() + " til " + item.Id.ToString() + " i Debitor");
                                // The same pair is applied to Vare, so a group Id changes in
                                // products as well as in debtors.
                                string strQuery1 = "UPDATE Vare SET DiscountGroupId = " + item.Id.ToString() + " WHERE (Company = " + Utilities.GlobalVar.ActiveId.ToString() + ") AND (DiscountGroupId = " + CurrentDebtorPaymentId_To.Id.ToString() + ") ";
                                con1.update_Tbl(strQuery1, con1);

                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception stops the remaining groups; updates already issued are not
                        // undone here.
                        Utilities.LandaroMessageBox.Show(ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Runs after the connection is disposed, on both the success and error paths.
                _runWaitForm.SetLoaderText("Done..", 100);
                _runWaitForm.CloseWaitForm(500);
            }
            else
                Utilities.LandaroMessageBox.Show("Fra regnskab og aktive regnskab skal være forskellig fra hinanden");

        }

        /// <summary>
        /// Sets the location column of every listed table to the active company's default location,
        /// for all of the active company's rows whatever their current value. It reads no source
        /// company, so it has no guard.
        /// </summary>
        private void BtnChangeToStdWarehouse_Click(object sender, EventArgs e)
        {
            using (DAL.db_conn con1 = new DAL.db_conn())
            {
                // The wait form is shown before the settings load, so it stays visible through the
                // whole run.
                _runWaitForm = new Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Rydder op i ansvarlig", 5);

                // Each tuple is (table name, flag, column name). Older tables use the column
                // Lokation and the inventory and mps tables use location_id; both are spliced into
                // the SQL text.
                List<Tuple<string, bool, string>> lst = new List<Tuple<string, bool, string>>();
                lst.Add(new Tuple<string, bool, string>("FAKLIN", true, "Lokation"));
                lst.Add(new Tuple<string, bool, string>("FAKLIN_HIS", true, "Lokation"));
                lst.Add(new Tuple<string, bool, string>("FAKLIN_TMP", true, "Lokation"));
                lst.Add(new Tuple<string, bool, string>("inven_counting", true, "Lokation"));
                lst.Add(new Tuple<string, bool, string>("Medarbejder", true, "Lokation"));
                lst.Add(new Tuple<string, bool, string>("OPGLIN", true, "Lokation"));
                lst.Add(new Tuple<string, bool, string>("OPGLIN_DEL", true, "Lokation"));
                lst.Add(new Tuple<string, bool, string>("OPGLIN_TMP", true, "Lokation"));
                lst.Add(new Tuple<string, bool, string>("PurchLine", true, "Lokation"));
                lst.Add(new Tuple<string, bool, string>("PurchLine_TMP", true, "Lokation"));
                lst.Add(new Tuple<string, bool, string>("Vare", true, "Lokation"));

                lst.Add(new Tuple<string, bool, string>("InvenJourEntries", true, "location_id"));
                lst.Add(new Tuple<string, bool, string>("InvenPosition", true, "location_id"));
                lst.Add(new Tuple<string, bool, string>("InvenProposal", true, "location_id"));
                lst.Add(new Tuple<string, bool, string>("InvenRegCalculate_settings", true, "location_id"));
                lst.Add(new Tuple<string, bool, string>("InvenSum", true, "location_id"));
                lst.Add(new Tuple<string, bool, string>("InvenTransactions", true, "location_id"));
                lst.Add(new Tuple<string, bool, string>("mps_line", true, "location_id"));
                lst.Add(new Tuple<string, bool, string>("mps_line_tmp", true, "location_id"));
                lst.Add(new Tuple<string, bool, string>("mps_table", true, "location_id"));
                lst.Add(new Tuple<string, bool, string>("mps_table_tmp", true, "location_id"));

                

                try
                {
                    // This call comes first because the loop then reads default_location from the
                    // same static class for each table.
                    Parameters.inventory_settings.get_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);

                    foreach (Tuple<string, bool, string> dm in lst)
                    {
                        _runWaitForm.SetLoaderText("Retter lagersted  til " + Parameters.inventory_settings.default_location.ToString() + " i " + dm.Item1);
                        try
                        {
                            string strQuery = "";
                            // Example: a default location of 4 gives "UPDATE Vare SET Lokation = 4
                            // WHERE (Company = active) ". With no condition on the old value,
                            // every active-company row in the table is rewritten.
                            strQuery = "UPDATE " + dm.Item1 + " SET " + dm.Item3 + " = "+ Parameters.inventory_settings.default_location.ToString()+ " WHERE (Company = " + Utilities.GlobalVar.ActiveId.ToString() + ") ";
                            con1.update_Tbl(strQuery, con1);
                        }
                        catch (Exception ex)
                        {
                            // A failure on one table is reported and the loop continues with the
                            // next table.
                            Utilities.LandaroMessageBox.Show("Ingen poster i " + dm.Item1 + " er blevet opdateret!. Kørslen forsætter med næste tabel.", "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }                    
                }
                catch (Exception ex)
                {
                    // Catches failures from get_settings or the loop itself, after which the
                    // remaining tables are not processed.
                    Utilities.LandaroMessageBox.Show(ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Reached after both the normal and the error path, so the wait form always
                // closes.
                _runWaitForm.SetLoaderText("Done..", 100);
                _runWaitForm.CloseWaitForm(500);
            }
        }

        /// <summary>
        /// Pairs stock positions of the two companies by name and rewrites Vare.InvenPosition_id for
        /// the active company.
        /// </summary>
        private void BtnChangeProductPosition_Click(object sender, EventArgs e)
        {
            // A null, empty or non-numeric combo value leaves 0, and the guard rejects it.
            int CompanyFrom = 0;
            if (CbCopyCompanyFromCompany.Value != null)
                int.TryParse(Convert.ToString(CbCopyCompanyFromCompany.Value), out CompanyFrom);            

            if (CompanyFrom > 0 && CompanyFrom != Utilities.GlobalVar.ActiveId)
            {
                // The connection is opened only once the company check has passed.
                using (DAL.db_conn con1 = new DAL.db_conn())
                {
                    try
                    {
                        _runWaitForm = new Utilities.Loader.WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Rydder op i rabatgrupper", 5);


                        DataTable dtDebtorPaymentId_All_Loc = new DataTable();
                        dtDebtorPaymentId_All_Loc = DAL.DBVareFunc.GetAllInvenPositions();

                        DataTable dtDebtorPaymentId_All_From = new DataTable();
                        // Going by the arguments, the _From table holds the active company's stock
                        // positions and the _To table the selected company's.
                        dtDebtorPaymentId_All_From = DAL.db_products_func.get_all_inven_position(con1.da, Utilities.GlobalVar.ActiveId);

                        DataTable dtDebtorPaymentId_All_To = new DataTable();
                        dtDebtorPaymentId_All_To = DAL.db_products_func.get_all_inven_position(con1.da, CompanyFrom);
                        
                        // Field<int> throws if Id or InvenLocation_id is DBNull, which ends the
                        // loop in the catch below.
                        var ListDebtorPaymentId_All_From = dtDebtorPaymentId_All_From.AsEnumerable().Select(o => new {
                            Id = o.Field<int>("Id"),
                            name = o.Field<string>("name"),
                            InvenLocation_id = o.Field<int>("InvenLocation_id") }).ToList();

                        var ListDebtorPaymentId_All_To = dtDebtorPaymentId_All_To.AsEnumerable().Select(o => new {
                            Id = o.Field<int>("Id"),
                            name = o.Field<string>("name"),
                            InvenLocation_id = o.Field<int>("InvenLocation_id") }).ToList();

                        // Example: active position Id 8 named "A1" and selected position Id 30
                        // named "A1" give "UPDATE Vare SET InvenPosition_id = 8 WHERE (Company =
                        // active) AND (InvenPosition_id = 30)".
                        foreach (var item in ListDebtorPaymentId_All_From)
                        {
                            // Positions are matched on name only. Id and InvenLocation_id are not
                            // compared.
                            var CurrentDebtorPaymentId_To = ListDebtorPaymentId_All_To.Where(pn => pn.name == item.name).FirstOrDefault();



                            // When several selected-company positions share a name, only the first
                            // returned is remapped.
                            if (CurrentDebtorPaymentId_To != null)
                            {
                                _runWaitForm.SetLoaderText("Retter Lokation fra " + CurrentDebtorPaymentId_To.Id.ToString() + " til " + item.Id.ToString() + " i Produktkartoteket");
                                string strQuery = "UPDATE Vare SET InvenPosition_id = " + item.Id.ToString() + " WHERE (Company = " + Utilities.GlobalVar.ActiveId.ToString() + ") AND (InvenPosition_id = " + CurrentDebtorPaymentId_To.Id.ToString() + ") ";
                                con1.update_Tbl(strQuery, con1);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                    }
                }
                // An exception in the block above ends the remaining positions without a message.
                // These lines then close the wait form.
                _runWaitForm.SetLoaderText("Done..", 100);
                _runWaitForm.CloseWaitForm(500);
            }
            else
                Utilities.LandaroMessageBox.Show("Fra regnskab og aktive regnskab skal være forskellig fra hinanden");

        }


        private void BtnChangeJobTypes_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Delegates to Functions._temp_code.SetRVOnWoTmpLines, passing no arguments and showing no
        /// wait form or company check.
        /// </summary>
        private void ultraButton34_Click(object sender, EventArgs e)
        {
            Functions._temp_code.SetRVOnWoTmpLines();
        }

        /// <summary>
        /// Delegates to Functions._temp_code.SetRVOnWoLines, passing no arguments. Any exception it
        /// throws is not caught here.
        /// </summary>
        private void ultraButton33_Click(object sender, EventArgs e)
        {
            Functions._temp_code.SetRVOnWoLines();
        }
    }
}
