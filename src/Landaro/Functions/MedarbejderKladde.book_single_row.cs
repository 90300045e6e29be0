/*
 * Posts one employee journal row to an internal, work-order or invoice target, and handles the
 * form's timer, time-entry and target-selection events. book_single_row reads the row's invoice
 * type. For work orders and invoices it builds a single line in a table from
 * CreateOpgaveLineDataTable and hands it to a GlobalFunctionsFunc writer between
 * SqlTracking.StartTracking and a commit or rollback. On success it flags the row registered,
 * invoiced and postThisNow, stamped with the current user. The Validating handlers join the date
 * and time editors, move an end time that falls before the start forward one day, and show the
 * duration in hours. cbLineInvoiceTypes_AfterCloseUp rebinds cbValgAfProjekt for the chosen type
 * and fills it, plus the hvd id and company boxes, from a search dialog.
 */
#region using

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Exchange.WebServices;


using ToolLib;


using Landaro.Utilities;
using Landaro.DAL;
using Ionic.Zip;

using Landaro.Parameters;


#endregion

using SelectSearchFromGridForm = GlobalFormLib.SelectSearchFromGridForm;
namespace Landaro.Functions
{
    public partial class MedarbejderKladde : System.Windows.Forms.Form
    {
        #region Methods

        /// <summary>
        /// A row whose registered column is already true is skipped, and the ref arguments are left
        /// as they were. _BogforOKSomeLinesFail is only ever set to true here and never cleared, so
        /// across calls over many rows it records whether any line failed. error_msg is written
        /// only when the employee's product is missing in the work-order branch.
        /// </summary>
        private void book_single_row(DataRow _drBook, ref bool _BogforOK, ref bool _BogforOKSomeLinesFail, ref string error_msg)
        {
            if (!(bool)_drBook["registered"])
            {
                MedarbejderInvoceLineTypes _invoiceType = MedarbejderInvoceLineTypes.Intern;

                int _l = -1;
                // If line_invoiceType isn't numeric, TryParse writes 0 into _l, so the -1 start
                // value and the Intern default above are both overwritten by the enum value 0.
                int.TryParse(_drBook["line_invoiceType"].ToString(), out _l);
                _invoiceType = (MedarbejderInvoceLineTypes)_l;

                // _BogforOK is reset for every unregistered row. Only the missing-product case in
                // the work-order branch turns it false again.
                _BogforOK = true;
                if (_invoiceType == MedarbejderInvoceLineTypes.Intern)
                {
                    // This branch writes nothing to the database; it only sets the flags that pass
                    // the row on.
                    _drBook["registered"] = true;//if intern is kommer den linje straks videre til bogføringen!
                    _drBook["invoiced"] = true;
                    _drBook["postThisNow"] = true;
                    _drBook["postedByUser"] = true;
                    _drBook["postedByUserId"] = GlobalVar._CurrentUserId;
                }
                else if (_invoiceType == MedarbejderInvoceLineTypes.Projekt)
                {
                    DataTable _dtProject = new DataTable();
                    DataTable _dtVareTemp = new DataTable();
                    // dt receives exactly one line, built below from this journal row.
                    DataTable dt = GlobalFunctionsFunc.CreateOpgaveLineDataTable();//var tabellen som saettes op til at modtage de nye linjer til projektet!

                    string _OpgID = _drBook["work_order_id"].ToString();
                    int _intOpgID = -1;
                    // _OpgID and _intOpgID come from the same column. _intOpgID stays 0 when the
                    // value isn't an integer, and that 0 is then used for the header lookup and
                    // the error message.
                    int.TryParse(_drBook["work_order_id"].ToString(), out _intOpgID);

                    // With data shared between companies, the header is taken by the row's hvd_id
                    // when it parses to a positive integer, and otherwise by work order number.
                    // Without that license it is always looked up by work order number.
                    if (LicenseUtils.ModDataBetweenCompanies)
                    {
                        using (db_conn _cDb = new db_conn(this.Name))
                        {
                            var _hvdId = _drBook["hvd_id"];
                            int _h;
                            int.TryParse(Convert.ToString(_hvdId), out _h);
                            if (_h > 0)
                            {
                                _dtProject = db_work_order_func.get_OPGHVD_TMP_by_id(_h, _cDb.da);                                
                            }
                            else
                            {
                                _dtProject = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, _intOpgID);
                            }
                        }
                    }
                    else
                        _dtProject = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, _intOpgID);

                    // Only the first header row is used. With no header the row is marked with "*
                    // " and counted as failed instead.
                    if (_dtProject.Rows.Count >= 1)
                    {
                        var _companyValue = _dtProject.Rows[0]["company"];
                        int _companyNo;
                        // The header's company number scopes the product lookup and the company
                        // name in the error text. It is 0 when the value can't be parsed.
                        int.TryParse(Convert.ToString(_companyValue), out _companyNo);
                        
                        string _VareNr = _drBook["product_no"].ToString();
                        string _Tekst = "";
                        string _internNote = "";
                        decimal _Pris = 0;
                        // This is an unboxing cast, so line_type must hold a boxed int. A DBNull
                        // or any other type throws InvalidCastException.
                        MedarbejderLineTypes _lineType = (MedarbejderLineTypes)(int)_drBook["line_type"];
                        DataTable _dtVare = new DataTable();

                        // For employee lines the product number is replaced by the employee's
                        // product_no. The row's own product_no survives only when the employee
                        // lookup doesn't return exactly one row.
                        if (_lineType == MedarbejderLineTypes.Medarbejder)
                        {
                            int _employerId = 0;
                            int.TryParse(_drBook["employee_id"].ToString(), out _employerId);

                            var _medarbejderDt = DBMedarbejderFunc.GetMedarbejder(_employerId);

                            // Zero or several matches leave _VareNr as the row's product_no and
                            // _Tekst empty, with no product lookup.
                            if (_medarbejderDt.Rows.Count == 1)
                            {
                                _VareNr = _medarbejderDt.Rows[0]["product_no"].ToString();
                                if (_VareNr != "")
                                {
                                    using (db_conn _cDb = new db_conn(this.Name))
                                    {
                                        // The product is looked up within the header's company. If
                                        // it isn't found, _BogforOK goes false, which later stops
                                        // the line from being written and fills error_msg.
                                        _dtVare = db_products_func.get_product_by_no(_VareNr, true, _companyNo, _cDb.da, _cDb.cn);
                                        if (_dtVare.Rows.Count != 0)
                                            _Tekst = _dtVare.Rows[0]["Navn"].ToString();
                                        else
                                            _BogforOK = false;
                                    }                                    
                                }
                            }
                            // The line text is built as product name, then description on a new
                            // line unless it equals the name, then descriptionMore. Example: name
                            // "Timer", description "Montage", descriptionMore "Tag" gives three
                            // lines. With description "Timer" the result is only "Timer" plus
                            // "Tag".
                            if (_drBook["description"].ToString() != _Tekst)
                            {
                                _Tekst += (_Tekst == "" ? "" : System.Environment.NewLine) + _drBook["description"].ToString();
                            }

                            if (_drBook["descriptionMore"].ToString() != "")
                            {
                                _Tekst += System.Environment.NewLine + _drBook["descriptionMore"].ToString();
                            }

                            // A price is set only when the product number ended up empty. Then the
                            // employee's Sales_Price is used, and a zero falls back to StdSalg
                            // when _dtVare has rows. In every other case _Pris stays 0.
                            if (_VareNr == "" && _drBook["employee_id"].ToString() != "")
                            {
                                if (_medarbejderDt.Rows.Count == 1)
                                {
                                    _Pris = 0;
                                    decimal.TryParse(_medarbejderDt.Rows[0]["Sales_Price"].ToString(), out _Pris);
                                    if (_Pris.Equals(0))
                                    {
                                        if (_dtVare.Rows.Count > 0)
                                        {
                                            _Pris = 0;
                                            decimal.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out _Pris);
                                        }                                        
                                    }                                    
                                }
                            }
                        }
                        else if (_lineType == MedarbejderLineTypes.Fri)
                        {
                            // Free lines take text and price straight from the row and keep the
                            // row's product_no. Any other line type leaves _Tekst empty and _Pris
                            // at 0.
                            _Tekst = _drBook["description"].ToString();
                            _Pris = 0;
                            decimal.TryParse(_drBook["sales_price"].ToString(), out _Pris);
                        }

                        // This blocks the line only when the product lookup failed. The row's
                        // flags aren't touched and _BogforOKSomeLinesFail isn't set, so the caller
                        // learns of it through _BogforOK and error_msg.
                        if (!_BogforOK && _dtVare.Rows.Count == 0)
                        {
                            //fejl linje med varen findes ikke
                            if (LicenseUtils.ModDataBetweenCompanies)
                            {
                                using (db_conn _cDb = new db_conn(this.Name))
                                {
                                    // In multi-company mode the message adds the company name,
                                    // read through a separate short-lived connection.
                                    string _companyName = db_firminfo_func.get_company_name(_companyNo, _cDb.da);
                                    error_msg = "Vare " + _VareNr + " på medarbejderen findes ikke i regnskabet " + _companyName;
                                }
                            }
                            else
                                error_msg = "Vare " + _VareNr + " på medarbejderen findes ikke";
                        }
                        else
                        {
                            // _internNote is still empty at this point, so the note always comes
                            // from internal_note.
                            if (_Tekst == "")
                                _Tekst = _drBook["description"].ToString();
                            if (_internNote == "")
                                _internNote = _drBook["internal_note"].ToString();

                            // The line's discount, margin, list price and cost are fixed at zero.
                            // Its date is the journal row's start_datetime.
                            DataRow _newRow = dt.NewRow();
                            _newRow["VareNr"] = _VareNr;
                            _newRow["LineType"] = 1;
                            _newRow["Tekst"] = _Tekst;
                            _newRow["Antal"] = _drBook["quantity"];
                            _newRow["Pris"] = _Pris;
                            _newRow["RabatPct"] = 0;
                            _newRow["LineDate"] = _drBook["start_datetime"];
                            _newRow["came_from"] = "KL";
                            _newRow["Avance"] = 0;
                            _newRow["list_price"] = 0;
                            _newRow["KostPris"] = 0;
                            _newRow["note"] = _internNote;

                            // Only work-order lines carry the header's Dim. The invoice branch
                            // below leaves it unset.
                            var _prjectObj = _dtProject.Rows[0]["Dim"];
                            _newRow["Dim"] = Convert.ToString(_prjectObj);

                            dt.Rows.Add(_newRow);
                            // AcceptChanges leaves the new row in the Unchanged state before the
                            // table is handed to the writer.
                            dt.AcceptChanges();
                            // Each result branch below ends in CommitTransAction or
                            // RollBackTracking, so no tracking transaction is left open once the
                            // writer returns.
                            SqlTracking.StartTracking();
                            // BilagsType and BilagsNr are read with int.Parse, so a non-numeric
                            // header value throws here rather than defaulting.
                            if (GlobalFunctionsFunc.CreateWorkTaksLines(_dtProject, int.Parse(_dtProject.Rows[0]["BilagsType"].ToString()), int.Parse(_dtProject.Rows[0]["BilagsNr"].ToString()), dt, SqlConnectTranactionsType.Open, true))
                            {
                                var _endProject = false;
                                // If end_work_order_by_book doesn't parse as a boolean,
                                // _endProject stays false and the work order isn't closed.
                                bool.TryParse(_drBook["end_work_order_by_book"].ToString(), out _endProject);

                                if (_endProject)
                                {
                                    try
                                    {
                                        // The status change is made on the in-memory header and
                                        // written with DoUpdateTA on GlobalVar's tracking
                                        // connection and transaction. The commit after it covers
                                        // the new line as well.
                                        _dtProject.Rows[0]["OpgStatus"] = 5;//Bogfort
                                        int _retQrDT1;
                                        _retQrDT1 = DbFunctionsAll.DoUpdateTA(_dtProject, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                        // The commit comes before the flags are set, so a throw
                                        // from the update or the commit lands in the catch. There
                                        // the transaction is rolled back and the row stays
                                        // unregistered.
                                        SqlTracking.CommitTransAction();

                                        _drBook["registered"] = true;//if projekt is kommer den linje straks videre til bogføringen!
                                        _drBook["invoiced"] = true;
                                        _drBook["postThisNow"] = true;
                                        _drBook["postedByUser"] = true;
                                        _drBook["postedByUserId"] = GlobalVar._CurrentUserId;
                                    }
                                    catch
                                    {
                                        SqlTracking.RollBackTracking();
                                        _BogforOKSomeLinesFail = true;
                                    }
                                }
                                else
                                {
                                    // Without closing the work order, only the written line is
                                    // committed before the row is flagged.
                                    SqlTracking.CommitTransAction();

                                    _drBook["registered"] = true;//if projekt is kommer den linje straks videre til bogføringen!
                                    _drBook["invoiced"] = true;
                                    _drBook["postThisNow"] = true;
                                    _drBook["postedByUser"] = true;
                                    _drBook["postedByUserId"] = GlobalVar._CurrentUserId;
                                }
                            }
                            else
                            {
                                // The writer returned false. The line is rolled back, and the row
                                // stays unregistered and is counted as failed.
                                SqlTracking.RollBackTracking();
                                _BogforOKSomeLinesFail = true;
                            }
                        }
                    }
                    else
                    {
                        // The work order header wasn't found. The row is counted as failed and its
                        // description gets one "* " prefix.
                        _BogforOKSomeLinesFail = true;

                        string _desc = _drBook["description"].ToString();
                        if (_desc.StartsWith("* "))
                        {
                            // An existing prefix is stripped first so repeated posting runs don't
                            // stack it. "* Montage" stays "* Montage", and "Montage" becomes "*
                            // Montage".
                            _desc = _desc.Substring(2);
                        }
                        _drBook["description"] = "* " + _desc;

                        // The message box is modal, so posting stops until the user closes it,
                        // once for each failing line.
                        MessageBoxLandaro.Show("Fejl i arbejdsordre bogføring!", "Arbejdsordre " + _intOpgID + " findes ikke!\n\nBogføring fortsætter, men denne linje markeres med * og bogføres ikke!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else if (_invoiceType == MedarbejderInvoceLineTypes.Fakturainclude) // Fakturainclude, Faktura
                {
                    // Invoice lines go to the invoice header whose id is in hvd_id. When hvd_id
                    // isn't a positive integer this branch does nothing and no flag changes.
                    DataTable _dt = new DataTable();
                    DataTable _dtVareTemp = new DataTable();
                    DataTable dt = GlobalFunctionsFunc.CreateOpgaveLineDataTable();

                    int _id = 0;
                    int.TryParse(_drBook["hvd_id"].ToString(), out _id);
                    if (_id > 0)
                    {
                        _dt = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(_id);
                        if (_dt.Rows.Count >= 1)
                        {
                            string _VareNr = _drBook["product_no"].ToString();
                            string _Tekst = "";
                            string _internNote = "";
                            decimal _Pris = 0;
                            MedarbejderLineTypes _lineType = (MedarbejderLineTypes)(int)_drBook["line_type"];
                            if (_lineType == MedarbejderLineTypes.Medarbejder)
                            {
                                DataTable _dtVareTmp = new DataTable();
                                // Unlike the work-order branch, employee_id is read with int.Parse
                                // here, so an empty or non-numeric value throws.
                                var dtMed = DBMedarbejderFunc.GetMedarbejder(int.Parse(_drBook["employee_id"].ToString()));
                                if (dtMed.Rows.Count == 1)
                                {
                                    _VareNr = dtMed.Rows[0]["product_no"].ToString();
                                    if (_VareNr != "")
                                    {
                                        // The product is looked up without a company, and a
                                        // missing product doesn't stop the line. It is still
                                        // written, with text from the description.
                                        _dtVareTmp = DBVareFunc.GetVareByVareNr(_VareNr);
                                        if (_dtVareTmp.Rows.Count != 0)
                                            _Tekst = _dtVareTmp.Rows[0]["Navn"].ToString();
                                    }
                                }
                                if (_drBook["description"].ToString() != _Tekst)
                                    _Tekst += (_Tekst == "" ? "" : System.Environment.NewLine) + _drBook["description"].ToString();
                                if (_drBook["descriptionMore"].ToString() != "")
                                    _Tekst += System.Environment.NewLine + _drBook["descriptionMore"].ToString();
                                // This is the same price rule as for work orders, except the
                                // StdSalg fallback needs exactly one product row.
                                if (_VareNr == "" && _drBook["employee_id"].ToString() != "")
                                {
                                    if (dtMed.Rows.Count == 1)
                                    {
                                        _Pris = 0;
                                        decimal.TryParse(dtMed.Rows[0]["Sales_Price"].ToString(), out _Pris);
                                        if (_Pris.Equals(0))
                                        {
                                            if (_dtVareTmp.Rows.Count == 1)
                                            {
                                                _Pris = 0;
                                                decimal.TryParse(_dtVareTmp.Rows[0]["StdSalg"].ToString(), out _Pris);
                                            }
                                        }

                                    }
                                }
                            }
                            else if (_lineType == MedarbejderLineTypes.Fri)
                            {
                                _Tekst = _drBook["description"].ToString();
                                _Pris = 0;
                                decimal.TryParse(_drBook["sales_price"].ToString(), out _Pris);
                            }

                            if (_Tekst == "")
                                _Tekst = _drBook["description"].ToString();
                            if (_internNote == "")
                                _internNote = _drBook["internal_note"].ToString();

                            // The line has the same layout and fixed zeros as the work-order line,
                            // without Dim.
                            DataRow _newRow = dt.NewRow();
                            _newRow["VareNr"] = _VareNr;
                            _newRow["LineType"] = 1;
                            _newRow["Tekst"] = _Tekst;
                            _newRow["Antal"] = _drBook["quantity"];
                            _newRow["Pris"] = _Pris;
                            _newRow["RabatPct"] = 0;
                            _newRow["LineDate"] = _drBook["start_datetime"];
                            _newRow["came_from"] = "KL";
                            _newRow["Avance"] = 0;
                            _newRow["list_price"] = 0;
                            _newRow["KostPris"] = 0;
                            _newRow["note"] = _internNote;
                            dt.Rows.Add(_newRow);
                            dt.AcceptChanges();


                            // The line is written only when the header id and number are positive
                            // and the type isn't -1. Otherwise nothing is written and no flag is
                            // set.
                            int _fakId = 0;
                            int.TryParse(_dt.Rows[0]["id"].ToString(), out _fakId);
                            int _bilagsType = -1;
                            int.TryParse(_dt.Rows[0]["BilagsType"].ToString(), out _bilagsType);
                            int _bilagsNr = 0;
                            int.TryParse(_dt.Rows[0]["BilagsNr"].ToString(), out _bilagsNr);

                            if (_fakId > 0 && _bilagsType != -1 && _bilagsNr > 0)
                            {
                                bool _flyttetTilLev = false;
                                SqlTracking.StartTracking();
                                // Writes the invoice line inside the tracking transaction. On
                                // success it commits and flags the row like the other targets.
                                if (GlobalFunctionsFunc.CreateInvoceLines_FAKLIN_TMP(_dt, _bilagsType, _bilagsNr, _fakId, dt, SqlConnectTranactionsType.Open, out _flyttetTilLev, true))
                                {
                                    SqlTracking.CommitTransAction();
                                    _drBook["registered"] = true;//if projekt is kommer den linje straks videre til bogføringen!
                                    _drBook["invoiced"] = true;
                                    _drBook["postThisNow"] = true;
                                    _drBook["postedByUser"] = true;
                                    _drBook["postedByUserId"] = GlobalVar._CurrentUserId;
                                }
                                else
                                {
                                    // The writer returned false. The row is counted as failed and
                                    // the line is rolled back, leaving the row unregistered.
                                    _BogforOKSomeLinesFail = true;
                                    SqlTracking.RollBackTracking();
                                }
                            }
                        }
                        else
                        {
                            // The invoice header wasn't found by id. The row is marked with a
                            // single "* " prefix and reported, as in the work-order branch.
                            _BogforOKSomeLinesFail = true;

                            string _desc = _drBook["description"].ToString();
                            if (_desc.StartsWith("* "))
                            {
                                _desc = _desc.Substring(2);
                            }
                            _drBook["description"] = "* " + _desc;

                            MessageBoxLandaro.Show("Fejl i faktura bogføring!", "Faktura " + _id + " findes ikke!\n\nBogføring fortsætter, men denne linje markeres med * og bogføres ikke!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>Posts one journal line for the employee journal (EmployeeJournal), as book_single_row does here.</summary>
        internal void BookSingleRow(DataRow _drBook, ref bool _BogforOK, ref bool _BogforOKSomeLinesFail, ref string error_msg)
        {
            // All four arguments are passed on by reference, so the caller sees the same flag and
            // message updates.
            book_single_row(_drBook, ref _BogforOK, ref _BogforOKSomeLinesFail, ref error_msg);
        }
        #endregion

        #region Events

        /// <summary>
        /// Every click first collapses the splitter. Only the "Punkt2" key does anything more,
        /// showing a licence message; every other key, and the default, only break.
        /// </summary>
        private void ultraExplorerBarLeft_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            ultraSplitter1.Collapsed = true;

            switch (e.Item.Key)
            {
                case "PrintGrid":
                    break;
                case "Punkt2":
                    MessageBox.Show("Mangler licens til dette menupunkt", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "Budgetter":
                    break;
                case "Dimensioner":
                    break;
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
                default:
                    break;
            }
        }

        /// <summary>
        /// Leaving the explorer bar collapses the splitter as well, matching a click on one of its
        /// items.
        /// </summary>
        private void ultraExplorerBarLeft_Leave(object sender, EventArgs e)
        {
            ultraSplitter1.Collapsed = true;
        }

        /// <summary>
        /// Each tick adds _addSpan to _startSpan and shows it with only the units it needs.
        /// Example: 1h05m03s shows "01:05:03", 4m07s shows "04:07", and 45s shows "45".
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

        /// <summary>
        /// The end date's day is joined with the end editor's time of day. If the result is before
        /// the start, a day is added. Example: start 22:00 on day 1 and end 02:00 on day 1 gives
        /// 02:00 on day 2, and both count boxes show 4.00.
        /// </summary>
        private void tbTimeEnd_Validating(object sender, CancelEventArgs e)
        {
            if (!tbTimeEnd.ReadOnly)
            {
                TimeSpan _t = tbTimeEnd.DateTime.TimeOfDay;
                DateTime _d = tbDateEnd.DateTime;
                _d = _d.Date;
                _d = _d.Add(_t);

                if (_d < tbTimeStart.DateTime)
                {
                    _d = _d.AddDays(1);
                }
                tbDateEnd.DateTime = _d;
                tbTimeEnd.DateTime = _d;

                if (tbTimeEnd.Value != null && tbTimeStart.Value != null)
                {
                    TimeSpan ts = (tbTimeEnd.DateTime - tbTimeStart.DateTime);
                    // The "0.00" format uses the current culture's decimal separator, so the boxes
                    // can show a comma.
                    tbCountTime.Text = Convert.ToDecimal(ts.TotalHours).ToString("0.00");
                    tbCountTimeReal.Text = Convert.ToDecimal(ts.TotalHours).ToString("0.00"); 
                }

            }
        }

        /// <summary>
        /// The start date's day is joined with the start time. If the current end is earlier, it
        /// moves forward exactly one day. Example: end 08:00 on day 1 and new start 09:00 on day 1
        /// puts the end at 08:00 on day 2, a duration of 23.00.
        /// </summary>
        private void tbTimeStart_Validating(object sender, CancelEventArgs e)
        {
            if (!tbTimeStart.ReadOnly)
            {
                TimeSpan _t = tbTimeStart.DateTime.TimeOfDay;
                DateTime _d = tbDateStart.DateTime;
                _d = _d.Date;
                _d = _d.Add(_t);
                
                if (tbTimeEnd.DateTime < _d)
                {
                    tbTimeEnd.DateTime = tbTimeEnd.DateTime.AddDays(1);
                }
                tbDateStart.DateTime = _d;
                tbTimeStart.DateTime = _d;

                if (tbTimeEnd.Value != null && tbTimeStart.Value != null)
                {
                    TimeSpan ts = (tbTimeEnd.DateTime - tbTimeStart.DateTime);
                    tbCountTime.Text = Convert.ToDecimal(ts.TotalHours).ToString("0.00");
                    tbCountTimeReal.Text = Convert.ToDecimal(ts.TotalHours).ToString("0.00"); 
                }
            }
        }

        /// <summary>
        /// Runs only when both time editors are editable. It joins each date editor with its time
        /// editor, writes the two values back to all four editors, then recomputes both durations.
        /// </summary>
        private void Time_Validating(object sender, CancelEventArgs e)
        {
            if (!tbTimeStart.ReadOnly && !tbTimeEnd.ReadOnly)
            {
                TimeSpan _t = tbTimeStart.DateTime.TimeOfDay;
                DateTime _d = tbDateStart.DateTime.Date;
                TimeSpan _t2 = tbTimeEnd.DateTime.TimeOfDay;
                DateTime _d2 = tbDateEnd.DateTime.Date;

                DateTime _fromTime = _d.Add(_t);
                DateTime _toTime = _d2.Add(_t2);

                if (_toTime < _fromTime)
                    tbTimeEnd.DateTime = _fromTime.AddDays(1);

                tbDateStart.DateTime = _fromTime;
                tbTimeStart.DateTime = _fromTime;
                tbDateEnd.DateTime = _toTime;
                tbTimeEnd.DateTime = _toTime;

                if (tbTimeStart.Value != null && tbTimeEnd.Value != null)
                {
                    TimeSpan ts = (tbTimeEnd.DateTime - tbTimeStart.DateTime);
                    tbCountTime.Text = Convert.ToDecimal(ts.TotalHours).ToString("0.00");
                    tbCountTimeReal.Text = Convert.ToDecimal(ts.TotalHours).ToString("0.00"); 
                }
            }
        }

        /// <summary>
        /// Selecting all text on entry lets a typed time replace the old value instead of inserting
        /// into it.
        /// </summary>
        private void tbTimeStart_Enter(object sender, EventArgs e)
        {
            tbTimeStart.SelectAll();
        }

        private void tbTimeEnd_Enter(object sender, EventArgs e)
        {
            tbTimeEnd.SelectAll();
        }


        /// <summary>
        /// The unboxing cast needs cbLineInvoiceTypes.Value to hold a boxed int. For each of the
        /// three types, cbValgAfProjekt is rebound to that type's table and a search dialog is
        /// opened over a copy of the same data.
        /// </summary>
        private void cbLineInvoiceTypes_AfterCloseUp(object sender, EventArgs e)
        {
            if ((int)cbLineInvoiceTypes.Value == (int)MedarbejderInvoceLineTypes.Intern)
            {
                // Internal types bind by Id and show TypeText.
                cbValgAfProjekt.DataSource = _dtInternTyper;
                cbValgAfProjekt.DisplayMember = "TypeText";
                cbValgAfProjekt.ValueMember = "Id";

                SelectSearchFromGridForm _d = new SelectSearchFromGridForm();
                // The dialog gets a DataTable copy, so its searching and filtering don't touch the
                // table bound to the combo.
                _d._dtValgFra = _dtInternTyper.Copy();

                _d._field1_name = "Id";
                _d._field1_title = "Id";
                _d._field1_search = true;
                _d._field1_width = 150;

                _d._field2_name = "TypeText";
                _d._field2_title = "Type";
                _d._field2_search = true;
                _d._field2_width = 200;

                _d.tbSearchText.Focus();
                _d.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                _d.empty_grid = false;
                _d.form_width = 418;
                _d.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;
                // Cancel, or OK with no active row, leaves the combo value unchanged.
                DialogResult _result = _d.ShowDialog();
                if (_result == DialogResult.OK)
                {
                    if (_d.gridValgFrom.ActiveRow != null)
                    {
                        int _id = 0;
                        // A null Id cell leaves _id at 0, and 0 is still written to the combo.
                        if (_d.gridValgFrom.ActiveRow.Cells["Id"].Value != null)
                            int.TryParse((_d.gridValgFrom.ActiveRow.Cells["Id"].Value).ToString(), out _id);

                        cbValgAfProjekt.Value = _id;

                    }

                }
                // A form shown with ShowDialog isn't disposed when it closes, so it is disposed
                // here.
                _d.Dispose();
            }
            else if ((int)cbLineInvoiceTypes.Value == (int)MedarbejderInvoceLineTypes.Projekt)
            {
                // With data shared between companies, work orders are loaded for the companies in
                // wo_emp_book_to_companies. Otherwise all headers of type 0 are loaded.
                if (LicenseUtils.ModDataBetweenCompanies)
                {
                    using (db_conn _cDb = new db_conn(this.Name))
                    {
                        _dtArbejdsOrdre = db_work_order_func.get_all_opghvd_tmp_by_companies(workorder_settings.wo_emp_book_to_companies, _cDb.da); 
                    }                    
                }
                else
                    _dtArbejdsOrdre = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);

                cbValgAfProjekt.DataSource = _dtArbejdsOrdre;
                cbValgAfProjekt.DisplayMember = "OpgBeskrivelse";
                // The combo's value is the work order number. The header id and company go
                // separately into Tb_hvd_id and Tb_hvd_company.
                cbValgAfProjekt.ValueMember = "BilagsNr";

                SelectSearchFromGridForm _d = new SelectSearchFromGridForm();
                _d._dtValgFra = _dtArbejdsOrdre.Copy();

                _d._field1_name = "BilagsNr";
                _d._field1_title = "Nummer";
                _d._field1_search = true;
                _d._field1_width = 100;
                _d._field2_name = "FakKundeNr";
                _d._field2_title = "Kunde Nr.";
                _d._field2_search = true;
                _d._field2_width = 100;
                _d._field3_name = "FakKundeNavn";
                _d._field3_title = "Kundenavn";
                _d._field3_search = true;
                _d._field3_width = 150;
                _d._field4_name = "OpgBeskrivelse";
                _d._field4_title = "Beskrivelse";
                _d._field4_search = true;
                _d._field4_width = 200;
                _d._field5_name = "OpgInternTxt";
                _d._field5_title = "Intern";
                _d._field5_search = true;
                _d._field5_width = 200;
                // The "NAME" company column is shown only in multi-company mode. The form width
                // grows from 818 to 968, which is that column's 150.
                if (LicenseUtils.ModDataBetweenCompanies)
                {
                    _d._field6_name = "NAME";
                    _d._field6_title = "Regnskab";
                    _d._field6_search = true;
                    _d._field6_width = 150; 
                }

                _d.tbSearchText.Focus();
                _d.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                _d.empty_grid = false;
                if (LicenseUtils.ModDataBetweenCompanies)
                    _d.form_width = 968;
                else
                    _d.form_width = 818;
                _d.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;
                DialogResult _result = _d.ShowDialog();
                if (_result == DialogResult.OK)
                {
                    if (_d.gridValgFrom.ActiveRow != null)
                    {
                        int _bilid = 0;
                        // Unlike the internal-type branch, these cell reads have no null check, so
                        // the chosen row must hold BilagsNr, id and Company values.
                        int.TryParse((_d.gridValgFrom.ActiveRow.Cells["BilagsNr"].Value).ToString(), out _bilid);
                        cbValgAfProjekt.Value = _bilid;

                        int _tmp = 0;
                        int.TryParse((_d.gridValgFrom.ActiveRow.Cells["id"].Value).ToString(), out _tmp);
                        Tb_hvd_id.Text = _tmp.ToString();

                        int _comTmp = 0;
                        int.TryParse((_d.gridValgFrom.ActiveRow.Cells["Company"].Value).ToString(), out _comTmp);
                        Tb_hvd_company.Text = _comTmp.ToString();
                    }                   
                }
                _d.Dispose();
            }
            else if ((int)cbLineInvoiceTypes.Value == (int)MedarbejderInvoceLineTypes.Fakturainclude)
            {
                // Invoices bind to the existing _dtFakturaOrdre, which this handler doesn't
                // reload, and show the customer name.
                cbValgAfProjekt.DataSource = _dtFakturaOrdre;
                cbValgAfProjekt.DisplayMember = "FakKundeNavn";
                cbValgAfProjekt.ValueMember = "BilagsNr";

                SelectSearchFromGridForm _d = new SelectSearchFromGridForm();
                _d._dtValgFra = _dtFakturaOrdre.Copy();

                _d._field1_name = "BilagsNr";
                _d._field1_title = "Nummer";
                _d._field1_search = true;
                _d._field1_width = 100;
                _d._field2_name = "FakKundeNr";
                _d._field2_title = "Kunde Nr.";
                _d._field2_search = true;
                _d._field2_width = 100;
                _d._field3_name = "FakKundeNavn";
                _d._field3_title = "Kundenavn";
                _d._field3_search = true;
                _d._field3_width = 150;
                _d.tbSearchText.Focus();
                _d.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                _d.empty_grid = false;
                _d.form_width = 418;
                _d.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;
                DialogResult _result = _d.ShowDialog();
                if (_result == DialogResult.OK)
                {
                    if (_d.gridValgFrom.ActiveRow != null)
                    {
                        int _bilid = 0;
                        int.TryParse((_d.gridValgFrom.ActiveRow.Cells["BilagsNr"].Value).ToString(), out _bilid);
                        cbValgAfProjekt.Value = _bilid;

                        int _tmp = 0;
                        int.TryParse((_d.gridValgFrom.ActiveRow.Cells["id"].Value).ToString(), out _tmp);
                        Tb_hvd_id.Text = _tmp.ToString();

                        int _comTmp = 0;
                        int.TryParse((_d.gridValgFrom.ActiveRow.Cells["Company"].Value).ToString(), out _comTmp);
                        // The invoice choice fills the same three targets as a work order: combo
                        // value, header id and company.
                        Tb_hvd_company.Text = _comTmp.ToString();
                    }
                }
                _d.Dispose();
            }
        }

        #endregion



    }
}
