using System;

namespace Landaro.Salg
{
    public partial class SalesOrderNew : System.Windows.Forms.Form 
    {

        private void gridLines_AfterRowEditTemplateDisplayed(object sender, Infragistics.Win.UltraWinGrid.AfterRowEditTemplateDisplayedEventArgs e)
        {
            rowEditTemplateLine.Parent.Location = new System.Drawing.Point(rowEditTemplateLine.Parent.Location.X - 7, rowEditTemplateLine.Parent.Location.Y - 28);

            rowEditTemplateLine.BorderStyle = System.Windows.Forms.BorderStyle.None;

            gridLines.Selected.Rows.Clear();
            gridLines.Refresh();

            if (addedRow != null)
            {
                int lineNr;
                if (gridLines.Rows.Count > 1)
                {
                    int temp_lineNr = 0;
                    int.TryParse(gridLines.Rows[gridLines.Rows.Count - 2].Cells["LinieNr"].Value.ToString(), out temp_lineNr);
                    lineNr = temp_lineNr + 1;
                }
                else
                    lineNr = 0;

                int bilag_id = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out bilag_id);

                int bilags_type = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out bilags_type);

                int bilags_nr = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilags_nr);

                decimal decNull = 0.00M;
                tbLinjeSubtotal.Text = string.Format("{0:F2}", decNull.ToString("#,##0.00"));
                tbAfgiftPrEnhed.Text = string.Format("{0:F2}", decNull.ToString("#,##0.00"));
                tbAfgiftPrLinje.Text = string.Format("{0:F2}", decNull.ToString("#,##0.00"));
                tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", decNull.ToString("#,##0.00"));
                tbLinjeMomsProcent.Text = string.Format("{0:F2}", decNull.ToString("#,##0.00"));
                tbLinjeMomsBelob.Text = string.Format("{0:F2}", decNull.ToString("#,##0.00"));
                tbLinjeRabatBelob.Text = string.Format("{0:F2}", decNull.ToString("#,##0.00"));
                tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", decNull.ToString("#,##0.00"));

                gridLines.ActiveRow.Cells["Company"].Value = Landaro.Utilities.GlobalVar.ActiveId;
                gridLines.ActiveRow.Cells["FakHvd_id"].Value = bilag_id;
                gridLines.ActiveRow.Cells["BilagsType"].Value = bilags_type;
                gridLines.ActiveRow.Cells["BilagsNr"].Value = bilags_nr;
                gridLines.ActiveRow.Cells["LinieNr"].Value = lineNr;
                gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;
                gridLines.ActiveRow.Cells["LinieType"].Value = 1;
                gridLines.ActiveRow.Cells["VareNr"].Value = "";
                gridLines.ActiveRow.Cells["Betegnelse"].Value = "";
                gridLines.ActiveRow.Cells["Antal"].Value = 1.00M;
                gridLines.ActiveRow.Cells["Enhed"].Value = "";
                gridLines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                gridLines.ActiveRow.Cells["Pris"].Value = 0.00M;
                gridLines.ActiveRow.Cells["Ialt"].Value = 0.00M;

                if (line_price_with_VAT)
                {
                    gridLines.ActiveRow.Cells["Pris_VAT"].Value = 0.00M;
                    gridLines.ActiveRow.Cells["Ialt_VAT"].Value = 0.00M;
                }
                
