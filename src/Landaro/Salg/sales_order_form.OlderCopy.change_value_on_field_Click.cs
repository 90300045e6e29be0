/*
 * Applies one value to a chosen field on many sales-order lines at once, then recalculates, saves
 * and reloads the lines. The head and line tables are first copied into typed lists. A dialog then
 * supplies the item-type filter, the target field and the value, and after a Yes confirmation each
 * matching non-text line is changed in the list, with margin or prices recomputed where the field
 * needs it. If any line changed, the lines are recalculated and copied back into the line table,
 * head totals are recalculated, and each row is written to the database with its linked stock
 * transactions. The grid is then rebound to a fresh database read and the previously active line
 * is focused again. Throughout, the handler reads and replaces form state such as _ds_head,
 * _ds_lines, _head_list, _dt_lines, _bs_lines and _runWaitForm.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities.Enities.sales_position_class;
using Landaro.BusinessLogic;
using Landaro.Functions.Salg;
using MenuToolLib;
using FastReport;
using SplashScreen;
using System.Linq;
using GlobalCacheAll;
using ToolLib;
using DataTable = System.Data.DataTable;
using MessageBox = Landaro.Utilities.MessageBoxLandaroUtil;
using Z.BulkOperations;
using Landaro.Utilities.IO;
using DataRow = System.Data.DataRow;
using Landaro.Functions.MessageHub;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
    /// <summary>
    /// The steps are nested guards: invoice mode, license, non-empty lines, dialog OK and the
    /// confirmation must all pass. If any one fails, the order is left exactly as it was; a
    /// cancelled dialog or a No answer only disposes the dialog.
    /// </summary>
    void change_value_on_field_Click(object sender, EventArgs e)
            {


                // When the first-line/fixed-price invoice option is chosen, the bulk change is
                // refused with a notice and nothing else runs.
                if (rbNotDetailInvoice.Checked)
                {
                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Denne funktion er ikke mulig, på 1.linje/fastpris faktura!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (!rbNotDetailInvoice.Checked)
                {
                    // Holds the LinieNr of the row active when the handler starts, so the same
                    // line can be focused again after the grid is rebound at the end; it stays 0
                    // when no row is active or the cell does not parse.
                    int _activate_this_row = 0;
                    // Becomes true once at least one line took the change; while false, the
                    // recalculation, saving, stock updates and grid reload are all skipped.
                    bool is_row_changed = false;

                    // Either of the two license flags enables the feature; with neither, the
                    // handler ends without any message.
                    if (LicenseUtils.ModDebOrder || LicenseUtils.ModSalg)
                    {
                        if (gridLines.ActiveRow != null)
                        {
                            // A null LinieNr leaves _activate_this_row at 0, and a non-numeric
                            // value does the same through TryParse.
                            if (gridLines.ActiveRow.Cells["LinieNr"].Value != null)
                                Int32.TryParse(gridLines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
                        }


                        // These defaults only matter until the dialog's values are read below;
                        // each is reassigned there.
                        decimal changeToValue = 0.00M;
                        change_item_type _changeItemType = change_item_type.all;
                        change_value_on_this_field _changeValueOnThisField = change_value_on_this_field.antal;


                        List<sales_head_class.sales_head_data> dataSalesHeadList = new List<sales_head_class.sales_head_data>();
                        // Typed copy of the head table; it is passed to the line and head
                        // calculations after the loop.
                        dataSalesHeadList = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);


                        List<sales_line_class.sales_line_data> dataSalesLineList = new List<sales_line_class.sales_line_data>();
                        // All edits are made on this list, not on the table; they reach the table
                        // only through set_datatable_from_sales_line_list. Later, index i is used
                        // both on this list and as a row index of the line table, so the two must
                        // keep the same order and count.
                        dataSalesLineList = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                        // With an empty line table the dialog is never shown and nothing happens.
                        if (dataSalesLineList.Count > 0)
                        {
                            // The dialog exposes its choices through the controls cb_item_type,
                            // cb_make_changes_on_this_field and tb_to_this_value, which are read
                            // only after it returns OK.
                            Functions.prompt.change_to_value_on_lines frm = new Functions.prompt.change_to_value_on_lines(1);
                            DialogResult dlgRes = frm.ShowDialog();


                            if (dlgRes == DialogResult.OK)
                            {


                                // One connection, created with the form's Name, is shared by the
                                // head-total calculation, every row save, every stock lookup and
                                // update, and the reload; it is disposed when this block ends,
                                // also after a No answer.
                                using (db_conn conn = new db_conn(Name))
                                {

                                    _changeItemType = change_item_type.all;

                                    int _chi = 0;
                                    // The item-type combo value is parsed as a number and cast
                                    // straight to change_item_type; a value that does not parse
                                    // gives 0.
                                    Int32.TryParse(frm.cb_item_type.Value.ToString(), out _chi);
                                    _changeItemType = (change_item_type)_chi;

                                    LagerVareTyper _lagerVareType = LagerVareTyper.alle;
                                    _lagerVareType = LagerVareTyper.alle;
                                    // The same number is also mapped to a stock item type, used as
                                    // the filter when not all item types are chosen. Values 0, 1
                                    // and any number outside 0 to 4 give alle; for example,
                                    // choosing 3 later matches only lines whose Varetype casts to
                                    // kundevarenr.
                                    switch (_chi)
                                    {
                                        case 0: _lagerVareType = LagerVareTyper.alle; break;
                                        case 1: _lagerVareType = LagerVareTyper.alle; break;
                                        case 2: _lagerVareType = LagerVareTyper.vare; break;
                                        case 3: _lagerVareType = LagerVareTyper.kundevarenr; break;
                                        case 4: _lagerVareType = LagerVareTyper.retailvarenr; break;
                                        default: _lagerVareType = LagerVareTyper.alle; break;
                                    }


                                    _changeValueOnThisField = change_value_on_this_field.antal;
                                    int _cvotf = 0;
                                    // A null selection or one that does not parse leaves _cvotf at
                                    // 0, so the quantity field is changed.
                                    if(frm.cb_make_changes_on_this_field.Value != null)
                                        Int32.TryParse(frm.cb_make_changes_on_this_field.Value.ToString(), out _cvotf);
                                    // Combo index to field: 0 antal, 1 nettopris, 2 kostpris, 3
                                    // listpris, 4 avance, 5 rabat; any other index falls back to
                                    // antal.
                                    switch (_cvotf)
                                    {
                                        case 0: _changeValueOnThisField = change_value_on_this_field.antal; break;
                                        case 1: _changeValueOnThisField = change_value_on_this_field.nettopris; break;
                                        case 2: _changeValueOnThisField = change_value_on_this_field.kostpris; break;
                                        case 3: _changeValueOnThisField = change_value_on_this_field.listpris; break;
                                        case 4: _changeValueOnThisField = change_value_on_this_field.avance; break;
                                        case 5: _changeValueOnThisField = change_value_on_this_field.rabat; break;
                                        default: _changeValueOnThisField = change_value_on_this_field.antal; break;
                                    }


                                    //convert value 
                                    changeToValue = 0.00M;
                                    // The entered value is parsed with decimal.TryParse in the
                                    // current culture. Text that does not parse leaves
                                    // changeToValue at 0, and that 0 is then written to the chosen
                                    // field; for avance a 0 means the margin is recomputed from
                                    // the line's current prices instead.
                                    if (frm.tb_to_this_value != null)
                                        decimal.TryParse(frm.tb_to_this_value.Value.ToString(), out changeToValue);


                                    // Final confirmation that the change cannot be undone; on No
                                    // the dialog is disposed and no line, table or database row is
                                    // touched.
                                    if (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!" + "\n\n" + "Er du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {

                                        // The wait form reports progress for both the change loop
                                        // and the save loop, and is closed and disposed after all
                                        // work, whether or not any line changed.
                                        _runWaitForm = new CWaitFormSmall();
                                        _runWaitForm.Show();
                                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);
                                        _runWaitForm.settext1("Retter linjer... [ Salgsmodul ]..", 50);

                                        // _stockOk starts true and is cleared by any failed stock
                                        // update; it selects the final status text and whether a
                                        // warning follows.
                                        Int64 _identification_id = 0;
                                        bool _stockOk = true;
                                        // rownum counts upwards for the progress text while i runs
                                        // downwards; with 5 lines, i = 4 shows "1/5" and i = 0
                                        // shows "5/5".
                                        int rownum = -1;
                                        // Every line in the list is visited from the last to the
                                        // first; the item-type test below decides which lines are
                                        // changed.
                                        for (int i = dataSalesLineList.Count - 1; i >= 0; i--)
                                        {
                                            rownum++;
                                            _runWaitForm.settext1("Tjekker og ændre - [ Behandler Linje " + (rownum + 1) + "/" + dataSalesLineList.Count + "].." );

                                            // With all item types chosen, every line is eligible;
                                            // otherwise only lines whose Varetype equals the
                                            // chosen stock type are changed, in the else branch
                                            // further down.
                                            if (_changeItemType == change_item_type.all)
                                            {

                                                // The line's Varetype is parsed and cast here as in
                                                // the filtered branch, but in this branch the result
                                                // is not used for any decision.
                                                int _lt = 0;
                                                if (dataSalesLineList[i].Varetype != null)
                                                    Int32.TryParse(dataSalesLineList[i].Varetype.ToString(), out _lt);
                                                LagerVareTyper _lagerVareType_InLoop = LagerVareTyper.alle;
                                                _lagerVareType_InLoop = (LagerVareTyper)_lt;


                                                // Every case skips text lines (LinieType tekst), so
                                                // their fields are never overwritten by the bulk
                                                // value.
                                                switch (_changeValueOnThisField)
                                                {
                                                    case change_value_on_this_field.antal:
                                                        if (dataSalesLineList[i].LinieType != (int)line_type.tekst)
                                                            dataSalesLineList[i].Antal = changeToValue;
                                                        break;
                                                    case change_value_on_this_field.nettopris:
                                                        if (dataSalesLineList[i].LinieType != (int)line_type.tekst)
                                                            {
                                                                // The net price is set first and the RV price is
                                                                // recomputed from it together with the first head,
                                                                // so the margin below is based on the new PrisRV.
                                                                dataSalesLineList[i].Pris = changeToValue;
                                                                //Beregn Pris RV.
                                                                order_calculate.calc_sales_line_price_RV(_head_list[0], dataSalesLineList[i], Landaro.Utilities.GlobalVar.round_decimals_to);

                                                                //Beregn avance.
                                                                decimal _avance = 0.00M;
                                                                // _avance was just set to 0, so this block always
                                                                // runs. The margin is the percentage of PrisRV over
                                                                // the base chosen by cal_avance_from; with PrisRV
                                                                // 150 and cost price 100 it is (150 / 100 - 1) * 100
                                                                // = 50. A base of 0 or less stores the fixed value
                                                                // 10000, and any setting other than the two names
                                                                // leaves the margin at 0.
                                                                if (_avance == 0.00M)
                                                                {
                                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (dataSalesLineList[i].VareKøbsPris > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].VareKøbsPris) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (_line_list[i].list_price > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].list_price) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                }
                                                                        
                                                                // The computed margin replaces the line's previous
                                                                // margin unconditionally.
                                                                dataSalesLineList[i].avance = _avance;
                                                            }
                                                        break;
                                                    case change_value_on_this_field.kostpris:
                                                        if (dataSalesLineList[i].LinieType != (int)line_type.tekst)
                                                            {
                                                                // Only the cost price changes and PrisRV is kept, so
                                                                // under the cost_price setting the margin falls as
                                                                // cost rises; with PrisRV 150 and a new cost of 120
                                                                // it becomes (150 / 120 - 1) * 100 = 25.
                                                                dataSalesLineList[i].VareKøbsPris = changeToValue;

                                                                //Beregn avance.
                                                                decimal _avance = 0.00M;
                                                                if (_avance == 0.00M)
                                                                {
                                                                    // The same margin formula as for the net price,
                                                                    // evaluated against the cost price just written.
                                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (dataSalesLineList[i].VareKøbsPris > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].VareKøbsPris) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (dataSalesLineList[i].list_price > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].list_price) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                }
                        
                                                                // The recomputed margin is stored even when the
                                                                // list_price setting is active and the cost change
                                                                // had no effect on it.
                                                                dataSalesLineList[i].avance = _avance;
                                                            }
                                                        break;
                                                    case change_value_on_this_field.listpris:
                                                        if (dataSalesLineList[i].LinieType != (int)line_type.tekst)
                                                            {
                                                                // Only the list price changes; under the list_price
                                                                // setting the margin is recomputed against it, and
                                                                // under cost_price the margin is recomputed from
                                                                // unchanged values.
                                                                dataSalesLineList[i].list_price = changeToValue;

                                                                //Beregn avance.
                                                                decimal _avance = 0.00M;
                                                                if (_avance == 0.00M)
                                                                {
                                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (dataSalesLineList[i].VareKøbsPris > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].VareKøbsPris) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (dataSalesLineList[i].list_price > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].list_price) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                }

                                                                // As in the other price cases, the margin is
                                                                // overwritten with the freshly computed figure.
                                                                dataSalesLineList[i].avance = _avance;
                                                            }
                                                        break;
                                                    case change_value_on_this_field.rabat:
                                                        if (dataSalesLineList[i].LinieType != (int)line_type.tekst)
                                                            dataSalesLineList[i].RabatPct = changeToValue;
                                                        break;
                                                    case change_value_on_this_field.avance:
                                                        if (dataSalesLineList[i].LinieType != (int)line_type.tekst)
                                                        {
                                                            // For the margin field the entered value is the
                                                            // target margin; 0 means "recompute the margin from
                                                            // current prices" rather than "set the margin to
                                                            // zero".
                                                            decimal _avance = changeToValue;

                                                            // Recompute path: the same formula and 10000
                                                            // fallback as in the price cases, using the line's
                                                            // existing PrisRV, cost and list price.
                                                            if (_avance == 0.00M)
                                                            {
                                                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    if (dataSalesLineList[i].VareKøbsPris > 0.00M)
                                                                        _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].VareKøbsPris) - 1) * 100;
                                                                    else
                                                                        _avance = 10000;
                                                                }
                                                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    if (dataSalesLineList[i].list_price > 0.00M)
                                                                        _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].list_price) - 1) * 100;
                                                                    else
                                                                        _avance = 10000;
                                                                }
                                                            }
                                                            else if (_avance != 0.00M)
                                                            {
                                                                // Both results start at 0, so if CalcNewPriceAvance
                                                                // is not called, the check below treats the line as
                                                                // having no derived price.
                                                                decimal changeToValue_head = 0.00M;
                                                                decimal changeToValue_line = 0.00M;

                                                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && dataSalesLineList[i].VareKøbsPris > 0.00M)
                                                                {
                                                                    // changeToValue_head is passed twice, first by value
                                                                    // while still 0 and last by ref to receive the
                                                                    // head-side price; _avance is also passed by ref, so
                                                                    // the stored margin is whatever the call leaves in
                                                                    // it.
                                                                    Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, changeToValue_head, (decimal)dataSalesLineList[i].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref changeToValue_line, ref changeToValue_head);
                                                                }
                                                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && dataSalesLineList[i].list_price > 0.00M)
                                                                {
                                                                    Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, changeToValue_head, (decimal)dataSalesLineList[i].list_price, _valuta_kurs_decimal, _valuta_label, ref changeToValue_line, ref changeToValue_head);
                                                                }

                                                                // When no price could be derived, the line keeps its
                                                                // prices and its margin, so a margin is never stored
                                                                // without a price to back it.
                                                                if (changeToValue_line == 0.00M) _avance = Convert.ToDecimal(dataSalesLineList[i].avance);
                                                                else { dataSalesLineList[i].Pris = changeToValue_line;
                                                                // The line result becomes Pris and the head result
                                                                // becomes PrisRV, so both prices move together with
                                                                // the new margin.
                                                                dataSalesLineList[i].PrisRV = changeToValue_head; }
                                                            }

                                                            // The stored margin is the recomputed one, the
                                                            // target as left by CalcNewPriceAvance, or the
                                                            // line's previous margin when no price was derived.
                                                            dataSalesLineList[i].avance = _avance;
                                                        }
                                                        break;
                                                }

                                                // Set for every line in the all-types branch,
                                                // including text lines that the switch left
                                                // unchanged, so the recalculation and save run
                                                // whenever there is at least one line.
                                                is_row_changed = true;
                                            }
                                            else
                                            {

                                                // Varetype is parsed as a number; a null or
                                                // unparsable value gives 0, and that 0 is cast to
                                                // LagerVareTyper like any other number.
                                                int _lt = 0;
                                                if (dataSalesLineList[i].Varetype != null)
                                                    Int32.TryParse(dataSalesLineList[i].Varetype.ToString(), out _lt);
                                                LagerVareTyper _lagerVareType_InLoop = LagerVareTyper.alle;
                                                _lagerVareType_InLoop = (LagerVareTyper)_lt;


                                                // Only lines whose cast type exactly equals the
                                                // chosen stock type are changed; all other lines
                                                // keep their values.
                                                if (_lagerVareType_InLoop == _lagerVareType)
                                                {

                                                    // These cases repeat the all-types branch above line
                                                    // for line, so a change to the field logic must be
                                                    // made in both switches to keep the two paths
                                                    // consistent.
                                                    switch (_changeValueOnThisField)
                                                    {
                                                        case change_value_on_this_field.antal:
                                                            if (dataSalesLineList[i].LinieType !=  (int)line_type.tekst)
                                                                dataSalesLineList[i].Antal = changeToValue;
                                                            break;
                                                        case change_value_on_this_field.nettopris:
                                                            if (dataSalesLineList[i].LinieType != (int)line_type.tekst)
                                                            {
                                                                // Net price set, then PrisRV recomputed from it with
                                                                // the first head before the margin is derived, as in
                                                                // the all-types branch.
                                                                dataSalesLineList[i].Pris = changeToValue;

                                                                //Beregn Pris RV.
                                                                order_calculate.calc_sales_line_price_RV(_head_list[0], dataSalesLineList[i],Landaro.Utilities.GlobalVar.round_decimals_to);

                                                                //Beregn avance.
                                                                decimal _avance = 0.00M;
                                                                // _avance is 0 here, so the margin is always
                                                                // recomputed; with PrisRV 200 and list price 160
                                                                // under list_price it is (200 / 160 - 1) * 100 = 25.
                                                                if (_avance == 0.00M)
                                                                {
                                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (dataSalesLineList[i].VareKøbsPris > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].VareKøbsPris) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (_line_list[i].list_price > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].list_price) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                }
                                                                
                                                                // The new margin replaces the previous one for this
                                                                // matching line.
                                                                dataSalesLineList[i].avance = _avance;
                                                            }
                                                            break;
                                                        case change_value_on_this_field.kostpris:
                                                            if (dataSalesLineList[i].LinieType != (int)line_type.tekst)
                                                            {
                                                                // Cost price set with PrisRV unchanged; the margin
                                                                // below reflects only the new cost under the
                                                                // cost_price setting.
                                                                dataSalesLineList[i].VareKøbsPris = changeToValue;

                                                                //Beregn avance.
                                                                decimal _avance = 0.00M;
                                                                if (_avance == 0.00M)
                                                                {
                                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (dataSalesLineList[i].VareKøbsPris > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].VareKøbsPris) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (dataSalesLineList[i].list_price > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].list_price) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                }
                
                                                                // Stored margin follows the same rules as in the
                                                                // all-types branch.
                                                                dataSalesLineList[i].avance = _avance;
                                                            }
                                                            break;
                                                        case change_value_on_this_field.listpris:
                                                            if (dataSalesLineList[i].LinieType != (int)line_type.tekst)
                                                            {
                                                                // List price set with PrisRV unchanged; under
                                                                // list_price a higher list price lowers the margin.
                                                                dataSalesLineList[i].list_price = changeToValue;

                                                                //Beregn avance.
                                                                decimal _avance = 0.00M;
                                                                if (_avance == 0.00M)
                                                                {
                                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (dataSalesLineList[i].VareKøbsPris > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].VareKøbsPris) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (dataSalesLineList[i].list_price > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].list_price) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                }
                
                                                                // The recomputed margin is stored for this matching
                                                                // line.
                                                                dataSalesLineList[i].avance = _avance;
                                                            }
                                                            break;
                                                        case change_value_on_this_field.rabat:
                                                            if (dataSalesLineList[i].LinieType != (int)line_type.tekst)
                                                                dataSalesLineList[i].RabatPct = changeToValue;
                                                            break;
                                                        case change_value_on_this_field.avance:
                                                            if (dataSalesLineList[i].LinieType != (int)line_type.tekst)
                                                            {
                                                                // Entered value as target margin; 0 again means
                                                                // recompute from current prices.
                                                                decimal _avance = changeToValue;

                                                                if (_avance == 0.00M)
                                                                {
                                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (dataSalesLineList[i].VareKøbsPris > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].VareKøbsPris) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (dataSalesLineList[i].list_price > 0.00M)
                                                                            _avance = (((decimal)dataSalesLineList[i].PrisRV / (decimal)dataSalesLineList[i].list_price) - 1) * 100;
                                                                        else
                                                                            _avance = 10000;
                                                                    }
                                                                }
                                                                else if (_avance != 0.00M)
                                                                {
                                                                    decimal changeToValue_head = 0.00M;
                                                                    decimal changeToValue_line = 0.00M;

                                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && dataSalesLineList[i].VareKøbsPris > 0.00M)
                                                                    {
                                                                        Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, changeToValue_head, (decimal)dataSalesLineList[i].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref changeToValue_line, ref changeToValue_head);
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && dataSalesLineList[i].list_price > 0.00M)
                                                                    {
                                                                        Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, changeToValue_head, (decimal)dataSalesLineList[i].list_price, _valuta_kurs_decimal, _valuta_label, ref changeToValue_line, ref changeToValue_head);
                                                                    }

                                                                    // Without a derived line price, the line keeps its
                                                                    // prices and its previous margin; otherwise Pris and
                                                                    // PrisRV take the derived values.
                                                                    if (changeToValue_line == 0.00M) _avance = Convert.ToDecimal(dataSalesLineList[i].avance);
                                                                    else { dataSalesLineList[i].Pris = changeToValue_line;
                                                                    dataSalesLineList[i].PrisRV = changeToValue_head; }
                                                                }

                                                                // Stored margin is the recomputed one, the adjusted
                                                                // target, or the previous margin.
                                                                dataSalesLineList[i].avance = _avance;
                                                            }
                                                            break;
                                                    }

                                                    // Set only for lines that passed the item-type
                                                    // filter, so a filter that matches no line skips all
                                                    // saving and reloading.
                                                    is_row_changed = true;
                                                }
                                            }
                                        }

                                        // When no line was changed, the order is neither
                                        // recalculated, saved nor reloaded; the wait form is still
                                        // closed below.
                                        if (is_row_changed)
                                        {

                                            // Grid events are switched off while the bound line
                                            // table is rewritten and saved row by row, so grid
                                            // handlers do not react to each row; they are switched
                                            // back on after the save loop.
                                            GridEventManager eventManager = gridLines.EventManager;
                                            if (eventManager.AllEventsEnabled) eventManager.AllEventsEnabled = false;

                                            //Beregn lines.
                                            bool is_ok = true;
                                            // is_ok starts true; the line calculation runs on both
                                            // lists, and if it or the copy back into the line
                                            // table reports false, the head totals, the row saves
                                            // and the stock updates are all skipped.
                                            if (is_ok) is_ok = Landaro.BusinessLogic.BookingFuncs.calc_sales_lines(dataSalesHeadList, dataSalesLineList, Landaro.Utilities.GlobalVar.round_decimals_to, true, false);

                                            // Copies the changed list values into the line table's
                                            // rows, which are the rows written to the database
                                            // below.
                                            if (is_ok) is_ok = list_converter.set_datatable_from_sales_line_list(dataSalesLineList, _ds_lines.Tables[_line_table_name]);


                                            //Beregn Head.
                                            bool _calculatePrice = true;
                                            // Head totals are computed from both lists over the
                                            // shared connection and written into the head table;
                                            // saving below depends only on is_ok.
                                            if (is_ok) _calculatePrice = Landaro.BusinessLogic.BookingFuncs.calc_head_totals(conn.cn, dataSalesHeadList, dataSalesLineList, _ds_head.Tables[_head_table_name]);


                                            if (is_ok)
                                            {
                                                // The head's bottom discount percentage, 0 when it
                                                // is null or does not parse; it is passed to every
                                                // stock transaction update.
                                                decimal _bundRabatPctHead = 0.00M;
                                                if (_head_list[0].BundRabatPct != null)
                                                    decimal.TryParse(_head_list[0].BundRabatPct.ToString(), out _bundRabatPctHead);

                                                // Rows are saved from the last to the first; the
                                                // same i indexes dataSalesLineList for the item
                                                // number and identification id, which relies on list
                                                // and table having the same order.
                                                for (int i = _ds_lines.Tables[_line_table_name].Rows.Count - 1; i >= 0; i--)
                                                {

                                                    // Progress here counts down, since it shows i + 1
                                                    // directly.
                                                    _runWaitForm.settext1("Gemmer - [ Behandler Linje " + (i + 1) + "/" + _ds_lines.Tables[_line_table_name].Rows.Count + "].." );
                                                    // Row i of the line table is passed with the key
                                                    // column name "id" and the shared connection; the
                                                    // returned number is kept in dbtgvnr.
                                                    int dbtgvnr = DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", conn.cn);
                                                    string _varenr =  dataSalesLineList[i].VareNr;


                                                    //Behandler lager transactioner, hvis tilknyttet denne
                                                    _identification_id = 0;
                                                    // identification_id links the line to its stock
                                                    // transactions; a null or unparsable value gives 0
                                                    // and the stock step is skipped for that line.
                                                    if (dataSalesLineList[i].identification_id != null)
                                                        Int64.TryParse(dataSalesLineList[i].identification_id.ToString(), out _identification_id);


                                                    // Stock transactions are processed only for a
                                                    // positive identification id together with an item
                                                    // number other than the empty string.
                                                    if (_identification_id > 0 && _varenr != "")
                                                    {
                                                        _dt_inven_transact = new DataTable();
                                                        // The line's existing stock transactions are read by
                                                        // identification id and handed to the update
                                                        // together with the just-saved row, order
                                                        // processing, bottom discount, invoice customer,
                                                        // currency and rate from the first head;
                                                        // _identification_id is passed by ref, so the call
                                                        // can change it.
                                                        _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _identification_id);

                                                        // A failed stock update does not stop the loop. It is
                                                        // noted and reported when the loop has finished.
                                                        if (!Landaro.BusinessLogic.BookingFuncs.inven_transactions_from_order_lines_TA(_ds_lines.Tables[_line_table_name].Rows[i], _dt_inven_transact, false, this_order_processing, _bundRabatPctHead,
                                                            ref _identification_id, _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0,
                                                            _head_list[0].Valuta, (decimal) _head_list[0].Kurs, 0,  conn.da, conn.cn))
                                                        {
                                                            // One failed stock update is enough to switch the
                                                            // final status text and show the warning after the
                                                            // wait form closes.
                                                            _stockOk = false;
                                                        }
                                                    }

                                                }
                                            }

                                            // Grid events come back on here whether or not the
                                            // save ran, restoring the state disabled before the
                                            // recalculation.
                                            if (!eventManager.AllEventsEnabled) eventManager.AllEventsEnabled = true;


                                            // A new BindingSource and DataSet replace the old
                                            // ones, and the grid is unbound first so it does not
                                            // keep showing the old table while the new one is
                                            // loaded.
                                            _bs_lines = new BindingSource();
                                            _ds_lines = new DataSet();
                                            gridLines.DataSource =null;
                                            // Lines are read back from the database by head id, so
                                            // the grid shows the saved values rather than the
                                            // in-memory list.
                                            _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);
                                            // A head id of 0 is treated as an order not yet
                                            // stored, so any rows the read returned are cleared
                                            // and the grid shows no lines.
                                            if (_head_list[0].id == 0) {
                                                _dt_lines.Rows.Clear();
                                            }
                                            _ds_lines.Tables.Add(_dt_lines);
                                            // Marks the freshly loaded rows as unchanged, so they
                                            // do not appear as pending edits the next time rows
                                            // are saved.
                                            _ds_lines.AcceptChanges();

                                            _bs_lines.DataSource = _ds_lines;
                                            _bs_lines.DataMember = _line_table_name;
                                            // Binding goes through the BindingSource, with its
                                            // DataMember set to the line table name, and an empty
                                            // grid data member.
                                            gridLines.SetDataBinding(_bs_lines, "");

                                            // The row is matched by comparing LinieNr as text;
                                            // when no row was active at start, the search looks
                                            // for a line numbered "0".
                                            var _selRow = gridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());
                                            if (_selRow != null)
                                            {
                                                // A row hidden by a grid filter is neither activated
                                                // nor replaced by another row, so in that case no
                                                // row gets focus.
                                                if (!_selRow.IsFilteredOut)
                                                {
                                                    // The found row is activated, selected and scrolled
                                                    // to the middle of the grid before a cell is chosen.
                                                    _selRow.Activate();
                                                    gridLines.ActiveRow.Selected = true;
                                                    ScrollRowToMiddle(gridLines.ActiveRow);

                                                    // The focused cell follows the settings in priority
                                                    // order: delivery date first, then line type,
                                                    // otherwise item number; in each case edit mode is
                                                    // entered.
                                                    if (sales_settings.linedate_field_tab)
                                                    {
                                                        gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                        gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }
                                                    else if (sales_settings.linetype_field_tab)
                                                    {
                                                        gridLines.ActiveRow.Cells["LinieType"].Activate();
                                                        gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }
                                                    else
                                                    {
                                                        gridLines.ActiveRow.Cells["VareNr"].Activate();
                                                        gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // When the old line is not found, the last row is
                                                // activated instead, with the cell chosen by the
                                                // same settings but without entering edit mode; an
                                                // empty grid leaves nothing active.
                                                if (gridLines.Rows.Count > 0)
                                                {
                                                    gridLines.Rows[gridLines.Rows.Count - 1].Activate();

                                                    if (sales_settings.linedate_field_tab)
                                                    {
                                                        gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                        gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                    }
                                                    else if (sales_settings.linetype_field_tab)
                                                    {
                                                        gridLines.ActiveRow.Cells["LinieType"].Activate();
                                                        gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                    }
                                                    else
                                                    {
                                                        gridLines.ActiveRow.Cells["VareNr"].Activate();
                                                        gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                    }

                                                }
                                            }
                                        }


                                        // The status text depends only on _stockOk, so a run with
                                        // no matching lines still reports success.
                                        _runWaitForm.settext1(_stockOk ? "Opdater.. [Succesfuldt ]..  [ 'ok' ]" : "Opdater.. [ Lagertransaktioner fejlede ]..", 200);
                                        _runWaitForm.CloseWaitForm(200);
                                        _runWaitForm.Dispose();
                                        // The warning comes after the wait form has been disposed,
                                        // so it is not hidden behind it.
                                        if (!_stockOk)
                                            MessageBoxLandaroUtil.Show("Advarsel!", "Lagertransaktioner kunne ikke opdateres for alle linjer!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                            // The dialog is disposed after every path once it has been shown:
                            // Cancel, a No answer, or a completed change.
                            frm.Dispose();
                        }
                    }
                }
            }
    }
}
