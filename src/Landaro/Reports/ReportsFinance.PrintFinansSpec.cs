/*
 * Builds a finance account specification report and a VAT settlement report with FastReport.
 * PrintFinansSpec walks the caller's account table and, for each account, sums the ledger postings
 * into an opening balance row and a closing balance row, which go into the two tables passed in.
 * The same loop gathers the account's postings for the period into one shared table and fills in a
 * counter-account number for each. It then asks the user where to send the output, registers all
 * tables under fixed data-source names, and prepares and outputs the report. Print_TaxSettlement
 * loads a named layout, lets Build_TaxSettlement fill it, and outputs it to the target already
 * stored in GlobalVar.PrintOutputTo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using FastReport.Design.StandardDesigner;

namespace Landaro.Reports
{
    public partial class ReportsFinance
    {
        /// <summary>
        /// Fills _dtFinansposterPrimo and _dtFinansposterUltimo with one row per row of _dtKonti,
        /// so both tables must already have the columns written below (KontoNr, Dato, Tekst, Belob
        /// and the Debit, Kredit and VAL amount columns). _fraDatoYear is the start of the
        /// financial year, used for the opening balance. The wait form is hidden around each modal
        /// dialog and shown again after. Returns true only when the report was prepared and output;
        /// it returns false on cancel, on a failed Prepare or on any exception, which is shown and
        /// logged.
        /// </summary>
        public bool PrintFinansSpec(DateTime _fraDato, DateTime _tilDato,DateTime _fraDatoYear, DateTime _tilDatoYear, DataTable _dtKonti, DataTable _dtFinansposterPrimo, DataTable _dtFinansposterUltimo, bool _newPage, bool _allKonti, bool _print_valuta, WaitFormSmall _runWaitForm)
        {
            try
            {
                var report1 = new FastReport.Report();
                var designerControl1 = new DesignerControl();
                var loopTimer = false;
                var timer = new System.Diagnostics.Stopwatch();
                if (loopTimer)
                {
                    timer.Stop();


                    var ts = timer.Elapsed;
                    var PersonsMesasge = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);

                    LandaroMessageBox.Show($"START {PersonsMesasge}");
                    timer.Start();

                }




                using (var dbconn = new db_conn())
                {

                    DataTable dtFinansposterP = new DataTable();
                    DataTable dt_inventory_inven = new DataTable();
                    // Every inventory transaction is loaded once up front, so the counter-account
                    // lookup further down can match on trans_akt in memory instead of running one
                    // query per posting.
                    dt_inventory_inven = db_inven_transactions_func.get_all_inven_transactions(dbconn.da);

                    _runWaitForm.SetLoaderText("Indlæser.. [ Poster ]..");


                    // This query is made only for the shape of its result: the rows are cleared
                    // straight away, and the empty table then collects the postings of every
                    // account in the loop.
                    dtFinansposterP = DBFinansposterFunc.GetFinansPosterPrKonto("", _fraDato, _tilDato, true, null);
                    dtFinansposterP.Rows.Clear();

                    // Holds the counter-account number found for each posting. The empty-string
                    // default stays in place when no inventory match and no "D:" or "K:" marker is
                    // found.
                    DataColumn ColDebKreKontoNo = new DataColumn("DebKreKontoNo");
                    ColDebKreKontoNo.DataType = typeof(string);
                    ColDebKreKontoNo.AllowDBNull = true;
                    ColDebKreKontoNo.DefaultValue = "";

                    dtFinansposterP.Columns.Add(ColDebKreKontoNo);
                    dtFinansposterP.AcceptChanges();

                    // Example: with the year starting on day Y and the period on day Y+90,
                    // new_fradato becomes Y+89, the day before the period. When the period starts
                    // on the year's first day, new_fradato stays at that day.
                    DateTime new_fradato = _fraDato;
                    if (_fraDato > _fraDatoYear)
                    {
                        new_fradato = _fraDato.AddDays(-1);

                    }
                    // new_tildato is the year start, moved one day later only when the period also
                    // starts on that day. In that case the range passed below runs from Y+1 to Y,
                    // so its start lies after its end.
                    DateTime new_tildato = _fraDatoYear;
                    if (_fraDato == _fraDatoYear)
                    {
                        new_tildato = _fraDatoYear.AddDays(1);

                    }



                    var dimensioner = new List<int>();



                    // The dimension picker is offered only when the licence allows dimensions and
                    // at least one dimension exists. If the dialog ends with anything but OK,
                    // dimensioner stays empty, and the totals further down fall back to the sums
                    // over all dimensions.
                    if (LicenseUtils.Dimensions)
                    {
                        _runWaitForm.SetLoaderText("Indlæser.. [ Dimensioner ]..");


                        var dim_check_prompt = new Landaro.Function.Prompt_checklist();
                        dim_check_prompt.Text = "Dimensioner";


                        var dim_table = DBDimensionerFunc.GetDimensioner();

                        if (dim_table.Rows.Count > 0)
                        {
                            _runWaitForm.Hide();

                            // The checklist is given a two-column ID/Navn table built from the id
                            // and Value columns of the dimension table.
                            DataTable new_dt = new DataTable();
                            new_dt.Columns.Add("ID", typeof(int));
                            new_dt.Columns.Add("Navn", typeof(string));

                            foreach (DataRow row in dim_table.Rows)
                            {
                                new_dt.Rows.Add(row["id"], row["Value"]);
                            }


                            dim_check_prompt.dt_checklist = new_dt;

                            dim_check_prompt.BringToFront();
                            var resDim = dim_check_prompt.ShowDialog();
                            if (resDim == DialogResult.OK)
                                dimensioner = dim_check_prompt.int_CheckList_ids;
                            dim_check_prompt.Dispose();

                            _runWaitForm.Show();
                            _runWaitForm.SetLoaderText("Indlæser.. [ Dimensioner ]..");
                        }
                    }

                    if (loopTimer)
                    {
                        timer.Stop();


                        var ts = timer.Elapsed;
                        var PersonsMesasge = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);

                        LandaroMessageBox.Show($"Poster saldi {PersonsMesasge}");
                        timer.Start();

                    }


                    // Three posting sets are read once, before the loop, and each account then
                    // filters them in memory. The first is the period itself, narrowed by any
                    // dimensions picked. The other two cover the year up to the day before the
                    // period, one with the flag false and one with it true.
                    DataTable dtPosterSaladoFord = DBFinansposterFunc.GetFinansPosterPeriode(_fraDato, _tilDato, true, dimensioner);

                    DataTable dtPosterSaladoFordYear = DBFinansposterFunc.GetFinansPosterPeriode(_fraDatoYear, new_fradato, false, null);
                    DataTable dtPosterSaladoFordYearBilag = DBFinansposterFunc.GetFinansPosterPeriode(new_tildato, new_fradato, true, null);


                    var first_lap = false;

                    string _acccount_no = "";
                    int f = 0;
                    foreach (DataRow row in _dtKonti.Rows)
                    {
                        // The progress text changes every 25 accounts (f = 0, 25, 50 and so on) by
                        // adding "* ". Once the string is longer than 40 characters, which happens
                        // on the 22nd update at 42 characters, it is reset before the next star is
                        // added.
                        if ((f++ % 25) == 0)
                        {

                            if (_acccount_no.Length > 40)
                                _acccount_no = "";
                            _acccount_no = _acccount_no + "* ";
                            _runWaitForm.SetLoaderText("Beregner poster " + _acccount_no);
                        }



                        if (loopTimer & first_lap)
                        {
                            timer = new System.Diagnostics.Stopwatch();
                            timer.Stop();


                            var ts = timer.Elapsed;
                            var PersonsMesasge = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            LandaroMessageBox.Show($"LOOP 1 {PersonsMesasge}");


                            timer.Start();

                        }


                        decimal beloeb_primo = 0.00M;
                        decimal beloeb_primo_c = 0.00M;
                        decimal beloeb_primo_k = 0.00M;

                        decimal beloeb_primo_val = 0.00M;
                        decimal beloeb_primo_c_val = 0.00M;
                        decimal beloeb_primo_k_val = 0.00M;

                        string account_no = Convert.ToString(row["KontoNr"]);

                        // The opening balance has two parts. The first part is the postings from
                        // the first pre-period set with BilagsNr 0, which are the opening entries.
                        EnumerableRowCollection<DataRow> drr = from r in dtPosterSaladoFordYear.AsEnumerable()
                                                               where r.Field<string>("KontoNr") == account_no && r.Field<int>("BilagsNr") == 0
                                                               select r;

                        // CopyToDataTable throws on an empty sequence, so an empty clone with the
                        // same columns is used when the account has no matching rows. The same
                        // pattern is used for drr2 and drr3.
                        var dtPoster_primo = (drr.Any()) ? drr.CopyToDataTable() : dtPosterSaladoFordYear.Clone();

                        if (dtPoster_primo.Rows.Count > 0)
                        {
                            beloeb_primo_c = datatable_tools.SumCollunmInDataTable("BelobRV", dtPoster_primo);
                            beloeb_primo_c_val = datatable_tools.SumCollunmInDataTable("BelobVAL", dtPoster_primo);
                        }



                        // The second part is the postings with a voucher number (BilagsNr > 0)
                        // from the second pre-period set. Both parts are added into beloeb_primo
                        // and, in currency, into beloeb_primo_val.
                        EnumerableRowCollection<DataRow> drr2 = from r in dtPosterSaladoFordYearBilag.AsEnumerable()
                                                                where r.Field<string>("KontoNr") == account_no && r.Field<int>("BilagsNr") > 0
                                                                select r;

                        var dtPoster_primo_Bilag = (drr2.Any()) ? drr2.CopyToDataTable() : dtPosterSaladoFordYearBilag.Clone();

                        if (dtPoster_primo_Bilag.Rows.Count > 0)
                        {
                            beloeb_primo_k = datatable_tools.SumCollunmInDataTable("BelobRV", dtPoster_primo_Bilag);
                            beloeb_primo_k_val = datatable_tools.SumCollunmInDataTable("BelobVAL", dtPoster_primo_Bilag);
                        }


                        beloeb_primo = beloeb_primo_c + beloeb_primo_k;
                        beloeb_primo_val = beloeb_primo_c_val + beloeb_primo_k_val;


                        // The opening row carries only the net balance; its debit and credit
                        // columns are always zero. It is dated on the period start, and its text
                        // reads "Primo pr." followed by that date.
                        DataRow drPrimo = _dtFinansposterPrimo.NewRow();
                        drPrimo["KontoNr"] = row["KontoNr"];
                        drPrimo["Dato"] = _fraDato;
                        drPrimo["Tekst"] = "Primo pr. " + _fraDato.ToShortDateString();
                        drPrimo["Belob"] = beloeb_primo;

                        drPrimo["BelobDebit"] = 0.00M;
                        drPrimo["BelobKredit"] = 0.00M;


                        drPrimo["BelobVAL"] = beloeb_primo_val;
                        drPrimo["BelobDebitVAL"] = 0.00M;
                        drPrimo["BelobKreditVAL"] = 0.00M;

                        _dtFinansposterPrimo.Rows.Add(drPrimo);


                        if (loopTimer & first_lap)
                        {
                            timer.Stop();


                            var ts = timer.Elapsed;
                            var PersonsMesasge = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            LandaroMessageBox.Show($"LOOP 2 {PersonsMesasge}");
                            timer.Start();

                        }


                        // These are the account's postings within the period. They feed the
                        // closing totals and are later copied into the shared posting table for
                        // the report.
                        EnumerableRowCollection<DataRow> drr3 =
                                   from r in dtPosterSaladoFord.AsEnumerable()
                                   where r.Field<string>("KontoNr") == account_no
                                   select r;


                        var dtPoster_sald = (drr3.Any()) ? drr3.CopyToDataTable() : dtPosterSaladoFord.Clone();


                        if (loopTimer & first_lap)
                        {
                            timer.Stop();


                            var ts = timer.Elapsed;
                            var PersonsMesasge = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            LandaroMessageBox.Show($"LOOP 3 {PersonsMesasge}");
                            timer.Start();

                        }
                        // When all accounts are requested, a ledger account (KontoType "Konto")
                        // with no postings gets one zero-amount placeholder row. That way it still
                        // shows up among the report's postings. Its default values fill every
                        // column the posting schema needs, including MomsKode -1 and Kurs 100.
                        if (_allKonti)
                        {

                            if (row["KontoType"].ToString() == "Konto")
                            {

                                if (dtPoster_sald.Rows.Count == 0)
                                {
                                    var newRow = dtPoster_sald.NewRow();

                                    newRow["Company"] = GlobalVar.ActiveId;
                                    newRow["Dato"] = _fraDato;
                                    newRow["BilagsNr"] = 0;
                                    newRow["KontoNr"] = row["KontoNr"].ToString();
                                    newRow["Tekst"] = "";
                                    newRow["Valuta"] = GlobalVar.ActiveStdValuta;
                                    newRow["Kurs"] = 100.00M;
                                    newRow["Dim"] = "";
                                    newRow["TransAkt"] = 0;
                                    newRow["PostType"] = "K";
                                    newRow["PosteringsListeNr"] = 0;
                                    newRow["BelobRV"] = 0.00M;
                                    newRow["BelobVAL"] = 0.00M;
                                    newRow["MomsbelobRV"] = 0.00M;
                                    newRow["MomsbelobVAL"] = 0.00M;
                                    newRow["Eksternt_BilagsNr"] = "";
                                    newRow["MomsKode"] = -1;
                                    newRow["MomsPct"] = 0.00M;
                                    newRow["unique_guid"] = "";
                                    newRow["AppUsers_id"] = GlobalVar._CurrentUserId;

                                    dtPoster_sald.Rows.Add(newRow);
                                    dtPoster_sald.AcceptChanges();
                                }
                            }
                        }

                        decimal belob = 0.00M;
                        decimal belob_val = 0.00M;


                        decimal belob_debit = 0.00M;
                        decimal belob_debit_val = 0.00M;
                        decimal belob_kredit = 0.00M;
                        decimal belob_kredit_val = 0.00M;



                        // With dimensions picked, beloeb_primo is added once, after the sums for
                        // each dimension. Debit and credit are split on the sign of BelobRV, also
                        // for the currency columns.
                        if (LicenseUtils.Dimensions && dimensioner.Count() > 0)
                        {

                            foreach (var dim in dimensioner)
                            {

                                // The filter is a DataTable expression on the dim column, for
                                // example "dim = 3". The picked dimensions are summed one after
                                // another.
                                belob += datatable_tools.SumCollunmInDataTableWhere("BelobRV", dtPoster_sald, "dim = " + dim.ToString());
                                belob_val += datatable_tools.SumCollunmInDataTableWhere("BelobVAL", dtPoster_sald, "dim = " + dim.ToString());

                                belob_debit += (datatable_tools.SumCollunmInDataTableWhere("BelobRV", dtPoster_sald, "BelobRV > 0 AND dim = " + dim.ToString()));
                                belob_debit_val += (datatable_tools.SumCollunmInDataTableWhere("BelobVAL", dtPoster_sald, "BelobRV > 0 AND dim = " + dim.ToString()));

                                belob_kredit += (datatable_tools.SumCollunmInDataTableWhere("BelobRV", dtPoster_sald, "BelobRV < 0 AND dim = " + dim.ToString()) * -1);
                                belob_kredit_val += (datatable_tools.SumCollunmInDataTableWhere("BelobVAL", dtPoster_sald, "BelobRV < 0 AND dim = " + dim.ToString()) * -1);
                            }
                            belob += beloeb_primo;
                            belob_val += beloeb_primo_val;


                        }
                        else
                        {
                            // Without dimensions, the closing balance is the opening balance plus
                            // all period postings. Example: postings of 100 and -30 with an
                            // opening of 50 give belob 120, belob_debit 100 and belob_kredit 30.
                            // The currency columns here are split on the sign of BelobVAL itself.
                            belob = datatable_tools.SumCollunmInDataTable("BelobRV", dtPoster_sald) + beloeb_primo;
                            belob_val = datatable_tools.SumCollunmInDataTable("BelobVAL", dtPoster_sald) + beloeb_primo_val;

                            belob_debit = datatable_tools.SumCollunmInDataTableWhere("BelobRV", dtPoster_sald, "BelobRV > 0");
                            belob_debit_val = datatable_tools.SumCollunmInDataTableWhere("BelobVAL", dtPoster_sald, "BelobVAL > 0");

                            belob_kredit = datatable_tools.SumCollunmInDataTableWhere("BelobRV", dtPoster_sald, "BelobRV<0") * -1;
                            belob_kredit_val = datatable_tools.SumCollunmInDataTableWhere("BelobVAL", dtPoster_sald, "BelobVAL < 0") * -1;
                        }



                        if (loopTimer & first_lap)
                        {
                            timer.Stop();


                            var ts = timer.Elapsed;
                            var PersonsMesasge = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            LandaroMessageBox.Show($"LOOP 4 {PersonsMesasge}");
                            timer.Start();

                        }



                        // The closing row pairs the net closing balance with the period's debit
                        // and credit totals, both kept as positive numbers.
                        DataRow drUltimo = _dtFinansposterUltimo.NewRow();
                        drUltimo["KontoNr"] = row["KontoNr"];
                        drUltimo["Dato"] = _tilDato;
                        drUltimo["Tekst"] = "Ultimo pr. " + _tilDato.ToShortDateString();
                        drUltimo["Belob"] = belob;
                        drUltimo["BelobVAL"] = belob_val;

                        drUltimo["BelobDebit"] = belob_debit;
                        drUltimo["BelobDebitVAL"] = belob_debit_val;

                        drUltimo["BelobKredit"] = belob_kredit;
                        drUltimo["BelobKreditVAL"] = belob_kredit_val;

                        _dtFinansposterUltimo.Rows.Add(drUltimo);



                        if (loopTimer & first_lap)
                        {
                            timer.Stop();


                            var ts = timer.Elapsed;
                            var PersonsMesasge = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            LandaroMessageBox.Show($"LOOP 5 {PersonsMesasge}");
                            timer.Start();

                        }




                        // ImportRow copies each posting into the shared table, matching columns by
                        // name, so the rows of every account end up together in one table.
                        foreach (DataRow row2 in dtPoster_sald.Rows)
                        {
                            dtFinansposterP.ImportRow(row2);
                        }


                        if (loopTimer & first_lap)
                        {
                            timer.Stop();


                            var ts = timer.Elapsed;
                            var PersonsMesasge = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            LandaroMessageBox.Show($"LOOP 6 {PersonsMesasge}");
                            timer.Start();

                        }


                        // The column is added only on the first lap. Without the Contains check,
                        // the second account would throw on a duplicate column name.
                        if (!dtFinansposterP.Columns.Contains("dim_int"))
                            dtFinansposterP.Columns.Add("dim_int", typeof(int));



                        if (loopTimer & first_lap)
                        {
                            timer.Stop();


                            var ts = timer.Elapsed;
                            var PersonsMesasge = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            LandaroMessageBox.Show($"LOOP 7 {PersonsMesasge}");
                            timer.Start();

                        }


                        // This loop walks every row gathered so far, not only this account's rows.
                        // Earlier rows are worked again on each lap, but the values written depend
                        // only on the row and the inventory table, so they come out the same.
                        foreach (DataRow drFP in dtFinansposterP.Rows)
                        {
                            var dim_value = drFP["dim"];
                            int dim_value_int = 0;
                            // A dim value that is empty or not numeric leaves dim_value_int at 0.
                            int.TryParse(Convert.ToString(dim_value), out dim_value_int);
                            drFP["dim_int"] = dim_value_int;

                            long id = 0;
                            long.TryParse(drFP["TransAkt"].ToString(), out id);

                            if (id != 0)
                            {
                                try
                                {
                                    // The first inventory transaction with the same trans_akt
                                    // supplies the counter account. continue then skips the text
                                    // parsing below.
                                    var rowArray = dt_inventory_inven.Select("trans_akt =" + "'" + id.ToString() + "'");
                                    if (rowArray.Length > 0)
                                    {

                                        var account_from_inven = rowArray[0]["account"].ToString();
                                        drFP["DebKreKontoNo"] = account_from_inven;
                                        continue;
                                    }


                                    // Otherwise the counter account is cut from the posting text,
                                    // between "D:" (or "K:" when there is no "D:") and the next "
                                    // N:". Example: "Faktura D:1010 N:Kunde" gives start 10 and
                                    // end 14, so the result is "1010". Without " N:", IndexOf
                                    // returns -1 and Substring throws. The empty catch then leaves
                                    // the value at "".
                                    string search_text = Convert.ToString(drFP["Tekst"]);
                                    int start = 0;
                                    if (search_text.Contains("D:"))
                                    {
                                        start = search_text.IndexOf("D:") + 2;
                                    }
                                    else if (search_text.Contains("K:"))
                                    {
                                        start = search_text.IndexOf("K:") + 2;
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    int end = search_text.IndexOf(" N:", start);
                                    string result = search_text.Substring(start, end - start);
                                    drFP["DebKreKontoNo"] = result;
                                }
                                catch
                                {
                                }
                            }

                        }



                        if (loopTimer & first_lap)
                        {
                            timer.Stop();


                            var ts = timer.Elapsed;
                            var PersonsMesasge = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            LandaroMessageBox.Show($"LOOP 8 {PersonsMesasge}");
                            timer.Start();

                        }




                        first_lap = false;
                    }

                    // The rows added above are committed, so every table handed to the report
                    // holds only unchanged rows.
                    _dtFinansposterPrimo.AcceptChanges();
                    _dtFinansposterUltimo.AcceptChanges();
                    dtFinansposterP.AcceptChanges();

                    if (loopTimer)
                    {
                        timer.Stop();


                        var ts = timer.Elapsed;
                        var PersonsMesasge = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                        LandaroMessageBox.Show($"Rapport{PersonsMesasge}");
                        timer.Start();

                    }




                    _runWaitForm.SetLoaderText("Indlæser.. [ Rapport ]..");
                    _runWaitForm.Hide();

                    var dbReport = new DBReports();

                    var designDt = new DataTable();

                    // The "val" culture selects the currency layout of the FinKontoSpec report
                    // instead of the "dk" one.
                    string culture = "dk";

                    if (_print_valuta)
                    {
                        culture = "val";
                    }
                    var repDetail = ReportDetail.GetReportDetail(null, "FinKontoSpec", null, null, null, culture);


                    ReportDetail.ReportExist(repDetail.ReportName, repDetail.ReportType, repDetail.FileInUse, culture, repDetail.OtherLayoutToPDF);


                    // Preview, store and view are removed from the output choices offered in this
                    // dialog.
                    var PromptPrint = new PromptPrint();

                    var IntList = new List<RepOutputType>();

                    IntList.Add(RepOutputType.preview);
                    IntList.Add(RepOutputType.store);
                    IntList.Add(RepOutputType.view);

                    PromptPrint.RemoveFromList = IntList;

                    PromptPrint.tbNumberOfCopies.Value = repDetail.NumCopies;
                    PromptPrint.BringToFront();
                    var res = PromptPrint.ShowDialog();
                    // OK stores the chosen output and copy count. Cancel stores -1 for both, which
                    // skips the report below so the method returns false. Any other result falls
                    // back to output 0 with one copy.
                    if (res == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = PromptPrint.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)PromptPrint.tbNumberOfCopies.Value;
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else { GlobalVar.PrintOutputTo = 0; GlobalVar.PrintCopies = 1; }

                    PromptPrint.Dispose();

                   _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Rapport ]..");



                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        // The selected combo-box index is cast straight to RepOutputType.
                        RepOutputType tt = (RepOutputType)GlobalVar.PrintOutputTo;



                        report1.Load(repDetail.FilePath);

                        designerControl1.Report = report1;

                        // DoublePass makes FastReport prepare the report twice, so totals such as
                        // the page count are known on the first pages.
                        report1.DoublePass = true;
                        report1.SetParameterValue("pDateFrom", _fraDato);
                        report1.SetParameterValue("pDateTo", _tilDato);

                        report1.SetParameterValue("pNewPage", _newPage);



                        // The report gets a numeric copy of KontoNr to sort or group on. A KontoNr
                        // that isn't a number becomes 0. The column is added only here, once per
                        // call, because dtFinansposterP is a new table on each call.
                        DataColumn ColAccount_no= new DataColumn("Account_no");
                        ColAccount_no.DataType = typeof(int);
                        ColAccount_no.AllowDBNull = true;
                        ColAccount_no.DefaultValue = 0;
                        dtFinansposterP.Columns.Add(ColAccount_no);

                        foreach (DataRow drFP in dtFinansposterP.Rows)
                        {
                            int account_no=0;
                            int.TryParse(Convert.ToString(drFP["KontoNr"]), out account_no);
                            drFP["Account_no"] = account_no;
                        }

                        dtFinansposterP.AcceptChanges();






                        var new_company_list = new List<FIRMINFO>();
                        new_company_list.Add(InMemoryLists.CompanyInfo());

                        // The company info list is turned into a one-row table. The names given to
                        // RegisterData are the data-source names the layout refers to, and each
                        // source is then enabled.
                        report1.RegisterData(ListConverter.ListConverter_ToDataTable<FIRMINFO>(new_company_list), "Firmaoplysninger");

                        report1.RegisterData(dtFinansposterP, "Finansposter");
                        report1.RegisterData(_dtKonti, "Finanskonti");
                        report1.RegisterData(_dtFinansposterPrimo, "FinansposterPrimo");
                        report1.RegisterData(_dtFinansposterUltimo, "FinansposterUltimo");
                        report1.RegisterData(InMemoryLists.VatCodes(), "TaxCodeList");


                        report1.GetDataSource("Firmaoplysninger").Enabled = true;
                        report1.GetDataSource("Finanskonti").Enabled = true;
                        report1.GetDataSource("Finansposter").Enabled = true;
                        report1.GetDataSource("FinansposterPrimo").Enabled = true;
                        report1.GetDataSource("FinansposterUltimo").Enabled = true;
                        report1.GetDataSource("TaxCodeList").Enabled = true;




                        var dt_dimension = DBDimensionerFunc.GetDimensioner();


                        report1.RegisterData(dt_dimension, "Dimension");

                        report1.GetDataSource("Dimension").Enabled = true;


                        // The connection string is passed to the report as the DataConnection
                        // parameter.
                        report1.SetParameterValue("DataConnection", GlobalVar.ConnectionString);

                        designerControl1.RefreshLayout();

                        // A failed Prepare returns false without any output.
                        if (report1 != null && report1.Prepare())
                        {
                            ReportFunctions.OutPutReport_Mdi(report1, tt, repDetail);
                            return true;

                        }
                        return false;
                    }

                }
                return false;
            }
            catch (Exception e)
            {
                LandaroMessageBox.Show("Fejl: " + e.Message);
                // The timestamp has "/", spaces and ":" stripped or replaced, so it can be used as
                // a log name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintFinansSpec (#FinansSpec)", e, "");

                return false;
            }
        }


        /// <summary>
        /// Unlike PrintFinansSpec, this method shows no output dialog. It uses whatever
        /// GlobalVar.PrintOutputTo holds when called. The layout is looked up by _reportName with
        /// the "dk" culture, but RepDetail, not the looked-up detail, is passed on to the output.
        /// It assigns a new wait form to the class's _runWaitForm field and closes and disposes it
        /// on every path. Returns true only after output; a false result from Build_TaxSettlement,
        /// a failed Prepare or an exception returns false.
        /// </summary>
        public bool Print_TaxSettlement(ReportDetailData RepDetail, DateTime FromDate, DateTime ToDate, string _reportName,bool WithPrimoRecords,bool ShowZeroDiff)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();

            _runWaitForm.SetLoaderText("Indlæser.. [ Klargører udskrift ]..", 500);
            try
            {
                var report1 = new FastReport.Report();
                var designerControl1 = new DesignerControl();

                RepOutputType tt = (RepOutputType)GlobalVar.PrintOutputTo;

                string culture = "dk";
                
                var repDetail = ReportDetail.GetReportDetail(null, _reportName, null, null, null, culture);


                ReportDetail.ReportExist(repDetail.ReportName, repDetail.ReportType, repDetail.FileInUse, "dk", repDetail.OtherLayoutToPDF);


                _runWaitForm.SetLoaderText("Generere udskrift.", 200);
                report1.Load(repDetail.FilePath);

                designerControl1.Report = report1;


                // Build_TaxSettlement gets the loaded report by ref and fills it with data for the
                // date range. When it returns false, the report is dropped and the method returns
                // false.
                if (Build_TaxSettlement(FromDate, ToDate,  ref report1,WithPrimoRecords,ShowZeroDiff))
                {
                    report1.DoublePass = true;

                    designerControl1.RefreshLayout();

                    // The wait form is closed before Prepare, so it doesn't stay open during the
                    // output step.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();


                    if (report1 != null && report1.Prepare())
                    {
                        ReportFunctions.OutPutReport_Mdi(report1, tt, RepDetail);

                        return true;
                    }

                    return false;
                }

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

            }
            catch (Exception ex)
            {
                // Errors are logged but not shown to the user. Only the wait form text reports the
                // failure before the form closes.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_TaxSettlement (#TaxSettlement)", ex, "");

                _runWaitForm.SetLoaderText("Behandler.. Lukker ned..  [ 'Fejl' ]", 200);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            return false;

        }
    }
}
