/*
 * A dialog for choosing a work order status from a combo filled with every status except
 * HenstillingAfArbejdsordre. WorkOrderStatus picks the preselected entry on load. The chosen value
 * stays in Cb_wo_status and the checkbox choice in CbxChangeSubWorkOrders, both public. Choosing
 * KunUdført forces the checkbox on and locks it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.Functions.prompt
{
    public partial class ChangeWorkOrderStatus : Form
    {
        /// <summary>
        /// Used as a list index when the form loads, so it must be set before the dialog is shown.
        /// </summary>
        public OpgaveStatusTypes WorkOrderStatus = OpgaveStatusTypes.Ubehandlet;

        public ChangeWorkOrderStatus()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
        }

        private void ChangeWorkOrderStatus_Load(object sender, EventArgs e)
        {
            FillComboBoxWoStatus(true);
        }

        private void FillComboBoxWoStatus(bool IsSubWorkOrder)
        {
            // Unhooked while the list is rebuilt so the data source swap and preset index do not
            // fire the handler; rehooked at the end, then run once for the preset value.
            Cb_wo_status.ValueChanged -= Cb_wo_status_ValueChanged;
            var tempTbl = SystemEnums.EnumToDataTable(WorkOrderStatus.GetType());
            Cb_wo_status.DataSource = null;
            Cb_wo_status.DataSource = tempTbl;
            // Runs backwards so that deleting a row does not shift the rows still to be visited.
            for (var i = tempTbl.Rows.Count - 1; i >= 0; i--)
            {
                var row1 = tempTbl.Rows[i];
                if ((int)row1["id"] == (int)OpgaveStatusTypes.HenstillingAfArbejdsordre) row1.Delete();
            }
            Cb_wo_status.DisplayMember = "Description";
            Cb_wo_status.ValueMember = "ID";
            Cb_wo_status.SelectedIndex = (int)WorkOrderStatus;
            Cb_wo_status.ValueChanged += Cb_wo_status_ValueChanged;
            Cb_wo_status_ValueChanged(Cb_wo_status, EventArgs.Empty);
        }


        private void Cb_wo_status_ValueChanged(object sender, EventArgs e)
        {
            // If parsing fails, temp stays 0, so an empty or non-numeric value is treated as the
            // status whose value is 0.
            int.TryParse(Convert.ToString(Cb_wo_status.Value), out var temp);
            var status = (OpgaveStatusTypes)temp;
            if (status == OpgaveStatusTypes.KunUdført)
            {
                CbxChangeSubWorkOrders.Checked = true;
                CbxChangeSubWorkOrders.Enabled = false;
            }
            else
            {
                // Only re-enables the checkbox; the check forced by KunUdført stays until the user
                // clears it.
                CbxChangeSubWorkOrders.Enabled = true;
            }

        }
    }
}
