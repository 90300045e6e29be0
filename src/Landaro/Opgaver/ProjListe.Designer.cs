using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;

namespace Landaro.Opgaver
{
    public partial class ProjListe : System.Windows.Forms.Form
    {
        /// <summary>
        /// grid_proj_lines_InitializeLayout
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_proj_lines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            ValueList vl;

            // Create the ValueList and add items.
            if (!layout.ValueLists.Exists("ValueListType"))
            {
                vl = layout.ValueLists.Add("ValueListType");
                vl.ValueListItems.Add(0, "Tekst");
                vl.ValueListItems.Add(1, "Vare");
            }

            int staticColumnCnt = 0;

            grid_proj_lines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

            grid_proj_lines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_proj_lines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            grid_proj_lines.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            //Skjuler alle felter
            UltraGridBand band0 = layout.Bands[0];
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                band0.Columns[i].Hidden = true;
                UltraGridColumn column = (UltraGridColumn)band0.Columns[i];
                GridFilter.default_filter_settings(column);
                column.SortIndicator = SortIndicator.Disabled;
            }

            //Add Btn knap.
            if (!band0.Columns.Exists("DeleteButton"))
            {
                UltraGridColumn column = band0.Columns.Add("DeleteButton");
                column.Width = 20;
                column.Header.Caption = "";
                column.CellAppearance.Image = Properties.Resources.Delete_16bit;
                column.CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
                column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            }

            //DragBtn knap.
            if (!band0.Columns.Exists("DragButton"))
            {
                UltraGridColumn column = band0.Columns.Add("DragButton");
                column.Width = 20;
                column.Header.Caption = "";
                column.CellClickAction = CellClickAction.RowSelect;
                column.CellAppearance.Image = Properties.Resources.Move_16bit;
            }

            //Leveringsdato
            staticColumnCnt++;
            band0.Columns["LeveringsDato"].Header.Caption = "LeveringsDato";
            band0.Columns["LeveringsDato"].Width = 90;
            band0.Columns["LeveringsDato"].Header.VisiblePosition = staticColumnCnt;
            band0.Columns["LeveringsDato"].Hidden = false;
            band0.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band0.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithoutDropDown;
            band0.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;

