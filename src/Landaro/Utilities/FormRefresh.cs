/*
 * Swaps one form for another: the first form is closed, and the second is shown from the first
 * form's FormClosing event under the closing form's parent. Two static integers, a grid row index
 * and a tab index, survive the swap, and empty_values sets both to -1.
 */
using System.Windows.Forms;

namespace Landaro.Utilities
{
    public class FormRefresh
    {
        private static int _main_grid_active_row_index = 0;
        private static int _active_tab = 0;
        static Form this_form_close;
        static Form this_form_open;
        public FormRefresh()
        {
            
        }

        /// <summary>
        /// The handler is hooked before Close so that it runs during this close. Both forms go into
        /// static fields because the handler reads them rather than its event arguments.
        /// </summary>
        public static void refresh_form(Form _form_close, Form _form_open)
        {
            this_form_close = _form_close;
            this_form_open = _form_open;
 
            this_form_close.FormClosing += new FormClosingEventHandler(this_FormClosing);
            this_form_close.Close();

        }
        private static void this_FormClosing(object sender, FormClosingEventArgs e)
        {
            this_form_open.Text = "Varekartotek refresh";
            this_form_open.MdiParent = this_form_close.ParentForm;
            this_form_open.StartPosition = FormStartPosition.Manual;

            this_form_open.Top = 0;
            this_form_open.Left = 0;
            this_form_open.Show();
        }
        public static void empty_values()
        {
            main_grid_active_row_index = -1;
            active_tab = -1;
        }
        public static int main_grid_active_row_index
        {
            get { return _main_grid_active_row_index; }
            set { _main_grid_active_row_index = value; }
        }
        public static int active_tab
        {
            get { return _active_tab; }
            set { _active_tab = value; }
        }
    }
}
