/*
 * Binds the product form's editors and grids to their data sources and fills the read-only
 * inventory figures for the selected product. BindingForm first runs a clearing step on every
 * group box and four grids, then adds one simple binding per editor. Most editors are bound to a
 * column of _bsVare and a few to _bs_entrie, and four grids are pointed at their own binding
 * sources. Set_inventory_controls reads quantity and value cells from the active row of
 * gridVare_new, shows some of them with the sign flipped, and derives three running availability
 * totals. It needs a row to be active in that grid when it is called.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using GemBox.Spreadsheet;
using Infragistics.Win.UltraWinEditors;
using MenuToolLib;
using GlobalFormLib;

namespace Landaro.Vare
{
    public partial class FormProductCatalog : Form
    {
        private void BindingForm()
        {

            // The flag is hard-coded to false, so none of the timing blocks run. Set it to true to
            // get message boxes at checkpoints #0, #4 and #5.
            bool isTimeTest = false;
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            if (isTimeTest)
                sw.Start();

            if (isTimeTest)
            {
                sw.Stop();
                TimeSpan ts = sw.Elapsed;
                // The stopwatch is restarted rather than reset after each box, so each checkpoint
                // shows the cumulative time. Milliseconds / 10 gives hundredths: an elapsed 1.234
                // s shows as "#0 00:00:01.23".
                string elapsedTime = "#0 " + String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);
                MessageBox.Show("RunTime (Start) " + elapsedTime);
                sw.Start();
            }

            // The clearing calls run before any DataBindings.Add below. Add throws an
            // ArgumentException when a control already has a binding on the same property, so
            // calling BindingForm a second time relies on this step coming first.
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbKøb);


            ToolLib.DbFunctionsAll.ClearBindingInControl(gb_alternative_no);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbSalg);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbSalgsPrisGruppe);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gb_SalgsPrisGruppe);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbSamlevare);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbSamlevarelist);


            ToolLib.DbFunctionsAll.ClearBindingInControl(gbStamData);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gb_inventory);

            ToolLib.DbFunctionsAll.ClearBindingInControl(gbStamDataKontrol);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbStamDataKøb);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbStamDataSalg);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbStamDataTold);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbVarianter);

            ToolLib.DbFunctionsAll.ClearBindingInControl(gb_supplier);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbRabat);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbLandaroPOS);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbMoreSettings);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbEksterneSys);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gb_stock_count);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gb_note);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbMPS);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbButtons);
            ToolLib.DbFunctionsAll.ClearBindingInControl(GbBin);


            // Grid DataBindings are cleared here too. The grids get their rows through
            // SetDataBinding at the end of the method.
            gridVareSalgPrisKode.DataBindings.Clear();
            grid_VareSalgPrisKode.DataBindings.Clear();
            gridSamlevare.DataBindings.Clear();
            grid_InvenTransactions.DataBindings.Clear();



            // Every binding from here down uses _bsVare. These editors follow the current item of
            // _bsVare and write edits back into that item's columns.
            eId.DataBindings.Add("Text", _bsVare, "Id");
            eVareNr.DataBindings.Add("Text", _bsVare, "VareNr");
            eQuickNr.DataBindings.Add("Text", _bsVare, "QuickNr");
            eVarenavn.DataBindings.Add("Text", _bsVare, "Navn");
            tbx_name.DataBindings.Add("Text", _bsVare, "name_02");
            eGruppe.DataBindings.Add("Value", _bsVare, "Gruppe");

            cb_item_statistics.DataBindings.Add("Value", _bsVare, "item_statistics_id");

            eBarcode.DataBindings.Add("Text", _bsVare, "Barcode");
            eBarcodeKoli.DataBindings.Add("Text", _bsVare, "BarcodeKolli");
            eVareMrk.DataBindings.Add("Text", _bsVare, "Varemrk");
            eBeskrivelse.DataBindings.Add("Text", _bsVare, "Beskrivelse");
            eNote.DataBindings.Add("Text", _bsVare, "note");
            rb_reg_calculate_this_item.DataBindings.Add("Value", _bsVare, "reg_calculate_this_item");

            eEnhedKøb.DataBindings.Add("Text", _bsVare, "Enhedkøb");
            eKollikøb.DataBindings.Add("Value", _bsVare, "Kollikøb");
            eFaktorkøb.DataBindings.Add("Value", _bsVare, "Faktorkøb");
            // Binding.ReadValue pushes the source value into the editor at once, instead of
            // waiting for the next position or list change. This matters for combo-style editors
            // whose displayed text depends on Value.
            eMomsKøb.DataBindings.Add("Value", _bsVare, "Kobsmomskode").ReadValue();


            eEnhedSalg.DataBindings.Add("Text", _bsVare, "Enhedsalg");
            eKollisalg.DataBindings.Add("Value", _bsVare, "Kollisalg");
            eFaktorsalg.DataBindings.Add("Value", _bsVare, "Faktorsalg");


            eMomsSalg.DataBindings.Add("Value", _bsVare, "Salgsmomskode").ReadValue();


            tbx_added_date.DataBindings.Add("Value", _bsVare, "c_date");
            tbx_last_changed_date.DataBindings.Add("Value", _bsVare, "m_date");

            // The true argument turns on formatting, so a non-bool column value goes through
            // Binding's conversion. The source column is updated when the control validates, not
            // on every click.
            eSletmark.DataBindings.Add("Checked", _bsVare, "Slettemarkeret", true, DataSourceUpdateMode.OnValidation);
            eLokation.DataBindings.Add("Value", _bsVare, "Lokation");
            cb_inven_position.DataBindings.Add("Value", _bsVare, "InvenPosition_id").ReadValue();

            eLagerkode.DataBindings.Add("Value", _bsVare, "LagerKode").ReadValue();


            eVareType.DataBindings.Add("Value", _bsVare, "VareType").ReadValue();


            //Bemærkning
            CbShowPopupRemarkSale.DataBindings.Add("Checked", _bsVare, "VisPopupBem", true, DataSourceUpdateMode.OnValidation);
            TbxRemarkSale.DataBindings.Add("Text", _bsVare, "PopupBem");
            CbShowPopupRemarkPurch.DataBindings.Add("Checked", _bsVare, "ShowPopupRemarkPurch", true, DataSourceUpdateMode.OnValidation);
            TbxRemarkPurch.DataBindings.Add("Text", _bsVare, "RemarkPurch");




            eToldPosition.DataBindings.Add("Text", _bsVare, "Toldposition");
            eSuplEnheder.DataBindings.Add("Value", _bsVare, "SupplerendeEnheder");

            eTransportmåde.DataBindings.Add("Value", _bsVare, "Transportmaade").ReadValue();
            

            tb_vaegt_pr_unit_1.DataBindings.Add("Value", _bsVare, "VaegtPrEnhed");
            tbx_excise_tax.DataBindings.Add("Value", _bsVare, "excise_tax");
            eOptaltAntal.DataBindings.Add("Text", _bsVare, "OptaltAntal");
            // formattingEnabled is passed as true so the date column's value is converted through
            // the binding's format and parse steps before it reaches the editor's Value.
            eOptaltDen.DataBindings.Add("Value", _bsVare, "OptaltDato", true);

            eStdSalg.DataBindings.Add("Value", _bsVare, "StdSalg");
            eStdAvance.DataBindings.Add("Value", _bsVare, "StdAvance");
            eCalcAvance.DataBindings.Add("Checked", _bsVare, "Avanceberegn", true, DataSourceUpdateMode.OnValidation);

            eAvanceMetode.DataBindings.Add("Value", _bsVare, "Kostmetode").ReadValue();


            eStdKost.DataBindings.Add("Value", _bsVare, "StdKost");
            eSidsteKost.DataBindings.Add("Value", _bsVare, "Sidstekost");
            eStdKostMore.DataBindings.Add("Value", _bsVare, "StdKostDiscount");

            tb_purchase_order_qty.DataBindings.Add("Value", _bsVare, "purchase_order_qty");

            // The editor on the general tab and tbx_alternative_no1 are both bound to
            // supplier_no1. Each shows the same value, and an edit in either writes to the same
            // column.
            tbx_alternative_no1_generelt.DataBindings.Add("Value", _bsVare, "supplier_no1").ReadValue();
            tbx_alternative_no1.DataBindings.Add("Value", _bsVare, "supplier_no1").ReadValue();
            tbx_alternative_no2.DataBindings.Add("Value", _bsVare, "supplier_no2").ReadValue();
            tbx_alternative_no3.DataBindings.Add("Value", _bsVare, "supplier_no3").ReadValue();
            tbx_alternative_no4.DataBindings.Add("Value", _bsVare, "supplier_no4").ReadValue();
            tbx_alternative_no5.DataBindings.Add("Value", _bsVare, "supplier_no5").ReadValue();
            tbx_alternative_no6.DataBindings.Add("Value", _bsVare, "supplier_no6").ReadValue();
            tbx_alternative_no7.DataBindings.Add("Value", _bsVare, "supplier_no7").ReadValue();
            tbx_alternative_no8.DataBindings.Add("Value", _bsVare, "supplier_no8").ReadValue();
            tbx_alternative_no9.DataBindings.Add("Value", _bsVare, "supplier_no9").ReadValue();
            tbx_alternative_no10.DataBindings.Add("Value", _bsVare, "supplier_no10").ReadValue();

            cbKostPrisModel.DataBindings.Add("Value", _bsVare, "KostPrisModel").ReadValue();


            cbRabatGruppe.DataBindings.Add("Value", _bsVare, "DiscountGroupId").ReadValue();

            cbAvanceGruppe.DataBindings.Add("Value", _bsVare, "AvanceGroupId").ReadValue();



            // These three editors duplicate the bindings of eStdSalg, eStdKost and eStdKostMore on
            // another tab. Both copies read and write the same columns.
            eStdSalg_generelt.DataBindings.Add("Value", _bsVare, "StdSalg");
            eStdKost_generelt.DataBindings.Add("Value", _bsVare, "StdKost");
            eStdKostMore_generelt.DataBindings.Add("Value", _bsVare, "StdKostDiscount");

            cbKreditorNr.DataBindings.Add("Value", _bsVare, "LevNr");
            rbIs_active.DataBindings.Add("Value", _bsVare, "is_active").ReadValue();

            rbIs_use_for_template.DataBindings.Add("Value", _bsVare, "use_for_template").ReadValue();
            rbShow_in_webshop.DataBindings.Add("Value", _bsVare, "show_in_webshop").ReadValue();
            rbShow_on_mobilapp.DataBindings.Add("Value", _bsVare, "show_on_mobilapp").ReadValue();

            eBatchnummer.DataBindings.Add("Value", _bsVare, "BatchKode").ReadValue();

            eSerieNummer.DataBindings.Add("Value", _bsVare, "SerieNrKode").ReadValue();

            rbShow_in_POS.DataBindings.Add("Value", _bsVare, "show_in_POS").ReadValue();
            rbNegativ_sale_POS.DataBindings.Add("Value", _bsVare, "negativ_sale_POS").ReadValue();

            rb_own_production.DataBindings.Add("Value", _bsVare, "own_production").ReadValue();

            if (isTimeTest)
            {
                sw.Stop();
                TimeSpan ts = sw.Elapsed;
                string elapsedTime = "#4 " + String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);
                MessageBox.Show("RunTime (Start) " + elapsedTime);
                sw.Start();
            }

            // These controls use _bs_entrie, a separate source. They follow that source's current
            // item, not the current product in _bsVare.
            tb_entrie_batch_no_counter.DataBindings.Add("Value", _bs_entrie, "batch_no_counter");

            tb_entrie_serie_no_counter.DataBindings.Add("Value", _bs_entrie, "serie_no_counter");


            cb_production_variant_categorie.DataBindings.Add("Value", _bs_entrie, "production_variant").ReadValue();

            // This is the only _bs_entrie binding on Text instead of Value. ReadValue fills the
            // text box immediately.
            tb_production_variant_name.DataBindings.Add("Text", _bs_entrie, "production_variant_item_name").ReadValue();




            //lookup

            gridVareSalgPrisKode.SetDataBinding(_bsVarePrisSalgPrisKoder, "");
            // An empty data member binds the grid to the binding source's own list. Filtering or
            // repositioning that source is what changes the grid's rows.
            grid_VareSalgPrisKode.SetDataBinding(_bs_VarePrisSalgPrisKoder, "");
            gridSamlevare.SetDataBinding(_bsSamleVare, "");

            grid_InvenTransactions.SetDataBinding(_bs_InvenTransactions, "");
            if (isTimeTest)
            {
                sw.Stop();
                TimeSpan ts = sw.Elapsed;
                string elapsedTime = "#5 " + String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);
                MessageBox.Show("RunTime (Start) " + elapsedTime);
                sw.Start();
            }
        }

       
        void Set_inventory_controls()
        {
            decimal inventory = 0;
            // Each cell is read by turning its Value into a string and parsing it with the current
            // culture. If parsing fails, for example on an empty string from a DBNull cell,
            // TryParse leaves the variable at 0. A null Value or a missing ActiveRow throws before
            // parsing.
            decimal.TryParse(gridVare_new.ActiveRow.Cells["inventory"].Value.ToString(), out inventory);

            decimal reserved = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["reserved"].Value.ToString(), out reserved);

            decimal ordered = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["ordered"].Value.ToString(), out ordered);

            decimal sales_line = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["sales_line"].Value.ToString(), out sales_line);

            decimal sales_work_line = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["sales_work_line"].Value.ToString(), out sales_work_line);

            decimal sales_project_line = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["sales_project_line"].Value.ToString(), out sales_project_line);

            decimal purch_line = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["purch_line"].Value.ToString(), out purch_line);

            decimal delivered = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["delivered"].Value.ToString(), out delivered);

            decimal received = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["received"].Value.ToString(), out received);


            decimal inventory_value = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["inventory_value"].Value.ToString(), out inventory_value);

            decimal delivered_value = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["delivered_value"].Value.ToString(), out delivered_value);

            decimal received_value = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["received_value"].Value.ToString(), out received_value);





            decimal mps_line = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["mps_line"].Value.ToString(), out mps_line);

            decimal mps_consumption = 0;
            decimal.TryParse(gridVare_new.ActiveRow.Cells["mps_consumption"].Value.ToString(), out mps_consumption);

            tbx_inventory.Value = inventory;
            // Reserved quantity is shown negated but subtracted as stored. For example, inventory
            // 100, reserved 30 and ordered 20 show as 100, -30 and 20, and the first total is 100
            // - 30 + 20 = 90.
            tbx_reserved.Value = reserved * -1;
            tbx_ordered.Value = ordered;
            decimal temp_dispo_01 = inventory - reserved + ordered;
            tbx_disponible_01.Value = temp_dispo_01;

            // All four demand lines are displayed with their sign flipped, and mps_consumption is
            // included with the sales lines.
            tbx_sales_line.Value = sales_line * -1;
            tbx_sales_work_line.Value = sales_work_line * -1;
            tbx_sales_project_line.Value = sales_project_line * -1;
            tbx_mps_consumption.Value = mps_consumption * -1;

            // The second total subtracts the sum of the four displayed (negated) demand values,
            // which amounts to adding the raw values. With sales_line -10, mps_consumption -5 and
            // the others 0, the displayed sum is 15, so 90 becomes 75.
            decimal temp_dispo_02 = temp_dispo_01 - ((sales_line + sales_work_line + sales_project_line + mps_consumption) * -1);
            tbx_disponible_02.Value = temp_dispo_02;

            tbx_purch_line.Value = purch_line;
            tbx_mps_line.Value = mps_line;

            // Purchase lines and MPS lines are added as stored to give the third total. With
            // purch_line 40 and mps_line 0, 75 becomes 115.
            decimal temp_dispo_03 = (temp_dispo_02 + purch_line + mps_line);
            tbx_disponible_03.Value = temp_dispo_03;



            // Delivered is shown negated, while received and all three value cells are shown
            // exactly as stored. None of these feed the availability totals above.
            tbx_delivered.Value = delivered * -1;
            tbx_received.Value = received;

            tbx_inventory_value.Value = inventory_value;
            tbx_delivered_value.Value = delivered_value;
            tbx_received_value.Value = received_value;
        }
    }
}
