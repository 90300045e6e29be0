/*
 * Turns rows of a kladde into project lines while a small wait form shows progress. Rows come from
 * GetKladde_on_id; each row with both a nonzero proj_hvd_id and a nonzero art_id becomes a one-row
 * sales-line table. That table is passed to GlobalFunctionsFunc.CreateProjectLinesFromModule
 * between SqlTracking.StartTracking and a commit or rollback. A failing row is added to a local
 * problem list and the loop goes on. The static wait form is created at the start and disposed on
 * both exit paths.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using SplashScreen;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Shared by all BookingFuncs instances; each call replaces it with a new form and disposes
        /// it before returning.
        /// </summary>
        public static CWaitFormSmall _runWaitForm;
        
        /// <summary>
        /// Returns true when the loop finishes, even if some rows failed and were only added to the
        /// problem list; returns false when an exception reaches the outer catch.
        /// </summary>
        public Boolean Kassekladde_3_project_lines(int kassekladde_id)
        {
            Boolean retval = false;

            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Projekt linjer..............", 500);

            DBKassekladde dBKassekladde = new DBKassekladde();
            DataTable dtKassekladde = dBKassekladde.GetKladde_on_id(kassekladde_id);
            
            try
            {
                int cnt = 0;
                List<string> _problems = new List<string>();
                for (int i = 0; i < dtKassekladde.Rows.Count; i++)
                {
                    cnt++;
                    // cnt is 1-based, so the first of five rows shows "1/5".
                    _runWaitForm.settext1(String.Concat("Opretter projetlinjer - [ Behandler Linje ", cnt.ToString(), "/", dtKassekladde.Rows.Count, "].."), 100);
                    // These direct casts throw if the column holds DBNull; the outer catch then
                    // ends the whole loop and the method returns false.
                    int linie_id = (int)dtKassekladde.Rows[i]["id"];
                    int due_date_id = GlobalVar.ActiveId;
                    int due_kassekladde_id = (int)dtKassekladde.Rows[i]["KladdeId"];
                    DateTime due_date = (DateTime)dtKassekladde.Rows[i]["Dato"];
                    int bilag_nr = (int)dtKassekladde.Rows[i]["BilagsNr"];
                    String principle_type = dtKassekladde.Rows[i]["DType"] as String;
                    // "as String" gives null for DBNull, so each text field is normalised to "".
                    if (String.IsNullOrEmpty(principle_type)) principle_type = "";
                    String principle_account = dtKassekladde.Rows[i]["DKontoNr"] as String;
                    if (String.IsNullOrEmpty(principle_account)) principle_account = "";
                    String text = dtKassekladde.Rows[i]["Tekst"] as String;
                    if (String.IsNullOrEmpty(text)) text = "";
                    String momskode = dtKassekladde.Rows[i]["MomsKode"] as String;
                    if (String.IsNullOrEmpty(momskode)) momskode = ""; else momskode.Trim();
                    decimal beløb = 0M;
                    // DBNull.ToString() is "", so a failed parse leaves the amount at 0; parsing
                    // uses the current culture.
                    Decimal.TryParse(dtKassekladde.Rows[i]["Belob"].ToString(), out beløb);
                    String m_type = dtKassekladde.Rows[i]["MType"] as String;
                    if (String.IsNullOrEmpty(m_type)) m_type = "";
                    String m_konto = dtKassekladde.Rows[i]["Mkonto"] as String;
                    if (String.IsNullOrEmpty(m_konto)) m_konto = "";
                    String cvr = dtKassekladde.Rows[i]["Dim"] as String;
                    if (String.IsNullOrEmpty(cvr)) cvr = "";
                    String valuta = dtKassekladde.Rows[i]["Valuta"] as String;
                    if (String.IsNullOrEmpty(valuta)) valuta = "";
                    decimal valuta_kurs = 100M;
                    Decimal.TryParse(dtKassekladde.Rows[i]["Kurs"].ToString(), out valuta_kurs);
                    decimal moms = 0M;
                    Decimal.TryParse(dtKassekladde.Rows[i]["Moms"].ToString(), out moms);
                    decimal netto = 0M;
                    Decimal.TryParse(dtKassekladde.Rows[i]["Netto"].ToString(), out netto);
                    String eks_bilag_id = dtKassekladde.Rows[i]["Eksternt_BilagsNr"] as String;
                    if (String.IsNullOrEmpty(eks_bilag_id)) eks_bilag_id = "";
                    Int32 line_no = 0;
                    Int32.TryParse(dtKassekladde.Rows[i]["line_no"].ToString(), out line_no);
                    String post_type = dtKassekladde.Rows[i]["post_type"] as String;
                    if (String.IsNullOrEmpty(post_type)) post_type = "";
                    // The due date starts as the entry date and is replaced only when due_date
                    // parses as a date.
                    DateTime forfaldsdato = (DateTime)dtKassekladde.Rows[i]["Dato"];
                    DateTime fordato;
                    if (DateTime.TryParse(dtKassekladde.Rows[i]["due_date"].ToString(), out fordato)) forfaldsdato = fordato;
                    Int32 proj_hvd_id = 0;
                    Int32.TryParse(dtKassekladde.Rows[i]["proj_hvd_id"].ToString(), out proj_hvd_id);
                    Int32 art_id = 0;
                    Int32.TryParse(dtKassekladde.Rows[i]["art_id"].ToString(), out art_id);
                    Int32 employee_id = 0;
                    Int32.TryParse(dtKassekladde.Rows[i]["employee_id"].ToString(), out employee_id);

                    // Rows without both a project header and an article get no project line and no
                    // problem entry.
                    if((proj_hvd_id != 0) && (art_id != 0))
                    {
                        // Zero with scale 2, i.e. 0.00.
                        decimal pris = new decimal(0, 0, 0, false, 2);
                        string varenr = "";
                        // For "kreditor" the item number is the counter account and the sign of
                        // netto is flipped, so netto -250.00 gives pris 250.00. For "finans" it is
                        // the main account and netto unchanged. Any other type leaves varenr ""
                        // and pris 0.00.
                        if(principle_type.ToLower() == "kreditor")
                        {
                            varenr = m_konto;
                            pris = netto * -1;
                        }
                        else if(principle_type.ToLower() == "finans")
                        {
                            pris = netto;
                            varenr = principle_account;
                        }

                        // If the header id finds no row, this kladde row is skipped without a
                        // problem entry.
                        DataTable _dtProjekt = DBProjbilagFunc.Get_ProjHvd_Tmp_ById(proj_hvd_id);
                        if(_dtProjekt.Rows.Count > 0)
                        {
                            Int32 _projekt_nr = 0;
                            // Project number taken from the header's BilagsNr; 0 if it doesn't
                            // parse.
                            Int32.TryParse(_dtProjekt.Rows[0]["BilagsNr"].ToString(), out _projekt_nr);
                            try
                            {
                                // DataTable column lookup falls back to a case-insensitive match,
                                // so this reads the same column as proj_hvd_id and id ends up
                                // equal to it.
                                if((dtKassekladde.Rows[i]["Proj_hvd_id"].ToString() != "") && (art_id != 0))
                                {
                                    int id = 0;
                                    Int32.TryParse(dtKassekladde.Rows[i]["Proj_hvd_id"].ToString(), out id);
                                    DataTable dtproject = DBProjbilagFunc.Get_ProjHvd_Tmp_ById(id);
                                    DataTable dt = DBProjbilagFunc.Get_Projlin_Tmp_ById(0);
                                    Boolean _change_price = false;                                    
                                    // A fresh table per row, cleared so it holds exactly the one
                                    // line built below.
                                    DataTable dtTemptSalesLines = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                    dtTemptSalesLines.Clear();
                                    DataRow dr = dtTemptSalesLines.NewRow();
                                    dr["VareNr"] = varenr;
                                    dr["LineType"] = 2;
                                    dr["Tekst"] = text;
                                    // Quantity 1, so the line total equals pris; list_price is set
                                    // to the same value.
                                    dr["Antal"] = 1;
                                    dr["EkspNr"] = "";
                                    dr["KreBilagsNr"] = eks_bilag_id;
                                    dr["Pris"] = pris;
                                    dr["RabatPct"] = new decimal(0, 0, 0, false, 2);
                                    dr["avance"] = new decimal(0, 0, 0, false, 2);
                                    dr["list_price"] = pris;
                                    dr["art_id"] = art_id;
                                    dr["employee_id"] = employee_id;
                                    dr["lineDate"] = due_date;
                                    dr["note"] = "";
                                    dr["came_from"] = "PRO";
                                    dtTemptSalesLines.Rows.Add(dr);
                                    // Marks the new row Unchanged rather than Added before it is
                                    // handed on.
                                    dtTemptSalesLines.AcceptChanges();
                                    try
                                    {
                                        // Tracking is started and finished once per row, so each
                                        // row's work is committed or rolled back separately from
                                        // the others.
                                        SqlTracking.StartTracking();
                                        if(GlobalFunctionsFunc.CreateProjectLinesFromModule(dtproject, dt, dtTemptSalesLines, WorkOrdreCreatedFrom.Forsikringssag, _projekt_nr, id, SqlConnectTranactionsType.NoType, out _change_price, true))
                                        {
                                            SqlTracking.CommitTransAction();
                                        }
                                        else
                                        {
                                            SqlTracking.RollBackTracking();
                                            // The message uses the 1-based row position, so the
                                            // third row reports "Linjenr. 3"; AddErrorMessage
                                            // returns the list, which is assigned back.
                                            _problems = GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + cnt.ToString() + " fejlede ved oprettelse til projekt!", _problems);
                                        }
                                    }
                                    catch
                                    {
                                        // An exception from the create call is treated like a
                                        // false result: roll back and record the row.
                                        SqlTracking.RollBackTracking();
                                        _problems = GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + cnt.ToString() + " fejlede ved oprettelse til projekt!", _problems);
                                    }
                                }
                            }
                            catch
                            {
                                // Catches exceptions from building the line, e.g. a missing column
                                // name, records the row and moves on to the next one.
                                _problems = GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + cnt.ToString() + " fejlede ved oprettelse til projekt!", _problems);
                            }
                        }   
                    }
                }

                // Reached whenever the loop completes, whatever the problem list holds.
                _runWaitForm.settext1("Projekt linjer  [ 'ok' ]", 500);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                retval = true;
            }
            catch
            {
                // Reached when an exception escapes the per-row handlers, e.g. a cast above or the
                // header fetch, so remaining rows are not processed and retval stays false.
                _runWaitForm.settext1("Projekt linjer  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }

            return retval;
        }
    }
}
