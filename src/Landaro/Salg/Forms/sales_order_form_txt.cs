/*
 * Sets up the cb_LevLand dropdown to show only its Name column, and gives three work order text
 * boxes a Ctrl+F shortcut. Each shortcut calls Ctrl_F, which loads the fixed texts behind a small
 * wait form, lets the user search them, and returns the chosen text. A box is overwritten only
 * when a non-empty text comes back.
 */
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        private void cb_LevLand_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int linien = 0;

            cb_LevLand.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_LevLand.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cb_LevLand.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            UltraGridBand band = e.Layout.Bands[0];
            // All columns are hidden first, so only Name, made visible below at position 1,
            // appears in the dropdown.
            for (int i = 0; i <= band.Columns.Count - 1; i++) //hide all columns
            {
                band.Columns[i].Hidden = true;
            }
            linien = linien + 1;


            band.Columns["Name"].Header.Caption = "Land";
            band.Columns["Name"].Width = new System.Drawing.Size(180, 27).Width;
            band.Columns["Name"].Header.VisiblePosition = linien;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;


            // Single row selection, with a click selecting the whole row, means one click picks
            // one entry.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void tbOpgBeskrivelse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                // SuppressKeyPress keeps Ctrl+F from reaching the text box as a keystroke.
                e.SuppressKeyPress = true;
                string res = Ctrl_F();
                // Cancelling, or picking an empty text, returns "" and leaves the box as it was. A
                // chosen text replaces the whole value rather than being inserted at the cursor.
                if (!string.IsNullOrEmpty(res)) TbxWoDescription.Value = res;
            }
        }

        private void tbOpgInternTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                string res = Ctrl_F();
                if (!string.IsNullOrEmpty(res)) TbxWoInternalText.Value = res;
            }
        }

        private void tbOpgLoesning_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                string res = Ctrl_F();
                if (!string.IsNullOrEmpty(res)) TbxWoSolution.Value = res;
            }
        }

        private string Ctrl_F()
        {
            string res = "";
            using (DAL.db_conn conn = new DAL.db_conn(Name))
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Faste tekster ]..", 500);
                DataTable sft_dt = DAL.db_text_archiv_func.Get_form_fixed_texts(2, conn.da);
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                // The wait form is closed and disposed before the search dialog opens, so it does
                // not stay on screen during the search.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult res1 = DialogResult.None;
                string txt = F5_search.search_of_fixed_text(sft_dt, "", ref res1, "Text");
                // Only an OK result from the search returns its text. Any other result returns the
                // empty string.
                if (res1 == DialogResult.OK) res = txt;
            }
            return res;
        }
    }
}
