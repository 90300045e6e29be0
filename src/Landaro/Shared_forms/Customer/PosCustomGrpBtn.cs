/*
 * Edits point-of-sale button groups for the active company, and the buttons inside each group.
 * Groups are loaded into GridGroups through the form's long-lived Entity Framework context.
 * GetDetailData binds the chosen group to the group editors and then calls SetButtons, which
 * paints the button grid from that group's saved buttons. Clicking a grid button stores its Tag as
 * the current position and fills the button editors. BtnSave_Click writes those editors back as an
 * insert or update in a separate context and repaints the grid. Toolbar tools are dispatched by
 * key, and add creates a new unsaved group, up to nine groups.
 */
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System;
using Landaro.Utilities.Loader;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using ToolLib;
using System.Drawing.Imaging;
using Landaro.ThirdParty.Eu;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Landaro.Shared_forms.POS;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms.Customer
{
    public partial class PosCustomGrpBtn : Form
    {
        #region Parameters
        /// <summary>
        /// Set when loading fails during Load. The Shown handler checks it and closes the form once
        /// it has appeared.
        /// </summary>
        private bool _closeForm;
        /// <summary>
        /// Created afresh on each GetListData call and disposed on both its success path and its
        /// failure path.
        /// </summary>
        public WaitFormSmall _runWaitForm;
        /// <summary>
        /// Binding source for CurrentItem. GetDetailData replaces it with a new instance whenever a
        /// group is loaded by id; a call with id 0 reuses the existing one.
        /// </summary>
        BindingSource Bs = new BindingSource();
        /// <summary>
        /// Long-lived context used to read groups and to track groups added by ToolClick_add.
        /// SetButtons and BtnSave_Click each open their own short-lived context instead.
        /// </summary>
        LandaroPOSEntities DataContext = new LandaroPOSEntities(EF_Tools.ChangeConnStr("LandaroPOSEntities"));
        /// <summary>
        /// Groups shown in GridGroups, including any unsaved group appended by ToolClick_add. Its
        /// Count drives the nine-group cap and the position given to a new group.
        /// </summary>
        List<PosCustomBtnGpr> ItemList = new List<PosCustomBtnGpr>();
        /// <summary>
        /// The group being edited. Its id is 0 while it is a new, unsaved group, and BtnSave_Click
        /// refuses to save buttons in that state.
        /// </summary>
        PosCustomBtnGpr CurrentItem = new PosCustomBtnGpr();
        /// <summary>
        /// Buttons of CurrentItem ordered by position, reloaded by every SetButtons call.
        /// CustomBtn_Clicked and BtnSave_Click look records up here by position, so it must be
        /// reloaded after each save.
        /// </summary>
        List<PosCustomBtn> PosCustomBtnList = new List<PosCustomBtn>();
        /// <summary>
        /// Slot number parsed from the clicked button's Tag. It is 0 when the Tag is not numeric,
        /// which blocks saving.
        /// </summary>
        int position;
        int CurrentId;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridGroups;
        private Infragistics.Win.Misc.UltraGroupBox GbGroup;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxGrpLabel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl TcMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker CpGrpBtnColor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxGrpBtnColorInt;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxGrpFontBold;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbGrpFontSize;
        private Infragistics.Win.Misc.UltraGroupBox GbButtons;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbBtnFontSize;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxBtnFontWeight;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker CpBtnColor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxBtnColorInt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxBtnLabel;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxBtnProduct;
        private System.Windows.Forms.TableLayoutPanel TblButtons;
        /// <summary>
        /// Forty panel and button pairs make up the button grid inside TblButtons. SetButtons finds
        /// the buttons by control Name, built as Btn plus a two-digit position, and
        /// CustomBtn_Clicked reads the slot number from each button's Tag.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel PnlButton08;
        private Infragistics.Win.Misc.UltraButton Btn08;
        private Infragistics.Win.Misc.UltraPanel PnlButton07;
        private Infragistics.Win.Misc.UltraButton Btn07;
        private Infragistics.Win.Misc.UltraPanel PnlButton06;
        private Infragistics.Win.Misc.UltraButton Btn06;
        private Infragistics.Win.Misc.UltraPanel PnlButton05;
        private Infragistics.Win.Misc.UltraButton Btn05;
        private Infragistics.Win.Misc.UltraPanel PnlButton03;
        private Infragistics.Win.Misc.UltraButton Btn03;
        private Infragistics.Win.Misc.UltraPanel PnlButton02;
        private Infragistics.Win.Misc.UltraButton Btn02;
        private Infragistics.Win.Misc.UltraPanel PnlButton01;
        private Infragistics.Win.Misc.UltraButton Btn01;
        private Infragistics.Win.Misc.UltraPanel PnlButton40;
        private Infragistics.Win.Misc.UltraButton Btn40;
        private Infragistics.Win.Misc.UltraPanel PnlButton39;
        private Infragistics.Win.Misc.UltraButton Btn39;
        private Infragistics.Win.Misc.UltraPanel PnlButton38;
        private Infragistics.Win.Misc.UltraButton Btn38;
        private Infragistics.Win.Misc.UltraPanel PnlButton37;
        private Infragistics.Win.Misc.UltraButton Btn37;
        private Infragistics.Win.Misc.UltraPanel PnlButton36;
        private Infragistics.Win.Misc.UltraButton Btn36;
        private Infragistics.Win.Misc.UltraPanel PnlButton35;
        private Infragistics.Win.Misc.UltraButton Btn35;
        private Infragistics.Win.Misc.UltraPanel PnlButton34;
        private Infragistics.Win.Misc.UltraButton Btn34;
        private Infragistics.Win.Misc.UltraPanel PnlButton33;
        private Infragistics.Win.Misc.UltraButton Btn33;
        private Infragistics.Win.Misc.UltraPanel PnlButton32;
        private Infragistics.Win.Misc.UltraButton Btn32;
        private Infragistics.Win.Misc.UltraPanel PnlButton31;
        private Infragistics.Win.Misc.UltraButton Btn31;
        private Infragistics.Win.Misc.UltraPanel PnlButton30;
        private Infragistics.Win.Misc.UltraButton Btn30;
        private Infragistics.Win.Misc.UltraPanel PnlButton29;
        private Infragistics.Win.Misc.UltraButton Btn29;
        private Infragistics.Win.Misc.UltraPanel PnlButton28;
        private Infragistics.Win.Misc.UltraButton Btn28;
        private Infragistics.Win.Misc.UltraPanel PnlButton27;
        private Infragistics.Win.Misc.UltraButton Btn27;
        private Infragistics.Win.Misc.UltraPanel PnlButton26;
        private Infragistics.Win.Misc.UltraButton Btn26;
        private Infragistics.Win.Misc.UltraPanel PnlButton25;
        private Infragistics.Win.Misc.UltraButton Btn25;
        private Infragistics.Win.Misc.UltraPanel PnlButton24;
        private Infragistics.Win.Misc.UltraButton Btn24;
        private Infragistics.Win.Misc.UltraPanel PnlButton23;
        private Infragistics.Win.Misc.UltraButton Btn23;
        private Infragistics.Win.Misc.UltraPanel PnlButton22;
        private Infragistics.Win.Misc.UltraButton Btn22;
        private Infragistics.Win.Misc.UltraPanel PnlButton21;
        private Infragistics.Win.Misc.UltraButton Btn21;
        private Infragistics.Win.Misc.UltraPanel PnlButton20;
        private Infragistics.Win.Misc.UltraButton Btn20;
        private Infragistics.Win.Misc.UltraPanel PnlButton19;
        private Infragistics.Win.Misc.UltraButton Btn19;
        private Infragistics.Win.Misc.UltraPanel PnlButton18;
        private Infragistics.Win.Misc.UltraButton Btn18;
        private Infragistics.Win.Misc.UltraPanel PnlButton17;
        private Infragistics.Win.Misc.UltraButton Btn17;
        private Infragistics.Win.Misc.UltraPanel PnlButton16;
        private Infragistics.Win.Misc.UltraButton Btn16;
        private Infragistics.Win.Misc.UltraPanel PnlButton15;
        private Infragistics.Win.Misc.UltraButton Btn15;
        private Infragistics.Win.Misc.UltraPanel PnlButton14;
        private Infragistics.Win.Misc.UltraButton Btn14;
        private Infragistics.Win.Misc.UltraPanel PnlButton13;
        private Infragistics.Win.Misc.UltraButton Btn13;
        private Infragistics.Win.Misc.UltraPanel PnlButton12;
        private Infragistics.Win.Misc.UltraButton Btn12;
        private Infragistics.Win.Misc.UltraPanel PnlButton11;
        private Infragistics.Win.Misc.UltraButton Btn11;
        private Infragistics.Win.Misc.UltraPanel PnlButton10;
        private Infragistics.Win.Misc.UltraButton Btn10;
        private Infragistics.Win.Misc.UltraPanel PnlButton09;
        private Infragistics.Win.Misc.UltraButton Btn09;
        private Infragistics.Win.Misc.UltraPanel PnlButton04;
        private Infragistics.Win.Misc.UltraButton Btn04;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraButton BtnSave;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker CpGrpFontColor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxGrpFontColorInt;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker CpBtnFontColor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxBtnFontColorInt;
        private System.Windows.Forms.Label label8;
        #endregion

        #region Form Functions
        /// <summary>
        /// Builds the designer controls and applies shared styling. It copies the application path
        /// into the menu cache and sets the language prefix before MenuClass builds the toolbar tab
        /// for this form's Name.
        /// </summary>
        public PosCustomGrpBtn()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(Name, ultraToolbarsManager1);
        }

        private void PosCustomGrpBtn_Load(object sender, EventArgs e)
        {
            // With key preview on, the form receives key presses before the focused control, so
            // KeyDown can run shared shortcuts from anywhere on the form.
            this.KeyPreview = true;
            _closeForm = false;

            // An id of 0 makes GetListData select the first group.
            GetListData(0);
        }

        private void PosCustomGrpBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Hands the form name and the raw key arguments to the shared shortcut handler.
            shortcuts item = new shortcuts { name = Name, keys_pressed = e };
            shortcuts.run_general_shortcuts(item);
        }

        private void PosCustomGrpBtn_Shown(object sender, EventArgs e)
        {
            // Closing is done here rather than in Load, by checking the flag that a failed
            // GetListData sets during Load.
            if (_closeForm)
            {
                Close();
            }
        }

        #endregion

        #region Get Data

        /// <summary>
        /// Reloads the active company's groups into ItemList and the grid, then selects a row: the
        /// first row when ThisRowId is 0, otherwise the row whose id matches. Any exception closes
        /// the wait form and sets _closeForm, so a failure during Load closes the form as soon as
        /// it is shown.
        /// </summary>
        void GetListData(int ThisRowId)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser... ");

            try
            {
                // Refreshes the shared in-memory VAT code list before the groups are read.
                UpdInMemoryLists.upd_VatCodeList(true);
                // Only groups belonging to the active company are listed.
                ItemList = DataContext.PosCustomBtnGpr.Where(w => w.company == GlobalVar.ActiveId).ToList();

                // Drops the previous binding before binding the freshly loaded list instance.
                GridGroups.DataSource = null;
                GridGroups.SetDataBinding(ItemList, "");
                // Clearing the selection and the active row means the selection call below starts
                // with nothing selected.
                GridGroups.Selected.Rows.Clear();
                GridGroups.ActiveRow = null;
                // The edit tool is enabled only when at least one group exists, and disabled
                // otherwise.
                if (GridGroups.Rows.Count > 0)
                {
                    if (ThisRowId == 0)
                    {
                        GridFunction.select_first_row(GridGroups, null);
                    }
                    else
                    {
                        GridFunction.select_row_from_id(GridGroups, ThisRowId);
                    }

                    MenuClass.ToolbarManagerEnableDisable("edit", "", ultraToolbarsManager1);
                }
                else
                {
                    MenuClass.ToolbarManagerEnableDisable("", "edit", ultraToolbarsManager1);
                }

                // Shows a short success message, then closes and disposes the wait form before the
                // grid takes focus.
                _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                GridGroups.Focus();
            }
            catch (Exception)
            {
                _runWaitForm.SetLoaderText("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                _closeForm = true;
                return;
            }
        }

        /// <summary>
        /// Binds the group editors to a group. A nonzero ItemId reloads CurrentItem from the form's
        /// context with a new BindingSource, while ItemId 0 keeps CurrentItem as it is, so a
        /// just-added unsaved group can be shown. Bindings in both group boxes are removed first,
        /// because adding a second binding for the same control property throws.
        /// </summary>
        private void GetDetailData(int ItemId)
        {
            try
            {
                DbFunctionsAll.ClearBindingInControl(GbGroup);
                DbFunctionsAll.ClearBindingInControl(GbButtons);

                if (ItemId != 0)
                {
                    Bs = new BindingSource();
                    // FirstOrDefault gives null for an unknown id. In that case nothing is bound
                    // and the buttons are not repainted.
                    CurrentItem = DataContext.PosCustomBtnGpr.Where(w => w.id == ItemId).FirstOrDefault();
                }

                if (CurrentItem != null)
                {

                    Bs.DataSource = CurrentItem;
                    // OnPropertyChanged pushes each change straight into the entity, and ReadValue
                    // fills the control immediately.
                    TbxGrpLabel.DataBindings.Add("Text", Bs, "label", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    // The color integer uses the default update mode, so the text box writes back
                    // to the entity on validation rather than on every keystroke.
                    TbxGrpBtnColorInt.DataBindings.Add("Text", Bs, "button_color").ReadValue();
                    int val_int;
                    // Colors are stored as ARGB integers. Going through a string leaves val_int at
                    // 0 when the value is null, and the picker then falls back to AliceBlue
                    // instead.
                    Int32.TryParse(Convert.ToString(CurrentItem.button_color), out val_int);
                    CpGrpBtnColor.Color = CurrentItem.button_color != null ? Color.FromArgb(val_int) : Color.AliceBlue;

                    // Font color follows the same rule as button color: the stored ARGB integer is
                    // shown, or AliceBlue when it is null.
                    TbxGrpFontColorInt.DataBindings.Add("Text", Bs, "font_color").ReadValue();
                    int val_int2;
                    Int32.TryParse(Convert.ToString(CurrentItem.font_color), out val_int2);
                    CpGrpFontColor.Color = CurrentItem.font_color != null ? Color.FromArgb(val_int2) : Color.AliceBlue;

                    // Font size and bold are bound with immediate updates, like the label.
                    CbGrpFontSize.DataBindings.Add("Value", Bs, "font_size", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    CbxGrpFontBold.DataBindings.Add("Checked", Bs, "font_bold", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    // Repaints the button grid for the group that was just bound.
                    SetButtons();
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Resets every button found under TblButtons to visible, empty text and default
        /// appearance. It then reloads CurrentItem's saved buttons into PosCustomBtnList and paints
        /// each one onto the grid button whose name matches its position.
        /// </summary>
        private void SetButtons()
        {
            List<UltraButton> btns = FindAllButtons(TblButtons);

            foreach (UltraButton btn in btns)
            {
                // The handler is removed before it is added, so repeated calls leave exactly one
                // Click subscription per button.
                btn.Click -= new System.EventHandler(this.CustomBtn_Clicked);
                btn.Click += new System.EventHandler(this.CustomBtn_Clicked);
                btn.Visible = true;
                btn.Text = "";
                btn.Appearance.Reset();

            }

            using (var DataContext = new LandaroPOSEntities(EF_Tools.ChangeConnStr("LandaroPOSEntities")))
            {
                // Buttons are filtered by company and by the current group's id, and ordered by
                // position.
                PosCustomBtnList = DataContext.PosCustomBtn.Where(w => w.company == GlobalVar.ActiveId && w.group_id == CurrentItem.id).OrderBy(ob => ob.position).ToList();
                foreach (PosCustomBtn ccustom in PosCustomBtnList)
                {
                    int btn_pos;
                    // Position 7 gives the name "Btn07" and position 23 gives "Btn23". A null or
                    // unparseable position gives 0 and the name "Btn00", and a position of 100 or
                    // more gives three digits.
                    Int32.TryParse(Convert.ToString(ccustom.position), out btn_pos);
                    string ButtonName = "Btn" + btn_pos.ToString("D" + 2);
                    // Records whose name matches no found button are skipped without error.
                    UltraButton findbtn = btns.FirstOrDefault(w => w.Name == ButtonName);
                    if (findbtn != null)
                    {
                        findbtn.Visible = true;
                        findbtn.Text = ccustom.label;
                        int val_intb;
                        // A null stored color parses to 0, which Color.FromArgb turns into fully
                        // transparent black.
                        Int32.TryParse(Convert.ToString(ccustom.button_color), out val_intb);
                        findbtn.Appearance.BackColor = Color.FromArgb(val_intb);
                        int val_intb2;
                        Int32.TryParse(Convert.ToString(ccustom.font_color), out val_intb2);
                        findbtn.Appearance.ForeColor = Color.FromArgb(val_intb2);
                        float val_intbf;
                        // A null font size parses to 0.
                        float.TryParse(Convert.ToString(ccustom.font_size), out val_intbf);
                        findbtn.Appearance.FontData.SizeInPoints = val_intbf;

                        // The stored flag is a nullable bool, so only true gives bold; null and
                        // false both give non-bold.
                        if (ccustom.font_bold == true)
                            findbtn.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        else
                            findbtn.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;

                    }
                }
            }



        }

        /// <summary>
        /// Collects UltraButton controls at any depth below parent, in control-collection order. A
        /// button is added without searching inside it, and any other control is searched only when
        /// it has children.
        /// </summary>
        private List<UltraButton> FindAllButtons(Control parent)
        {
            var controls = new List<UltraButton>();
            foreach (Control childControl in parent.Controls)
            {
                if (childControl is UltraButton button)
                {
                    controls.Add(button);
                }
                else if (childControl.HasChildren)
                {
                    // Recursively search within child controls
                    controls.AddRange(FindAllButtons(childControl));
                }
            }
            return controls;
        }

        /// <summary>
        /// Selects a grid slot for editing. The Tag becomes position, the button editors are reset
        /// to defaults, and if PosCustomBtnList holds a record for that position its values replace
        /// the defaults.
        /// </summary>
        private void CustomBtn_Clicked(object sender, EventArgs e)
        {
            if (sender is UltraButton Btn)
            {
                Int32.TryParse(Convert.ToString(Btn.Tag), out position);
                TbxBtnLabel.Text = "";
                TbxBtnColorInt.Text = "";
                // These defaults are the same ARGB integers that ToolClick_add gives a new group.
                CpBtnColor.Color = Color.FromArgb(-2565923);
                CpBtnFontColor.Color = Color.FromArgb(-14079703);
                // A new slot defaults to size 8, while a new group defaults to size 10.
                CbBtnFontSize.Value = 8;
                CbxBtnFontWeight.Checked = false;
                TbxBtnProduct.Text = "";
                if (position > 0)
                {
                    // The lookup uses the list loaded by the last SetButtons call, not the
                    // database.
                    var current = PosCustomBtnList.FirstOrDefault(w => w.position == position);
                    if (current != null)
                    {
                        TbxBtnLabel.Text = current.label;
                        TbxBtnColorInt.Text = Convert.ToString(current.button_color);
                        int val_intb;
                        Int32.TryParse(Convert.ToString(current.button_color), out val_intb);
                        // A null stored color shows AliceBlue in the picker, while the integer
                        // text box stays empty.
                        CpBtnColor.Color = current.button_color != null ? Color.FromArgb(val_intb) : Color.AliceBlue;
                        TbxBtnFontColorInt.Text = Convert.ToString(current.font_color);
                        int val_intb2;
                        Int32.TryParse(Convert.ToString(current.font_color), out val_intb2);
                        CpBtnFontColor.Color = current.font_color != null ? Color.FromArgb(val_intb2) : Color.AliceBlue;
                        CbBtnFontSize.Value = current.font_size;
                        CbxBtnFontWeight.Checked = current.font_bold == true;
                        TbxBtnProduct.Text = current.product;
                    }
                }
            }
        }
        #endregion

        #region Save Data
        /// <summary>
        /// Saves the button editors as the PosCustomBtn for CurrentItem at the selected position.
        /// It returns until a slot with a positive Tag has been clicked and the group has a
        /// database id. It works in its own context, so pending changes in the form's DataContext
        /// are not saved here.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (position <= 0 || CurrentItem.id == 0)
                return;
            using (var DataContext = new LandaroPOSEntities(EF_Tools.ChangeConnStr("LandaroPOSEntities")))
            {
                // Picker colors are converted to ARGB integers and echoed into the text boxes. The
                // string round trip gives back the same number.
                int val_int = CpBtnColor.Color.ToArgb();
                TbxBtnColorInt.Text = Convert.ToString(val_int);
                int val_int2;
                Int32.TryParse(Convert.ToString(val_int), out val_int2);

                int val_int3 = CpBtnFontColor.Color.ToArgb();
                TbxBtnFontColorInt.Text = Convert.ToString(val_int3);
                int val_int4;
                Int32.TryParse(Convert.ToString(val_int3), out val_int4);
                int val_int5;
                // The combo's value is parsed as an integer: a value of 8 gives 8, and an empty or
                // non-integer value gives 0.
                Int32.TryParse(Convert.ToString(CbBtnFontSize.Value), out val_int5);

                // Whether the slot already exists is decided from the in-memory list. The row is
                // then read again in this context so that its changes are tracked and SaveChanges
                // issues an update.
                if (PosCustomBtnList.Where(w => w.position == position).Any() == true)
                {
                    var custombtn = DataContext.PosCustomBtn.Where(w => w.company == GlobalVar.ActiveId &&
                        w.group_id == CurrentItem.id && w.position == position).FirstOrDefault();

                    custombtn.label = TbxBtnLabel.Text;
                    custombtn.button_color = val_int2;
                    custombtn.font_color = val_int4;
                    custombtn.font_size = val_int5;
                    custombtn.font_bold = CbxBtnFontWeight.Checked;
                    custombtn.product = TbxBtnProduct.Text;
                    // An update stamps only the modified user and time. An insert sets both the
                    // created and the modified stamps.
                    custombtn.m_by = GlobalVar._CurrentUserId;
                    custombtn.m_date = DateTime.Now;
                }
                else
                {
                    var custombtn = new PosCustomBtn
                    {
                        company = GlobalVar.ActiveId,
                        group_id = CurrentItem.id,
                        position = position,
                        label = TbxBtnLabel.Text,
                        product = TbxBtnProduct.Text,
                        button_color = val_int2,
                        font_color = val_int4,
                        font_size = val_int5,
                        font_bold = CbxBtnFontWeight.Checked,
                        c_by = GlobalVar._CurrentUserId,
                        c_date = DateTime.Now,
                        m_by = GlobalVar._CurrentUserId,
                        m_date = DateTime.Now
                    };

                    DataContext.PosCustomBtn.Add(custombtn);
                }
                DataContext.SaveChanges();
                // Reloading PosCustomBtnList here matters: without it, a second save to a newly
                // filled slot would not find the slot and would insert a duplicate.
                SetButtons();
            }
        }

        #endregion

        #region Toolbar &  Grid Functions

        /// <summary>
        /// Dispatches toolbar tools by their lowercased key, so letter case does not matter.
        /// Unknown keys are ignored.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Moves focus off whichever editor is active before the tool runs.
            TcMain.Focus();
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    Close();
                    break;
                case "delete":
                    ToolClick_delete();
                    break;
                case "add":
                    ToolClick_add();
                    break;
                case "save":
                    ToolClick_save();
                    break;
                case "edit":
                    ToolClick_edit();
                    break;
                case "cancel":
                    ToolClick_cancel();
                    break;
                default:
                    break;
            }
        }

        void ToolClick_delete()
        {
            return;
        }

        /// <summary>
        /// Adds a new group while fewer than nine exist: with eight groups the new one gets
        /// position 9, and with nine a message is shown instead. The group is added to both
        /// ItemList and the form's DataContext, so it is written only when that context saves. It
        /// becomes CurrentItem with id 0.
        /// </summary>
        void ToolClick_add()
        {
            if (ItemList.Count < 9)
            {
                // While the new group is pending, add and edit are disabled and save and cancel
                // are enabled.
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;

                // Both editor group boxes are opened for input.
                DbFunctionsAll.SetMemGroupEnable(GbGroup, "enable");
                DbFunctionsAll.SetMemGroupEnable(GbButtons, "enable");

                PosCustomBtnGpr ThisData = new PosCustomBtnGpr();
                ThisData.company = GlobalVar.ActiveId;
                ThisData.label = "";
                ThisData.position = ItemList.Count + 1;
                // Color defaults are stored as ARGB integers, the same values CustomBtn_Clicked
                // uses for an empty slot.
                ThisData.button_color = -2565923;
                ThisData.font_color = -14079703;
                ThisData.font_size = 10;
                ThisData.font_bold = false;
                ItemList.Add(ThisData);
                DataContext.PosCustomBtnGpr.Add(ThisData);
                CurrentItem = ThisData;
                // Rebinding shows the appended group, which is always the last row, so that row is
                // activated and selected.
                GridGroups.DataSource = null;
                GridGroups.SetDataBinding(ItemList, "");
                GridGroups.Rows[GridGroups.Rows.Count - 1].Activate();
                GridGroups.Rows[GridGroups.Rows.Count - 1].Selected = true;
                GridGroups.Refresh();

                // BtnSave is enabled, but BtnSave_Click still returns while CurrentItem.id is 0.
                BtnSave.Enabled = true;
                // Switches to the second tab, which holds the editors, and puts the cursor in the
                // group label ready for typing.
                TcMain.SelectedTab = TcMain.Tabs[1];
                TcMain.ActiveTab = TcMain.Tabs[1];

                TbxGrpLabel.Focus();
                TbxGrpLabel.SelectAll();
            }
            else
            {
                LandaroMessageBox.Show("Der kan max være 9 grupper.", "Opret gruppe", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }
    }
    #endregion
}
