/*
 * Dialog for choosing how to fetch lines: either by a period and a status to set afterwards, or by
 * an id typed into a text box. The caller reads the choice from the public controls once the
 * dialog closes. On load it asks the project statuses endpoint for the list, sending the company
 * auth token, and fills the status combo. The two checkboxes act as a mutually exclusive pair:
 * each one enables its own group box and disables the other. F6 or Enter closes the dialog with
 * OK, and F7 closes it with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Landaro.ThirdParty.Apacta;
public partial class get_lines_adv_prompt : Form
{
    private DataTable _dtRepOutputType = new DataTable();
    private RepOutputType _RepOutputType = RepOutputType.EjLaast;

    public get_lines_adv_prompt()
    {
        InitializeComponent();

        // Runs after InitializeComponent so that every designer control already exists when the
        // layout is applied.
        StyleLayout.InitializeControlsLayout(this.Controls);
    }

    #region Events

    private void get_lines_adv_prompt_Load(object sender, EventArgs e)
    {
        // Without an auth id no request is sent, and the status combo stays empty.
        if (string.IsNullOrEmpty(company_settings.mobil_app_auth_id) == false)
        {
            var wr_status = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "project_statuses");
            wr_status.Accept = "application/json";
            wr_status.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);

            // A failed request, a parse error or a missing "data" key all end in the catch, so
            // loading the form never fails because of the status call.
            try
            {
                using var wp_status = (HttpWebResponse)wr_status.GetResponse();
                using StreamReader srr_status = new StreamReader(wp_status.GetResponseStream());
                string readStr_status = srr_status.ReadToEnd();

                JObject json_status = JObject.Parse(readStr_status);
                var data_status = json_status["data"].ToString();

                // Stays null when the response body is empty; the catch below then leaves the
                // status list empty.
                List<get_status_list> statuslist = null;
                if (readStr_status != string.Empty)
                    statuslist = JsonConvert.DeserializeObject<List<get_status_list>>(data_status);

                foreach (get_status_list x in statuslist)
                {
                    // Entries without a name are skipped; the id becomes the item's value and the
                    // name its display text.
                    if (x.name != null)
                        cb_apacta_status_after_get.Items.Add(x.id, x.name);
                }
            }
            catch (Exception)
            {
                // Statuses could not be fetched; the status list stays empty.
            }
        }
    }

    private void get_lines_adv_prompt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // The condition reduces to "F6 or Return". KeyPreview lets the form see these keys before
        // the focused control does.
        if (!(e.KeyCode != System.Windows.Forms.Keys.F6 && e.KeyCode != System.Windows.Forms.Keys.Return) ||
            e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        else if (e.KeyCode == System.Windows.Forms.Keys.F7)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
    #endregion
    #region Buttons
    #endregion
    #region Labels
    #endregion
    #region CheckBoxes
    private void CbxGetLines_CheckedChanged(object sender, EventArgs e)
    {
        // Detaching the other box's handler stops its CheckedChanged from firing when this code
        // unchecks it, which would otherwise undo this change.
        this.CbxGetOnGuid.CheckedChanged -= new System.EventHandler(this.CbxGetOnGuid_CheckedChanged);
        CbxGetOnGuid.Checked = false;
        GbGetOnGuid.Enabled = false;

        GbGetLines.Enabled = true;

        this.CbxGetOnGuid.CheckedChanged += new System.EventHandler(this.CbxGetOnGuid_CheckedChanged);
    }

    private void CbxGetOnGuid_CheckedChanged(object sender, EventArgs e)
    {
        this.CbxGetLines.CheckedChanged -= new System.EventHandler(this.CbxGetLines_CheckedChanged);
        CbxGetLines.Checked = false;
        GbGetLines.Enabled = false;

        GbGetOnGuid.Enabled = true;


        this.CbxGetLines.CheckedChanged += new System.EventHandler(this.CbxGetLines_CheckedChanged);
    }
    #endregion
    #region ComboBoxes
    #endregion
    #region PictureBoxes
    #endregion
}
