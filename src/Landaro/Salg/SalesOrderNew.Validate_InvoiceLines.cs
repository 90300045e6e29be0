/*
 * Validates the invoice lines shown in gridLines before the sales document is saved or posted. It
 * fills each product line's posting accounts from the sales posting rules and builds one combined
 * error text for the lines that fail. The overload with a flag reads grid cell text, writes the
 * accounts into the cells and saves every row that has an id through _dsBilag. The parameterless
 * overload works on the bound DataRows. It settles the customer group before the loop, recomputes
 * VAT, excise and totals with GlobalFunctionsFunc, and saves only the rows it changed through
 * _dsLines. Both overloads show the shared _runWaitForm while they run and close it in finally.
 * GetVaren serves product lookups from the process-wide cache GlobalVar._dsStaticVare, which the
 * parameterless overload loads when it first needs it.
 */
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.EDI;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinExplorerBar;

namespace Landaro.Salg
{
    public partial class SalesOrderNew : System.Windows.Forms.Form
    {


        /// <summary>
        /// Returns the first row whose VareNr matches, or null when the product is still missing
        /// after one retry or when any step throws. The parameterless validation treats null as
        /// "product does not exist or is not active".
        /// </summary>
        private System.Data.DataRow GetVaren(string _vareNr, System.Data.DataTable _dtV)
        {
            System.Data.DataRow _dr = null;

            try
            {
                // Single quotes in the product number are doubled so the Select filter stays valid.
                System.Data.DataRow[] _dra = _dtV.Select("VareNr='" + _vareNr.Replace("'", "''") + "'");


                // A hit in the passed table is returned at once; further rows with the same number
                // are ignored.
                if (_dra.Length > 0)
                {
                    // fundet i cachen
                    _dr = _dra[0];
                }
                else
                {
                    // ikke fundket i cachen. set active status og få opdateret fra db
                    using (db_conn _conn = new db_conn())
                    {
                        // On a miss, the product is first set to active status 1 in the database,
                        // and then the lookup is repeated.
                        db_products_func.upd_product_active_status_by_product_no(_vareNr, 1, _conn.da, _conn.cn);
                    }

                    // The retry searches the shared GlobalVar._dsStaticVare table, not the table
                    // the caller passed in. The parameterless validation passes that same table,
                    // so there both lookups search one cache.
                    _dtV = Landaro.Utilities.GlobalVar._dsStaticVare.Tables[0];

                    System.Data.DataRow[] _drv = _dtV.Select("VareNr='" + _vareNr.Replace("'", "''") + "'");

                    // A second miss returns null.
                    if (_drv.Length > 0)
                        _dr = _drv[0];
                    else
                        _dr = null;
                }
            }
            catch
            {
                // Any exception, such as a null product number or a table without a VareNr column,
                // gives null, so the caller reports the line instead of aborting.
                _dr = null;
            }

            return _dr;
        }

