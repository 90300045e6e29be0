/*
 * Handles the left explorer-bar menu of the CRM contacts form, along with layout, column chooser
 * and row-activation handlers for its grids. On each menu click the handler branches on the item
 * key. It opens the activity dialog, sends bulk or single mail, imports debtors or creditors as
 * CRM contacts, or shows the address register. Each action reads the grid's active row or the
 * form's bound text boxes, so the grid and its binding source must already be loaded. Bulk mail
 * filters a copy of the grid rows into a recipient table, while contact import appends rows to the
 * shared CRM dataset and saves each one through the binding source.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGauge;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.MailService;
using GlobalFormLib;
using ToolLib;
namespace Landaro.CRM
{
  public partial class CRMContacts : System.Windows.Forms.Form
  {
    #region MENU
    /// <summary>
    /// Runs for every explorer-bar item click. The splitter is collapsed first, so the side panel
    /// closes whichever key matched, and a key with no case has only that effect.
    /// </summary>
    private void ultraExplorerBarLeft_ItemClick( object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e )
    {
      ultraSplitter1.Collapsed = true;

      switch ( e.Item.Key )
      {
        // Needs both an active row and a non-empty CRM number, and tbCrmNr must parse as an int
        // for Int32.Parse. The dialog title is built from the active row's Name cell.
        case "ThisAcvity":
          if ( gridCrm.ActiveRow != null )
          {
            bool CrmCreated = tbCrmNr.Text != "";
            if ( CrmCreated )
            {
              CRMActivitys crm_activity_form = new CRMActivitys( Int32.Parse( tbCrmNr.Text ), 0, false );
              crm_activity_form.Text = "Aktiviteter for [" + gridCrm.ActiveRow.Cells["Name"].Value.ToString() + "]";
              crm_activity_form.StartPosition = FormStartPosition.CenterParent;
              crm_activity_form.ShowDialog();
            }
          }
          break;

        case "MasseMails":
          // Loads the mail-service settings for the active company and current user, with 0 as the
          // middle argument. The configured sender must be non-empty and pass IsValidEmailAdresse.
          // An empty sender skips validation and leaves email_for_90 false, which leads to the
          // missing-sender warning below.
          Landaro.Parameters.mailservice_settings.get_settings( GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId );
          string msgTo90 = Landaro.Parameters.mailservice_settings.mail_send_from;
          bool email_for_90 = false;
          if ( msgTo90 != "" ) email_for_90 = GlobalFunctionsFunc.IsValidEmailAdresse( msgTo90 );

          if ( email_for_90 )
          {
            this.gridCrm.Focus();

            // The grid is turned into a table and copied into dsTmp. dtFrom is then cleared, so it
            // keeps the column schema and becomes the recipient list built by the loop.
            DataTable dtFrom = grid_tools.GridToDataTable( gridCrm, true );
            DataTable dsTmp;
            dsTmp = dtFrom.Copy();
            dtFrom.Clear();
            int antal_spaerrede = 0;
            int antal_fejl = 0;

            // Each source row is counted as blocked, counted as a bad address, or imported into
            // dtFrom, and blocked rows are never address-checked. Example: 10 rows with 2 blocked
            // and 1 invalid email give 7 recipients, antal_spaerrede 2 and antal_fejl 1.
            for ( int i = 0; i <= dsTmp.Rows.Count - 1; i++ )
            {
              bool spaerret = false;
              // A DBNull Blocked cell, or one that does not parse as a boolean, leaves spaerret
              // false, so the row is treated as not blocked.
              if ( dsTmp.Rows[i]["Blocked"] != DBNull.Value ) bool.TryParse( dsTmp.Rows[i]["Blocked"].ToString(), out spaerret );
              if ( spaerret ) antal_spaerrede++;

              if ( !spaerret )
              {
                string msgTo = dsTmp.Rows[i]["Email"].ToString();
                bool ok = GlobalFunctionsFunc.IsValidEmailAdresse( msgTo );
                if ( ok )
                {
                  dtFrom.ImportRow( dsTmp.Rows[i] );
                }
                else
                {
                  antal_fejl++;
                }
              }
            }
            // Marks the imported rows as unchanged before the table is handed to the send form.
            dtFrom.AcceptChanges();


            // Defaults to Yes so the send goes ahead without a prompt when nothing was filtered
            // out. Otherwise the user sees the sent-of-total counts and decides.
            DialogResult result = DialogResult.Yes;
            if ( antal_spaerrede > 0 || antal_fejl > 0 )
            {
              result = MessageBoxLandaroUtil.Show( "Information", "Ikke alle på listen modtager denne mail! ( " + dtFrom.Rows.Count + " af " + dsTmp.Rows.Count + " sendes! )\n\n" +
                "Antal spærret: " + antal_spaerrede + "\nAntal Email fejl: " + antal_fejl + "\n\nVil du fortsætte?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk );
            }
            if ( result == DialogResult.Yes )
            {
              // Even after Yes, an empty recipient table opens no send form and shows a
              // no-contacts message instead.
              if ( dtFrom.Rows.Count > 0 )
              {
                // The filtered table becomes the send form's recipient list. The group box caption
                // shows the module description, the sender address and the recipient count.
                Landaro.MailService.SendEmailForm email = new Landaro.MailService.SendEmailForm( MailCreatedFrom.SalgEmails, "", dtFrom, MailSendBy.Landaro ) { Text = "Sendemail" };
                email.gbMailFrom.Text = "Afsend email fra modul: [ " + SystemEnums.GetDescription( MailCreatedFrom.SalgEmails ) + " ] - via emailadresse: [ " + Landaro.Parameters.mailservice_settings.mail_send_from + " ] -- ( Mail sendes til " + dtFrom.Rows.Count + " kontakter )";
                email.StartPosition = FormStartPosition.CenterScreen;
                email.ShowDialog();
              }
              else
              {
                MessageBoxLandaroUtil.Show( "Masse mail", "Ingen kontakter valgt", MessageBoxButtons.OK, MessageBoxIcon.Hand );
              }


            }
          }
          else
          {
            // Tells a missing sender address apart from one that failed validation, and names the
            // bad address in the second case.
            if ( msgTo90 == "" ) MessageBoxLandaroUtil.Show( "Advarsel", "Ingen afsender email-adresse er angivet\n\nTjek Landaro CRM opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Hand );
            else MessageBoxLandaroUtil.Show( "Advarsel", "Fejl i afsender email-adresse " + msgTo90 + "\n\nTjek Landaro CRM opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Hand );
          }

          break;

        // Single mail to the active row's Email. A failed validation and an exception thrown by
        // the validator both set ok to false and append the same text to msgTo, which is shown
        // further down if ok stays false.
        case "Mail":
          if ( gridCrm.ActiveRow != null )
          {
            string msgTo = "";
            bool ok = true;

            string msgTo91 = gridCrm.ActiveRow.Cells["Email"].Value.ToString();
            string sendTo91 = gridCrm.ActiveRow.Cells["Name"].Value.ToString();
            try
            {
              ok = true;
              if ( !GlobalFunctionsFunc.IsValidEmailAdresse( msgTo91 ) )
              {
                ok = false;
                msgTo += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
              }
            }
            catch
            {
              ok = false;
              msgTo += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
            }

            bool blocked = false;
            // A Blocked value that is missing, DBNull or not a boolean leaves blocked false, so
            // the contact can be mailed.
            if ( gridCrm.ActiveRow.Cells["Blocked"].Value != null ) bool.TryParse( gridCrm.ActiveRow.Cells["Blocked"].Value.ToString(), out blocked );
            if ( !blocked )
            {
              if ( ok )
              {
                // _user_mail_type chooses between launching the local OUTLOOK executable and
                // opening the built-in send form.
                if ( _user_mail_type == Landaro.Utilities.user_mail_type.Outlook )
                {
                  bool outlook_running = false;

                  // outlook_running is still false here, so the setup prompt always appears when
                  // no executable path is stored, asking the user to start the client first.
                  if ( Landaro.Parameters.user_mail_settings.outlook_path == "" )
                  {
                    if ( !outlook_running )
                      MessageBoxLandaroUtil.Show( "Opsætning af OUTLOOK", "Da det er første gang du bruger denne funktion, så skal Landaro Business+ vide\n" +
                        "hvordan OUTLOOK er installeret på denne computer!\n\nStart OUTLOOK, og tryk på OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                  }
                  // The client is detected by the process name OUTLOOK. If it runs and no path is
                  // stored, the first match's main-module file name is saved. The settings go to
                  // the company-wide slot (0) when _load_default is set, and to the current user's
                  // slot otherwise.
                  Process[] p1 = Process.GetProcessesByName( "OUTLOOK" );
                  if ( p1.Length != 0 ) outlook_running = true;
                  else outlook_running = false;

                  if ( outlook_running && Landaro.Parameters.user_mail_settings.outlook_path == "" )
                  {
                    Landaro.Parameters.user_mail_settings.outlook_path = string.Format( "{0}", Process.GetProcessesByName( "OUTLOOK" )[0].Modules[0].FileName );
                    if ( _load_default ) Landaro.Parameters.user_mail_settings.save_settings( GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId );
                    else if ( !_load_default ) Landaro.Parameters.user_mail_settings.save_settings( GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId );
                    outlook_running = true;
                  }
                  // Launching goes ahead when the client is running, in which case its live path
                  // wins, or when a path was stored earlier. With neither, a try-again message is
                  // shown.
                  if ( outlook_running || Landaro.Parameters.user_mail_settings.outlook_path != "" )
                  {
                    try
                    {
                      Process p = new Process();
                      if ( outlook_running ) p.StartInfo.FileName = string.Format( "{0}", Process.GetProcessesByName( "OUTLOOK" )[0].Modules[0].FileName );
                      else p.StartInfo.FileName = string.Format( "{0}", Landaro.Parameters.user_mail_settings.outlook_path );

                      // Passes the switches /c ipm.note /m with the recipient in double quotes.
                      // Quote characters are removed from the address so it stays one quoted
                      // argument.
                      p.StartInfo.Arguments = string.Format( " /c ipm.note /m \"{0}\"", msgTo91.Replace( "\"", "" ) );
                      p.Start();
                    }
                    catch ( Exception ex )
                    {
                      // Any exception from building or starting the process is shown with its
                      // message instead of leaving the handler.
                      MessageBoxLandaroUtil.Show( "Fejl i email", "Fejlbeskrivelse: " + ex.Message + "\n\nKontakt din Landaro Business+ administrator eller forhandler!", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    }
                  }
                  else
                  {
                    MessageBoxLandaroUtil.Show( "Afsendelse af mail", "Afsendelse af mail fejlede, kunne ikke starte OUTLOOK\nPrøv igen!\n", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                  }
                }

                else if ( _user_mail_type != Landaro.Utilities.user_mail_type.Outlook )
                {
                  // Send email
                  Landaro.MailService.SendEmailForm login = new Landaro.MailService.SendEmailForm( MailCreatedFrom.SalgEmails, msgTo91, MailSendBy.Normal ) { Text = "Sendemail" };
                  // The send form gets the single address, and its caption shows the contact's
                  // name.
                  login.gbMailFrom.Text = "Afsend email fra " + SystemEnums.GetDescription( MailCreatedFrom.SalgEmails ) + " ( Mail sendes til " + sendTo91 + " )";
                  login.StartPosition = FormStartPosition.CenterScreen;
                  login.ShowDialog();
                }
                else
                {
                  MessageBoxLandaroUtil.Show( "Fejl i email", msgTo, MessageBoxButtons.OK, MessageBoxIcon.Hand );
                }
              }
              else MessageBoxLandaroUtil.Show( "Fejl i email", msgTo, MessageBoxButtons.OK, MessageBoxIcon.Hand );
            }
            else if ( blocked )
            {
              // Blocked contacts get a notice and no mail, whether or not their address was valid.
              MessageBoxLandaroUtil.Show( "Spærret!", "CRM Kontakt " + sendTo91 + " er spærret!\n\nDer kan ikke udsendes mail til denne kontakt!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }

          }
          break;

        // One db_conn serves the whole import so the debtor or creditor query can use con.da. The
        // using block disposes it on the early returns too.
        case "CreateAll":
          using ( Landaro.DAL.db_conn con = new db_conn() )
          {

            int typeIndex = -1;
            CreateCrmContact ccc = new CreateCrmContact();
            // The selected index is read before the dialog is disposed. Index 0 and 3 are refused
            // with a message, 1 imports debtors and 2 imports creditors. Cancel or no selection
            // (-1) does nothing.
            DialogResult dr = ccc.ShowDialog();
            typeIndex = ccc.cbContactType.SelectedIndex;
            ccc.Dispose();
            if ( dr == System.Windows.Forms.DialogResult.OK )
            {
              if ( typeIndex >= 0 )
              {
                // The member-group list is disabled for any chosen type, including the refused
                // ones, before the type is tested.
                lbcMemberGroups.Enabled = false;

                /// Hvis det er et emne, kan det kun nås som enkelt
                if ( typeIndex == 0 )
                {
                  MessageBoxLandaroUtil.Show( "Information", "Emner kan kun oprettes enkeltvis", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk );
                  return;
                }

                /// Alle debitorer der ikke allerede findes, kan oprettes i CRM
                if ( typeIndex == 1 )
                {
                  DataTable dtFromDebitor = new DataTable();
                  DataTable dtToDebitor = new DataTable();
                  // Only active debtors are fetched. QueryForm is built with the column name
                  // DebitorNr, gets a copy in _dtFrom and returns the user's picks in _dtTo.
                  dtFromDebitor = db_debitor_func.get_all_debitor( Landaro.Utilities.active_status.Aktive, null, con.da );
                  dtToDebitor = dtFromDebitor.Copy();
                  dtToDebitor.Clear();
                  int rows_selected = 0;
                  int rows_created = 0;

                  QueryForm qForm = new QueryForm("DebitorNr");
                  qForm._dtFrom = dtFromDebitor.Copy();

                  DialogResult result = qForm.ShowDialog();
                  if ( result == System.Windows.Forms.DialogResult.OK )
                  {
                    // qForm is disposed on both the OK and the cancel branch, here only after its
                    // result table has been copied.
                    dtToDebitor = qForm._dtTo.Copy();
                    rows_selected = dtToDebitor.Rows.Count;
                    qForm.Dispose();

                    if ( dtToDebitor.Rows.Count > 0 )
                    {
                      foreach ( DataRow dr2 in dtToDebitor.Rows )
                      {
                        string debitorNr = dr2["DebitorNr"].ToString();
                        // Debtors for which SearchCrmContact finds a match in the in-memory
                        // CRMContacts table are skipped. They count in rows_selected but not in
                        // rows_created.
                        bool ok_exists = SearchCrmContact( debitorNr, "debitor", _dsCRMContacts.Tables["CRMContacts"] );
                        if ( !ok_exists )
                        {
                          // The new contact copies name, address, phone, email, homepage and
                          // contact person from the debtor columns and links back through
                          // DebtorNo. Creditor and member numbers stay empty, and the contact
                          // starts unblocked with no seller.
                          DataRow dr3 = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                          dr3["Company"] = GlobalVar.ActiveId;
                          dr3["Name"] = dr2["Navn"].ToString();
                          dr3["Address1"] = dr2["Adresse1"].ToString();
                          dr3["Address2"] = dr2["Adresse2"].ToString();
                          dr3["ZipCode"] = dr2["PostNr"].ToString();
                          dr3["City"] = dr2["Bynavn"].ToString();
                          dr3["Phone"] = dr2["Telefon"].ToString();
                          dr3["Email"] = dr2["Email"].ToString();
                          dr3["Homepage"] = dr2["Homepage"].ToString();
                          dr3["Contact"] = dr2["Kontakt"].ToString();
                          dr3["Comments"] = "";
                          dr3["Blocked"] = false;
                          dr3["DebtorNo"] = dr2["DebitorNr"].ToString();
                          dr3["CreditorNo"] = "";
                          dr3["MemberNo"] = "";
                          dr3["OurSellerID"] = DBNull.Value;
                          _dsCRMContacts.Tables["CRMContacts"].Rows.Add( dr3 );

                          /// Gøre til AktivRække og Valgt
                          gridCrm.Rows[gridCrm.Rows.Count - 1].Activate();
                          // The last grid row is activated and selected before saving, and the
                          // save below works from _bsCRMContacts and its current position.
                          gridCrm.Rows[gridCrm.Rows.Count - 1].Selected = true;
                          gridCrm.Refresh();

                          DataRow targetDataRow = ( (DataRowView)_bsCRMContacts.Current ).Row;
                          int target_index = _dsCRMContacts.Tables["CRMContacts"].Rows.IndexOf( targetDataRow );

                          int position_Current = _bsCRMContacts.Position;
                          // Each new contact is saved on its own, through DoInsertUpdateCancel
                          // with the Save action and Id as the key column, before rows_created is
                          // incremented.
                          int save_result = DbFunctionsAll.DoInsertUpdateCancel( "Save", _bsCRMContacts, _dsCRMContacts, "CRMContacts", 1, true, "Id" );

                          // The difference between rows_selected and rows_created is later
                          // reported as already existing. Example: 5 picked with 2 existing gives
                          // 3 created and a note that 2 were there before.
                          rows_created++;
                        }
                      }

                      /// Resultatinformation til brugeren

                      if ( rows_selected != rows_created )
                        MessageBoxLandaroUtil.Show( "Information", rows_selected + " valgt og " + rows_created + " oprettet!\n" + ( rows_selected - rows_created ) + " var oprettet i forvejen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                      else
                        MessageBoxLandaroUtil.Show( "Information", rows_selected + " valgt og " + rows_created + " oprettet!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    }
                    else
                    {
                      // An OK with no rows picked only reports that nothing was selected.
                      MessageBoxLandaroUtil.Show( "Information", "Ingen poster valgt!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    }
                  }
                  else
                  {
                    qForm.Dispose();
                  }
                }

                /// Alle kreditorer der ikke allerede findes, kan oprettes i CRM
                if ( typeIndex == 2 )
                {
                  // Mirrors the debtor import, but uses KreditorNr, the kreditor search type and
                  // the CreditorNo column, with DebtorNo left empty.
                  DataTable dtFromCreditor = new DataTable();
                  DataTable dtToCreditor = new DataTable();
                  dtFromCreditor = db_creditor_func.get_all_creditor( Landaro.Utilities.active_status.Aktive, null, con.da );
                  dtToCreditor = dtFromCreditor.Copy();
                  dtToCreditor.Clear();
                  int rows_selected = 0;
                  int rows_created = 0;

                  QueryForm qForm = new QueryForm("KreditorNr");
                  qForm._dtFrom = dtFromCreditor.Copy();

                  DialogResult result = qForm.ShowDialog();
                  if ( result == System.Windows.Forms.DialogResult.OK )
                  {
                    dtToCreditor = qForm._dtTo.Copy();
                    rows_selected = dtToCreditor.Rows.Count;
                    qForm.Dispose();

                    if ( dtToCreditor.Rows.Count > 0 )
                    {
                      foreach ( DataRow dr2 in dtToCreditor.Rows )
                      {
                        string creditorNr = dr2["KreditorNr"].ToString();
                        bool ok_exists = SearchCrmContact( creditorNr, "kreditor", _dsCRMContacts.Tables["CRMContacts"] );
                        if ( !ok_exists )
                        {
                          DataRow dr3 = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                          dr3["Company"] = GlobalVar.ActiveId;
                          dr3["Name"] = dr2["Navn"].ToString();
                          dr3["Address1"] = dr2["Adresse1"].ToString();
                          dr3["Address2"] = dr2["Adresse2"].ToString();
                          dr3["ZipCode"] = dr2["PostNr"].ToString();
                          dr3["City"] = dr2["Bynavn"].ToString();
                          dr3["Phone"] = dr2["Telefon"].ToString();
                          dr3["Email"] = dr2["Email"].ToString();
                          dr3["Homepage"] = dr2["Homepage"].ToString();
                          dr3["Contact"] = dr2["Kontakt"].ToString();
                          dr3["Comments"] = "";
                          dr3["Blocked"] = false;
                          dr3["DebtorNo"] = "";
                          dr3["CreditorNo"] = dr2["KreditorNr"].ToString();
                          dr3["MemberNo"] = "";
                          dr3["OurSellerID"] = DBNull.Value;
                          _dsCRMContacts.Tables["CRMContacts"].Rows.Add( dr3 );

                          /// Gøre til AktivRække og Valgt
                          gridCrm.Rows[gridCrm.Rows.Count - 1].Activate();
                          gridCrm.Rows[gridCrm.Rows.Count - 1].Selected = true;
                          gridCrm.Refresh();

                          DataRow targetDataRow = ( (DataRowView)_bsCRMContacts.Current ).Row;
                          int target_index = _dsCRMContacts.Tables["CRMContacts"].Rows.IndexOf( targetDataRow );

                          int position_Current = _bsCRMContacts.Position;
                          int save_result = DbFunctionsAll.DoInsertUpdateCancel( "Save", _bsCRMContacts, _dsCRMContacts, "CRMContacts", 1, true, "Id" );

                          rows_created++;
                        }
                      }

                      /// Resultatinformation til brugeren

                      if ( rows_selected != rows_created )
                        MessageBoxLandaroUtil.Show( "Information", rows_selected + " valgt og " + rows_created + " oprettet!\n" + ( rows_selected - rows_created ) + " var oprettet i forvejen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                      else
                        MessageBoxLandaroUtil.Show( "Information", rows_selected + " valgt og " + rows_created + " oprettet!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    }
                    else
                    {
                      MessageBoxLandaroUtil.Show( "Information", "Ingen poster valgt!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    } 
                  }
                  else
                  {
                    qForm.Dispose();
                  }
                }

                /// Alle medlemmer der ikke allerede findes, kan oprettes i CRM
                if ( typeIndex == 3 )
                {
                  // Members are refused like type 0, and the handler returns from inside the using
                  // block.
                  MessageBoxLandaroUtil.Show( "Information", "Medlemmer kan ikke oprettes som CRM kontakter!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                  return;
                }
              }
            }
          }

          break;

        case "Adresses":
          // With no active row, nothing happens beyond the splitter collapse.
          if ( gridCrm.ActiveRow == null ) break;
          string addComeFrom2 = "";
          string addCode2 = "";
          // The address register key depends on CrmType. D uses the debtor combo text, K the
          // creditor combo text, and any other type the CRM number. An empty key shows a message
          // instead of the form.
          if ( gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D" )
          {
            addComeFrom2 = "debitor";
            addCode2 = cbDebitor.Text;
          }
          else if ( gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "K" )
          {
            addComeFrom2 = "kreditor";
            addCode2 = cbKreditor.Text;
          }
          else
          {
            addComeFrom2 = "crm";
            addCode2 = tbCrmNr.Text;
          }
          if ( addCode2 != "" && addComeFrom2 != "" )
          {
            AddressesForm addrForm = new AddressesForm( addCode2, addComeFrom2, -1 );
            addrForm.ShowDialog();
          }
          else MessageBoxLandaroUtil.Show( "Information", "Adressekartotek kan ikke vises", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

          break;

      }
    }
    private void ultraExplorerBarLeft_Leave( object sender, EventArgs e )
    {
      // Collapses the splitter when focus leaves the explorer bar, the same collapse done on every
      // item click.
      ultraSplitter1.Collapsed = true;
    }
    #endregion




    /// <summary>
    /// Every column is hidden and passed to GridFilter.@default. Then only Name is shown again, at
    /// position 1 after com is incremented from 0, with single row selection and clicks that select
    /// the whole row.
    /// </summary>
    private void cbResponsible_InitializeLayout( object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e )
    {
      int com = 0;      // Kolonne position argument
      cbResponsible.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      cbResponsible.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      cbResponsible.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
      Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
      for ( int obsiPos = 0; obsiPos <= band.Columns.Count - 1; obsiPos++ )
      {
        band.Columns[obsiPos].Hidden = true;

        GridFilter.@default = band.Columns[obsiPos];
      }
      com++;
      band.Columns["Name"].Header.Caption = "Navn";
      band.Columns["Name"].Width = 160;
      band.Columns["Name"].Header.VisiblePosition = com;
      band.Columns["Name"].Hidden = false;
      band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

      e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
    }

    private void gridCrm_BeforeColumnChooserDisplayed( object sender, BeforeColumnChooserDisplayedEventArgs e )
    {
      // Column chooser setup is handed to GridColumnChooser, together with the grid, this form's
      // name, the event args and the grid_display and df_grid_display values.
      GridColumnChooser.BeforeColumnChooserDisplayed( grid_display, this.gridCrm, this.Name, e, df_grid_display );
    }

    private void gridCrm_AfterRowActivate( object sender, EventArgs e )
    {
      if ( gridCrm.ActiveRow != null )
      {
        // Every row, including index 0, sets the invoice button and tab from its own values.
        if ( gridCrm.ActiveRow.Index >= 0 )
        {
          // The invoice button is reset first. It and the third tab are enabled only for type D
          // contacts, or type E contacts with a non-empty member number, and any other active row
          // disables both. A negative index leaves them untouched.
          bu_create_invoice.Enabled = false;

          if ( gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D" ||
                ( gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E" && gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString() != "" ) )
          {
            tcCrmContacts.Tabs[2].Enabled = true;
            bu_create_invoice.Enabled = true;
          }
          else tcCrmContacts.Tabs[2].Enabled = false;
        }
      }
    }
  }

}
