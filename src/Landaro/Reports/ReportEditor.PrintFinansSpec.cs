/*
 * Builds and outputs three FastReport reports from accounting data: an account specification over
 * a date range, an account master listing, and a debtor balance list with overdue amounts. The
 * specification path is the heaviest. It fetches postings for the year-to-date and for the chosen
 * period, and for each account computes an opening balance and a closing balance. It adds one row
 * per account to the caller's opening and closing tables and gathers all period postings into one
 * table. These tables are registered as report data sources. The methods share the ReportSYS
 * report and designerControl1. They also share GlobalVar.PrintOutputTo and GlobalVar.PrintCopies,
 * which the print prompt sets before the output step reads them.
 */
using System;
using System.Collections.Generic;  //has List...
using System.Data;
using System.Data.SqlClient;  //SqlConnection, SqlDataAdapter, SqlDataReader, SqlCommand
using System.IO; //StreamReader FilePath och Directory
using System.Linq;
using System.Windows.Forms;  //DataGridViewRow & DefaultValuesNeededEventArgs,
using FastReport;   //FastReport
using FastReport.Export.OoXML;
using FastReport.Utils;
using System.Text.RegularExpressions; //regular expressioner
using Landaro.DAL;
using Landaro.Functions;
using ToolLib;
using SplashScreen;

using Landaro.Utilities;

namespace Landaro.Reports
{
  public partial class ReportEditor : Form
  {
#region Rapporter i financeafdelingen 

