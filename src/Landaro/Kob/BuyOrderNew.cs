/*
 * Holds the state of a purchase-order form and builds it. The state includes data tables, binding
 * sources, pricing and currency defaults, error lists and the chosen line, batch and serial codes.
 * The constructor lays out the designer controls and points the shared menu cache at the
 * application path. It then fixes the language prefix and stores the form type, creditor number
 * and bilag number from its arguments.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using SplashScreen;
using Landaro.Utilities;
using MenuToolLib;
using GlobalCacheAll;
using ToolLib;
using Landaro.Functions;
using System.Media;
using Landaro.Reports;
using Landaro.Parameters;

namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {
        #region Members
        private int BilagsNr;
        bool _loadFormOk = true;
        string fejlkonto = "";
        bool OkToBook = false;
        bool Rettelinje = false;
        int _currentrecord = 0;
        bool upd_line = true;
        decimal pris = 0.00M;
        decimal antal = 0.00M;
        decimal rabat = 0.00M;
        decimal ialt = 0.00M;
        decimal kurs = 100.00M;
        string kurs_label = "DKK";
        /// <summary>
        /// Field initializers run before the constructor body, so this reads
        /// GlobalVar.ActiveStdValuta when the form is created.
        /// </summary>
        string _kreditorValuta = GlobalVar.ActiveStdValuta; 
        int bilagstype = 0;
        public string _thisFormText = string.Empty;
        DataRelation _LineRelation;

        DataTable _dtKreditor = new DataTable();
        DataTable _dtBetaling = new DataTable();
        DataTable _dtRessource = new DataTable();
        DataTable _dtFinans = new DataTable();
        DataTable _dtKøbsPrisKode = new DataTable();
        DataTable _dtProjects = new DataTable();
        DataTable _dtOpgaver = new DataTable();

        DataTable _dt_inven_locations = new DataTable();
        DataTable _dt_inven_transact = new DataTable();
        DataTable _dt_inven_sum = new DataTable();
        DataTable _dt_dimesions = new DataTable();
        DataTable _dt_tax_code = new DataTable();
        
        DataTable _dtHoved = new DataTable();
        DataTable _dtLines = new DataTable();

        BindingSource _bsKreditor = new BindingSource();
        BindingSource _bsBetaling = new BindingSource();
        BindingSource _bsHoved = new BindingSource();
        BindingSource _bsLines = new BindingSource();

        DataSet _dsBilag = new DataSet();
        DataSet _dsLines = new DataSet();

        public CWaitFormSmall _runWaitForm;
        private Image _image_documents_exits;
        private Image _image_documents;

        /// <summary>
        /// These start as empty arrays, not null, so reading their length is always valid.
        /// </summary>
        private byte[] grid_display = new byte[] { };
        private byte[] df_grid_display = new byte[] { };

        UltraGridRow addedRow = null;

        string _beforeBilag = "";

        List<string> error_msg_sb = new List<string>();
        List<string> error_msg_pl = new List<string>();
        List<string> warning_msg = new List<string>();

        /// <summary>
        /// The rate starts at 100.00 and its decimal partner at 1.00, so both describe the same
        /// neutral rate until changed.
        /// </summary>
        decimal _valuta_Kurs = 100.00M;
        decimal _valuta_KursDecimal = 1.00M;
        string _valuta_label = GlobalVar.ActiveStdValuta;

        DataTable _dtValuta = new DataTable();

        string _VareNrBefore = "";

        DataTable _dtFakturaLineTypes = new DataTable();

        /// <summary>
        /// Enum fields set to 0 take the zero member of their enum type.
        /// </summary>
        FakturaLineTypes _FakturaLineTypes = 0;
        OrderFormType _OrderFormType = 0;

        /// <summary>
        /// -1 marks that no status has been assigned yet.
        /// </summary>
        int _currentStatus = -1;

        order_processing this_order_processing = 0;

        LagerBatch_SerieNrkoder _item_batch_no_code = 0;
        LagerBatch_SerieNrkoder _item_serie_no_code = 0;

        bool _product_active_if_not_active = false;

        string _this_kreditor_no = "";
        int _this_bilag_no = 0;
        #endregion Members

        #region Constructor
        public BuyOrderNew(OrderFormType _OrderFormTypeParm, string _kreditor_no_parm, int _bilag_nr)
        {
            InitializeComponent();

            // This copies the path from GlobalCache into GlobalCacheMenu before CreateTab runs
            // below.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // This writes to a shared singleton, so every other reader of LanguagePriFix sees "GB"
            // from now on.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // This is read after InitializeComponent, so it captures the designer-set caption.
            _thisFormText = this.Text;


            _OrderFormType = 0;
            _OrderFormType = _OrderFormTypeParm;

            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            // The creditor and bilag number are kept exactly as passed; the constructor does not
            // check them.
            this._this_kreditor_no = _kreditor_no_parm;
            this._this_bilag_no = _bilag_nr;

            // The local menu panel opens collapsed.
            local_menu_splitter.Collapsed = true;
        }
        #endregion Constructor
    }
}
