/*
 * Builds FastReport reports for printing or export and sets up the report designer when the form
 * loads. Three of the print methods follow one path: a PromptPrint dialog stores the output target
 * and copy count in GlobalVar, a layout file is loaded into the shared ReportSYS, data tables are
 * registered and enabled under the names the layout expects, and OutPutReport sends the result to
 * the chosen target. PrintTurnoverList skips the dialog and uses whatever output target is already
 * in GlobalVar. The aged-balance and sales-journal methods compute their rows before output,
 * showing progress in the shared _runWaitForm field. The Load handler registers empty tables so
 * the designer knows their columns, and it also handles creating, exporting and importing stored
 * report layouts.
 */
namespace Landaro.Reports
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Landaro.BusinessLogic;
    using Landaro.DAL;
    using GlobalFormLib;
    using Landaro.Utilities;
    using Infragistics.Win.UltraWinToolbars;
    using FastReport.Design;
    using FastReport.Utils;
    using FastReport.Dialog;
    using FastReport;
    using SplashScreen;
    using ToolLib;
    using FastReport.Export.Pdf;
    using Landaro.Functions;

    public partial class ReportEditor : Form
    {
        /// <summary>
        /// Returns true once the report has gone to output, and false after showing and logging any
        /// exception. The copy count comes from numberofcopies rather than from
        /// GlobalVar.PrintCopies. Unlike the methods below, this one calls Prepare itself before
        /// output.
        /// </summary>
        public bool PrintTurnoverList(ReportDetail RepDetail, DataTable _dt, int numberofcopies, string _shortlang, bool _finishTask)
        {
            try
            {
                // This method shows no print prompt, so the output target is whatever the last
                // prompt stored in GlobalVar.PrintOutputTo; callers need to set it first.
                RepOutputType _output = (RepOutputType)GlobalVar.PrintOutputTo;
                ReportDocTyper _doctype = new ReportDocTyper();

                // DocumentType goes through its string form to an int before the cast to
                // ReportDocTyper. The enum's description text, not its name, becomes the document
                // name in the wait message.
                _doctype = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());

                string _docname = SystemEnums.GetDescription((Enum)_doctype);

                // The wait form is kept in the _runWaitForm field instead of a local so the catch
                // block can close it.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Udskriver " + _docname + " UDSKRIFT.", 200);

                DataTable dt_firmainfo = new DataTable("FIRMINFO");
                dt_firmainfo = DBFirminfoFunc.GetFirmInfo();

                // ReportSYS and designerControl1 are handed to GenerateReport together with the
                // layout details. The data registered below goes into that same ReportSYS
                // instance, so this call has to come first.
                GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);

                // The source names must match the names used in the layout. Each table is also
                // enabled after registration so the layout's bands can read it.
                ReportSYS.RegisterData(dt_firmainfo, "Firmaoplysninger");
                ReportSYS.RegisterData(_dt, "List");
                ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                ReportSYS.GetDataSource("List").Enabled = true;

                // Prepare runs only after both sources are registered and enabled, because it
                // builds the pages from them.
                ReportSYS.Prepare();

                designerControl1.RefreshLayout();


                // The wait form is closed before output. The catch block closes it as well, so a
                // failure earlier in the try still removes it from the screen.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // The copy count is set after Prepare and before OutPutReport, which receives the
                // same ReportSYS.
                ReportSYS.PrintSettings.Copies = numberofcopies;

                OutPutReport(ReportSYS, _output, RepDetail);

                return true;
            }
            catch (Exception _ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejl: " + _ex.Message.ToString());
                // Every catch in this class logs through Error_log_email in the same way. The
                // second argument is the current time as text, with slashes and spaces turned into
                // underscores and colons removed, and the third names the method that failed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintTurnoverList (#TurnoverList)", _ex, "");

                return false;
            }


        }

        /// <summary>
        /// Produces the aged balance listing for the account type in _type ("debitor" or
        /// "kreditor", in any letter case). For each account it reads the postings between
        /// _startDate and _endDate and adds each open amount to one of five buckets, chosen by how
        /// far _endDate lies past the posting's due date. It also sums what is overdue and the
        /// account total. If _notAllPoster is true, postings marked Closed are left out entirely.
        /// Returns false on cancel, when there are no accounts, or on an exception.
        /// </summary>
        public bool Print_Aldersopdelt(string _type, DateTime _startDate, DateTime _endDate, bool _notAllPoster)
        {

            // The connection's data adapter is passed to the debitor lookups only; the kreditor
            // lookups open their own access. The connection is disposed on every return path,
            // including from the catch.
            using (db_conn _conn = new db_conn())
            {
            
            try
            {
                DBReports _rep = new DBReports();

                DataTable _dt = new DataTable();

                string _lang = "dk";

                // The layout is found by its fixed name with language code "dk".
                // RepDetail.NumCopies seeds the copy box in the prompt, and RepDetail.FilePath is
                // loaded further down.
                ReportDetail RepDetail = new ReportDetail(null, "DebKre_Aldersopdelt", null, null, null, _lang);

                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF, false);

                // The prompt result is mapped into GlobalVar. OK stores the chosen output index
                // and copy count, Cancel stores -1 for both, and any other result falls back to
                // output index 0 with one copy. These values stay in GlobalVar after this method
                // returns, so they remain in place for later calls such as PrintTurnoverList.
                PromptPrint frm = new PromptPrint(false);
                frm.tbNumberOfCopies.Value = RepDetail.NumCopies;
                DialogResult _pres = frm.ShowDialog();
                if (_pres == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = frm.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)frm.tbNumberOfCopies.Value;
                }
                else if (_pres == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }

                frm.Dispose();

                // Cancel is not the only way to stop here. On OK with nothing selected in the
                // output combo box, SelectedIndex is -1, and the method also returns false without
                // output.
                if (GlobalVar.PrintOutputTo > -1)
                {

                    RepOutputType _output = (RepOutputType)GlobalVar.PrintOutputTo;

                    // The loaded report is handed to the designer control so that the
                    // RefreshLayout calls later act on this layout.
                    ReportSYS.Load(RepDetail.FilePath);
                    designerControl1.Report = ReportSYS;

                    DataTable dt_firmainfo = new DataTable("FIRMINFO");
                    dt_firmainfo = DBFirminfoFunc.GetFirmInfo();

                    // The type is compared in lower case. A value other than "debitor" or
                    // "kreditor" leaves dt_list as this empty table, so the row check below
                    // returns false.
                    DataTable dt_list = new DataTable("");
                    
                    if (_type.ToLower() == "debitor")
                    {
                        dt_list = db_debitor_func.get_debitor_saldo_list(_conn.da);
                       
                    }
                    else if (_type.ToLower() == "kreditor")
                    {
                        DBKreditor _kre = new DBKreditor();
                        // The creditor balance list receives the day after _endDate, whereas the
                        // debitor list takes no date.
                        dt_list = _kre.GetKreditorSaldoListe(_endDate.AddDays(1));
                    }
                   
                    if (dt_list.Rows.Count != 0)
                    {
                        // The column names must match the fields of the "Aldersopdelt" source in
                        // the layout. The oldest bucket, _saldo121, fills the column named
                        // saldo120.
                        DataTable _dt_aldersopdelt = new DataTable();

                        _dt_aldersopdelt.TableName = "Aldersopdelt";
                        _dt_aldersopdelt.Columns.Add("no", typeof(string));
                        _dt_aldersopdelt.Columns.Add("name", typeof(string));
                        _dt_aldersopdelt.Columns.Add("saldo30", typeof(decimal));
                        _dt_aldersopdelt.Columns.Add("saldo31", typeof(decimal));
                        _dt_aldersopdelt.Columns.Add("saldo61", typeof(decimal));
                        _dt_aldersopdelt.Columns.Add("saldo91", typeof(decimal));
                        _dt_aldersopdelt.Columns.Add("saldo120", typeof(decimal));
                        _dt_aldersopdelt.Columns.Add("saldoForfald", typeof(decimal));
                        _dt_aldersopdelt.Columns.Add("saldoTotal", typeof(decimal));

                        
                    
                            // The wait form appears only once there is at least one account to
                            // process. It is a field so the catch can close it.
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Generere Aldersopdelt UDSKRIFT.", 200);

                            int _counter = 0;
                            foreach (DataRow _row in dt_list.Rows)
                            {
                                // The counter is post-incremented, so the first account is
                                // reported as 0 of N.
                                wait_form.set_counter(_counter++, dt_list.Rows.Count, ref _runWaitForm, "Generere Aldersopdelt [" + _type + ": ", "]");

                                DateTime fd30;
                                DateTime fd60;
                                DateTime fd90;
                                DateTime fd120;
                                DateTime fd121;

                                double _saldo30 = 0;
                                double _saldo31 = 0;
                                double _saldo61 = 0;
                                double _saldo91 = 0;
                                double _saldo121 = 0;
                                double _saldoForfald = 0;
                                double _saldoTotal = 0;

                                DateTime fd_today;
                                DateTime.TryParse(DateTime.Today.ToShortDateString(), out fd_today);

                                    DBDebitorFunc _deb = new DBDebitorFunc();

                                    DataTable dt_deb_post = new DataTable();

                                    // The postings are fetched by the account number column that
                                    // matches _type, limited to the _startDate and _endDate range.
                                    if (_type.ToLower() == "debitor")
                                        dt_deb_post = db_debitorpost_func.get_debitor_posts_aldersopdelt(_row["DebitorNr"].ToString(), _startDate, _endDate, _conn.da);
                                    else if (_type.ToLower() == "kreditor")
                                        dt_deb_post = DBKreditorpostFunc.GetKrePoster_aldersopdelt(_row["KreditorNr"].ToString(), _startDate, _endDate);


                                    if (dt_deb_post.Rows.Count != 0)
                                    {
                                        _saldoForfald = 0;

                                        foreach (DataRow _rowDeb in dt_deb_post.Rows)
                                        {
                                            DateTime fd_Forf;
                                            // If Forfaldsdato is missing or cannot be parsed,
                                            // TryParse leaves DateTime.MinValue. The check below
                                            // then replaces it with the posting date, so such
                                            // postings age from the day they were posted.
                                            DateTime.TryParse(_rowDeb["Forfaldsdato"].ToString(), out fd_Forf);

                                            DateTime fd_Post;
                                            DateTime.TryParse(_rowDeb["Dato"].ToString(), out fd_Post);

                                            if (fd_Forf == new DateTime(1, 1, 1))
                                                fd_Forf = fd_Post;

                                            // The bucket is chosen by comparing _endDate with the
                                            // due date plus 30, 60, 90 and 120 days, and each
                                            // limit is inclusive. With due date D, an end date of
                                            // D+30 goes to _saldo30, D+45 to _saldo31, D+120 to
                                            // _saldo91 and D+121 to _saldo121. An end date before
                                            // D also goes to _saldo30, so amounts not yet due
                                            // share the first bucket.
                                            fd30 = fd_Forf.AddDays(30);
                                            fd60 = fd_Forf.AddDays(60);
                                            fd90 = fd_Forf.AddDays(90);
                                            fd120 = fd_Forf.AddDays(120);
                                            fd121 = fd_Forf.AddDays(121);

                                            bool Closed = false;
                                            // A Closed value that is missing or cannot be parsed
                                            // counts as false.
                                            bool.TryParse( _rowDeb["Closed"].ToString(), out Closed);

                                            // When _notAllPoster is false, Closed is forced to
                                            // false. Every posting in the range then counts,
                                            // settled ones included.
                                            if (!_notAllPoster)
                                            {
                                                Closed = false;
                                            }

                                            DateTime Udligningsdato = new DateTime();
                                            // A missing udligningsdato becomes DateTime.MinValue.
                                            // That always sits before the cutoff below, so the
                                            // settled part is subtracted.
                                            DateTime.TryParse( _rowDeb["udligningsdato"].ToString(), out Udligningsdato);


                                            if (!Closed)
                                            {



                                                double _belobRV = 0;
                                                double.TryParse(_rowDeb["BelobRV"].ToString(), out _belobRV);
                                          

                                                double _udlignetBelobRV = 0;
                                                double.TryParse(_rowDeb["UdlignetBelobRV"].ToString(), out _udlignetBelobRV);


                                                bool _blocked = false;
                                                bool.TryParse(_rowDeb["Ophaevet"].ToString(), out _blocked);

                                                double _belob = 0;

                                                // The settled part is subtracted only when the
                                                // settlement date falls on or before _endDate
                                                // (before the next day). A posting settled after
                                                // _endDate counts at its full BelobRV, because it
                                                // was still open on that date.
                                                if (Udligningsdato < _endDate.AddDays(1) && (!Closed))
                                                    _belob = _belobRV - _udlignetBelobRV;
                                                else
                                                {
                                                    _belob = _belobRV;
                                                    _udlignetBelobRV = 0;
                                                }

                                                // Postings dated after _endDate are left out of the
                                                // buckets, but they are still added to the total
                                                // below.
                                                if (fd_Post <= _endDate)
                                                {
                                                    if (_endDate <= fd30)
                                                        _saldo30 = _saldo30 + _belob;
                                                    else
                                                        if (_endDate <= fd60)
                                                            _saldo31 = _saldo31 + _belob;
                                                        else
                                                            if (_endDate <= fd90)
                                                                _saldo61 = _saldo61 + _belob;
                                                            else
                                                                if (_endDate <= fd120)
                                                                    _saldo91 = _saldo91 + _belob;
                                                                else
                                                                    _saldo121 = _saldo121 + _belob;
                                                }

                                                // Only amounts whose due date is on or before
                                                // _endDate count as overdue. The Closed test here
                                                // always passes because this block already runs only
                                                // for postings that are not closed.
                                                if (fd_Forf <= _endDate)
                                                {
                                                    if (_belob != 0 && (!Closed))
                                                    {
                                                        _saldoForfald = _saldoForfald + _belob;
                                                    }
                                                }

                                                // The total adds the full BelobRV of each open
                                                // posting, before any settled part is subtracted and
                                                // whatever its date. It therefore need not equal the
                                                // sum of the buckets.
                                                _saldoTotal = _saldoTotal + _belobRV;

                                            }
                                        }

                                    }


                                string _nos = "";
                                if (_type.ToLower() == "debitor")
                                    _nos = _row["DebitorNr"].ToString();
                                else if (_type.ToLower() == "kreditor")
                                    _nos = _row["KreditorNr"].ToString();


                                // The rounding is to two decimals with midpoints away from zero.
                                // For example, 2.125 becomes 2.13, where the default banker's
                                // rounding would give 2.12.
                                _saldo30 = Math.Round(_saldo30, 2, MidpointRounding.AwayFromZero);
                                _saldo31 = Math.Round(_saldo31, 2, MidpointRounding.AwayFromZero);
                                _saldo61 = Math.Round(_saldo61, 2, MidpointRounding.AwayFromZero);
                                _saldo91 = Math.Round(_saldo91, 2, MidpointRounding.AwayFromZero);
                                _saldo121 = Math.Round(_saldo121, 2, MidpointRounding.AwayFromZero);
                                _saldoForfald = Math.Round(_saldoForfald, 2, MidpointRounding.AwayFromZero);
                                _saldoTotal = Math.Round(_saldoTotal, 2, MidpointRounding.AwayFromZero);

                                // An account whose rounded total is zero is left out, even if some
                                // of its buckets are not zero. The formatted strings are converted
                                // to the decimal columns by the DataTable.
                                if (_saldoTotal != 0)
                                _dt_aldersopdelt.Rows.Add(
                                    _nos,
                                    _row["Navn"].ToString(),
                                    string.Format("{0:0.00}", _saldo30),
                                    string.Format("{0:0.00}", _saldo31),
                                    string.Format("{0:0.00}", _saldo61),
                                    string.Format("{0:0.00}", _saldo91),
                                    string.Format("{0:0.00}", _saldo121),
                                    string.Format("{0:0.00}", _saldoForfald),
                                    string.Format("{0:0.00}", _saldoTotal)
                                    );

                        }

                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        // The parameter names "Type", "from" and "to" must exist in the layout;
                        // the type is sent in upper case.
                        Report1Parameters:
                        ReportSYS.SetParameterValue("Type", _type.ToUpper());
                        ReportSYS.SetParameterValue("from", _startDate);
                        ReportSYS.SetParameterValue("to", _endDate);

                        ReportSYS.RegisterData(_dt_aldersopdelt, "Aldersopdelt");
                        ReportSYS.RegisterData(dt_firmainfo, "Firmaoplysninger");
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Aldersopdelt").Enabled = true;

                        designerControl1.RefreshLayout();

                        OutPutReport(ReportSYS, _output, RepDetail);

                        // ReportSYS is disposed after output, and the catch disposes it too, so
                        // each call ends with the shared report disposed.
                        ReportSYS.Dispose();

                        return true;


                    }
                    else
                    {
                        // No accounts means no output, and the wait form was never shown.
                        return false;
                    }


                }
                else
                {
                    return false;
                }

            }
            catch (Exception _ex)
            {
                // The wait form may not exist yet if the failure came before the loop, or it may
                // already be disposed if the failure came after the loop. The null and IsDisposed
                // checks cover both cases.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                ReportSYS.Dispose();
                MessageBox.Show("Fejl: " + _ex.Message.ToString());
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_Aldersopdelt (#Aldersopdelt)", _ex, "");
                return false;
            }
            
            }


        }

        /// <summary>
        /// Prints the sales journal for the date range. When dt_head is null, the invoice heads are
        /// fetched with get_sales_journal; otherwise the caller's table is used and changed in
        /// place. For each head the method adds cost, contribution (DB_amount), contribution as a
        /// percentage of the amount (DG_amount), and the customer group name. Returns false on
        /// cancel, when there are no heads, or on an exception.
        /// </summary>
        public bool Print_Sales_Journal(DateTime _startDate, DateTime _endDate, DataTable dt_head)
        {

            using (db_conn _conn = new db_conn())
            {
            
            try
            {
                DBReports _rep = new DBReports();

              DataTable _dt = new DataTable();

                string _lang = "dk";

                ReportDetail RepDetail = new ReportDetail(null, "Sales_Journal", null, null, null, _lang);

                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF, false);

                PromptPrint frm = new PromptPrint(false);
                frm.tbNumberOfCopies.Value = RepDetail.NumCopies;
                DialogResult _pres = frm.ShowDialog();
                if (_pres == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = frm.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)frm.tbNumberOfCopies.Value;
                }
                else if (_pres == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }

                frm.Dispose();

                if (GlobalVar.PrintOutputTo > -1)
                {
                    RepOutputType _output = (RepOutputType)GlobalVar.PrintOutputTo;

                    ReportSYS.Load(RepDetail.FilePath);
                    designerControl1.Report = ReportSYS;

                    DataTable dt_firmainfo = new DataTable("FIRMINFO");
                    dt_firmainfo = DBFirminfoFunc.GetFirmInfo();

                    DBSale _sale = new DBSale();

                    // A table supplied by the caller gains four new columns. Adding a column name
                    // that already exists throws, which sends the call to the catch and returns
                    // false.
                    if (dt_head == null)
                    {
                        dt_head = _sale.get_sales_journal(_startDate, _endDate, "FakKundeNr", null);
                    }

                    if (dt_head.Rows.Count != 0)
                    {

                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Generere salgsjournal UDSKRIFT.", 200);


                        // Because DefaultValue is set before Add, the rows already in the table
                        // get 0 in the new column. AcceptChanges then marks the rows unchanged
                        // again.
                        DataColumn colDb = new DataColumn("DB_amount");
                        colDb.DataType = typeof(decimal);
                        colDb.AllowDBNull = true;
                        colDb.DefaultValue = 0.00m;
                        dt_head.Columns.Add(colDb);
                        dt_head.AcceptChanges();

                        DataColumn colDg = new DataColumn("DG_amount");
                        colDg.DataType = typeof(decimal);
                        colDg.AllowDBNull = true;
                        colDg.DefaultValue = 0.00m;
                        dt_head.Columns.Add(colDg);
                        dt_head.AcceptChanges();

                        DataColumn colCost = new DataColumn("Cost");
                        colCost.DataType = typeof(decimal);
                        colCost.AllowDBNull = true;
                        colCost.DefaultValue = 0.00m;
                        dt_head.Columns.Add(colCost);
                        dt_head.AcceptChanges();


                        DataColumn colKundeGroupName = new DataColumn("FakKundeGruppe_name");
                        colKundeGroupName.DataType = typeof(string);
                        colKundeGroupName.AllowDBNull = true;
                        colKundeGroupName.DefaultValue = 0.00m;
                        dt_head.Columns.Add(colKundeGroupName);
                        dt_head.AcceptChanges();



                        decimal _antal = 0.0m;

                        decimal _cost_total = 0.00m;
                        decimal _amount_total = 0.00m;
                        decimal _db_total = 0.00m;
                        decimal _amount = 0.00m;
                        decimal _amount_ItemPrice = 0.00m;

                        decimal _groupAmount;

                        int _counter = 0;

                            foreach (DataRow _row in dt_head.Rows)
                            {
                                // The counter is post-incremented, so the first head is shown as 0
                                // of the row count.
                                _runWaitForm.settext1("Udregner DB for " + _row["FakKundeNr"] + " (" + _counter++ + " / " + dt_head.Rows.Count + ")");


                                // The three running totals are reset for each invoice head because
                                // they are declared outside the loop.
                                _amount_total = 0.00m;
                                _cost_total = 0.00m;
                                _db_total = 0.00m;

                                int id_hvd = 0;
                                // If id cannot be parsed, 0 is used for the line lookup.
                                int.TryParse(_row["id"].ToString(), out id_hvd);

                                DataTable dt_fakLin = DBSalgsbilagFunc.get_all_faklin_by_FakHvd_id(id_hvd);
                                foreach (DataRow _rowLin in dt_fakLin.Rows)
                                {

                                    _antal = 0.00m;
                                    decimal.TryParse(_rowLin["Antal"].ToString(), out _antal);

                                    _amount = 0.00m;
                                    decimal.TryParse(_rowLin["Ialt"].ToString(), out _amount);
                                    _amount_total = _amount_total + _amount;

                                   _amount_ItemPrice = 0.0m;
                                    decimal.TryParse(_rowLin["VareKøbsPris"].ToString(), out _amount_ItemPrice);
                                    // The purchase price is made positive, so the sign of the cost
                                    // comes only from Antal. For example, Antal 2, Ialt 150 and
                                    // price -40 give cost 80 and DB 70. A credit line with Antal
                                    // -2 and Ialt -150 gives cost -80 and DB -70.
                                    _amount_ItemPrice = Math.Abs(_amount_ItemPrice);

                                    _cost_total = _cost_total + (_antal * _amount_ItemPrice);

                                    _db_total = _db_total + (_amount - (_antal * _amount_ItemPrice));
                                    
                                }


                                _row["Cost"] = _cost_total;
                                _row["DB_amount"] = _db_total;

                                // DG is DB as a percentage of the line total; in the example
                                // above, 70 / 150 * 100 is 46.67. A zero total gives 0 instead of
                                // a decimal division by zero, which would throw.
                                _groupAmount = (_amount_total != 0.00m ? _db_total / _amount_total * 100m : 0m);

                                _row["DG_amount"] = _groupAmount;


                                int _groupID = 0;
                                int.TryParse(_row["FakKundeGruppe"].ToString(), out _groupID);

                                // The group name is looked up once per head over the shared
                                // connection. If no group is found, the column keeps its default
                                // value.
                                DataTable dt_groupname = db_debitor_func.get_debitor_group(_groupID, _conn.da);

                                if (dt_groupname.Rows.Count != 0)
                                    _row["FakKundeGruppe_name"] = dt_groupname.Rows[0]["Navn"].ToString();
                            }

                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        // The parameters "from" and "to" and the source name "Sales_Journal" must
                        // match the layout.
                        ReportSYS.SetParameterValue("from", _startDate);
                        ReportSYS.SetParameterValue("to", _endDate);

                        ReportSYS.RegisterData(dt_head, "Sales_Journal");
                        ReportSYS.RegisterData(dt_firmainfo, "Firmaoplysninger");
                        ReportSYS.GetDataSource("Sales_Journal").Enabled = true;
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;

                        designerControl1.RefreshLayout();

                        OutPutReport(ReportSYS, _output, RepDetail);

                        ReportSYS.Dispose();

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            catch (Exception _ex)
            {
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                ReportSYS.Dispose();
                MessageBox.Show("Fejl: " + _ex.Message.ToString());
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_Sales_Journal (#Sales_Journal)", _ex, "");
                return false;
            }
            }


        }

        /// <summary>
        /// Prints the "FakturaTransAkt" layout from two tables the caller supplies, registered as
        /// "FAKHVD" and "Finansposter", with no calculation in between. Only _fakHvd has to contain
        /// rows; an empty _finPoster is still registered. The prompt and the GlobalVar handling are
        /// the same as in the methods above.
        /// </summary>
        public bool Print_Sales_Journal_with_transAkt(DataTable _fakHvd, DataTable _finPoster)
        {
            try
            {
                DBReports _rep = new DBReports();

                DataTable _dt = new DataTable();

                string _lang = "dk";

                ReportDetail RepDetail = new ReportDetail(null, "FakturaTransAkt", null, null, null, _lang);

                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF, false);

                PromptPrint frm = new PromptPrint(false);
                frm.tbNumberOfCopies.Value = RepDetail.NumCopies;
                DialogResult _pres = frm.ShowDialog();
                if (_pres == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = frm.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)frm.tbNumberOfCopies.Value;
                }
                else if (_pres == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }

                frm.Dispose();

                if (GlobalVar.PrintOutputTo > -1)
                {
                    RepOutputType _output = (RepOutputType)GlobalVar.PrintOutputTo;

                    ReportSYS.Load(RepDetail.FilePath);
                    designerControl1.Report = ReportSYS;

                    DataTable dt_firmainfo = new DataTable("FIRMINFO");
                    dt_firmainfo = DBFirminfoFunc.GetFirmInfo();

                    // With no invoice heads the method returns false before registering any data.
                    // ReportSYS has been loaded at this point but is not disposed on this path.
                    if (_fakHvd.Rows.Count != 0)
                    {

                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Generere salgsjournal UDSKRIFT.", 200);

                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        ReportSYS.RegisterData(_fakHvd, "FAKHVD");
                        ReportSYS.RegisterData(_finPoster, "Finansposter");
                        ReportSYS.RegisterData(dt_firmainfo, "Firmaoplysninger");
                        ReportSYS.GetDataSource("FAKHVD").Enabled = true;
                        ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                        ReportSYS.GetDataSource("Finansposter").Enabled = true;

                        designerControl1.RefreshLayout();

                        OutPutReport(ReportSYS, _output, RepDetail);

                        ReportSYS.Dispose();

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            catch (Exception _ex)
            {
                // This catch disposes ReportSYS without touching the wait form, which is closed
                // right after it is shown. The log text names Print_Sales_Journal.
                ReportSYS.Dispose();
                MessageBox.Show("Fejl: " + _ex.Message.ToString());
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_Sales_Journal (#Sales_Journal)", _ex, "");
                return false;
            }


        }

        /// <summary>
        /// Sets the form up according to the NewReport, _Edit, _useDB, _Export and _import flags.
        /// These branches are not exclusive, so one load can run several of them in sequence. The
        /// parameter and layout refresh at the end run for every flag combination.
        /// </summary>
        private void ReportEditor_Load(object sender, EventArgs e)
        {
            using (db_conn _conn = new db_conn())
            {
            
            
            // A new report turns off editing and printing, so the database load below is skipped.
            if (NewReport)
            {
                _Edit = false;
                _Print = false;
            }

            if (_Edit && _useDB)
            {
                DBReports _rpt = new DBReports();
                // GetReportsById has to return at least one row for RepId. Otherwise the indexer
                // throws, and no catch around it handles that.
                DataTable _dt = _rpt.GetReportsById(RepId);
                this.ReportSYS.LoadFromString((string)_dt.Rows[0]["Reportcontent"]);
                
            }

            // For design, edit and export, the designer gets ReportSYS and a set of tables under
            // fixed source names that layouts can bind to.
            if ((NewReport == true || _Edit == true) || _Export == true)
            {
                designerControl1.Report = this.ReportSYS;
                DataTable _firminfo = new DataTable("FIRMINFO");
                _firminfo = DBFirminfoFunc.GetFirmInfo();

                DBFinansKonti _fink = new DBFinansKonti();
                DBFinansposter _finp = new DBFinansposter();
                DBKassekladde _ladde = new DBKassekladde();

                DataTable _dtfakhvd = new DataTable("FAKHVD");
                DataTable _dtfaklin = new DataTable("FAKLIN");

                DataTable _dtlreg_hvd = new DataTable("LREGHVD");
                DataTable _dtlreg_lin = new DataTable("LREGLIN");



                DataTable _fknDT = _fink.GetFinansKonti();
                DataTable _finpDT = _finp.GeAlletPosterByDate();
                DataTable _ladDT = _ladde.GetKladde_on_id(0);

                DataTable _deb = db_debitor_func.get_all_debitor(Utilities.active_status.active, null, _conn.da);
                DataTable _debpost = db_debitorpost_func.get_all_debitor_posts(_conn.da);
                DataTable _dataholder = db_debitor_func.get_debitor_saldo_list(_conn.da);

                // The lookups for account "0000001" matter only for the columns they return, since
                // their rows are cleared below.
                DataTable _deb1 = db_debitor_func.get_debitor_by_debitor_no("0000001", _conn.da);
                DataTable _debpost1 = db_debitorpost_func.get_debitor_posts("0000001", _conn.da);



                _dtfakhvd = DBSalgsbilagFunc.all_fakhvd;
                _dtfaklin = DBSalgsbilagFunc.all_faklin;

                _dtlreg_hvd = DBKøbsBilagFunc.GetAllBookedKøbsbilagHoveder();
                _dtlreg_lin = DBKøbsBilagFunc.GetAllBookedKøbsbilagLinjer();


                // Clear removes the rows but keeps the columns. The designer therefore sees each
                // source's fields without holding or showing any data.
                _firminfo.Clear();
                _fknDT.Clear();
                _finpDT.Clear();
                _ladDT.Clear();
                _deb.Clear();
                _debpost.Clear();
                _dataholder.Clear();
                _deb1.Clear();
                _debpost1.Clear();
                _dtfakhvd.Clear();
                _dtfaklin.Clear();
                _dtlreg_hvd.Clear();
                _dtlreg_lin.Clear();




                // These are the source names the layouts bind to; renaming one affects every
                // layout that uses it.
                this.ReportSYS.RegisterData(_firminfo, "Firmaoplysninger");
                this.ReportSYS.RegisterData(_fknDT, "Finanskonti");
                this.ReportSYS.RegisterData(_finpDT, "Finansposter");
                this.ReportSYS.RegisterData(_ladDT, "Kassekladde");
                this.ReportSYS.RegisterData(_deb, "Debitore");
                this.ReportSYS.RegisterData(_debpost, "Debitorposter");
                this.ReportSYS.RegisterData(_dataholder, "DebitorSaldoliste");
                this.ReportSYS.RegisterData(_deb1, "Debitor");
                this.ReportSYS.RegisterData(_debpost1, "Debitorsposter");
                this.ReportSYS.RegisterData(_dtfakhvd, "Fakturahoved");
                this.ReportSYS.RegisterData(_dtfaklin, "Fakturalinjer");
                this.ReportSYS.RegisterData(_dtlreg_hvd, "Lagerregistreringshoved");
                this.ReportSYS.RegisterData(_dtlreg_lin, "Lagerregistreringslinjer");

                // Member sources are registered only when the ModProjekt module is licensed.
                // _medSaldoListe is not cleared, so it is registered with its rows.
                if (LicenseUtils.ModProjekt)
                {
                    DBMedlem _med = new DBMedlem();

                    DBMedlem _medlem = new DBMedlem();
                    DataTable _medlemTable = _medlem.GetMedlemByNumber("0000001");

                    DBMedpost _medpost = new DBMedpost();
                    DataTable _medpostTable = _medpost.GetMedlemsPoster("0000001");

                    DataTable _medSaldoListe = _medlem.GetMedlemSaldoListe();
                            
                    _medlemTable.Clear();
                    _medpostTable.Clear();

                    this.ReportSYS.RegisterData(_medlemTable, "Medlemmer");
                    this.ReportSYS.RegisterData(_medpostTable, "Medlemsposter");

                    DataTable _medTilROL = _med.MakeTilskudsListe(Convert.ToDateTime(GlobalVar.FromYear), Convert.ToDateTime(GlobalVar.ToYear));
                            _medTilROL.Clear();
                    this.ReportSYS.RegisterData(_medTilROL, "Medlemstilskud");
                    this.ReportSYS.RegisterData(_medSaldoListe, "MedlemSaldoliste");
                }
                

                // Stall data is registered only with the ModProduktion_2 license, and its rows are
                // kept.
                if (LicenseUtils.ModProduktion_2)
                {
                    DBStand _stand = new DBStand();
                    DataTable _standTable = _stand.GetStande();
                    this.ReportSYS.RegisterData(_standTable, "Stande");
                }
                    
            }


            if (NewReport == true)
            {
                // A new report stored in the database is saved right away as the designer's empty
                // layout. GetReportId then supplies RepId, which later steps use.
                if (_useDB)
                {
                    string _content;
                    DBReports _db = new DBReports();

                    _content = this.ReportSYS.Report.SaveToString();

                    _db.CreateReport(_name, _type, _content);

                    this.RepId = _db.GetReportId();
                }
            }

            // Export writes the stored layout to Reports\frx under the application folder, in a
            // file named with the id, the report name and "_dk.frx". If loading or saving fails, a
            // message naming the report is shown and the form still closes.
            if (_Export)
            {
                DBReports _db = new DBReports();
                DataTable _dt = _db.GetReportsById(RepId);
                string CurrentFolder = AppDomain.CurrentDomain.BaseDirectory;
                try
                {
                    this.ReportSYS.Report.LoadFromString((string)_dt.Rows[0]["Reportcontent"]);
                    this.ReportSYS.Report.Save(CurrentFolder + @"\Reports\frx\" + this.RepId.ToString() + "_" + (string)_dt.Rows[0]["Reportname"] + "_dk.frx");
                }
                catch
                {
                        MessageBox.Show("Fejl i rapportdata " + (string)_dt.Rows[0]["Reportname"]);
                }
                
                // Close does not leave this method, so the parameter and the refresh at the end
                // still run after an export or import.
                this.Close();
            }

            if (_import)
            {
                string CurrentFolder = AppDomain.CurrentDomain.BaseDirectory;
                string _content;

                // Import reads the file named with only the id and "_dk.frx", and writes its
                // content back into the database row for RepId. No catch surrounds this, so a
                // missing file throws out of the Load handler.
                this.ReportSYS.Report.Load(CurrentFolder + @"\Reports\frx\" + this.RepId.ToString() + "_dk.frx");
                _content = this.ReportSYS.Report.SaveToString();
                DBReports _db = new DBReports();
                _db.UpdateReport(RepId, _content);
                this.Close();
            }

            
            // Every path through Load sets the GLOBEDATA parameter to the connection string, so
            // the layout must define a parameter with that name.
            ReportSYS.SetParameterValue("GLOBEDATA", GlobalVar.ConnectionString);

            designerControl1.RefreshLayout();

            }




            return;
        }
    }
}
