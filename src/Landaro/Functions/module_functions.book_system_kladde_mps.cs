/*
 * Turns a list of journal lines into finance_transaction records appended to the caller's list,
 * optionally showing a small wait form while it runs. One transaction number is drawn and one GUID
 * is created per call, and every record built in that call shares both. Only lines whose type is
 * "finans" produce a record; "debitor", "kreditor" and any other type add nothing. The method
 * returns true when the loop finishes and false when any exception is raised, and the exception
 * itself is discarded.
 */
using System;
using System.Collections.Generic;
using Landaro.Utilities;
using System.Windows.Forms;
using System.Data.SqlClient;
using Landaro.DAL;
using static Landaro.Utilities.Enities.finance_transactions;
using static Landaro.Utilities.Enities.system_kladde_sales;
using SplashScreen;
using ToolLib;

namespace Landaro.Functions 
{
    public partial class module_functions
    {

        #region Book
        /// <summary>
        /// The result is true on success, despite the variable name cancel_save.
        /// list_finance_records is passed by ref and is only appended to, never cleared.
        /// </summary>
        public static bool book_system_kladde_mps(
            List<SystemKladdeSales> system_kladde_list,
            ref List<finance_transaction> list_finance_records,
            string transtype, int plist, out long _transAktNo, out Guid _unique_guid, decimal _momsProcent, string _eksternBilagNo, int _bogf_bilagsNr,
        FakturaCreatedFrom _createdFrom, bool show_loader, ref string _error_accont_used, SqlDataAdapter da)
        {
            bool cancel_save = false;

            _transAktNo = 0;

            // The GUID is created outside the try block, so the caller receives it even when the
            // method returns false.
            _unique_guid = System.Guid.NewGuid();

            int _momskode = 0;

            _momskode = 0;

            #region Show Loader

            // The wait form lives in a class-level field rather than a local, so both the success
            // and the error branches close and dispose it themselves.
            if (show_loader)
            {
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 10);
                _runWaitForm.settext1("Bogføring..(" + _bogf_bilagsNr.ToString() + ")............",10);
            }

            #endregion
            
            try
            {

                // The transaction number is fetched inside the try block, so a failure here also
                // returns false and leaves _transAktNo at 0.
                _transAktNo = GlobalFunctions.Get_Next_TransAkt();
                
                #region foreach

                foreach (SystemKladdeSales sk in system_kladde_list)
                {
                    // The type is lowercased before matching, so "Finans" and "FINANS" both match.
                    // A null DType throws, which ends the call with false.
                    switch (sk.DType.ToLower())
                    {
                        case "finans":

                            #region Finans

                            finance_transaction ft = new finance_transaction();

                            #region Fields

                            // If the VAT code does not parse, TryParse sets _momskode to 0.
                            int.TryParse(sk.MomsKode.ToString(), out _momskode);

                            ft.Company = GlobalVar.ActiveId;

                            ft.Dato = sk.Dato;

                            ft.BilagsNr = sk.BilagsNr;

                            // The .Value reads here and below throw when the nullable field is
                            // empty, which aborts the whole batch.
                            ft.doc_type = sk.doc_type.Value;

                            ft.KontoNr = sk.DKontoNr;

                            ft.Tekst = sk.Tekst;


                            string _valuta;

                            _valuta = sk.Valuta;

                            ft.Valuta = _valuta;

                            ft.Kurs = sk.Kurs.Value;

                            ft.PostType = transtype;

                            ft.PosteringsListeNr = plist;

                            ft.Dim = sk.Dim;


                            // For foreign currency, both amount pairs are taken from the line. For
                            // the standard currency, the VAL columns copy the RV amounts, so
                            // BelobRV 100 also gives BelobVAL 100.
                            if (_valuta != GlobalVar.ActiveStdValuta)
                            {
                                ft.BelobRV = sk.BelobRV.Value;

                                ft.BelobVAL = sk.BelobVAL.Value;

                                ft.MomsbelobRV = sk.MomsRV.Value;

                                ft.MomsbelobVAL = sk.MomsVAL.Value;
                            }
                            else
                            {
                                ft.BelobRV = sk.BelobRV.Value;

                                ft.BelobVAL = sk.BelobRV.Value;

                                ft.MomsbelobRV = sk.MomsRV.Value;

                                ft.MomsbelobVAL = sk.MomsRV.Value;
                            }

                            // The percentage is kept only when there is VAT. With MomsRV 0 and
                            // _momsProcent 25, MomsPct becomes 0.
                            if (ft.MomsbelobRV == 0)

                                ft.MomsPct = 0;
                            else
                                ft.MomsPct = _momsProcent;

                            ft.Eksternt_BilagsNr = _eksternBilagNo;

                            ft.TransAkt = _transAktNo;

                            ft.MomsKode = _momskode;

                            ft.unique_guid = _unique_guid.ToString();

                            ft.AppUsers_id = GlobalVar._CurrentUserId;

                            ft.line_post_type = "";

                            ft.tax_code = sk.tax_code;

                            #endregion

                            // Records are added one line at a time, so after a failure the
                            // caller's list still holds the records added before it.
                            list_finance_records.Add(ft);

                            #endregion

                            break;

                        case "debitor":

                            break;
                        case "kreditor":

                            break;
                    }

                } // End foreach

                #endregion

                if (show_loader)
                {
                    _runWaitForm.settext1("Bogføring..("+_bogf_bilagsNr.ToString()+") [ 'ok' ]", 10);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                
                cancel_save = true;

            }
            catch
            {
                // On error, the wait form shows a failure status before closing.
                if (show_loader)
                {
                    _runWaitForm.settext1("Bogføring..(" + _bogf_bilagsNr.ToString() + ") [ 'Fejl' ]", 10);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

                cancel_save = false;
            }

            return cancel_save;
        }

        #endregion

    }
}
