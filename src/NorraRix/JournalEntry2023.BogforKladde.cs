using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.DAL.DB_attach;
using Landaro.Functions;
using Landaro.Functions.Basic_attach;
using Landaro.GemDocuments;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.bank_and_money;
using Landaro.Utilities.Enities.Opsaetning;
using Landaro.Utilities.Loader;
using GlobalCacheAll;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using tax_code = Landaro.Utilities.Enities.tax_code_class.tax_code_data;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace NorraRix;

public partial class JournalEntry2023 : Form
{
    private bool BogførKladde()
    {
        Guid guid = default(Guid);
        bool result = true;
        List<string> list = new List<string>();
        List<string> list2 = new List<string>();
        Posteringslistenr = -1;
        Posteringslistenr = BookingFuncs.NummerSerie_Next_No("Kassekladde", "Finans");
        if (Posteringslistenr > 0)
        {
            bool flag = true;
            string empty = "";
            List<Tuple<int, long>> bookList = new List<Tuple<int, long>>();
            bool flag2 = false;
            Stopwatch stopwatch = new Stopwatch();
            if (Func.BookJournalEntry("K", Posteringslistenr, current_id, ref bookList, ref guid, _opening_finance_journal, ref list, ref list2))
            {
                if (_opening_finance_journal && bookList.Count() > 0)
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Åbningsposter dannes...", 500);
                    string text = "";
                    try
                    {
                        using db_conn db_conn = new db_conn(Name);
                        DataTable dataTable = db_finance_poster_func.get_all_finans_poster_by_transaktid(bookList.LastOrDefault().Item2, db_conn.da);
                        if (dataTable.Rows.Count > 0)
                        {
                            foreach (DataRow row in dataTable.Rows)
                            {
                                text = "";
                                text = row["KontoNr"].ToString();
                                decimal.TryParse(row["BelobRV"].ToString(), out var result3);
                                decimal.TryParse(row["BelobVAL"].ToString(), out var result4);
                                int.TryParse(row["id"].ToString(), out var result5);
                                int num = 0;
                                while (num < finance_primo_list_ultimo.Count())
                                {
                                    if (finance_primo_list_ultimo[num].account_no == text)
                                    {
                                        _runWaitForm.SetLoaderText("Åbningspost.. [ konto " + text + " ] " + finance_primo_list_ultimo[num].account_text, 200);
                                        finance_primo_list_ultimo[num].amount = result3;
                                        finance_primo_list_ultimo[num].amount_VAL = result4;
                                        finance_primo_list_ultimo[num].amount_ultimo = result3;
                                        finance_primo_list_ultimo[num].amount_ultimo_VAL = result4;
                                        finance_primo_list_ultimo[num].finans_post_id = result5;
                                        finance_primo_list_ultimo[num].TransAkt = bookList.LastOrDefault().Item2;
                                        finance_primo_list_ultimo[num].is_closed = 1;
                                        break;
                                    }

                                    num++;
                                }
                            }

                            List<finance_transactions.finance_transaction> list3 = new List<finance_transactions.finance_transaction>();
                            for (int i = 0; i < finance_primo_list_ultimo.Count; i++)
                            {
                                if (finance_primo_list_ultimo[i].finans_post_id == 0 && finance_primo_list_ultimo[i].type == 1 && finance_primo_list_ultimo[i].account_type == 0)
                                {
                                    decimal result6 = new decimal(10000, 0, 0, isNegative: false, 2);
                                    finance_transactions.finance_transaction finance_transaction = new finance_transactions.finance_transaction();
                                    finance_transaction.Company = GlobalVar.ActiveId;
                                    finance_transaction.Dato = finance_primo_list_ultimo[i].start_date;
                                    finance_transaction.BilagsNr = 0;
                                    finance_transaction.doc_type = 0;
                                    finance_transaction.KontoNr = finance_primo_list_ultimo[i].account_no;
                                    finance_transaction.Tekst = "#_" + finance_primo_list_ultimo[i].text + " (F: " + finance_primo_list_ultimo[i].account_no + " B:0)";
                                    string valuta = finance_primo_list_ultimo[i].valuta;
                                    finance_transaction.Valuta = valuta;
                                    finance_transaction.PostType = "K";
                                    finance_transaction.PosteringsListeNr = Posteringslistenr;
                                    finance_transaction.Dim = "";
                                    if (valuta != GlobalVar.ActiveStdValuta)
                                    {
                                        if (InMemoryLists.Currencies() != null)
                                        {
                                            if (InMemoryLists.Currencies().Count() > 0)
                                            {
                                                VALUTA vALUTA = (from x in InMemoryLists.Currencies()
                                                                 where x.Valuta.Equals(valuta, StringComparison.OrdinalIgnoreCase)
                                                                 select x).FirstOrDefault();
                                                if (vALUTA != null)
                                                {
                                                    decimal.TryParse(vALUTA.Kurs.ToString(), out result6);
                                                }
                                                else
                                                {
                                                    result6 = new decimal(10000, 0, 0, isNegative: false, 2);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            result6 = new decimal(10000, 0, 0, isNegative: false, 2);
                                        }
                                        finance_transaction.Kurs = result6;
                                        finance_transaction.BelobRV = new decimal(0, 0, 0, isNegative: false, 2);
                                        finance_transaction.BelobVAL = new decimal(0, 0, 0, isNegative: false, 2);
                                        finance_transaction.MomsbelobRV = new decimal(0, 0, 0, isNegative: false, 2);
                                        finance_transaction.MomsbelobVAL = new decimal(0, 0, 0, isNegative: false, 2);
                                    }
                                    else if (valuta == GlobalVar.ActiveStdValuta)
                                    {
                                        finance_transaction.Kurs = result6;
                                        finance_transaction.BelobRV = new decimal(0, 0, 0, isNegative: false, 2);
                                        finance_transaction.BelobVAL = new decimal(0, 0, 0, isNegative: false, 2);
                                        finance_transaction.MomsbelobRV = new decimal(0, 0, 0, isNegative: false, 2);
                                        finance_transaction.MomsbelobVAL = new decimal(0, 0, 0, isNegative: false, 2);
                                    }

                                    finance_transaction.MomsPct = new decimal(0, 0, 0, isNegative: false, 2);
                                    finance_transaction.Eksternt_BilagsNr = "";
                                    finance_transaction.TransAkt = bookList.LastOrDefault().Item2;
                                    finance_transaction.MomsKode = null;
                                    finance_transaction.unique_guid = guid.ToString();
                                    finance_transaction.AppUsers_id = GlobalVar._CurrentUserId;
                                    finance_transaction.line_post_type = "finance";
                                    finance_transaction.tax_code = finance_settings.default_no_vat;
                                    finance_transaction.proj_hvd_id = 0;
                                    finance_transaction.employee_id = 0;
                                    finance_transaction.art_id = 0;
                                    list3.Add(finance_transaction);
                                }
                            }

                            if (list3.Count() > 0)
                            {
                                bool flag3 = true;
                                bool sw_rolledback = false;
                                try
                                {
                                    SqlTracking.StartTrackingOpen();
                                    foreach (finance_transactions.finance_transaction item in list3)
                                    {
                                        if (!db_finance_poster_func.create_finance_transaction(item))
                                        {
                                            flag3 = false;
                                            break;
                                        }
                                    }

                                    if (flag3)
                                    {
                                        SqlTracking.CommitTransAction();
                                    }
                                    else
                                    {
                                        sw_rolledback = true;
                                        SqlTracking.RollBackTracking();
                                    }
                                }
                                catch
                                {
                                    flag3 = false;
                                    if (!sw_rolledback)
                                    {
                                        SqlTracking.RollBackTracking();
                                    }
                                }

                                if (!flag3)
                                {
                                    empty += "Der opstod en fejl under oprettelse af åbningsposter!\n Tjek åbning manuelt!";
                                }
                            }

                            dataTable = db_finance_poster_func.get_all_finans_poster_by_transaktid(bookList.LastOrDefault().Item2, db_conn.da);
                            foreach (DataRow row2 in dataTable.Rows)
                            {
                                text = "";
                                text = row2["KontoNr"].ToString();
                                decimal.TryParse(row2["BelobRV"].ToString(), out var result7);
                                decimal.TryParse(row2["BelobVAL"].ToString(), out var result8);
                                int.TryParse(row2["id"].ToString(), out var result9);
                                int num2 = 0;
                                while (num2 < finance_primo_list_ultimo.Count)
                                {
                                    if (finance_primo_list_ultimo[num2].account_no == text)
                                    {
                                        _runWaitForm.SetLoaderText("Åbningspost.. [ konto " + text + " ] " + finance_primo_list_ultimo[num2].account_text, 200);
                                        finance_primo_list_ultimo[num2].amount = result7;
                                        finance_primo_list_ultimo[num2].amount_VAL = result8;
                                        finance_primo_list_ultimo[num2].amount_ultimo = result7;
                                        finance_primo_list_ultimo[num2].amount_ultimo_VAL = result8;
                                        finance_primo_list_ultimo[num2].finans_post_id = result9;
                                        finance_primo_list_ultimo[num2].TransAkt = bookList.LastOrDefault().Item2;
                                        finance_primo_list_ultimo[num2].is_closed = 1;
                                    }

                                    num2++;
                                }
                            }

                            _dtFinansUltimoKonti.Clear();
                            _dtFinansUltimoKonti = list_converter.convert_list_to_datatable_insert(finance_primo_list_ultimo, _dtFinansUltimoKonti);
                            _dtFinansUltimoKonti.AcceptChanges();
                            int num3;
                            if (_dtFinansUltimoKonti.Rows.Count > 0)
                            {
                                try
                                {
                                    DBTransactionTracking.StartTracking();
                                    for (num3 = 0; num3 < _dtFinansUltimoKonti.Rows.Count; num3++)
                                    {
                                        DbFunctionsAll.DoUpdateTA(_dtFinansUltimoKonti, num3, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }

                                    DBTransactionTracking.CommitTransAction();
                                }
                                catch
                                {
                                    DBTransactionTracking.RollBackTracking();
                                    empty += "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!";
                                }
                            }
                            else
                            {
                                empty += "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        empty = string.Concat(empty, "Der opstod en fejl under opdatering af primoperiode! ", text, "\n\n", ex.Message, "\n\nTjek åbning manuelt!");
                    }

                    _runWaitForm.SetLoaderText("Åbningsposter  [ 'ok' ]", 500);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

                using (db_conn db_conn2 = new db_conn(Name))
                {
                    WaitFormSmall waitFormSmall = new WaitFormSmall();
                    waitFormSmall.Show();
                    waitFormSmall.SetLoaderText("Arkivere linjer og kladde");
                    BookingFuncs.CopyFinanceJournal(Posteringslistenr, current_id, bookList, guid, waitFormSmall);
                    waitFormSmall.SetLoaderText("Udfører udligninger");
                    bool flag4 = DoUdligning(_dtKladde_lin, db_conn2.da, db_conn2.cn);
                    if (!flag4)
                    {
                        empty += "Der opstod en fejl under udligning under bogføring af poster\n Tjek poster og udlign evt. manuelt!";
                    }

                    if (flag)
                    {
                        if (kk_settings.Keep && kk_settings.Standing)
                        {
                        }
                        else if (kk_settings.Keep)
                        {
                            waitFormSmall.SetLoaderText("Sletter linjer i kladden");
                            if (!db_ledger_journal_func.delete_ledger_journal_records(current_id, db_conn2.da, db_conn2.cn))
                            {
                                flag = false;
                                empty += "Der opstod en fejl under sletning af bogførte poster\n Slet poster manuelt!";
                            }
                        }
                        else
                        {
                            waitFormSmall.SetLoaderText("Sletter linjer og kladde");
                            if (db_ledger_journal_func.delete_ledger_journal_records(current_id, db_conn2.da, db_conn2.cn))
                            {
                                db_ledger_journal_func.delete_ledger_journal(current_id, db_conn2.da, db_conn2.cn);
                            }
                            else
                            {
                                flag = false;
                                empty += "Der opstod en fejl under sletning af bogførte poster og kladde\n Slet poster og kladde manuelt!";
                            }
                        }
                    }

                    Log_files.AddToLandaroLog(MainModuls.Client, "JournalEntry2023", "Kassekladde " + Posteringslistenr + " er bogført!");
                    waitFormSmall.CloseWaitForm(10);
                    waitFormSmall.Dispose();
                }

                if (string.IsNullOrEmpty(empty))
                {
                    if (flag2)
                    {
                        stopwatch.Stop();
                        TimeSpan elapsed = stopwatch.Elapsed;
                        string text2 = $"{elapsed.Hours:00}:{elapsed.Minutes:00}:{elapsed.Seconds:00}.{elapsed.Milliseconds / 10:00}";
                        LandaroMessageBox.Show("SLUT OPTIMERET BOGFØRING " + text2);
                    }

                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kassekladde bogføring", "Kladde " + kk_settings.Kladdenavn + Environment.NewLine + "er bogført!", "Kladde", "Kladde", new Size(300, 200));
                }
                else
                {
                    LandaroMessageBox.Show(empty, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                if (flag)
                {
                    Close();
                }
            }
            else
            {
                result = false;
                if (list.Count() > 0)
                {
                    if (list.Count() > 1)
                    {
                        MessageBoxButton_caption_Landaro messageBoxButton_caption_Landaro = new MessageBoxButton_caption_Landaro();
                        messageBoxButton_caption_Landaro.use_MessageBoxButtonYes_caption = true;
                        messageBoxButton_caption_Landaro.MessageBoxButtonYes_caption = "Vis næste meddelse";
                        messageBoxButton_caption_Landaro.MessageBoxButtonNo_caption = "Vis ikke flere meddelser";
                        bool flag5 = false;
                        int num4 = 0;
                        DialogResult dialogResult;
                        while (!flag5)
                        {
                            num4++;
                            dialogResult = MessageBoxLandaroUtil.Show_caption("Fejlmeddelser!", "Bogføringfejl: " + num4 + " af " + list.Count() + "\n\n" + list[num4 - 1], MessageBoxButtons.YesNo, MessageBoxIcon.Question, messageBoxButton_caption_Landaro);
                            if (dialogResult == DialogResult.No)
                            {
                                flag5 = true;
                            }

                            if (num4 == list.Count())
                            {
                                flag5 = true;
                            }
                        }

                        if (messageBoxButton_caption_Landaro.use_MessageBoxButtonYes_caption)
                        {
                            MessageBoxLandaroUtil.nulstil_caption();
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Bogføringfejl:\n\n" + list[0], "Fejlmeddelser!", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
                else
                {
                    if (flag2)
                    {
                        stopwatch.Stop();
                        TimeSpan elapsed2 = stopwatch.Elapsed;
                        string text3 = $"{elapsed2.Hours:00}:{elapsed2.Minutes:00}:{elapsed2.Seconds:00}.{elapsed2.Milliseconds / 10:00}";
                        LandaroMessageBox.Show("SLUT OPTIMERET BOGFØRING MED FEJL " + text3);
                    }

                    LandaroMessageBox.Show("Der opstod en fejl under bogføringen, kladden blev IKKE bogført");
                }
            }
        }
        else
        {
            result = false;
            LandaroMessageBox.Show("Posteringslistenummer fejlede, kladden blev IKKE bogført");
        }

        return result;
    }

    private void SetTotals_for_print()
    {
        if (tbSaldoO1.Text != "")
        {
            konto1 = tbSaldoO1.Text;
            konto1_før = Convert.ToDecimal(l_Start1.Text);
            konto1_bev = Convert.ToDecimal(l_Bev1.Text);
            konto1_efter = Convert.ToDecimal(l_Efter1.Text);
        }
        else
        {
            konto1 = "";
            konto1_før = 0.00m;
            konto1_bev = 0.00m;
            konto1_efter = 0.00m;
        }

        if (tbSaldoO2.Text != "")
        {
            konto2 = tbSaldoO2.Text;
            konto2_før = Convert.ToDecimal(l_Start2.Text);
            konto2_bev = Convert.ToDecimal(l_Bev2.Text);
            konto2_efter = Convert.ToDecimal(l_Efter2.Text);
        }
        else
        {
            konto2 = "";
            konto2_før = 0.00m;
            konto2_bev = 0.00m;
            konto2_efter = 0.00m;
        }

        if (tbSaldoO3.Text != "")
        {
            konto3 = tbSaldoO3.Text;
            konto3_før = Convert.ToDecimal(l_Start3.Text);
            konto3_bev = Convert.ToDecimal(l_Bev3.Text);
            konto3_efter = Convert.ToDecimal(l_Efter3.Text);
        }
        else
        {
            konto3 = "";
            konto3_før = 0.00m;
            konto3_bev = 0.00m;
            konto3_efter = 0.00m;
        }

        if (tbSaldoO4.Text != "")
        {
            konto4 = tbSaldoO4.Text;
            konto4_før = Convert.ToDecimal(l_Start4.Text);
            konto4_bev = Convert.ToDecimal(l_Bev4.Text);
            konto4_efter = Convert.ToDecimal(l_Efter4.Text);
        }
        else
        {
            konto4 = "";
            konto4_før = 0.00m;
            konto4_bev = 0.00m;
            konto4_efter = 0.00m;
        }

        if (tbSaldoO5.Text != "")
        {
            konto5 = tbSaldoO5.Text;
            konto5_før = Convert.ToDecimal(l_Start5.Text);
            konto5_bev = Convert.ToDecimal(l_Bev5.Text);
            konto5_efter = Convert.ToDecimal(l_Efter5.Text);
        }
        else
        {
            konto5 = "";
            konto5_før = 0.00m;
            konto5_bev = 0.00m;
            konto5_efter = 0.00m;
        }

        if (tbSaldoO6.Text != "")
        {
            konto6 = tbSaldoO6.Text;
            konto6_før = Convert.ToDecimal(l_Start6.Text);
            konto6_bev = Convert.ToDecimal(l_Bev6.Text);
            konto6_efter = Convert.ToDecimal(l_Efter6.Text);
        }
        else
        {
            konto6 = "";
            konto6_før = 0.00m;
            konto6_bev = 0.00m;
            konto6_efter = 0.00m;
        }

        if (tbSaldoO7.Text != "")
        {
            konto7 = tbSaldoO7.Text;
            konto7_før = Convert.ToDecimal(l_Start7.Text);
            konto7_bev = Convert.ToDecimal(l_Bev7.Text);
            konto7_efter = Convert.ToDecimal(l_Efter7.Text);
        }
        else
        {
            konto7 = "";
            konto7_før = 0.00m;
            konto7_bev = 0.00m;
            konto7_efter = 0.00m;
        }

        if (tbSaldoO8.Text != "")
        {
            konto8 = tbSaldoO8.Text;
            konto8_før = Convert.ToDecimal(l_Start8.Text);
            konto8_bev = Convert.ToDecimal(l_Bev8.Text);
            konto8_efter = Convert.ToDecimal(l_Efter8.Text);
        }
        else
        {
            konto8 = "";
            konto8_før = 0.00m;
            konto8_bev = 0.00m;
            konto8_efter = 0.00m;
        }

        if (tbSaldoO9.Text != "")
        {
            konto9 = tbSaldoO9.Text;
            konto9_før = Convert.ToDecimal(l_Start9.Text);
            konto9_bev = Convert.ToDecimal(l_Bev9.Text);
            konto9_efter = Convert.ToDecimal(l_Efter9.Text);
        }
        else
        {
            konto9 = "";
            konto9_før = 0.00m;
            konto9_bev = 0.00m;
            konto9_efter = 0.00m;
        }
    }

    private bool tjekBelob(string _belobInString, ref decimal _belob)
    {
        bool result = true;
        try
        {
            _belob = Convert.ToDecimal(_belobInString);
            return result;
        }
        catch
        {
            _belob = default(decimal);
            return result;
        }
    }

    private void CalcTax(ref decimal _GrossVAL, ref decimal _VatProcent, ref decimal _VatAmountVAL, UltraGridRow _row)
    {
        try
        {
            string text = "";
            if (_row.Cells["Mkonto"].Value != null)
            {
                text = _row.Cells["Mkonto"].Value.ToString();
            }

            _GrossVAL = 0m;
            decimal.TryParse(Convert.ToString(_row.Cells["Belob"].Text), out _GrossVAL);
            decimal.TryParse(Convert.ToString(_row.Cells["Kurs"].Text), out var result);
            decimal num = _GrossVAL * (result / 100m);
            int result2 = 0;
            int.TryParse(Convert.ToString(_row.Cells["tax_code"].Value), out result2);
            _VatAmountVAL = 0m;
            decimal _NettoVAL = 0.00m;
            decimal _VatAmountRV = 0.00m;
            decimal _VatProcentRV = 0.00m;
            decimal _Netto = 0.00m;
            decimal NettoRV = 0.00m;
            decimal _VatRestVAL = 0.00m;
            decimal _VatRestRV = 0.00m;
            tax_code tax_code = new tax_code();
            GlobalFunctionsFunc.CalcVatAmountFromGross(_GrossVAL, num, 0m, 0m, result2, ref _VatProcent, ref _VatAmountVAL, ref _NettoVAL, ref _VatAmountRV, ref _VatProcentRV, ref _Netto, ref NettoRV, ref _VatRestVAL, ref _VatRestRV, ref tax_code);
            if (tax_code != null && string.IsNullOrEmpty(tax_code.vat_import_offset_account))
            {
                set_cell_value(_row.Cells["Moms"], _VatAmountVAL.ToString(), typeof(decimal));
                set_cell_value(_row.Cells["Netto"], _Netto.ToString(), typeof(decimal));
                set_cell_value(_row.Cells["NettoRV"], NettoRV.ToString(), typeof(decimal));
                set_cell_value(_row.Cells["Belob"], _GrossVAL.ToString(), typeof(decimal));
                set_cell_value(_row.Cells["BelobRV"], num.ToString(), typeof(decimal));
                tbMomsBelob.Text = $"{_VatAmountVAL.ToString("#,##0.00"):F2}";
                tbMomsProcent.Text = $"{_VatProcent.ToString("#,##0.00"):F2}";
                tbNettoBelob.Text = $"{_Netto.ToString("#,##0.00"):F2}";
                if (string.IsNullOrEmpty(text))
                {
                    tbNettoBelob_modkonto.Text = $"{0.ToString("#,##0.00"):F2}";
                }
                else
                {
                    tbNettoBelob_modkonto.Text = "-" + tbNettoBelob.Text;
                }

                return;
            }

            set_cell_value(_row.Cells["Moms"], "0", typeof(decimal));
            set_cell_value(_row.Cells["Netto"], _GrossVAL.ToString(), typeof(decimal));
            set_cell_value(_row.Cells["NettoRV"], num.ToString(), typeof(decimal));
            set_cell_value(_row.Cells["Belob"], _GrossVAL.ToString(), typeof(decimal));
            set_cell_value(_row.Cells["BelobRV"], num.ToString(), typeof(decimal));
            tbMomsBelob.Text = $"{new decimal(0, 0, 0, isNegative: false, 2).ToString("#,##0.00"):F2}";
            tbMomsProcent.Text = $"{new decimal(0, 0, 0, isNegative: false, 2).ToString("#,##0.00"):F2}";
            tbNettoBelob.Text = $"{_GrossVAL.ToString("#,##0.00"):F2}";
            if (string.IsNullOrEmpty(text))
            {
                tbNettoBelob_modkonto.Text = $"{new decimal(0, 0, 0, isNegative: false, 2).ToString("#,##0.00"):F2}";
            }
            else
            {
                tbNettoBelob_modkonto.Text = "-" + tbNettoBelob.Text;
            }

            return;
        }
        catch (Exception)
        {
            return;
        }
    }
}
