/*
 * Toggles which invoices and lines count toward an Intrastat report, recomputes the import and
 * export totals, styles grid rows, validates the lines and writes selected data to text files.
 * Most of the work passes through the shared intra_statistics_list. The overview click sets
 * InvoiceSelected and InvoiceAmount on every line of one annex. SetRowCellColor then reads those
 * values back into each overview row's net amount, and SetIntrastatLines binds the selected lines,
 * grouped or not, to GridIntrastatLines. create_intrastat_file_class writes at most one .tmp file
 * per call and leaves its path in _fileName, while merge_files and delete_files join and remove
 * files by path.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using static Landaro.Utilities.Enities.intra_statistics_class;
using Landaro.Functions;

namespace Landaro.Vare
{
    public partial class Intrastat : Form
    {
        /// <summary>
        /// Works on GridOverview.ActiveRow, not on the passed row, and only when GridLines already
        /// has rows. A selected invoice is deselected and its lines get InvoiceAmount 0. A
        /// deselected invoice is selected and its lines get back InvoiceAmountBefore. Either way
        /// both totals are rebuilt from the selected lines, and the error labels are shown if any
        /// selected line is incomplete.
        /// </summary>
        private void ClickedOverviewRow(Infragistics.Win.UltraWinGrid.UltraGridRow _thisRow)
        {
            l_lines_with_error_1.Visible = false;
            l_lines_with_error_2.Visible = false;

            if (GridOverview.ActiveRow != null)
            {
                if (GridLines.Rows.Count > 0)
                {
                    bool _setIsActive = false;

                    bool _InvoiceSelected = true;

                    // A null cell keeps the default true, so the click deselects. A non-null value
                    // that does not parse makes TryParse yield false, so the click selects.
                    if (GridOverview.ActiveRow.Cells["InvoiceSelected"].Value != null) bool.TryParse(GridOverview.ActiveRow.Cells["InvoiceSelected"].Value.ToString(), out _InvoiceSelected);

                    if (_InvoiceSelected == true)
                    {
                        _setIsActive = false;

                        int _AnnexNo = 0;
                        // A null or non-numeric Faktura value leaves or yields 0, which then
                        // matches only lines whose AnnexNo is 0.
                        if (GridOverview.ActiveRow.Cells["Faktura"].Value != null) int.TryParse(GridOverview.ActiveRow.Cells["Faktura"].Value.ToString(), out _AnnexNo);

                        GridOverview.ActiveRow.Cells["InvoiceSelected"].Value = _setIsActive;

                        if (intra_statistics_list.Count() > 0)
                        {
                            decimal _InvoiceAmount = 0.00M;
                            decimal _ieTotalAmount = 0.00M;

                            tb_total_import.Text = _ieTotalAmount.ToString(GlobalVar.use_decimals_format_default);
                            tb_total_export.Text = _ieTotalAmount.ToString(GlobalVar.use_decimals_format_default);

                            decimal _total_import_calc = _ieTotalAmount;
                            decimal _total_export_calc = _ieTotalAmount;

                            // GridLines is unbound while the loop changes the lines, then rebound
                            // to the same list so it shows the new flags and amounts.
                            GridLines.DataSource = null;

                            // First the lines of the clicked annex are deselected and zeroed. Then
                            // every line still selected adds its amount to import (GoodsFlow 1) or
                            // export (GoodsFlow 2), and other flow values count toward neither.
                            // Example: selected import lines of 100 and 50, with the 50 on the
                            // clicked annex, give an import total of 100 and an export total of 0.
                            foreach (intra_statistics_2022 _row in intra_statistics_list )
                            {
                                if (_row.AnnexNo == _AnnexNo)
                                {
                                    _row.InvoiceSelected = _setIsActive;
                                    // Zeroing InvoiceAmount keeps these lines out of
                                    // SetRowCellColor's net sum, while InvoiceAmountBefore still
                                    // holds the value used when the invoice is selected again.
                                    _row.InvoiceAmount = _ieTotalAmount;
                                }
                                if (_row.InvoiceSelected == true)
                                {
                                    _InvoiceAmount = 0.00M;

                                    _InvoiceAmount = _row.InvoiceAmount;

                                    decimal.TryParse(_row.InvoiceAmount.ToString(), out _InvoiceAmount);

                                    if (_row.GoodsFlow == 1)
                                        _total_import_calc += _InvoiceAmount;
                                    else if (_row.GoodsFlow == 2)
                                        _total_export_calc += _InvoiceAmount;
                                }
                            }

                            tb_total_export.Text = _total_export_calc.ToString(GlobalVar.use_decimals_format_default);
                            tb_total_import.Text = _total_import_calc.ToString(GlobalVar.use_decimals_format_default);

                            GridLines.DataSource = intra_statistics_list;
                        }
                        // Commits the changed InvoiceSelected cell of the overview row to the
                        // grid's data source.
                        GridOverview.UpdateData();
                    }
                    else if ( _InvoiceSelected == false)
                    {
                        _setIsActive = true;

                        int _AnnexNo = 0;
                        if (GridOverview.ActiveRow.Cells["Faktura"].Value != null) int.TryParse(GridOverview.ActiveRow.Cells["Faktura"].Value.ToString(), out _AnnexNo);

                        GridOverview.ActiveRow.Cells["InvoiceSelected"].Value = _setIsActive;

                        if (intra_statistics_list.Count() > 0)
                        {
                            decimal _InvoiceAmount = 0.00M;
                            decimal _ieTotalAmount = 0.00M;

                            tb_total_export.Text = _ieTotalAmount.ToString(GlobalVar.use_decimals_format_default);
                            tb_total_import.Text = _ieTotalAmount.ToString(GlobalVar.use_decimals_format_default);

                            decimal _total_import_calc = _ieTotalAmount;
                            decimal _total_export_calc = _ieTotalAmount;

                            GridLines.DataSource = null;

                            // Same totals loop as the deselect branch, except that the clicked
                            // annex's lines are selected before they are summed, so they count at
                            // once.
                            foreach (intra_statistics_2022 _row in intra_statistics_list)
                            {
                                if (_row.AnnexNo == _AnnexNo)
                                {
                                    _row.InvoiceSelected = _setIsActive;
                                    // Restores the amount from InvoiceAmountBefore, whatever
                                    // InvoiceAmount held before, so a deselect followed by a
                                    // select gives the same totals as before the deselect.
                                    _row.InvoiceAmount = _row.InvoiceAmountBefore;
                                }

                                if (_row.InvoiceSelected == true)
                                {
                                    _InvoiceAmount = 0.00M;
                                    _InvoiceAmount = _row.InvoiceAmount;
                                    decimal.TryParse(_row.InvoiceAmount.ToString(), out _InvoiceAmount);
                                    if (_row.GoodsFlow == 1)
                                        _total_import_calc += _InvoiceAmount;
                                    else if (_row.GoodsFlow == 2)
                                        _total_export_calc += _InvoiceAmount;
                                }
                            }

                            tb_total_export.Text = _total_export_calc.ToString(GlobalVar.use_decimals_format_default);
                            tb_total_import.Text = _total_import_calc.ToString(GlobalVar.use_decimals_format_default);

                            GridLines.DataSource = intra_statistics_list;
                        }

                        GridOverview.UpdateData();
                    }

                    // Scans the selected lines for the first incomplete one: a TariffNo of "---",
                    // a Weight of 0 or an empty ItemUnit. The scan stops at the first hit, and the
                    // labels hidden at the start are shown only when one is found.
                    if (intra_statistics_list.Count() > 0)
                    {
                        l_lines_with_error_1.Visible = false;
                        l_lines_with_error_2.Visible = false;
                        bool _haveErrorLine = false;
                        foreach (intra_statistics_2022 line in intra_statistics_list)
                        {
                            bool _thisLineIsSelected = false;
                            bool.TryParse(line.InvoiceSelected.ToString(), out _thisLineIsSelected);

                            if (_thisLineIsSelected)
                            {
                                if (line.TariffNo == "---")
                                    _haveErrorLine = true;
                                if (!_haveErrorLine)
                                    if (line.Weight == 0.00M)
                                        _haveErrorLine = true;
                                if (!_haveErrorLine)
                                    if (line.ItemUnit == "")
                                        _haveErrorLine = true;
                            }

                            if (_haveErrorLine)
                                break;
                        }
                        if (_haveErrorLine)
                        {
                            l_lines_with_error_1.Visible = true;
                            l_lines_with_error_2.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the flow and sign styles first, then toggles the line's InvoiceSelected cell.
        /// The cast needs the cell to hold a bool, so a null value throws. A newly selected cell
        /// gets "GridStatus 3 Light". A deselected one has its style removed and is drawn black on
        /// white. The import and export totals are not recalculated here.
        /// </summary>
        private void ClickedLineRow(Infragistics.Win.UltraWinGrid.UltraGridRow _thisRow)
        {
            SetIntraStatLineColors(_thisRow);
            if ((bool)_thisRow.Cells["InvoiceSelected"].Value == false)
            {
                _thisRow.Cells["InvoiceSelected"].Value = true;

                _thisRow.Cells["InvoiceSelected"].Appearance.ResetBackColor();
                _thisRow.Cells["InvoiceSelected"].Appearance.ResetForeColor();
                _thisRow.Cells["InvoiceSelected"].Appearance.StyleResourceName = "GridStatus 3 Light";
                _thisRow.Refresh();
            }
            else
            {
                _thisRow.Cells["InvoiceSelected"].Value = false;

                _thisRow.Cells["InvoiceSelected"].Appearance.ResetBackColor();
                _thisRow.Cells["InvoiceSelected"].Appearance.ResetForeColor();
                _thisRow.Cells["InvoiceSelected"].Appearance.StyleResourceName = null;

                _thisRow.Cells["InvoiceSelected"].Appearance.ForeColor = Color.Black;
                _thisRow.Cells["InvoiceSelected"].Appearance.BackColor = Color.White;
                _thisRow.Refresh();
            }
        }

        /// <summary>
        /// The row style follows the sign of InvoiceAmountBefore. A negative value gives
        /// "GridStatus 4", and zero, positive or missing (read as 0) gives "GridStatus 1 Light".
        /// The retning cell is set to "import" or "export" for GoodsFlow 1 or 2 and is left
        /// unchanged for any other value.
        /// </summary>
        private void SetIntraStatLineColors(UltraGridRow gridRow)
        {
            int _goodsFlow = 0;

            // GoodsFlow must not be null, since ToString is called without a check. A non-numeric
            // value gives 0, which sets no direction.
            int.TryParse(gridRow.Cells["GoodsFlow"].Value.ToString(), out _goodsFlow);

            bool _thisRecordIsActive = true;

            if (gridRow.Cells["InvoiceSelected"].Value != null) bool.TryParse(gridRow.Cells["InvoiceSelected"].Value.ToString(), out _thisRecordIsActive);

            decimal _wItemAmount = 0.00M;

            if (gridRow.Cells["InvoiceAmountBefore"].Value != null) decimal.TryParse(gridRow.Cells["InvoiceAmountBefore"].Value.ToString(), out _wItemAmount);

            if (_wItemAmount < 0.00M)
                gridRow.Appearance.StyleResourceName = "GridStatus 4";
            else
                gridRow.Appearance.StyleResourceName = "GridStatus 1 Light";

            if (_goodsFlow == 1)
            {
                gridRow.Cells["retning"].Value = "import";
                gridRow.Cells["retning"].Appearance.StyleResourceName = "GridStatus 4";
            }
            else if (_goodsFlow == 2)
            {
                gridRow.Cells["retning"].Value = "export";
                gridRow.Cells["retning"].Appearance.StyleResourceName = "GridStatus 7";
            }
        }

        /// <summary>
        /// Styles one overview row and fills its intrastat_netto and is_active_image cells from the
        /// selected lines of the same annex and flow. record_type "import" or "export", in any
        /// letter case, maps to GoodsFlow 1 or 2. Any other text keeps -1, which matches only lines
        /// whose GoodsFlow is -1. The record_type cell must not be null.
        /// </summary>
        private void SetRowCellColor(UltraGridRow gridRow)
        {
            int _record_type = -1;

            if (gridRow.Cells["record_type"].Value.ToString().ToLower() == "import" )
            {
                gridRow.Cells["record_type"].Appearance.StyleResourceName = "GridStatus 4";
                _record_type = 1;
            }
            else if (gridRow.Cells["record_type"].Value.ToString().ToLower() == "export")
            {
                gridRow.Cells["record_type"].Appearance.StyleResourceName = "GridStatus 7";
                _record_type = 2;
            }

            if (gridRow.Cells["Faktura"].Value != null)
            {
                decimal _thisLine_Amount = 0.00M;

                if (gridRow.Cells["Ialt"].Value != null) decimal.TryParse(gridRow.Cells["Ialt"].Value.ToString(), out _thisLine_Amount);

                string _annex_NoVal = gridRow.Cells["Faktura"].Value.ToString();
                int _for_this_AnnexNo_int = -1;
                // An empty Faktura keeps -1 and a non-numeric one parses to 0, so both skip the
                // rest. Only annex numbers above 0 are styled and summed.
                if (_annex_NoVal != "")
                    int.TryParse(_annex_NoVal, out _for_this_AnnexNo_int);

                if (_for_this_AnnexNo_int > 0)
                {
                    // The row style follows the sign of Ialt, the overview's own total, not the
                    // sum of the lines.
                    if (_thisLine_Amount < 0.00M)
                        gridRow.Appearance.StyleResourceName = "GridStatus 4";
                    else
                        gridRow.Appearance.StyleResourceName = "GridStatus 1";

                    intra_statistics_list_check = new List<intra_statistics_2022>();

                    // The result replaces the intra_statistics_list_check field on each call. Only
                    // selected lines count, and ClickedOverviewRow has already set a deselected
                    // annex's amounts to 0.
                    intra_statistics_list_check = (from x in intra_statistics_list
                                                   where x.AnnexNo == _for_this_AnnexNo_int &&
                                                    x.GoodsFlow == _record_type &&
                                                    x.InvoiceSelected
                                                   orderby x.LineNo
                                                   select x).ToList();

                    if (intra_statistics_list_check.Count() > 0)
                    {
                        decimal _netto = 0.00M;

                        foreach (intra_statistics_2022 _check_netto in intra_statistics_list_check)
                        {
                            _netto += _check_netto.InvoiceAmount;
                        }

                        if (gridRow.Cells.Exists("intrastat_netto"))
                            gridRow.Cells["intrastat_netto"].Value = Math.Round(_netto, 4, MidpointRounding.AwayFromZero);

                        if (gridRow.Cells.Exists("is_active_image"))
                        {
                            // A net that is not zero gives _image_false with "GridStatus 3 Light".
                            // A net of exactly zero gives _image_true with "GridStatus 2 Light",
                            // the same as when no lines match.
                            if (_netto != 0.00M)
                            {
                                gridRow.Cells["is_active_image"].Value = _image_false;

                                gridRow.Cells["is_active_image"].Appearance.StyleResourceName = "GridStatus 3 Light";
                            }
                            else
                            {
                                gridRow.Cells["is_active_image"].Value = _image_true;

                                gridRow.Cells["is_active_image"].Appearance.StyleResourceName = "GridStatus 2 Light";
                            }
                        }
                    }
                    else
                    {
                        if (gridRow.Cells.Exists("is_active_image"))
                        {
                            gridRow.Cells["is_active_image"].Value = _image_true;
                            gridRow.Cells["is_active_image"].Appearance.StyleResourceName = "GridStatus 2 Light";
                        }
                        if (gridRow.Cells.Exists("intrastat_netto"))
                            gridRow.Cells["intrastat_netto"].Value = 0.00M;
                    }
                }
            }
        }

        /// <summary>
        /// When CbxGroupIntrastatLines is checked, the selected lines are grouped and bound as
        /// anonymous rows, so the grid's columns take the property names of the Select. Otherwise
        /// the selected lines themselves are bound.
        /// </summary>
        private void SetIntrastatLines()
        {
            if (CbxGroupIntrastatLines.CheckState == CheckState.Checked)
            {
                // Groups by period, partner country, country of origin, tariff number, partner VAT
                // number, transaction type and flow. Each line's Weight, AdditionalUnit and
                // InvoiceAmount is rounded to a whole number, halves to even, before summing. So
                // 1.5 and 1.5 give 2 + 2 = 4 where the exact sum is 3, and 0.5 and 2.5 give 0 + 2.
                // VATNo and ReferenceNo come from the first line of each group. A rounded value or
                // a sum outside the int range throws OverflowException.
                var _queryResult = intra_statistics_list.Where(w => w.InvoiceSelected == true)
                    .GroupBy(gb => new {
                                gb.Period
                                ,gb.CustomerCountry
                                ,gb.CountryOfOrigin
                                ,gb.TariffNoIntrastat
                                ,gb.CustomerVATNo
                                ,gb.TransactionType
                                ,gb.GoodsFlow
                              }

                     )
                    .Select(g => new
                    {
                        VATNo = g.First().VATNo
                        ,PeriodStart = g.Key.Period
                        ,GoodsFlow = g.Key.GoodsFlow
                        ,TariffNoIntrastat = g.Key.TariffNoIntrastat
                        ,TransactionType = g.Key.TransactionType
                        ,CustomerCountry = g.Key.CustomerCountry
                        ,Weight = g.Sum(x => (int)Math.Round((x.Weight), MidpointRounding.ToEven))
                        ,AdditionalUnit = g.Sum(x => (int)Math.Round((x.AdditionalUnit), MidpointRounding.ToEven))
                        ,InvoiceAmount = g.Sum(x => (int)Math.Round((x.InvoiceAmount), MidpointRounding.ToEven))
                        ,ReferenceNo = g.First().ReferenceNo
                        ,CustomerVATNo = g.Key.CustomerVATNo
                        ,CountryOfOrigin = g.Key.CountryOfOrigin
                    })
                    .ToList();
                GridIntrastatLines.DataSource = _queryResult;
            }
            else
            {
                List<intra_statistics_2022> _queryResult = intra_statistics_list.Where(w => w.InvoiceSelected == true).ToList<intra_statistics_2022>();
                GridIntrastatLines.DataSource = _queryResult;
            }
                
        }
        /// <summary>
        /// Checks every line in intra_statistics_list, selected or not, and adds one ERROR message
        /// per failed check, so one line can yield several messages. The missing-VATNo message is
        /// added once for the whole list, found again by its Name "CVR nummer". Every message has
        /// BreakSwitch false.
        /// </summary>
        private List<MsgList> ValidateList()
        {
            List<MsgList> ret = new List<MsgList>();
            
            foreach (intra_statistics_2022 line in intra_statistics_list)
            {
                if (string.IsNullOrEmpty(line.ItemUnit))
                {
                    MsgList msg = new MsgList();
                    msg.Type = "ERROR";
                    msg.NameLabel = "";
                    msg.Name = "Enhed";
                    msg.ShortText = "Vægt skal være udfyldt";
                    msg.Text = "Vægt skal være udfyldt" + System.Environment.NewLine +
                        "Vare nr.: " + line.ItemNo + System.Environment.NewLine +
                        "Vare navn.: " + line.ItemName;
                    msg.ExtraText = "";
                    msg.BreakSwitch = false;
                    ret.Add(msg);
                }
                if (string.IsNullOrEmpty(line.VATNo))
                {
                    if (ret.Where(w => w.Name == "CVR nummer").Count() == 0)
                    {
                        MsgList msg = new MsgList();
                        msg.Type = "ERROR";
                        msg.NameLabel = "";
                        msg.Name = "CVR nummer";
                        msg.ShortText = "CVR nummer mangler.";
                        msg.Text = "CVR nummer mangler at blive sat i Landaro firmaopsætning";
                        msg.ExtraText = "";
                        msg.BreakSwitch = false;
                        ret.Add(msg);
                    }
                }
                // "---" and "" are also shorter than 8 characters, so these lines get the
                // shorter-than-8 message below as well.
                if (line.TariffNo == "---" || line.TariffNo == "")
                {
                    MsgList msg = new MsgList();
                    msg.Type = "ERROR";
                    msg.NameLabel = "Toldposition";
                    msg.Name = line.TariffNo;
                    msg.ShortText = "Toldposition skal være udfyldt";
                    msg.Text = "Toldposition skal være udfyldt" + System.Environment.NewLine +
                        "Vare nr.: " + line.ItemNo + System.Environment.NewLine +
                        "Vare navn.: " + line.ItemName;
                    msg.ExtraText = "";
                    msg.BreakSwitch = false;
                    ret.Add(msg);
                }
                // TariffNo must not be null here. The comparisons above accept null, but Length
                // throws.
                if (line.TariffNo.Length > 8)
                {
                    MsgList msg = new MsgList();
                    msg.Type = "ERROR";
                    msg.NameLabel = "Toldposition";
                    msg.Name = line.TariffNo;
                    msg.ShortText = "Toldposition er mere end 8-cifre lang";
                    msg.Text = "Toldposition er mere end 8-cifre lang og vil automatisk blive kortet ned til 8-cifre." + System.Environment.NewLine +
                        "Vare nr.: " + line.ItemNo + System.Environment.NewLine +
                        "Vare navn.: " + line.ItemName;
                    msg.ExtraText = "";
                    msg.BreakSwitch = false;
                    ret.Add(msg);
                }
                if (line.TariffNo.Length < 8)
                {
                    MsgList msg = new MsgList();
                    msg.Type = "ERROR";
                    msg.NameLabel = "Toldposition";
                    msg.Name = line.TariffNo;
                    msg.ShortText = "Toldposition er mindre end 8-cifre lang";
                    msg.Text = "Toldposition er mindre end 8-cifre lang og vil ikke blive accepteret ved import til Instrastat." + System.Environment.NewLine +
                        "Vare nr.: " + line.ItemNo + System.Environment.NewLine +
                        "Vare navn.: " + line.ItemName;
                    msg.ExtraText = "";
                    msg.BreakSwitch = false;
                    ret.Add(msg);
                }
                if (string.IsNullOrEmpty(line.CustomerCountry))
                {
                    MsgList msg = new MsgList();
                    msg.Type = "ERROR";
                    msg.NameLabel = "Partnerland";
                    msg.Name = line.CustomerName;
                    msg.ShortText = "Partnerland mangler";
                    msg.Text = "Partnerland skal være udfyldet." + System.Environment.NewLine +
                        "Partner: " + line.CustomerNo + " " + line.CustomerName;
                    msg.ExtraText = "";
                    msg.BreakSwitch = false;
                    ret.Add(msg);
                }
                // Country of origin and the receiver's VAT number are required only for export
                // lines (GoodsFlow 2).
                if (string.IsNullOrEmpty(line.CountryOfOrigin) && line.GoodsFlow == 2)
                {
                    MsgList msg = new MsgList();
                    msg.Type = "ERROR";
                    msg.NameLabel = "Oprindelsesland";
                    msg.Name = line.ItemName;
                    msg.ShortText = "Oprindelsesland mangler";
                    msg.Text = "Varens oprindelsesland skal være udfyldet." + System.Environment.NewLine +
                        "Vare nr.: " + line.ItemNo + System.Environment.NewLine +
                        "Vare navn.: " + line.ItemName;
                    msg.ExtraText = "";
                    msg.BreakSwitch = false;
                    ret.Add(msg);
                }
                if (string.IsNullOrEmpty(line.CustomerVATNo) && line.GoodsFlow == 2)
                {
                    MsgList msg = new MsgList();
                    msg.Type = "ERROR";
                    msg.NameLabel = "Varemodtager";
                    msg.Name = line.CustomerName;
                    msg.ShortText = "Varemodtagers momsnummer";
                    msg.Text = "Varemodtagers momsnummer skal være udfyldet" + System.Environment.NewLine +
                        "Varemodtager: " + line.CustomerNo + " - " + line.CustomerName;
                    msg.ExtraText = "";
                    msg.BreakSwitch = false;
                    ret.Add(msg);
                }
            }
            return ret;
        }
        /// <summary>
        /// Writes the data items to a new .tmp file in tbOutPutDir, one line per item, while a
        /// small wait form shows progress. _type "import" or "export" picks the name prefix, and
        /// any other value gives "intra_notype". Returns true on success, and also when data is
        /// null or empty, in which case no file is written and _fileName stays "". Any exception
        /// inside the try returns false.
        /// </summary>
        private bool create_intrastat_file_class<T>(string _type, IList<T> data)
        {
            bool _ret_result = false;

            string _text_type = "";

            // Cleared first so that _fileName holds a path only when this call writes a file.
            _fileName = "";

            if (_type == "import")
                _text_type = "intra_import";
            else if (_type == "export")
                _text_type = "intra_export";
            else
                _text_type = "intra_notype";

            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();

            _runWaitForm.SetLoaderText("Skriver fil...til intrastat [START]", 500);

            int _index = 1;

            try
            {
                if (data != null)
                {
                    if (data.Count() > 0)
                    {
                        // The name is joined to tbOutPutDir.Text with a path separator when one is
                        // missing.
                        _fileName = Path.Combine(tbOutPutDir.Text, _text_type + "_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + _index.ToString() + ".tmp");

                        // The index starts at 1 and rises until the name is free. If the _1.tmp
                        // and _2.tmp names exist, the file becomes _3.tmp, so the appending writer
                        // starts a new file instead of adding to an earlier one.
                        if (File.Exists(_fileName))
                        {
                            while (File.Exists(_fileName))
                            {
                                _index++;

                                _fileName = Path.Combine(tbOutPutDir.Text, _text_type + "_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + _index.ToString() + ".tmp");
                            }
                        }

                        string _tempLine = "";

                        using (TextWriter tw = new StreamWriter(_fileName, true))
                        {

                        // Each line is the ToString of every property of T, in the order
                        // TypeDescriptor returns them, joined with no separator. A null property
                        // value throws, which ends the call with false and leaves a partly written
                        // file.
                        System.ComponentModel.PropertyDescriptorCollection props =
                             System.ComponentModel.TypeDescriptor.GetProperties(typeof(T));

                        foreach (T item in data)
                        {
                            _tempLine = "";

                            foreach (PropertyDescriptor prop in props)
                            {
                                _tempLine += ( prop.GetValue(item).ToString());
                            }
                            // An item whose properties all render as empty text writes no line.
                            if (_tempLine != "")
                                tw.WriteLine(_tempLine);
                            tw.Flush();
                        }
                        tw.Close();
                        tw.Dispose();
                        }
                        _ret_result = true;
                    }
                    else
                        _ret_result = true;
                }
                else
                    _ret_result = true;
            }
            catch
            {
                // The catch closes and disposes the wait form itself. The finally block acts only
                // when _ret_result is true, so each path disposes it once.
                _ret_result = false;

                _runWaitForm.SetLoaderText("Skriver fil...til intrastat [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                if (_ret_result)
                {
                    _runWaitForm.SetLoaderText("Skriver fil...til intrastat [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }

            return _ret_result;
        }
        /// <summary>
        /// Creates or overwrites _to_file and appends the raw bytes of each source file in array
        /// order. Any failure returns false and may leave a partial _to_file, and the source files
        /// are never changed.
        /// </summary>
        public bool merge_files(string _to_file, string[] _from_files)
        {
            bool _ret_result = false;
            try
            {
                using (var outputStream = File.Create(_to_file))
                {
                    foreach (var inputFilePath in _from_files)
                    {
                        using (var inputStream = File.OpenRead(inputFilePath))
                        {
                            inputStream.CopyTo(outputStream);
                        }
                    }
                }
                _ret_result = true;
            }
            catch
            {
                _ret_result = false;
            }
            return _ret_result;
        }
        /// <summary>
        /// Deletes in array order and stops at the first exception, returning false with the
        /// earlier files already gone. File.Delete does not throw for a file that does not exist,
        /// so missing paths still count as success.
        /// </summary>
        public bool delete_files(string[] _from_files)
        {
            bool _ret_result = false;
            try
            {
                foreach (string _file in _from_files)
                {
                    File.Delete(_file);
                }
                _ret_result = true;
            }
            catch
            {
                _ret_result = false;
            }
            return _ret_result;
        }
    }
}
