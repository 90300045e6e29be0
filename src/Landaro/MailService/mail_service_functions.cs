/*
 * Builds outgoing e-mails for the mail queue and for Outlook, and converts SMTP and authentication
 * settings between library enum values and combo box indices. The queue builders share one path. A
 * DataRow supplies the company, document number, report file id and recipients. A company formular
 * row supplies the sender, subject, HTML body, CC, BCC and extra files, and
 * MailServiceDataDefault.xml beside the executable is the fallback when the formular query throws.
 * Attachments are read as byte arrays from the database, and when asked, the serialized message is
 * stored through db_mailservice_func.create_email. The Outlook methods instead open a draft in a
 * running or newly started Outlook, writing attachments to a folder under the application path
 * first. Each row-based builder and the first two Outlook methods delete the report file row
 * afterwards when ReportFile_Id is positive.
 */
using Landaro.Parameters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ToolLib;
using MenuToolLib;
using MailBee;
using System.IO;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;
using MailBee.SmtpMail;
using MailBee.Mime;
using MailBee.Security;
using AtpNet = Atp.Net.Mail;

namespace Landaro.MailService
{
    /// <summary>
    /// Only static members are declared, so callers use the methods directly without creating an
    /// object; the one piece of shared state is the mail_service field below.
    /// </summary>
    public class mail_service_functions
    {
            #region// Statiske

        /// <summary>
        /// Shared settings object: each builder that needs the fallback sender assigns a new
        /// mail_service_settings here before reading FromEmail, so after any call it holds whatever
        /// the most recent such call created, and concurrent callers overwrite one another's value.
        /// </summary>
        public static mail_service_settings mail_service;

        // The queue's row status seen from the sender: the stored numbers of mail_service_enums.mail_queue_status.
        public enum Email_Status
        {
            Waiting = (int)mail_service_enums.mail_queue_status.waiting,
            /// <summary>
            /// Processing is stored with the queue's sending number and Deferred with its on_hold
            /// number, so the names used on this side differ from the names in mail_service_enums
            /// while the stored integers are the same.
            /// </summary>
            Processing = (int)mail_service_enums.mail_queue_status.sending,
            Deferred = (int)mail_service_enums.mail_queue_status.on_hold
        }

        // These constants represents indices in authentication methods combo box.
        private const int AuthComboIndexAnonym = 0;
        private const int AuthComboIndexAuto = 1;
        private const int AuthComboIndexLogin = 2;
        private const int AuthComboIndexPlain = 3;
        private const int AuthComboIndexNtlm = 4;
        private const int AuthComboIndexGssApi = 5;
        /// <summary>
        /// The Iwa indices 6 and 7 pair with the Ntlm index 4 and the GssApi index 5: the library
        /// enum has one value per pair, and Get_AuthMethod_ComboIndexByEnumValue picks the entry of
        /// the pair from whether a user name is set.
        /// </summary>
        private const int AuthComboIndexIwaNtlm = 6;
        private const int AuthComboIndexIwaGssApi = 7;

        #endregion
        #region//MailBee related

