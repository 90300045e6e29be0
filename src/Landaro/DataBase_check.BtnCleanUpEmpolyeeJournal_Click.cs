/*
 * Two button handlers on the DataBase_check form move data that refers to a source company, picked
 * in CbCopyCompanyFromCompany, onto the ids of the active company, GlobalVar.ActiveId.
 * BtnCleanUpEmpolyeeJournal_Click first points the active company's MedarbKladde rows at
 * active-company employees. It matches employees by name and username, then rewrites the active
 * company's Work_task_lines_Temp rows: employee, journal row, company, and the internal type or
 * order they point to. BtnChangeTaxCodes_Click pairs each active-company tax code with a
 * source-company code and rewrites the listed tables through raw SQL UPDATE statements. Both
 * handlers refuse a missing source company or one equal to the active company, and both report
 * progress through the shared _runWaitForm field.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Landaro.DataBase_check;


namespace Landaro
{
    public partial class DataBase_check : Form
    {
        /// <summary>
        /// Works in two passes. Each pass loads its rows into memory and edits the tracked
        /// entities, and SaveChanges writes them in batches. The first pass uses the
        /// LandaroStdDirectory context and the second uses ctxSalesOrders.
        /// </summary>
        private void BtnCleanUpEmpolyeeJournal_Click(object sender, EventArgs e)
        {
            // The wait form is created before the company check, so an invalid selection still
            // shows it briefly before it is closed at the end of the method.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Rydder op i Medarbejderkladde", 5);

            // Both entity contexts get their connection string through EF_Tools.ChangeConnStr and
            // are disposed when this block ends.
            using (LandaroSalesOrdersEntities ctxSalesOrders = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
            using (var LandaroStdDirectory = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // Stays 0 when the combo has no value or its value does not parse as an integer,
                // and 0 fails the check below.
                int CompanyFrom = 0;
                if (CbCopyCompanyFromCompany.Value != null)
                    int.TryParse(Convert.ToString(CbCopyCompanyFromCompany.Value), out CompanyFrom);

                // A source company must be chosen and must differ from the active one; otherwise
                // only the message in the else branch is shown.
                if (CompanyFrom > 0 && CompanyFrom != GlobalVar.ActiveId)
                {
                    // Every list here is read once with ToList, so later lookups are in-memory
                    // scans. The MedarbKladde entities in KladdeTo stay tracked by
                    // LandaroStdDirectory, so editing them in memory is enough for SaveChanges.
                    var EmployeesFrom = LandaroStdDirectory.Medarbejder.Where(w => w.Company == CompanyFrom).ToList();
                    var EmployeesTo = LandaroStdDirectory.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                    var MedarbejderTidsreg = LandaroStdDirectory.MedarbKladde.Where(w => w.Company == CompanyFrom).ToList();
                    var KladdeTo = LandaroStdDirectory.MedarbKladde.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                    // Batch size for the first pass is a tenth of the Medarbejder row count over
                    // all companies (the count has no company filter), rounded away from zero. For
                    // example, 1,234 rows gives 123.4, so 123, and 15 gives 1.5, so 2. Fewer than
                    // five rows rounds to 0, so a save runs after every employee.
                    int count = 0, saveCount = 0; double intSaveCount = Math.Round((double)LandaroStdDirectory.Medarbejder.Count() / 10, 0, MidpointRounding.AwayFromZero);

                    //Sætter nye medarbejder id i kladden

                    foreach (var SingleEmployeeFrom in EmployeesFrom)
                    {
                        // For each source employee, the target is the first active-company
                        // employee with the same Name and Username, or failing that the first with
                        // the same Username only.
                        Medarbejder EmplyeeTo;

                        // Progress shows count of EmployeesFrom.Count; count is incremented after
                        // being passed.
                        wait_form.set_counter(count++, EmployeesFrom.Count, ref _runWaitForm, "Sætter nye medarbejder id i kladden (", ")");
                        //new database - update to employeeid
                        EmplyeeTo = EmployeesTo.Where(w => w.Name == SingleEmployeeFrom.Name && w.Username == SingleEmployeeFrom.Username).FirstOrDefault();
                        // The username-only fallback still finds an employee whose name was
                        // changed in the active company.
                        if (EmplyeeTo == null) EmplyeeTo = EmployeesTo.Where(w => w.Username == SingleEmployeeFrom.Username).FirstOrDefault();
                        if (EmplyeeTo != null)
                        {
                            // Every active-company journal row still holding the source employee's
                            // id is given the target employee's id. This changes only entities in
                            // memory until the next SaveChanges.
                            KladdeTo.Where(w => w.MedarbejderId == SingleEmployeeFrom.Id).ToList().ForEach(a => a.MedarbejderId = EmplyeeTo.Id);

                            // Only matched employees count toward the batch, but the size check
                            // below runs on every iteration.
                            saveCount++;
                        }

                        if (saveCount >= intSaveCount)
                        {
                            saveCount = 0;
                            LandaroStdDirectory.SaveChanges();
                        }
                    }
                    // Writes whatever the last, partial batch left unsaved.
                    LandaroStdDirectory.SaveChanges();

                    _runWaitForm.SetLoaderText("Henter Data: Medarbejderkladde");
                    // The time-registration lines are loaded only for the active company; these
                    // are the rows the second pass rewrites.
                    var work_Task_Lines = ctxSalesOrders.Work_task_lines_Temp.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    // Both journal lists are read again after the save, so the second pass sees
                    // the ids remapped by the first pass.
                    MedarbejderTidsreg = LandaroStdDirectory.MedarbKladde.Where(w => w.Company == CompanyFrom).ToList();
                    KladdeTo = LandaroStdDirectory.MedarbKladde.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                    _runWaitForm.SetLoaderText("Henter Data: Salgsordre");
                    var SalesOrders = ctxSalesOrders.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    var SalesOrdersArchived = ctxSalesOrders.FAKHVD.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    _runWaitForm.SetLoaderText("Henter Data: Arbejdsordre");
                    var WorkOrders = ctxSalesOrders.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    var WorkOrdersArchived = ctxSalesOrders.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    _runWaitForm.SetLoaderText("Henter Data: Interne typer");
                    var InternTypeFrom = LandaroStdDirectory.MedarbInternType.Where(w => w.Company == CompanyFrom).ToList();
                    var InternTypeTo = LandaroStdDirectory.MedarbInternType.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                    // The second pass saves ctxSalesOrders every 500 lines instead of using the
                    // computed batch size.
                    count = 0; saveCount = 0; intSaveCount = 500;

                    foreach (var SingleTimeReg in work_Task_Lines)
                    {
                        try
                        {

                            wait_form.set_counter(count++, work_Task_Lines.Count, ref _runWaitForm, "Retter mmedarbejderkladde registreringer (", ")");
                            int employee_id;
                            // The employee id starts from the line's own employee_id and is 0 if
                            // that value does not parse.
                            int.TryParse(Convert.ToString(SingleTimeReg.employee_id), out employee_id);

                            /// Først medarbejder id
                            /// tjekker om der er er noget i KladdeId feltet
                            var singleRegistration = MedarbejderTidsreg.Where(w => w.Id == SingleTimeReg.KladdeId).FirstOrDefault();
                            if (singleRegistration != null)
                                int.TryParse(Convert.ToString(singleRegistration.MedarbejderId), out employee_id);


                            // Only lines whose employee belongs to the source company are
                            // remapped; lines with other or unknown employees keep their employee
                            // fields.
                            var EmplyeeFrom = EmployeesFrom.Where(w => w.Id == employee_id).FirstOrDefault();
                            MedarbKladde newKladdeRec;
                            if (EmplyeeFrom != null)
                            {
                                // Same matching as the first pass: Name and Username first, then
                                // Username alone.
                                Medarbejder EmplyeeTo = EmployeesTo.Where(w => w.Name == EmplyeeFrom.Name && w.Username == EmplyeeFrom.Username).FirstOrDefault();
                                if (EmplyeeTo == null) EmplyeeTo = EmployeesTo.Where(w => w.Username == EmplyeeFrom.Username).FirstOrDefault();
                                if (EmplyeeTo != null)
                                {
                                    // The line takes both ids from the first active-company
                                    // journal row of the target employee. Without such a row the
                                    // employee fields stay unchanged.
                                    newKladdeRec = KladdeTo.Where(a => a.MedarbejderId == EmplyeeTo.Id).FirstOrDefault();
                                    if (newKladdeRec != null)
                                    {
                                        SingleTimeReg.employee_id = newKladdeRec.MedarbejderId;
                                        SingleTimeReg.KladdeId = newKladdeRec.Id;
                                    }

                                }
                            }

                            // Only a hvd_company equal to the source company is moved to the
                            // active company; other values are left as they are.
                            if (SingleTimeReg.hvd_company == CompanyFrom)
                                SingleTimeReg.hvd_company = GlobalVar.ActiveId;

                            // line_invoiceType decides what work_order_id holds. For 0 it is a
                            // source-company MedarbInternType id. For 1 and 2 it is the BilagsNr
                            // of a sales order or work order. Any other value leaves work_order_id
                            // and hvd_id untouched.
                            if (SingleTimeReg.line_invoiceType == 0)
                            {
                                // The internal type is looked up by id in the source company, then
                                // paired with the active company's type by TypeText. For example,
                                // a source type 7 with text X becomes the active type whose
                                // TypeText is X.
                                var FindInternalTypeFrom = InternTypeFrom.Where(w => w.Id == SingleTimeReg.work_order_id).FirstOrDefault();
                                if (FindInternalTypeFrom != null)
                                {
                                    var FindInternalTypeto = InternTypeTo.Where(w => w.TypeText == FindInternalTypeFrom.TypeText).FirstOrDefault();
                                    if (FindInternalTypeto != null)
                                    {
                                        SingleTimeReg.work_order_id = FindInternalTypeto.Id;

                                        // After a match, hvd_id is reset to 0. Without a match,
                                        // work_order_id and hvd_id keep their old values.
                                        SingleTimeReg.hvd_id = 0;
                                    }
                                }
                            }
                            else if (SingleTimeReg.line_invoiceType == 1)
                            {
                                // Archived sales orders (FAKHVD) are searched first. The working
                                // table FAKHVD_TMP is tried only when no archived order has that
                                // BilagsNr.
                                var FindOrderNo = SalesOrdersArchived.Where(w => w.BilagsNr == SingleTimeReg.work_order_id).FirstOrDefault();
                                if (FindOrderNo != null)
                                    SingleTimeReg.hvd_id = FindOrderNo.id;
                                else
                                {
                                    var FindOrderNo2 = SalesOrders.Where(w => w.BilagsNr == SingleTimeReg.work_order_id).FirstOrDefault();
                                    if (FindOrderNo2 != null)
                                    {
                                        SingleTimeReg.hvd_id = FindOrderNo2.id;
                                        SingleTimeReg.line_invoiceType = 1;
                                    }
                                }
                            }
                            else if (SingleTimeReg.line_invoiceType == 2)
                            {
                                // Same lookup order for work orders: archived OPGHVD first, then
                                // OPGHVD_TMP.
                                var FindOrderNo = WorkOrdersArchived.Where(w => w.BilagsNr == SingleTimeReg.work_order_id).FirstOrDefault();
                                if (FindOrderNo != null)
                                    SingleTimeReg.hvd_id = FindOrderNo.Id;
                                else
                                {
                                    var FindOrderNo2 = WorkOrders.Where(w => w.BilagsNr == SingleTimeReg.work_order_id).FirstOrDefault();
                                    if (FindOrderNo2 != null)
                                    {
                                        SingleTimeReg.hvd_id = FindOrderNo2.Id;
                                        SingleTimeReg.line_invoiceType = 2;
                                    }
                                }
                            }

                            // Every line that reaches this point counts toward the batch of 500,
                            // whether it was changed or not.
                            saveCount++;
                            if (saveCount >= intSaveCount)
                            {
                                saveCount = 0;
                                ctxSalesOrders.SaveChanges();
                            }
                        }
                        catch (Exception ex)
                        {
                            // An error on one line shows its message and stack trace, and the loop
                            // goes on. Changes already made stay tracked and are written by the
                            // next SaveChanges.
                            LandaroMessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                    }
                    // Writes the last, partial batch of up to 499 lines.
                    ctxSalesOrders.SaveChanges();
                }
                else
                    LandaroMessageBox.Show("Fra regnskab og aktive regnskab skal være forskellig fra hinanden");
            }

            // Runs on both branches of the company check, so the wait form created at the start is
            // always closed here.
            _runWaitForm.SetLoaderText("Done..", 100); _runWaitForm.CloseWaitForm(500);
        }

        /// <summary>
        /// For each active-company tax code, finds the source-company code with the same text and
        /// short code. It then changes the listed columns from the source id to the active id in
        /// the active company's rows of each table.
        /// </summary>
        private void BtnChangeTaxCodes_Click(object sender, EventArgs e)
        {
            #region Change tax_code to parent company
            using (var dbconn = new db_conn())
            {
                int CompanyFrom = 0;
                if (CbCopyCompanyFromCompany.Value != null)
                    int.TryParse(Convert.ToString(CbCopyCompanyFromCompany.Value), out CompanyFrom);

                if (CompanyFrom > 0 && CompanyFrom != GlobalVar.ActiveId)
                {
                    // Unlike the journal cleanup, the wait form is shown only after the company
                    // check passes.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Rydder op i momskoder", 5);
                    // Item1 is the table name and Item3 the column to rewrite; InvenTransactions
                    // is listed twice, once for vat_code and once for tax_code.
                    var tblUpdate = new List<Tuple<string, bool, string>>();
                    tblUpdate.Add(new Tuple<string, bool, string>("Debitor", true, "vat_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("InvenJourEntries", true, "vat_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("InvenTransactions", true, "vat_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("Kreditor", true, "vat_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("Debpost", true, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("DebpostRykker", true, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("FAKHVD", true, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("FAKHVD_TMP", true, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("FinansKonti", false, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("Finansposter", true, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("FIRMINFO", false, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("InvenTransactions", false, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("KasseKladde", false, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("KasseKladdeBogf", false, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("Krepost", false, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("OPGHVD", false, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("OPGHVD_TMP", false, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("PurchTable", false, "tax_code"));
                    tblUpdate.Add(new Tuple<string, bool, string>("PurchTable_TMP", false, "tax_code"));

                    using (var ctxFinance = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                    {
                        // Both tax-code lists are loaded once; only the active company's list
                        // drives the loop.
                        var CompanyFromTaxCode = ctxFinance.tax_code.Where(w => w.Company == CompanyFrom).ToList();
                        var CompanyToTaxCode = ctxFinance.tax_code.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                        try
                        {
                            foreach (var SingleTaxCodeTo in CompanyToTaxCode)
                            {
                                // tjekker om momskoden findes på det aktive regnskab
                                // finder to momskoden på det aktive regnskab
                                int NewTaxCode = SingleTaxCodeTo.id;
                                // finder fra momskoden på moderregnskab ud fra to momskodens tekst og kode
                                var SingleTaxCodeFrom = CompanyFromTaxCode.Where(w => w.vat_code_txt == SingleTaxCodeTo.vat_code_txt && w.vat_short_code == SingleTaxCodeTo.vat_short_code).FirstOrDefault();
                                // An active-company code with no source code matching on both
                                // vat_code_txt and vat_short_code is skipped, and no table is
                                // touched for it.
                                if (SingleTaxCodeFrom != null)
                                {
                                    int OldTaxCode = SingleTaxCodeFrom.id;
                                    // hvis der er fundet et match - opdatere alle de søtteskrevende tabeller.

                                    foreach (var SingleTbl in tblUpdate)
                                    {
                                        _runWaitForm.SetLoaderText("Retter momskode " + OldTaxCode.ToString() + " til " + NewTaxCode.ToString() + " i " + SingleTbl.Item1);

                                        try
                                        {
                                            string s = "";
                                            // For example, old id 12, new id 40, active company 3
                                            // and the FAKHVD entry give "UPDATE FAKHVD SET
                                            // tax_code = 40 WHERE (Company = 3) AND (tax_code =
                                            // 12) ". Only the active company's rows holding the
                                            // old id change.
                                            s = "UPDATE " + SingleTbl.Item1 + " SET " + SingleTbl.Item3 + " = " + NewTaxCode.ToString() + " WHERE (Company = " + GlobalVar.ActiveId.ToString() + ") AND (" + SingleTbl.Item3 + " = " + OldTaxCode.ToString() + ") ";
                                            dbconn.update_Tbl(s, dbconn);
                                        }
                                        catch (Exception)
                                        {
                                            // A failed statement for one table shows an
                                            // information message, and the loop continues with the
                                            // next table and then the next tax code.
                                            LandaroMessageBox.Show("Ingen poster i " + SingleTbl.Item1 + " er blevet opdateret!. Kørslen forsætter med næste tabel.", "Fejl", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Closes the wait form that was opened only inside this branch.
                    _runWaitForm.SetLoaderText("Done..", 100); _runWaitForm.CloseWaitForm(500);
                }
                else LandaroMessageBox.Show("Fra regnskab og aktive regnskab skal være forskellig fra hinanden");
            }

            #endregion Change tax_code to parent company
        }
    }
}
