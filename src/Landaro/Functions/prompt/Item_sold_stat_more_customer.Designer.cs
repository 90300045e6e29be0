using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions.prompt
{
    partial class Item_sold_stat_more_customer
    {
        private void GenContentGridResult()
        {
            //Loading Presentation
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

            #region Setup parameters

            bool discount = Cbx_WithDiscounts.Checked;
            DateTime.TryParse(Convert.ToString(Datetime_from_date.Value), out FromDate);
            DateTime.TryParse(Convert.ToString(Datetime_to_date.Value), out ToDate);

            Build_DataStartStopDates();

            #endregion

            // Find all Product Groups

            #region Fetch Product Groups

            _runWaitForm.settext1("Opretter liste fra valgte varegrupper");
            List<int> ProductGroupNoFilter = new List<int>();
            foreach (UltraGridRow dataRow in grid_varegruppe_all.Rows)
            {
                var makeThis = false;
                bool.TryParse(Convert.ToString(dataRow.Cells["MakeThis"].Value), out makeThis);
                if (makeThis)
                {
                    var no = 0;
                    int.TryParse(Convert.ToString(dataRow.Cells["GruppeNr"].Value), out no);
                    if (!ProductGroupNoFilter.Contains(no))
                        ProductGroupNoFilter.Add(no);
                }

            }

            #endregion


            // Find all ItemStatistics

            #region Fetch Item Statistic Groups

            _runWaitForm.settext1("Opretter liste fra valgte statistik grupper");
            List<int> ItemStatisticGroupFilter = new List<int>();
            foreach (UltraGridRow dataRow in grid_item_statistics.Rows)
            {
                var makeThis = false;
                bool.TryParse(Convert.ToString(dataRow.Cells["MakeThis"].Value), out makeThis);
                if (makeThis)
                {
                    var id = 0;
                    int.TryParse(Convert.ToString(dataRow.Cells["NameId"].Value), out id);
                    if (!ItemStatisticGroupFilter.Contains(id))
                        ItemStatisticGroupFilter.Add(id);
                }

            }

            #endregion

            // Find all Customer Groups

            #region Fetch Customers groups

            _runWaitForm.settext1("Opretter liste fra valgte debitorgrupper");

            List<int> CustomerGroups = new List<int>();
            foreach (UltraGridRow dataRow in grid_item_customer_groups.Rows)
            {
                var makeThis = false;
                bool.TryParse(Convert.ToString(dataRow.Cells["MakeThis"].Value), out makeThis);
                if (makeThis)
                {
                    var no = 0;
                    int.TryParse(Convert.ToString(dataRow.Cells["GruppeNr"].Value), out no);
                    if (!CustomerGroups.Contains(no))
                        CustomerGroups.Add(no);
                }

            }

            #endregion



            #region Fetch Customers

            List<string> customers = new List<string>();
            try
            {
                using (var db = new Utilities.EF.LandaroInventoryEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroInventoryEntities")))
                {
                    customers = db.Debitor.Where(w=> w.Company == Utilities.GlobalVar.ActiveId && CustomerGroups.Contains(w.Gruppe==null?0:(int)w.Gruppe)).Select(s => s.DebitorNr).ToList();
                }
            }
            catch
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                throw;
            }
            // Opened for one customer (CustomerNo): the statistics cover that customer only.
            if (!string.IsNullOrEmpty(CustomerNo))
                customers = new List<string> { CustomerNo };
                #endregion


            #region Fetching information

            bool FirstLine = true;
            using (Landaro.DAL.db_conn connection = new Landaro.DAL.db_conn())
            {
                try
                {
                    _runWaitForm.settext1("Beregner resultater");

                    #region Period

                    List<Utilities.Enities.inven_class.varegrp_item_statistics_report_extended> report_list =
                        new List<Utilities.Enities.inven_class.varegrp_item_statistics_report_extended>();

                    DataTable sales_data_table = new DataTable();


                    List<Utilities.Enities.inven_class.LoopData_item_statistics_report> Sales_list =
                        new List<Utilities.Enities.inven_class.LoopData_item_statistics_report>();

                    DataTable All_Sales_data_table = new DataTable();


                    List<Utilities.Enities.inven_class.LoopData_item_statistics_report> All_Sales_list =
                        new List<Utilities.Enities.inven_class.LoopData_item_statistics_report>();

                    if (Cbx_SalesCostprice.Checked || Cbx_SalesSalesprice.Checked)
                    {
                        sales_data_table =
                            Landaro.DAL.db_salgsbilag_func.get_faklin_item_sold_stat_extended_customer(FromDate,
                                ToDate,
                                ProductGroupNoFilter, ItemStatisticGroupFilter, connection.da);

                        Sales_list = Utilities.list_converter.make_item_statistics_report_list_from_table(
                            sales_data_table, discount);

                        All_Sales_data_table =
                        Landaro.DAL.db_salgsbilag_func.get_all_faklin_item_sold_stat_extended(FromDate, ToDate,
                            ProductGroupNoFilter, ItemStatisticGroupFilter, connection.da);

                        All_Sales_list = Utilities.list_converter.make_item_statistics_report_list_from_table(
                            All_Sales_data_table, discount);
                    }


                    #endregion


                    #region Year -1

                    DataTable sales_data_table_YearBefore = new DataTable();


                    List<Utilities.Enities.inven_class.LoopData_item_statistics_report> Sales_list_YearBefore =
                        new List<Utilities.Enities.inven_class.LoopData_item_statistics_report>();

                    DataTable All_Sales_data_table_YearBefore = new DataTable();


                    List<Utilities.Enities.inven_class.LoopData_item_statistics_report> All_Sales_list_YearBefore =
                        new List<Utilities.Enities.inven_class.LoopData_item_statistics_report>();

                    if (Cbx_SalesCostprice_YearBefore.Checked || Cbx_SalesSalesprice_YearBefore.Checked)
                    {
                        sales_data_table_YearBefore =
                            Landaro.DAL.db_salgsbilag_func.get_faklin_item_sold_stat_extended_customer(
                                FromDate.AddYears(-1), ToDate.AddYears(-1), ProductGroupNoFilter,
                                ItemStatisticGroupFilter, connection.da);

                        Sales_list_YearBefore =
                            Utilities.list_converter.make_item_statistics_report_list_from_table(
                                sales_data_table_YearBefore, discount);


                        All_Sales_data_table_YearBefore =
                            Landaro.DAL.db_salgsbilag_func.get_all_faklin_item_sold_stat_extended(
                                FromDate.AddYears(-1), ToDate.AddYears(-1), ProductGroupNoFilter,
                                ItemStatisticGroupFilter, connection.da);

                        All_Sales_list_YearBefore =
                                Utilities.list_converter.make_item_statistics_report_list_from_table(
                                All_Sales_data_table_YearBefore, discount);
                    }


                    #endregion


                    int counter = 0;
                    foreach (var customer in customers)
                    {
                        Utilities.wait_form.set_counter(++counter, customers.Count(), ref _runWaitForm,
                            "Opretter resultater for debitor ", "");
                        #region Begin

                        List<Utilities.Enities.inven_class.varegrp_item_statistics_report_extended> add_list =
                            new List<Utilities.Enities.inven_class.varegrp_item_statistics_report_extended>();

                        var customerNo = "";
                        var CurrentGroup = "";
                        var CurrentSubGroup = "";

                        var itemCounter = 0;

                        #endregion

                        #region Period

                        if (Cbx_SalesCostprice.Checked || Cbx_SalesSalesprice.Checked)
                        {
                            var Items = Sales_list.Where(w => w.CustomerNo == customer).ToList();
                            var FullItems = All_Sales_list.Where(w => w.CustomerNo == customer).ToList();
                            foreach (var Sales in Items)
                            {
                                Utilities.Enities.inven_class.varegrp_item_statistics_report_extended varegrp_item_statistics_report =
                                    new
                                        Utilities.Enities.inven_class.varegrp_item_statistics_report_extended();

                                varegrp_item_statistics_report.CustomerNo = Sales.CustomerNo;
                                varegrp_item_statistics_report.CustomerName = Sales.CustomerName;

                                varegrp_item_statistics_report.ProductNo = Sales.ProductNo;
                                varegrp_item_statistics_report.ProductName = Sales.ProductName;
                                varegrp_item_statistics_report.ProductGroup = Sales.ProductGroup;
                                varegrp_item_statistics_report.ProductSubGroup = Sales.ProductSubGroup;

                                varegrp_item_statistics_report.LineType = Sales.LineType;
                                varegrp_item_statistics_report.SalesQuantity_Period = Sales.Quantity;
                                varegrp_item_statistics_report.SalesAmountCostPrice_Period = Sales.CostPriceAmount;
                                if (discount)
                                    varegrp_item_statistics_report.SalesAmountSalesPrice_Period =
                                        Sales.SalesPriceAmountWithDiscount;
                                else
                                    varegrp_item_statistics_report.SalesAmountSalesPrice_Period =
                                        Sales.SalesPriceAmount;

                                var HistorySales = FullItems.Where(w => w.ProductNo == Sales.ProductNo).ToList();

                                if (HistorySales.Count > 0)
                                {
                                    #region Cost Price

                                    if (Cbx_SalesCostprice.Checked)
                                    {
                                        if (Cbx_Quarters.Checked)
                                        {
                                            //Quarter
                                            decimal? Quarter1Sales = HistorySales.Where(
                                                    w =>
                                                        w.ProductNo == Sales.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter1_start &&
                                                        w.Date <= _DataStartStopDates.Quarter1_end)
                                                .Sum(s => s.CostPriceAmount);
                                            if (Quarter1Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_1Quarter =
                                                    Quarter1Sales;


                                            decimal? Quarter2Sales = HistorySales.Where(
                                                    w =>
                                                        w.ProductNo == Sales.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter2_start &&
                                                        w.Date <= _DataStartStopDates.Quarter2_end)
                                                .Sum(s => s.CostPriceAmount);
                                            if (Quarter2Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_2Quarter =
                                                    Quarter2Sales;


                                            decimal? Quarter3Sales = HistorySales.Where(
                                                    w =>
                                                        w.ProductNo == Sales.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter3_start &&
                                                        w.Date <= _DataStartStopDates.Quarter3_end)
                                                .Sum(s => s.CostPriceAmount);
                                            if (Quarter3Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_3Quarter =
                                                    Quarter3Sales;


                                            decimal? Quarter4Sales = HistorySales.Where(
                                                    w =>
                                                        w.ProductNo == Sales.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter4_start &&
                                                        w.Date <= _DataStartStopDates.Quarter4_end)
                                                .Sum(s => s.CostPriceAmount);
                                            if (Quarter4Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_4Quarter =
                                                    Quarter4Sales;
                                        }

                                        //Months
                                        if (Cbx_Months.Checked)
                                        {
                                            decimal? Month1Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month1_start &&
                                                            w.Date <= _DataStartStopDates.Month1_end)
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month1Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_1Month =
                                                    Month1Sales;

                                            decimal? Month2Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month2_start &&
                                                            w.Date <= _DataStartStopDates.Month2_end)
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month2Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_2Month =
                                                    Month2Sales;

                                            decimal? Month3Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month3_start &&
                                                            w.Date <= _DataStartStopDates.Month3_end)
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month3Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_3Month =
                                                    Month3Sales;

                                            decimal? Month4Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month4_start &&
                                                            w.Date <= _DataStartStopDates.Month4_end)
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month4Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_4Month =
                                                    Month4Sales;

                                            decimal? Month5Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month5_start &&
                                                            w.Date <= _DataStartStopDates.Month5_end)
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month5Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_5Month =
                                                    Month5Sales;

                                            decimal? Month6Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month6_start &&
                                                            w.Date <= _DataStartStopDates.Month6_end)
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month6Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_6Month =
                                                    Month6Sales;

                                            decimal? Month7Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month7_start &&
                                                            w.Date <= _DataStartStopDates.Month7_end)
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month7Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_7Month =
                                                    Month7Sales;

                                            decimal? Month8Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month8_start &&
                                                            w.Date <= _DataStartStopDates.Month8_end)
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month8Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_8Month =
                                                    Month8Sales;

                                            decimal? Month9Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month9_start &&
                                                            w.Date <= _DataStartStopDates.Month9_end)
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month9Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_9Month =
                                                    Month9Sales;

                                            decimal? Month10Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month10_start &&
                                                            w.Date <= _DataStartStopDates.Month10_end)
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month10Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_10Month =
                                                    Month10Sales;

                                            decimal? Month11Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month11_start &&
                                                            w.Date <= _DataStartStopDates.Month11_end)
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month11Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_11Month =
                                                    Month11Sales;

                                            decimal? Month12Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month12_start &&
                                                            w.Date <= _DataStartStopDates.Month12_end)
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month12Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountCostPrice_12Month =
                                                    Month12Sales;
                                        }
                                    }

                                    #endregion


                                    #region Sales Price

                                    if (Cbx_SalesSalesprice.Checked)
                                    {
                                        if (Cbx_Quarters.Checked)
                                        {
                                            decimal? Quarter1Sales = HistorySales.Where(
                                                    w =>
                                                        w.ProductNo == Sales.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter1_start &&
                                                        w.Date <= _DataStartStopDates.Quarter1_end)
                                                .Sum(s => s.SalesPriceDisplay);
                                            if (Quarter1Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_1Quarter =
                                                    Quarter1Sales;

                                            decimal? Quarter2Sales = HistorySales.Where(
                                                    w =>
                                                        w.ProductNo == Sales.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter2_start &&
                                                        w.Date <= _DataStartStopDates.Quarter2_end)
                                                .Sum(s => s.SalesPriceDisplay);
                                            if (Quarter2Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_2Quarter =
                                                    Quarter2Sales;

                                            decimal? Quarter3Sales = HistorySales.Where(
                                                    w =>
                                                        w.ProductNo == Sales.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter3_start &&
                                                        w.Date <= _DataStartStopDates.Quarter3_end)
                                                .Sum(s => s.SalesPriceDisplay);
                                            if (Quarter3Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_3Quarter =
                                                    Quarter3Sales;

                                            decimal? Quarter4Sales = HistorySales.Where(
                                                    w =>
                                                        w.ProductNo == Sales.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter4_start &&
                                                        w.Date <= _DataStartStopDates.Quarter4_end)
                                                .Sum(s => s.SalesPriceDisplay);
                                            if (Quarter4Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_4Quarter =
                                                    Quarter4Sales;
                                        }

                                        if (Cbx_Months.Checked)
                                        {
                                            decimal? Month1Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month1_start &&
                                                            w.Date <= _DataStartStopDates.Month1_end)
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month1Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_1Month =
                                                    Month1Sales;

                                            decimal? Month2Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month2_start &&
                                                            w.Date <= _DataStartStopDates.Month2_end)
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month2Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_2Month =
                                                    Month2Sales;

                                            decimal? Month3Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month3_start &&
                                                            w.Date <= _DataStartStopDates.Month3_end)
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month3Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_3Month =
                                                    Month3Sales;

                                            decimal? Month4Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month4_start &&
                                                            w.Date <= _DataStartStopDates.Month4_end)
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month4Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_4Month =
                                                    Month4Sales;

                                            decimal? Month5Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month5_start &&
                                                            w.Date <= _DataStartStopDates.Month5_end)
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month5Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_5Month =
                                                    Month5Sales;

                                            decimal? Month6Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month6_start &&
                                                            w.Date <= _DataStartStopDates.Month6_end)
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month6Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_6Month =
                                                    Month6Sales;

                                            decimal? Month7Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month7_start &&
                                                            w.Date <= _DataStartStopDates.Month7_end)
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month7Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_7Month =
                                                    Month7Sales;

                                            decimal? Month8Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month8_start &&
                                                            w.Date <= _DataStartStopDates.Month8_end)
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month8Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_8Month =
                                                    Month8Sales;

                                            decimal? Month9Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month9_start &&
                                                            w.Date <= _DataStartStopDates.Month9_end)
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month9Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_9Month =
                                                    Month9Sales;

                                            decimal? Month10Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month10_start &&
                                                            w.Date <= _DataStartStopDates.Month10_end)
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month10Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_10Month =
                                                    Month10Sales;

                                            decimal? Month11Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month11_start &&
                                                            w.Date <= _DataStartStopDates.Month11_end)
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month11Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_11Month =
                                                    Month11Sales;

                                            decimal? Month12Sales =
                                                HistorySales.Where(
                                                        w =>
                                                            w.ProductNo == Sales.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month12_start &&
                                                            w.Date <= _DataStartStopDates.Month12_end)
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month12Sales != 0)
                                                varegrp_item_statistics_report.SalesAmountSalesPrice_12Month =
                                                    Month12Sales;
                                        }
                                    }

                                    #endregion
                                }


                                add_list.Add(varegrp_item_statistics_report);
                            }
                        }

                        #endregion


                        #region Last year

                        if (Cbx_SalesCostprice_YearBefore.Checked || Cbx_SalesSalesprice_YearBefore.Checked)
                        {
                            List<Utilities.Enities.inven_class.LoopData_item_statistics_report> Items_YearBefore =
                                Sales_list_YearBefore.Where(w => w.CustomerNo == customer).ToList();
                            List<Utilities.Enities.inven_class.LoopData_item_statistics_report> FullItems_YearBefore =
                                All_Sales_list_YearBefore.Where(w => w.CustomerNo == customer).ToList();

                            foreach (var Sales_YearBefore in Items_YearBefore)
                            {
                                Utilities.Enities.inven_class.varegrp_item_statistics_report_extended varegrp_item_statistics_report
                                    =
                                    new
                                        Utilities.Enities.inven_class.varegrp_item_statistics_report_extended();

                                var varegrp_item_statistics_report_temp = add_list.Where(
                                        w =>
                                            w.ProductNo ==
                                            Sales_YearBefore.ProductNo)
                                    .FirstOrDefault();
                                if (varegrp_item_statistics_report_temp != null)
                                {
                                    varegrp_item_statistics_report =
                                        varegrp_item_statistics_report_temp;
                                }
                                else
                                {
                                    varegrp_item_statistics_report.CustomerNo = Sales_YearBefore.CustomerNo;
                                    varegrp_item_statistics_report.CustomerName = Sales_YearBefore.CustomerName;
                                    varegrp_item_statistics_report.ProductNo = Sales_YearBefore.ProductNo;
                                    varegrp_item_statistics_report.ProductName = Sales_YearBefore.ProductName;
                                    varegrp_item_statistics_report.ProductGroup = Sales_YearBefore.ProductGroup;
                                    varegrp_item_statistics_report.ProductSubGroup =
                                        Sales_YearBefore.ProductSubGroup;
                                    varegrp_item_statistics_report.LineType = Sales_YearBefore.LineType;
                                }

                                varegrp_item_statistics_report.SalesQuantity_Period_YearBefore =
                                    Sales_YearBefore.Quantity;
                                varegrp_item_statistics_report.SalesAmountCostPrice_Period_YearBefore =
                                    Sales_YearBefore.CostPriceAmount;
                                if (discount)
                                    varegrp_item_statistics_report.SalesAmountSalesPrice_Period_YearBefore =
                                        Sales_YearBefore.SalesPriceAmountWithDiscount;
                                else
                                    varegrp_item_statistics_report.SalesAmountSalesPrice_Period_YearBefore =
                                        Sales_YearBefore.SalesPriceAmount;

                                List<Utilities.Enities.inven_class.LoopData_item_statistics_report>
                                    HistorySales_YearBefore = FullItems_YearBefore.Where(
                                        w =>
                                            w.ProductNo ==
                                            Sales_YearBefore.ProductNo)
                                    .ToList();

                                if (HistorySales_YearBefore.Count > 0)
                                {
                                    #region Cost Price

                                    if (Cbx_SalesCostprice_YearBefore.Checked)
                                    {
                                        if (Cbx_Quarters.Checked)
                                        {
                                            //Quarter
                                            decimal? Quarter1Sales = HistorySales_YearBefore.Where(
                                                    w =>
                                                        w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter1_start.AddYears(-1) &&
                                                        w.Date <= _DataStartStopDates.Quarter1_end.AddYears(-1))
                                                .Sum(s => s.CostPriceAmount);
                                            if (Quarter1Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_1Quarter_YearBefore =
                                                    Quarter1Sales;

                                            decimal? Quarter2Sales = HistorySales_YearBefore.Where(
                                                    w =>
                                                        w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter2_start.AddYears(-1) &&
                                                        w.Date <= _DataStartStopDates.Quarter2_end.AddYears(-1))
                                                .Sum(s => s.CostPriceAmount);
                                            if (Quarter2Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_2Quarter_YearBefore =
                                                    Quarter2Sales;


                                            decimal? Quarter3Sales = HistorySales_YearBefore.Where(
                                                    w =>
                                                        w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter3_start.AddYears(-1) &&
                                                        w.Date <= _DataStartStopDates.Quarter3_end.AddYears(-1))
                                                .Sum(s => s.CostPriceAmount);
                                            if (Quarter3Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_3Quarter_YearBefore =
                                                    Quarter3Sales;


                                            decimal? Quarter4Sales = HistorySales_YearBefore.Where(
                                                    w =>
                                                        w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter4_start.AddYears(-1) &&
                                                        w.Date <= _DataStartStopDates.Quarter4_end.AddYears(-1))
                                                .Sum(s => s.CostPriceAmount);
                                            if (Quarter4Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_4Quarter_YearBefore =
                                                    Quarter4Sales;
                                        }

                                        if (Cbx_Months.Checked)
                                        {
                                            decimal? Month1Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month1_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month1_end.AddYears(-1))
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month1Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_1Month_YearBefore =
                                                    Month1Sales;

                                            decimal? Month2Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month2_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month2_end.AddYears(-1))
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month2Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_2Month_YearBefore =
                                                    Month2Sales;

                                            decimal? Month3Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month3_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month3_end.AddYears(-1))
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month3Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_3Month_YearBefore =
                                                    Month3Sales;

                                            decimal? Month4Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month4_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month4_end.AddYears(-1))
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month4Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_4Month_YearBefore =
                                                    Month4Sales;

                                            decimal? Month5Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month5_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month5_end.AddYears(-1))
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month5Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_5Month_YearBefore =
                                                    Month5Sales;

                                            decimal? Month6Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month6_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month6_end.AddYears(-1))
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month6Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_6Month_YearBefore =
                                                    Month6Sales;

                                            decimal? Month7Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month7_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month7_end.AddYears(-1))
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month7Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_7Month_YearBefore =
                                                    Month7Sales;

                                            decimal? Month8Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month8_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month8_end.AddYears(-1))
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month8Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_8Month_YearBefore =
                                                    Month8Sales;

                                            decimal? Month9Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month9_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month9_end.AddYears(-1))
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month9Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_9Month_YearBefore =
                                                    Month9Sales;

                                            decimal? Month10Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month10_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month10_end.AddYears(-1))
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month10Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_10Month_YearBefore =
                                                    Month10Sales;

                                            decimal? Month11Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month11_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month11_end.AddYears(-1))
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month11Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_11Month_YearBefore =
                                                    Month11Sales;

                                            decimal? Month12Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month12_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month12_end.AddYears(-1))
                                                    .Sum(s => s.CostPriceAmount);
                                            if (Month12Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountCostPrice_12Month_YearBefore =
                                                    Month12Sales;
                                        }
                                    }

                                    #endregion

                                    #region Sales Price

                                    if (Cbx_SalesSalesprice_YearBefore.Checked)
                                    {
                                        if (Cbx_Quarters.Checked)
                                        {
                                            decimal? Quarter1Sales = HistorySales_YearBefore.Where(
                                                    w =>
                                                        w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter1_start.AddYears(-1) &&
                                                        w.Date <= _DataStartStopDates.Quarter1_end.AddYears(-1))
                                                .Sum(s => s.SalesPriceDisplay);
                                            if (Quarter1Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_1Quarter_YearBefore =
                                                    Quarter1Sales;

                                            decimal? Quarter2Sales = HistorySales_YearBefore.Where(
                                                    w =>
                                                        w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter2_start.AddYears(-1) &&
                                                        w.Date <= _DataStartStopDates.Quarter2_end.AddYears(-1))
                                                .Sum(s => s.SalesPriceDisplay);
                                            if (Quarter2Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_2Quarter_YearBefore =
                                                    Quarter2Sales;

                                            decimal? Quarter3Sales = HistorySales_YearBefore.Where(
                                                    w =>
                                                        w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter3_start.AddYears(-1) &&
                                                        w.Date <= _DataStartStopDates.Quarter3_end.AddYears(-1))
                                                .Sum(s => s.SalesPriceDisplay);
                                            if (Quarter3Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_3Quarter_YearBefore =
                                                    Quarter3Sales;

                                            decimal? Quarter4Sales = HistorySales_YearBefore.Where(
                                                    w =>
                                                        w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                        _DataStartStopDates.Quarter4_start.AddYears(-1) &&
                                                        w.Date <= _DataStartStopDates.Quarter4_end.AddYears(-1))
                                                .Sum(s => s.SalesPriceDisplay);
                                            if (Quarter4Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_4Quarter_YearBefore =
                                                    Quarter4Sales;
                                        }

                                        if (Cbx_Months.Checked)
                                        {
                                            decimal? Month1Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month1_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month1_end.AddYears(-1))
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month1Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_1Month_YearBefore =
                                                    Month1Sales;

                                            decimal? Month2Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month2_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month2_end.AddYears(-1))
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month2Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_2Month_YearBefore =
                                                    Month2Sales;

                                            decimal? Month3Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month3_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month3_end.AddYears(-1))
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month3Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_3Month_YearBefore =
                                                    Month3Sales;

                                            decimal? Month4Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month4_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month4_end.AddYears(-1))
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month4Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_4Month_YearBefore =
                                                    Month4Sales;

                                            decimal? Month5Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month5_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month5_end.AddYears(-1))
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month5Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_5Month_YearBefore =
                                                    Month5Sales;

                                            decimal? Month6Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month6_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month6_end.AddYears(-1))
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month6Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_6Month_YearBefore =
                                                    Month6Sales;

                                            decimal? Month7Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month7_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month7_end.AddYears(-1))
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month7Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_7Month_YearBefore =
                                                    Month7Sales;

                                            decimal? Month8Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month8_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month8_end.AddYears(-1))
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month8Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_8Month_YearBefore =
                                                    Month8Sales;

                                            decimal? Month9Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month9_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month9_end.AddYears(-1))
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month9Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_9Month_YearBefore =
                                                    Month9Sales;

                                            decimal? Month10Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month10_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month10_end.AddYears(-1))
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month10Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_10Month_YearBefore =
                                                    Month10Sales;

                                            decimal? Month11Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month11_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month11_end.AddYears(-1))
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month11Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_11Month_YearBefore =
                                                    Month11Sales;

                                            decimal? Month12Sales =
                                                HistorySales_YearBefore
                                                    .Where(
                                                        w =>
                                                            w.ProductNo == Sales_YearBefore.ProductNo && w.Date >=
                                                            _DataStartStopDates.Month12_start.AddYears(-1) &&
                                                            w.Date <= _DataStartStopDates.Month12_end.AddYears(-1))
                                                    .Sum(s => s.SalesPriceDisplay);
                                            if (Month12Sales != 0)
                                                varegrp_item_statistics_report
                                                        .SalesAmountSalesPrice_12Month_YearBefore =
                                                    Month12Sales;
                                        }
                                    }

                                    #endregion
                                }


                                if (varegrp_item_statistics_report_temp == null)
                                    add_list.Add(varegrp_item_statistics_report);
                            }
                        }

                        #endregion


                        #region last

                        customerNo = "";
                        CurrentGroup = "";
                        CurrentSubGroup = "";

                        itemCounter = 0;

                        if (add_list.Count() != 0 && !FirstLine)
                            report_list.Add(AddEmptyLine());

                        foreach (
                            Utilities.Enities.inven_class.varegrp_item_statistics_report_extended
                                varegrp_item_statistics_report_loop in
                                add_list.OrderBy(ob => ob.ProductGroup)
                                    .ThenBy(tb => tb.ProductSubGroup)
                                    .ThenBy(tb => tb.ProductNo))
                        {
                            FirstLine = false;

                            #region Add Customer Headers

                            if (customerNo != varegrp_item_statistics_report_loop.CustomerNo)
                            {
                                report_list.Add(AddCustomerHeader(varegrp_item_statistics_report_loop.CustomerNo,
                                    varegrp_item_statistics_report_loop.CustomerName));
                                customerNo = varegrp_item_statistics_report_loop.CustomerNo;
                            }

                            #endregion

                            itemCounter = itemCounter + 1;

                            int temp;
                            int.TryParse(varegrp_item_statistics_report_loop.ProductSubGroup, out temp);

                            #region Add Group Headers

                            if (CurrentGroup != varegrp_item_statistics_report_loop.ProductGroup)
                            {
                                if (!string.IsNullOrEmpty(CurrentGroup))
                                {
                                    if (!string.IsNullOrEmpty(CurrentSubGroup))
                                        report_list.Add(AddSubGroupTotal(add_list, CurrentGroup, CurrentSubGroup));
                                }

                                report_list.Add(AddGroupHeader(varegrp_item_statistics_report_loop.ProductGroup));
                                CurrentGroup = varegrp_item_statistics_report_loop.ProductGroup;
                                CurrentSubGroup = varegrp_item_statistics_report_loop.ProductSubGroup;
                            }

                            #endregion

                            #region Add Subgroup headers

                            if (CurrentSubGroup != varegrp_item_statistics_report_loop.ProductSubGroup && temp != 0)
                            {
                                if (!string.IsNullOrEmpty(CurrentSubGroup))
                                    report_list.Add(AddSubGroupTotal(add_list, CurrentGroup, CurrentSubGroup));

                                report_list.Add(AddSubGroupHeader(varegrp_item_statistics_report_loop.ProductGroup,
                                    varegrp_item_statistics_report_loop.ProductSubGroup));
                                CurrentGroup = varegrp_item_statistics_report_loop.ProductGroup;
                                CurrentSubGroup = varegrp_item_statistics_report_loop.ProductSubGroup;
                            }

                            #endregion

                            report_list.Add(AddProductLine(varegrp_item_statistics_report_loop));


                            #region Sum up Subgroup total/Customertotal

                            if (itemCounter == add_list.Count)
                            {
                                if (!string.IsNullOrEmpty(CurrentSubGroup))
                                    CurrentSubGroup = varegrp_item_statistics_report_loop.ProductSubGroup;
                                report_list.Add(AddSubGroupTotal(add_list, CurrentGroup, CurrentSubGroup));
                                report_list.Add(AddCustomerTotal(add_list));
                            }

                            #endregion
                        }

                        #endregion
                    }

                    GridResult.DataSource = null;
                    GridResult.SetDataBinding(report_list, "");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            #endregion

            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }
    }
}
