/*
 * Runs a dialog where product (Vare) entities are moved between two grids and the choice is
 * confirmed with Ok or Cancel. BtnGetLists_Click fills list_1 and list_2 from the EF context,
 * filtered by the active company, an optional VareNr substring and an optional group, then
 * BindingGrids binds each list to its grid. move_rows copies the selected rows' objects into the
 * other list, removes them from the source list and rebinds both grids.
 * gridVare_reset_displaylayout builds each grid's column layout on InitializeLayout, saving a
 * default layout and loading a stored one that the column chooser handlers later use. list_1 and
 * list_2 are public fields, so their contents stay readable on the form after it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions {
    /// <summary>
    /// The Load handler reads CbGroup's ValueMember and binds the lists, and the Shown handler
    /// snapshots the grid layouts, so both depend on the constructor having finished.
    /// </summary>
    public class QueryForm_list_adv : System.Windows.Forms.Form {
        /// <summary>
        /// Activate splits matching items into active (list_1) and the rest (list_2); Select starts
        /// list_2 empty and loads only active items into list_1.
        /// </summary>
        public enum FormPurpose { Activate, Select }
        /// <summary>
        /// The constructor attaches the Vare layout handlers and the layout key suffixes only for
        /// products.
        /// </summary>
        public enum ListContent { products }
        /// <summary>
        /// Passed to move_rows to choose the source and target list; each Description repeats its
        /// member name.
        /// </summary>
        public enum move_direction {
            [Description("list1_to_list2")]
            list1_to_list2,
            [Description("list2_to_list1")]
            list2_to_list1
        }

        /// <summary>
        /// Bound straight to grid_list1 by SetDataBinding. Load binds whatever this holds at that
        /// moment, so it can be filled before the form is shown; otherwise BtnGetLists_Click
        /// assigns it.
        /// </summary>
        public List<Landaro.Utilities.EF.Vare> list_1;
        /// <summary>
        /// Bound to grid_list2; in Activate mode it starts with the non-active items, and move_rows
        /// adds to and removes from it.
        /// </summary>
        public List<Landaro.Utilities.EF.Vare> list_2;
        /// <summary>
        /// A new wait form is created on each move_rows call and closed at its end with
        /// CloseWaitForm(200).
        /// </summary>
        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel QueryForm_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _QueryForm_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _QueryForm_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _QueryForm_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _QueryForm_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel panelBund;
        private Infragistics.Win.Misc.UltraLabel lCountVareValgt;
        private Infragistics.Win.Misc.UltraLabel lCountVareAll;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_list1;
        private Infragistics.Win.Misc.UltraButton buRemoveItems;
        private Infragistics.Win.Misc.UltraButton buAddItems;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_list2;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllTo;
        private Infragistics.Win.Misc.UltraButton buMarkAllTo;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraButton buCancel;
        public System.Windows.Forms.Label lbl_list1;
        public System.Windows.Forms.Label lbl_list2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel5;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel6;
        private Infragistics.Win.Misc.UltraButton BtnGetLists;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxLikeString;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbGroup;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Both defaults are replaced by the constructor arguments.
        /// </summary>
        private QueryForm_list_adv.ListContent Content = QueryForm_list_adv.ListContent.products;
        private QueryForm_list_adv.FormPurpose Purpose = QueryForm_list_adv.FormPurpose.Activate;

        public BackgroundWorker bg = new BackgroundWorker();
        public string _workerType = "";
        public int TallerRecord = 0;
        public int WithTjek = 0;
        private DataTable _dt_list1_from = new DataTable();

        /// <summary>
        /// Current layout of grid_list1, captured in the Shown handler after any stored layout has
        /// been applied; handed to the column chooser.
        /// </summary>
        private byte[] grid_display_From = new byte[0];
        /// <summary>
        /// Layout built by code, captured in gridVare_reset_displaylayout before the stored layout
        /// is loaded, so the column chooser has a default to fall back on.
        /// </summary>
        private byte[] df_grid_display_From = new byte[0];
        private byte[] grid_display_To = new byte[0];
        private byte[] df_grid_display_To = new byte[0];
        /// <summary>
        /// Appended to the form's Name to form the storage key, e.g. "QueryForm_list_adv" +
        /// "_FromVare".
        /// </summary>
        private string display_from_name = "";
        private string display_to_name = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because the grids have to exist before handlers are
        /// added. The Vare handlers are added after the designer's InitializeLayout handlers, and
        /// multicast delegates fire in subscription order, so the Vare layout reset runs after the
        /// basic override settings.
        /// </summary>
        public QueryForm_list_adv(QueryForm_list_adv.ListContent _ListContent, QueryForm_list_adv.FormPurpose _FormPurpose) {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);
            Content = _ListContent;
            Purpose = _FormPurpose;

            // For any other content the key suffixes stay "" and no Vare layout is attached.
            if (Content == QueryForm_list_adv.ListContent.products) {
                this.grid_list1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_list1_InitializeLayoutFromVare);
                this.grid_list2.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_list2_InitializeLayoutToVare);
                display_from_name = "_FromVare";
                display_to_name = "_ToVare";
            }
        }

        /// <summary>
        /// The group table fills the combo, with GruppeNr as the value BtnGetLists_Click reads
        /// back; the connection is disposed before the grids are bound.
        /// </summary>
        private void QueryForm_list_adv_Load(object sender, EventArgs e) {
            using (db_conn conn = new db_conn()) {
                DataTable groups = db_products_func.get_all_products_groups(conn.da);
                CbGroup.DataSource = groups;
                CbGroup.DisplayMember = "Navn";
                CbGroup.ValueMember = "GruppeNr";
            }
            BindingGrids();
        }

        /// <summary>
        /// Runs after Load, so the snapshots include the stored layouts loaded while binding.
        /// </summary>
        private void QueryForm_list_adv_Shown(object sender, EventArgs e) {
            grid_display_From = ultragrid.get_displaylayout(grid_list1);
            grid_display_To = ultragrid.get_displaylayout(grid_list2);
        }

        /// <summary>
        /// Subscribed in InitializeComponent, so it runs before grid_list1_InitializeLayoutFromVare
        /// on each layout initialisation.
        /// </summary>
        private void grid_list1_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            ultragrid.set_grid_override_settings(grid_list1, true, true, true, false, null, null);
        }

        /// <summary>
        /// Moves every selected row, not only the double-clicked one.
        /// </summary>
        private void grid_list1_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
            move_rows(move_direction.list1_to_list2);
        }

        /// <summary>
        /// The count is refreshed on every repaint, so it follows each rebinding without any
        /// explicit update.
        /// </summary>
        private void grid_list1_Paint(object sender, PaintEventArgs e) {
            lCountVareAll.Text = "Poster " + grid_list1.Rows.Count.ToString();
        }

        /// <summary>
        /// Passes the current layout, the storage key and the default layout captured in the reset.
        /// </summary>
        private void grid_list1_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e) {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_From, grid_list1, this.Name + display_from_name, e, df_grid_display_From);
        }

        private void grid_list2_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            ultragrid.set_grid_override_settings(grid_list2, true, true, true, false, null, null);
        }

        private void grid_list2_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
            move_rows(move_direction.list2_to_list1);
        }

        private void grid_list2_Paint(object sender, PaintEventArgs e) {
            lCountVareValgt.Text = "Poster " + grid_list2.Rows.Count.ToString();
        }

        private void grid_list2_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e) {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_To, grid_list2, this.Name + display_to_name, e, df_grid_display_To);
        }

        /// <summary>
        /// Looks up the column by key for each property, so every key passed must exist in the
        /// band's bound columns.
        /// </summary>
        private void SetupColumn(UltraGridBand band, string key, string caption, int width, int position, bool hidden, HAlign align) {
            band.Columns[key].Header.Caption = caption;
            band.Columns[key].Width = width;
            band.Columns[key].Header.VisiblePosition = position;
            band.Columns[key].Hidden = hidden;
            band.Columns[key].CellAppearance.TextHAlign = align;
        }

        /// <summary>
        /// The format, mask and pad/prompt characters all come from GlobalVar, so every decimal
        /// column in both grids formats the same way.
        /// </summary>
        private void SetDecimalFormat(UltraGridBand band, string key) {
            band.Columns[key].Format = GlobalVar.use_decimals_format;
            band.Columns[key].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns[key].PadChar = GlobalVar.use_pad_char;
            band.Columns[key].PromptChar = GlobalVar.use_prompt_char;
        }

        /// <summary>
        /// Width 80, hidden by default and centred; the cell is disabled so the checkbox shows the
        /// value but cannot be toggled in the grid.
        /// </summary>
        private void SetupCheckBoxColumn(UltraGridBand band, string key, string caption, int position) {
            SetupColumn(band, key, caption, 80, position, true, HAlign.Center);
            band.Columns[key].CellActivation = Activation.Disabled;
            band.Columns[key].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
        }

        /// <summary>
        /// First hides every column and excludes it from the chooser, then re-admits only
        /// chooserColumns. The SetupColumn calls number positions 1 to 14 in order: VareNr 1, Navn
        /// 2, Gruppe 3 visible; inventory 4 through show_in_POS 14 hidden but choosable.
        /// </summary>
        private void gridVare_reset_displaylayout(UltraGrid grid) {
            int position = 0;
            UltraGridBand band = grid.DisplayLayout.Bands[0];
            // Only these keys can be turned on through the column chooser; any other bound column
            // stays hidden and out of it.
            string[] chooserColumns = new string[] { "is_active", "Barcode", "inventory", "Beskrivelse", "Enhedkøb", "Enhedsalg", "Gruppe", "inventory_value", "StdKost", "LagerKode", "LevNr", "StdKostDiscount", "Navn", "QuickNr", "StdSalg", "VareMrk", "VareNr", "VareType", "name_02", "show_on_mobilapp", "show_in_webshop", "show_in_POS", "reg_calculate_this_item" };

            for (int i = 0; i < band.Columns.Count; i++) {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                if (chooserColumns.Contains(band.Columns[i].Key))
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            SetupColumn(band, "VareNr", "VareNr", 180, ++position, false, HAlign.Left);
            SetupColumn(band, "Navn", "Navn", 350, ++position, false, HAlign.Left);
            SetupColumn(band, "Gruppe", "Varegruppe", 75, ++position, false, HAlign.Center);
            SetupColumn(band, "inventory", "Beholdning", 100, ++position, true, HAlign.Right);
            SetDecimalFormat(band, "inventory");
            SetupColumn(band, "Enhedkøb", "EnhedKøb", 100, ++position, true, HAlign.Left);
            SetupColumn(band, "Enhedsalg", "EnhedSalg", 100, ++position, true, HAlign.Left);
            SetupColumn(band, "StdKost", "Kostpris", 100, ++position, true, HAlign.Right);
            SetDecimalFormat(band, "StdKost");
            SetupColumn(band, "StdKostDiscount", "Listepris", 100, ++position, true, HAlign.Right);
            SetDecimalFormat(band, "StdKostDiscount");
            SetupColumn(band, "StdSalg", "Salgspris", 100, ++position, true, HAlign.Right);
            SetDecimalFormat(band, "StdSalg");
            SetupColumn(band, "VareType", "Produkttype", 100, ++position, true, HAlign.Center);
            SetupColumn(band, "LevNr", "LeverandørNr.", 150, ++position, true, HAlign.Left);
            SetupCheckBoxColumn(band, "show_on_mobilapp", "Vis på mobil", ++position);
            SetupCheckBoxColumn(band, "show_in_webshop", "Vis på webshop", ++position);
            SetupCheckBoxColumn(band, "show_in_POS", "Vis i POS", ++position);

            // Captions for columns that keep no explicit position but can be shown through the
            // chooser.
            band.Columns["Barcode"].Header.Caption = "EAN nr.";
            band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["Gruppe"].Header.Caption = "VaregruppeNr.";
            band.Columns["inventory_value"].Header.Caption = "Lagerværdi";
            band.Columns["LagerKode"].Header.Caption = "Lagerkode";
            band.Columns["QuickNr"].Header.Caption = "KvikNr.";
            band.Columns["VareMrk"].Header.Caption = "Varemærke";
            band.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            band.Columns["reg_calculate_this_item"].Header.Caption = "Disponer vare";

            ultragrid.set_grid_override_settings(grid, true, true, true, true, 0, null, null, SelectType.Extended, RowSelectorNumberStyle.VisibleIndex, 0, true, GridNumberColorStyle.NegativeRed, null);

            // The default is captured before sel_displaylayout applies the layout stored under the
            // form-specific key, so it reflects only what this method built.
            if (grid == grid_list1) {
                df_grid_display_From = ultragrid.get_displaylayout(grid);
                ultragrid.sel_displaylayout(grid, this.Name + display_from_name);
            } else if (grid == grid_list2) {
                df_grid_display_To = ultragrid.get_displaylayout(grid);
                ultragrid.sel_displaylayout(grid, this.Name + display_to_name);
            }

            // Set after the stored layout is loaded, so multi-column sorting, row selectors and
            // extended row selection hold whatever that layout contained.
            band.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            // Compares VareNr with string.CompareTo, which is culture-sensitive text order: "10"
            // sorts before "9".
            band.Columns["VareNr"].SortComparer = new ProNo_list_SortComparer();
            grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            grid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void grid_list1_InitializeLayoutFromVare(object sender, InitializeLayoutEventArgs e) {
            gridVare_reset_displaylayout(grid_list1);
        }

        private void grid_list2_InitializeLayoutToVare(object sender, InitializeLayoutEventArgs e) {
            gridVare_reset_displaylayout(grid_list2);
        }

        /// <summary>
        /// Needs at least one selected row in the source grid, otherwise only a message is shown.
        /// Example: list_1 {A,B,C}, list_2 {} with B and C selected: list_2 becomes {B,C} and
        /// list_1 becomes {A}. List&lt;T&gt; raises no change notifications, so both grids are
        /// rebound afterwards.
        /// </summary>
        private void move_rows(move_direction direction) {
            if (direction == move_direction.list1_to_list2) {
                if (grid_list1.Selected.Rows.Count >= 1) {
                    _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Flytter.. ", 500);
                    int counter = 0;
                    // Only the lists change inside the loop; the grids are rebound after it, so
                    // the selection being iterated stays stable.
                    foreach (UltraGridRow row in grid_list1.Selected.Rows) {
                        counter++;
                        // Shows progress as counter of total selected rows, e.g. 2 of 5.
                        wait_form.set_counter(counter, grid_list1.Selected.Rows.Count, ref _runWaitForm, "Flytter", "");
                        Landaro.Utilities.EF.Vare item = row.ListObject as Landaro.Utilities.EF.Vare;
                        list_2.Add(item);
                    }
                    _runWaitForm.SetLoaderText("Fjerner indhold i listerne");
                    // Removes every source item that the target list now contains, so items
                    // already in list_2 are dropped from list_1 as well.
                    list_1.RemoveAll(u => list_2.Contains(u));
                    _runWaitForm.SetLoaderText("Tilføjer indhold i listerne");
                    // Bindings are cleared on both grids before rebinding so each grid shows the
                    // new list contents.
                    grid_list1.DataBindings.Clear();
                    grid_list2.DataBindings.Clear();
                    grid_list1.SetDataBinding(list_1, "");
                    grid_list2.SetDataBinding(list_2, "");
                    _runWaitForm.SetLoaderText("Flytning.. Succesfuldt..  [ 'ok' ]");
                    _runWaitForm.CloseWaitForm(200);
                } else {
                    LandaroMessageBox.Show("Du skal markere mindst 1 række");
                }
            } else if (direction == move_direction.list2_to_list1) {
                // Mirrors the branch above with the roles of list_1 and list_2 swapped, without
                // the intermediate loader texts.
                if (grid_list2.Selected.Rows.Count >= 1) {
                    _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Flytter.. ", 500);
                    int counter = 0;
                    foreach (UltraGridRow row in grid_list2.Selected.Rows) {
                        counter++;
                        wait_form.set_counter(counter, grid_list2.Selected.Rows.Count, ref _runWaitForm, "Flytter", "");
                        Landaro.Utilities.EF.Vare item = row.ListObject as Landaro.Utilities.EF.Vare;
                        list_1.Add(item);
                    }
                    // Any list_2 item that list_1 now contains is removed, including items that
                    // were already in both.
                    list_2.RemoveAll(u => list_1.Contains(u));
                    grid_list1.DataBindings.Clear();
                    grid_list2.DataBindings.Clear();
                    grid_list1.SetDataBinding(list_1, "");
                    grid_list2.SetDataBinding(list_2, "");
                    _runWaitForm.SetLoaderText("Flytning.. Succesfuldt..  [ 'ok' ]");
                    _runWaitForm.CloseWaitForm(200);
                } else {
                    LandaroMessageBox.Show("Du skal markere mindst 1 række");
                }
            }
        }

        private void buAddItems_Click(object sender, EventArgs e) {
            move_rows(move_direction.list1_to_list2);
        }

        private void buRemoveItems_Click(object sender, EventArgs e) {
            move_rows(move_direction.list2_to_list1);
        }

        /// <summary>
        /// GetFilteredInNonGroupByRows picks only rows that pass the filter row, so rows hidden by
        /// a filter are not selected and not moved.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e) {
            grid_list1.Selected.Rows.Clear();
            grid_list1.Selected.Rows.AddRange(grid_list1.Rows.GetFilteredInNonGroupByRows());
        }

        private void buUnmarkAllFrom_Click(object sender, EventArgs e) {
            grid_list1.Selected.Rows.Clear();
        }

        private void buMarkAllTo_Click(object sender, EventArgs e) {
            grid_list2.Selected.Rows.Clear();
            grid_list2.Selected.Rows.AddRange(grid_list2.Rows.GetFilteredInNonGroupByRows());
        }

        private void buUnmarkAllTo_Click(object sender, EventArgs e) {
            grid_list2.Selected.Rows.Clear();
        }

        /// <summary>
        /// Setting DialogResult before Close lets the caller of ShowDialog see OK; the list
        /// contents are left as moved.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// DataSource is cleared before SetDataBinding, so each grid is bound to the list as a new
        /// source and raises InitializeLayout again, which reruns the Vare layout reset.
        /// </summary>
        private void BindingGrids() {
            grid_list1.DataSource = null;
            grid_list1.SetDataBinding(list_1, "");
            grid_list2.DataSource = null;
            grid_list2.SetDataBinding(list_2, "");
        }

        /// <summary>
        /// Get lists of Vare from EF context based on filter/group.
        /// </summary>
        private void BtnGetLists_Click(object sender, EventArgs e) {
            // The context is built from a connection string returned by EF_Tools.ChangeConnStr.
            // Each query runs ToList inside the using block, so the entities are materialised
            // before the context is disposed. Example: text "AB" and group 3 give LikeString "ab"
            // and select items whose lowercased VareNr contains "ab" and whose Gruppe is 3.
            using (var fbh_db = new Landaro.Utilities.EF.LandaroInventoryEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroInventoryEntities", "QueryForm_list: BtnGetLists_Click"))) {
                string LikeString = TbxLikeString.Text.ToLower();
                int GroupID;
                // An empty combo gives Convert.ToString a null value and thus "", TryParse fails
                // and GroupID is 0, which the branches below treat as no group filter.
                Int32.TryParse(Convert.ToString(CbGroup.Value), out GroupID);

                // "== true" and "!= true" split the matching items, so each one lands in exactly
                // one of the two lists.
                if (Purpose == FormPurpose.Activate) {
                    if (string.IsNullOrEmpty(LikeString) && GroupID <= 0) {
                        list_1 = fbh_db.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.is_active == true).ToList();
                        list_2 = fbh_db.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.is_active != true).ToList();

                    } else if (!String.IsNullOrEmpty(LikeString) && GroupID <= 0) {
                        list_1 = fbh_db.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower().Contains(LikeString) && w.is_active == true).ToList(); 
                        list_2 = fbh_db.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower().Contains(LikeString) && w.is_active != true).ToList(); 

                    } else if (string.IsNullOrEmpty(LikeString) && GroupID > 0) {
                        list_1 = fbh_db.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.Gruppe == GroupID && w.is_active == true).ToList(); 
                        list_2 = fbh_db.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.Gruppe == GroupID && w.is_active != true).ToList(); 
                    } else if (!String.IsNullOrEmpty(LikeString) && GroupID > 0) {
                        list_1 = fbh_db.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower().Contains(LikeString) && w.Gruppe == GroupID && w.is_active == true).ToList(); 
                        list_2 = fbh_db.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower().Contains(LikeString) && w.Gruppe == GroupID && w.is_active != true).ToList(); 
                    }
                } else if (Purpose == FormPurpose.Select) {
                    // list_2 is replaced by a new empty list, so anything moved there before is
                    // discarded on each fetch.
                    list_2 = new List<Landaro.Utilities.EF.Vare>();
                    if (string.IsNullOrEmpty(LikeString) && GroupID <= 0) {
                        list_1 = fbh_db.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.is_active == true).ToList(); 
                    } else if (!String.IsNullOrEmpty(LikeString) && GroupID <= 0) {
                        list_1 = fbh_db.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower().Contains(LikeString) && w.is_active == true).ToList(); 
                    } else if (string.IsNullOrEmpty(LikeString) && GroupID > 0) {
                        list_1 = fbh_db.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.Gruppe == GroupID && w.is_active == true).ToList(); 
                    } else if (!String.IsNullOrEmpty(LikeString) && GroupID > 0) {
                        list_1 = fbh_db.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower().Contains(LikeString) && w.Gruppe == GroupID && w.is_active == true).ToList(); 
                    }
                }
                // Rebinding also triggers the layout reset for both grids.
                BindingGrids();
            }
        }

        /// <summary>
        /// Hides every group column and shows only GruppeNr as "Nr" and Navn, with single-row
        /// selection so only one group can be picked.
        /// </summary>
        private void CbGroup_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            int position = 0;
            CbGroup.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbGroup.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i < band.Columns.Count; i++) {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            SetupColumn(band, "GruppeNr", "Nr", 100, ++position, false, HAlign.Left);
            SetupColumn(band, "Navn", "Navn", 150, ++position, false, HAlign.Left);

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Disposes the designer container, which owns ultraFormManager1, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the designer-level events, including Load, Shown and each
        /// grid's base InitializeLayout handler that the constructor adds to.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryForm_list_adv));
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.QueryForm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnGetLists = new Infragistics.Win.Misc.UltraButton();
            this.TbxLikeString = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.CbGroup = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.panelBund = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.buAddItems = new Infragistics.Win.Misc.UltraButton();
            this.buRemoveItems = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.grid_list1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.lCountVareAll = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_list1 = new System.Windows.Forms.Label();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.grid_list2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.buMarkAllTo = new Infragistics.Win.Misc.UltraButton();
            this.buUnmarkAllTo = new Infragistics.Win.Misc.UltraButton();
            this.lbl_list2 = new System.Windows.Forms.Label();
            this.lCountVareValgt = new Infragistics.Win.Misc.UltraLabel();
            this._QueryForm_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._QueryForm_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._QueryForm_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._QueryForm_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.QueryForm_Fill_Panel.ClientArea.SuspendLayout();
            this.QueryForm_Fill_Panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLikeString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbGroup)).BeginInit();
            this.panelBund.ClientArea.SuspendLayout();
            this.panelBund.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_list1)).BeginInit();
            this.ultraPanel5.ClientArea.SuspendLayout();
            this.ultraPanel5.SuspendLayout();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_list2)).BeginInit();
            this.ultraPanel6.ClientArea.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // QueryForm_Fill_Panel
            // 
            this.QueryForm_Fill_Panel.ClientArea.Controls.Add(this.tableLayoutPanel1);
            this.QueryForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.QueryForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QueryForm_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.QueryForm_Fill_Panel.Name = "QueryForm_Fill_Panel";
            this.QueryForm_Fill_Panel.Size = new System.Drawing.Size(1087, 682);
            this.QueryForm_Fill_Panel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.ultraPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelBund, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ultraPanel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraPanel4, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1087, 682);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.BtnGetLists);
            this.ultraPanel1.ClientArea.Controls.Add(this.TbxLikeString);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.CbGroup);
            this.ultraPanel1.ClientArea.Controls.Add(this.label4);
            this.tableLayoutPanel1.SetColumnSpan(this.ultraPanel1, 3);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(3, 3);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1081, 54);
            this.ultraPanel1.TabIndex = 0;
            // 
            // BtnGetLists
            // 
            this.BtnGetLists.Location = new System.Drawing.Point(521, 9);
            this.BtnGetLists.Name = "BtnGetLists";
            this.BtnGetLists.Padding = new System.Drawing.Size(3, 0);
            this.BtnGetLists.ShowOutline = false;
            this.BtnGetLists.Size = new System.Drawing.Size(120, 40);
            this.BtnGetLists.TabIndex = 633;
            this.BtnGetLists.Text = "Hent lister";
            this.BtnGetLists.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnGetLists.Click += new System.EventHandler(this.BtnGetLists_Click);
            // 
            // TbxLikeString
            // 
            this.TbxLikeString.Location = new System.Drawing.Point(73, 18);
            this.TbxLikeString.Name = "TbxLikeString";
            this.TbxLikeString.Size = new System.Drawing.Size(206, 21);
            this.TbxLikeString.TabIndex = 44;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 43;
            this.label1.Text = "Varenavn";
            // 
            // CbGroup
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.CbGroup.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbGroup.DisplayLayout.Appearance = appearance2;
            this.CbGroup.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbGroup.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.CbGroup.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbGroup.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.CbGroup.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbGroup.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.CbGroup.DisplayLayout.MaxColScrollRegions = 1;
            this.CbGroup.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbGroup.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbGroup.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.CbGroup.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.CbGroup.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.CbGroup.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbGroup.DisplayLayout.Override.CellAppearance = appearance9;
            this.CbGroup.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbGroup.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.CbGroup.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.CbGroup.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.CbGroup.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbGroup.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.CbGroup.DisplayLayout.Override.RowAppearance = appearance12;
            this.CbGroup.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbGroup.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.CbGroup.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbGroup.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbGroup.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbGroup.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbGroup.Location = new System.Drawing.Point(354, 17);
            this.CbGroup.Name = "CbGroup";
            this.CbGroup.Size = new System.Drawing.Size(120, 22);
            this.CbGroup.TabIndex = 42;
            this.CbGroup.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbGroup_InitializeLayout);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(306, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 41;
            this.label4.Text = "Gruppe";
            // 
            // panelBund
            // 
            this.panelBund.ClientArea.Controls.Add(this.buCancel);
            this.panelBund.ClientArea.Controls.Add(this.buOk);
            this.tableLayoutPanel1.SetColumnSpan(this.panelBund, 3);
            this.panelBund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBund.Location = new System.Drawing.Point(3, 615);
            this.panelBund.Name = "panelBund";
            this.panelBund.Size = new System.Drawing.Size(1081, 64);
            this.panelBund.TabIndex = 4;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            appearance14.Image = resources.GetObject("appearance14.Image");
            this.buCancel.Appearance = appearance14;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(547, 12);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 633;
            this.buCancel.Text = "Fortryd";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buOk
            // 
            this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            appearance15.Image = resources.GetObject("appearance15.Image");
            this.buOk.Appearance = appearance15;
            this.buOk.Location = new System.Drawing.Point(432, 12);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 632;
            this.buOk.Text = "Ok";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.buAddItems);
            this.ultraPanel2.ClientArea.Controls.Add(this.buRemoveItems);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(521, 63);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(44, 546);
            this.ultraPanel2.TabIndex = 655;
            // 
            // buAddItems
            // 
            this.buAddItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance16.Image = Properties.Resources.ArrowGrey_R;
            this.buAddItems.Appearance = appearance16;
            this.buAddItems.Location = new System.Drawing.Point(8, 50);
            this.buAddItems.Name = "buAddItems";
            this.buAddItems.Padding = new System.Drawing.Size(3, 0);
            this.buAddItems.ShowOutline = false;
            this.buAddItems.Size = new System.Drawing.Size(30, 27);
            this.buAddItems.TabIndex = 653;
            this.buAddItems.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buAddItems.Click += new System.EventHandler(this.buAddItems_Click);
            // 
            // buRemoveItems
            // 
            this.buRemoveItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance17.Image = Properties.Resources.ArrowGrey_L;
            this.buRemoveItems.Appearance = appearance17;
            this.buRemoveItems.Location = new System.Drawing.Point(8, 83);
            this.buRemoveItems.Name = "buRemoveItems";
            this.buRemoveItems.Padding = new System.Drawing.Size(3, 0);
            this.buRemoveItems.ShowOutline = false;
            this.buRemoveItems.Size = new System.Drawing.Size(30, 27);
            this.buRemoveItems.TabIndex = 654;
            this.buRemoveItems.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buRemoveItems.Click += new System.EventHandler(this.buRemoveItems_Click);
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.grid_list1);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraPanel5);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(3, 63);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(512, 546);
            this.ultraPanel3.TabIndex = 656;
            // 
            // grid_list1
            // 
            this.grid_list1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_list1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_list1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_list1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_list1.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_list1.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_list1.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_list1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_list1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_list1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_list1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_list1.DisplayLayout.Override.CellPadding = 0;
            this.grid_list1.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_list1.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_list1.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.grid_list1.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_list1.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_list1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_list1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_list1.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_list1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_list1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid_list1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_list1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_list1.DisplayLayout.UseFixedHeaders = true;
            this.grid_list1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_list1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_list1.Location = new System.Drawing.Point(0, 40);
            this.grid_list1.Name = "grid_list1";
            this.grid_list1.Size = new System.Drawing.Size(512, 506);
            this.grid_list1.TabIndex = 655;
            this.grid_list1.Text = "ultraGrid2";
            this.grid_list1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_list1_InitializeLayout);
            this.grid_list1.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_list1_DoubleClickRow);
            this.grid_list1.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.grid_list1_BeforeColumnChooserDisplayed);
            this.grid_list1.Paint += new System.Windows.Forms.PaintEventHandler(this.grid_list1_Paint);
            // 
            // ultraPanel5
            // 
            this.ultraPanel5.ClientArea.Controls.Add(this.buUnmarkAllFrom);
            this.ultraPanel5.ClientArea.Controls.Add(this.buMarkAllFrom);
            this.ultraPanel5.ClientArea.Controls.Add(this.lCountVareAll);
            this.ultraPanel5.ClientArea.Controls.Add(this.lbl_list1);
            this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel5.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(512, 40);
            this.ultraPanel5.TabIndex = 664;
            // 
            // buUnmarkAllFrom
            // 
            appearance18.Image = resources.GetObject("appearance18.Image");
            this.buUnmarkAllFrom.Appearance = appearance18;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(46, 5);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 663;
            this.buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance19.Image = resources.GetObject("appearance19.Image");
            this.buMarkAllFrom.Appearance = appearance19;
            this.buMarkAllFrom.Location = new System.Drawing.Point(10, 5);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 661;
            this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // lCountVareAll
            // 
            this.lCountVareAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance20.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            appearance20.TextHAlignAsString = "Right";
            appearance20.TextVAlignAsString = "Bottom";
            this.lCountVareAll.Appearance = appearance20;
            this.lCountVareAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCountVareAll.Location = new System.Drawing.Point(379, 12);
            this.lCountVareAll.Name = "lCountVareAll";
            this.lCountVareAll.Size = new System.Drawing.Size(123, 20);
            this.lCountVareAll.TabIndex = 658;
            this.lCountVareAll.Text = "Poster: 0";
            // 
            // lbl_list1
            // 
            this.lbl_list1.AutoSize = true;
            this.lbl_list1.Location = new System.Drawing.Point(84, 13);
            this.lbl_list1.Name = "lbl_list1";
            this.lbl_list1.Size = new System.Drawing.Size(69, 13);
            this.lbl_list1.TabIndex = 657;
            this.lbl_list1.Text = "Poster ( Alle )";
            // 
            // ultraPanel4
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.grid_list2);
            this.ultraPanel4.ClientArea.Controls.Add(this.ultraPanel6);
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel4.Location = new System.Drawing.Point(571, 63);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(513, 546);
            this.ultraPanel4.TabIndex = 657;
            // 
            // grid_list2
            // 
            this.grid_list2.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_list2.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_list2.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_list2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_list2.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_list2.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_list2.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_list2.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_list2.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_list2.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grid_list2.DisplayLayout.Override.CellAppearance = appearance21;
            this.grid_list2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_list2.DisplayLayout.Override.CellPadding = 0;
            this.grid_list2.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_list2.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_list2.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.grid_list2.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_list2.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_list2.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_list2.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_list2.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_list2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_list2.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid_list2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_list2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_list2.DisplayLayout.UseFixedHeaders = true;
            this.grid_list2.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_list2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_list2.Location = new System.Drawing.Point(0, 40);
            this.grid_list2.Name = "grid_list2";
            this.grid_list2.Size = new System.Drawing.Size(513, 506);
            this.grid_list2.TabIndex = 652;
            this.grid_list2.Text = "ultraGrid1";
            this.grid_list2.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_list2_InitializeLayout);
            this.grid_list2.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_list2_DoubleClickRow);
            this.grid_list2.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.grid_list2_BeforeColumnChooserDisplayed);
            this.grid_list2.Paint += new System.Windows.Forms.PaintEventHandler(this.grid_list2_Paint);
            // 
            // ultraPanel6
            // 
            this.ultraPanel6.ClientArea.Controls.Add(this.buMarkAllTo);
            this.ultraPanel6.ClientArea.Controls.Add(this.buUnmarkAllTo);
            this.ultraPanel6.ClientArea.Controls.Add(this.lbl_list2);
            this.ultraPanel6.ClientArea.Controls.Add(this.lCountVareValgt);
            this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel6.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(513, 40);
            this.ultraPanel6.TabIndex = 666;
            // 
            // buMarkAllTo
            // 
            appearance22.Image = resources.GetObject("appearance22.Image");
            this.buMarkAllTo.Appearance = appearance22;
            this.buMarkAllTo.Location = new System.Drawing.Point(13, 5);
            this.buMarkAllTo.Name = "buMarkAllTo";
            this.buMarkAllTo.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllTo.ShowOutline = false;
            this.buMarkAllTo.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllTo.TabIndex = 664;
            this.buMarkAllTo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllTo.Click += new System.EventHandler(this.buMarkAllTo_Click);
            // 
            // buUnmarkAllTo
            // 
            appearance23.Image = resources.GetObject("appearance23.Image");
            this.buUnmarkAllTo.Appearance = appearance23;
            this.buUnmarkAllTo.Location = new System.Drawing.Point(49, 5);
            this.buUnmarkAllTo.Name = "buUnmarkAllTo";
            this.buUnmarkAllTo.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllTo.ShowOutline = false;
            this.buUnmarkAllTo.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllTo.TabIndex = 665;
            this.buUnmarkAllTo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllTo.Click += new System.EventHandler(this.buUnmarkAllTo_Click);
            // 
            // lbl_list2
            // 
            this.lbl_list2.AutoSize = true;
            this.lbl_list2.Location = new System.Drawing.Point(87, 13);
            this.lbl_list2.Name = "lbl_list2";
            this.lbl_list2.Size = new System.Drawing.Size(145, 13);
            this.lbl_list2.TabIndex = 656;
            this.lbl_list2.Text = "Poster ( Valgte til opdatering )";
            // 
            // lCountVareValgt
            // 
            this.lCountVareValgt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance24.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            appearance24.TextHAlignAsString = "Right";
            appearance24.TextVAlignAsString = "Bottom";
            this.lCountVareValgt.Appearance = appearance24;
            this.lCountVareValgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCountVareValgt.Location = new System.Drawing.Point(379, 12);
            this.lCountVareValgt.Name = "lCountVareValgt";
            this.lCountVareValgt.Size = new System.Drawing.Size(123, 20);
            this.lCountVareValgt.TabIndex = 659;
            this.lCountVareValgt.Text = "Poster: 0";
            // 
            // _QueryForm_UltraFormManager_Dock_Area_Left
            // 
            this._QueryForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._QueryForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._QueryForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._QueryForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._QueryForm_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._QueryForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._QueryForm_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._QueryForm_UltraFormManager_Dock_Area_Left.Name = "_QueryForm_UltraFormManager_Dock_Area_Left";
            this._QueryForm_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 682);
            // 
            // _QueryForm_UltraFormManager_Dock_Area_Right
            // 
            this._QueryForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._QueryForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._QueryForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._QueryForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._QueryForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._QueryForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._QueryForm_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1095, 32);
            this._QueryForm_UltraFormManager_Dock_Area_Right.Name = "_QueryForm_UltraFormManager_Dock_Area_Right";
            this._QueryForm_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 682);
            // 
            // _QueryForm_UltraFormManager_Dock_Area_Top
            // 
            this._QueryForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._QueryForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._QueryForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._QueryForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._QueryForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._QueryForm_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._QueryForm_UltraFormManager_Dock_Area_Top.Name = "_QueryForm_UltraFormManager_Dock_Area_Top";
            this._QueryForm_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1103, 32);
            // 
            // _QueryForm_UltraFormManager_Dock_Area_Bottom
            // 
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 714);
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.Name = "_QueryForm_UltraFormManager_Dock_Area_Bottom";
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1103, 8);
            // 
            // QueryForm_list_adv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1103, 722);
            this.Controls.Add(this.QueryForm_Fill_Panel);
            this.Controls.Add(this._QueryForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._QueryForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._QueryForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._QueryForm_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryForm_list_adv";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QueryForm";
            this.Load += new System.EventHandler(this.QueryForm_list_adv_Load);
            this.Shown += new System.EventHandler(this.QueryForm_list_adv_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.QueryForm_Fill_Panel.ClientArea.ResumeLayout(false);
            this.QueryForm_Fill_Panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxLikeString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbGroup)).EndInit();
            this.panelBund.ClientArea.ResumeLayout(false);
            this.panelBund.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_list1)).EndInit();
            this.ultraPanel5.ClientArea.ResumeLayout(false);
            this.ultraPanel5.ClientArea.PerformLayout();
            this.ultraPanel5.ResumeLayout(false);
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_list2)).EndInit();
            this.ultraPanel6.ClientArea.ResumeLayout(false);
            this.ultraPanel6.ClientArea.PerformLayout();
            this.ultraPanel6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both objects are cast to UltraGridCell, and VareNr is read from each cell's row, so the
        /// order is by VareNr text no matter which cell is passed. A null value becomes "" through
        /// Convert.ToString and sorts before any non-empty number.
        /// </summary>
        internal class ProNo_list_SortComparer : System.Collections.IComparer {
            int System.Collections.IComparer.Compare(object x, object y) {
                UltraGridCell cellX = (UltraGridCell)x;
                UltraGridCell cellY = (UltraGridCell)y;
                UltraGridRow rowX = cellX.Row;
                UltraGridRow rowY = cellY.Row;
                string valueX = Convert.ToString(rowX.Cells["VareNr"].Value);
                string valueY = Convert.ToString(rowY.Cells["VareNr"].Value);
                return valueX.CompareTo(valueY);
            }
        }
    }
}
