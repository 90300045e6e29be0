/*
 * Manages the journal-entry form's grid rows, running totals and account lookups.
 * InsertNewRowIntoGrid first refreshes the debit, kredit and balance boxes through
 * UpdateBeholdninger, then appends a blank row to the KasseKladde table and opens its DType cell
 * for editing. The totals come from GetSaldiFromTable, which sums Belob for the current
 * kassekladde_id with DataTable.Compute, and from Func.KladdeBalance. ActiveRowValueList attaches
 * drop-downs to a row's account cells based on its DType and MType text, and
 * ShowActiveCellValueList uses those lists and GetValueFromSelectForm to open a search dialog. The
 * Get...Navn and GetFinanskonto... helpers read one field from the lookup tables by number.
 */
using System;
using System.Windows.Forms;
using ToolLib;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Infragistics.Win;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;

namespace NorraRix
{
    public partial class FinansOpenKladde : Form
    {
        /// <summary>
        /// Adds one blank journal line and leaves the grid editing it; the totals are refreshed
        /// first and _beforeBilagNummer is cleared before the new row is built.
        /// </summary>
        private void InsertNewRowIntoGrid()
        {
            // Must run first: the branch below reads tbBalanceSaldo, which UpdateBeholdninger
            // rewrites from the current journal.
            UpdateBeholdninger();

            bnr = 0;
            if (_beforeBilagNummer == "")
            {
                decimal saldo = 0;
                // The text is converted only when ToolCase.IsNumeric accepts it; otherwise saldo
                // stays 0 and the zero-balance branch is taken.
                if (ToolCase.IsNumeric(tbBalanceSaldo.Text))
                    saldo = Convert.ToDecimal(tbBalanceSaldo.Text);

                if (saldo == 0.00m)
                {
                    if (_firstAndEmtyStart == false)
                    {
                        bnr = 0;
                    }
                    else
                    {
                    }
                }
                else
                {
                    try
                    {
                        bnr = 0;
                    }
                    catch
                    {
                        bnr = 0;
                    }

                    if (bnr == 0)
                    {
                    }
                }
            }
            else if (_beforeBilagNummer != "")
            {
                try
                {
                    bnr = 0;
                }
                catch
                {
                    bnr = 0;
                }

                if (bnr == 0)
                {
                }
            }

            // Cleared here, so the next call takes the first branch unless something sets
            // _beforeBilagNummer again in between.
            _beforeBilagNummer = "";
            DataRow dr;
            // NewRow gives a row with the table's schema that is not yet in the table. Text
            // columns start as empty strings and amounts as 0.00, so ActiveRowValueList finds
            // DType and MType empty and sets no drop-down on the new row.
            dr = _dsKasseKladde.Tables["KasseKladde"].NewRow();
            dr["Dato"] = _bilagsdato;
            dr["DType"] = "";
            dr["DKontoNr"] = "";
            dr["Tekst"] = "";
            dr["MomsKode"] = "";
            dr["MType"] = "";
            dr["Belob"] = 0.00m;
            dr["Mkonto"] = "";
            dr["Dim"] = "";
            dr["BilagsNr"] = 0;
            dr["KladdeId"] = kassekladde_id;
            dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
            dr["Kurs"] = 100.0m;
            // Currency is taken from the active company's standard currency, not from cbValuta.
            dr["Valuta"] = Landaro.Utilities.GlobalVar.ActiveStdValuta;
            dr["Moms"] = 0.00m;
            dr["Netto"] = 0.00m;

            // Adding to the bound table is what makes the grid show the row; the two lines below
            // assume it appears as the grid's last row.
            _dsKasseKladde.Tables["KasseKladde"].Rows.Add(dr);
            _moreRows = false;
            //active new row
            gridFinansLinje.Rows[gridFinansLinje.Rows.Count - 1].Activate();
            gridFinansLinje.Rows[gridFinansLinje.Rows.Count - 1].Selected = true;

            // EnterEditMode works on the active cell, so DType must be activated first for the
            // cursor to land in that column.
            gridFinansLinje.ActiveRow.Cells["DType"].Activate();
            gridFinansLinje.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Parses _belobInString with Convert.ToDecimal under the current culture; any failure sets
        /// _belob to 0. The result is true in every case, so a caller can only see a failed parse
        /// as a 0 amount, the same result as the text "0". A null string also gives 0.
        /// </summary>
        private bool tjekBelob(string _belobInString, ref decimal _belob)
        {
            bool retVal = true;
            try
            {
                _belob = Convert.ToDecimal(_belobInString);
            }
            catch
            {
                _belob = 0.0m;
            }
            return retVal;
        }

        private void CalcVat(string _momsKode, decimal _belob, ref decimal netto, ref decimal momspct, ref decimal momsblb)
        {
            if (_momsKode != "")
            {
                _dtMoms = Landaro.DAL.DBMomskontiFunc.GetMoms(Landaro.Utilities.GlobalVar.ActiveStdMomsKode, cbValuta.Text);
                try
                {
                    // If GetMoms returns no rows or MomsPct is not a decimal, the exception is
                    // swallowed and momspct keeps the value the caller passed in.
                    momspct = (decimal)_dtMoms.Rows[0]["MomsPct"];
                }
                catch { }
                if (momspct != 0)
                {
                    // Substring(0, 1) cannot fail here because the empty code was excluded above.
                    // The test is case-sensitive, and GetFinanskontoKontoMomsKode returns the
                    // letter upper-cased to match it.
                    if (_momsKode.Substring(0, 1) == "U" || _momsKode.Substring(0, 1) == "I")
                    {
                        // The gross amount includes VAT, so dividing by 1 + rate/100 gives the
                        // net: 125 / 1.25 = 100, then 100 * 25 / 100 = 25 VAT.
                        netto = (decimal)_belob / (1 + momspct / 100);
                        momsblb = netto * momspct / 100;
                        // Calculate Vat
                        gridFinansLinje.ActiveRow.Cells["Moms"].Value = momsblb;
                        gridFinansLinje.ActiveRow.Cells["Netto"].Value = netto;
                        // The {0:F2} specifier does not apply to a string argument, so the shown
                        // text is the #,##0.00 form, for example 1234.5 as "1,234.50" with en-US
                        // separators.
                        tbMomsBelob.Text = string.Format("{0:F2}", momsblb.ToString("#,##0.00"));
                        tbMomsProcent.Text = string.Format("{0:F2}", momspct.ToString("#,##0.00"));
                        tbNettoBelob.Text = string.Format("{0:F2}", netto.ToString("#,##0.00"));
                    }
                }
                else
                {
                    // With a zero rate, net and VAT are both reported as 0, not as the gross
                    // amount.
                    netto = 0.00m;
                    momsblb = 0.00m;
                    gridFinansLinje.ActiveRow.Cells["Moms"].Value = momsblb;
                    gridFinansLinje.ActiveRow.Cells["Netto"].Value = netto;
                    tbMomsBelob.Text = string.Format("{0:F2}", momsblb.ToString("#,##0.00"));
                    tbMomsProcent.Text = string.Format("{0:F2}", momspct.ToString("#,##0.00"));
                    tbNettoBelob.Text = string.Format("{0:F2}", netto.ToString("#,##0.00"));
                }
            }
            else
            {
                netto = 0.00m;
                momsblb = 0.00m;
                gridFinansLinje.ActiveRow.Cells["Moms"].Value = momsblb;
                gridFinansLinje.ActiveRow.Cells["Netto"].Value = netto;
                tbMomsBelob.Text = string.Format("{0:F2}", momsblb.ToString("#,##0.00"));
                tbMomsProcent.Text = string.Format("{0:F2}", momspct.ToString("#,##0.00"));
                tbNettoBelob.Text = string.Format("{0:F2}", netto.ToString("#,##0.00"));
            }
        }

        private void UpdateBeholdningsKontiLoad(DataTable _thisBeholdningsKonti)
        {
        }

        private void UpdateBeholdningsKonti(DataTable _thisBeholdningsKonti)
        {
        }

        private void UpdateBeholdningsKontiFaste()
        {
        }

        /// <summary>
        /// Resets both journal totals, then classifies each row by the sign in Belob's text: text
        /// starting with "-" is added to the kredit total, everything else to the debit total.
        /// Example: 100, -40 and 25 give debit 125 and kredit -40. A value that decimal.Parse
        /// rejects stops the loop, leaves the totals partly summed and writes the exception to the
        /// error log with a time stamp whose slashes, spaces and colons are replaced.
        /// </summary>
        private void GetSaldiDebitKredit(DataTable _dtThis)
        {
            _thisKladdeDebitSaldo = 0.0m;
            _thisKladdeKreditSaldo = 0.0m;
            try
            {
                foreach (DataRow dr in _dtThis.Rows)
                {
                    if (dr["Belob"].ToString().StartsWith("-"))
                    {

                        // Kredit amounts are added with their minus sign, so this total is zero or
                        // negative.
                        _thisKladdeKreditSaldo += decimal.Parse(dr["Belob"].ToString());
                    }
                    else
                    {
                        _thisKladdeDebitSaldo += decimal.Parse(dr["Belob"].ToString());
                    }
                }
            }
            catch (System.Exception fe) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansOpenKladde.cs GetSaldiDebitKredit (#_thisKladdeDebitSaldo)", fe, ""); }
        }

        /// <summary>
        /// Sums Belob over a copy of _dtThis for rows of the current kassekladde_id. In debit mode
        /// it uses rows whose DkontoNr equals _thisKonto, or all positive amounts when _thisKonto
        /// is empty. In kredit mode it uses rows whose Mkonto equals _thisKonto, with the sum
        /// negated, or all negative amounts, left negative, when _thisKonto is empty. Any other
        /// mode returns 0. When no row matches, Compute returns DBNull, the decimal cast throws,
        /// and the catch returns 0. Example: amounts 100 and -40 give debit 100 and kredit -40.
        /// </summary>
        private decimal GetSaldiFromTable(DataTable _dtThis, string _thisKonto, string _thisMode)
        {
            decimal retVal;
            retVal = 0.0m;
            try
            {
                DataTable dt = new DataTable();
                // Compute runs on a copy, so the original table and the grid bound to it are only
                // read.
                dt = _dtThis.Copy();
                if (_thisMode == "debit")
                {
                    if (_thisKonto != "")
                    {
                        retVal = (decimal)dt.Compute("Sum(Belob)", "KladdeId='" + kassekladde_id + "' AND ((DkontoNr='" + _thisKonto + "'))");
                    }
                    else
                    {
                        retVal = (decimal)dt.Compute("Sum(Belob)", "KladdeId='" + kassekladde_id + "' AND ((Belob>'" + 0 + "'))");
                    }
                }
                else if (_thisMode == "kredit")
                {
                    if (_thisKonto != "")
                    {
                        retVal = (decimal)dt.Compute("Sum(Belob)", "KladdeId='" + kassekladde_id + "' AND ((Mkonto='" + _thisKonto + "'))");
                        // Negated so a kredit account's sum has the opposite sign to its amounts:
                        // Mkonto rows of 50 and 30 return -80.
                        retVal = retVal * -1;
                    }
                    else
                    {
                        retVal = (decimal)dt.Compute("Sum(Belob)", "KladdeId='" + kassekladde_id + "' AND ((Belob<'" + 0 + "'))");
                    }
                }
            }
            catch
            {
                retVal = 0.0m;
            }
            return retVal;
        }

        /// <summary>
        /// Rewrites the debit, kredit and balance boxes. Kredit is negated for display when
        /// UseDebitCredit is true, so a kredit sum of -40 shows as "40.00"; when it is false, it
        /// shows as "-40.00". The balance comes from Func.KladdeBalance rather than from the grid
        /// rows and also sets the box colour.
        /// </summary>
        private void UpdateBeholdninger()
        {
            if (_dtBeholdningsKonti.Rows.Count == 0)
            {
                UpdateBeholdningsKontiFaste();
            }
            UpdateBeholdningsKonti(_dtBeholdningsKonti);

            tbDebitSaldo.Text = string.Format("{0:F2}", GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debit").ToString("#,##0.00"));
            if (Landaro.Utilities.GlobalVar.UseDebitCredit == true)
            {
                tbKreditSaldo.Text = string.Format("{0:F2}", (GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "kredit") * -1).ToString("#,##0.00"));
            }
            else if (Landaro.Utilities.GlobalVar.UseDebitCredit == false)
            {
                tbKreditSaldo.Text = string.Format("{0:F2}", GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "kredit").ToString("#,##0.00"));
            }

            // The balance is parsed back from its two-decimal text below, so the colour follows
            // the shown value: a balance of 0.004 displays "0.00", parses as 0 and stays black.
            tbBalanceSaldo.Text = string.Format("{0:F2}", Func.KladdeBalance(kassekladde_id).ToString("#,##0.00"));
            decimal _saldi = 0;
            if (ToolCase.IsNumeric(tbBalanceSaldo.Text))
                _saldi = Convert.ToDecimal(tbBalanceSaldo.Text);

            // A balance other than 0.00 is shown in red and a zero balance in black.
            // ForeColorDisabled is set too, so the colour holds when the box is disabled.
            if (_saldi != 0.00m)
            {
                tbBalanceSaldo.Appearance.ForeColor = Color.Red;
                tbBalanceSaldo.Appearance.ForeColorDisabled = Color.Red;
            }
            else
            {
                tbBalanceSaldo.Appearance.ForeColor = Color.Black;
                tbBalanceSaldo.Appearance.ForeColorDisabled = Color.Black;
            }
        }

        /// <summary>
        /// Opens a modal search dialog over the table picked by _toSelect, matched
        /// case-insensitively against finans, debitor, kreditor, medlem and dim. It sets which
        /// columns the dialog shows and searches, and on OK returns the text of one cell of the
        /// chosen row. Cancel returns "", and so does an unknown _toSelect, in which case no dialog
        /// is shown. ShowActiveCellValueList passes the DType or MType cell text, such as "Finans",
        /// which ToLower maps onto these branches.
        /// </summary>
        private string GetValueFromSelectForm(string _toSelect)
        {
            string retVal = "";

            GlobalFormLib.SelectSearchFromGridForm sfrm = new GlobalFormLib.SelectSearchFromGridForm();
            if (_toSelect.ToLower() == "finans")
            {
                sfrm._dtValgFra = _dtFinans;
                sfrm._field1 = 1;
                sfrm._field1str = "KontoNr";
                sfrm._field2 = 2;
                sfrm._field2str = "Beskrivelse";
                sfrm._field3 = 3;
                sfrm._field3str = "Kontotype";
                sfrm._SearchInThisField = "Beskrivelse";
                sfrm.tbSearchText.Focus();
                DialogResult result = sfrm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Finans reads cell 1, the same index as _field1; the other kinds read cell 2,
                    // also matching their _field1.
                    retVal = sfrm.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
                }
            }
            else if (_toSelect.ToLower() == "debitor")
            {
                sfrm._dtValgFra = _dtDebitor;
                sfrm._field1 = 2;
                sfrm._field1str = "Debitornr";
                sfrm._field2 = 3;
                sfrm._field2str = "Navn";
                sfrm._SearchInThisField = "Navn";
                sfrm.tbSearchText.Focus();
                DialogResult result = sfrm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    retVal = sfrm.gridValgFrom.ActiveRow.Cells[2].Value.ToString();
                }
            }
            else if (_toSelect.ToLower() == "kreditor")
            {
                sfrm._dtValgFra = _dtKreditor;
                sfrm._field1 = 2;
                sfrm._field1str = "Kreditornr";
                sfrm._field2 = 3;
                sfrm._field2str = "Navn";
                sfrm._SearchInThisField = "Navn";
                sfrm.tbSearchText.Focus();
                DialogResult result = sfrm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    retVal = sfrm.gridValgFrom.ActiveRow.Cells[2].Value.ToString();
                }
            }
            else if (_toSelect.ToLower() == "medlem")
            {
                sfrm._dtValgFra = _dtMedlemer;
                sfrm._field1 = 2;
                sfrm._field1str = "Medlemsnr";
                sfrm._field2 = 4;
                sfrm._field2str = "Navn";
                sfrm._SearchInThisField = "Navn";
                sfrm.tbSearchText.Focus();
                DialogResult result = sfrm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    retVal = sfrm.gridValgFrom.ActiveRow.Cells[2].Value.ToString();
                }
            }
            else if (_toSelect.ToLower() == "dim")
            {
                // Only one display field is set for dimensions, and searching runs on the Value
                // column rather than on a name.
                sfrm._dtValgFra = _dtDimension;
                sfrm._field1 = 2;
                sfrm._field1str = "Dimension";
                sfrm._SearchInThisField = "Value";
                sfrm.tbSearchText.Focus();
                DialogResult result = sfrm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    retVal = sfrm.gridValgFrom.ActiveRow.Cells[2].Value.ToString();
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after the chosen value has been read.
            sfrm.Dispose();
            return retVal;
        }

        /// <summary>
        /// Opens the picker that matches the active cell's column. DKontoNr uses the row's DType
        /// text as the kind, Mkonto uses MType, and Dim always uses "dim". The column must have a
        /// ValueList, as ActiveRowValueList sets, or an error message is shown. A picked non-empty
        /// value is written to the cell, and cancelling leaves it unchanged. Other columns that
        /// have a ValueList get no action.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            string s = "";
            if (gridFinansLinje.ActiveRow != null && gridFinansLinje.ActiveCell != null)
            {
                UltraGridCell ug = gridFinansLinje.ActiveCell;
                if (ug.Column.Key == "DKontoNr" && ug.ValueList != null)
                {

                    // An empty DType gives no table to pick from, so the error message is shown
                    // instead of an empty dialog.
                    if (gridFinansLinje.ActiveRow.Cells["DType"].Text != "")
                    {
                        s = GetValueFromSelectForm(gridFinansLinje.ActiveRow.Cells["DType"].Text);
                        if (s != "")
                        {
                            ug.Value = s;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Ingen valgmuligheder fra denne kollonne!", "www.bookkeeping.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (ug.Column.Key == "Dim" && ug.ValueList != null)
                {
                    s = GetValueFromSelectForm("dim");
                    if (s != "")
                    {
                        ug.Value = s;
                    }
                }

                else if (ug.Column.Key == "Mkonto" && ug.ValueList != null)
                {
                    if (gridFinansLinje.ActiveRow.Cells["MType"].Text != "")
                    {
                        s = GetValueFromSelectForm(gridFinansLinje.ActiveRow.Cells["MType"].Text);
                        if (s != "")
                        {
                            ug.Value = s;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Ingen valgmuligheder fra denne kollonne!", "www.bookkeeping.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (ug.ValueList == null)
                {
                    // Also reached for DKontoNr or Mkonto when ActiveRowValueList has cleared
                    // their list because the type is empty or unknown.
                    MessageBox.Show("Ingen valgmuligheder fra denne kollonne!", "www.bookkeeping.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Attaches the matching account drop-down to DKontoNr and Mkonto from the exact,
        /// case-sensitive type texts Finans, Debitor, Kreditor and Medlem; any other text,
        /// including empty, clears the list. ShowActiveCellValueList tests these ValueList values,
        /// so a picker opens only for a row with a known type.
        /// </summary>
        private void ActiveRowValueList()
        {
            if (gridFinansLinje.ActiveRow != null)
            {
                if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Finans")
                {
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = cbFinansKonto;
                }
                else if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Debitor")
                {
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = cbDebitorKonto;
                }
                else if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Kreditor")
                {
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = cbKreditorKonto;
                }
                else if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Medlem")
                {
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = cbMedlemKonto;
                }
                else
                {
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = null;
                }

                if (gridFinansLinje.ActiveRow.Cells["MType"].Value.ToString() == "")
                {
                    gridFinansLinje.ActiveRow.Cells["Mkonto"].ValueList = null;
                }
                else if (gridFinansLinje.ActiveRow.Cells["MType"].Value.ToString() == "Finans")
                {
                    gridFinansLinje.ActiveRow.Cells["Mkonto"].ValueList = cbFinansKonto;
                }
                else if (gridFinansLinje.ActiveRow.Cells["MType"].Value.ToString() == "Debitor")
                {
                    gridFinansLinje.ActiveRow.Cells["Mkonto"].ValueList = cbDebitorKonto;
                }
                else if (gridFinansLinje.ActiveRow.Cells["MType"].Value.ToString() == "Kreditor")
                {
                    gridFinansLinje.ActiveRow.Cells["Mkonto"].ValueList = cbKreditorKonto;
                }
                else if (gridFinansLinje.ActiveRow.Cells["MType"].Value.ToString() == "Medlem")
                {
                    gridFinansLinje.ActiveRow.Cells["Mkonto"].ValueList = cbMedlemKonto;
                }
                else
                {
                    gridFinansLinje.ActiveRow.Cells["Mkonto"].ValueList = null;
                }
            }
        }

        /// <summary>
        /// Looks up the account's Beskrivelse in _dtFinans. If several rows match, the last one
        /// wins; no match returns "". Any exception from Select or the column read is swallowed and
        /// also gives "".
        /// </summary>
        private string GetFinanskontoNavn(string _kontoNr)
        {
            string retVal = "";
            try
            {
                DataRow[] rows = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow dr in rows)
                {
                    retVal = dr["Beskrivelse"].ToString();
                }
            }
            catch
            { }
            return retVal;
        }

        /// <summary>
        /// Same lookup pattern as GetFinanskontoNavn, returning the KontoType column.
        /// </summary>
        private string GetFinanskontoKontoType(string _kontoNr)
        {
            string retVal = "";
            try
            {
                DataRow[] rows = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow dr in rows)
                {
                    retVal = dr["KontoType"].ToString();
                }
            }
            catch
            { }
            return retVal;
        }

        /// <summary>
        /// Returns the first letter, upper-cased, of the account's Momskode, skipping rows whose
        /// code is "Ingen", so a code beginning "u" yields "U", a letter CalcVat tests for. No
        /// match, or only "Ingen", returns "".
        /// </summary>
        private string GetFinanskontoKontoMomsKode(string _kontoNr)
        {
            string retVal = "";
            try
            {
                DataRow[] rows = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow dr in rows)
                {
                    if (dr["Momskode"].ToString() != "Ingen")
                    {
                        retVal = dr["Momskode"].ToString();
                    }
                }
            }
            catch
            { }
            if (retVal != "")
            {
                retVal = retVal.Substring(0, 1).ToUpper();
            }
            return retVal;
        }

        /// <summary>
        /// Returns the account's Blocked flag, or false when no row matches. A DBNull value makes
        /// the cast throw, and the catch keeps the value set so far.
        /// </summary>
        private bool GetFinanskontoBlocked(string _kontoNr)
        {
            bool retVal = false;
            try
            {
                DataRow[] rows = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow dr in rows)
                {
                    retVal = (bool)dr["Blocked"];
                }
            }
            catch
            { }
            return retVal;
        }

        /// <summary>
        /// Same pattern as GetFinanskontoBlocked, reading TvungenDim; an unknown account returns
        /// false.
        /// </summary>
        private bool GetFinanskontoTvungenDim(string _kontoNr)
        {
            bool retVal = false;
            try
            {
                DataRow[] rows = _dtFinans.Select("KontoNr='" + _kontoNr + "'");
                foreach (DataRow dr in rows)
                {
                    retVal = (bool)dr["TvungenDim"];
                }
            }
            catch
            { }
            return retVal;
        }

        /// <summary>
        /// Returns the debitor's Navn, and sets _dim to the row's Dim only when ModDim is on and
        /// Dim is non-empty, otherwise to "". When no row matches, the name is "" and _dim keeps
        /// the caller's value.
        /// </summary>
        private string GetDebitorNavn(string _debitorNr, ref string _dim)
        {
            string retVal = "";
            try
            {
                DataRow[] rows = _dtDebitor.Select("DebitorNr='" + _debitorNr + "'");
                foreach (DataRow dr in rows)
                {
                    retVal = dr["Navn"].ToString();
                    if (Landaro.Utilities.LicenseUtils.ModDim && dr["Dim"].ToString() != "")
                    {
                        _dim = dr["Dim"].ToString();
                    }
                    else
                    {
                        _dim = "";
                    }
                }
            }
            catch
            { }
            return retVal;
        }

        /// <summary>
        /// Same as GetDebitorNavn, filtering _dtKreditor on KreditorNr.
        /// </summary>
        private string GetKreditorNavn(string _kreditorNr, ref string _dim)
        {
            string retVal = "";
            try
            {
                DataRow[] rows = _dtKreditor.Select("KreditorNr='" + _kreditorNr + "'");
                foreach (DataRow dr in rows)
                {
                    retVal = dr["Navn"].ToString();
                    if (Landaro.Utilities.LicenseUtils.ModDim && dr["Dim"].ToString() != "")
                    {
                        _dim = dr["Dim"].ToString();
                    }
                    else
                    {
                        _dim = "";
                    }
                }
            }
            catch
            { }
            return retVal;
        }

        /// <summary>
        /// Same as GetDebitorNavn, filtering _dtMedlemer on MedlemsNr.
        /// </summary>
        private string GetMedlemNavn(string _medlemNr, ref string _dim)
        {
            string retVal = "";
            try
            {
                DataRow[] rows = _dtMedlemer.Select("MedlemsNr='" + _medlemNr + "'");
                foreach (DataRow dr in rows)
                {
                    retVal = dr["Navn"].ToString();
                    if (Landaro.Utilities.LicenseUtils.ModDim && dr["Dim"].ToString() != "")
                    {
                        _dim = dr["Dim"].ToString();
                    }
                    else
                    {
                        _dim = "";
                    }
                }
            }
            catch
            { }
            return retVal;
        }

        /// <summary>
        /// Sets up the finance-account drop-down. It hides every column, then shows KontoNr,
        /// Beskrivelse and Saldo in positions 1 to 3 with their captions and widths. Those cells
        /// are disabled so the list cannot be edited, and only one row can be selected. Each of the
        /// three column names must exist in the bound table, or the indexer throws.
        /// </summary>
        private void cbFinansKonto_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visPos = 0;
            cbFinansKonto.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbFinansKonto.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            // init all kolonner
            UltraGridBand band = e.Layout.Bands[0];
            // Hiding every column first means only the three set below are visible, whatever other
            // columns the table carries; each column is also passed to GridFilter.@default.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }
            // kontonr
            visPos += 1;
            band.Columns["KontoNr"].Header.Caption = "Konto";
            band.Columns["KontoNr"].Width = 100;
            band.Columns["KontoNr"].Header.VisiblePosition = visPos;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["KontoNr"].CellActivation = Activation.Disabled;
            // navn
            visPos += 1;
            band.Columns["Beskrivelse"].Header.Caption = "Navn";
            band.Columns["Beskrivelse"].Width = 200;
            band.Columns["Beskrivelse"].Header.VisiblePosition = visPos;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Beskrivelse"].CellActivation = Activation.Disabled;
            // saldi
            visPos += 1;
            band.Columns["Saldo"].Header.Caption = "Saldo";
            band.Columns["Saldo"].Width = 100;
            band.Columns["Saldo"].Header.VisiblePosition = visPos;
            band.Columns["Saldo"].Hidden = false;
            band.Columns["Saldo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Saldo"].CellActivation = Activation.Disabled;
            // activation
            e.Layout.Override.SelectTypeRow = SelectType.Single;
        }

        /// <summary>
        /// Colours heading, sum and page-break account rows so they stand out from postable
        /// accounts; other types keep the default look.
        /// </summary>
        private void cbFinansKonto_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Cells["KontoType"].Value.ToString() == "Overskrift")
            {
                e.Row.Appearance.ForeColor = Color.Red;
                e.Row.Appearance.BackColor = Color.Silver;
            }
            else if (e.Row.Cells["KontoType"].Value.ToString() == "Sammentælling")
            {
                e.Row.Appearance.ForeColor = Color.Blue;
                e.Row.Appearance.BackColor = Color.Silver;
            }
            else if (e.Row.Cells["KontoType"].Value.ToString() == "Sideskift")
            {
                e.Row.Appearance.ForeColor = Color.White;
                e.Row.Appearance.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Copies the picked account's Beskrivelse into the name box for whichever grid cell is
        /// active: DKontoNr fills tbDkontoNavn, Mkonto fills tbMkontoNavn, and other cells change
        /// nothing. Exceptions, such as when the grid has no active row, are swallowed.
        /// </summary>
        private void cbFinansKonto_RowSelected(object sender, RowSelectedEventArgs e)
        {
            try
            {
                if (cbFinansKonto.ActiveRow != null)
                {
                    if (gridFinansLinje.ActiveCell == gridFinansLinje.ActiveRow.Cells["DKontoNr"])
                    {
                        tbDkontoNavn.Text = cbFinansKonto.ActiveRow.Cells["Beskrivelse"].Value.ToString();
                    }
                    else if (gridFinansLinje.ActiveCell == gridFinansLinje.ActiveRow.Cells["Mkonto"])
                    {
                        tbMkontoNavn.Text = cbFinansKonto.ActiveRow.Cells["Beskrivelse"].Value.ToString();
                    }
                }
            }
            catch
            { }
        }
    }
}