            //Art
            staticColumnCnt++;
            band0.Columns["art_id"].Header.Caption = "Art";
            band0.Columns["art_id"].Width = 90;
            band0.Columns["art_id"].Header.VisiblePosition = staticColumnCnt;
            band0.Columns["art_id"].Hidden = false;
            band0.Columns["art_id"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["art_id"].ValueList = cb_proj_LinjeArter;
            band0.Columns["art_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band0.Columns["art_id"].NullText = " ";
            band0.Columns["art_id"].SortIndicator = SortIndicator.Disabled;

            //Linietype
            staticColumnCnt++;
            band0.Columns["LinieType"].Header.Caption = "Linietype";
            band0.Columns["LinieType"].Width = 90;
            band0.Columns["LinieType"].Header.VisiblePosition = staticColumnCnt;
            band0.Columns["LinieType"].Hidden = false;
            band0.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["LinieType"].ValueList = layout.ValueLists["ValueListType"];
            band0.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band0.Columns["LinieType"].NullText = " ";
            band0.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;

            //VareNr
            staticColumnCnt++;
            band0.Columns["VareNr"].Header.Caption = "Nummer";
            band0.Columns["VareNr"].Width = 150;
            band0.Columns["VareNr"].Header.VisiblePosition = staticColumnCnt;
            band0.Columns["VareNr"].Hidden = false;
            band0.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["VareNr"].ValueList = null;
            band0.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;

            //Betegnelse
            staticColumnCnt++;
            band0.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band0.Columns["Betegnelse"].Width = 250;
            band0.Columns["Betegnelse"].Header.VisiblePosition = staticColumnCnt;
            band0.Columns["Betegnelse"].Hidden = false;
            band0.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            band0.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["Betegnelse"].CellActivation = Activation.ActivateOnly;
            band0.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;

            //Antal
            staticColumnCnt++;
            band0.Columns["Antal"].Header.Caption = "Antal";
            band0.Columns["Antal"].Width = 100;
            band0.Columns["Antal"].Header.VisiblePosition = staticColumnCnt;
            band0.Columns["Antal"].Hidden = false;
            band0.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["Antal"].Format = "#,##0.00";
            band0.Columns["Antal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["Antal"].SortIndicator = SortIndicator.Disabled;

            //Pris
            staticColumnCnt++;
            band0.Columns["Pris"].Header.Caption = "Pris";
            band0.Columns["Pris"].Width = 100;
            band0.Columns["Pris"].Header.VisiblePosition = staticColumnCnt;
            band0.Columns["Pris"].Hidden = false;
            band0.Columns["Pris"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["Pris"].Format = "#,##0.00";
            band0.Columns["Pris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["Pris"].SortIndicator = SortIndicator.Disabled;

            //RabatPct    
            staticColumnCnt++;
            band0.Columns["RabatPct"].Header.Caption = "Rabat %";
            band0.Columns["RabatPct"].Width = 80;
            band0.Columns["RabatPct"].Header.VisiblePosition = staticColumnCnt;
            band0.Columns["RabatPct"].Hidden = false;
            band0.Columns["RabatPct"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["RabatPct"].Format = "#,##0.00";
            band0.Columns["RabatPct"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;

            //Beløb
            staticColumnCnt++;
            band0.Columns["Ialt"].Header.Caption = "I alt";
            band0.Columns["Ialt"].Width = 120;
            band0.Columns["Ialt"].Header.VisiblePosition = staticColumnCnt;
            band0.Columns["Ialt"].Hidden = false;
            band0.Columns["Ialt"].TabStop = false;
            band0.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["Ialt"].Format = "#,##0.00";
            band0.Columns["Ialt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;

            //Notat
            staticColumnCnt++;
            if (!band0.Columns.Exists("NotatText")) band0.Columns.Add("NotatText");
            band0.Columns["NotatText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["NotatText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band0.Columns["NotatText"].DataType = typeof(string);
            band0.Columns["NotatText"].Hidden = false;
            band0.Columns["NotatText"].Header.VisiblePosition = staticColumnCnt;
            band0.Columns["NotatText"].Header.Caption = "Notat";
            band0.Columns["NotatText"].Width = 50;
            band0.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            band0.Columns["NotatText"].CellActivation = Activation.NoEdit;
            band0.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;

            band0.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;

            //LinieNr
            staticColumnCnt++;
            band0.Columns["LinieNr"].Header.Caption = "LinieNr";
            band0.Columns["LinieNr"].Width = 120;
            band0.Columns["LinieNr"].Header.VisiblePosition = staticColumnCnt;
            band0.Columns["LinieNr"].Hidden = true;
            band0.Columns["LinieNr"].TabStop = false;
            band0.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;

            layout.Override.SelectTypeRow = SelectType.Single;
            ultragrid.set_grid_override_settings(grid_proj_lines, true, true, true, false);
        }

        /// <summary>
        /// grid_proj_lines_InitializeRow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_proj_lines_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                if (e.Row.Index == 0 && !e.ReInitialize) _isAllLinesOk = true;
                if (e.Row.Cells["PROJ_start_datetime"].Value.ToString() != "" && e.Row.Cells["PROJ_end_datetime"].Value.ToString() == "" && e.Row.Cells["PROJ_registered"].Value.ToString().ToLower() == "false")
                {
                    _isAllLinesOk = false;
                    e.Row.Cells["Linietype"].Appearance.BackColor = System.Drawing.Color.Red;
                }
            }
            catch { }


            if (tools.IsMultiLine(e.Row.Cells["Betegnelse"].Value.ToString()))
            {
                e.Row.Cells["NotatText"].Value = "N";
            }
            else
            {
                e.Row.Cells["NotatText"].Value = "n";
            }
        }

        private void grid_proj_lines_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell.Row.Index + 1 < this.grid_proj_lines.Rows.Count)
            {
                if (_firstAndEmtyStart || !_moreRows)
                {
                    _moreRows = true;
                    _firstAndEmtyStart = false;

                    _bsLines_proj.EndEdit();
                    _ds_proj.Tables["PROJLIN_TMP"].RejectChanges();
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsLines_proj, _ds_proj, "PROJLIN_TMP", 1, true, "id");

                    grid_proj_lines.PerformAction(UltraGridAction.AddNew);
                }
            }
        }

        private void grid_proj_lines_ClickCellButton(object sender, CellEventArgs e)
        {
            this.grid_proj_lines.Rows[e.Cell.Row.Index].Activate();
            this.grid_proj_lines.ActiveRow.Selected = true;
            if (e.Cell.Column.Key == "DeleteButton") DeleteKey_Pressed();
        }

        /// <summary>
        /// grid_proj_lines_AfterCellUpdate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_proj_lines_AfterCellUpdate(object sender, CellEventArgs e)
        {

            if (grid_proj_lines.ActiveCell != null && this.upd_line == true)
            {
                if (e.Cell.Column.Key == "LinieType")
                {
                    if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text != "")
                    {
                        this.grid_proj_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                        this.grid_proj_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;

                        if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                        {
                            this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value = "";
                            this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                            this.grid_proj_lines.ActiveRow.Cells["Antal"].Value = 1.00m;
                            this.grid_proj_lines.ActiveRow.Cells["Antal"].Activation = Activation.NoEdit;
                            this.grid_proj_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                            this.grid_proj_lines.ActiveRow.Cells["Pris"].Value = 0.00m;
                            this.grid_proj_lines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                            BeregnLinje();
                        }
                        else if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                        {
                            this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value = "";
                            this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                            this.grid_proj_lines.ActiveRow.Cells["Antal"].Value = 1.00m;
                            this.grid_proj_lines.ActiveRow.Cells["Pris"].Value = 0.00m;
                            this.grid_proj_lines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                            BeregnLinje();
                        }
                        else if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                        {
                            this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value = "";
                            this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                            this.grid_proj_lines.ActiveRow.Cells["Antal"].Value = 1.00m;
                            this.grid_proj_lines.ActiveRow.Cells["Antal"].Activation = Activation.NoEdit;
                            this.grid_proj_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                            this.grid_proj_lines.ActiveRow.Cells["Pris"].Value = 0.00m;
                            this.grid_proj_lines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                            BeregnLinje();
                        }
                        else if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                        {
                            this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value = "";
                            this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                            this.grid_proj_lines.ActiveRow.Cells["Antal"].Value = 1.00m;
                            this.grid_proj_lines.ActiveRow.Cells["Pris"].Value = 0.00m;
                            this.grid_proj_lines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                            BeregnLinje();
                        }
                    }
                    else
                    {
                        this.grid_proj_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                        this.grid_proj_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                        this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value = "";
                        this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                        this.grid_proj_lines.ActiveRow.Cells["Antal"].Value = 1.00m;
                        this.grid_proj_lines.ActiveRow.Cells["Pris"].Value = 0.00m;
                        this.grid_proj_lines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                        this.grid_proj_lines.ActiveRow.Cells["VareNr"].ValueList = null;
                        BeregnLinje();
                    }
                }
                else if (e.Cell.Column.Key == "VareNr")
                {
                    if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                    {
                        this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                    }
                    else if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                    {
                        if (!string.IsNullOrEmpty(this.grid_proj_lines.ActiveRow.Cells["VareNr"].Text))
                        {
                            DataTable varetable = get_product(this.grid_proj_lines.ActiveRow.Cells["VareNr"].Text);
                            if (varetable.Rows.Count > 0)
                            {
                                if (this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value.ToString() == "") this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value = varetable.Rows[0]["Navn"].ToString();
                                decimal Pris = 0;
                                decimal.TryParse(this.grid_proj_lines.ActiveRow.Cells["Pris"].Value.ToString(), out Pris);
                                if (Pris == 0) this.grid_proj_lines.ActiveRow.Cells["Pris"].Value = GetPrisVare(varetable.Rows[0]["VareNr"].ToString(), this.cb_proj_PrisKode.Text);
                                BeregnLinje();
                            }
                        }
                    }
                    else if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        if (!string.IsNullOrEmpty(this.grid_proj_lines.ActiveRow.Cells["VareNr"].Text))
                        {
                            string fin_title = DBFinansKontiFunc.GetFinansKontoNavn(this.grid_proj_lines.ActiveRow.Cells["VareNr"].Text);
                            if (this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value.ToString() == "") this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value = fin_title;
                            BeregnLinje();
                        }
                    }
                    else if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                    {
                    }
                }
                else if (e.Cell.Column.Key == "Antal" || e.Cell.Column.Key == "Pris" || e.Cell.Column.Key == "RabatPct")
                {
                    BeregnLinje();
                }
            }
        }

        private void grid_proj_lines_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (this.grid_proj_lines.ActiveCell != null)
            {
                if (this.grid_proj_lines.ActiveCell.DataChanged) upd_line = true; else upd_line = false;
            }
        }

        private void grid_proj_lines_CellChange(object sender, CellEventArgs e)
        {
            Validate_InvoiceCell(e.Cell);
        }
    }
}
