/*
 * Handles keyboard shortcuts and grid-combo layouts for the service form. Return or Tab in the
 * item-number box checks the typed number against the product list, loading that list first when
 * it is empty. F5 in the item-number or price-group box opens a product search and writes the pick
 * back. Ctrl+F in the note boxes fills them from Ctrl_F. The InitializeLayout handlers hide every
 * column of a combo's first band and show one column as the list. The Return and F5 paths share
 * the _runWaitForm field, which is created, shown and disposed within one handler call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Landaro.Data;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.CurrentUser;
using Landaro.Utilities.Loader;
using static Landaro.Utilities.ProductEnities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.ServiceOrder;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace Landaro.Shared_forms
{
    public partial class LandaroServiceKartotek : Form
    {
        //----------------------------------------------------------------------------
        // EVENT HANDLERS
        //----------------------------------------------------------------------------
        private void tbVareNummer_KeyDown(object sender, KeyEventArgs e)
        {
            // Return or Tab commits the item number. If the box is not focused or is empty,
            // nothing else happens, because the F5 branch is an else and is not reached.
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Tab)) //Return or Tab
            {
                if ((tbVareNummer.Focused) && (tbVareNummer.Text != string.Empty))
                {
                    // The product list is loaded only when the cached list is empty, so the first
                    // commit pays for the load and later commits look up directly.
                    if (GlobalVar.ProductList.Count() == 0)
                    {
                        // A small wait form is shown before the load and disposed right after it,
                        // so a fresh instance is used on every load.
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 100);
                        _runWaitForm.SetLoaderText("Validering - [ Henter produktkartotek ]..", 10);
                        ProductTools.GetStaticProductsList(true);
                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();
                    }

                    // An unknown number shows a message and returns before any Tab is sent, so
                    // focus stays in the box for correction.
                    if (ProductTools.GetStaticProduct(tbVareNummer.Text) == null)
                    {
                        LandaroMessageBox.Show("Varenummer " + tbVareNummer.Text, " findes ikke!");
                        return;
                    }

                    // On Return a Tab keystroke is sent so focus moves on the same way it does for
                    // Tab. When Tab itself was pressed, that key already moves focus, and sending
                    // another would move it twice.
                    if (e.KeyCode != Keys.Tab)
                    {
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    }

                    return;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                // varenr stays empty unless the search returns OK with a non-empty number. An
                // empty result or a cancelled search therefore leaves the box text as it was.
                string varenr = "";
                // F5 searches only from a focused, editable box. Unlike the Return path, this
                // reloads the product list on every press, even when the list is already cached.
                if ((tbVareNummer.Focused) && (tbVareNummer.ReadOnly == false))
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 100);
                    _runWaitForm.SetLoaderText("Validering - [ Henter produktkartotek ]..", 10);
                    using (db_conn dc = new db_conn())
                        ProductTools.GetStaticProductsList(true);
                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(100);
                    _runWaitForm.Dispose();

                    DialogResult dr = DialogResult.None;
                    // The current box text is passed as the starting search term, and the search
                    // reports OK or Cancel back through dr by ref.
                    string s_nr = Landaro.Functions.F5_search.search_of_products(tbVareNummer.Text, ref dr, Name);
                    if (dr == DialogResult.OK && s_nr != "")
                    {
                        varenr = s_nr;
                    }
                    if (varenr != "")
                    {
                        tbVareNummer.Text = varenr;
                    }
                }
            }
        }

        private void tbPriceGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // Handled marks F5 as consumed. The chosen number goes into the VareNr cell of the
                // grid's active row, and with no active row the pick is dropped.
                e.Handled = true;
                DialogResult dr = DialogResult.None;
                using (db_conn dc = new db_conn())
                    ProductTools.GetStaticProductsList(true);
                string s_gr = Landaro.Functions.F5_search.search_of_products(tbPriceGroup.Text, ref dr, Name);
                if (dr == DialogResult.OK && s_gr != "" && gridProduktLinjer.ActiveRow != null)
                {
                    gridProduktLinjer.ActiveRow.Cells["VareNr"].Value = s_gr;
                }
            }
        }
        private void tbCrmNotatOpgave_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                // SuppressKeyPress keeps the F from being typed into the box. The Ctrl_F result
                // replaces the text only when it is non-empty, so a cancelled lookup leaves the
                // text unchanged.
                e.SuppressKeyPress = true;

                string RT = Ctrl_F();
                if (!string.IsNullOrEmpty(RT))
                {
                    TbxWoDescription.Text = RT;
                }
            }

        }

        private void tbCrmNotat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                // Same Ctrl+F handling as the task-note box: the keystroke is suppressed, and the
                // text is replaced only by a non-empty Ctrl_F result.
                e.SuppressKeyPress = true;

                string RT = Ctrl_F();
                if (!string.IsNullOrEmpty(RT))
                {
                    tbCrmNotat.Text = RT;
                }
            }
        }

        private void ultraExplorerBarLeft_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            //Collaps the left menu after the first click
            local_menu_splitter.Collapsed = true;
            string mi;
            mi = e.Item.Key;
            // Only the "Punkt2" key has a case, and it shows a licence notice. Any other item only
            // collapses the menu.
            switch (mi)
            {
                case "Punkt2":
                    LandaroMessageBox.Show(@"Mangler licens til dette menupunkt","www.vendor.example",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    break;
            }
        }
        private void CbWoType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // i_counter goes from 0 to 1 before use, so the single shown column gets visible
            // position 1.
            int i_counter = 0;
            CbWoType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            CbWoType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            CbWoType.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            var ValueList = e.Layout.Bands[0];
            // Every column in band 0 is hidden first, so whatever the bound data adds, only the
            // column re-shown below appears in the drop-down.
            for (int x = 0; x <= ValueList.Columns.Count - 1; x++)
            {
                ValueList.Columns[x].Hidden = true;

                GridFilter.@default = ValueList.Columns[x];     //Filter = false in all columns
            }
            i_counter += 1;
            ValueList.Columns["name"].Header.Caption = "Type";
            ValueList.Columns["name"].Width = 150;
            ValueList.Columns["name"].Hidden = false;
            ValueList.Columns["name"].Header.VisiblePosition = i_counter;

            ValueList.Columns["name"].SortIndicator = SortIndicator.Disabled;
            ValueList.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
            ValueList.Columns["name"].CellActivation = Activation.NoEdit;  //Not Editable in the column

            // Single row selection with row-select on click means clicking any cell selects its
            // whole row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void CbWoDepartment_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The department layout is applied only when LicenseUtils.Departments is true.
            // Otherwise this handler leaves the combo's layout untouched.
            if (LicenseUtils.Departments)
            {
                int i_counter = 0;
                CbWoDepartment.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
                CbWoDepartment.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
                CbWoDepartment.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
                var ValueList = e.Layout.Bands[0];
                for (int x = 0; x <= ValueList.Columns.Count - 1; x++)
                {
                    ValueList.Columns[x].Hidden = true;

                    GridFilter.@default = ValueList.Columns[x];     //Filter = false in all columns
                }
                i_counter += 1;
                ValueList.Columns["name"].Header.Caption = "Afdeling";
                ValueList.Columns["name"].Width = 150;
                ValueList.Columns["name"].Hidden = false;
                ValueList.Columns["name"].Header.VisiblePosition = i_counter;

                ValueList.Columns["name"].SortIndicator = SortIndicator.Disabled;
                ValueList.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
                ValueList.Columns["name"].CellActivation = Activation.NoEdit;  //Not Editable in the column

                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            }
        }

        private void CbWoDimension_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i_counter = 0;
            // Unlike the type and department combos, row selectors stay on here. There is no
            // per-column GridFilter step, and the shown column keeps its default sort indicator
            // and edit activation.
            CbWoDimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbWoDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            CbWoDimension.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            var ValueList = e.Layout.Bands[0];
            for (int x = 0; x <= ValueList.Columns.Count - 1; x++)
            {
                ValueList.Columns[x].Hidden = true;
            }
            i_counter += 1;
            ValueList.Columns["Value"].Header.Caption = "Dimension";
            ValueList.Columns["Value"].Width = 180;

            ValueList.Columns["Value"].Header.VisiblePosition = i_counter;
            ValueList.Columns["Value"].Hidden = false;
            ValueList.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void CbWoSalesPerson_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i_counter = 0;
            // Same pattern as the dimension combo: all columns are hidden, and then only "Name" is
            // shown with caption Navn at visible position 1.
            CbWoSalesPerson.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbWoSalesPerson.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            CbWoSalesPerson.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            var ValueList = e.Layout.Bands[0];
            for (int x = 0; x <= ValueList.Columns.Count - 1; x++)
            {
                ValueList.Columns[x].Hidden = true;
            }
            i_counter += 1;
            ValueList.Columns["Name"].Header.Caption = "Navn";
            ValueList.Columns["Name"].Width = 180;

            ValueList.Columns["Name"].Header.VisiblePosition = i_counter;
            ValueList.Columns["Name"].Hidden = false;
            ValueList.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void CbWoType_ValueChanged(object sender, EventArgs e)
        {

        }

        private void CbWoResponsible_ValueChanged(object sender, EventArgs e)
        {

        }

        private void TbxTag_Enter(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on an explicit Dispose call (disposing true).
            // base.Dispose runs in every case so the form's own handles are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