    /// <summary>
    /// Returns true once the report has been output, and false if the print prompt is cancelled or
    /// any exception occurs. On success _dtFinansposterPrimo and _dtFinansposterUltimo gain one row
    /// per row of _dtKonti, so the caller must pass tables that already have the columns written
    /// below. _fraDatoYear is the start of the financial year. _tilDatoYear is not read here.
    /// </summary>
    public bool PrintFinansSpec(DateTime _fraDato, DateTime _tilDato, DateTime _fraDatoYear, DateTime _tilDatoYear, DataTable _dtKonti, DataTable _dtFinansposterPrimo, DataTable _dtFinansposterUltimo,
        bool _newPage, bool _allKonti, bool _print_valuta, SplashScreen.CWaitFormSmall _runWaitForm)
    {
        try
        {
            // The connection is only used for the inventory-transaction lookup; the posting
            // queries below take no connection argument.
            using (db_conn conn = new db_conn())
            {
                DataTable dt = new DataTable();
                DataTable dt_invens = new DataTable();
                // Loaded once up front so the per-posting lookup of a linked account further down
                // can run in memory with DataTable.Select instead of querying per row.
                dt_invens = db_inven_transactions_func.get_all_inven_transactions(conn.da);

                _runWaitForm.settext1("Indlæser.. [ Poster ]..");
                // The query is run only to obtain the column layout of a posting table; the rows
                // are cleared immediately, and dt then collects the period postings of every
                // account.
                dt = DBFinansposterFunc.GetFinansPosterPrKonto("", _fraDato, _tilDato, true);
                dt.Rows.Clear();
                // Holds the account taken from a matching inventory transaction; the empty-string
                // default keeps the column non-null for postings without such a match.
                DataColumn dc3 = new DataColumn("DebKreKontoNo");
                dc3.DataType = typeof(string);
                dc3.AllowDBNull = true;
                dc3.DefaultValue = "";
                dt.Columns.Add(dc3);
                dt.AcceptChanges();

                //Denne skal ta med primo/ultimo previspost i debitor, kredit og bank
                //
                //fra dato giver kun primo posteringerne
                DateTime fraDatoPrimo = _fraDato;
                // fraDatoPrimo is the last day that counts towards the opening balance. For
                // example, if the period starts ten days into the year, fraDatoPrimo becomes day
                // nine. If the period starts on the first day of the year, it stays on that day.
                if (_fraDato > _fraDatoYear)
                {
                    fraDatoPrimo = _fraDato.AddDays(-1);
                }

                DateTime plusDatoPrimo = _fraDatoYear;
                // When the period starts on the first day of the year, the start of the query for
                // numbered postings moves one day forward. That start is then after its end
                // (fraDatoPrimo), so the opening balance rests on the zero-numbered postings of
                // that first day.
                if (_fraDato == _fraDatoYear)
                {
                    plusDatoPrimo = _fraDatoYear.AddDays(1);
                }


                // Vælg dimensioner
                List<int> dimlist = new List<int>();
                // Dimension filtering is only offered when the licence flag is set; without it, or
                // when the dialog is not confirmed, dimlist stays empty and the later sums ignore
                // dimensions.
                if (LicenseUtils.ModDim)
                {
                    _runWaitForm.settext1("Indlæser.. [ Dimensioner ]..");

                    Landaro.Function.Prompt_checklist dimfrm = new Landaro.Function.Prompt_checklist();
                    DataTable dt_dim = Landaro.DAL.DBDimensionerFunc.GetDimensioner();
                    if (dt_dim.Rows.Count > 0)
                    {
                        DataTable dt_dim_new = new DataTable();
                        dt_dim_new.Columns.Add("ID", typeof(int));
                        dt_dim_new.Columns.Add("Navn", typeof(string));

                        foreach (DataRow row_dim in dt_dim.Rows)
                        {
                            // The checklist form is fed a two-column table of ID and Navn, copied
                            // from the id and Value columns of the dimension table.
                            dt_dim_new.Rows.Add(row_dim["id"], row_dim["Value"]);
                        }

                        dimfrm.dt_checklist = dt_dim_new;

                        // Only an OK result replaces dimlist with the checked ids; any other
                        // result leaves the empty list.
                        if (dimfrm.ShowDialog() == DialogResult.OK)
                            dimlist = dimfrm.int_CheckList_ids;
                    }


                }

                //Find alle posteringer i perioden
                DataTable finansposter_rows_saldo_primo = DBFinansposterFunc.GetFinansPosterPeriode(_fraDato, _tilDato, true, dimlist);

                //Find alle posteringer med bilagsnr = 0
                DataTable finansposter_rows_saldo_bilag_0 = DBFinansposterFunc.GetFinansPosterPeriode(_fraDatoYear, fraDatoPrimo, false);

                //Find alle posteringer pr. periode i DataTable 
                DataTable finansposter_rows_saldo = DBFinansposterFunc.GetFinansPosterPeriode(plusDatoPrimo, fraDatoPrimo, true);

                string append = "";
                // runs counts processed accounts and drives the progress text only.
                int runs = 0;

                foreach (DataRow row_konto in _dtKonti.Rows)
                {
                    // Every 25th account appends "* " to the wait-form text. Once the string
                    // passes 40 characters (21 stars), it restarts from one star, so the text
                    // never grows without bound.
                    if (runs++ % 25 == 0)
                    {
                        if (append.Length > 40)
                            append = "";
                        append += "* ";
                        _runWaitForm.settext1("Beregner poster " + append);
                    }

                    // Reset per account. Despite the names, the debit pair holds the zero-numbered
                    // postings and the kredit pair holds the numbered postings before the period;
                    // both pairs feed the opening balance.
                    decimal finansposter_row_saldo_primo_sum = 0.00M;
                    decimal finansposter_row_debit_primo_sum = 0.00M;
                    decimal finansposter_row_kredit_primo_sum = 0.00M;
                    decimal finansposter_row_debit_val_primo_sum = 0.00M;
                    decimal finansposter_row_kredit_val_primo_sum = 0.00M;
                    decimal finansposter_row_saldo_val_primo_sum = 0.00M;


                    // KontoNr is compared as a string in every query below, so the account number
                    // must match the postings' KontoNr text exactly.
                    string account_no = Convert.ToString(row_konto["KontoNr"]);
                    // Selects this account's postings with BilagsNr 0 from the year start to
                    // fraDatoPrimo, which the code treats as opening entries of the year.
                    EnumerableRowCollection<DataRow> ParentWithNoChilds = from r in finansposter_rows_saldo_bilag_0.AsEnumerable()
                                                                          where r.Field<string>("KontoNr") == account_no &&
                                                                              r.Field<Int32>("BilagsNr") == 0
                                                                          select r;
                    // CopyToDataTable throws on an empty sequence, so an empty Clone with the same
                    // columns stands in when the account has no such rows; the same pattern
                    // repeats for the two queries below.
                    DataTable finansposter_rows_bilag_0_temp = ParentWithNoChilds.Any() ? ParentWithNoChilds.CopyToDataTable<DataRow>() : finansposter_rows_saldo_bilag_0.Clone();

                    if (finansposter_rows_bilag_0_temp.Rows.Count > 0)
                    {
                        //Saldo pr. primo: hvis bilagsnr = 0
                        finansposter_row_debit_primo_sum = SumCollunmInDataTable("BelobRV", finansposter_rows_bilag_0_temp);
                        finansposter_row_debit_val_primo_sum = SumCollunmInDataTable("BelobVAL", finansposter_rows_bilag_0_temp);
                    }



                    //Find saldo pr primo
                    EnumerableRowCollection<DataRow> ParentWithNoChilds2 = from r in finansposter_rows_saldo.AsEnumerable()
                                                                           where r.Field<string>("KontoNr") == account_no &&
                                                                               r.Field<Int32>("BilagsNr") > 0
                                                                           select r;
                    // Numbered postings (BilagsNr > 0) of this account between plusDatoPrimo and
                    // fraDatoPrimo, that is, the movements of the year before the report period
                    // starts.
                    DataTable finansposter_rows_saldo_primo_temp = ParentWithNoChilds2.Any() ? ParentWithNoChilds2.CopyToDataTable<DataRow>() : finansposter_rows_saldo.Clone();

                    if (finansposter_rows_saldo_primo_temp.Rows.Count > 0)
                    {
                        //Saldo pr. primo: Hvis bilagsnr <> 0
                        finansposter_row_kredit_primo_sum = SumCollunmInDataTable("BelobRV", finansposter_rows_saldo_primo_temp);
                        finansposter_row_kredit_val_primo_sum = SumCollunmInDataTable("BelobVAL", finansposter_rows_saldo_primo_temp);
                    }

                    // The opening balance is the sum of both parts. For example, 1000 in
                    // zero-numbered entries plus -250 in earlier movements gives 750, in both the
                    // base and the currency amount.
                    finansposter_row_saldo_primo_sum = finansposter_row_debit_primo_sum + finansposter_row_kredit_primo_sum;
                    finansposter_row_saldo_val_primo_sum = finansposter_row_debit_val_primo_sum + finansposter_row_kredit_val_primo_sum;

                    // The opening row carries only the net amount; its debit and credit columns
                    // are fixed at zero.
                    DataRow primo_row = _dtFinansposterPrimo.NewRow();
                    primo_row["KontoNr"] = row_konto["KontoNr"];
                    primo_row["Dato"] = _fraDato;
                    primo_row["Tekst"] = "Primo pr. " + _fraDato.ToShortDateString();
                    primo_row["Belob"] = finansposter_row_saldo_primo_sum;
                    primo_row["BelobDebit"] = 0.00M;
                    primo_row["BelobKredit"] = 0.00M;
                    primo_row["BelobVAL"] = finansposter_row_saldo_val_primo_sum;
                    primo_row["BelobDebitVAL"] = 0.00M;
                    primo_row["BelobKreditVAL"] = 0.00M;

                    _dtFinansposterPrimo.Rows.Add(primo_row);


                    //find alle posteringer pr. konto
                    EnumerableRowCollection<DataRow> ParentWithNoChilds3 = from r in finansposter_rows_saldo_primo.AsEnumerable()
                                                                           where r.Field<string>("KontoNr") == account_no
                                                                           select r;
                    // Period postings for this account from the dimension-filtered query; these
                    // are the rows that reach the report's Finansposter source.
                    DataTable finansposter_rows_temp = ParentWithNoChilds3.Any() ? ParentWithNoChilds3.CopyToDataTable<DataRow>() : finansposter_rows_saldo_primo.Clone();

                    //beregn saldo pr. konto i de udvalgt perioder
                    if (_allKonti)
                    {
                        // With _allKonti set, an account of type "Konto" that has no period
                        // postings still gets a single zero posting, so it appears in the
                        // specification. Other account types without postings add no rows to dt.
                        if (row_konto["KontoType"].ToString() == "Konto") //er det et balancens konto (ie kontoType = Konto) så behandles kontoen uanset det ikke har posteringer
                        {  //opret en saldopogtering med belob = 0
                            if (finansposter_rows_temp.Rows.Count == 0)
                            {
                                DataRow empty_row = finansposter_rows_temp.NewRow();
                                empty_row["Company"] = GlobalVar.ActiveId;
                                empty_row["Dato"] = _fraDato;
                                empty_row["BilagsNr"] = 0;
                                empty_row["KontoNr"] = row_konto["KontoNr"].ToString();
                                empty_row["Tekst"] = "";
                                empty_row["Valuta"] = GlobalVar.ActiveStdValuta;
                                empty_row["Kurs"] = 100.00M;
                                empty_row["Dim"] = "";
                                empty_row["TransAkt"] = 0;
                                empty_row["PostType"] = "K";
                                empty_row["PosteringsListeNr"] = 0;
                                empty_row["BelobRV"] = 0.00M;
                                empty_row["BelobVAL"] = 0.00M;
                                empty_row["MomsbelobRV"] = 0.00M;
                                empty_row["MomsbelobVAL"] = 0.00M;
                                empty_row["Eksternt_BilagsNr"] = "";
                                empty_row["MomsKode"] = -1;
                                empty_row["MomsPct"] = 0.00M;
                                empty_row["unique_guid"] = "";
                                empty_row["AppUsers_id"] = GlobalVar._CurrentUserId;
                                finansposter_rows_temp.Rows.Add(empty_row);
                                // AcceptChanges marks the synthetic row as unchanged, like the
                                // copied rows, before the rows are imported into dt.
                                finansposter_rows_temp.AcceptChanges();
                            }
                        }
                    }

                    //Finans-Saldi-Posteringer
                    decimal d_Saldo_RV = finansposter_row_saldo_primo_sum;
                    decimal d_Saldo_VAL = finansposter_row_saldo_val_primo_sum;
                    decimal Cre_Beløb_RV = 0.00M;
                    decimal Cre_Beløb_VAL = 0.00M;
                    decimal deb_Beløb_RV = 0.00M;
                    decimal deb_Beløb_VAL = 0.00M;
                    // With dimensions chosen, each selected dimension is summed separately and
                    // added on top of the opening balance. A posting whose dim matches none of the
                    // selected ids adds nothing, even though it is in finansposter_rows_temp.
                    if (LicenseUtils.ModDim && dimlist.Count() > 0)
                    {
                        foreach (int dim_id in dimlist)
                        {
                            d_Saldo_RV +=
                                 SumCollunmInDataTableWhere("BelobRV", finansposter_rows_temp, "dim = " + (int)dim_id);

                            d_Saldo_VAL +=
                               SumCollunmInDataTableWhere("BelobVAL", finansposter_rows_temp, "dim = " + (int)dim_id);

                            Cre_Beløb_RV +=
                                SumCollunmInDataTableWhere("BelobRV", finansposter_rows_temp, "BelobRV > 0 AND dim = " + (int)dim_id);

                            Cre_Beløb_VAL +=
                              SumCollunmInDataTableWhere("BelobVAL", finansposter_rows_temp, "BelobRV > 0 AND dim = " + (int)dim_id);

                            deb_Beløb_RV +=
                                SumCollunmInDataTableWhere("BelobRV", finansposter_rows_temp, "BelobRV < 0 AND dim = " + (int)dim_id) * -1;


                            deb_Beløb_VAL +=
                                SumCollunmInDataTableWhere("BelobVAL", finansposter_rows_temp, "BelobRV < 0 AND dim = " + (int)dim_id) * -1;
                        }
                    }
                    else
                    {
                        // Without dimensions the closing balance is the sum of all period amounts
                        // plus the opening balance; for example, opening 750 and period postings
                        // +200 and -50 give 900.
                        d_Saldo_RV =
                             SumCollunmInDataTable("BelobRV", finansposter_rows_temp)
                            + finansposter_row_saldo_primo_sum;

                        d_Saldo_VAL =
                           SumCollunmInDataTable("BelobVAL", finansposter_rows_temp)
                           + finansposter_row_saldo_val_primo_sum;

                        Cre_Beløb_RV =
                            SumCollunmInDataTableWhere("BelobRV", finansposter_rows_temp, "BelobRV > 0");

                        Cre_Beløb_VAL =
                          SumCollunmInDataTableWhere("BelobVAL", finansposter_rows_temp, "BelobVAL > 0");

                        // Negative amounts are negated so both totals are positive; with the
                        // example postings +200 and -50, the positive total is 200 and the
                        // negative total becomes 50.
                        deb_Beløb_RV =
                            SumCollunmInDataTableWhere("BelobRV", finansposter_rows_temp, "BelobRV<0") * -1;

                        deb_Beløb_VAL =
                            SumCollunmInDataTableWhere("BelobVAL", finansposter_rows_temp, "BelobVAL < 0") * -1;
                    }

                    // The sum of positive amounts is written to BelobDebit, and the negated sum of
                    // negative amounts is written to BelobKredit; the same applies to the VAL
                    // columns.
                    DataRow ultimo_row = _dtFinansposterUltimo.NewRow();
                    ultimo_row["KontoNr"] = row_konto["KontoNr"];
                    ultimo_row["Dato"] = _tilDato;
                    ultimo_row["Tekst"] = "Ultimo pr. " + _tilDato.ToShortDateString();
                    ultimo_row["Belob"] = d_Saldo_RV;
                    ultimo_row["BelobVAL"] = d_Saldo_VAL;
                    ultimo_row["BelobDebit"] = Cre_Beløb_RV;
                    ultimo_row["BelobDebitVAL"] = Cre_Beløb_VAL;
                    ultimo_row["BelobKredit"] = deb_Beløb_RV;
                    ultimo_row["BelobKreditVAL"] = deb_Beløb_VAL;


                    _dtFinansposterUltimo.Rows.Add(ultimo_row);

                    // ImportRow copies the row into dt; only columns whose names dt also has are
                    // filled.
                    foreach (DataRow finansposter_row_temp in finansposter_rows_temp.Rows)
                    {
                        dt.ImportRow(finansposter_row_temp);
                    }

                    // Added on the first account only; later iterations find the column already
                    // there.
                    if (!dt.Columns.Contains("dim_int"))
                        dt.Columns.Add("dim_int", typeof(int));

                    // This walks every row of dt, so the rows of accounts handled earlier are set
                    // again on each pass with the same results.
                    foreach (DataRow finansposter_row_temp in dt.Rows)
                    {
                        object objDim = finansposter_row_temp["dim"];
                        int dimInt;
                        // A dim value that is empty or not an integer leaves dimInt at 0, so
                        // dim_int is 0 for those postings.
                        int.TryParse(Convert.ToString(objDim), out dimInt);
                        finansposter_row_temp["dim_int"] = dimInt;


                        Int64 trans_act_id = 0;
                        // A TransAkt of 0 or a non-numeric value skips the inventory lookup, and
                        // DebKreKontoNo keeps its empty default.
                        Int64.TryParse(finansposter_row_temp["TransAkt"].ToString(), out trans_act_id);
                        if (trans_act_id != 0)
                        {
                            try
                            {
                                // The id is quoted, so the filter compares trans_akt as text; only
                                // the first match supplies the account. Any exception from Select
                                // is swallowed, and that posting keeps its current value.
                                DataRow[] dt_invens_row = dt_invens.Select("trans_akt ='" + trans_act_id.ToString() + "'");
                                if (dt_invens_row.Length > 0)
                                {
                                    string ktonolist = dt_invens_row[0]["account"].ToString();
                                    finansposter_row_temp["DebKreKontoNo"] = ktonolist;
                                }
                            }
                            catch { }
                        }


                    }
                }  // end foreach konto





                // All three tables are marked unchanged before being handed to the report.
                _dtFinansposterPrimo.AcceptChanges();
                _dtFinansposterUltimo.AcceptChanges();
                dt.AcceptChanges();


                _runWaitForm.settext1("Indlæser.. [ Rapport ]..");
                DBReports db = new DBReports();
                DataTable dtTemp = new DataTable();
                // "val" selects the currency variant of the FinKontoSpec layout; any other call
                // uses the "dk" variant.
                string report_currency_type = "dk";
                if (_print_valuta)
                {
                    report_currency_type = "val";
                }
                ReportDetail info = new ReportDetail(null, "FinKontoSpec", null, null, null, report_currency_type);

                // Called before the layout is loaded from info.FilePath; the arguments come from
                // the ReportDetail built just above.
                ReportDetail.ReportExist(info.ReportName, info.ReportType, info.FileInUse, report_currency_type, info.OtherLayoutToPDF);

                PromptPrint frmPrint = new PromptPrint(false);
                frmPrint.tbNumberOfCopies.Value = info.NumCopies;
                // OK takes output target and copy count from the dialog. Cancel stores -1 in both,
                // which skips the report and returns false. Any other result falls back to output
                // 0 with one copy.
                DialogResult result1 = frmPrint.ShowDialog();
                if (result1 == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = frmPrint.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)frmPrint.tbNumberOfCopies.Value;
                }
                else if (result1 == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1; GlobalVar.PrintCopies = -1;
                }
                else
                { GlobalVar.PrintOutputTo = 0; GlobalVar.PrintCopies = 1; }
                frmPrint.Dispose();


                //fremkald rapport

                if (GlobalVar.PrintOutputTo > -1)
                {
                    // The combo box index is cast directly to RepOutputType, so the order of the
                    // dialog's entries must match the enum values.
                    RepOutputType repOut = (RepOutputType)GlobalVar.PrintOutputTo;
                    ReportSYS.Load(info.FilePath);
                    designerControl1.Report = ReportSYS;

                    DataTable dtFirminfo = new DataTable("FIRMINFO");
                    dtFirminfo = DBFirminfoFunc.GetFirmInfo();

                    // Double pass lets FastReport evaluate the report twice, so values known only
                    // after a full pass are available during the second one.
                    ReportSYS.DoublePass = true;
                    ReportSYS.SetParameterValue("pDateFrom", _fraDato);
                    ReportSYS.SetParameterValue("pDateTo", _tilDato);
                    ReportSYS.SetParameterValue("pNewPage", _newPage);
                    // The registered names must match the data source names used inside the layout
                    // file, since GetDataSource looks them up by those names.
                    ReportSYS.RegisterData(dt, "Finansposter");
                    ReportSYS.RegisterData(_dtKonti, "Finanskonti");
                    ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                    ReportSYS.RegisterData(_dtFinansposterPrimo, "FinansposterPrimo");
                    ReportSYS.RegisterData(_dtFinansposterUltimo, "FinansposterUltimo");
                    ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    ReportSYS.GetDataSource("Finanskonti").Enabled = true;
                    ReportSYS.GetDataSource("Finansposter").Enabled = true;
                    ReportSYS.GetDataSource("FinansposterPrimo").Enabled = true;
                    ReportSYS.GetDataSource("FinansposterUltimo").Enabled = true;

                    // The full dimension list is registered regardless of the selection made
                    // above.
                    DataTable dt_dimensions = Landaro.DAL.DBDimensionerFunc.GetDimensioner();
                    ReportSYS.RegisterData(dt_dimensions, "Dimension");
                    ReportSYS.GetDataSource("Dimension").Enabled = true;

                    ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    designerControl1.RefreshLayout();

                    // Output goes to the target chosen in the print prompt, and the report object
                    // is disposed afterwards.
                    OutPutReport(ReportSYS, repOut, info);

                    ReportSYS.Dispose();
                    return true;
                }
                else
                {

                    return false;
                }

            }
        }
        catch (Exception ex)
        {
            // Every failure is shown to the user and logged with a timestamp whose slashes and
            // spaces become underscores and whose colons are removed; the method then reports
            // false.
            MessageBox.Show("Fejl: " + ex.Message);
            Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                                  DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                  "ReportEditor.cs PrintFinansSpec (#FinansSpec)", ex, "");
            return false;
        }
    }
    /// <summary>
    ///  #FinansStam
    /// </summary>
    public bool PrintFinansStam(int id)
    {
        //Denne procedure udskriver finansstamkartoteket
        try
        {
            DBReports db = new DBReports();
            DataTable dtTemp = new DataTable();

            string report_currency_type = "dk";
            // Always the "dk" layout, and there is no print prompt: the report is shown directly.
            ReportDetail info = new ReportDetail(null, "FinKontoStam", null, null, null, report_currency_type);
            ReportDetail.ReportExist(info.ReportName, info.ReportType, info.FileInUse, "dk", info.OtherLayoutToPDF);

            // The layout is loaded into the shared ReportSYS before data is registered.
            ReportSYS.Load(info.FilePath);
            designerControl1.Report = ReportSYS;

            DataTable dtFirminfo = new DataTable("FIRMINFO");
            dtFirminfo = DBFirminfoFunc.GetFirmInfo();

            DBFinansKonti dbf = new DBFinansKonti();
            // All finance accounts are registered, with no filter applied.
            DataTable dt = dbf.GetAllFinansKonti();

            ReportSYS.RegisterData(dt, "Finanskonti");
            ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
            ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
            designerControl1.RefreshLayout();

            // Show opens the FastReport preview, and the method returns true once that call
            // returns.
            ReportSYS.Show();

            return true;
        }
        catch (Exception ex)
        {
            MessageBox.Show("Fejl: " + ex.Message);
            Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                                 DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                 "ReportEditor.cs PrintFinansStam (#FinansStam)", ex, "");
            return false;
        }
    }

    /// <summary>
    /// Returns true once the report has been output. Returns false when either dialog is not
    /// confirmed or an exception occurs.
    /// </summary>
    public bool PrintDebSaldoList(int id)
    {
        // The connection's data adapter is passed to both the balance query and the per-debtor
        // overdue calculation.
        using (db_conn conn = new db_conn())
        {
            //Denne procedure udskriver debitor saldolisten
            try
            {
                DBReports db = new DBReports();
                DataTable dtTemp = new DataTable();

                string report_currency_type = "dk";
                ReportDetail info = new ReportDetail(null, "DebSaldoliste", null, null, null, report_currency_type);
                ReportDetail.ReportExist(info.ReportName, info.ReportType, info.FileInUse, "dk", info.OtherLayoutToPDF);

                PromptPrint frmPrint = new PromptPrint(false);
                frmPrint.tbNumberOfCopies.Value = info.NumCopies;
                DialogResult result1 = frmPrint.ShowDialog();
                // Same prompt handling as the specification: Cancel stops before the date dialog
                // is even shown.
                if (result1 == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = frmPrint.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)frmPrint.tbNumberOfCopies.Value;
                }
                else if (result1 == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1; GlobalVar.PrintCopies = -1;
                }
                else
                { GlobalVar.PrintOutputTo = 0; GlobalVar.PrintCopies = 1; }
                frmPrint.Dispose();

                //fremkald rapport
                if (GlobalVar.PrintOutputTo > -1)
                {
                    RepOutputType repOut = (RepOutputType)GlobalVar.PrintOutputTo;

                    //vælg dato for hvor der skal bergenens udestående facturaer
                    select_date_currency frm_date = new select_date_currency();
                    // The balance date defaults to today and can be edited.
                    frm_date.dtpList_date.DateTime = DateTime.Today;
                    frm_date.dtpList_date.ReadOnly = false;
                    DialogResult result2 = frm_date.ShowDialog();
                    if (result2 == DialogResult.OK)
                    {
                        // The selected date and currency are read after the dialog closes with OK
                        // and are used for both the balance query and the overdue calculation.
                        DateTime until_date = frm_date.selected_full_date;
                        frm_date.Dispose();

                        string currency_str = frm_date.selected_currency;

                        ReportSYS.Load(info.FilePath);
                        designerControl1.Report = ReportSYS;

                        DataTable dtFirminfo = new DataTable("FIRMINFO");
                        dtFirminfo = DBFirminfoFunc.GetFirmInfo();

                        // The returned table gets two decimal columns defaulting to 0, which the
                        // loop below fills per debtor.
                        DataTable dt_debitors = Landaro.DAL.db_debitor_func.get_debitor_saldo_list(until_date, currency_str, conn.da);

                        //bereget forfald pr debitor henhold til "til date"
                        DataColumn dc6 = new DataColumn("Forfalden");
                        dc6.DataType = typeof(decimal);
                        dc6.AllowDBNull = true;
                        dc6.DefaultValue = 0.00M;
                        dt_debitors.Columns.Add(dc6);

                        DataColumn dc7 = new DataColumn("Forfalden_VAL");
                        dc7.DataType = typeof(decimal);
                        dc7.AllowDBNull = true;
                        dc7.DefaultValue = 0.00M;
                        dt_debitors.Columns.Add(dc7);


                        dt_debitors.AcceptChanges();

                        // The wait form is assigned to _runWaitForm and closed and disposed after
                        // the loop.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Beregner forfald debitor ", 200);
                        int counter = 0;
                        foreach (DataRow row in dt_debitors.Rows)
                        {
                            counter++;
                            _runWaitForm.settext1("Beregner forfald på debitor  (" + counter + "-" + dt_debitors.Rows.Count + ") " + row["DebitorNr"].ToString());
                            decimal forfalden = 0.00M;
                            decimal forfalden_val = 0.00M;

                            // The overdue amounts come back through the ref parameters, in base
                            // amount and in currency; both start at 0 for each debtor.
                            GlobalFunctionsFunc.CalculateForfaldDebitor(row["DebitorNr"].ToString(), until_date, currency_str, conn.da, ref forfalden, ref forfalden_val);

                            row["Forfalden"] = forfalden;
                            row["Forfalden_VAL"] = forfalden_val;
                        }

                        dt_debitors.AcceptChanges();





                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        ReportSYS.DoublePass = true;
                        ReportSYS.SetParameterValue("pTilPeriode", until_date.Date);

                        string show_currency = GlobalVar.ActiveStdValuta;
                        // An empty selected currency falls back to the standard currency for the
                        // heading; std_currency always carries the standard currency.
                        if (!string.IsNullOrEmpty(currency_str)) { show_currency = currency_str; }
                        ReportSYS.SetParameterValue("currency", show_currency);
                        ReportSYS.SetParameterValue("std_currency", GlobalVar.ActiveStdValuta);

                        ReportSYS.RegisterData(dt_debitors, "DebitorSaldoliste");
                        ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("DebitorSaldoliste").Enabled = true;
                        ReportSYS.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        designerControl1.RefreshLayout();

                        OutPutReport(ReportSYS, repOut, info);
                        ReportSYS.Dispose();

                        return true;
                    }
                    else
                    {
                        frm_date.Dispose();
                        return false;
                    }
                }

                // Reached only when the print prompt was cancelled.
                return false;
            }
            catch (Exception ex)
            {
                // ReportSYS is disposed on any failure here, even if no layout was loaded yet.
                ReportSYS.Dispose();
                MessageBox.Show("Fejl: " + ex.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                                      DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                      "ReportEditor.cs PrintDebSaldoList (#DebSaldoList)", ex, "");

                return false;
            }
        }
    }
#endregion
  }
}