        /// <summary>
        /// Creates fakturamail with MailBee
        /// </summary>
        /// <param name="_toEmail">User information for who to send to.</param>
        /// <param name="save_for_queue">Save for queueservice</param>
        /// <param name="came_from">identification, where the email is sent from i.e. "Fakturering"</param>
        /// <returns>Email as MailBee class for functionality.</returns>
        public static MailMessage create_invoice_mail_MailBee(DataRow _toEmail, bool save_for_queue, string came_from)
        {
            // The message is created before the null check, so a null _toEmail returns an empty
            // message and nothing is queried, queued or deleted.
            MailMessage mailBee = new MailMessage();
            if (_toEmail != null)
            {
                //mailbee skal virke med den valgt standard formular, anden formular og almindelig size faktura.
                int rep_id = 0;    int.TryParse(_toEmail["ReportFile_Id"].ToString(), out rep_id);
                // Fresh settings are loaded on every call and stored in the shared field; their
                // FromEmail is used whenever the formular row has no sender or no single formular
                // row is found.
                mail_service = new mail_service_settings();
                DataTable dtMailForm = new DataTable();
                DataTable dtMailLocalData = new DataTable();
                FileInfo fi = new FileInfo(Application.ExecutablePath);
                // BilagsType "4" gives formular type 0 and "5" gives 1; any other value gives -1,
                // which is then passed both to the formular lookup and to the queue record.
                int formtype = ConverteLandaroFormular(_toEmail["BilagsType"].ToString());
                // A failing lookup, including a Company value that int.Parse rejects, is the only
                // path that loads the XML defaults. When the lookup succeeds, dtMailLocalData
                // stays empty, so the fallbacks further down that test its row count change
                // nothing.
                try
                {
                    dtMailForm = LandaroDataFunc.GetAllFormularForCompany(int.Parse(_toEmail["Company"].ToString()), formtype);
                }
                catch
                {
                    if (dtMailLocalData.Rows.Count == 0)
                    {
                        // The defaults file is read from the executable's own folder and its first
                        // row supplies MailBody and MailSubject; an error while reading it is not
                        // caught here and leaves the method.
                        dtMailLocalData.ReadXml(fi.DirectoryName + @"\MailServiceDataDefault.xml");
                    }
                }

                // The subject starts as the bare BilagsNr; with no single formular row and no XML
                // defaults this is the final subject of the message.
                string _subject = _toEmail["BilagsNr"].ToString();
                string body = "";
                // Exactly one formular row is required: zero rows or several rows take the else
                // branch and use the settings sender and, if loaded, the XML defaults.
                if (dtMailForm.Rows.Count == 1)
                {
                    //emne
                    mailBee.From.Email = dtMailForm.Rows[0]["EmailFrom"].ToString() != "" ? dtMailForm.Rows[0]["EmailFrom"].ToString() : mail_service.FromEmail;
                    //html
                    body = dtMailForm.Rows[0]["MailBody"].ToString();
                    // The formular subject and the document number are joined by one space, e.g.
                    // MailSubject "Invoice" and BilagsNr 1001 give "Invoice 1001".
                    _subject = dtMailForm.Rows[0]["MailSubject"].ToString() + " " + _toEmail["BilagsNr"].ToString();
                    //hvis ingen pet med mail body i formular, brug default.
                    if (body == "" && dtMailLocalData.Rows.Count > 0)
                    {
                        body = dtMailLocalData.Rows[0]["MailBody"].ToString();
                        _subject = dtMailLocalData.Rows[0]["MailSubject"].ToString() +" " + _toEmail["BilagsNr"].ToString();
                    }

                    //bcc og cc
                    foreach (string one_to in dtMailForm.Rows[0]["EmailCC"].ToString().Split(';', ',')) //run throngh all emails from query
                    {
                        string en_ad = one_to.Trim();
                        if (en_ad.Length > 0)
                        {
                            mailBee.Cc.Add(en_ad);  //add the mails to mail
                        }
                    }


                    foreach (string one_to in dtMailForm.Rows[0]["EmailBCC"].ToString().Split(';', ',')) //run throngh all emails from query
                    {
                        string en_ad = one_to.Trim();
                        if (en_ad.Length > 0)
                        {
                            mailBee.Bcc.Add(en_ad);  //add the mails to mail
                        }
                    }
                }
                else
                {
                    //not in the GUI yet, to set who it came from.
                    mailBee.From.Email = mail_service.FromEmail;
                    if (dtMailLocalData.Rows.Count > 0)
                    {
                        body = dtMailLocalData.Rows[0]["MailBody"].ToString();
                        _subject = dtMailLocalData.Rows[0]["MailSubject"].ToString() + " " + _toEmail["BilagsNr"].ToString();
                    }
                    else
                    {
                        body = "";
                    }
                }

                //subject into the mail. 
                mailBee.Subject = _subject;
                //wordopen ctrl must be either html or just text in a mail
                if (body == "")
                {
                    mailBee.BodyPlainText = "This email is automatically generated in Landaro Email Queue Service.";
                }
                else
                {
                    mailBee.BodyHtmlText = body;
                }
              
                //to with ; or , to get multiple emails.
                foreach (string one_to in _toEmail["PDFEmail"].ToString().Split(';', ',')) //run throngh all emails from query
                {
                    string en_on = one_to.Trim();
                    if (en_on.Length > 0)
                    {
                        mailBee.To.Add(en_on);  //add the mails to mail
                    }
                }

                DataTable dt;
                //get attachments from landaro db (base, invoice and pdf attachments)
                dt = LandaroDataFunc.GetAllPDFMailAttacments(rep_id);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["FileData"] != System.DBNull.Value)
                        {
                            System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])dr["FileData"]);
                            mailBee.Attachments.Add(ms, dr["FileName"].ToString(), "", null, null, 0, MailTransferEncoding.Base64);
                            ms.Close();
                        }
                    }
                }

                // The second attachment set is queried only for a non-zero rep_id, and any failure
                // while reading or adding it is swallowed, so the message is still built without
                // those files.
                try
                {
                    DataTable dtAll = new DataTable();
                    if (rep_id != 0)
                    {
                        dtAll = LandaroDataFunc.GetAllPDFMailAttacmentsOther(rep_id);
                        if (dtAll.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtAll.Rows)
                            {
                                if (dr["FileData"] != System.DBNull.Value)
                                {
                                    System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])dr["FileData"]);
                                    mailBee.Attachments.Add(ms, dr["FileName"].ToString(),"",null,null,0, MailTransferEncoding.Base64);
                                    ms.Close();
                                }
                            }

                        }
                    }
                }
                catch
                {
                }

                // Formular attachments are looked up by the formular row's Id; when the formular
                // table has no rows, Rows[0] throws and the empty catch skips this step, and with
                // several rows the first row's files are used.
                try
                {
                    DataTable dtOther = LandaroDataFunc.GetAllAttachedFilesForFormular(int.Parse(dtMailForm.Rows[0]["Id"].ToString()));
                    if (dtOther.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtOther.Rows)
                        {
                            if (dr["AttachedFile"] != System.DBNull.Value)
                            {
                                System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])dr["AttachedFile"]);
                                mailBee.Attachments.Add(ms, dr["FileName"].ToString(),"",null,null,0, MailTransferEncoding.Base64);
                                ms.Close();
                            }
                        }
                    }
                }
                catch (Exception e) { }

                // The raw MIME data is queued with the formular type and a description made of the
                // subject followed by the document number in parentheses, e.g. "Invoice
                // 1001(1001)" when the subject came from a formular.
                if (save_for_queue)
                {
                    using (db_conn conn = new db_conn())
                    {
                        db_mailservice_func.create_email(mailBee.GetMessageRawData(), formtype, came_from, mailBee.Subject + "(" + _toEmail["BilagsNr"].ToString() + ")", conn.da, conn.cn);
                    }
                }

                // The report file row is deleted last, after its attachments were read and the
                // message queued; this runs whether or not save_for_queue is set, only for a
                // positive rep_id, and a failed delete is ignored.
                try
                {
                    if (rep_id > 0)
                    {
                        DbFunctionsAll.DoDelete(LandaroDataFunc.get_reportfile_on_id(rep_id), 0, "ReportFile_Id");
                    }
                }
                catch
                {
                }
            }
            return mailBee;
        }

        #endregion
        #region//atp related

            /// <summary>
            /// Builds the invoice mail with the ATP mail library for an explicit to_email list,
            /// choosing the formular by the sign of the row's Ialt amount instead of a document
            /// type column, and optionally stores the serialized message in the queue.
            /// </summary>
            public static AtpNet.MailMessage create_invoice_mail_AtpNet(DataRow invoice_data, string to_email, bool save_for_queue, string came_from)
        {
            AtpNet.MailMessage atp_net_mail = new AtpNet.MailMessage();
            if (invoice_data != null)
            {
                // As in the MailBee builder, a missing or non-numeric ReportFile_Id leaves rep_id
                // at 0, which skips the second attachment set and the final delete.
                int rep_id = 0; int.TryParse(invoice_data["ReportFile_Id"].ToString(), out rep_id);
                mail_service = new mail_service_settings();

                FileInfo fi = new FileInfo(Application.ExecutablePath);
                DataTable dtMailForm = new DataTable();
                DataTable dtMailLocalData = new DataTable();
                int formtype = 0;
                try
            {
                    // Ialt is parsed with Decimal.TryParse; text that does not parse leaves 0 and
                    // so counts as non-negative. E.g. "-250" selects "5" and formular type 1,
                    // while "0" or unparseable text selects "4" and type 0.
                    decimal _mail_ialt = new decimal();

                    Decimal.TryParse(invoice_data["Ialt"].ToString(), out _mail_ialt);
                    if (_mail_ialt >= 0)
                    {
                        formtype = ConverteLandaroFormular("4");

                    }
                    else
                    {
                        formtype = ConverteLandaroFormular("5");
                    }
                    dtMailForm = LandaroDataFunc.GetAllFormularForCompany(int.Parse(invoice_data["Company"].ToString()), formtype);
            }
            catch
            {
                // Same fallback as the MailBee builder: the defaults file is loaded only when the
                // lookup block throws, for example on a Company value that int.Parse rejects.
                if (dtMailLocalData.Rows.Count == 0)
                    {
                    dtMailLocalData.ReadXml(fi.DirectoryName + @"\MailServiceDataDefault.xml");
                }
            }

                string _subject = invoice_data["BilagsNr"].ToString();
            string body = "";
                if (dtMailForm.Rows.Count == 1)
            {
                    //emne
                    atp_net_mail.From.Add(dtMailForm.Rows[0]["EmailFrom"].ToString() != "" ? dtMailForm.Rows[0]["EmailFrom"].ToString() : mail_service.FromEmail);
                    //html
                    body = dtMailForm.Rows[0]["MailBody"].ToString();
                    // Here the subject is kept without BilagsNr; the number is appended once,
                    // where Subject is assigned after the branches.
                    _subject = dtMailForm.Rows[0]["MailSubject"].ToString();
                    //hvis ingen pet med mail body i formular, brug default.
                    if (body == "" && dtMailLocalData.Rows.Count > 0)
                {
                        body = dtMailLocalData.Rows[0]["MailBody"].ToString();
                        _subject = dtMailLocalData.Rows[0]["MailSubject"].ToString();
                    }
                    //bcc og cc
                    foreach (string one_to in dtMailForm.Rows[0]["EmailCC"].ToString().Split(';', ',')) //run throngh all emails from query
                    {
                        string en_ad = one_to.Trim();
                        if (en_ad.Length > 0)
                    {
                            atp_net_mail.Cc.Add(en_ad);  //add the mails to mail
                    }
                }


                    foreach (string one_to in dtMailForm.Rows[0]["EmailBCC"].ToString().Split(';', ',')) //run throngh all emails from query
                    {
                        string en_ad = one_to.Trim();
                        if (en_ad.Length > 0)
                        {
                            atp_net_mail.Bcc.Add(en_ad);  //add the mails to mail
                        }
                    }
                }
                else
                {
                    //not in the GUI yet, to set who it came from.
                    atp_net_mail.From.Add(mail_service.FromEmail);
                    if (dtMailLocalData.Rows.Count > 0)
                    {
                        body = dtMailLocalData.Rows[0]["MailBody"].ToString();
                        _subject = dtMailLocalData.Rows[0]["MailSubject"].ToString();
                    }
                    else
                    {
                        body = "";
                    }
                }

                //subject into the mail. 
                atp_net_mail.Subject = _subject + " " + invoice_data["BilagsNr"].ToString();
                //wordopen ctrl must be either html or just text in a mail
                if (body == "")
                {
                    atp_net_mail.BodyText = "This email is automatically generated in Landaro Email Queue Service.";
                }
                else
                {
                    atp_net_mail.BodyHtml = body;
                }

                //to with ; or , to get multiple emails.
                foreach (string one_to in to_email.Split(';', ',')) //run throngh all emails from query
                {
                    string en_on = one_to.Trim();
                    if (en_on.Length > 0)
                    {
                        atp_net_mail.To.Add(en_on);  //add the mails to mail
                    }
                }
                // Attachments from all three sources are first collected in this local collection
                // and copied onto the message afterwards, in the order base, other, formular.
                AtpNet.AttachmentCollection attchmts = new AtpNet.AttachmentCollection();
                DataTable dt;
                //get attachments from landaro db (base, invoice and pdf attachments)
                dt = LandaroDataFunc.GetAllPDFMailAttacments(rep_id);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["FileData"] != System.DBNull.Value)
                        {
                            System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])dr["FileData"]);
                            Atp.Net.Mail.Attachment att = new Atp.Net.Mail.Attachment();
                            att.LoadContentFromStream(ms, dr["FileName"].ToString());
                            attchmts.Add(att);
                            ms.Close();
                        }
                    }
                }
                // The second attachment set is read only for a non-zero rep_id, and any error
                // while reading or loading it is swallowed so the remaining steps still run.
                try
                {
                    DataTable dtAll = new DataTable();
                    if (rep_id != 0)
                    {
                        dtAll = LandaroDataFunc.GetAllPDFMailAttacmentsOther(rep_id);
                        if (dtAll.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtAll.Rows)
                            {
                                if (dr["FileData"] != System.DBNull.Value)
                                {
                                    System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])dr["FileData"]);
                                    Atp.Net.Mail.Attachment att = new Atp.Net.Mail.Attachment();
                                    att.LoadContentFromStream(ms, dr["FileName"].ToString());
                                    attchmts.Add(att);
                                    ms.Close();
                                }
                            }

                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // When the formular table is empty, Rows[0] throws and the catch skips the
                    // formular attachments; with exactly one row, its Id selects the stored files.
                    DataTable dtOther = LandaroDataFunc.GetAllAttachedFilesForFormular(int.Parse(dtMailForm.Rows[0]["Id"].ToString()));
                    if (dtOther.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtOther.Rows)
                        {
                            if (dr["AttachedFile"] != System.DBNull.Value)
                            {
                                if (attchmts == null)
                                {
                                    attchmts = new AtpNet.AttachmentCollection();
                                }
                                System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])dr["AttachedFile"]);
                                Atp.Net.Mail.Attachment att = new Atp.Net.Mail.Attachment();
                                att.LoadContentFromStream(ms, dr["FileName"].ToString());
                                attchmts.Add(att);
                                ms.Close();
                            }
                        }
                    }
                }
                catch (Exception e) { }
                if (attchmts != null)
                {
                    foreach (AtpNet.Attachment atch in attchmts)
                    {
                        atp_net_mail.Attachments.Add(atch);

                    }
                }
                if (save_for_queue)
                {
                    using (db_conn conn = new db_conn())
                    {
                        // The queue description is the subject, the document number in parentheses
                        // after "BilagsNr:", then " til " and the text form of the To collection
                        // as the mail library renders it.
                        db_mailservice_func.create_email(atp_net_mail.ToByteArray(), formtype, came_from, atp_net_mail.Subject + " (BilagsNr: " + invoice_data["BilagsNr"].ToString() + ") til " + atp_net_mail.To, conn.da, conn.cn);
                    }
                }
                try
                {
                    // As in the other builders, the report file row is removed only for a positive
                    // rep_id, after queuing, and errors are ignored.
                    if (rep_id > 0)
                    {
                        DbFunctionsAll.DoDelete(LandaroDataFunc.get_reportfile_on_id(rep_id), 0, "ReportFile_Id");
                    }
                }
                catch
                {
                }
            }
            return atp_net_mail;
        }


        /// <summary>
        /// Builds a general mail from a queue-style row. The formular type comes from mailform_id,
        /// the recipients from sent_to and the default subject from FileName. Only the base and
        /// formular attachments are added, not the second report set.
        /// </summary>
        public static AtpNet.MailMessage create_email_AtpNet(DataRow email_data, bool save_for_queue, string came_from)
        {
            AtpNet.MailMessage atp_net_mail = new AtpNet.MailMessage();
            if (email_data != null)
            {
                int rep_id = 0;
                mail_service = new mail_service_settings();
                FileInfo fi = new FileInfo(Application.ExecutablePath);
                DataTable dtMailForm = new DataTable();
                DataTable dtMailLocalData = new DataTable();

                int formtype = 0;
                try
                {
                    // An unparseable mailform_id leaves formtype at 0, so the type 0 formular is
                    // requested; TryParse does not throw, so only the Company parse or the lookup
                    // itself can reach the catch.
                    int.TryParse(email_data["mailform_id"].ToString(), out formtype);
                    dtMailForm = LandaroDataFunc.GetAllFormularForCompany(int.Parse(email_data["Company"].ToString()), formtype);
                }
                catch
                {
                    if (dtMailLocalData.Rows.Count == 0)
                    {
                        dtMailLocalData.ReadXml(fi.DirectoryName + @"\MailServiceDataDefault.xml");
                    }
                }

                // FileName is the subject only when neither a single formular row nor the XML
                // defaults supply one; no document number is added anywhere in this builder.
                string _subject = email_data["FileName"].ToString();
                string body = "";
                //evt subject.
                if (dtMailForm.Rows.Count == 1)
                {
                    //emne
                    atp_net_mail.From.Add(dtMailForm.Rows[0]["EmailFrom"].ToString() != "" ? dtMailForm.Rows[0]["EmailFrom"].ToString() : mail_service.FromEmail);
                    //html
                    body = dtMailForm.Rows[0]["MailBody"].ToString();
                    _subject = dtMailForm.Rows[0]["MailSubject"].ToString();
                    if (body == "" && dtMailLocalData.Rows.Count > 0)
                    {
                        body = dtMailLocalData.Rows[0]["MailBody"].ToString();
                        _subject = dtMailLocalData.Rows[0]["MailSubject"].ToString();
                    }
                    foreach (string one_to in dtMailForm.Rows[0]["EmailCC"].ToString().Split(';', ',')) //run throngh all emails from query
                    {
                        string en_ad = one_to.Trim();
                        if (en_ad.Length > 0)
                        {
                            atp_net_mail.Cc.Add(en_ad);  //add the mails to mail
                        }
                    }

                    foreach (string one_to in dtMailForm.Rows[0]["EmailBCC"].ToString().Split(';', ',')) //run throngh all emails from query
                    {
                        string en_ad = one_to.Trim();
                        if (en_ad.Length > 0)
                        {
                            atp_net_mail.Bcc.Add(en_ad);  //add the mails to mail
                        }
                    }
                }
                else
                {
                    //not in the GUI yet, to set who it came from.
                    atp_net_mail.From.Add(mail_service.FromEmail);
                    if (dtMailLocalData.Rows.Count > 0)
                    {
                        body = dtMailLocalData.Rows[0]["MailBody"].ToString();
                        _subject = dtMailLocalData.Rows[0]["MailSubject"].ToString();
                    }
                    else
                    {
                        body = "";
                    }
                }

                //subject into the mail. 
                atp_net_mail.Subject = _subject;
                //wordopen ctrl must be either html or just text in a mail
                if (body == "")
                {
                    atp_net_mail.BodyText = "This email is automatically generated in Landaro Email Queue Service.";
                }
                else
                {
                    atp_net_mail.BodyHtml = body;
                }
                //fra den query med mails :)
                foreach (string one_to in email_data["sent_to"].ToString().Split(';', ',')) //run throngh all emails from query
                {
                    string en_on = one_to.Trim();
                    if (en_on.Length > 0)
                    {
                        atp_net_mail.To.Add(en_on);  //add the mails to mail
                    }
                }
                // Unlike the invoice builders, the collection stays null until the first file with
                // data is found, so a mail without files skips the copy loop; rep_id is parsed
                // only here, after the recipients.
                AtpNet.AttachmentCollection attchmts = null;
                int.TryParse(email_data["ReportFile_Id"].ToString(), out rep_id);
                attchmts = null;
                DataTable dt;
                //    get attachments from landaro db(base, invoice and pdf attachments)
                dt = LandaroDataFunc.GetAllPDFMailAttacments(rep_id);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["FileData"] != System.DBNull.Value)
                        {
                            if (attchmts == null)
                            {
                                attchmts = new AtpNet.AttachmentCollection();
                            }
                            System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])dr["FileData"]);
                            Atp.Net.Mail.Attachment att = new Atp.Net.Mail.Attachment();
                            att.LoadContentFromStream(ms, dr["FileName"].ToString());
                            attchmts.Add(att);
                            ms.Close();
                        }
                    }
                }
                try
                {
                    // An empty formular table makes Rows[0] throw, and the catch leaves the
                    // formular attachments out.
                    DataTable dtOther = LandaroDataFunc.GetAllAttachedFilesForFormular(int.Parse(dtMailForm.Rows[0]["Id"].ToString()));
                    if (dtOther.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtOther.Rows)
                        {
                            if (dr["AttachedFile"] != System.DBNull.Value)
                            {
                                if (attchmts == null)
                                {
                                    attchmts = new AtpNet.AttachmentCollection();
                                }
                                System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])dr["AttachedFile"]);
                                Atp.Net.Mail.Attachment att = new Atp.Net.Mail.Attachment();
                                att.LoadContentFromStream(ms, dr["FileName"].ToString());
                                attchmts.Add(att);
                                ms.Close();
                            }
                        }
                    }
                }
                catch { }
                if (attchmts != null)
                {
                    foreach (Atp.Net.Mail.Attachment atch in attchmts)
                    {
                        atp_net_mail.Attachments.Add(atch);

                    }
                }
                if (save_for_queue)
                {
                    using (db_conn conn = new db_conn())
                    {
                        // The queue description is the subject, " til " and the To collection's
                        // text, with the formular type taken from mailform_id.
                        db_mailservice_func.create_email(atp_net_mail.ToByteArray(), formtype, came_from, atp_net_mail.Subject + " til " + atp_net_mail.To, conn.da, conn.cn);
                    }
                }
                try
                {
                    // Deletion runs only for a positive rep_id, after queuing; failures are
                    // ignored.
                    if (rep_id > 0)
                    {
                        DbFunctionsAll.DoDelete(LandaroDataFunc.get_reportfile_on_id(rep_id), 0, "ReportFile_Id");
                    }
                }
                catch
                {
                }
            }
            return atp_net_mail;
        }


        /// <summary>
        /// Builds a mail entirely from caller values, with no formular lookup and no database
        /// attachments; the to, cc and bcc strings are split directly, so each must be non-null,
        /// while empty strings are allowed.
        /// </summary>
        public static AtpNet.MailMessage create_email_AtpNet_from_sendform(string _mail_adr_to, string _from_mail_adr, bool save_for_queue, string came_fromstring, string _subject, string _body, string _mail_adr_cc, string _mail_adr_bcc, AtpNet.AttachmentCollection _attachments_Atp)
        {
            AtpNet.MailMessage atp_net_mail = new AtpNet.MailMessage();

            // An empty or null sender falls back to FromEmail from freshly loaded settings, which
            // also replaces the shared mail_service field.
            if (String.IsNullOrEmpty(_from_mail_adr))
            {
                mail_service = new mail_service_settings();
                _from_mail_adr = mail_service.FromEmail;
            }

            atp_net_mail.From.Add(_from_mail_adr);
            atp_net_mail.Subject = _subject;
            // An empty body gives the fixed plain-text notice; any other text is used as HTML
            // without changes.
            if (String.IsNullOrEmpty(_body))
            {
                atp_net_mail.BodyText = "This email is automatically generated in Landaro Email Queue Service.";
            }
            else
            {
                atp_net_mail.BodyHtml = _body;
            }

            // To, CC and BCC each accept ';' or ',' as separators, with every piece trimmed and
            // empty pieces dropped.
            foreach (string one_to in _mail_adr_to.Split(';', ',')) //run throngh all emails from query
            {
                string en_ad = one_to.Trim();
                if (en_ad.Length > 0)
                {
                    atp_net_mail.To.Add(en_ad);  //add the mails to mail
                }
            }

            foreach (string one_to in _mail_adr_cc.Split(';', ',')) //run throngh all emails from query
            {
                string en_ad = one_to.Trim();
                if (en_ad.Length > 0)
                {
                    atp_net_mail.Cc.Add(en_ad);  //add the mails to mail
                }
            }

            foreach (string one_to in _mail_adr_bcc.ToString().Split(';', ',')) //run throngh all emails from query
            {
                string en_ad = one_to.Trim();
                if (en_ad.Length > 0)
                {
                    atp_net_mail.Bcc.Add(en_ad);  //add the mails to mail
                }
            }

            // Caller attachments are copied into a new collection and then onto the message; a
            // null _attachments_Atp gives a mail without attachments.
            AtpNet.AttachmentCollection attchmts;
            attchmts = new AtpNet.AttachmentCollection();

            if (_attachments_Atp != null)
            {
                foreach (Atp.Net.Mail.Attachment atch in _attachments_Atp)
                {
                    attchmts.Add(atch);
                }
            }


            if (attchmts != null)
            {
                foreach (AtpNet.Attachment atch in attchmts)
                {
                    atp_net_mail.Attachments.Add(atch);
                }
            }



            // The queue formular type is -1 unless the origin text starts with "CRM", compared
            // case-sensitively, which gives 200; came_fromstring must not be null.
            int formtype = -1;
            if (came_fromstring.StartsWith("CRM"))
            {
                formtype = 200;
            }

            if (save_for_queue)
            {
                using (db_conn conn = new db_conn())
                {
                    db_mailservice_func.create_email(atp_net_mail.ToByteArray(), formtype, came_fromstring, atp_net_mail.Subject, conn.da, conn.cn);
                }
            }
            return atp_net_mail;
        }

        /// <summary>
        /// Variant of the builder above that takes recipients from the row's Email column, uses
        /// sender and body exactly as given with no fallback, and adds the caller's attachments
        /// straight to the message; it uses the same -1 or 200 formular type rule.
        /// </summary>
        public static AtpNet.MailMessage create_email_AtpNet_from_sendform_old(DataRow _toEmail, string _from_mail_adr, bool save_for_queue, string came_fromstring, string _subject, string _body, string _mail_adr_cc, string _mail_adr_bcc, AtpNet.AttachmentCollection _attachments_Atp)
        {
            AtpNet.MailMessage atp_net_mail = new AtpNet.MailMessage();

            atp_net_mail.From.Add(_from_mail_adr);
            // The body is always set as HTML here, even when empty, so no plain-text notice is
            // used.
            atp_net_mail.BodyHtml = _body;
            atp_net_mail.Subject = _subject;

            foreach (string one_to in _toEmail["Email"].ToString().Split(';', ',')) //run throngh all emails from query
            {
                string en_ad = one_to.Trim();
                if (en_ad.Length > 0)
                {
                    atp_net_mail.To.Add(en_ad);  //add the mails to mail
                }
            }

            foreach (string one_to in _mail_adr_cc.Split(';', ',')) //run throngh all emails from query
            {
                string en_ad = one_to.Trim();
                if (en_ad.Length > 0)
                {
                    atp_net_mail.Cc.Add(en_ad);  //add the mails to mail
                }
            }

            foreach (string one_to in _mail_adr_bcc.ToString().Split(';', ',')) //run throngh all emails from query
            {
                string en_ad = one_to.Trim();
                if (en_ad.Length > 0)
                {
                    atp_net_mail.Bcc.Add(en_ad);  //add the mails to mail
                }
            }



            if (_attachments_Atp != null)
            {
                foreach (Atp.Net.Mail.Attachment atch in _attachments_Atp)
                {
                    atp_net_mail.Attachments.Add(atch);
                }
            }



            int formtype = -1;
            if (came_fromstring.StartsWith("CRM"))
            {
                formtype = 200;
            }

            if (save_for_queue)
            {
                using (db_conn conn = new db_conn())
                {
                    db_mailservice_func.create_email(atp_net_mail.ToByteArray(), formtype, came_fromstring, atp_net_mail.Subject, conn.da, conn.cn);
                }
            }

            return atp_net_mail;
        }

        /// <summary>
        /// Queues an invoice mail through the ATP builder and discards the returned message; a
        /// positive ReportFile_Id still causes the report file row to be deleted there.
        /// </summary>
        public static void Create_invoice_mail_to_queue(DataRow invoice_data, string email_to, string came_from)
        {
            //atp with id.
            create_invoice_mail_AtpNet(invoice_data, email_to, true, came_from);
        }

        /// <summary>
        /// Queues a general mail through create_email_AtpNet; the built message is not returned.
        /// </summary>
        public static void Create_mail_to_queue(DataRow email_data, string came_from)
        {
            //atp with id.
            create_email_AtpNet(email_data, true, came_from);
        }

        /// <summary>
        /// Queues one mail to email_to with the given files attached, under the given queue formtype.
        /// </summary>
        public static void Create_mail_to_queue(List<string> files, string email_to, bool save_for_queue, int formtype, string came_from)
        {
            // Each path in files is added to the collection, in list order, before the message is
            // built.
            AtpNet.AttachmentCollection attachments = new AtpNet.AttachmentCollection();
            foreach (string file in files)
            {
                attachments.Add(file);
            }
            // The builder is called with save_for_queue false so the message is stored once,
            // below, under the caller's formtype rather than the -1 or 200 the builder would
            // choose. came_from doubles as the subject, the empty body gives the plain-text
            // notice, and the empty sender falls back to the settings.
            AtpNet.MailMessage atp_net_mail = create_email_AtpNet_from_sendform(email_to, "", false, came_from, came_from, "", "", "", attachments);
            if (save_for_queue)
            {
                using (db_conn conn = new db_conn())
                {
                    db_mailservice_func.create_email(atp_net_mail.ToByteArray(), formtype, came_from, atp_net_mail.Subject, conn.da, conn.cn);
                }
            }
        }

        /// <summary>
        /// Always queues, using the builder's -1 or 200 formular type; the resulting message is not
        /// returned.
        /// </summary>
        public static void Create_mail_to_queue_from_sendform(string _toEmail, string _from_mail_adr, string came_from, string _subject, string _body, string _mail_adr_cc, string _mail_adr_bcc, AtpNet.AttachmentCollection _attachments_Atp)
        {
            //atp with id.
            create_email_AtpNet_from_sendform (_toEmail, _from_mail_adr, true, came_from, _subject, _body, _mail_adr_cc, _mail_adr_bcc, _attachments_Atp);
        }

        #endregion
        #region//outlook related

        /// <summary>
        /// Opens an unsent Outlook draft for to_email, attaches the report file's base attachments
        /// after writing them to disk, then deletes the report file row. Errors are rethrown as a
        /// new Exception, so the returned value is true whenever the method returns.
        /// </summary>
        public static bool Create_mail_to_Outlook(string subject, string to_email, string body_text, string file_pre_name, string file_base_name, int rep_id)
            {
                bool isSuccess = true;
                try
                {
                    Microsoft.Office.Interop.Outlook.Application outlook;
                // Attaches to the running Outlook when a process named OUTLOOK exists, otherwise
                // starts one through COM; if the cast fails, outlook is null and the next call
                // fails into the catch.
                if (Process.GetProcessesByName(@"OUTLOOK").Count() > 0)
                {
                    outlook = Marshal.GetActiveObject("Outlook.Application") as Microsoft.Office.Interop.Outlook.Application;
                }
                else
                {
                    outlook = new Microsoft.Office.Interop.Outlook.Application();
                }

                Microsoft.Office.Interop.Outlook.MailItem objEmail = (Microsoft.Office.Interop.Outlook.MailItem)outlook.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                objEmail.Subject = subject;
                objEmail.To = to_email;
                // The inspector is opened before HTMLBody is read, and body_text is then placed in
                // front of whatever HTML the new item already holds.
                objEmail.GetInspector.Activate();
                string current_body = objEmail.HTMLBody;
                objEmail.HTMLBody = body_text + current_body;

                DataTable dt = LandaroDataFunc.GetAllPDFMailAttacments(rep_id);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["FileData"] != System.DBNull.Value)
                        {
                            byte[] buffer = (byte[])dr["FileData"];
                            string ext = Path.GetExtension(Convert.ToString(dr["FileName"]));
                            MemoryStream ms = new MemoryStream((byte[])buffer);
                            // The folder outlook_attechment under the application path is created
                            // if missing. The file name is file_pre_name, an underscore,
                            // file_base_name and the extension of the row's FileName, e.g.
                            // "INV_1001.pdf" for "INV", "1001" and "report.pdf"; rows with the
                            // same extension share one path and FileMode.Create overwrites it.
                            Directory.CreateDirectory(MenuToolLib.GlobalCacheMenu.Instance._appPath + @"outlook_attechment\");
                            string fileName = MenuToolLib.GlobalCacheMenu.Instance._appPath + @"outlook_attechment\" + file_pre_name + "_" + file_base_name + ext;
                            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                            fs.Write(buffer, 0, buffer.Length);
                            objEmail.Attachments.Add(fileName, Type.Missing, Type.Missing, Type.Missing);
                            ms.Close();
                            fs.Close();
                        }
                    }
                }
                // Importance is set before the draft is shown; Display(false) then opens it
                // without blocking, so the method returns while the user edits it and nothing is
                // sent here.
                objEmail.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceNormal;
                // Display the e-mail message.
                objEmail.Display(false);
                isSuccess = true;

                try
                {
                    if (rep_id > 0)
                    {
                        // Runs only for a positive rep_id, after the draft is displayed; a failed
                        // delete is ignored and the written files stay on disk.
                        DbFunctionsAll.DoDelete(LandaroDataFunc.get_reportfile_on_id(rep_id), 0, "ReportFile_Id");
                    }
                }
                catch
                {
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, including COM errors, is replaced by a new Exception whose message
                // joins a fixed prefix, a line break and the original message; the original
                // exception is not passed on as an inner exception.
                throw new Exception("cDocument: Error occurred trying to Create an Outlook Email" + Environment.NewLine + ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Opens an Outlook draft for an invoice with up to three attachment sources: base, the
        /// second set for rep_id and, when the mail service module is licensed, the formular's
        /// files together with its CC and BCC. It then deletes the report rows and the temporary
        /// files.
        /// </summary>
        public static bool Create_mail_to_Outlook_invoice(string subject, string to_email, string body_text, string file_pre_name, string file_base_name, int rep_id, int _fak_hvd, decimal _fatura_total)
        {
            bool isSuccess = true;
            try
            {
                Microsoft.Office.Interop.Outlook.Application outlook;
                if (Process.GetProcessesByName(@"OUTLOOK").Count() > 0)
                {
                    outlook = Marshal.GetActiveObject("Outlook.Application") as Microsoft.Office.Interop.Outlook.Application;
                }
                else
                {
                    outlook = new Microsoft.Office.Interop.Outlook.Application();
                }

                Microsoft.Office.Interop.Outlook.MailItem objEmail = (Microsoft.Office.Interop.Outlook.MailItem)outlook.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                objEmail.Subject = subject;
                objEmail.To = to_email;
                objEmail.GetInspector.Activate();
                string current_body = objEmail.HTMLBody;
                objEmail.HTMLBody = body_text + current_body;

                // Every path written below is collected here so the cleanup step can delete it
                // once the draft has been shown.
                List<string> files_to_del = new List<string>();
                DataTable dt = LandaroDataFunc.GetAllPDFMailAttacments(rep_id);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["FileData"] != System.DBNull.Value)
                        {
                            byte[] buffer = (byte[])dr["FileData"];
                            string ext = Path.GetExtension(Convert.ToString(dr["FileName"]));
                            MemoryStream ms = new MemoryStream((byte[])buffer);
                            Directory.CreateDirectory(MenuToolLib.GlobalCacheMenu.Instance._appPath + @"outlook_attechment\");
                            string fileName = MenuToolLib.GlobalCacheMenu.Instance._appPath + @"outlook_attechment\" + file_pre_name + "_" + file_base_name + ext;
                            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                            fs.Write(buffer, 0, buffer.Length);
                            objEmail.Attachments.Add(fileName, Type.Missing, Type.Missing, Type.Missing);
                            ms.Close();
                            fs.Close();
                            files_to_del.Add(fileName);
                        }
                    }
                }


                // dtAll is declared outside the try so the cleanup can later remove its rows by
                // CopyOf_id; it stays empty when rep_id is 0 or the query fails.
                DataTable dtAll = new DataTable();
                try
                {
                    if (rep_id != 0)
                    {
                        dtAll = LandaroDataFunc.GetAllPDFMailAttacmentsOther(rep_id);
                        if (dtAll.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtAll.Rows)
                            {
                                if (dr["FileData"] != System.DBNull.Value)
                                {
                                    byte[] buffer = (byte[])dr["FileData"];
                                    string ext = Path.GetExtension(Convert.ToString(dr["FileName"]));
                                    string sourceFile = dr["FileName"].ToString();
                                    MemoryStream ms = new MemoryStream((byte[])buffer);
                                    Directory.CreateDirectory(MenuToolLib.GlobalCacheMenu.Instance._appPath + @"outlook_attechment\");
                                    // These files keep their stored FileName instead of the pre
                                    // and base names, so two rows with the same name are written
                                    // to one path.
                                    string fileName = MenuToolLib.GlobalCacheMenu.Instance._appPath + @"outlook_attechment\" + sourceFile;
                                    FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                                    fs.Write(buffer, 0, buffer.Length);
                                    objEmail.Attachments.Add(fileName, Type.Missing, Type.Missing, Type.Missing);
                                    ms.Close();
                                    fs.Close();
                                    files_to_del.Add(fileName);
                                }
                            }
                        }
                    }
                }
                catch
                {
                }



                //Tilføjelse af fakturanotater, hvis de skal vedhæftes.
                if (Landaro.Utilities.LicenseUtils.ModMailService)
                {
                    // The formular is chosen by the sign of _fatura_total, as in
                    // create_invoice_mail_AtpNet, e.g. -100 gives type 1 and 0 gives type 0, and
                    // it is looked up for GlobalVar.ActiveId instead of a company column; any
                    // error here skips CC, BCC and formular files.
                    int formtype = 0;
                    try
                    {
                        DataTable dtMailForm = new DataTable();
                        if (_fatura_total >= 0)
                        {
                            formtype = ConverteLandaroFormular("4");

                        }
                        else
                        {
                            formtype = ConverteLandaroFormular("5");
                        }
                        dtMailForm = LandaroDataFunc.GetAllFormularForCompany(Landaro.Utilities.GlobalVar.ActiveId, formtype);

                        // Only a single formular row is used; its CC and BCC texts are trimmed and
                        // handed to Outlook whole, without the split and per-address handling the
                        // queue builders use.
                        if (dtMailForm.Rows.Count == 1)
                        {
                            //bcc og cc
                            if (dtMailForm.Rows[0]["EmailCC"] != null && dtMailForm.Rows[0]["EmailCC"].ToString() != "")
                            {
                                objEmail.CC = dtMailForm.Rows[0]["EmailCC"].ToString().Trim();
                            }
                            if (dtMailForm.Rows[0]["EmailBCC"] != null && dtMailForm.Rows[0]["EmailBCC"].ToString() != "")
                            {
                                objEmail.BCC = dtMailForm.Rows[0]["EmailBCC"].ToString().Trim();
                            }

                            try
                            {
                                // An error while reading or writing the formular files is
                                // swallowed, leaving whatever was attached before it.
                                DataTable dtOther = LandaroDataFunc.GetAllAttachedFilesForFormular(int.Parse(dtMailForm.Rows[0]["Id"].ToString()));
                                if (dtOther.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dtOther.Rows)
                                    {
                                        if (dr["AttachedFile"] != System.DBNull.Value)
                                        {
                                            byte[] buffer = (byte[])dr["AttachedFile"];
                                            string ext = Path.GetExtension(Convert.ToString(dr["FileName"]));
                                            string sourceFile = dr["FileName"].ToString();
                                            MemoryStream ms = new MemoryStream((byte[])buffer);
                                            Directory.CreateDirectory(MenuToolLib.GlobalCacheMenu.Instance._appPath + @"outlook_attechment\");
                                            string fileName = MenuToolLib.GlobalCacheMenu.Instance._appPath + @"outlook_attechment\" + sourceFile;
                                            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                                            fs.Write(buffer, 0, buffer.Length);
                                            objEmail.Attachments.Add(fileName, Type.Missing, Type.Missing, Type.Missing);
                                            ms.Close();
                                            fs.Close();
                                            files_to_del.Add(fileName);
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                    catch
                    {

                    }
                }

                objEmail.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceNormal;
                // Display the e-mail message.
                objEmail.Display(false);
                isSuccess = true;

                // Cleanup runs only for a positive rep_id. It deletes the report file row, then
                // the second-set rows by CopyOf_id, then each temporary file that still exists. A
                // failed row delete skips the file deletion as well, and with rep_id 0 the written
                // files stay on disk.
                try
                {
                    if (rep_id > 0)
                    {
                        DbFunctionsAll.DoDelete(LandaroDataFunc.get_reportfile_on_id(rep_id), 0, "ReportFile_Id");
                        if (dtAll.Rows.Count > 0)
                        {
                            DbFunctionsAll.DoDelete(dtAll, 0, "CopyOf_id");
                        }
                        try
                        {
                            if (files_to_del.Count() > 0)
                            {
                                foreach (string str in files_to_del)
                                {
                                    if (File.Exists(str))
                                    {
                                        File.Delete(str);
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch
                {
                }
            }
            catch (System.Exception ex)
            {
                throw new Exception("cDocument: Error occurred trying to Create an Outlook Email" + Environment.NewLine + ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// Opens an Outlook draft with each file in GlobalVar.files_to_mail attached and then
        /// deletes those files from disk; the list itself is not cleared here, and nothing is read
        /// from the database.
        /// </summary>
        public static bool Create_mail_to_Outlook(string subject, string to_email, string body_text)
        {
            bool isSuccess = true;
            try
            {
                Microsoft.Office.Interop.Outlook.Application outlook;
                if (Process.GetProcessesByName(@"OUTLOOK").Count() > 0)
                {
                    outlook = Marshal.GetActiveObject("Outlook.Application") as Microsoft.Office.Interop.Outlook.Application;
                }
                else
                {
                    outlook = new Microsoft.Office.Interop.Outlook.Application();
                }
Microsoft.Office.Interop.Outlook.MailItem objEmail = (Microsoft.Office.Interop.Outlook.MailItem)outlook.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                objEmail.Subject = subject;
                objEmail.To = to_email;
                objEmail.GetInspector.Activate();
                string current_body = objEmail.HTMLBody;
                objEmail.HTMLBody = body_text + current_body;
                if (Landaro.Utilities.GlobalVar.files_to_mail.Count > 0)
                {
                    foreach (string str in Landaro.Utilities.GlobalVar.files_to_mail)
                    {
                        objEmail.Attachments.Add(str, Type.Missing, Type.Missing, Type.Missing);
                    }
                    // Deletion starts only after every file was attached; a file that cannot be
                    // deleted throws into the catch below, after the item was built but before the
                    // draft is shown.
                    foreach (string str in Landaro.Utilities.GlobalVar.files_to_mail)
                    {
                        File.Delete(str);
                    }
                }
                objEmail.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceNormal;
                objEmail.Display(false);
                isSuccess = true;
            }
            catch (System.Exception ex)
            {
                // The method still leaves through the throw, so callers see an exception rather
                // than a false result.
                isSuccess = false;
                throw new Exception("cDocument: Error occurred trying to Create an Outlook Email" + Environment.NewLine + ex.Message);
            }
            return isSuccess;
        }

        #endregion

        public static byte[] Create_invoice_mail_to_byte(System.Data.DataRow invoice_data, string email_to, bool save_for_queue, string came_from)
        {
            // Serializes the ATP invoice mail. With save_for_queue true the builder also stores
            // the same bytes in the queue, and a positive ReportFile_Id still causes the report
            // file row to be deleted.
            byte[] _serialized_mail = create_invoice_mail_AtpNet(invoice_data, email_to, save_for_queue, came_from).ToByteArray();
            return _serialized_mail;
        }

        private static int ConverteLandaroFormular(string _landaroFormular)
        {
            // Maps the document type codes "4" and "5" to formular types 0 and 1; every other
            // string, null included, falls through the switch and gives -1.
            int isFormType = -1;
            switch (_landaroFormular)
            {
                case "4":
                    isFormType = 0;
                    break;
                case "5":
                    isFormType = 1;
                    break;
            }

            return isFormType;
        }

        /// <summary>
        /// Ids 0 and 1 are the formular types produced by ConverteLandaroFormular. Ids 20–22 reuse
        /// the titles of 3, 2 and 7. Any id not listed returns an empty string.
        /// </summary>
        public static string get_mailform_title_on_id(int mailform_id)
        {
            string mailform_title = "";
            switch (mailform_id)
            {
                case 0:
                    mailform_title = "Faktura";
                    break;
                case 1:
                    mailform_title = "Kreditnota";
                    break;
                case 2:
                    mailform_title = "Ordre";
                    break;
                case 3:
                    mailform_title = "Tilbud";
                    break;
                case 4:
                    mailform_title = "Intern faktura";
                    break;
                case 5:
                    mailform_title = "Intern kreditnota";
                    break;
                case 6:
                    mailform_title = "Arbejdskort";
                    break;
                case 7:
                    mailform_title = "Følgeseddel";
                    break;
                case 8:
                    mailform_title = "Rente/Rykker";
                    break;
                case 9:
                    mailform_title = "Andre rapporter";
                    break;
                case 10:
                    mailform_title = "DebKontoudtog";
                    break;
                case 11:
                    mailform_title = "Debitor rykker";
                    break;
                case 20:
                    mailform_title = "Tilbud";
                    break;
                case 21:
                    mailform_title = "Ordre";
                    break;
                case 22:
                    mailform_title = "Følgeseddel";
                    break;
            }

            return mailform_title;
        }
        #region Helper methods, GUI/Exchange exlusive

        /// <summary>
        /// Calculates the authentication combo box index for the specfied
        /// enumeration value and User Name.
        /// </summary>
        public static int Get_AuthMethod_ComboIndexByEnumValue(AuthenticationMethods authMethods, string userName)
        {
            // NTLM and GSSAPI each take two combo entries; an empty or null userName selects the
            // Iwa entry, e.g. WindowsNtlm with "" gives 6 and with a user name gives 4. Enum
            // values not listed fall back to index 0.
            switch (authMethods)
            {
                case AuthenticationMethods.Anonymous:
                    return mail_service_functions.AuthComboIndexAnonym;

                case AuthenticationMethods.SaslAny:
                    return mail_service_functions.AuthComboIndexAuto;

                case AuthenticationMethods.SaslLogin:
                    return mail_service_functions.AuthComboIndexLogin;

                case AuthenticationMethods.SaslPlain:
                    return mail_service_functions.AuthComboIndexPlain;

                case AuthenticationMethods.WindowsNtlm:
                    if (string.IsNullOrEmpty(userName))
                        return mail_service_functions.AuthComboIndexIwaNtlm;
                    else
                        return mail_service_functions.AuthComboIndexNtlm;

                case AuthenticationMethods.SaslGssApi:
                    if (string.IsNullOrEmpty(userName))
                        return mail_service_functions.AuthComboIndexIwaGssApi;
                    else
                        return mail_service_functions.AuthComboIndexGssApi;

                default:
                    return mail_service_functions.AuthComboIndexAnonym;
            }
        }

        /// <summary>
        /// Returns appropriate the AuthenticationMethods value for the specified index of
        /// item in 'Authentication' combo box.
        /// </summary>
        public static AuthenticationMethods Get_AuthMethod_EnumValueByComboIndex(int comboIndex)
        {
            // Both entries of each pair map back to the same enum value, so after a round trip
            // only the stored user name keeps the Iwa choice; indices outside 0 to 7 give
            // Anonymous.
            switch (comboIndex)
            {
                case mail_service_functions.AuthComboIndexAnonym:
                    return AuthenticationMethods.Anonymous;

                case mail_service_functions.AuthComboIndexAuto:
                    return AuthenticationMethods.SaslAny;

                case mail_service_functions.AuthComboIndexLogin:
                    return AuthenticationMethods.SaslLogin;

                case mail_service_functions.AuthComboIndexPlain:
                    return AuthenticationMethods.SaslPlain;

                case mail_service_functions.AuthComboIndexGssApi:
                case mail_service_functions.AuthComboIndexIwaGssApi:
                    return AuthenticationMethods.SaslGssApi;

                case mail_service_functions.AuthComboIndexNtlm:
                case mail_service_functions.AuthComboIndexIwaNtlm:
                    return AuthenticationMethods.WindowsNtlm;

                default:
                    return AuthenticationMethods.Anonymous;
            }
        }

        /// <summary>
        /// Calculates the SSL mode combo box index for the specfied
        /// enumeration value.
        /// </summary>
        public static int Get_SslMode_ComboIndexByEnumValue(SslStartupMode sslMode)
        {
            // A mode outside these four maps to index 1, the same as Implicit.
            switch (sslMode)
            {
                case SslStartupMode.PlainText:
                    return 0;

                case SslStartupMode.Implicit:
                    return 1;

                case SslStartupMode.Explicit:
                    return 2;

                case SslStartupMode.StartTls:
                    return 3;

                default:
                    return 1;
            }
        }

        /// <summary>
        /// Returns appropriate the SslStartupMode value for the specified index of
        /// item in 'SSL mode' combo box.
        /// </summary>
        public static SslStartupMode Get_SslMode_EnumValueByComboIndex(int comboIndex)
        {
            // Indices 0 to 3 follow the same order as the reverse method; anything else, such as
            // -1 from a combo with no selection, returns Implicit.
            switch (comboIndex)
            {
                case 0:
                    return SslStartupMode.PlainText;

                case 1:
                    return SslStartupMode.Implicit;

                case 2:
                    return SslStartupMode.Explicit;

                case 3:
                    return SslStartupMode.StartTls;

                default:
                    return SslStartupMode.Implicit;
            }
        }

        /// <summary>
        /// Calculates the SMTP options mode combo box index for the specfied
        /// enumeration value.
        /// </summary>
        public static int get_SmtpOptions_ComboIndexByEnumValue(ExtendedSmtpOptions SmtpOptions)
        {
            // The returned indices are 0, 1, 2, 4 and 8 rather than consecutive, so the combo's
            // item positions must match these numbers; a combination of options or an unlisted
            // value gives 0.
            switch (SmtpOptions)
            {
                case ExtendedSmtpOptions.None:
                    return 0;

                case ExtendedSmtpOptions.Dsn:
                    return 1;

                case ExtendedSmtpOptions.Eightbitmime:
                    return 2;

                case ExtendedSmtpOptions.Size:
                    return 4;

                case ExtendedSmtpOptions.Bdat:
                    return 8;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns appropriate the SmtpExtendedOptionsMode value for the specified index of
        /// item in 'SMTPoptions' combo box.
        /// </summary>
        public static ExtendedSmtpOptions get_SmtpOptions_EnumValueByComboIndex(int comboIndex)
        {
            // Only 0, 1, 2, 4 and 8 map to an option; 3 and 5 to 7 fall to None like any other
            // unlisted index.
            switch (comboIndex)
            {
                case 0:
                    return ExtendedSmtpOptions.None;

                case 1:
                    return ExtendedSmtpOptions.Dsn;

                case 2:
                    return ExtendedSmtpOptions.Eightbitmime;

                case 4:
                    return ExtendedSmtpOptions.Size;

                case 8:
                    return ExtendedSmtpOptions.Bdat;

                default:
                    return ExtendedSmtpOptions.None;
            }
        }

        /// <summary>
        /// Calculates the SSL protocol index for the specfied
        /// enumeration value.
        /// </summary>
        public static int get_SslProtocol_ComboIndexByEnumValue(SecurityProtocol SslProtocol)
        {
            // Auto gives 0 and the three named protocols use their own enum numbers as the index,
            // so the round trip works only when the combo positions equal those numbers; any other
            // value gives 0.
            switch (SslProtocol)
            {
                case SecurityProtocol.Auto:
                    return 0;

                case SecurityProtocol.Ssl2:
                    return (int)SecurityProtocol.Ssl2;

                case SecurityProtocol.Ssl3:
                    return (int)SecurityProtocol.Ssl3;

                case SecurityProtocol.Tls1:
                    return (int)SecurityProtocol.Tls1;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns appropriate the SecurityProtocol value for the specified index of
        /// item in 'SSLprotocols' combo box.
        /// </summary>
        public static SecurityProtocol get_SslProtocol_EnumValueByComboIndex(int comboIndex)
        {
            // The case labels are the enum's integer values, so an index equal to none of them, or
            // to 0, returns Auto.
            switch (comboIndex)
            {
                case 0:
                    return SecurityProtocol.Auto;

                case (int)SecurityProtocol.Ssl2:
                    return SecurityProtocol.Ssl2;

                case (int)SecurityProtocol.Ssl3:
                    return SecurityProtocol.Ssl3;

                case (int)SecurityProtocol.Tls1:
                    return SecurityProtocol.Tls1;

                default:
                    return SecurityProtocol.Auto;
            }
        }
        /// <summary>
        /// Calculates the Auth options combo box index for the specfied
        /// enumeration value.
        /// </summary>
        public static int get_AuthOptions_ComboIndexByEnumValue(AuthenticationOptions AuthOptions)
        {
            // Options use the powers of two from 1 to 32, with None at 0; a value combining
            // several options matches no case and gives 0.
            switch (AuthOptions)
            {
                case AuthenticationOptions.None:
                    return 0;

                case AuthenticationOptions.Cancel:
                    return 1;

                case AuthenticationOptions.Plain:
                    return 2;

                case AuthenticationOptions.NtlmGssApi:
                    return 4;

                case AuthenticationOptions.Exchange:
                    return 8;

                case AuthenticationOptions.MD5:
                    return 16;

                case AuthenticationOptions.EncryptedPassword:
                    return 32;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns appropriate the AuthenticationOptions value for the specified index of
        /// item in 'AuthOptions' combo box.
        /// </summary>
        public static AuthenticationOptions get_AuthOptions_EnumValueByComboIndex(int comboIndex)
        {
            // Indices between the listed powers of two, such as 3 or 12, return None, as do
            // negative indices.
            switch (comboIndex)
            {
                case 0:
                    return AuthenticationOptions.None;

                case 1:
                    return AuthenticationOptions.Cancel;

                case 2:
                    return AuthenticationOptions.Plain;

                case 4:
                    return AuthenticationOptions.NtlmGssApi;

                case 8:
                    return AuthenticationOptions.Exchange;

                case 16:
                    return AuthenticationOptions.MD5;

                case 32:
                    return AuthenticationOptions.EncryptedPassword;

                default:
                    return AuthenticationOptions.None;
            }
        }
        #endregion
    }
}
