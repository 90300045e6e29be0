/*
 * A Windows Forms dialog for choosing batch numbers, or batch and serial numbers, for one item on
 * a temporary sales line. The constructor stores the line's item, quantity, ids and existing
 * number strings, then decides on batch-only mode, which hides every serial-number control and
 * keeps the quantity as a decimal. On Load the header labels are set, get_data is called, and the
 * counts of the two chosen-to-line lists become the done counters before both count displays
 * refresh. On Shown the dialog closes at once if the item is flagged as held by another user. F6
 * and F7 act as the OK and Cancel buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinForm;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.Utilities.ModuleClasses;
using static Landaro.Utilities.Enities.inven_class;
using inven_serie_no_closed = Landaro.Utilities.EF.inven_serie_no_closed;
using Functions_class = Landaro.Utilities.ModuleClasses.Functions;
using Landaro.Utilities.Enities.DbOptions.HardwareUnits;
using Landaro.DAL;
using Landaro.DAL.Models;
using Landaro.DAL.Classes.multiple_db;
using Landaro.DAL.Enities.Multiple_DB;

namespace Landaro.Functions {
    public partial class batch_serie_no_choose_form : Form {
        #region Controls
        private Infragistics.Win.ValueList v_batch_seriel_line_module_type;
        private Infragistics.Win.ValueList v_batch_seriel_line_type;
        private UltraFormManager ultraFormManager1;
        private UltraPanel batch_serie_no_choose_form_Fill_Panel;
        private UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Left;
        private UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Right;
        private UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Top;
        private UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Bottom;
        private UltraPanel panel_bund;
        private UltraButton buCancel;
        private UltraButton buOk;
        private UltraPanel panel_left;
        private UltraPanel panel_right;
        public UltraGrid grid_serie_no_choosed_line;
        private UltraPanel panal_top_choosed;
        private UltraButton bu_batch_no_remove;
        private UltraButton bu_serie_no_remove;
        public UltraTextEditor tb_batch_no_choosed;
        public System.Windows.Forms.Label l_batch_no_choosed;
        public System.Windows.Forms.Label l_serie_no_remove;
        public System.Windows.Forms.Label l_batch_and_serie_no_choosed;
        private UltraPanel panal_top_choose_from;
        private UltraButton bu_batch_no_add;
        private UltraButton bu_serie_no_add;
        public System.Windows.Forms.Label l_serie_choosed_count;
        public System.Windows.Forms.Label l_batch_no_max;
        public UltraTextEditor tb_batch_no;
        public System.Windows.Forms.Label l_choose_batch_no;
        public System.Windows.Forms.Label l_serie_no_max;
        public UltraTextEditor tb_serie_no;
        public System.Windows.Forms.Label l_choose_serie_no;
        public System.Windows.Forms.Label l_batch_and_serie_no_choose_from;
        public UltraGrid grid_batch_no_choose_from;
        public UltraGrid grid_serie_no_choose_from;
        public System.Windows.Forms.Label l_batch_choosed_count;
        public System.Windows.Forms.Label l_choose_serie_no_bu;
        public System.Windows.Forms.Label l_choose_batch_no_bu;
        public System.Windows.Forms.Label l_remove_batch_no_bu;
        public System.Windows.Forms.Label l_remove_serie_no_bu;
        #endregion

        #region Class var
        private string _item_no = "";
        private string _item_name = "";
        private int _quantity_int = 0;
        /// <summary>
        /// Sign multiplier for batch quantities: the constructor sets it to -1 when the line
        /// quantity is negative and to 1 otherwise.
        /// </summary>
        private int _quantity_batch_int = 1;
        private decimal _quantity_decimal = 0.00m;
        private decimal _quantity_batch_decimal = 0.00m;
        private string _batch_no_from_line_string = "";
        /// <summary>
        /// The "|" default survives only with the parameterless constructor, because the full
        /// constructor turns a null or empty argument into "".
        /// </summary>
        private string _serie_no_from_line_string = "|";
        private int _sales_tmp_hvd_id = 0;
        private int _sales_tmp_line_id = 0;
        private int _sales_tmp_no = 0;
        private LagerBatch_SerieNrkoder _item_batch_no_code = LagerBatch_SerieNrkoder.Ingen;
        private LagerBatch_SerieNrkoder _item_serie_no_code = LagerBatch_SerieNrkoder.Ingen;
        private MainModuls _call_from_module = MainModuls.None;
        /// <summary>
        /// Both done counters are filled in Load from the counts of list_serie_no_choosed_to_line
        /// and list_batch_no_choosed_to_line, after get_data has run.
        /// </summary>
        private int _quantity_serie_int_done = 0;
        private int _quantity_batch_int_done = 0;
        private List<string> _serie_no_list_tmp = new List<string>();
        private int pick_serie_no_from_list_index = -1;
        private int pick_batch_no_from_list_index = -1;
        private List<inven_serie_no> list_batch_serie_no_all = new List<inven_serie_no>();
        private List<inven_serie_no> list_batch_no_choose_from = new List<inven_serie_no>();
        private List<inven_serie_no> list_serie_no_choose_from = new List<inven_serie_no>();

        public List<inven_serie_no> list_batch_no_choosed_to_line = new List<inven_serie_no>();
        public List<inven_serie_no> list_batch_no_choosed_to_line_removed = new List<inven_serie_no>();
        public List<inven_serie_no> list_batch_no_choosed_to_line_more = new List<inven_serie_no>();
        public List<inven_serie_no> list_batch_no_choosed_to_line_more_removed = new List<inven_serie_no>();
        public List<inven_serie_no> list_serie_no_choosed_to_line = new List<inven_serie_no>();
        public List<inven_serie_no> list_serie_no_choosed_to_line_removed = new List<inven_serie_no>();
        /// <summary>
        /// Shown checks this list together with _closed_by_another_user and reads the item number
        /// and user name from its first entry.
        /// </summary>
        public List<inven_serie_no_closed> list_inven_serie_no_closed = new List<inven_serie_no_closed>();
        private bool data_remove = false;

        public bool _closed_by_another_user = false;
        /// <summary>
        /// Set only in the full constructor: true when the item has a batch code but its serial
        /// code is Ingen.
        /// </summary>
        private bool _batch_only = false;
        private System.ComponentModel.IContainer components = null;
        #endregion
        
        /// <summary>
        /// Runs only InitializeComponent, so every field keeps its declared default: _batch_only is
        /// false, the quantities are zero and no serial control is hidden.
        /// </summary>
        public batch_serie_no_choose_form()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The quantity comes in as a decimal but is stored both truncated to an int and, in
        /// batch-only mode, as the full decimal value.
        /// </summary>
        public batch_serie_no_choose_form(MainModuls _call_from_module_parm, string _item_no_parm, string _item_name_parm, decimal _quantity_int_parm, int _sales_tmp_hvd_id_parm, int _sales_tmp_line_id_parm, int _sales_tmp_no_parm, string _batch_no_from_line_string_parm, string _serie_no_from_line_string_parm, LagerBatch_SerieNrkoder _item_batch_no_code_parm, LagerBatch_SerieNrkoder _item_serie_no_code_parm)
        {
            InitializeComponent();

            _call_from_module = _call_from_module_parm;
            _item_no = _item_no_parm;
            _item_name = _item_name_parm;
            // The cast truncates toward zero, so 2.7 becomes 2 and -2.7 becomes -2.
            _quantity_int = (int)_quantity_int_parm;

            // A quantity of -3 gives -1 here and a quantity of 0 gives 1, so only a negative line
            // quantity flips the sign.
            if (_quantity_int < 0) _quantity_batch_int = -1; else _quantity_batch_int = 1;

            // Null is turned into "" so later string work on these values does not have to handle
            // null.
            _serie_no_from_line_string = (string.IsNullOrEmpty(_serie_no_from_line_string_parm)) ? "" : _serie_no_from_line_string_parm;
            _batch_no_from_line_string = (string.IsNullOrEmpty(_batch_no_from_line_string_parm)) ? "" : _batch_no_from_line_string_parm;
            _sales_tmp_hvd_id = _sales_tmp_hvd_id_parm;
            _sales_tmp_line_id = _sales_tmp_line_id_parm;
            _sales_tmp_no = _sales_tmp_no_parm;
            _item_batch_no_code = _item_batch_no_code_parm;
            _item_serie_no_code = _item_serie_no_code_parm;

            _quantity_decimal = 0.00m;
            _quantity_batch_decimal = 0.00m;

            #region Switch batch only
            // Batch-only mode needs both conditions, so an item with only a serial code, or with
            // both codes, takes the else branch.
            if (_item_batch_no_code != LagerBatch_SerieNrkoder.Ingen && _item_serie_no_code == LagerBatch_SerieNrkoder.Ingen)
            {
                _batch_only = true;
                // A batch quantity can be fractional, so the untruncated parameter is kept here:
                // 2.7 stays 2.7 instead of the truncated 2.
                _quantity_decimal = _quantity_int_parm;
                _quantity_batch_decimal = _quantity_int_parm;
                ((Control)grid_serie_no_choose_from).Enabled = false;
                ((Control)grid_serie_no_choose_from).Visible = false;
                ((Control)grid_batch_no_choose_from).Dock = System.Windows.Forms.DockStyle.Fill;
                ((Control)grid_serie_no_choosed_line).Enabled = false;
                ((Control)grid_serie_no_choosed_line).Visible = false;
                // Every serial-number grid, label, text box and button is hidden, and the batch
                // grid fills the freed space, so only batch choices can be made.
                l_choose_serie_no.Visible = false;
                l_serie_no_max.Visible = false;
                l_serie_choosed_count.Visible = false;
                l_choose_serie_no_bu.Visible = false;
                ((Control)tb_serie_no).Enabled = false;
                ((Control)tb_serie_no).Visible = false;
                ((Control)bu_serie_no_add).Enabled = false;
                ((Control)bu_serie_no_add).Visible = false;
                l_remove_serie_no_bu.Visible = false;
                l_serie_no_remove.Visible = false;
                ((Control)bu_serie_no_remove).Enabled = false;
                ((Control)bu_serie_no_remove).Visible = false;
            }
            else
            {
                _batch_only = false;
                // With serial numbers the quantity counts whole units, so the truncated int is
                // used and each batch step is 1.00.
                _quantity_decimal = (decimal)_quantity_int;
                _quantity_batch_decimal = 1.00m;
            }
            #endregion
            _serie_no_list_tmp = new List<string>();
        }

        private void batch_serie_no_choose_form_Load(object sender, EventArgs e) {

            // Lets the form see key presses before the focused control does, which KeyDown needs
            // in order to catch Enter, F6 and F7.
            KeyPreview = true;

            // The header shows the item number and name, and its wording depends on batch-only
            // mode.
            if (!_batch_only) l_batch_and_serie_no_choose_from.Text = "Batch- Serie- numre [ " + _item_no + " | " + _item_name + " ]";
            else if (_batch_only) l_batch_and_serie_no_choose_from.Text = "Batch nummer [ " + _item_no + " | " + _item_name + " ]";
            
            if (!_batch_only) l_batch_and_serie_no_choosed.Text = "Valgte ( Batch- Serie- numre )";
            else if (_batch_only) l_batch_and_serie_no_choosed.Text = "Valgt ( Batch nummmer )";

            // The done counts below are read only after this call, so they match the
            // chosen-to-line lists as they stand once get_data has run.
            get_data();

            // Counts the chosen entries, not their quantities, so a batch entry of any size adds
            // 1.
            _quantity_batch_int_done = list_batch_no_choosed_to_line.Count();
            _quantity_serie_int_done = list_serie_no_choosed_to_line.Count();

            display_batch_no_count();
            display_serie_no_count();

        }

        private void batch_serie_no_choose_form_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is marked handled so it does not trigger a default action; F6 clicks OK and F7
            // clicks Cancel through PerformClick, which runs the same handlers as a mouse click.
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter)) e.Handled = true;
            else if (e.KeyCode.Equals(Keys.F6)) buOk.PerformClick();
            else if (e.KeyCode.Equals(Keys.F7)) buCancel.PerformClick();
        }

        private void batch_serie_no_choose_form_Shown(object sender, EventArgs e) {

            // Both the non-empty list and the flag are needed, and only the first entry is shown
            // in the message.
            if (list_inven_serie_no_closed.Count() > 0 && _closed_by_another_user) { 
                // Trim removes padding around the stored user name before it is shown in the
                // message.
                MessageBoxLandaroUtil.Show("Information", list_inven_serie_no_closed[0].item_no + " er åben ved en anden bruger ( " + list_inven_serie_no_closed[0].closed_by_user.Trim() + " )" + "\n" +  "\n" + "Vent og prøv igen senere!", MessageBoxButtons.OK, MessageBoxIcon.Information);        
                // Closing in Shown rather than Load lets the form appear long enough to show the
                // message first.
                Close();
            }
        }

    }
}