                gridLines.ActiveRow.Cells["VareMomsKode"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["VareGruppe"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["VareKøbsPris"].Value = 0.00M;
                gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["LagerFinansNr"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["VægtPrEnhed"].Value = 0.00M;
                gridLines.ActiveRow.Cells["LagerKode"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["Lokation"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["IntrastatLøbeNr"].Value = 0;
                gridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                gridLines.ActiveRow.Cells["TransportMåde"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["Lager"].Value = "";
                gridLines.ActiveRow.Cells["BatchNr"].Value = 0;
                gridLines.ActiveRow.Cells["SnBnKode"].Value = 0;
                gridLines.ActiveRow.Cells["MomsPct"].Value = 0.00M;
                gridLines.ActiveRow.Cells["Moms"].Value = 0.00M;
                gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = 0.00M;
                gridLines.ActiveRow.Cells["AfgiftPrLine"].Value = 0.00M;
                gridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = 0.00M;
                gridLines.ActiveRow.Cells["AfgiftPrLineRV"].Value = 0.00M;
                gridLines.ActiveRow.Cells["EkspNr"].Value = "";
                gridLines.ActiveRow.Cells["StrTab"].Value = 0;
                gridLines.ActiveRow.Cells["StrKod"].Value = 0;
                gridLines.ActiveRow.Cells["Varetype"].Value = 0;
                gridLines.ActiveRow.Cells["HovedVareNr"].Value = "";
                gridLines.ActiveRow.Cells["InColli"].Value = false;
                gridLines.ActiveRow.Cells["OrdreAntal"].Value = 1.00M;
                gridLines.ActiveRow.Cells["LevAntal"].Value = 1.00M;
                gridLines.ActiveRow.Cells["RestAntal"].Value = 1.00M;
                gridLines.ActiveRow.Cells["FakAntal"].Value = 1.00M;
                gridLines.ActiveRow.Cells["FlgseddelAntal"].Value = 1.00M;
                gridLines.ActiveRow.Cells["LevAntal_tmp"].Value = 1.00M;
                gridLines.ActiveRow.Cells["list_price"].Value = 0.00M;
                gridLines.ActiveRow.Cells["Avance"].Value = 0.00M;
                gridLines.ActiveRow.Cells["came_from"].Value = "SO";
                gridLines.ActiveRow.Cells["c_date"].Value = DateTime.Now;
                gridLines.ActiveRow.Cells["c_by"].Value = Landaro.Utilities.GlobalVar._CurrentUserId;
                gridLines.ActiveRow.Cells["m_date"].Value = DateTime.Now;
                gridLines.ActiveRow.Cells["m_by"].Value = Landaro.Utilities.GlobalVar._CurrentUserId;
                gridLines.ActiveRow.Cells["line_type_more"].Value = 0;

                tbVareNrEdit.Value = "";
                tbAntal_line.Value = 1;
                cbLinjeType.Value = 1;

                if (line_price_with_VAT)
                {
                    tbPris_line_VAT.Value = 0;
                    tbIalt_line_VAT.Value = 0;
                }
                

                TrueFalseColumns(true);

                if (Landaro.Parameters.sales_settings.linetype_field_tab)
                    cbLinjeType.Focus();
                else
                    tbVareNrEdit.Focus();
            }
            gridLines.ActiveRow.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";

            if (gridLines.ActiveRow != null)
            {
                if (gridLines.ActiveCell != null)
                {
                    Infragistics.Win.UltraWinGrid.UltraGridCell _ultraGridCell = gridLines.ActiveCell;

                    if (gridLines.ActiveRow.Cells["LinieType"].Text == Landaro.Utilities.LandaroLinjeTypeText.Tekst.ToString() & (_ultraGridCell.Column.Key == "Betegnelse" | _ultraGridCell.Column.Key == "VareNr" | _ultraGridCell.Column.Key == "Antal" | _ultraGridCell.Column.Key == "RabatPct" | _ultraGridCell.Column.Key == "Pris" | _ultraGridCell.Column.Key == "Avance" | _ultraGridCell.Column.Key == "list_price" | _ultraGridCell.Column.Key == "VareKøbsPris"))
                        tbBetegnelse_line.Focus();
                    else
                    {
                        if ((gridLines.ActiveRow.Cells["LinieType"].Text == Landaro.Utilities.LandaroLinjeTypeText.Vare.ToString()) || (gridLines.ActiveRow.Cells["LinieType"].Text == Landaro.Utilities.LandaroLinjeTypeText.Finans.ToString()))
                        {
                            _item_batch_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
                            _item_batch_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
                            int temp_batch_no_code = 0;
                            int.TryParse(gridLines.ActiveRow.Cells["BatchNr"].Value.ToString(), out temp_batch_no_code);
                            _item_batch_no_code = (Landaro.Utilities.LagerBatch_SerieNrkoder)temp_batch_no_code;

                            _item_serie_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
                            _item_serie_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
                            int temp_serie_no_code = 0;
                            int.TryParse(gridLines.ActiveRow.Cells["SnBnKode"].Value.ToString(), out temp_serie_no_code);
                            _item_serie_no_code = (Landaro.Utilities.LagerBatch_SerieNrkoder)temp_serie_no_code;

                            if (_ultraGridCell.Column.Key == "LeveringsDato")
                                tbLevDato_line.Focus();
                            else if (_ultraGridCell.Column.Key == "LinieType")
                                cbLinjeType.Focus();
                            else if (_ultraGridCell.Column.Key == "VareNr")
                            {
                                tbVareNrEdit.Focus();
                                tbVareNrEdit.Select(0, 0);
                            }
                            else if (_ultraGridCell.Column.Key == "Betegnelse")
                            {
                                tbBetegnelse_line.Focus();
                                tbBetegnelse_line.Select(0, 0);
                            }
                            else if (_ultraGridCell.Column.Key == "Antal")
                                tbAntal_line.Focus();
                            else if (_ultraGridCell.Column.Key == "Pris")
                                tbPris_line.Focus();
                            else if (_ultraGridCell.Column.Key == "Pris_VAT")
                                tbPris_line_VAT.Focus();
                            else if (_ultraGridCell.Column.Key == "RabatPct")
                                tbRabatPct_line.Focus();
                            else if (_ultraGridCell.Column.Key == "Ialt")
                                tbIalt_line.Focus();
                            else if (_ultraGridCell.Column.Key == "Ialt_VAT")
                                tbIalt_line_VAT.Focus();
                            else if (_ultraGridCell.Column.Key == "list_price")
                                tblistprice_line.Focus();
                            else if (_ultraGridCell.Column.Key == "VareKøbsPris")
                                tbCostprice_line.Focus();
                            else if (_ultraGridCell.Column.Key == "Lokation")
                                cbLokation.Focus();
                            else if (_ultraGridCell.Column.Key == "Dim")
                                cbDim.Focus();
                        }
                    }
                }
            }
        }

        private void gridLines_AfterRowEditTemplateClosed(object sender, Infragistics.Win.UltraWinGrid.AfterRowEditTemplateClosedEventArgs e)
        {
            ShowError(false, "", "");

            gridLines.DisplayLayout.Bands[0].Columns["LeveringsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["LinieType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["VareNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Betegnelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Antal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Pris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["RabatPct"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["list_price"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["VareKøbsPris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Lokation"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            _priceThisLine = 0.00M;

            gridLines.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;

            int _linjeType = 0;
            try
            {
                if (gridLines.ActiveRow != null)
                {
                    int.TryParse(gridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out _linjeType);
                }
            }
            catch(Exception ex)
            {
                string exNotes = "gridLines.ActiveRow != null :" + (gridLines.ActiveRow != null).ToString() + " | _linjeType: " + _linjeType;

                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrderNew.cs gridLines_AfterRowEditTemplateClosed (#RowColor)", ex, exNotes);
            }
        }

        private void gridLines_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(rowEditTemplateLine.IsShown)
            {
                buCancel.PerformClick();
            }
        }
    }
}
