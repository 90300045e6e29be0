using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
namespace Landaro.Kob
{
    public partial class buy_order : Form
    {
        private bool InsertThisItem()
        {
            bool isit = false;
            if (cbLinjeType.Text == "Vare")
            {
                isit = false;
                try
                {
                    if (!string.IsNullOrEmpty(tbVareNrEdit.Text))
                    {
                        DataTable v_comn = new DataTable();
                        using (DAL.db_conn conn = new DAL.db_conn(this.Name))
                        {
                            v_comn = DAL.db_products_func.get_product_by_product_no(tbVareNrEdit.Text, true, conn.da);
                        }
                        if (v_comn.Rows.Count > 0)
                        {
                            Landaro.Utilities.LagerVareTyper _varetype = 0;
                            _varetype = (Landaro.Utilities.LagerVareTyper)0;
                            int it = 0;
                            Int32.TryParse(v_comn.Rows[0]["VareType"].ToString(), out it);
                            _varetype = (Landaro.Utilities.LagerVareTyper)it;
                            this.gridLines.ActiveRow.Cells["Varetype"].Value = it;
                            _item_batch_no_code = 0;
                            _item_batch_no_code = 0;
                            int it1_1 = 0;
                            Int32.TryParse(v_comn.Rows[0]["BatchKode"].ToString(), out it1_1);
                            _item_batch_no_code = (Landaro.Utilities.LagerBatch_SerieNrkoder)it1_1;
                            this.gridLines.ActiveRow.Cells["BatchNr"].Value = it1_1;
                            _item_serie_no_code = 0;
                            _item_serie_no_code = 0;
                            int it2_1 = 0;
                            Int32.TryParse(v_comn.Rows[0]["SerieNrKode"].ToString(), out it2_1);
                            _item_serie_no_code = (Landaro.Utilities.LagerBatch_SerieNrkoder)it2_1;
                            this.gridLines.ActiveRow.Cells["SnBnKode"].Value = it2_1;
                            try
                            {
                                DataTable dt_temp = new DataTable();
                                int vgr = 0;
                                bool b1 = Int32.TryParse(v_comn.Rows[0]["Gruppe"].ToString(), out vgr);
                                int kgr = 0;
                                bool b2 = Int32.TryParse(GetKreditorGruppe(_dtKreditor, this.cbFakKundeNr.Text).ToString(), out kgr);
                                if (b1 && b2) dt_temp = DAL.DBKøbskonteringFunc.GetKøbskonteringskonti(vgr, kgr);
                                try
                                {
                                    if (dt_temp.Rows.Count > 0)
                                    {
                                        this.gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = dt_temp.Rows[0]["VareKøbFinansNr"];
                                        this.gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = dt_temp.Rows[0]["LagerRegFinansNr"];
                                        this.gridLines.ActiveRow.Cells["LagerFinansNr"].Value = dt_temp.Rows[0]["LagerFinansNr"];
                                        if (Convert.ToString(dt_temp.Rows[0]["VareKøbFinansNr"]) == "")
                                        {
                                            this.gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                        }
                                        if (Convert.ToString(dt_temp.Rows[0]["LagerRegFinansNr"]) == "")
                                        {
                                            this.gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                        }
                                        if (Convert.ToString(dt_temp.Rows[0]["LagerFinansNr"]) == "")
                                        {
                                            this.gridLines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                        }
                                    }
                                }
                                catch
                                {
                                    this.gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                    this.gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                    this.gridLines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                }
                            }
                            catch
                            {
                                isit = false;
                                MessageBox.Show(string.Concat("Varegruppe købskontering på vare nr. ", this.tbVareNrEdit.Text, " findes ikke !!!"));
                                return isit;
                            }
                            this.tbVareNrEdit.Text = v_comn.Rows[0]["VareNr"].ToString();
                            this.gridLines.ActiveRow.Cells["VareNr"].Value = v_comn.Rows[0]["VareNr"].ToString();
                            this.gridLines.ActiveRow.Cells["Enhed"].Value = (v_comn.Rows[0]["Enhedsalg"].ToString() != "" ? v_comn.Rows[0]["Enhedsalg"].ToString() : "");
                            this.gridLines.ActiveRow.Cells["VareMomsKode"].Value = v_comn.Rows[0]["Kobsmomskode"] != DBNull.Value ? (int)v_comn.Rows[0]["Kobsmomskode"] : 0;
                            this.gridLines.ActiveRow.Cells["VareGruppe"].Value = v_comn.Rows[0]["Gruppe"] != DBNull.Value ? (int)v_comn.Rows[0]["Gruppe"] : 0;
                            if (int.Parse(v_comn.Rows[0]["Varetype"].ToString())  == 5)
                            {
                                //This is a set so ask the user what to do about price :'allow them to refresh the cost or not
                                DialogResult _result = MessageBox.Show("Ønskes kostpris efterberegnet på styklisten?", 
                                    "Beregnings metode", 
                                    MessageBoxButtons.YesNo, 
                                    MessageBoxIcon.Question);
                                if (_result == DialogResult.Yes)
                                {
                                    try
                                    {
                                        this.gridLines.ActiveRow.Cells["ItemPrics"].Value = Functions.GlobalFunctionsFunc.CalculateKostPrisStykliste((string)this.gridLines.ActiveRow.Cells["VareNr"].Value);
                                    }
                                    catch
                                    {
                                        this.gridLines.ActiveRow.Cells["ItemPrics"].Value = 0.00M;
                                    }
                                }
                                else
                                {
                                    //Just set the cost from using the std cost in the db
                                    try
                                    {
                                        this.gridLines.ActiveRow.Cells["ItemPrics"].Value = v_comn.Rows[0]["StdKost"] != DBNull.Value ? (decimal)v_comn.Rows[0]["StdKost"] : 0.00M;
                                    }
                                    catch
                                    {
                                        this.gridLines.ActiveRow.Cells["ItemPrics"].Value = 0.00M;
                                    }
                                }
                            }
                            else
                            {
                                //This is not a set so just set the cost from using the std cost in the db
                                try
                                {
                                    this.gridLines.ActiveRow.Cells["ItemPrics"].Value = v_comn.Rows[0]["StdKost"] != DBNull.Value ? (decimal)v_comn.Rows[0]["StdKost"] : 0.00M;
                                }
                                catch
                                {
                                    this.gridLines.ActiveRow.Cells["ItemPrics"].Value = 0.00M;
                                }
                            }
                            try
                            {
                                this.gridLines.ActiveRow.Cells["list_price"].Value = v_comn.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)v_comn.Rows[0]["StdKostDiscount"] : 0.00M;
                            }
                            catch
                            {
                                this.gridLines.ActiveRow.Cells["list_price"].Value = 0.00M;
                            }
                            this.gridLines.ActiveRow.Cells["WeightPrEnhed"].Value = 0.00M;
                            this.gridLines.ActiveRow.Cells["LagerKode"].Value = (int)v_comn.Rows[0]["Lagerkode"];
                            this.gridLines.ActiveRow.Cells["Lokation"].Value  = v_comn.Rows[0]["Lokation"] != DBNull.Value ? v_comn.Rows[0]["Lokation"] : "";
                            this.gridLines.ActiveRow.Cells["Dim"].Value = null;
                            string LokationLokation = v_comn.Rows[0]["Lokation"].ToString();
                            this.gridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                            this.gridLines.ActiveRow.Cells["TransportMaade"].Value = v_comn.Rows[0]["Transportmaade"].ToString();
                            this.gridLines.ActiveRow.Cells["Lager"].Value = "";
                            this.gridLines.ActiveRow.Cells["IntrastatNr"].Value = 0;
                            decimal quantity = 1.00M;
                            this.gridLines.ActiveRow.Cells["Antal"].Value = quantity;
                            decimal pris = new decimal(0);
                            decimal.TryParse(v_comn.Rows[0]["StdKost"].ToString(), out pris);
                            this.gridLines.ActiveRow.Cells["Pris"].Value = pris;
                            decimal _sales_price = new decimal(0);
                            decimal.TryParse(v_comn.Rows[0]["StdSalg"].ToString(), out _sales_price);
                            this.gridLines.ActiveRow.Cells["sales_price"].Value = _sales_price;
                            decimal _list_price = new decimal(0);
                            decimal.TryParse(v_comn.Rows[0]["StdKostDiscount"].ToString(), out _list_price);
                            this.gridLines.ActiveRow.Cells["list_price"].Value = _list_price;
                            decimal ialt = quantity * pris;
                            this.gridLines.ActiveRow.Cells["Ialt"].Value = ialt;
                            decimal momsPct = new decimal();
                            decimal.TryParse(this.tbMomsPct.Text, out momsPct);
                            int MomsKode = -1;
                            Int32.TryParse(v_comn.Rows[0]["Kobsmomskode"].ToString(), out MomsKode);
                            if (momsPct > new decimal() && MomsKode >= 0)
                            {
                                if (MomsKode == 0 && momsPct > new decimal())
                                {
                                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = momsPct;
                                    decimal moms = ialt * momsPct / new decimal(100);
                                    this.gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (MomsKode == 1 && momsPct > new decimal())
                                {
                                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = momsPct;
                                    decimal moms = ialt - ialt / (new decimal(1) + momsPct / new decimal(100));
                                    this.gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (MomsKode == 2)
                                {
                                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = 0.00M;
                                    this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00M;
                                }
                            }
                            else
                            {
                                this.gridLines.ActiveRow.Cells["MomsPct"].Value = 0.00M;
                                this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00M;
                            }
                            this.gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = 0.00M;
                            this.gridLines.ActiveRow.Cells["EkspNr"].Value = "";
                            this.gridLines.ActiveRow.Cells["StrTab"].Value = 0;
                            this.gridLines.ActiveRow.Cells["StrKod"].Value = 0;
                            this.gridLines.ActiveRow.Cells["Betegnelse"].Value = v_comn.Rows[0]["Navn"].ToString();
                            if (rowEditTemplateLine.IsShown)
                            {
                                tbAntal_line.Value = quantity;
                                tbPris_line.Value = pris;
                                tbRabatPct_line.Value = 0.00M;
                                cbLokation.Value = LokationLokation;
                                tbBetegnelse_line.Value = v_comn.Rows[0]["Navn"].ToString();
                                tb_sales_price_line.Value = _sales_price;
                                tblistprice_line.Value = _list_price;
                                tbIalt_line.Value = ialt;
                                cb_arbj_proj_type_line.Value = 0;
                            }
                            switch (_varetype)
                            {
                                case Landaro.Utilities.LagerVareTyper.Stykliste:
                                    this.gridLines.ActiveRow.Cells["HovedVareNr"].Value = this.gridLines.ActiveRow.Cells["VareNr"].Value;
                                    break;
                                case Landaro.Utilities.LagerVareTyper.Samlevare:
                                    this.gridLines.ActiveRow.Cells["HovedVareNr"].Value = this.gridLines.ActiveRow.Cells["VareNr"].Value;
                                    break;
                            }
                            isit = true;
                        }
                        else
                        {
                            isit = false;
                        }
                    }
                }
                catch
                {
                    isit = false;
                }
            }
            else if (cbLinjeType.Text == "Finans")
            {
                isit = false;
                try
                {
                    if (!string.IsNullOrEmpty(tbVareNrEdit.Text))
                    {
                        System.Data.DataTable v_tblfinanskonto = new DataTable();
                        v_tblfinanskonto = DAL.DBFinansKontiFunc.GetFinanskonto(tbVareNrEdit.Text);
                        if (v_tblfinanskonto.Rows.Count > 0)
                        {
                            string _finanskonto = v_tblfinanskonto.Rows[0]["Momskode"].ToString();
                            this.tbVareNrEdit.Text = v_tblfinanskonto.Rows[0]["KontoNr"].ToString();
                            this.gridLines.ActiveRow.Cells["VareNr"].Value = v_tblfinanskonto.Rows[0]["KontoNr"].ToString();
                            this.gridLines.ActiveRow.Cells["Enhed"].Value = "";
                            this.gridLines.ActiveRow.Cells["VareMomsKode"].Value = 0;
                            this.gridLines.ActiveRow.Cells["VareGruppe"].Value = 0;
                            this.gridLines.ActiveRow.Cells["ItemPrics"].Value = 0.00M;
                            this.gridLines.ActiveRow.Cells["list_price"].Value = 0.00M;
                            this.gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = "";
                            this.gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = "";
                            this.gridLines.ActiveRow.Cells["LagerFinansNr"].Value = "";
                            this.gridLines.ActiveRow.Cells["WeightPrEnhed"].Value = 0.00M;
                            this.gridLines.ActiveRow.Cells["LagerKode"].Value = 0;
                            this.gridLines.ActiveRow.Cells["Lokation"].Value = "";
                            this.gridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                            this.gridLines.ActiveRow.Cells["TransportMaade"].Value = "";
                            this.gridLines.ActiveRow.Cells["Lager"].Value = "";
                            this.gridLines.ActiveRow.Cells["BatchNr"].Value = 0;
                            this.gridLines.ActiveRow.Cells["SnBnKode"].Value = 0;
                            this.gridLines.ActiveRow.Cells["IntrastatNr"].Value = 0;
                            if (_finanskonto.ToLower().Contains("moms"))
                            {
                                if ((int)this.gridBilag.ActiveRow.Cells["MomsKode"].Value == 0)
                                {
                                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = 0.00M;
                                    this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00M;
                                }
                                else if ((int)this.gridBilag.ActiveRow.Cells["MomsKode"].Value == 1)
                                {
                                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(this.tbMomsPct.Text);
                                    this.gridLines.ActiveRow.Cells["Moms"].Value = Convert.ToDecimal(this.gridLines.ActiveRow.Cells["Ialt"].Value.ToString()) * Convert.ToDecimal(this.tbMomsPct.Text) / 100;
                                }
                                else if ((int)this.gridBilag.ActiveRow.Cells["MomsKode"].Value == 2)
                                {
                                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(this.tbMomsPct.Text);
                                    this.gridLines.ActiveRow.Cells["Moms"].Value = Convert.ToDecimal(this.gridLines.ActiveRow.Cells["Ialt"].Value.ToString()) -
                                        Convert.ToDecimal(this.gridLines.ActiveRow.Cells["Ialt"].Value.ToString()) /
                                        (1 + Convert.ToDecimal(this.tbMomsPct.Text) / 100);
                                }
                            }
                            else
                            {
                                this.gridLines.ActiveRow.Cells["MomsPct"].Value = 0.00M;
                                this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00M;
                            }
                            this.gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = 0.00M;
                            this.gridLines.ActiveRow.Cells["EkspNr"].Value = "";
                            this.gridLines.ActiveRow.Cells["StrTab"].Value = 0;
                            this.gridLines.ActiveRow.Cells["StrKod"].Value = 0;
                            this.gridLines.ActiveRow.Cells["sales_price"].Value = 0.00M;
                            this.gridLines.ActiveRow.Cells["list_price"].Value = 0.00M;
                            this.gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
                            this.gridLines.ActiveRow.Cells["Betegnelse"].Value = (string)v_tblfinanskonto.Rows[0]["Beskrivelse"];
                            this.gridLines.ActiveRow.Cells["Pris"].Value = 0.00M;
                            if (rowEditTemplateLine.IsShown)
                            {
                                tbAntal_line.Value = 0.00M;
                                tbPris_line.Value = 0.00M;
                                tbRabatPct_line.Value = 0.00M;
                                tbBetegnelse_line.Value = v_tblfinanskonto.Rows[0]["Beskrivelse"].ToString();
                                tb_sales_price_line.Value = 0.00M;
                                tblistprice_line.Value = 0.00M;
                                tbIalt_line.Value = 0.00M;
                                cb_arbj_proj_type_line.Value = 0;
                            }
                            this.gridLines.ActiveRow.Cells["HovedVareNr"].Value = "";
                            isit = true;
                        }
                        else
                        {
                            isit = false;
                        }
                    }
                }
                catch
                {
                    isit = false;
                }
            }
            return isit;
        }
    }
}
