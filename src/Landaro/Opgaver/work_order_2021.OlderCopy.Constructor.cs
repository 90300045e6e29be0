/*
 * Builds the work order form by setting up its controls, a helper whose Idled event is routed to
 * assistant_Idled, the shared menu cache path and language, and the arguments that decide which
 * work order to load. A developer setting then picks either a multi-band grid with the parent work
 * order menu items shown, or a single-band grid with the list view tool and context menu hidden.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Opgaver {
    /// <summary>
    /// Faktura handling
    /// </summary>
    public partial class work_order_2021 : Form {
        #region Load Form

        /// <summary>
        /// Formens constructer.
        /// </summary>
        /// <param name="_bilagsNo">The work order number</param>
        /// <param name="_debitor_no_parm">The debitor for use in type relation</param>
        /// <param name="_auto_load_wo">Open up this form to a but not save it until something is changed</param>
        public work_order_2021(string type, string _bilagsNo, string _debitor_no_parm, bool _auto_load_wo) {
            InitializeComponent();

            Product_assistant = new Functions.TypeAssistant(600);
            Product_assistant.Idled += assistant_Idled;

            // add tab data from cache
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // The language prefix is set to GB each time this form is built, replacing any earlier
            // value.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            handletype = type;
            // A number that fails to parse leaves find_WO_no at 0, so "A12" gives 0.
            int.TryParse(_bilagsNo, out find_WO_no);
            auto_load_wo = _auto_load_wo;
            if (_debitor_no_parm != "")
                _debitor_no = _debitor_no_parm;
            else
                _debitor_no = string.Empty;

            

            // The tab is created under the form name without "_2021", so a name of work_order_2021
            // becomes work_order.
            MenuToolLib.MenuClass.CreateTab(this.Name.Replace("_2021", ""), ultraToolbarsManager1);


            if (Landaro.Parameters.developer_settings.Setting05) {
                GridViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
                ultraToolbarsManager1.Tools["listview"].SharedProps.Visible = true;

                context_menu_list.Items["SelectParentWorkOrder"].Visible = true;
                context_menu_list.Items["ChangeToParentWorkOrder"].Visible = true;
            }
            else {
                GridViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
                ultraToolbarsManager1.Tools["listview"].SharedProps.Visible = false;
                // The whole context menu is hidden here, so the two item flags below only matter
                // if the menu is shown again later.
                context_menu_list.Visible = false;

                context_menu_list.Items["SelectParentWorkOrder"].Visible = false;
                context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
            }
        }
        #endregion Load Form
    }
}
