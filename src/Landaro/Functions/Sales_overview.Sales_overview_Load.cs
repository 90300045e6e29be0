/*
 * Sets up the form's state and starts its single load. The constructor stores which document to
 * show, sets the two option controls from their defaults and hooks the Load event. Load runs
 * GetData once for the stored type. GetData, in the other part of the class, fills the tables and
 * sum fields declared here. SumCostPrise and add_columns hand their work to realized_values_AO.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Landaro.Utilities;

using SplashScreen;

namespace Landaro.Functions
{
    public partial class Sales_overview : Form
    {
        private System.ComponentModel.IContainer components = null;

        public CWaitFormSmall _runWaitForm;

        // Hvad der vises: type, bilagsnr., bilagstype og fakturahoved-id
        private ShowDBType _showThisType;
        private int _showThisBilagNo;
        private int _showThisBilagType;
        private int FakHvd_id;

        private CostPriceFrom _costPriceFrom = CostPriceFrom.VareKøbsPris;
        private bool _checkVareType = false;
        public bool _checkVareTypeFejl = false;

        /// <summary>
        /// Starting with empty tables rather than null lets GetData's Rows.Count check on the
        /// update table work on the first load.
        /// </summary>
        private DataTable _dtHoved = new DataTable();
        private DataTable _dtLinjer = new DataTable();
        private DataTable _dtLinjerCopy = new DataTable();
        private DataTable _dtLinjerUpdate = new DataTable();
        private DataTable _dtHoved_sales_open = new DataTable();
        private DataTable _dtLinjer_sales_open = new DataTable();

        private decimal _sumCostPrice_total = 0.00M;
        private decimal _sumSalesPrice_total = 0.00M;
        private decimal _sumCostPrice_material = 0.00M;
        private decimal _sumSalesPrice_material = 0.00M;
        private decimal _sumCostPrice_service = 0.00M;
        private decimal _sumSalesPrice_service = 0.00M;
        private decimal _sumCostPrice_hours = 0.00M;
        private decimal _sumSalesPrice_hours = 0.00M;

        public Sales_overview(ShowDBType _showType, int _bilagsNr, int _bilagsType, int _fakHvd_id)
        {
            InitializeComponent();

            _showThisType = _showType;
            _showThisBilagNo = _bilagsNr;
            _showThisBilagType = _bilagsType;
            FakHvd_id = _fakHvd_id;

            // The index is the enum's integer value, so it matches only while the combo box items
            // follow CostPriceFrom's value order.
            cbCostPriceFrom.SelectedIndex = (int)_costPriceFrom;
            cbCheckVareTyper.Checked = _checkVareType;

            // GetData runs on Load, after the constructor has stored the document fields it reads.
            this.Load += new EventHandler(Sales_overview_Load);
        }

        private void Sales_overview_Load(object sender, EventArgs e)
        {
            GetData(_showThisType);
        }

        /// <summary>
        /// Sætter kost, DB og DG på linjerne (se realized_values_AO.SumCostPrise) og returnerer tabellen.
        /// </summary>
        public static DataTable SumCostPrise(DataTable _dt, CostPriceFrom _costPriceFrom, bool _checkVareType, bool _checkVareTypeFejl, int _showThisBilagType, ShowDBType _showThisType = ShowDBType.tmp)
        {
            realized_values_AO.SumCostPrise(_dt, _costPriceFrom, _checkVareType, _checkVareTypeFejl);
            // Returns the same table instance that was passed in, not a copy.
            return _dt;
        }

        private void add_columns(DataTable _dt)
        {
            realized_values_AO.add_columns(_dt);
        }
    }
}
