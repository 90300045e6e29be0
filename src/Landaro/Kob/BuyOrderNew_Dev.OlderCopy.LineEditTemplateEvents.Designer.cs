using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Reports;
using Landaro.Kob.Includes;

using GlobalCacheAll;

using UltraWinGrid = Infragistics.Win.UltraWinGrid;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        private UltraWinGrid.UltraGrid gridBilag;
        private UltraWinGrid.UltraGrid gridLines;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private UltraWinGrid.UltraGridRowEditTemplate rowEditTemplateLine;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbLevDato_line;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBetegnelse_line;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbVareNrEdit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAntal_line;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbIalt_line;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRabatPct_line;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbPris_line;
        private Landaro.Utilities.LagerBatch_SerieNrkoder _item_batch_no_code = LagerBatch_SerieNrkoder.None;
        private Landaro.Utilities.LagerBatch_SerieNrkoder _item_serie_no_code = LagerBatch_SerieNrkoder.None;
        Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbBetegnelse;
        public Infragistics.Win.UltraWinGrid.UltraCombo cbProj_hvd_id;
        private System.Windows.Forms.Label lKeyPressed;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbMedarIni_line;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbLinjeType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsPligtigBelob;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeRabatBelob;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsBelob;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeTotalBelobInklMoms;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tblistprice_line;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_sales_price_line;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_arbj_proj_type_line;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDimension;
        private int BilagsNr = 0;
        private UltraWinGrid.UltraGridRow addedRow;

        private bool is_archive;

        private void gridLines_AfterRowEditTemplateDisplayed(object sender, UltraWinGrid.AfterRowEditTemplateDisplayedEventArgs e)
        {
            if (!this.is_archive)
            {
                this.rowEditTemplateLine.Parent.Location = new System.Drawing.Point(this.rowEditTemplateLine.Parent.Location.X, this.rowEditTemplateLine.Parent.Location.Y - 28);
                this.rowEditTemplateLine.BorderStyle = BorderStyle.None;
                this.gridLines.Selected.Rows.Clear();
                this.gridLines.Refresh();
                if (this.addedRow != null)
                {
                    DateTime databaseDateTime = DateTime.Now.Date;
                    int linieNr = 0;
                    if (this.gridLines.Rows.Count > 1)
                    {
                        Int32.TryParse(this.gridLines.Rows[this.gridLines.Rows.Count - 2].Cells["LinieNr"].Value.ToString(), out int linieNr_tmp);
                        linieNr = linieNr_tmp + 1;
                        DateTime.TryParse(this.gridLines.Rows[this.gridLines.Rows.Count - 2].Cells["LeveringsDato"].Value.ToString(), out databaseDateTime);
                    }
                    else
                    {
                        linieNr = 0;
                    }

                    int hvd_id = 0;
                    Int32.TryParse(this.gridBilag.ActiveRow.Cells["id"].Value.ToString(), out hvd_id);

                    int BilagsType = 0;
                    Int32.TryParse(this.gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out BilagsType);

                    int BilagsNr = 0;
                    Int32.TryParse(this.gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                    this.gridLines.ActiveRow.Cells["Company"].Value = Landaro.Utilities.GlobalVar.ActiveId;
                    this.gridLines.ActiveRow.Cells["Hvd_id"].Value = hvd_id;
                    this.gridLines.ActiveRow.Cells["BilagsType"].Value = BilagsType;
                    this.gridLines.ActiveRow.Cells["BilagsNr"].Value = BilagsNr;
                    this.gridLines.ActiveRow.Cells["LinieNr"].Value = linieNr;
                    this.gridLines.ActiveRow.Cells["LeveringsDato"].Value = databaseDateTime;
                    this.gridLines.ActiveRow.Cells["LinieType"].Value = 1;
                    this.gridLines.ActiveRow.Cells["VareNr"].Value = "";
                    this.gridLines.ActiveRow.Cells["Betegnelse"].Value = "";
                    this.gridLines.ActiveRow.Cells["Antal"].Value = 1.00m;
                    this.gridLines.ActiveRow.Cells["Enhed"].Value = "";
                    this.gridLines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                    this.gridLines.ActiveRow.Cells["Pris"].Value = 0.00m;
                    this.gridLines.ActiveRow.Cells["Ialt"].Value = 0.00m;
                    this.gridLines.ActiveRow.Cells["VareMomsKode"].Value = DBNull.Value;
                    this.gridLines.ActiveRow.Cells["VareGruppe"].Value = DBNull.Value;
                    this.gridLines.ActiveRow.Cells["ItemPrics"].Value = 0.00m;
                    this.gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = DBNull.Value;
                    this.gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = DBNull.Value;
                    this.gridLines.ActiveRow.Cells["LagerFinansNr"].Value = DBNull.Value;
                    this.gridLines.ActiveRow.Cells["WeightPrEnhed"].Value = 0.00m;
                    this.gridLines.ActiveRow.Cells["LagerKode"].Value = DBNull.Value;
                    this.gridLines.ActiveRow.Cells["Lokation"].Value = DBNull.Value;
                    this.gridLines.ActiveRow.Cells["IntrastatNr"].Value = 0;
                    this.gridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                    this.gridLines.ActiveRow.Cells["TransportMaade"].Value = DBNull.Value;
                    this.gridLines.ActiveRow.Cells["Lager"].Value = "";
                    this.gridLines.ActiveRow.Cells["BatchNr"].Value = 0;
                    this.gridLines.ActiveRow.Cells["SnBnKode"].Value = 0;
                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = 0.00m;
                    this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                    this.gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = 0.00m;
                    this.gridLines.ActiveRow.Cells["EkspNr"].Value = "";
                    this.gridLines.ActiveRow.Cells["StrTab"].Value = 0;
                    this.gridLines.ActiveRow.Cells["StrKod"].Value = 0;
                    this.gridLines.ActiveRow.Cells["Varetype"].Value = 0;
                    this.gridLines.ActiveRow.Cells["HovedVareNr"].Value = "";
                    this.gridLines.ActiveRow.Cells["OrdreAntal"].Value = 0.00m;
                    this.gridLines.ActiveRow.Cells["LevAntal"].Value = 0.00m;
                    this.gridLines.ActiveRow.Cells["RestAntal"].Value = 0.00m;
                    this.gridLines.ActiveRow.Cells["InColli"].Value = false;
                    this.gridLines.ActiveRow.Cells["Employee_id"].Value = Landaro.Utilities.GlobalVar._CurrentMedarbejderId;
                    this.gridLines.ActiveRow.Cells["art_id"].Value = DBNull.Value;
                    this.gridLines.ActiveRow.Cells["Avance"].Value = 0.00m;
                    this.gridLines.ActiveRow.Cells["c_date"].Value = DateTime.Now;
                    this.gridLines.ActiveRow.Cells["c_by"].Value = Landaro.Utilities.GlobalVar._CurrentUserId;
                    this.gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
                    this.gridLines.ActiveRow.Cells["sales_price"].Value = 0.00m; ;

                    this.tbLevDato_line.Value = databaseDateTime;
                    this.tbVareNrEdit.Value = "";
                    this.tbVareNrEdit.TabStop = true;
                    this.tbVareNrEdit.Enabled = true;
                    this.tbAntal_line.Value = 1.00d;
                    this.tbAntal_line.TabStop = true;
                    this.tbAntal_line.Enabled = true;
                    this.tbPris_line.Value = 0.00m;
                    this.tbPris_line.TabStop = true;
                    this.tbPris_line.Enabled = true;
                    this.tbRabatPct_line.Value = 0.00m;
                    this.tbRabatPct_line.TabStop = true;
                    this.tbRabatPct_line.Enabled = true;
                    this.tblistprice_line.Value = 0.00m;
                    this.tb_sales_price_line.Value = 0.00m;
                    this.tbIalt_line.Value = 0.00m;
                    this.cb_arbj_proj_type_line.Value = 0;
                    this.cbMedarIni_line.Value = Landaro.Utilities.GlobalVar._CurrentMedarbejderId;
                    this.cbLinjeType.Value = 1;
                    
                    this.cbLinjeType.Focus();
                    this.addedRow = null;
                }

                this.gridLines.ActiveRow.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";

                if (this.gridLines.ActiveRow != null && this.gridLines.ActiveCell != null)
                {
                    UltraWinGrid.UltraGridCell activeCell = this.gridLines.ActiveCell;
                    string columnKey = activeCell.Column.Key;

                    if (this.gridLines.ActiveRow.Cells["LinieType"].Text == "Tekst"
                        && (columnKey == "VareNr" || columnKey == "Antal" || columnKey == "RabatPct" || columnKey == "Pris"
                            || columnKey == "Avance" || columnKey == "list_price" || columnKey == "ItemPrics"))
                    {
                        this.tbBetegnelse.Focus();
                    }
                    else if (this.gridLines.ActiveRow.Cells["LinieType"].Text == "Vare" || this.gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        this._item_batch_no_code = LagerBatch_SerieNrkoder.None;
                        int batchNr = 0;
                        Int32.TryParse(this.gridLines.ActiveRow.Cells["BatchNr"].Value.ToString(), out batchNr);
                        this._item_batch_no_code = (LagerBatch_SerieNrkoder)batchNr;

                        this._item_serie_no_code = LagerBatch_SerieNrkoder.None;
                        int snBnKode = 0;
                        Int32.TryParse(this.gridLines.ActiveRow.Cells["SnBnKode"].Value.ToString(), out snBnKode);
                        this._item_serie_no_code = (LagerBatch_SerieNrkoder)snBnKode;

                        if (columnKey == "LeveringsDato")
                        {
                            this.tbLevDato_line.Focus();
                        }
                        else if (columnKey == "LinieType")
                        {
                            this.cbLinjeType.Focus();
                        }
                        else if (columnKey == "VareNr")
                        {
                            this.tbVareNrEdit.Focus();
                            this.tbVareNrEdit.Select(0, 0);
                        }
                        else if (columnKey == "Betegnelse")
                        {
                            this.tbBetegnelse_line.Focus();
                            this.tbBetegnelse_line.Select(0, 0);
                        }
                        else if (columnKey == "Antal")
                        {
                            this.tbAntal_line.Focus();
                        }
                        else if (columnKey == "Pris")
                        {
                            this.tbPris_line.Focus();
                        }
                        else if (columnKey == "RabatPct")
                        {
                            this.tbRabatPct_line.Focus();
                        }
                        else if (columnKey == "Ialt")
                        {
                            this.tbIalt_line.Focus();
                        }
                        else if (columnKey == "Proj_hvd_id")
                        {
                            this.cbProj_hvd_id.Focus();
                        }
                        else if (columnKey == "art_id")
                        {
                            this.cbProj_hvd_id.Focus();
                        }
                        else if (columnKey == "Employee_id")
                        {
                            this.cbMedarIni_line.Focus();
                        }
                        else if (columnKey == "arbj_proj_type")
                        {
                            this.cb_arbj_proj_type_line.Focus();
                        }
                        else if (columnKey == "sales_price")
                        {
                            this.tb_sales_price_line.Focus();
                        }
                        else if (columnKey == "Dim")
                        {
                            this.cbDimension.Focus();
                        }
                    }
                }
            }
        }

        private void gridLines_AfterRowEditTemplateClosed(object sender, UltraWinGrid.AfterRowEditTemplateClosedEventArgs e)
        {
            if (!this.is_archive)
            {
                ShowError(false, "");

                this.gridLines.DisplayLayout.Bands[0].Columns["LeveringsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                this.gridLines.DisplayLayout.Bands[0].Columns["art_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                this.gridLines.DisplayLayout.Bands[0].Columns["LinieType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                this.gridLines.DisplayLayout.Bands[0].Columns["VareNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                this.gridLines.DisplayLayout.Bands[0].Columns["Betegnelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                this.gridLines.DisplayLayout.Bands[0].Columns["Antal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                this.gridLines.DisplayLayout.Bands[0].Columns["Pris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                this.gridLines.DisplayLayout.Bands[0].Columns["RabatPct"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                this.gridLines.DisplayLayout.Bands[0].Columns["Employee_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                this.gridLines.DisplayLayout.Bands[0].Columns["list_price"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                this.gridLines.DisplayLayout.Bands[0].Columns["ItemPrics"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                this.gridLines.DisplayLayout.Bands[0].Columns["Proj_hvd_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

                this.gridLines.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;

                int _linjeType = 0;
                try
                {
                    if (this.gridLines.ActiveRow != null)
                    {
                        Int32.TryParse(this.gridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out _linjeType);

                        if (_linjeType == 0) // Tekst
                        {
                            this.gridLines.ActiveRow.Appearance.StyleResourceName = "Rainbow 17 Light Orange";
                            this.gridLines.ActiveRow.Cells["LinieType"].Appearance.StyleResourceName = "Rainbow 17 Orange";
                        }
                        else
                        {
                            if (this.gridLines.ActiveRow.Index % 2 != 0)
                            {
                                this.gridLines.ActiveRow.Appearance.StyleResourceName = "color gray light 1";
                                this.gridLines.ActiveRow.Cells["LinieType"].Appearance.StyleResourceName = "color gray light 1";
                            }
                            else
                            {
                                this.gridLines.ActiveRow.Appearance.StyleResourceName = "Rainbow 01 White";
                                this.gridLines.ActiveRow.Cells["LinieType"].Appearance.StyleResourceName = "Rainbow 01 White";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew_Dev.cs gridLines_AfterRowEditTemplateClosed (#RowColor)", ex, "_linjeType: " + _linjeType.ToString() + System.Environment.NewLine + "gridLines.ActiveRow.Index: " + this.gridLines.ActiveRow.Index);
                }
            }
        }


        private void gridLines_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(this.rowEditTemplateLine.IsShown)
            {
                this.buCancel.PerformClick();
            }
        }

        private void gridLines_AfterRowActivate(object sender, EventArgs e)
        {
            if (this.rowEditTemplateLine.IsShown)
            {
                this.buCancel.PerformClick();
            }

            decimal decRabatPct = 0.00m;
            decimal decPrisIalt = 0.00m;
            decimal decAntal = 0.00m;
            decimal decPris = 0.00m;
            decimal sum_rabat = 0.00m;

            this.gridLines.Selected.Rows.Clear();
            this.gridLines.ActiveCell = this.gridLines.DisplayLayout.ActiveRow.Cells["LeveringsDato"];

            if (this.gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
            {
                try
                {
                    try
                    {
                        decRabatPct = 0.00m;
                        Decimal.TryParse(this.gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out decRabatPct);
                        decAntal = 0.00m;
                        Decimal.TryParse(this.gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out decAntal);
                        decPris = 0.00m;
                        Decimal.TryParse(this.gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out decPris);

                        if (decRabatPct > 0.00m)
                        {
                            sum_rabat = decAntal * decPris / 100m * decRabatPct;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew_Dev.cs gridLines_AfterRowActivate (#Vare)", ex, "");
                    }
                    this.tbLinjeRabatBelob.Text = String.Format("{0:F2}", sum_rabat.ToString("#,##0.00"));
                    this.tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (Convert.ToDecimal(this.tbLinjeMomsPligtigBelob.Text) + Convert.ToDecimal(this.tbLinjeMomsBelob.Text)).ToString("#,##0.00"));
                }
                catch
                {
                    this.tbLinjeRabatBelob.Text = String.Format("{0:F2}", sum_rabat.ToString("#,##0.00"));
                    this.tbLinjeTotalBelobInklMoms.Text = "0,00";
                }
            }
            else if (this.gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
            {
                try
                {
                    try
                    {
                        decRabatPct = 0.00m;
                        Decimal.TryParse(this.gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out decRabatPct);
                        decAntal = 0.00m;
                        Decimal.TryParse(this.gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out decAntal);
                        decPris = 0.00m;
                        Decimal.TryParse(this.gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out decPris);

                        if (decRabatPct > 0.00m)
                        {
                            sum_rabat = decAntal * decPris / 100m * decRabatPct;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew_Dev.cs gridLines_AfterRowActivate (#Finans)", ex, "");
                    }
                    this.tbLinjeRabatBelob.Text = String.Format("{0:F2}", sum_rabat.ToString("#,##0.00"));
                    this.tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (Convert.ToDecimal(this.tbLinjeMomsPligtigBelob.Text) + Convert.ToDecimal(this.tbLinjeMomsBelob.Text)).ToString("#,##0.00"));
                }
                catch
                {
                    this.tbLinjeRabatBelob.Text = String.Format("{0:F2}", sum_rabat.ToString("#,##0.00"));
                    this.tbLinjeTotalBelobInklMoms.Text = "0,00";
                }
            }
            else
            {
                this.tbLinjeRabatBelob.Text = String.Format("{0:F2}", sum_rabat.ToString("#,##0.00"));
                this.tbLinjeTotalBelobInklMoms.Text = "0,00";
            }
        }

        private void gridLines_ClickCellButton(object sender, UltraWinGrid.CellEventArgs e)
        {
            if (!this.is_archive)
            {
                this.gridLines.Rows[e.Cell.Row.Index].Activate();
                this.gridLines.ActiveRow.Selected = true;

                if (e.Cell.Column.Key == "DeleteButton")
                    DeleteKey_Pressed();
            }
        }

        private void gridLines_CellDataError(object sender, UltraWinGrid.CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            UltraWinGrid.UltraGridCell activeCell = this.gridLines.ActiveCell;

            if (activeCell.Column.DataType == System.Type.GetType("System.Decimal"))
            {
                MessageBox.Show("Værdien i feltet ( " + activeCell.Column.Key.ToUpper() + " ) skal være nummerisk værdi!\n\n"
                + "Følgende værdi er ulovlig ( " + activeCell.Text + " )", 
                "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                e.RestoreOriginalValue = true;
                e.StayInEditMode = true;
            }
        }

        private void gridLines_AfterCellActivate(object sender, EventArgs e)
        {
            if (!this.is_archive)
            {
                this.lKeyPressed.Text = this.gridLines.ActiveCell.Column.Key;
            }
        }
    }
}
