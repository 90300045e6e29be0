using System;

namespace Landaro.Functions {
    public partial class print_attendance_list:System.Windows.Forms.Form {

        //konstruktør
        public print_attendance_list() {
            InitializeComponent();
        }


        private void print_attendance_list_Load( object sender, System.EventArgs e ) {

        }

        /// <summary>
        /// KeyPreview is on, so these keys act whichever field has focus, and Return accepts from
        /// any editor.
        /// </summary>
        private void print_attendance_list_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e ) {
            //tast f6 er genvej til at lukke og acceptere
            if( e.KeyCode == System.Windows.Forms.Keys.F6 || e.KeyCode == System.Windows.Forms.Keys.Return ) {
                // The result is set before closing so the caller reads OK.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            //tast f7 er genvej til at lukke og annullere
            else if( e.KeyCode == System.Windows.Forms.Keys.F7 ) {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }


        /// <summary>
        /// marker all indhold i dato feltet for nemmere at korrigeres
        /// </summary>
        private void cal_date_from_Enter( object sender, System.EventArgs e ) {
            cal_date_from.SelectionStart = 0;
            // 10 covers the whole dd-MM-yyyy mask: 2+1+2+1+4 characters, so typing replaces the
            // full date.
            cal_date_from.SelectionLength = 10;
        }

        private void cal_date_to_Enter( object sender, System.EventArgs e ) {
            cal_date_to.SelectionStart = 0;
            // Same 10-character mask as the from date.
            cal_date_to.SelectionLength = 10;
        }


    }
}
