/*
 * Runs a dialog where the user types a batch number and adds serial numbers one at a time to a
 * grid, with a running count against an expected quantity. The constructors only store their
 * arguments in fields. Load then turns those fields into the serial list, fills the batch box and
 * locks the form when _is_archive is set. buSave_Click appends the serial box text to
 * _serie_no_list and rebinds the grid, and grid_batch_serie_no_InitializeLayout lays out the
 * delete, edit and serial columns. KeyDown is reached first because Load sets KeyPreview, and it
 * maps F3 and Enter to saving or moving focus, and F6 and F7 to the OK and Cancel buttons.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro;
using Landaro.Parameters;

namespace Landaro.Functions
{
    public partial class batch_serie_no_create : Form
    {
        /// <summary>
        /// Both enum fields start at the '_' member, and only the last two constructors replace
        /// them with their arguments.
        /// </summary>
        inven_batch_or_seriel_no_type _inven_batch_or_seriel_no_type = inven_batch_or_seriel_no_type._;
        inven_batch_or_seriel_no_from _inven_batch_or_seriel_no_from = inven_batch_or_seriel_no_from._;

        string _vare_nummer = "";
        decimal _antal_line = 0.00M;
        int _current_id = -1;
        int _current_head_id = -1;
        int _antal_line_int = 0;
        int _bilagsnr = 0;
        bool _create_from_sale = false;
        string _deb_no = "";
        string _batch_no_sales_created = "";
        public int _return_value_create = 0;
        public string _batch_no = "";
        public string _serie_no = "";
        public int _quantity_int = 0;
        public bool _is_archive = false;
        /// <summary>
        /// _serie_no_list is the list the grid is bound to and grows with each saved entry.
        /// _batch_no_list gets exactly one element in Load.
        /// </summary>
        public List<string> _batch_no_list = new List<string>();
        public List<string> _serie_no_list = new List<string>();

        /// <summary>
        /// Copies the item, batch, serial, quantity and archive arguments into fields. The last
        /// argument is not stored here, and _antal_line keeps 0 unless the next constructor sets
        /// it.
        /// </summary>
        public batch_serie_no_create(string _vare_nummer_parm, string _batch_no_parm, string _serie_no_parm, int _quantity_int_parm, bool _is_archive_parm, Landaro.Utilities.inven_batch_or_seriel_no_from _inven_batch_or_seriel_no_from_parm)
        {
            InitializeComponent();
            _inven_batch_or_seriel_no_type = inven_batch_or_seriel_no_type._;
            _vare_nummer = _vare_nummer_parm;
            _batch_no = _batch_no_parm;
            _serie_no = _serie_no_parm;
            _quantity_int = _quantity_int_parm;
            _is_archive = _is_archive_parm;
        }

        /// <summary>
        /// Chains to the constructor above for every shared field, then adds only the decimal line
        /// quantity.
        /// </summary>
        public batch_serie_no_create(string _vare_nummer_parm, string _batch_no_parm, string _serie_no_parm, int _quantity_int_parm, decimal _antal_line_parm, bool _is_archive_parm, Landaro.Utilities.inven_batch_or_seriel_no_from _inven_batch_or_seriel_no_from_parm)
            : this(_vare_nummer_parm, _batch_no_parm, _serie_no_parm, _quantity_int_parm, _is_archive_parm, _inven_batch_or_seriel_no_from_parm)
        {
            _antal_line = _antal_line_parm;
        }

        /// <summary>
        /// Builds the form for a given type and origin with line and head ids. _batch_no, _serie_no
        /// and _quantity_int keep their empty or zero defaults, so Load starts with an empty grid,
        /// a blank batch box and a zero count.
        /// </summary>
        public batch_serie_no_create(inven_batch_or_seriel_no_type _inven_batch_or_seriel_no_type_parm, decimal _antal_line_parm, int _current_id_parm, int _current_head_id_parm, inven_batch_or_seriel_no_from _inven_batch_or_seriel_no_from_parm)
        {
            InitializeComponent();
            _inven_batch_or_seriel_no_type = inven_batch_or_seriel_no_type._;
            _inven_batch_or_seriel_no_type = _inven_batch_or_seriel_no_type_parm;
            _antal_line = _antal_line_parm;
            _inven_batch_or_seriel_no_from = inven_batch_or_seriel_no_from._;
            _inven_batch_or_seriel_no_from = _inven_batch_or_seriel_no_from_parm;
            _current_id = _current_id_parm;
            _current_head_id = _current_head_id_parm;
            _create_from_sale = false;
            _vare_nummer = "";
            _antal_line_int = 0;
            _batch_no_sales_created = "";
        }

        /// <summary>
        /// Same as the constructor above, but also stores the sale flag, item number, integer
        /// quantity and batch number. The batch number goes to _batch_no_sales_created, not
        /// _batch_no, so Load still shows a blank batch box.
        /// </summary>
        public batch_serie_no_create(inven_batch_or_seriel_no_type _inven_batch_or_seriel_no_type_parm, decimal _antal_line_parm, int _current_id_parm, int _current_head_id_parm, inven_batch_or_seriel_no_from _inven_batch_or_seriel_no_from_parm, bool _create_from_sale_parm, string _vare_nummer_parm, int _antal_line_int_parm, string _batch_no_parm)
        {
            InitializeComponent();
            _inven_batch_or_seriel_no_type = inven_batch_or_seriel_no_type._;
            _inven_batch_or_seriel_no_type = _inven_batch_or_seriel_no_type_parm;
            _antal_line = _antal_line_parm;
            _inven_batch_or_seriel_no_from = inven_batch_or_seriel_no_from._;
            _inven_batch_or_seriel_no_from = _inven_batch_or_seriel_no_from_parm;
            _current_id = _current_id_parm;
            _current_head_id = _current_head_id_parm;
            _create_from_sale = _create_from_sale_parm;
            _vare_nummer = _vare_nummer_parm;
            _antal_line_int = _antal_line_int_parm;
            _batch_no_sales_created = _batch_no_parm;
        }

        private void batch_serie_number_create_Load(object sender, EventArgs e)
        {
            // KeyPreview lets batch_serie_number_create_KeyDown see F3, Enter, F6 and F7 before
            // the focused text box handles them. Without it, those shortcuts would not reach the
            // form-level handler.
            this.KeyPreview = true;

            if (_serie_no != "") _serie_no_list = module_functions.serie_no_string_to_list(_serie_no);
            // Adding "" for an empty batch keeps exactly one element in _batch_no_list, so reading
            // index 0 below is always valid.
            if (_batch_no != "") _batch_no_list.Add(_batch_no); else _batch_no_list.Add("");

            // The "#,###" format groups digits with the culture's separator, so 1234 prints as
            // 1,234, but it prints nothing for 0. A fresh form with quantity 0 therefore reads
            // "Antal serienumre angivet:  af ".
            l_angiv_batch_or_serie_count.Text = "Antal serienumre angivet: " + _serie_no_list.Count().ToString("#,###") + " af " + _quantity_int.ToString("#,###");
            grid_batch_serie_no.SetDataBinding(_serie_no_list, "");
            tb_batch_no.Text = _batch_no_list[0]; 

            // Archived data is view only: both text boxes become read-only and Save and OK are
            // disabled, leaving Cancel (F7) to close the form.
            if (_is_archive == true)
            {
                tb_batch_no.ReadOnly = true;
                tb_batch_serie_no.ReadOnly = true;
                buOk.Enabled = false;
                buSave.Enabled = false;
            }
            else if (_is_archive == false)
            {
                tb_batch_no.ReadOnly = false;
                tb_batch_serie_no.ReadOnly = false;
                buOk.Enabled = true;
                buSave.Enabled = true;
            }
        }

        private void batch_serie_number_create_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown rather than Load because a control cannot take focus before
            // the form is visible.
            tb_batch_serie_no.Focus();
        }
        private void buSave_Click(object sender, EventArgs e)
        {
            // Empty text is ignored. Any other text is appended exactly as typed, including a
            // repeat of an entry already in the list.
            if (tb_batch_serie_no.Text != "")
            {
                // A List<string> does not notify the grid of changes, so the grid is unbound and
                // bound again to pick up the new entry.
                grid_batch_serie_no.DataSource = null;
                _serie_no_list.Add(tb_batch_serie_no.Text);
                grid_batch_serie_no.SetDataBinding(_serie_no_list, "");
                grid_batch_serie_no.Refresh();
                l_angiv_batch_or_serie_count.Text = "Antal serienumre angivet: " + _serie_no_list.Count().ToString("#,###") + " af " + _quantity_int.ToString("#,###");

                // Activating and selecting the last row moves the grid to the entry just added.
                if (grid_batch_serie_no.Rows.Count > 0)
                {
                    grid_batch_serie_no.Rows[(grid_batch_serie_no.Rows.Count - 1)].Activate();
                    grid_batch_serie_no.Rows[(grid_batch_serie_no.Rows.Count - 1)].Selected = true;
                }

                // Clearing and refocusing the box readies it for the next serial number, so
                // entries can be typed or scanned one after another.
                tb_batch_serie_no.Text = "";
                tb_batch_serie_no.Focus();
            }
        }

        private void grid_batch_serie_no_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int column_order = 0;

            grid_batch_serie_no.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            grid_batch_serie_no.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_batch_serie_no.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            grid_batch_serie_no.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand band = e.Layout.Bands[0];
            // Every bound column starts hidden, and only the serial column is shown again further
            // down.
            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            // The Exists checks keep the unbound button columns from being added twice, since the
            // layout is set up again each time buSave_Click rebinds the grid.
            if (!band.Columns.Exists("DeleteButton"))
            {
                UltraGridColumn columnBut = band.Columns.Add("DeleteButton");
                columnBut.Width = 20;
                columnBut.Header.Caption = "";
                columnBut.CellAppearance.Image = Landaro.Functions.Properties.Resources.Delete_16bit;
                columnBut.CellButtonAppearance.ImageBackground = Landaro.Functions.Properties.Resources.Delete_16bit;
                columnBut.Style = ColumnStyle.Button;
                columnBut.TabStop = false;
                columnBut.SortIndicator = SortIndicator.Disabled;
                columnBut.CellActivation = Activation.ActivateOnly;
            }

            if (!band.Columns.Exists("EditButton"))
            {
                UltraGridColumn columnEdit = band.Columns.Add("EditButton");
                columnEdit.Width = 20;
                columnEdit.Header.Caption = "";
                columnEdit.CellAppearance.Image = Landaro.Functions.Properties.Resources.Edit;
                columnEdit.CellButtonAppearance.ImageBackground = Landaro.Functions.Properties.Resources.Edit;
                columnEdit.Style = ColumnStyle.Button;
                columnEdit.TabStop = false;
                columnEdit.SortIndicator = SortIndicator.Disabled;
                columnEdit.CellActivation = Activation.ActivateOnly;
            }

            // column_order gives visible positions 1, 2 and 3 to the delete button, the edit
            // button and the serial column. Equal MinWidth and MaxWidth fix each button column at
            // 20 pixels.
            column_order++;
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DeleteButton"].Header.VisiblePosition = column_order;
            band.Columns["DeleteButton"].MinWidth = 20;
            band.Columns["DeleteButton"].MaxWidth = 20;
            band.Columns["DeleteButton"].FilterOperatorLocation = FilterOperatorLocation.Hidden;

            column_order++;
            band.Columns["EditButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["EditButton"].Header.VisiblePosition = column_order;
            band.Columns["EditButton"].MinWidth = 20;
            band.Columns["EditButton"].MaxWidth = 20;
            band.Columns["EditButton"].FilterOperatorLocation = FilterOperatorLocation.Hidden;


            column_order++;
            // The serial strings appear in the column keyed "value", shown under the caption
            // "Serie Nr." with a row filter that defaults to Contains.
            band.Columns["value"].Header.Caption = "Serie Nr."; 
            band.Columns["value"].Width = 125;
            band.Columns["value"].Header.VisiblePosition = column_order;
            band.Columns["value"].Hidden = false;
            band.Columns["value"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["value"].SortIndicator = SortIndicator.Disabled;
            band.Columns["value"].CellActivation = Activation.ActivateOnly;
            band.Columns["value"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;

            // The shared helper runs after the per-column setup with ExtendLastColumn and
            // CellSelect, and ShowDeleteRowsPrompt is turned off after it returns.
            ultragrid.set_grid_override_settings(grid_batch_serie_no, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect);
            grid_batch_serie_no.DisplayLayout.ShowDeleteRowsPrompt = false;
        }

        private void batch_serie_number_create_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and F3 act on whichever text box has focus. In the serial box a non-empty
            // value is saved through buSave, and in the batch box a non-empty value moves focus on
            // to the serial box. An empty value in either box shows an error and keeps focus
            // there.
            if (e.KeyCode == Keys.F3 || e.KeyCode == Keys.Return)
            {
                if (tb_batch_serie_no.Focused)
                {
                    if (tb_batch_serie_no.Text != "")
                    {
                        buSave.PerformClick();
                    }
                    else if (tb_batch_serie_no.Text == "")
                    {
                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Fejl", "Serienummer skal angives!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        tb_batch_serie_no.Focus(); 
                    }
                }
                else if (tb_batch_no.Focused)
                {
                    if (tb_batch_no.Text != "")
                    {
                        tb_batch_serie_no.Focus(); 
                    }
                    else if (tb_batch_no.Text == "")
                    {
                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Fejl", "Batchnummer skal angives!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        tb_batch_no.Focus(); 
                    }
                }
            }
            else if (e.KeyCode == Keys.F6)
            {
                buOk.PerformClick();
            }
            else if (e.KeyCode == Keys.F7)
            {
                buCancel.PerformClick();
            }
        }
    }
}
