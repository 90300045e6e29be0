/*
 * Handles keyboard shortcuts and one combo layout for the work order form. Ctrl+F in the internal
 * text box opens a fixed-text picker and writes the chosen text back. The sales person combo shows
 * only a name column. The toolbar's "search" shortcut is cancelled while certain grid line columns
 * are active, and Dispose releases the designer components before the base form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.Loader;
using Landaro.Functions;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        private void tbOpgInternTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                // Suppressing the key press keeps the F from being typed into the editor.
                e.SuppressKeyPress = true;

                string selectedText = Ctrl_F();
                // An empty result, from a cancelled dialog or an empty choice, leaves the existing
                // text untouched.
                if (!string.IsNullOrEmpty(selectedText))
                {
                    tbOpgInternTxt.Value = selectedText;
                }
            }
        }

        /// <summary>
        /// Ctrl-F for faste tekster.........................: 
        /// </summary>
        private string Ctrl_F()
        {
            string Text = "";
            // The search dialog runs inside this using block, so the connection stays open until
            // the user closes it.
            using (var sql = new db_conn(this.Name))
            {
                // The wait form covers only the loading of fixed texts and is closed and disposed
                // before the search dialog opens.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Faste tekster ]..", 500);

                DataTable dtSource_dimension = db_text_archiv_func.Get_form_fixed_texts(4, sql.da);

                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult DR = DialogResult.None;

                // The dialog result comes back through the ref argument, and the text is kept only
                // on OK, so any other outcome returns an empty string.
                string result = F5_search.search_of_fixed_text(dtSource_dimension, "", ref DR, "Text");

                if (DR == DialogResult.OK)
                {
                    Text = result;
                }
            }
            return Text;
        }

        private void cbDimension_ValueChanged(object sender, EventArgs e)
        {
        }

        private void cb_SalesPerson_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int index_pos = 0;

            cb_SalesPerson.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_SalesPerson.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cb_SalesPerson.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            //.. bands ..
            UltraGridBand band1 = e.Layout.Bands[0];

            // Every column is hidden first, so only Name, shown below, is visible whatever columns
            // the source supplies.
            for (int x = 0; x < band1.Columns.Count; x++) { band1.Columns[x].Hidden = true; }

            index_pos += 1;
            band1.Columns["Name"].Header.Caption = "Navn";
            band1.Columns["Name"].Width = 180;
            band1.Columns["Name"].Header.VisiblePosition = index_pos;
            band1.Columns["Name"].Hidden = false;
            band1.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void ultraToolbarsManager1_BeforeShortcutKeyProcessed(object sender, BeforeShortcutKeyProcessedEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "search":
                    UltraGridCell ugc = grid_lines.ActiveCell;
                    // The check needs grid focus, an active row and an active cell, so a search
                    // outside the grid is never cancelled.
                    if (grid_lines.ContainsFocus && grid_lines.ActiveRow != null && ugc != null)
                    {
                        switch (ugc.Column.Key)
                        {
                            case "VareNr":
                            case "Betegnelse":
                            case "Lokation":
                            case "LinieType":
                            case "Dim":
                                // For these five columns the toolbar skips its search tool, and
                                // other columns and tools are unaffected.
                                e.Cancel = true;
                                break;
                        }
                    }
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is null when the designer created no components, so it is
            // disposed only when present.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
