using System;
using System.Windows.Forms;
using Landaro.Salg;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using crm_to_sales_order = Landaro.Utilities.Enities.crm_class.crm_to_sales_order;


namespace Landaro.CRM
{
    public partial class CRMContacts : Form
    {
        private void bu_create_invoice_Click(object sender, EventArgs e)
        {
            if ( LicenseUtils.ModDebOrder )
            {
                string acct_nr = "";
                string acct_name = "";
                if ( (gridCrm.ActiveRow != null) && (gridCrm.Selected.Rows.Count == 1 ) )
                {
                    if ( (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D") || ( ( gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E" ) && (gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString() != "") ) )
                    {
                        var newModel = new crm_to_sales_order();
                        newModel = null;

                        if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D")
                            acct_nr = gridCrm.ActiveRow.Cells["DebtorNo"].Value.ToString();
                        else if ( gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E" )
                        {
                            newModel = new crm_to_sales_order();
                            newModel.crm_contacts_id  = ( gridCrm.ActiveRow.Cells["id"].Value != null ? ( int )gridCrm.ActiveRow.Cells["id"].Value : 0);
                            newModel.crm_activitys_id = 0;
                            newModel.Name    = gridCrm.ActiveRow.Cells["Name"].Value.ToString();
                            newModel.Address1= gridCrm.ActiveRow.Cells["Address1"].Value.ToString();
                            newModel.Address2= gridCrm.ActiveRow.Cells["Address2"].Value.ToString();
                            newModel.City    = gridCrm.ActiveRow.Cells["City"].Value.ToString();
                            newModel.Contact = gridCrm.ActiveRow.Cells["Contact"].Value.ToString();
                            newModel.Email   = gridCrm.ActiveRow.Cells["Email"].Value.ToString();
                            newModel.Homepage= gridCrm.ActiveRow.Cells["Homepage"].Value.ToString();
                            newModel.Phone   = gridCrm.ActiveRow.Cells["Phone"].Value.ToString();
                            newModel.ZipCode = gridCrm.ActiveRow.Cells["ZipCode"].Value.ToString();
                            newModel.sales_tmp_bilagsnr = 0;
                            newModel.crm_type = "E";            
                            acct_nr = gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString();
                        }
                        acct_name = gridCrm.ActiveRow.Cells["Name"].Value.ToString();
                        if ( acct_nr != "" )
                        {
                            if ( newModel != null )
                            {
                                /* SALG - DEBITOR MED DATA */
                                var newForm = new Shared_forms.SalesOrder("Faktura", acct_nr, 1, newModel);
                                newForm.Text = "Ordre (Salg) [" + acct_nr + "] " + acct_name;
                                newForm.MdiParent = this.MdiParent;
                                newForm.StartPosition = FormStartPosition.CenterScreen;
                                newForm.Top = 0;
                                newForm.Left = 0;
                                newForm.Show();
                            }
                            else
                            {
                                /* SALG - DEBITOR */
                                var newForm = new Shared_forms.SalesOrder("Faktura", acct_nr, 1);
                                newForm.Text = "Ordre (Salg) [" + acct_nr + "] " + acct_name;
                                newForm.MdiParent = this.MdiParent;
                                newForm.StartPosition = FormStartPosition.CenterScreen;
                                newForm.Top = 0;
                                newForm.Left = 0;
                                newForm.Show();
                            }
                        }
                    }
                }
            }
            else
            {
                string acct_nr   = "";
                string acct_name = "";
                if ((gridCrm.ActiveRow != null) && (gridCrm.Selected.Rows.Count == 1))
                {
                    if ((gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D") || ((gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E") && (gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString() != "")))
                    {
                        var newModel = new crm_to_sales_order();
                        newModel = null;
                        if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D")
                            acct_nr = gridCrm.ActiveRow.Cells["DebtorNo"].Value.ToString();
                        else if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E")
                        {
                            newModel = new crm_to_sales_order();
                            newModel.crm_contacts_id  = (gridCrm.ActiveRow.Cells["id"].Value != null ? (int)gridCrm.ActiveRow.Cells["id"].Value : 0);
                            newModel.crm_activitys_id = 0;
                            newModel.Name = gridCrm.ActiveRow.Cells["Name"].Value.ToString();
                            newModel.Address1 = gridCrm.ActiveRow.Cells["Address1"].Value.ToString();
                            newModel.Address2 = gridCrm.ActiveRow.Cells["Address2"].Value.ToString();
                            newModel.City = gridCrm.ActiveRow.Cells["City"].Value.ToString();
                            newModel.Contact = gridCrm.ActiveRow.Cells["Contact"].Value.ToString();
                            newModel.Email = gridCrm.ActiveRow.Cells["Email"].Value.ToString();
                            newModel.Homepage = gridCrm.ActiveRow.Cells["Homepage"].Value.ToString();
                            newModel.Phone = gridCrm.ActiveRow.Cells["Phone"].Value.ToString();
                            newModel.ZipCode = gridCrm.ActiveRow.Cells["ZipCode"].Value.ToString();
                            newModel.sales_tmp_bilagsnr = 0;                            
                            newModel.crm_type = "E";
                            acct_nr = gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString();
                        }
                        acct_name = gridCrm.ActiveRow.Cells["Name"].Value.ToString();
                        if (acct_nr != "")
                        {
                            if (newModel != null)
                            {
                                /* SALG - DEBITOR MED DATA */
                                var newForm = new Shared_forms.SalesOrder("Faktura", acct_nr, 1, newModel);
                                newForm.Text = "Ordre (Salg) [" + acct_nr + "] " + acct_name;
                                newForm.MdiParent = this.MdiParent;
                                newForm.StartPosition = FormStartPosition.CenterScreen;
                                newForm.Top = 0;
                                newForm.Left = 0;
                                newForm.Show();
                            }
                            else
                            {
                                /* SALG - DEBITOR */
                                var newForm = new Shared_forms.SalesOrder("Faktura", acct_nr, 1);
                                newForm.Text = "Ordre (Salg) [" + acct_nr + "] " + acct_name;
                                newForm.MdiParent = this.MdiParent;
                                newForm.StartPosition = FormStartPosition.CenterScreen;
                                newForm.Top = 0;
                                newForm.Left = 0;
                                newForm.Show();
                            }
                        }
                    }
                }                
            }
        }

        private void cbMedlem_AfterCloseUp(object sender, EventArgs e)
        {
            if (cbMedlem.ActiveRow != null)
            {
                cb_valuta.Text = (cbMedlem.ActiveRow.Cells["Valuta"].Value != null ? cbMedlem.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta);
            }
        }

        private void cbKreditor_AfterCloseUp(object sender, EventArgs e)
        {
            if (cbKreditor.ActiveRow != null)
            {
                cb_valuta.Text = (cbKreditor.ActiveRow.Cells["Valuta"].Value != null ? cbKreditor.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta);
            }
        }

        private void cbDebitor_AfterCloseUp(object sender, EventArgs e)
        {
            if (cbDebitor.ActiveRow != null)
            {
                cb_valuta.Text = (cbDebitor.ActiveRow.Cells["Valuta"].Value != null ? cbDebitor.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta);
            }                 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
