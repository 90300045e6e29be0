/*
 * A print-options dialog: the constructor stores a flag, Load binds the output combo to a table
 * built from the RepOutputType enum, removing rows with ID 2 and 3 unless the flag is true, and
 * the key handler closes the form with OK or Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.Functions { 
    public partial class PromptPrint_picklist : Form {

        private DataTable _dtRepOutputType = new DataTable();
        /// <summary>
        /// Only the enum's type is used, to build the combo's table.
        /// </summary>
        private RepOutputType _RepOutputType = RepOutputType.Prompt;
        private bool _to_email = false;
        
        public PromptPrint_picklist(bool to_email) {
            this._to_email = to_email;
            InitializeComponent();
        }

        #region Loading
        private void PromptPrint_Load(object sender, EventArgs e) {
            this._dtRepOutputType = SystemEnums.EnumToDataTable(this._RepOutputType.GetType());

            //State 2 and 3 skal fjernes hvis det ikke skal kunnes sende til email og Alt
            if (this._to_email == false)  {
                // The IDs are matched as the strings '2' and '3'; AcceptChanges then removes the
                // deleted rows before binding.
                DataRow[] dr = this._dtRepOutputType.Select("ID= '" + 2 + "' OR ID = '" + 3 + "' ");
                for (int i = 0; i < dr.Length; i++) dr[i].Delete();
                this._dtRepOutputType.AcceptChanges();
            }

            this.cbPrintTypeOutput.DataSource = this._dtRepOutputType;
            this.cbPrintTypeOutput.DisplayMember = "Description";
            this.cbPrintTypeOutput.ValueMember = "ID";
            // Selects the second remaining row, so the default depends on the enum's order after
            // filtering.
            this.cbPrintTypeOutput.SelectedIndex = 1;

        }
        #endregion

        #region Formevent
        private void PromptPrint_KeyDown(object sender, KeyEventArgs e) {
            // KeyPreview lets Return confirm even while another control has focus.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return) {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (e.KeyCode == Keys.F7) {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        #endregion

    }
}
