/*
 * Three button handlers repair and audit the VAT codes of one company's bookkeeping tables, and
 * one change handler fills the VAT-code combo boxes they read from. A company must be chosen
 * first: CB_VatCodeCompany_ValueChanged loads that company's active tax codes into the
 * CbNewVatOut, CbNewVatIn and CbNewVatNo lists, which the change and check handlers parse into
 * ids. BtnChangeVatCodes_Click writes tax_code for rows that have none, using each row's legacy
 * VAT column to pick the code. BtnCheckVatCodes_Click runs matching SELECTs and lists the rows
 * whose tax_code disagrees with that column. BtnDebKreFinaceVat_Click zeroes VAT amounts on
 * Finansposter rows booked to the debtor and creditor group collection accounts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Infragistics.Win;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro
{
  public partial class DataBase_check : Form
  {
    /// <summary>
    /// Each table in the list gets three typed UPDATEs, one per legacy VAT value, followed by one
    /// catch-all UPDATE. Progress is shown on two labels while this runs.
    /// </summary>
    private void BtnChangeVatCodes_Click(object sender, EventArgs e)
    {
      using (db_conn DBC = new db_conn())
      {
        int Company = 0;
        int NewVatOutSales = 0;
        int NewVatInPurch = 0;
        int NewVatNO = 0;

        if (CB_VatCodeCompany.Value != null)
        {
          // If a value does not parse, TryParse leaves the target at 0. The guard below then
          // rejects a 0 for the in-purchase and no-VAT codes.
          int.TryParse(Convert.ToString(CB_VatCodeCompany.Value), out Company);
        }

        if (CbNewVatOut.Value != null)
        {
          int.TryParse(CbNewVatOut.Value.ToString(), out NewVatOutSales);
        }

        if (CbNewVatIn.Value != null)
        {
          int.TryParse(CbNewVatIn.Value.ToString(), out NewVatInPurch);
        }

        if (CbNewVatNo.Value != null)
        {
          int.TryParse(CbNewVatNo.Value.ToString(), out NewVatNO);
        }

        // The in-purchase and no-VAT codes must be positive ids, while the out-sales code is only
        // required to be non-negative. When the guard fails, nothing runs and no message is shown.
        if (Company >= 0 && NewVatOutSales >= 0 && NewVatInPurch > 0 && NewVatNO > 0)
        {
          // Item1 is the table name. Item2 is true when the legacy VAT column holds the numbers 0,
          // 1 or 2, and false when it holds text. Item3 is the column that gets written, and it is
          // tax_code for every entry in this list.
          List<Tuple<string, bool, string>> lsTbl =
            new List<Tuple<string, bool, string>>
              {
                new Tuple<string, bool, string>("FAKHVD", true, "tax_code"),
                new Tuple<string, bool, string>("FAKHVD_TMP", true, "tax_code"),
                new Tuple<string, bool, string>("Debpost", true, "tax_code"),
                new Tuple<string, bool, string>("DebpostRykker", true, "tax_code"),
                new Tuple<string, bool, string>("FinansKonti", false, "tax_code"),
                new Tuple<string, bool, string>("Finansposter", true, "tax_code"),
                new Tuple<string, bool, string>("KasseKladde", false, "tax_code"),
                new Tuple<string, bool, string>("KasseKladdeBogf", false, "tax_code"),
                new Tuple<string, bool, string>("OPGHVD", true, "tax_code"),
                new Tuple<string, bool, string>("OPGHVD_TMP", true, "tax_code"),
                new Tuple<string, bool, string>("PurchTable", true, "tax_code"),
                new Tuple<string, bool, string>("PurchTable_TMP", true, "tax_code"),
                new Tuple<string, bool, string>("FIRMINFO", true, "tax_code"),
              };

          // The handler runs synchronously on the UI thread, so each label change is followed by
          // Update() to force an immediate repaint; without it the labels would only change after
          // the whole loop ends.
          LblTblLoaded.Text = "";
          LblTblLoaded.Update();
          LblLoadStatus.Text = "";
          LblLoadStatus.Update();
          foreach (Tuple<string, bool, string> tup in lsTbl)
          {
            LblTblLoaded.Text = tup.Item1;
            LblTblLoaded.Update();
            LblLoadStatus.Text = LblLoadStatus.Text + tup.Item1 + Environment.NewLine;
            LblLoadStatus.Update();

            // Every table keeps its legacy VAT type in Momskode, except FIRMINFO, which keeps it
            // in StdMomsKode.
            string vatType = "Momskode";

            if (tup.Item1 == "FIRMINFO")
            {
              vatType = "StdMomsKode";
            }
            try
            {
              // Every statement for this table is limited to the chosen company and to rows whose
              // tax_code is NULL or 0. Rows that already have a code are therefore never
              // overwritten, and running the handler a second time only touches rows still without
              // a code.
              string _companyFilter = "(Company = " + Company.ToString() + ") AND (" + tup.Item3 + " IS NULL OR " + tup.Item3 + " = 0)";
              string query = "";
              // Numeric legacy column: 0 maps to NewVatNO, 1 to NewVatOutSales and 2 to
              // NewVatInPurch. For example, a FAKHVD row with Momskode = 1 and tax_code NULL, with
              // NewVatOutSales = 7, gets tax_code = 7 from the second statement.
              if (tup.Item2 == true)
              {
                query = "UPDATE " + tup.Item1 + " SET " + tup.Item3 + " = " + NewVatNO + " WHERE " + _companyFilter + " AND " + vatType + " = 0 ";
                DBC.update_Tbl(query, DBC);
                query = "UPDATE " + tup.Item1 + " SET " + tup.Item3 + " = " + NewVatOutSales + " WHERE " + _companyFilter + " AND " + vatType + " = 1 ";
                DBC.update_Tbl(query, DBC);
                query = "UPDATE " + tup.Item1 + " SET " + tup.Item3 + " = " + NewVatInPurch + " WHERE " + _companyFilter + " AND " + vatType + " = 2 ";
                DBC.update_Tbl(query, DBC);
              }
              else
              {
                // FinansKonti keeps the legacy type as full descriptive text, so its three
                // statements match on those exact strings instead of on numbers.
                if (tup.Item1 == "FinansKonti")
                {
                  query = "UPDATE " + tup.Item1 + " SET " + tup.Item3 + " = " + NewVatNO + " WHERE " + _companyFilter + " AND " + vatType + " = 'Ingen' ";
                  DBC.update_Tbl(query, DBC);
                  query = "UPDATE " + tup.Item1 + " SET " + tup.Item3 + " = " + NewVatOutSales + " WHERE " + _companyFilter + " AND " + vatType + " = 'Udgående moms (Salgsmoms)' ";
                  DBC.update_Tbl(query, DBC);
                  query = "UPDATE " + tup.Item1 + " SET " + tup.Item3 + " = " + NewVatInPurch + " WHERE " + _companyFilter + " AND " + vatType + " = 'Indgående moms (Købsmoms)' ";
                  DBC.update_Tbl(query, DBC);
                }
                else
                {
                  // KasseKladde and KasseKladdeBogf use single-letter text: '' maps to the no-VAT
                  // code, 'u' to out-sales and 'i' to in-purchase.
                  query = "UPDATE " + tup.Item1 + " SET " + tup.Item3 + " = " + NewVatNO + " WHERE " + _companyFilter + " AND " + vatType + " = '' ";
                  DBC.update_Tbl(query, DBC);
                  query = "UPDATE " + tup.Item1 + " SET " + tup.Item3 + " = " + NewVatOutSales + " WHERE " + _companyFilter + " AND " + vatType + " = 'u' ";
                  DBC.update_Tbl(query, DBC);
                  query = "UPDATE " + tup.Item1 + " SET " + tup.Item3 + " = " + NewVatInPurch + " WHERE " + _companyFilter + " AND " + vatType + " = 'i' ";
                  DBC.update_Tbl(query, DBC);
                }
              }
              // This must run after the typed updates. Any row still NULL or 0 here, whatever its
              // legacy value, is given the no-VAT code. If it ran first, every row would get
              // NewVatNO and the typed updates would find nothing left to match.
              query = "UPDATE " + tup.Item1 + " SET  " + tup.Item3 + " = " + NewVatNO + " WHERE " + _companyFilter;
              DBC.update_Tbl(query, DBC);
            }
            catch (Exception)
            {
              // A failure skips the rest of this table's statements and the loop moves on to the
              // next table. Statements already sent for the failing table are not undone here.
              LandaroMessageBox.Show("Ingen poster i " + tup.Item1 + " er blevet opdateret!. Kørslen forsætter med næste tabel.", "Fejl",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

          }
          LblTblLoaded.Text = "DONE";
          LblTblLoaded.Update();
        }
      }
    }






    /// <summary>
    /// This is the read-only counterpart of BtnChangeVatCodes_Click and uses the same table list
    /// and column mapping. Each SELECT that returns rows appends a line to resultText, and the
    /// whole report is shown in LblTestContent at the end.
    /// </summary>
    private void BtnCheckVatCodes_Click(object sender, EventArgs e)
    {
      using (db_conn DBC = new db_conn())
      {
        int Company = 0;
        int NewVatInPurch = 0;
        int NewVatOutSales = 0;
        int NewVatNO = 0;
        LblTestContent.Text = "";
        LblTestContent.Update();
        LblTestContent.Clear();

        if (CB_VatCodeCompany.Value != null)
        {

          int.TryParse(Convert.ToString(CB_VatCodeCompany.Value), out Company);
        }
        if (CbNewVatOut.Value != null)
        {
          int.TryParse(CbNewVatOut.Value.ToString(), out NewVatOutSales);
        }
        // The display texts of the selected codes are captured here so that the report can name
        // each expected code next to its id.
        string _NewVatOutSalesTxt = CbNewVatOut.Text;

        if (CbNewVatIn.Value != null)
        {
          int.TryParse(CbNewVatIn.Value.ToString(), out NewVatInPurch);
        }
        string _NewVatInPurchTxt = CbNewVatIn.Text;

        if (CbNewVatNo.Value != null)
        {
          int.TryParse(CbNewVatNo.Value.ToString(), out NewVatNO);
        }
        string _NewVatNoTxt = CbNewVatNo.Text;

        // The guard is the same as in the change handler, but here a failed guard shows a message
        // instead of doing nothing.
        if (Company >= 0 && NewVatOutSales >= 0 && NewVatInPurch > 0 && NewVatNO > 0)
        {
          List<Tuple<string, bool, string>> lsTbl =
            new List<Tuple<string, bool, string>>
              {
                new Tuple<string, bool, string>("FAKHVD", true, "tax_code"),
                new Tuple<string, bool, string>("FAKHVD_TMP", true, "tax_code"),
                new Tuple<string, bool, string>("Debpost", true, "tax_code"),
                new Tuple<string, bool, string>("DebpostRykker", true, "tax_code"),
                new Tuple<string, bool, string>("FinansKonti", false, "tax_code"),
                new Tuple<string, bool, string>("Finansposter", true, "tax_code"),
                new Tuple<string, bool, string>("KasseKladde", false, "tax_code"),
                new Tuple<string, bool, string>("KasseKladdeBogf", false, "tax_code"),
                new Tuple<string, bool, string>("OPGHVD", true, "tax_code"),
                new Tuple<string, bool, string>("OPGHVD_TMP", true, "tax_code"),
                new Tuple<string, bool, string>("PurchTable", true, "tax_code"),
                new Tuple<string, bool, string>("PurchTable_TMP", true, "tax_code"),
                new Tuple<string, bool, string>("FIRMINFO", true, "tax_code"),
              };
          LblTblLoaded.Text = "";
          LblTblLoaded.Update();
          LblLoadStatus.Text = "";
          LblLoadStatus.Update();

          string resultText = "";
          DataTable ds = new DataTable();
          foreach (Tuple<string, bool, string> tup in lsTbl)
          {
            string vatType = "Momskode";
            if (tup.Item1 == "FIRMINFO")
            {
              vatType = "StdMomsKode";
            }
            try
            {
              // Unlike the change handler, this filter does not restrict tax_code, so the audit
              // looks at every row of the company, including rows that already carry a code.
              string _companyFilter = "(Company = " + Company.ToString() + ") ";
              string query = "";
              if (tup.Item2 == true)
              {
                //Kontrol af momskode og momstypen
                query = "SELECT * FROM " + tup.Item1 + " WHERE " + _companyFilter + " AND " + vatType + " = 0 AND " + tup.Item3 + " <> " + NewVatNO;
                // A hit adds two parts to the report: a count line and then the query that found
                // the rows, followed by a blank line. For example: "FAKHVD: 3 rækker hvor Momskode
                // er 0, men tax_code er ikke <text>(5)".
                ds = DBC.select_Tbl(query, tup.Item1, DBC);
                if (ds.Rows.Count > 0)
                {
                  resultText = resultText + tup.Item1 + ": " + ds.Rows.Count.ToString() + " rækker hvor " + vatType + " er 0, men " + tup.Item3 + " er ikke " + _NewVatNoTxt + "(" + NewVatNO + ")" + Environment.NewLine;
                  resultText = resultText + query + Environment.NewLine + Environment.NewLine;
                }

                query = "SELECT * FROM " + tup.Item1 + " WHERE " + _companyFilter + " AND " + vatType + " = 1 AND " + tup.Item3 + " <> " + NewVatOutSales;
                ds = DBC.select_Tbl(query, tup.Item1, DBC);
                if (ds.Rows.Count > 0)
                {
                  resultText = resultText + tup.Item1 + ": " + ds.Rows.Count.ToString() + " rækker hvor " + vatType + " er 1, men " + tup.Item3 + " er ikke " + _NewVatOutSalesTxt + "(" + NewVatOutSales + ")" + Environment.NewLine;
                  resultText = resultText + query + Environment.NewLine + Environment.NewLine;
                }

                query = "SELECT * FROM " + tup.Item1 + " WHERE " + _companyFilter + " AND " + vatType + " = 2 AND " + tup.Item3 + " <> " + NewVatInPurch;
                ds = DBC.select_Tbl(query, tup.Item1, DBC);
                if (ds.Rows.Count > 0)
                {
                  resultText = resultText + tup.Item1 + ": " + ds.Rows.Count.ToString() + " rækker hvor " + vatType + " er 2, men " + tup.Item3 + " er ikke " + _NewVatInPurchTxt + "(" + NewVatInPurch + ")" + Environment.NewLine;
                  resultText = resultText + query + Environment.NewLine + Environment.NewLine;
                }
              }
              else
              {
                // These use the same descriptive strings as the FinansKonti update, so a row is
                // reported here exactly when the change handler would have targeted it, had its
                // tax_code been empty.
                if (tup.Item1 == "FinansKonti")
                {
                  query = "SELECT * FROM " + tup.Item1 + " WHERE " + _companyFilter + " AND " + vatType + " = 'Ingen' AND " + tup.Item3 + " <> " + NewVatNO;
                  ds = DBC.select_Tbl(query, tup.Item1, DBC);
                  if (ds.Rows.Count > 0)
                  {
                    resultText = resultText + tup.Item1 + ": " + ds.Rows.Count.ToString() + " rækker hvor " + vatType + " er 'Ingen', men " + tup.Item3 + " er ikke " + _NewVatNoTxt + "(" + NewVatNO + ")" + Environment.NewLine;
                    resultText = resultText + query + Environment.NewLine + Environment.NewLine;
                  }

                  query = "SELECT * FROM " + tup.Item1 + " WHERE " + _companyFilter + " AND " + vatType + " = 'Udgående moms (Salgsmoms)' AND " + tup.Item3 + " <> " + NewVatOutSales;
                  ds = DBC.select_Tbl(query, tup.Item1, DBC);
                  if (ds.Rows.Count > 0)
                  {
                    resultText = resultText + tup.Item1 + ": " + ds.Rows.Count.ToString() + " rækker hvor " + vatType + " er 'Udgående moms (Salgsmoms)', men " + tup.Item3 + " er ikke " + _NewVatOutSalesTxt + "(" + NewVatOutSales + ")" + Environment.NewLine;
                    resultText = resultText + query + Environment.NewLine + Environment.NewLine;
                  }

                  query = "SELECT * FROM " + tup.Item1 + " WHERE " + _companyFilter + " AND " + vatType + " = 'Indgående moms (Købsmoms)' AND " + tup.Item3 + " <> " + NewVatInPurch;
                  ds = DBC.select_Tbl(query, tup.Item1, DBC);
                  if (ds.Rows.Count > 0)
                  {
                    resultText = resultText + tup.Item1 + ": " + ds.Rows.Count.ToString() + " rækker hvor " + vatType + " er 'Indgående moms (Købsmoms)', men " + tup.Item3 + " er ikke " + _NewVatInPurchTxt + "(" + NewVatInPurch + ")" + Environment.NewLine;
                    resultText = resultText + query + Environment.NewLine + Environment.NewLine;
                  }
                }
                else
                {
                  // In SQL, tax_code <> n is unknown when tax_code is NULL, so the typed checks
                  // never count rows with a NULL tax_code. Those rows show up only in the
                  // NULL-or-0 check below.
                  query = "SELECT * FROM " + tup.Item1 + " WHERE " + _companyFilter + " AND " + vatType + " = '' AND " + tup.Item3 + " <> " + NewVatNO;
                  ds = DBC.select_Tbl(query, tup.Item1, DBC);
                  if (ds.Rows.Count > 0)
                  {
                    resultText = resultText + tup.Item1 + ": " + ds.Rows.Count.ToString() + " rækker hvor " + vatType + " er '', men " + tup.Item3 + " er ikke " + _NewVatNoTxt + "(" + NewVatNO + ")" + Environment.NewLine;
                    resultText = resultText + query + Environment.NewLine + Environment.NewLine;
                  }

                  query = "SELECT * FROM " + tup.Item1 + " WHERE " + _companyFilter + " AND " + vatType + " = 'u' AND " + tup.Item3 + " <> " + NewVatOutSales;
                  ds = DBC.select_Tbl(query, tup.Item1, DBC);
                  if (ds.Rows.Count > 0)
                  {
                    resultText = resultText + tup.Item1 + ": " + ds.Rows.Count.ToString() + " rækker hvor " + vatType + " er 'u', men " + tup.Item3 + " er ikke " + _NewVatOutSalesTxt + "(" + NewVatOutSales + ")" + Environment.NewLine;
                    resultText = resultText + query + Environment.NewLine + Environment.NewLine;
                  }

                  query = "SELECT * FROM " + tup.Item1 + " WHERE " + _companyFilter + " AND " + vatType + " = 'i' AND " + tup.Item3 + " <> " + NewVatInPurch;
                  ds = DBC.select_Tbl(query, tup.Item1, DBC);
                  if (ds.Rows.Count > 0)
                  {
                    resultText = resultText + tup.Item1 + ": " + ds.Rows.Count.ToString() + " rækker hvor " + vatType + " er 'i', men " + tup.Item3 + " er ikke " + _NewVatInPurchTxt + "(" + NewVatInPurch + ")" + Environment.NewLine;
                    resultText = resultText + query + Environment.NewLine + Environment.NewLine;
                  }
                }
              }



              // This counts the rows that the change handler's catch-all UPDATE would still fill
              // with the no-VAT code.
              query = "SELECT * FROM " + tup.Item1 + " WHERE " + _companyFilter + " AND (" + tup.Item3 + " IS NULL OR " + tup.Item3 + " = 0)";
              ds = DBC.select_Tbl(query, tup.Item1, DBC);
              if (ds.Rows.Count > 0)
              {
                resultText = resultText + tup.Item1 + ": " + ds.Rows.Count.ToString() + " rækker hvor " + tup.Item3 + " er enten NULL eller 0" + Environment.NewLine;
                resultText = resultText + query + Environment.NewLine + Environment.NewLine;
              }
            }
            catch (Exception)
            {
              LandaroMessageBox.Show("Ingen poster i " + tup.Item1 + " er blevet opdateret!. Kørslen forsætter med næste tabel.", "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

          }
          // If resultText is still empty here, no query found any rows and the box is left blank.
          LblTestContent.Text = resultText;
          LblTestContent.Update();
        }
        else
        {
          LblTestContent.Text = " Der skal vælges momskoder før dette virker";
          LblTestContent.Update();
        }
      }
    }

    /// <summary>
    /// Only a parsed company id is needed; no VAT code has to be selected. Any exception is caught
    /// and nothing is reported to the user.
    /// </summary>
    private void BtnDebKreFinaceVat_Click(object sender, EventArgs e)
    {
      using (db_conn DBC = new db_conn())
      {
        int Company = 0;
        if (CB_VatCodeCompany.Value != null)
        {
          int.TryParse(Convert.ToString(CB_VatCodeCompany.Value), out Company);
        }
        if (Company >= 0)
        {
          try
          {
            // The T-SQL batch gathers the distinct SamleFinansNr values of DEBGRP and KREGRP for
            // the company into #TempTable; UNION also removes numbers that appear in both. It then
            // takes one number at a time, zeroes MomsbelobRV and MomsbelobVAL on that account's
            // Finansposter rows where MomsbelobRV is non-zero, and deletes the number, looping
            // until the table is empty before it is dropped.
            string query = "DECLARE @Company INT " +
                   "SET @Company = " + Company.ToString() + " " +
                   "CREATE TABLE #TempTable(No int) " +
                   "INSERT INTO #TempTable (No) " +
                   "SELECT DISTINCT SamleFinansNr " +
                    "FROM DEBGRP WHERE(Company = @Company) " +
                    "UNION SELECT DISTINCT SamleFinansNr " +
                    "FROM KREGRP WHERE(Company = @Company) " +
                   "Declare @No int " +
                   "While(Select Count(*) From #TempTable) > 0 " +
                   "Begin " +
                   "Select Top 1 @No = No " +
                   "From #TempTable " +
                   "Update Finansposter SET MomsbelobRV = 0, MomsbelobVAL = 0 WHERE(Company = @Company) AND MomsbelobRV<> 0 AND(KontoNr = @No) " +
                   "Delete #TempTable " +
                   "Where No = @No " +
                   "End " +
                   "DROP TABLE #TempTable";
            // The whole batch goes through update_Tbl as one command string, so the temp table and
            // the loop live within that single execution.
            DBC.update_Tbl(query, DBC);
          }
          catch (Exception)
          {
          }
        }
      }
    }



    /// <summary>
    /// Rebinds every VAT-code combo box to the active tax codes of the newly chosen company and
    /// resets the three target-code selections.
    /// </summary>
    private void CB_VatCodeCompany_ValueChanged(object sender, EventArgs e)
    {
      int Company = 0;

      if (CB_VatCodeCompany.Value != null)
      {
        int.TryParse(Convert.ToString(CB_VatCodeCompany.Value), out Company);
      }

      // The company's tax_code rows are loaded once into lsTaxCode. Every list below is an
      // in-memory filter of that result, so the database is queried only once per company change.
      using (LandaroStdDirectoriesEntities _ctx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
      {
        List<tax_code> lsTaxCode = _ctx.tax_code.Where(w => w.Company == Company).ToList();
        // The finance default combo shows all active codes, ordered by vat_code_txt and keyed by
        // id.
        DataTable dt_vatCode = ListConverter.ListConverter_ToDataTable(lsTaxCode.Where(w => w.is_active).OrderBy(ob => ob.vat_code_txt).ToList(), "tax_code");

        cb_finance_default_tax_code.DataSource = dt_vatCode;
        cb_finance_default_tax_code.DisplayMember = "vat_short_code";
        cb_finance_default_tax_code.ValueMember = "id";
        // set_settings must run before default_no_vat is read, so that the default comes from the
        // newly chosen company.
        finance_settings.set_settings(Company, 0);
        cb_finance_default_tax_code.Value = finance_settings.default_no_vat;

        #region Datatables
        /*  Salg ComboBox */

        _dt_vat_code_sale = new DataTable();
        // Sales targets are active codes whose vat_type is Ingen or UdgaendeMoms. The same table
        // instance is bound again to CbNewVatOut further down.
        _dt_vat_code_sale = ListConverter.ListConverter_ToDataTable(lsTaxCode.Where(w => w.is_active && (w.vat_type == (int)Momskoder.Ingen || w.vat_type == (int)Momskoder.UdgaendeMoms)).OrderBy(ob => ob.vat_code_txt).ToList(), "tax_code");
        cb_vat_to_sales.DataSource = _dt_vat_code_sale;
        cb_vat_to_sales.DisplayMember = "vat_short_code";
        cb_vat_to_sales.ValueMember = "id";

        /* Momskode ComboBox */
        Momskoder MomsType = 0;
        // The enum is turned into ID/Description rows, and the row with ID 2 is removed for the
        // sales source list. The purchase list below removes ID 1 instead.
        DataTable dtSalesMomSkoder =
          SystemEnums.EnumToDataTable(MomsType.GetType())
                .AsEnumerable()
                .Where(r => r.Field<int>("ID") != 2)
                .CopyToDataTable();

        cb_vat_from_sales.DataSource = dtSalesMomSkoder;
        cb_vat_from_sales.DisplayMember = "Description";
        cb_vat_from_sales.ValueMember = "ID";

        /* Indkøb ComboBox */
        _dt_vat_code_purch = new DataTable();
        _dt_vat_code_purch = ListConverter.ListConverter_ToDataTable(lsTaxCode.Where(w => w.is_active && (w.vat_type == (int)Momskoder.Ingen || w.vat_type == (int)Momskoder.IndgaaendeMoms)).OrderBy(ob => ob.vat_code_txt).ToList(), "tax_code");
        cb_vat_to_purch.DataSource = _dt_vat_code_purch;
        cb_vat_to_purch.DisplayMember = "vat_short_code";
        cb_vat_to_purch.ValueMember = "id";

        /* Indkøb ComboBox */
        Momskoder MomsType2 = 0;
        DataTable dtPurchMomSkoder = SystemEnums.EnumToDataTable(MomsType2.GetType()).AsEnumerable().Where(r => r.Field<int>("ID") != 1).CopyToDataTable();

        cb_vat_from_purch.DataSource = dtPurchMomSkoder;
        cb_vat_from_purch.DisplayMember = "Description";
        cb_vat_from_purch.ValueMember = "ID";

        _dt_vat_code_none = new DataTable();
        // The no-VAT list holds only active codes whose vat_type is Ingen, and it becomes the only
        // choice offered in CbNewVatNo.
        _dt_vat_code_none = ListConverter.ListConverter_ToDataTable(lsTaxCode.Where(w => w.is_active && w.vat_type == (int)Momskoder.Ingen).OrderBy(ob => ob.vat_code_txt).ToList(), "tax_code");

        // The three target combos reuse the filtered tables built above, so each one offers only
        // codes whose vat_type fits its role.
        CbNewVatOut.Clear();
        CbNewVatOut.DataSource = _dt_vat_code_sale;
        CbNewVatOut.DisplayMember = "vat_short_code";
        CbNewVatOut.ValueMember = "id";

        CbNewVatIn.Clear();
        CbNewVatIn.DataSource = _dt_vat_code_purch;
        CbNewVatIn.DisplayMember = "vat_short_code";
        CbNewVatIn.ValueMember = "id";

        CbNewVatNo.Clear();
        CbNewVatNo.DataSource = _dt_vat_code_none;
        CbNewVatNo.DisplayMember = "vat_short_code";
        CbNewVatNo.ValueMember = "id";

        #endregion Datatables
      }
      // Setting each target value to an empty string clears the earlier selection. "" parses to 0,
      // which then fails the in-purchase and no-VAT checks, so both buttons stay inert until new
      // codes are chosen.
      CbNewVatOut.Value = "";
      CbNewVatIn.Value = "";
      CbNewVatNo.Value = "";
    }

  }
}