        /// <summary>
        /// true enables both customer info groups and makes cbBilagsType read-only. false passes an
        /// empty mode to SetMemGroupEnable for both groups and leaves cbBilagsType as it is.
        /// </summary>
        public void setcontrols(bool editable)
        {
            if (editable)
            {
                DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "enable");
                DbFunctionsAll.SetMemGroupEnable(gbDebinfoLev, "enable");

                cbBilagsType.ReadOnly = true;
            }
            else
            {
                DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "");
                DbFunctionsAll.SetMemGroupEnable(gbDebinfoLev, "");
            }
        }

        /// <summary>
        /// Works from the grid's cell text. yes_no_messagebox chooses how failures are shown: a
        /// Yes/No prompt that lets the user go on anyway, or a plain message box. Returns true when
        /// every line passed or the user answered Yes.
        /// </summary>
        private bool Validate_InvoiceLines(bool yes_no_messagebox)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand _band = (gridLines.DisplayLayout.Bands[0]);
            string _Message = "Følgende linjer vil ikke kunne bogføres: \n\r";

            // The wait form lives in a field so the progress calls below can update it; the
            // finally block closes and disposes it even when validation throws.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

            // Starts true and only turns false in the loop; only the Yes answer in the prompt can
            // set it true again.
            bool _allRowsOk = true;

            try
            {
            foreach (UltraGridRow _row in _band.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
                bool _rowOk = true;
                string _rowMessage = "";


                #region Opdater kontokortet med valgt konteringskode på alle vare linjer
                // The fallback account is fetched again for each row and replaces any blank
                // posting account.
                DBFaste _dbFaste = new DBFaste();
                fejlkonto = _dbFaste.GetfejlkontoKonto();

                try
                {
                    // Lines whose type reads "tekst" in any casing skip the account lookup.
                    if (_row.Cells["LinieType"].Text.ToLower() != "tekst")
                    {
                        System.Data.DataTable varendr_dt = new System.Data.DataTable();

                        using (db_conn _conn = new db_conn())
                        {
                            // The product is read from the database by its number, with the form's
                            // active-if-not-active setting passed through.
                            varendr_dt = db_products_func.get_product_by_no(_row.Cells["VareNr"].Value.ToString(), _product_active_if_not_active, _conn.da, _conn.cn);
                        }


                        if (varendr_dt.Rows.Count != 0)
                        {
                            
                            System.Data.DataTable tmp_dt = new DataTable();

                            Int32 _gruppeVare = 0;
                            // Rules are fetched only when both the product group and the customer
                            // group parse as integers. Otherwise tmp_dt stays an empty table and
                            // the line is reported as a rule error.
                            Boolean tmpBoolVare = Int32.TryParse(varendr_dt.Rows[0]["Gruppe"].ToString(), out _gruppeVare);

                            Int32 _gruppeDeb = 0;
                            Boolean tmpBoolDeb = Int32.TryParse(GetDebitorGruppe(this._dtDebitor, cbFakKundeNr.Text).ToString(), out _gruppeDeb);

                            if (tmpBoolVare && tmpBoolDeb) tmp_dt = DBSalgskonteringFunc.GetSalgskonteringskonti(Convert.ToInt32(_gruppeVare), Convert.ToInt32(_gruppeDeb));
                            

                            // The first rule row supplies all three accounts, and each blank
                            // account is replaced by fejlkonto. For example, a rule with an empty
                            // LagerFinansNr puts fejlkonto in that cell.
                            if (tmp_dt.Rows.Count > 0)
                            {   
                                // vareudlæg er altid fra folder ordre
                                _row.Cells["VareSalgsFinansNr"].Value = tmp_dt.Rows[0]["VareSalgFinansNr"];
                                _row.Cells["VareForbrugFinansNr"].Value = tmp_dt.Rows[0]["VareForbrugFinansNr"];
                                _row.Cells["LagerFinansNr"].Value = tmp_dt.Rows[0]["LagerFinansNr"];

                                
                                if (System.Convert.ToString(tmp_dt.Rows[0]["VareSalgFinansNr"]) == "")
                                    _row.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                if (System.Convert.ToString(tmp_dt.Rows[0]["VareForbrugFinansNr"]) == "")
                                    _row.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                if (System.Convert.ToString(tmp_dt.Rows[0]["LagerFinansNr"]) == "")
                                    _row.Cells["LagerFinansNr"].Value = fejlkonto;
                            }
                            else
                            {
                                // The customer group is looked up again here only to build the
                                // text.
                                _rowMessage += "\n\r" + " - Fejl i Salgskonteringsreglerne for varegruppe: " + varendr_dt.Rows[0]["Gruppe"] + " med debitorgruppe: " + GetDebitorGruppe(this._dtDebitor, cbFakKundeNr.Text);                
                                _rowOk = false;
                            }

                        }
                        else
                        {
                            // An unknown product gets fejlkonto on all three accounts without
                            // failing the row; the "Vare" case below reports the missing product.
                            _row.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                            _row.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                            _row.Cells["LagerFinansNr"].Value = fejlkonto;
                        }
                    }
                }
                catch
                {
                    // Any exception during the account lookup also falls back to fejlkonto and
                    // does not fail the row.
                    _row.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                    _row.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                    _row.Cells["LagerFinansNr"].Value = fejlkonto;
                }
                #endregion

                #region opdatere konteringskoden i _dsBilag
                // A row with an id is found in FAKLIN_TMP and saved through DoUpdate. First()
                // throws when no row has that id, and that exception leaves the method after the
                // finally block runs.
                if (!(string.IsNullOrEmpty(_row.Cells["id"].Text)))
                {
                    System.Data.DataRow dr = _dsBilag.Tables["FAKLIN_TMP"].Select("id =  " + _row.Cells["id"].Value).First();
                    int _rowIndex_bl = _dsBilag.Tables["FAKLIN_TMP"].Rows.IndexOf(dr);
                    this._currentrecord = DbFunctionsAll.DoUpdate(_dsBilag.Tables["FAKLIN_TMP"], _rowIndex_bl, 1, true, "Id");
                }


                #endregion

                // The line number is the grid index plus 1, so the first line shows as 1/n.
                _runWaitForm.settext1("Validering - [ Behandler Linje " + (_row.Index + 1).ToString() + "/" + gridLines.Rows.Count.ToString() + "].." , 100);


                string LinieType = _row.Cells["LinieType"].Text.Trim();
                string VareNr = _row.Cells["VareNr"].Text.Trim();
                string Betegnelse = _row.Cells["Betegnelse"].Text;
                decimal Antal = 0;
                // Text that is not numeric leaves the value at 0, so a product line with a blank
                // quantity fails the zero-quantity check.
                if (ToolCase.IsNumeric(_row.Cells["Antal"].Text.ToString())) Antal = Convert.ToDecimal(_row.Cells["Antal"].Text.ToString());
                decimal Pris = 0;
                if (ToolCase.IsNumeric(_row.Cells["Pris"].Text.ToString())) Pris = Convert.ToDecimal(_row.Cells["Pris"].Text.ToString());
                decimal RabatPct = 0;
                if (ToolCase.IsNumeric(_row.Cells["RabatPct"].Text.ToString())) RabatPct = Convert.ToDecimal(_row.Cells["RabatPct"].Text.ToString());
                decimal Ialt = 0;
                if (ToolCase.IsNumeric(_row.Cells["Ialt"].Text.ToString())) Ialt = Convert.ToDecimal(_row.Cells["Ialt"].Text.ToString());

                // The match on the trimmed type is case-sensitive. Types not listed here pass
                // without checks.
                switch (LinieType)
                {
                    case "Tekst":
                        //Bemærkningslinjer skal ikke valideres
                        break;

                    case "Vare":

                        // A product line with no number, no description and price 0 is treated as
                        // blank and skipped.
                        if ((VareNr == "") && (Betegnelse == "") && (Pris == 0M))
                        {
                            //Meget kan springes over, hvis det er en helt tom linje.
                        }
                        else
                        {
                            System.Data.DataTable _dt_prod = new System.Data.DataTable();

                            using (db_conn _conn = new db_conn())
                            {
                                // The product is read again here to check that it exists.
                                _dt_prod = db_products_func.get_product_by_no(VareNr, _product_active_if_not_active, _conn.da, _conn.cn);
                            }

                            // When VareNr is empty, the message says the product number is missing.
                            if (VareNr == "")
                            {
                                _rowMessage += "\n\r - Mangler et varenummer";
                                _rowOk = false;
                            }
                            else if (_dt_prod.Rows.Count <= 0)
                            {
                                _rowMessage += "\n\r - Vare findes ikke eller er ikke sat til aktiv";
                                _rowOk = false;
                            }

                            // Checked even when the product is missing, so one line can collect
                            // several messages.
                            if (Antal == 0M)
                            {
                                _rowMessage += "\n\r - Antal må ikke være 0";
                                _rowOk = false;
                            }

                            // The expected total is rounded to cents, the discount is taken from
                            // that rounded amount, and the result is rounded again. For example,
                            // Antal 3 and Pris 19.99 give 59.97; with RabatPct 10 the discount is
                            // 59.97/100*10 = 5.997, rounded to 6.00, which leaves 53.97.
                            var lineAmount = Math.Round(Antal * Pris, 2, MidpointRounding.AwayFromZero);

                            if (RabatPct != 0.00M)
                            {
                                var discountAmount = Math.Round((lineAmount / 100) * RabatPct, 2, MidpointRounding.AwayFromZero);
                                lineAmount = Math.Round(lineAmount - discountAmount, 2, MidpointRounding.AwayFromZero);
                            }

                            // The stored Ialt must equal the result exactly. Any mismatch is
                            // reported with the discount text, also on lines without a discount.
                            if (lineAmount != Ialt)
                            {
                                _rowMessage += "\n\r - Fejl i rabatten";
                                _rowOk = false;
                            }

                        }


                        break;

                    case "Finans":
                        break;

                    case "Ressource":

                        break;

                }

                // Each failing line adds a header with its 1-based number, product number and
                // description, followed by its collected messages.
                if (!_rowOk) _Message += "\n\r" + " Linje " + (_row.Index + 1).ToString() + ": [" + VareNr + " - " + Betegnelse + "]" + _rowMessage + "\n\r";
                // Once one row fails, the result stays false for the rest of the loop.
                if (_allRowsOk) _allRowsOk = _rowOk;
            }
            if (!_allRowsOk)
            {
                // With the prompt, the combined text gets a closing question. Yes overrides the
                // failures and No keeps false.
                if (yes_no_messagebox)
                {
                   
                    _Message += "\n\r Ønsker du stadigvæk at udfør \"gem/udlæse bilag ?\"";

                    DialogResult _res;
                    _res = MessageBox.Show(_Message, "fejl i bilag", MessageBoxButtons.YesNo);

                    if (_res == DialogResult.Yes)
                        _allRowsOk = true;
                    else if (_res == DialogResult.No)
                        _allRowsOk = false;
                }
                else
                    MessageBox.Show(_Message);

            }
            }
            finally
            {
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            }

            return _allRowsOk;
        }

        /// <summary>
        /// Works from each grid row's bound DataRow instead of the cell text. Product lines are
        /// identified by type "1". Posting accounts, VAT and excise are recomputed, and only rows
        /// that actually changed are saved, through _dsLines. There is no override prompt: it
        /// returns false when any line failed, after showing the errors.
        /// </summary>
        private bool Validate_InvoiceLines()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand _band = (gridLines.DisplayLayout.Bands[0]);
            string _Message = "Følgende linjer vil ikke kunne bogføres: \n\r";

            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

            #region Opdater kontokortet med valgt konteringskode på alle vare linjer
            // The fallback account is fetched once and used for every line.
            DBFaste _dbFaste = new DBFaste();
            fejlkonto = _dbFaste.GetfejlkontoKonto();

            // Stays -1 when the form's group combo is empty or not numeric.
            int _debGrupNr_gui = -1;

            if (cbGruppe.Value != null) int.TryParse(cbGruppe.Value.ToString(), out _debGrupNr_gui);
            int _debGruppe = 0;
            // If the customer group does not parse and the form's group is not chosen below, _ok is
            // false, and no product line gets posting rules. Every product line is then reported
            // as a rule error.
            bool _ok = int.TryParse(GetDebitorGruppe(this._dtDebitor, cbFakKundeNr.Text).ToString(), out _debGruppe);
            // A group that differs between the customer and the form triggers the prompt. For
            // example, customer group 10 and form group 20: Yes posts by 20, and No writes 10 into
            // the header's FakKundeGruppe. An empty combo gives -1, which differs from any parsed
            // group, so the prompt appears in that case too.
            if(_debGruppe != _debGrupNr_gui)
            {
                if (Landaro.Utilities.MessageBoxLandaro.Show(
                    "Advarsel: Debitorgruppe!" + "\n" + "\n" + 
                    "- Skal der bogføres efter Ordre/faktura angivet gruppe?",
                    "Hvis [ JA]: Bogføring sker efter gruppe angivet her." + "\n" +
                    "-Gruppe bør ændres på debitor i (Salg/Kartotek/Debitor)!" + "\n" + "\n" +
                    "Hvis [Nej]: Bogføring sker efter gruppe angivet på debitor." + "\n" +
                    "-Gruppe på denne Ordre/Faktura skiftets til gruppe fra (Salg/Kartotek/Debitor)!",
                    "www.vendor.example", 
                    "Debitorgruppe på debitor og Ordre/Faktura er ikke ens?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Yes forces _ok true, so rules are looked up with the form's group even when
                    // the customer's group did not parse.
                    _debGruppe = _debGrupNr_gui;
                    _ok = true;
                }
                else
                {
                    // No finds the header row under the binding source's current position in
                    // FAKHVD_TMP and overwrites its group; _ok keeps its parsed result.
                    System.Data.DataRow _drh2 = ((System.Data.DataRowView)this._bs_heads.Current).Row; 
                    int _rowIndex_bl_h = _dsBilag.Tables["FAKHVD_TMP"].Rows.IndexOf(_drh2);
                    this._dsBilag.Tables["FAKHVD_TMP"].Rows[_rowIndex_bl_h]["FakKundeGruppe"] = _debGruppe;
                }
            }
            #endregion

            bool _allRowsOk = true;
                  
            try
            {
            foreach (UltraGridRow _ugrow in _band.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
                // The grid must be bound through DataRowViews. Values are read raw from the row,
                // not as formatted cell text.
                System.Data.DataRow _grow = ((System.Data.DataRowView)_ugrow.ListObject).Row;


                // Set when this row's data was changed and must be saved after the row is
                // processed.
                bool _siaenupd = false;
                bool _rowOk = true;
                string _rowMessage = "";

                string FakHvd_id = _grow["FakHvd_id"].ToString().Trim();
                string LinieType = _grow["LinieType"].ToString().Trim();
                string VareNr = _grow["VareNr"].ToString().Trim();
                string Betegnelse = _grow["Betegnelse"].ToString();

                int linieNr = 0;
                // The stored line number prefixes every message as LN(n); it is 0 when it does not
                // parse.
                int.TryParse(_grow["LinieNr"].ToString(), out linieNr);

                _runWaitForm.settext1("Validering - [ Behandler Linje " + (_ugrow.Index + 1).ToString() + "/" + gridLines.Rows.Count.ToString() + "].." , 10);

                try
                {
                    switch (LinieType)
                    {
                        // Only type "1" is validated; "Finans", "Ressource" and any other type
                        // pass unchecked.
                        case "1":
                            #region Opdater kontokortet med valgt konteringskode og moms på alle vare linjer
                            // The product cache is built once, from active products only, into a
                            // new DataSet that replaces the shared one. AcceptChanges marks the
                            // loaded rows as unchanged.
                            if (!Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                            {
                                _runWaitForm.settext1("Validering - [ Henter varekartotek ].." , 10);
                                //Hvis cache ikke loadder hent listen, og gem den.
                                Landaro.Utilities.GlobalVar._dsStaticVare = new DataSet();
                                Landaro.Utilities.GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.aktive);
                                Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Add(Landaro.Utilities.GlobalVar._dtStaticVare);
                                Landaro.Utilities.GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            // A product missing from the cache goes through GetVaren's
                            // activate-and-retry path.
                            DataRow _dr = GetVaren(_grow["VareNr"].ToString(), Landaro.Utilities.GlobalVar._dsStaticVare.Tables[0]);

                            if (_dr != null)
                            {
                                #region Hente Salgskonteringer
                                decimal _l_antal;
                                _l_antal = 0;
                                // Each amount field that is not numeric counts as 0.
                                if (ToolCase.IsNumeric(_grow["Antal"].ToString())) _l_antal = Convert.ToDecimal(_grow["Antal"].ToString());
                                decimal _l_pris;
                                _l_pris = 0;
                                if (ToolCase.IsNumeric(_grow["Pris"].ToString())) _l_pris = Convert.ToDecimal(_grow["Pris"].ToString());
                                decimal _l_prisrv;
                                _l_prisrv = 0;
                                if (ToolCase.IsNumeric(_grow["PrisRV"].ToString())) _l_prisrv = Convert.ToDecimal(_grow["PrisRV"].ToString());
                                decimal _l_rabatpct;
                                _l_rabatpct = 0;
                                if (ToolCase.IsNumeric(_grow["RabatPct"].ToString())) _l_rabatpct = Convert.ToDecimal(_grow["RabatPct"].ToString());
                                decimal _l_ialt;
                                _l_ialt = 0;
                                if (ToolCase.IsNumeric(_grow["Ialt"].ToString())) _l_ialt = Convert.ToDecimal(_grow["Ialt"].ToString());
                                decimal _l_ialtrv = 0.00M;
                                if (ToolCase.IsNumeric(_grow["IaltRV"].ToString())) _l_ialtrv = Convert.ToDecimal(_grow["IaltRV"].ToString());
                                decimal _l_momspct = 0.00M;
                                if (ToolCase.IsNumeric(_grow["MomsPct"].ToString())) _l_momspct = Convert.ToDecimal(_grow["MomsPct"].ToString());
                                decimal l_moms = 0.00M;
                                if (ToolCase.IsNumeric(_grow["Moms"].ToString())) l_moms = Convert.ToDecimal(_grow["Moms"].ToString());
                                decimal l_momsrv = 0.00M;
                                if (ToolCase.IsNumeric(_grow["MomsRV"].ToString())) l_momsrv = Convert.ToDecimal(_grow["MomsRV"].ToString());
                                int l_varemomskode = 0;
                                // The VAT code and the excise fields use TryParse, so unreadable
                                // values become 0.
                                Int32.TryParse(_grow["VareMomsKode"].ToString(), out l_varemomskode);
                                decimal l_afgiftprenhed = 0.00M;
                                decimal.TryParse(_grow["AfgiftPrEnhed"].ToString(), out l_afgiftprenhed);
                                
                                decimal l_afgiftprenhedrv = 0.00M;
                                decimal.TryParse(_grow["AfgiftPrEnhedRV"].ToString(), out l_afgiftprenhedrv);
                                
                                decimal l_line_afgift = 0.00M;
                                decimal.TryParse(_grow["AfgiftPrLine"].ToString(), out l_line_afgift);

                                decimal l_line_afgift_rv = 0.00M;
                                decimal.TryParse(_grow["AfgiftPrLineRV"].ToString(), out l_line_afgift_rv);


                                // opdater Varetype
                                if (_grow["Varetype"].ToString() != _dr["VareType"].ToString() && _dr["VareType"].ToString() != "")
                                {
                                    int _vt = 0;
                                    Int32.TryParse(_dr["VareType"].ToString(), out _vt);
                                    _grow["Varetype"] = _vt;
                                    _siaenupd = true;
                                }


                                System.Data.DataTable _tmp_dt = new DataTable();
                                int _gruppeVare1 = 0;
                                bool tmpBoolVare = Int32.TryParse(_dr["Gruppe"].ToString(), out _gruppeVare1);

                                // Rules are fetched only when the product group parses and the
                                // customer group was settled; otherwise _tmp_dt stays empty.
                                if (tmpBoolVare && _ok) _tmp_dt = DBSalgskonteringFunc.GetSalgskonteringskonti(_gruppeVare1, _debGruppe);

                                if (_tmp_dt.Rows.Count > 0)
                                {

                                    // vareudlæg er altid fra folder ordre
                                    if (_grow["VareSalgsFinansNr"].ToString() != _tmp_dt.Rows[0]["VareSalgFinansNr"].ToString() && _tmp_dt.Rows[0]["VareSalgFinansNr"].ToString() != "")
                                    {
                                        _siaenupd = true;
                                    }

                                    if (_grow["VareForbrugFinansNr"].ToString() != _tmp_dt.Rows[0]["VareForbrugFinansNr"].ToString() && _tmp_dt.Rows[0]["VareForbrugFinansNr"].ToString() != "")
                                    {
                                        _siaenupd = true;
                                    }

                                    if (_grow["LagerFinansNr"].ToString() != _tmp_dt.Rows[0]["LagerFinansNr"].ToString() && _tmp_dt.Rows[0]["LagerFinansNr"].ToString() != "")
                                    {
                                        _siaenupd = true;
                                    }

                                    // Once an update is needed, for this or for the product type,
                                    // all three accounts are rewritten, and each blank rule
                                    // account becomes fejlkonto.
                                    if (_siaenupd)
                                    {
                                        _grow["VareSalgsFinansNr"] = _tmp_dt.Rows[0]["VareSalgFinansNr"];
                                        _grow["VareForbrugFinansNr"] = _tmp_dt.Rows[0]["VareForbrugFinansNr"];
                                        _grow["LagerFinansNr"] = _tmp_dt.Rows[0]["LagerFinansNr"];

                                        if (System.Convert.ToString(_tmp_dt.Rows[0]["VareSalgFinansNr"]) == "")
                                            _grow["VareSalgsFinansNr"] = fejlkonto;
                                        if (System.Convert.ToString(_tmp_dt.Rows[0]["VareForbrugFinansNr"]) == "")
                                            _grow["VareForbrugFinansNr"] = fejlkonto;
                                        if (System.Convert.ToString(_tmp_dt.Rows[0]["LagerFinansNr"]) == "")
                                            _grow["LagerFinansNr"] = fejlkonto;
                                    }
                                }
                                else
                                {
                                    // A rule error goes straight into the combined text and the
                                    // overall result. It does not set _rowOk, so it adds no "Linje
                                    // n:" header by itself.
                                    _Message += "\n\r" + " - LN(" + linieNr.ToString() + ") Fejl i Salgskonteringsreglerne for varegruppe: " + _gruppeVare1.ToString() + " med debitorgruppe: " + _debGruppe.ToString();
                                    _allRowsOk = false;
                                }

                                #endregion

                                decimal _1stmoms = 0.00M;
                                // The document's VAT rate in tbMomsPct is the fallback for lines
                                // that carry no rate.
                                decimal.TryParse(tbMomsPct.Text, out _1stmoms);

                                // The fallback applies only when the line has rate 0 and the
                                // document rate is positive. The local rate is replaced before the
                                // product's VAT code is read.
                                if (_l_momspct == 0.00M && _1stmoms > 0.00M)
                                {
                                    _l_momspct = _1stmoms;

                                    System.Data.DataTable _dt_1 = new System.Data.DataTable();

                                    using (db_conn _conn = new db_conn())
                                    {
                                        _dt_1 = db_products_func.get_product_by_no(_dr["VareNr"].ToString(), _product_active_if_not_active,_conn.da, _conn.cn);
                                    }

                                    if (_dt_1.Rows.Count > 0)
                                    {
                                        int _salgsmomskode = -1;
                                        int.TryParse(_dt_1.Rows[0]["Salgsmomskode"].ToString(), out _salgsmomskode);

                                        // Code 0 adds VAT on top: Ialt 100 at 25 gives 25.00. Code
                                        // 1 treats Ialt as VAT-inclusive: 125 - 125/1.25 gives
                                        // 25.00. Code 2 sets rate and VAT to 0. Other codes leave
                                        // the row unchanged.
                                        if (_salgsmomskode == 0)
                                        {
                                            _grow["MomsPct"] = _1stmoms;
                                            decimal _moms = (_l_ialt * _1stmoms) / 100;
                                            _grow["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                            _siaenupd = true;
                                        }
                                        else if (_salgsmomskode == 1)
                                        {
                                            _grow["MomsPct"] = _1stmoms;
                                            decimal _moms = _l_ialt - (_l_ialt / (1.00M + (_1stmoms / 100.00M)));
                                            _grow["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                            _siaenupd = true;
                                        }
                                        else if (_salgsmomskode == 2)
                                        {
                                            _grow["MomsPct"] = 0.00M;
                                            _grow["Moms"] = 0.00M;
                                            _siaenupd = true;
                                        }
                                    }
                                    else
                                    {

                                        // The product could not be read again from the database,
                                        // so the VAT cannot be set.
                                        _rowMessage += "\n\r" + " - LN(" + linieNr.ToString() + ") Momsudregning på linjen mangler!";
                                        _rowOk = false;
                                    }
                                }

                                // A zero quantity fails the row but does not stop the
                                // recalculation below.
                                if (_l_antal == 0M)
                                {
                                    _rowMessage += "\n\r" + " - LN(" + linieNr.ToString() + ") Antal må ikke være 0";
                                    _rowOk = false;
                                }

                                decimal _l_ialt1 = 0.00M; decimal _l_ialtrv1 = 0.00M;

                                // Line totals in the line currency and in the RV amounts are
                                // recomputed from quantity, both prices and the discount into the
                                // two ref variables.
                                GlobalFunctionsFunc.CalcTotalLine(_l_antal, _l_pris, _l_prisrv, _l_rabatpct, ref _l_ialt1, ref _l_ialtrv1);

                                decimal _l_ialt_ = _l_ialt1;
                                decimal _l_ialtrv_ = _l_ialtrv1;

                                // The stored per-unit excise and the line excise amounts are
                                // discarded. They are derived again from the quantity, the stored
                                // RV per-unit excise and the document's exchange rate and currency
                                // label.
                                l_afgiftprenhed = 0.00M;
                                l_line_afgift = 0.00M;
                                l_line_afgift_rv = 0.00M;

                                GlobalFunctionsFunc.CalcTotalLine_excise_tax(_l_antal, l_afgiftprenhedrv, _valuta_Kurs, _valuta_label, ref l_afgiftprenhed, ref l_line_afgift, ref l_line_afgift_rv);

                                decimal _l_moms_ = 0.00M;
                                decimal _l_momsrv_ = 0.00M;
                                decimal _moms0 = 0.00M;
                                decimal _momsrv0 = 0.00M;

                                // VAT is computed from the recomputed totals, the excise and the
                                // line's VAT code and rate. Differing Moms and MomsRV values are
                                // written back.
                                GlobalFunctionsFunc.CalcVatAmountSalesItem(_l_ialt1, _l_ialtrv1, l_line_afgift, l_line_afgift_rv, l_varemomskode, _l_momspct, ref _l_moms_, ref _l_momsrv_, ref _moms0, ref _momsrv0);

                                if (l_moms != _l_moms_)
                                {
                                    _grow["Moms"] = _l_moms_;
                                    _siaenupd = true;
                                }

                                if (l_momsrv != _l_momsrv_)
                                {
                                    _grow["MomsRV"] = _l_momsrv_;
                                    _siaenupd = true;
                                }

                                // Totals are not written back. A stored total that differs from
                                // the recomputed one only fails the row.
                                if (_l_ialtrv_ != _l_ialtrv)
                                {
                                    _rowMessage += "\n\r" + " - LN(" + linieNr.ToString() + ") Fejl i ialt RV";
                                    _rowOk = false;
                                }

                                if (_l_ialt_ != _l_ialt)
                                {
                                    _rowMessage += "\n\r" + " - LN(" + linieNr.ToString() + ") Fejl i ialt VAL";
                                    _rowOk = false;
                                }


                                
                            }
                            else
                            {
                                // No product row was found even after GetVaren's retry.
                                _rowMessage += "\n\r" + " - LN(" + linieNr.ToString() + ") Vare findes ikke eller er ikke sat til aktiv";
                                _rowOk = false;
                            }


                            #endregion

                            break;

                        case "Finans":

                            break;

                        case "Ressource":

                            break;

                    }
                }
                catch (Exception ex)
                {
                    // Any exception fails the line and clears the update flag, so a half-processed
                    // row is not saved. The error is logged together with the line's header id,
                    // type, product number and description.
                    _rowOk = false;
                    _siaenupd = false;
                    _rowMessage += "\n\r" + " - LN(" + linieNr.ToString() + ") Fejl under behandling af linjen";
                    string _sia_fejl = "";
                    try
                    {
                        _sia_fejl = "FakHvd_id: " + FakHvd_id + Environment.NewLine +
                                      "LinieType: " + LinieType + Environment.NewLine +
                                      "VareNr: " + VareNr + Environment.NewLine +
                                      "Betegnelse: " + Betegnelse;

                    }
                    catch { }


                    // The timestamp is made file-name friendly by replacing slashes and spaces and
                    // removing colons.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalgsBilagNew.cs Validate_InvoiceLines 01 (#str_linietype)", ex, _sia_fejl);
                }

                

                // A row is saved only when it has an id and something changed. Its position is
                // taken from FAKLIN_TMP in _dsLines.
                if (!(string.IsNullOrEmpty(_ugrow.Cells["id"].Text)) && _siaenupd == true)
                {
                    _runWaitForm.settext1("Validering - [ Update Linje " + (_ugrow.Index + 1).ToString() + "/" + gridLines.Rows.Count.ToString() + "].." , 10);

                    int _rowIndex_bl = _dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(_grow);
                    this._currentrecord = DbFunctionsAll.DoUpdate(_dsLines.Tables["FAKLIN_TMP"], _rowIndex_bl, 1, true, "Id");
                }

                // Failing lines are added to the combined text in the same format as in the other
                // overload.
                if (!_rowOk) _Message += "\n\r" + " Linje " + (_ugrow.Index + 1).ToString() + ": [" + VareNr + " - " + Betegnelse + "]" + _rowMessage + "\n\r";
                if (_allRowsOk) _allRowsOk = _rowOk;
            }
            // A plain message box shows the errors; the result stays false.
            if (!_allRowsOk)
            {
                MessageBox.Show(_Message);
            }
            }
            finally
            {
            // The wait form is closed and disposed even when an exception escapes the loop.
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            }

            return _allRowsOk;


        }
    }
}
