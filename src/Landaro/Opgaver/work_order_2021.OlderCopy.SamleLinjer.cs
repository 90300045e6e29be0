using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Landaro.Utilities;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : System.Windows.Forms.Form
    {
        #region grid_wolin

        private void cbProjArterLinjer_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int pos = 0;
            cbProjArterLinjer.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            // Show selectors also on active row
            cbProjArterLinjer.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            // Set the visibility of the built in columns
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns[i].Hidden = true;
                GridFilter.Filter = band.Columns[i];
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }

            pos += 1;
            band.Columns["text"].Header.Caption = "Art";
            band.Columns["text"].Width = 150;
            band.Columns["text"].Header.VisiblePosition = pos;
            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["text"].NullText = " ";
            band.Columns["text"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        private DataTable SamleLinjer(int wo_head_id)
        {
            //note får både vi fra registertabellen og tekstlinjerne
            DataTable dtUserLin = new DataTable();
            using (DAL.db_conn cn = new DAL.db_conn(this.Name)) { dtUserLin = DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(wo_head_id, false, cn.da); }

            DataTable dtPostLines = DAL.DBOpgavebilagFunc.Task_assembly_lines(0, wo_head_id);
            if (dtPostLines.Rows.Count != 0)
            {
                DataTable dtUserLines = dtUserLin.Clone();

                foreach (DataRow drPostLine in dtPostLines.Rows)
                {
                    if (drPostLine["PrisRV"] != DBNull.Value)
                    {
                        // item
                        string gridFilter = "(VareNr = '" + Convert.ToString(drPostLine["VareNr"]).Replace("'", "''") + "') AND (Betegnelse = '" + drPostLine["Betegnelse"].ToString().Replace("'", "''") + "')AND (Pris = '" + Convert.ToString(drPostLine["PrisRV"]) + "')AND (RabatPct = '" + drPostLine["RabatPct"] + "')AND " + (string.IsNullOrEmpty(Convert.ToString(drPostLine["Lokation"])) ? "(Lokation = '" + Convert.ToString(drPostLine["Lokation"]).Replace("'", "''") + "' OR Lokation IS NULL) " : "(Lokation = '" + Convert.ToString(drPostLine["Lokation"]).Replace("'", "''") + "') ") + "AND " + (string.IsNullOrEmpty(Convert.ToString(drPostLine["Dim"])) ? "(Dim = '" + Convert.ToString(drPostLine["Dim"]).Replace("'", "''") + "' OR Dim IS NULL) " : "(Dim = '" + Convert.ToString(drPostLine["Dim"]).Replace("'", "''") + "') ") + "AND (EkspNr = '" + Convert.ToString(drPostLine["EkspNr"]).Replace("'", "''") + "')";

                        DataView dv2 = new DataView(dtUserLin);
                        dv2.RowFilter = gridFilter;
                        DataTable dtPostFiltered = dv2.ToTable();

                        // Sum amount of similar posts

                        decimal decAntal;
                        decAntal = 0;
                        foreach (DataRow drFilteredPostLine in dtPostFiltered.Rows)
                        {
                            decimal decAntalPost;
                            decAntalPost = 0;
                            string test = drFilteredPostLine["Antal"].ToString();
                            decimal.TryParse(drFilteredPostLine["Antal"].ToString(), out decAntalPost);
                            decAntal += decAntalPost;
                        }
                        if (decAntal != 0)
                        {

                            // Update draft post row with similar lines, but with updated amount only (sum amount for all similar)
                            bool firstPass;
                            firstPass = true;
                            foreach (DataRow drPostRow in dtPostFiltered.Rows)
                            {
                                if (firstPass)
                                {
                                    drPostRow["Antal"] = decAntal;
                                    // kost
                                    // sets to 0 if not exists
                                    decimal decVareKoebspris;
                                    decVareKoebspris = 0;
                                    decimal.TryParse(drPostLine["VareKøbsPris"].ToString(), out decVareKoebspris);
                                    drPostRow["VareKøbsPris"] = decVareKoebspris;
                                    // kost listepris
                                    // sets to 0 if not exists
                                    decimal decVareListepris;
                                    decVareListepris = 0;
                                    decimal.TryParse(drPostLine["list_price"].ToString(), out decVareListepris);
                                    drPostRow["list_price"] = decVareListepris;
                                    // pris
                                    decimal decPris;
                                    decimal.TryParse(drPostLine["PrisRV"].ToString(), out decPris);
                                    decimal decRabatPct;
                                    decimal.TryParse(drPostLine["RabatPct"].ToString(), out decRabatPct);
                                    int VareMomKode;
                                    VareMomKode = 0;
                                    int.TryParse(drPostLine["VareMomsKode"].ToString(), out VareMomKode);
                                    // Eventually moms from item level
                                    decimal decMomsPct;
                                    decimal.TryParse(drPostLine["MomsPct"].ToString(), out decMomsPct);
                                    decimal decMoms;
                                    decimal.TryParse(drPostLine["Moms"].ToString(), out decMoms);
                                    decimal decIalt;
                                    decimal.TryParse(drPostLine["IaltRV"].ToString(), out decIalt);
                                    drPostRow["IaltRV"] = calculate_line_total(decAntal, decPris, decRabatPct, VareMomKode, ref decMomsPct, ref decMoms);
                                    drPostRow["Moms"] = decMoms;

                                    // Avance% ved advance on cost price or list price
                                    decimal decAvanceVareKoebspris;
                                    decAvanceVareKoebspris = 0;

                                    // Cost price
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                    {
                                        decAvanceVareKoebspris = decVareKoebspris;
                                    }
                                    // List price
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                    {
                                        decAvanceVareKoebspris = decVareListepris;
                                    }

                                    // If possible, then calculate
                                    if (decAvanceVareKoebspris != 0)
                                    {
                                        // Calculate: (((salesprice / costprice) -1)*100
                                        drPostRow["avance"] = ((decPris / decAvanceVareKoebspris) - 1) * 100;
                                    }
                                    // If not possible, then set to 0%
                                    else
                                    {
                                        drPostRow["avance"] = 0;
                                    }
                                    // Add line to table
                                    dtUserLines.Rows.Add(drPostRow.ItemArray);
                                    firstPass = false;
                                }
                            }
                        }
                    }
                }
                dtUserLin = dtUserLines;
            }
            return dtUserLin;
        }

        private void deativate_for_archive()
        {
        }

        private void tbx_opg_title_ValueChanged(object sender, EventArgs e)
        {

        }

        private void tbx_opg_title_Leave(object sender, EventArgs e)
        {
            string txthead = tbx_opg_title.Text;
            if (CurrentWo_TmpHeader != null)
            {
                string head;

                head = CurrentWo_TmpHeader.OpgTitle;
            }
        }
        #endregion

        private void cb_inven_locations_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int pos = 0;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            // Show selectors also on active row
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            // Set the visibility of the built in columns
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns[i].Hidden = true;
                GridFilter.Filter = band.Columns[i];
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }

            pos += 1;
            // Lagersted
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = pos;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LocationName"].NullText = " ";
            band.Columns["LocationName"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        private void tbKundeRef_fp_ValueChanged(object sender, EventArgs e)
        {
            tbKundeRef.Text = tbKundeRef_fp.Text;
        }

        private void tbKundeRef_ValueChanged(object sender, EventArgs e)
        {
            tbKundeRef_fp.Text = tbKundeRef.Text;
        }

        private void tbLevPostNr_Leave(object sender, EventArgs e)
        {
            string zipcode = tbLevPostNr.Text;
            if (zipcode != string.Empty)
            {
                string city = Functions.GlobalFunctionsFunc.get_zity_by_zip_code(zipcode);
                tbLevBy.Text = city;
            }

        }

        private void Goto_invoice_Click(object sender, EventArgs e)
        {
            if (gridInvoices.ActiveRow!= null)
            {
                object temp = gridInvoices.ActiveRow.Cells["invBilagNr"].Value;
                int invNr;
                int.TryParse(Convert.ToString(temp), out invNr);
                var ISRO = new Shared_forms.Sales.BookedSales(cbFakKundeNr.Text,invNr);
                ISRO.Text = "(SALG) Bogførte Salgsbilag";
                ISRO.MdiParent = this.MdiParent;
                ISRO.StartPosition = FormStartPosition.Manual;
                ISRO.Top = 0;
                ISRO.Left = 0;
                ISRO.Show();
            }
           


        }

        private void tbOpgBeskrivelse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                string replace = Ctrl_F();
                if (!string.IsNullOrEmpty(replace))
                    tbOpgBeskrivelse.Value = replace;
                
            }

        }

        private void tbOpgLoesning_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                string replace = Ctrl_F();
                if (!string.IsNullOrEmpty(replace))
                    tbOpgLoesning.Value = replace;
                
            }
        }

        private void tbOpgInternTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                string replace = Ctrl_F();
                if (!string.IsNullOrEmpty(replace))
                    tbOpgInternTxt.Value = replace;
            }
        }
    }
}
