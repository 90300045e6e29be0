/*
 * Composes one email and sends it by one of four routes: per-recipient queue entries for the mail
 * service, SMTP through MailBee, Exchange Web Services, or launching Outlook. A constructor fills
 * the boxes and the file list. Load then reads the stored settings and, for Ip sending, builds the
 * message object for the user's mail type and moves the files onto it. The toolbar's send command
 * validates the input and dispatches it. _mailSendBy, _user_mail_type and _use_mail_bee together
 * pick which of three attachment holders is live, and the attach, remove and send handlers must
 * make the same pick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Atp.Net.Mail;
using Infragistics.Shared;
using Infragistics.Win;
using MailBee;
using MailBee.Mime;
using MailBee.SmtpMail;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using System.IO;
using Microsoft.Exchange.WebServices.Data;
using System.Text;

namespace Landaro.MailService
{
    public class SendEmailForm : System.Windows.Forms.Form
    {
        private bool _changed;
        /// <summary>
        /// Chooses what each constructor does with its arguments, and its description text goes
        /// with every mail queued through the mail service.
        /// </summary>
        private Landaro.Utilities.MailCreatedFrom _mailCreatedFrom;
        /// <summary>
        /// Service or Ip. This value picks the whole branch taken in Load and in the attach, remove
        /// and send handlers, and any other value makes all of them do nothing.
        /// </summary>
        private Landaro.Utilities.MailSendBy _mailSendBy;
        /// <summary>
        /// Attachment holder for the Service route. Null means no attachments: the remove handler
        /// sets it back to null when the last file goes, and the attach handler recreates it.
        /// </summary>
        private Atp.Net.Mail.AttachmentCollection _attachments_Atp;
        private MailBee.Mime.AttachmentCollection _attachments_mailbee;
        /// <summary>
        /// Read from the user mail settings only in Load and only for Ip sending, so for the
        /// Service route it keeps the value the constructors give it.
        /// </summary>
        private Landaro.Utilities.user_mail_type _user_mail_type;
        /// <summary>
        /// This default service is replaced at load for the Exchange mail types and is otherwise
        /// left unused.
        /// </summary>
        private ExchangeService _service = new ExchangeService();
        /// <summary>
        /// Created in Load for the office365 and exchange_2010 types. On the office365 route it
        /// holds the attachments between attach and send, and its recipients are refilled on each
        /// send attempt.
        /// </summary>
        private EmailMessage email_office365;
        /// <summary>
        /// Attachment holder and message for the MailBee route. It is reused across send attempts,
        /// so a retry after a failure keeps the files attached.
        /// </summary>
        private MailBee.Mime.MailMessage email_mailbee;

        /// <summary>
        /// These are positions in the authentication combo whose index is stored as
        /// smtp_authMethods. GetAuthEnumValueByComboIndex switches on them, so their values must
        /// stay in step with that list's order.
        /// </summary>
        private const int AuthComboIndexAnonym = 0;
        private const int AuthComboIndexAuto = 1;
        private const int AuthComboIndexLogin = 2;
        private const int AuthComboIndexPlain = 3;
        private const int AuthComboIndexNtlm = 4;
        private const int AuthComboIndexGssApi = 5;
        private const int AuthComboIndexIwaNtlm = 6;
        private const int AuthComboIndexIwaGssApi = 7;

        /// <summary>
        /// Initial To text. In the Debitor case the table constructor stores it but does not put it
        /// in the To box.
        /// </summary>
        private string _refNo = "";
        /// <summary>
        /// Subject taken from element 1 of the list constructor. The other constructors leave it
        /// empty.
        /// </summary>
        private string _mail_subject = "";
        private bool _use_mail_bee = false;

        /// <summary>
        /// The table starts with no columns. It is replaced by the Debitor constructor or given its
        /// columns when sending.
        /// </summary>
        private DataTable _dtSendEmailTo = new DataTable();
        /// <summary>
        /// Paths of files handed to the list constructor. Load moves them onto the Ip message, and
        /// the two Ip send routes delete them from disk after a successful send.
        /// </summary>
        private List<string> files_to_mail = new List<string>();
        private List<string> ref_parm_list = new List<string>();

        /// <summary>
        /// Designer container that owns components such as the toolbar manager, and Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hosts the ribbon that CreateTab builds. Its ToolClick event, wired in
        /// InitializeComponent, carries the send and exit commands.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel SendEmailForm_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Udligninger_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcAbbTypes;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        /// <summary>
        /// Its BodyHtml is the mail body for the queue, MailBee and Exchange routes. The Outlook
        /// launch does not read it.
        /// </summary>
        private SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor winFormHtmlEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel lMailTo;
        /// <summary>
        /// These boxes are public, so other code can read or set them. Every send route reads their
        /// Text at the moment Send is pressed.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbMailBCC;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbMailCC;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbMailTo;
        /// <summary>
        /// Starts disabled in the designer. Every path that enables it first selects a combo item,
        /// so a click always has an index to remove.
        /// </summary>
        private System.Windows.Forms.Button btnRemoveAttachment;
        /// <summary>
        /// A drop-down list, so the user cannot type into it. Item i names attachment i of
        /// whichever holder is live.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxAttachment;
        private System.Windows.Forms.Button buValgAfFil;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbMailSubject;
        private Infragistics.Win.Misc.UltraGroupBox gbBody;
        private Infragistics.Win.Misc.UltraGroupBox gbMailInfo;
        public Infragistics.Win.Misc.UltraGroupBox gbMailFrom;
        /// <summary>
        /// Made visible only by the Debitor case of the table constructor. The designer leaves it
        /// disabled.
        /// </summary>
        private System.Windows.Forms.Button buShowList;

        /// <summary>
        /// This constructor is for a single recipient. The reference number is put in the To field,
        /// and the subject starts empty.
        /// </summary>
        public SendEmailForm(Landaro.Utilities.MailCreatedFrom _mailCreatedFromParm, string _refNoParm, Landaro.Utilities.MailSendBy _mailSendByParm)
        {
            // Must run first: the lines below use controls it creates, and CreateTab reads
            // this.Name, which InitializeComponent sets.
            InitializeComponent();

            // This writes process-wide cache values, not values local to this form, and it must
            // run before CreateTab builds the ribbon.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.Default;

            _mailCreatedFrom = _mailCreatedFromParm;
            _mailSendBy = _mailSendByParm;
            _refNo = _refNoParm;
            _mail_subject = "";
            // The real type is set in Load for Ip sending. Until then every type test in the
            // handlers sees this value.
            _user_mail_type = Landaro.Utilities.user_mail_type.nonspecefied;
            // The Service route starts without attachments, and the attach handler creates the
            // collection on first use.
            _attachments_Atp = null;
            files_to_mail = new List<string>();
            // Both branches do the same thing. Any other MailCreatedFrom value leaves the toolbar
            // state and both boxes as the designer left them.
            if (_mailCreatedFrom == Landaro.Utilities.MailCreatedFrom.LandaroBusinessPlus)
            {
                // The keys enabled here are the ones ultraToolbarsManager1_ToolClick switches on.
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("exitform|sendmail", "", ultraToolbarsManager1);
                tbMailTo.Text = _refNo;
                // Cleared because this constructor takes no subject.
                tbMailSubject.Text = _mail_subject;
            }
            else if (_mailCreatedFrom == Landaro.Utilities.MailCreatedFrom.Debitor)
            {
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("exitform|sendmail", "", ultraToolbarsManager1);
                tbMailTo.Text = _refNo;
                tbMailSubject.Text = _mail_subject;
            }
        }

        /// <summary>
        /// List constructor. Element 0 becomes the To address and element 1 the subject. Further
        /// elements are ignored, and an empty list leaves both blank. The given files are attached
        /// and may be deleted after a successful send.
        /// </summary>
        public SendEmailForm(Landaro.Utilities.MailCreatedFrom _mailCreatedFromParm, List<string> _refNoParm_list, Landaro.Utilities.MailSendBy _mailSendByParm, List<string> _files_to_mail)
        {
            InitializeComponent();

            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.Default;

            _mailCreatedFrom = _mailCreatedFromParm;
            _mailSendBy = _mailSendByParm;
            // A null list throws at the Count test below.
            ref_parm_list = _refNoParm_list;

            // With an empty list, _refNo keeps its initial empty string.
            if (ref_parm_list.Count > 0)
            {
                _refNo = ref_parm_list[0];
            }
            // A one-element list sets only the To address, and the subject stays empty.
            if (ref_parm_list.Count >= 2)
            {
                _mail_subject = ref_parm_list[1];
            }
            _user_mail_type = Landaro.Utilities.user_mail_type.nonspecefied;
            _attachments_Atp = null;
            // The caller's list object is kept, not copied. Load and the send handler read it
            // through this field.
            files_to_mail = _files_to_mail;
            // The field was set to null just above, so a new collection is always created here.
            if (_attachments_Atp == null)
            {
                _attachments_Atp = new Atp.Net.Mail.AttachmentCollection();
            }

            // A null file list throws here. Each file is added to the Atp collection and its name,
            // without folder, to the combo at the same position. No item is selected and remove
            // stays disabled until Load or an attach does that.
            foreach (string _item in _files_to_mail)
            {
                _attachments_Atp.Add(_item);
                cbxAttachment.Items.Add(System.IO.Path.GetFileName(_item));
            }

            // The same two branches as in the single-recipient constructor, with the subject now
            // taken from element 1.
            if (_mailCreatedFrom == Landaro.Utilities.MailCreatedFrom.LandaroBusinessPlus)
            {
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("exitform|sendmail", "", ultraToolbarsManager1);
                tbMailTo.Text = _refNo;
                tbMailSubject.Text = _mail_subject;
            }
            else if (_mailCreatedFrom == Landaro.Utilities.MailCreatedFrom.Debitor)
            {
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("exitform|sendmail", "", ultraToolbarsManager1);
                tbMailTo.Text = _refNo;
                tbMailSubject.Text = _mail_subject;
            }
        }

        /// <summary>
        /// Debitor constructor for a recipient table. The table is copied, so the caller's rows are
        /// not changed when sending. The To box is disabled because the recipients come from the
        /// table.
        /// </summary>
        public SendEmailForm(Landaro.Utilities.MailCreatedFrom _mailCreatedFromParm, string _refNoParm, DataTable _dtSendEmailToParm, Landaro.Utilities.MailSendBy _mailSendByParm)
        {
            InitializeComponent();

            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.Default;

            _mailCreatedFrom = _mailCreatedFromParm;
            _mailSendBy = _mailSendByParm;
            _refNo = _refNoParm;
            _mail_subject = "";
            _user_mail_type = Landaro.Utilities.user_mail_type.nonspecefied;
            // This constructor takes no files, so Load attaches nothing.
            files_to_mail = new List<string>();

            // In this case the table argument is not used and _dtSendEmailTo stays empty, so a
            // Service send falls back to the To box.
            if (_mailCreatedFrom == Landaro.Utilities.MailCreatedFrom.LandaroBusinessPlus)
            {
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("exitform|sendmail", "", ultraToolbarsManager1);
                tbMailTo.Text = _refNo;
                tbMailSubject.Text = _mail_subject;
            }
            else if (_mailCreatedFrom == Landaro.Utilities.MailCreatedFrom.Debitor)
            {
                // A null table throws here. The copy keeps the caller's columns, which must
                // include "email" and "Name" for the send loop.
                _dtSendEmailTo = _dtSendEmailToParm.Copy();
                // Shown so the user sees a list exists, but it stays disabled as the designer set
                // it.
                buShowList.Visible = true;
                // The To box is left empty and locked. A Service send therefore takes its
                // recipients only from the table rows.
                tbMailTo.Enabled = false;
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("exitform|sendmail", "", ultraToolbarsManager1);
            }
        }

        /// <summary>
        /// Runs once, after the constructor and before the form is shown. For Service it loads the
        /// mail service settings. For Ip it loads the user mail settings, sets _user_mail_type and
        /// prepares the message object for that type, moving any constructor files onto it.
        /// </summary>
        private void SendEmailForm_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form see key presses before the focused control, so the general
            // shortcuts work from any field.
            KeyPreview = true;

            // This is set on every load, before the mail type is read. The attach, remove and send
            // handlers use it to choose the MailBee path for every Ip mail type other than Office
            // 365.
            _use_mail_bee = true;

            // Files from the list constructor stay in _attachments_Atp on this route, because
            // nothing below moves them.
            if (_mailSendBy == Landaro.Utilities.MailSendBy.Service)
            {
                // The settings are loaded into static parameter classes that the send handler
                // reads later, so this must run before any send.
                Landaro.Parameters.mailservice_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            }
            else
            {
                // Any MailSendBy other than Service or Ip loads no settings here.
                if (_mailSendBy == Landaro.Utilities.MailSendBy.Ip)
                {
                    bool _use_old_mail = false;
                    // The static user_mail_settings fields filled here are read below for the
                    // Exchange setup and later by SendMailBee and the Outlook branch.
                    user_mail_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, Landaro.Utilities.GlobalVar._CurrentUserId, Landaro.Utilities.GlobalVar._CurrentUserId, ref _use_old_mail);
                    int _mail_type_int = 0;
                    // The stored mail type goes through its string form to an int and is cast to
                    // user_mail_type. A value that does not parse leaves 0, which gives that
                    // enum's zero member.
                    int.TryParse(Landaro.Parameters.user_mail_settings.mail_type.ToString(), out _mail_type_int);
                    _user_mail_type = (Landaro.Utilities.user_mail_type)_mail_type_int;
                    // A type matched by none of the branches below gets no setup here. The send
                    // handler still sends it through SendMailBee, because _use_mail_bee is true.
                    if (_user_mail_type == Landaro.Utilities.user_mail_type.office365)
                    {
                        _service = new ExchangeService(ExchangeVersion.Exchange2013_SP1);
                        // The sender address doubles as the Exchange login name.
                        _service.Credentials = new WebCredentials(Landaro.Parameters.user_mail_settings.sender_mail_adress, Landaro.Parameters.user_mail_settings.sender_mail_password);
                        // If the Uri cannot be built, the error is shown and loading continues
                        // with the service URL unset.
                        try
                        {
                            _service.Url = new Uri("https://outlook.office365.com/EWS/Exchange.asmx");

                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                        // With default credentials off, the service uses the WebCredentials set
                        // above rather than the Windows logon.
                        _service.UseDefaultCredentials = false;
                        // The Exchange message is created once per form. Attachments chosen later
                        // are added to it, and recipients, subject and body are filled in only by
                        // SendMailOffice365.
                        email_office365 = new EmailMessage(_service);
                        // An attachment that fails stops the loop and its error is shown. Files
                        // attached before it stay attached.
                        try
                        {
                            // Only the list constructor passes files. The other constructors leave
                            // the list empty, so this block is skipped.
                            if (files_to_mail.Count > 0)
                            {
                                // The combo is cleared first because the list constructor already
                                // listed these names. Without this, each file would appear twice
                                // and combo indexes would stop matching attachment positions.
                                cbxAttachment.Items.Clear();
                                foreach (var attachment_item in files_to_mail)
                                {
                                    // Each attachment is named by its file name and read from the
                                    // full path.
                                    email_office365.Attachments.AddFileAttachment(Path.GetFileName(attachment_item), attachment_item);
                                    cbxAttachment.Items.Add(Path.GetFileName(attachment_item));
                                }
                                // The newest attachment is selected so that Remove acts on it
                                // first.
                                cbxAttachment.SelectedIndex = cbxAttachment.Items.Count - 1;
                                // Remove is enabled only after a selection exists, so RemoveAt
                                // never receives -1 from this path.
                                btnRemoveAttachment.Enabled = true;
                                _changed = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                    else if (_user_mail_type == Landaro.Utilities.user_mail_type.exchange_2010)
                    {
                        _service = new ExchangeService(ExchangeVersion.Exchange2013);

                        _service.Credentials = new WebCredentials(Landaro.Parameters.user_mail_settings.sender_mail_adress, Landaro.Parameters.user_mail_settings.sender_mail_password);
                        try
                        {
                            _service.Url = new Uri("https://outlook.office365.com/EWS/Exchange.asmx");

                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                        _service.UseDefaultCredentials = false;
                        email_office365 = new EmailMessage(_service);
                        try
                        {
                            if (files_to_mail.Count > 0)
                            {
                                // This type is sent through SendMailBee, so the files go on the
                                // MailBee message.
                                if (email_mailbee == null)
                                {
                                    email_mailbee = new MailBee.Mime.MailMessage();
                                }
                                // Cleared for the same reason as in the Office 365 branch: the
                                // list constructor already listed these names.
                                cbxAttachment.Items.Clear();
                                foreach (var attachment_item in files_to_mail)
                                {
                                    email_mailbee.Attachments.Add(attachment_item);
                                    cbxAttachment.Items.Add(Path.GetFileName(attachment_item));
                                }
                                cbxAttachment.SelectedIndex = cbxAttachment.Items.Count - 1;
                                btnRemoveAttachment.Enabled = true;
                                _changed = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                    else if (_user_mail_type == Landaro.Utilities.user_mail_type.outlook_com)
                    {
                    }
                    else if ((_user_mail_type == Landaro.Utilities.user_mail_type.smtp_tls) || (_user_mail_type == Landaro.Utilities.user_mail_type.smtp_ssl) || (_user_mail_type == Landaro.Utilities.user_mail_type.smtp_starttls) || (_user_mail_type == Landaro.Utilities.user_mail_type.smtp_none))
                    {
                        _use_mail_bee = true; 

                        if (_use_mail_bee)
                        {
                            // The key is a process-wide MailBee setting, assigned here before this
                            // branch creates its first MailBee object.
                            MailBee.Global.LicenseKey = "YOUR-MAILBEE-LICENSE-KEY";
                            // The MailBee message is created lazily here, in buValgAfFil_Click and
                            // in SendMailBee. Whichever runs first creates it, and the others
                            // reuse it.
                            if (email_mailbee == null)
                            {
                                email_mailbee = new MailBee.Mime.MailMessage();
                            }
                            try
                            {
                                if (files_to_mail.Count > 0)
                                {
                                    cbxAttachment.Items.Clear();
                                    foreach (var attachment_item in files_to_mail)
                                    {
                                        email_mailbee.Attachments.Add(attachment_item);
                                        cbxAttachment.Items.Add(Path.GetFileName(attachment_item));
                                    }
                                    cbxAttachment.SelectedIndex = cbxAttachment.Items.Count - 1;
                                    btnRemoveAttachment.Enabled = true;
                                    _changed = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The general shortcuts receive the form's name and the key. They also fire from child
        /// controls, because Load turns KeyPreview on.
        /// </summary>
        private void SendEmailForm_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts.run_general_shortcuts(new shortcuts { name = this.Name, keys_pressed = e });
        }

        /// <summary>
        /// Handles only the "sendmail" and "exitform" keys, and any other tool key does nothing.
        /// Send validates and dispatches by _mailSendBy and _user_mail_type, and it closes the form
        /// only after a successful send or hand-over.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "sendmail":
                    {
                        // Service route: validate the addresses, confirm an empty subject or body,
                        // build the recipient table, queue one mail per valid row, then close.
                        if (_mailSendBy == Landaro.Utilities.MailSendBy.Service)
                        {
                            bool _AllIsOk = true;

                            // The description text of _mailCreatedFrom is passed to the queue call
                            // for every recipient.
                            string _from_what = Landaro.Utilities.SystemEnums.GetDescription(_mailCreatedFrom);
                            // The sender is read from a newly built mail_service_settings object
                            // on each click, not cached on the form.
                            mail_service_settings _mail_service_settings = new mail_service_settings();
                            string _mail_from = _mail_service_settings.FromEmail;
                            // Used only when the recipient table has no rows.
                            string _mail_to = tbMailTo.Text;
                            string _mail_cc = tbMailCC.Text;
                            string _mail_bcc = tbMailBCC.Text;
                            // All three address checks run before the single break below, so each
                            // bad address gets its own message in one pass.
                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(_mail_from))
                            {
                                _AllIsOk = false;
                                // An empty sender and a malformed sender get different messages,
                                // and both stop the send.
                                if (_mail_from == "")
                                {
                                    MessageBoxLandaroUtil.Show("Advarsel", "Ingen afsender email-adresse er angivet" + "\n\n" + "Afsendelse afbrydes!" + "\n" + "Tjek Landaro CRM opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                                else
                                {
                                    MessageBoxLandaroUtil.Show("Advarsel", "Fejl i afsender email-adresse " + _mail_from + "\n\n" + "Afsendelse afbrydes!" + "\n" + "Tjek Landaro CRM opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                            // The whole CC text is validated as one address, so this path accepts
                            // a single CC address. The `&` evaluates both sides, but the result
                            // equals the short-circuit form.
                            if (_mail_cc != "" & !GlobalFunctionsFunc.IsValidEmailAdresse(_mail_cc))
                            {
                                _AllIsOk = false;
                                MessageBoxLandaroUtil.Show("Advarsel", "Fejl i angivet Mail CC adresse " + _mail_cc + "\n\n" + "Afsendelse afbrydes!" + "\n" + "Tjek CC mail!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            // BCC is checked the same way as CC, as one whole address.
                            if (_mail_bcc != "" & !GlobalFunctionsFunc.IsValidEmailAdresse(_mail_bcc))
                            {
                                _AllIsOk = false;
                                MessageBoxLandaroUtil.Show("Advarsel", "Fejl i angivet Mail BCC adresse " + _mail_bcc + "\n\n" + "Afsendelse afbrydes!" + "\n" + "Tjek BCC mail!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }

                            // The break leaves the switch with the form still open, so the user
                            // can correct the addresses and send again.
                            if (!_AllIsOk)
                            {
                                break;
                            }

                            // The user can confirm an empty subject or body. Answering No only
                            // cancels, and nothing has been sent at this point.
                            if ((tbMailSubject.Text == "") & _AllIsOk)
                            {
                                if (MessageBoxLandaroUtil.Show("Advarsel", "Mail-emne er ikke angivet!" + "\n\n" + "Vil du sende mail uden Emne?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                                {
                                    _AllIsOk = false;
                                }
                            }
                            // Because of `& _AllIsOk`, the body prompt is not shown when the user
                            // already cancelled at the subject prompt.
                            if ((winFormHtmlEditor1.BodyHtml == "") & _AllIsOk)
                            {
                                if (MessageBoxLandaroUtil.Show("Advarsel", "Mail-tekst er ikke angivet!" + "\n\n" + "Vil du sende mail uden Tekst?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                                {
                                    _AllIsOk = false;
                                }
                            }
                            // Either No answer ends here, with the form open and the input kept.
                            if (!_AllIsOk)
                            {
                                break;
                            }
                            // Constructors other than the Debitor one leave _dtSendEmailTo with no
                            // rows and no columns. The email and Name columns are added here
                            // before the single row taken from the To box. If To is empty, no row
                            // is added.
                            if (_dtSendEmailTo.Rows.Count == 0)
                            {
                                // If both the table and the To box are empty, no row is added, the
                                // loop below does nothing, and the hand-over message is still
                                // shown before the form closes.
                                if (!String.IsNullOrEmpty(_mail_to))
                                {
                                    _dtSendEmailTo.Clear();
                                    // A table passed to the Debitor constructor skips this step.
                                    // It must already carry string columns named "email" and
                                    // "Name", because the loop below reads both.
                                    _dtSendEmailTo.Columns.Add("email", typeof(string));
                                    _dtSendEmailTo.Columns.Add("Name", typeof(string));
                                    // The Name column is left empty, so an invalid-address message
                                    // for this row names no contact.
                                    _dtSendEmailTo.Rows.Add(new object[] { _mail_to, "" });
                                }
                            }
                            foreach (DataRow dr in _dtSendEmailTo.Rows)
                            {
                                string _Email_to = dr["email"].ToString();
                                string _Email_name = dr["Name"].ToString();
                                if (!GlobalFunctionsFunc.IsValidEmailAdresse(_Email_to))
                                {
                                    // An invalid address only skips its own row. The remaining
                                    // recipients are still queued.
                                    MessageBoxLandaro.Show("Mail afsendelse fejl", "Fejl i denne emailadresse: " + _Email_to + ", kontakt " + _Email_name + "modtager ikke mail!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    continue;
                                }

                                Guid aGuid = Guid.NewGuid();
                                // One queue entry is created per recipient row, and each carries
                                // the same subject, body, CC, BCC and attachments. For example,
                                // three valid rows give three queued mails, each copied to the
                                // same CC address.
                                mail_service_functions.Create_mail_to_queue_from_sendform(_Email_to, _mail_from, _from_what, tbMailSubject.Text, winFormHtmlEditor1.BodyHtml, tbMailCC.Text, tbMailBCC.Text, _attachments_Atp);
                            }
                            // Shown once after the loop, also when some rows were skipped as
                            // invalid.
                            MessageBoxLandaro.Show("Mail afsendelse", "Dine mails er afleveret til Landaro Mailservice, og sendes derfra.", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // On this route no attachment file is deleted from disk. Only the Ip
                            // routes delete them.
                            this.Close();
                        }
                        else
                        {
                            if (_mailSendBy == Landaro.Utilities.MailSendBy.Ip)
                            {
                                // Only this type uses the Exchange message built in Load.
                                if (_user_mail_type == Landaro.Utilities.user_mail_type.office365)
                                {
                                    if (SendMailOffice365())
                                    {
                                        // Files handed to the list constructor are deleted from
                                        // disk only after a successful send. The caller must not
                                        // need them afterwards. A file that cannot be deleted is
                                        // skipped without a message.
                                        if (files_to_mail.Count > 0)
                                        {
                                            try
                                            {
                                                foreach (var attachment_item in files_to_mail)
                                                {
                                                    try
                                                    {
                                                        if (File.Exists(attachment_item))
                                                        {
                                                            File.Delete(attachment_item);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        MessageBoxLandaroUtil.Show("Mail afsendelse", "Din meddelse er sendt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        this.Close();
                                    }
                                    else
                                    {
                                        // On failure the form stays open and the attachment files
                                        // are kept, so the user can retry.
                                        MessageBoxLandaroUtil.Show("Mail afsendelse", "Din meddelse kunne ikke sendes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                }
                                else
                                if (_user_mail_type != Landaro.Utilities.user_mail_type.outlook_com)
                                {
                                    // Load sets _use_mail_bee true every time, so after Load this
                                    // test holds and every remaining type, exchange_2010 included,
                                    // is sent by SendMailBee.
                                    if (_use_mail_bee)
                                    {
                                        // When SendMailBee returns false it has already shown the
                                        // detailed error, and the message below adds a short
                                        // summary.
                                        if (SendMailBee())
                                        {
                                            // The attachment files are deleted here for the same
                                            // reason as in the Office 365 branch, and only when
                                            // SendMailBee returned true.
                                            if (files_to_mail.Count > 0)
                                            {
                                                try
                                                {
                                                    foreach (var attachment_item in files_to_mail)
                                                    {
                                                        try
                                                        {
                                                            if (File.Exists(attachment_item))
                                                            {
                                                                File.Delete(attachment_item);
                                                            }
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                            MessageBoxLandaroUtil.Show("Mail afsendelse", "Din meddelse er sendt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            this.Close();
                                        }
                                        else
                                        {
                                            MessageBoxLandaroUtil.Show("Mail afsendelse", "Din meddelse kunne ikke sendes", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        }
                                    }
                                    else
                                    {
                                        MessageBoxLandaroUtil.Show("Mail afsendelse", "Din meddelse kunne ikke sendes, mailopsætning mangler!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                }
                                else
                                {
                                    // rs_sent is reused below to mean that an Outlook process is
                                    // running, not that a mail was sent.
                                    bool rs_sent = false;

                                    // The first-time prompt asks the user to start Outlook before
                                    // pressing OK, so the process check below can find it and
                                    // record its path.
                                    if ((Landaro.Parameters.user_mail_settings.outlook_path == "") && (!rs_sent))
                                    {
                                        MessageBoxLandaroUtil.Show("Opsætning af OUTLOOK", "Da det er første gang du bruger denne funktion, så skal Landaro Business+ vide" + "\n" + "hvordan OUTLOOK er installeret på denne computer!" + "\n\n" + "Start OUTLOOK, og tryk på OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }

                                    // Outlook counts as available only while a process named
                                    // OUTLOOK is running.
                                    if (System.Diagnostics.Process.GetProcessesByName("OUTLOOK").Length > 0)
                                    {
                                        rs_sent = true;
                                    }
                                    else
                                    {
                                        rs_sent = false;
                                    }

                                    // The first time, the executable path is taken from the main
                                    // module of the running Outlook process and saved to the
                                    // user's mail settings. Later calls can then start Outlook
                                    // from the stored path when it is not running.
                                    if ((rs_sent) && (Landaro.Parameters.user_mail_settings.outlook_path == ""))
                                    {
                                        // Modules[0] is the process's main module, so FileName is
                                        // the full path of the Outlook executable. This lookup
                                        // runs outside the try below, so an exception here leaves
                                        // the handler.
                                        Landaro.Parameters.user_mail_settings.outlook_path = String.Format("{0}", System.Diagnostics.Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);
                                        Landaro.Parameters.user_mail_settings.save_settings(Landaro.Utilities.GlobalVar.ActiveId, Landaro.Utilities.GlobalVar._CurrentUserId, Landaro.Utilities.GlobalVar._CurrentUserId);
                                        rs_sent = true;
                                    }

                                    // Outlook is launched from the running instance when there is
                                    // one, otherwise from the saved path. With neither, nothing is
                                    // started and the user is told to try again.
                                    if (rs_sent || Landaro.Parameters.user_mail_settings.outlook_path != "")
                                    {
                                        try
                                        {
                                            System.Diagnostics.Process pr = new System.Diagnostics.Process();
                                            // The running instance's path is preferred over the
                                            // stored one, so a moved installation is picked up
                                            // whenever Outlook is running.
                                            if (rs_sent)
                                            {
                                                pr.StartInfo.FileName = String.Format("{0}", System.Diagnostics.Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);
                                            }
                                            else
                                            {
                                                pr.StartInfo.FileName = String.Format("{0}", Landaro.Parameters.user_mail_settings.outlook_path);
                                            }
                                            // Double quotes are stripped from the To text so it
                                            // cannot close the quoted /m argument early.
                                            pr.StartInfo.Arguments = String.Format(" /c ipm.note /m \"{0}\" /a \"{1}\"", tbMailTo.Text.Replace("\"", "") + ";" + "&subject=Dette er en test", "F:\\PDF\\OrdreTilbud_dk.pdf");
                                            // The /c ipm.note switch makes Outlook open a new
                                            // message window. The mail is finished and sent from
                                            // Outlook, so this form stays open and no success
                                            // message is shown.
                                            pr.Start();
                                        }
                                        catch (Exception ex)
                                        {
                                            // Launch errors, such as a missing executable at the
                                            // stored path, are shown and the form stays open.
                                            MessageBoxLandaroUtil.Show("Fejl i email", "Fejlbeskrivelse: " + ex.Message + "\n\n" + "Kontakt din Landaro Business+ administrator eller forhandler!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        }
                                    }
                                    else
                                    {
                                        MessageBoxLandaroUtil.Show("Afsendelse af mail", "Afsendelse af mail fejlede, kunne ikke starte OUTLOOK" + "\n" + "Prøv igen!" + "\n", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        // This break only ends the case early. The form stays
                                        // open, so the user can start Outlook and press send
                                        // again.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    break;

                case "exitform":
                    {
                        // The form closes at once. Unsent content is not checked and no prompt is
                        // shown.
                        this.Close();
                    }
                    break;

            }
        }

        private static bool RedirectionUrlValidationCallback(String redirectionUrl)
        {
            // Validate the contents of the redirection URL. In this simple validation
            // callback, the redirection URL is considered valid if it is using HTTPS
            // to encrypt the authentication credentials. 
            bool result = false;
            // A string that is not an absolute URI makes the Uri constructor throw, so the
            // exception reaches the caller instead of a false result.
            System.Uri redirectionUri = new System.Uri(redirectionUrl);
            if (redirectionUri.Scheme == "https")
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Opens a multi-select file dialog and appends the chosen files to the holder the send
        /// route reads. That is the Atp collection for Service, the Exchange message for office365,
        /// and otherwise the MailBee message while _use_mail_bee is true, or the Atp collection
        /// when it is false. Each file's name, without folder, is appended to the combo in the same
        /// order. With a MailSendBy other than Service or Ip, the dialog is never shown.
        /// </summary>
        private void buValgAfFil_Click(object sender, EventArgs e)
        {

            OpenFileDialog oFileDialog = new OpenFileDialog();

            if (_mailSendBy == Landaro.Utilities.MailSendBy.Service)
            {
                try
                {
                    oFileDialog.Filter = "All files (*.*)|*.*";
                    oFileDialog.FilterIndex = 1;
                    oFileDialog.Title = "Select a file";
                    oFileDialog.Multiselect = true;
                    // Cancel returns with nothing added and the combo selection unchanged.
                    if (oFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    // It is null here after a remove emptied it, or when no constructor files were
                    // given.
                    if (_attachments_Atp == null)
                    {
                        _attachments_Atp = new Atp.Net.Mail.AttachmentCollection();
                    }
                    // Both lists grow at the end in the same order, which keeps combo index i
                    // paired with attachment i.
                    foreach (string _file_in_list in oFileDialog.FileNames)
                    {
                        _attachments_Atp.Add(_file_in_list);
                        cbxAttachment.Items.Add(System.IO.Path.GetFileName(_file_in_list));
                    }

                    // The newest file is selected so that a following remove takes it off first.
                    cbxAttachment.SelectedIndex = cbxAttachment.Items.Count - 1;
                    // Enabled only after at least one file is listed and selected.
                    btnRemoveAttachment.Enabled = true;
                    _changed = true;
                }
                catch
                {
                    // Any exception while adding lands here. Files added before it stay both
                    // attached and listed, and the message names the dialog's FileName, whatever
                    // file actually failed.
                    System.Windows.Forms.MessageBox.Show(oFileDialog.FileName + " is not a file", "Error");
                }
            }
            else
            {
                if (_mailSendBy == Landaro.Utilities.MailSendBy.Ip)
                {
                    // email_office365 exists here because Load creates it for this type before the
                    // form is shown.
                    if (_user_mail_type == Landaro.Utilities.user_mail_type.office365)
                    {
                        try
                        {
                            oFileDialog.Filter = "All files (*.*)|*.*";
                            oFileDialog.FilterIndex = 1;
                            oFileDialog.Title = "Select a file";
                            oFileDialog.Multiselect = true;
                            if (oFileDialog.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }

                            foreach (string _file_in_list in oFileDialog.FileNames)
                            {
                                email_office365.Attachments.AddFileAttachment(Path.GetFileName(_file_in_list), _file_in_list);
                                cbxAttachment.Items.Add(Path.GetFileName(_file_in_list));
                            }
                            cbxAttachment.SelectedIndex = cbxAttachment.Items.Count - 1;
                            btnRemoveAttachment.Enabled = true;
                            _changed = true;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(oFileDialog.FileName + " is not a file", "Error");
                        }
                    }
                    else if (_use_mail_bee)
                    {
                        try
                        {
                            oFileDialog.Filter = "All files (*.*)|*.*";
                            oFileDialog.FilterIndex = 1;
                            oFileDialog.Title = "Select a file";
                            oFileDialog.Multiselect = true;
                            if (oFileDialog.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            // Load creates the message only for the SMTP types and for
                            // exchange_2010 with files, so for the other types the first attach
                            // creates it here.
                            if (email_mailbee == null)
                            {
                                email_mailbee = new MailBee.Mime.MailMessage();
                            }
                            foreach (string _file_in_list in oFileDialog.FileNames)
                            {
                                email_mailbee.Attachments.Add(_file_in_list);
                                cbxAttachment.Items.Add(Path.GetFileName(_file_in_list));
                            }

                            cbxAttachment.SelectedIndex = cbxAttachment.Items.Count - 1;
                            btnRemoveAttachment.Enabled = true;
                            _changed = true;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(oFileDialog.FileName + " is not a file", "Error");
                        }
                    }
                    else
                    {
                        try
                        {
                            oFileDialog.Filter = "All files (*.*)|*.*";
                            oFileDialog.FilterIndex = 1;
                            oFileDialog.Title = "Select a file";
                            oFileDialog.Multiselect = true;
                            if (oFileDialog.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }

                            if (_attachments_Atp == null)
                            {
                                _attachments_Atp = new Atp.Net.Mail.AttachmentCollection();
                            }
                            foreach (string _file_in_list in oFileDialog.FileNames)
                            {
                                _attachments_Atp.Add(_file_in_list);
                                cbxAttachment.Items.Add(System.IO.Path.GetFileName(_file_in_list));
                            }

                            cbxAttachment.SelectedIndex = cbxAttachment.Items.Count - 1;
                            btnRemoveAttachment.Enabled = true;
                            _changed = true;
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(oFileDialog.FileName + " is not a file", "Error");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the attachment at the combo's selected index from the same holder the attach
        /// handler chose, then removes the combo entry at that index. When items remain, a
        /// selection is restored; when none remain, the button is disabled and the holder is
        /// emptied or dropped.
        /// </summary>
        private void btnRemoveAttachment_Click(object sender, EventArgs e)
        {
            if (_mailSendBy == Landaro.Utilities.MailSendBy.Service)
            {
                // The attachment collection and the combo items are filled in the same order. The
                // combo's selected index is therefore also the attachment's position. Every add
                // and remove must touch both lists to keep this true.
                _attachments_Atp.RemoveAt(cbxAttachment.SelectedIndex);
                if (cbxAttachment.Items.Count > 0)
                {
                    cbxAttachment.Items.RemoveAt(cbxAttachment.SelectedIndex);
                }
                else
                {
                    cbxAttachment.SelectedItem = null;
                    cbxAttachment.Items.Clear();
                }
                // Removing the selected combo item leaves SelectedIndex at -1. When items remain,
                // the last one is selected again so the next remove has a target.
                if (cbxAttachment.Items.Count == 0)
                {
                    btnRemoveAttachment.Enabled = false;
                    // Dropping the collection when it is empty is matched by the null checks in
                    // buValgAfFil_Click and CreateMessageLandaro, which recreate it or skip it.
                    _attachments_Atp = null;
                }
                else if (cbxAttachment.SelectedIndex == -1)
                {
                    // For example, with a, b and c listed and b removed, the list becomes a, c,
                    // and c is selected rather than its neighbour a.
                    cbxAttachment.SelectedIndex = cbxAttachment.Items.Count - 1;
                }

                _changed = true;
            }
            else
            {
                if (_mailSendBy == Landaro.Utilities.MailSendBy.Ip)
                {
                    if (_user_mail_type == Landaro.Utilities.user_mail_type.office365)
                    {
                        // The Exchange attachment list is paired with the combo in the same way as
                        // the Atp collection above.
                        email_office365.Attachments.RemoveAt(cbxAttachment.SelectedIndex);
                        if (cbxAttachment.Items.Count > 0)
                        {
                            cbxAttachment.Items.RemoveAt(cbxAttachment.SelectedIndex);
                        }
                        else
                        {
                            cbxAttachment.SelectedItem = null;
                            cbxAttachment.Items.Clear();
                        }
                        if (cbxAttachment.Items.Count == 0)
                        {
                            btnRemoveAttachment.Enabled = false;
                            // The Exchange message itself is kept, because it also carries the
                            // rest of the mail and SendMailOffice365 reuses it. Only its
                            // attachments are cleared.
                            email_office365.Attachments.Clear();
                        }
                        else if (cbxAttachment.SelectedIndex == -1)
                        {
                            cbxAttachment.SelectedIndex = cbxAttachment.Items.Count - 1;
                        }

                        _changed = true;
                    }
                    else if (_use_mail_bee)
                    {
                        // When the MailBee list is already empty but the combo still lists names,
                        // only the combo entry is removed.
                        if (email_mailbee.Attachments.Count > 0)
                        {
                            email_mailbee.Attachments.RemoveAt(cbxAttachment.SelectedIndex);
                        }
                        if (cbxAttachment.Items.Count > 0)
                        {
                            cbxAttachment.Items.RemoveAt(cbxAttachment.SelectedIndex);
                        }
                        else
                        {
                            cbxAttachment.SelectedItem = null;
                            cbxAttachment.Items.Clear();
                        }
                        if (cbxAttachment.Items.Count == 0)
                        {
                            btnRemoveAttachment.Enabled = false;
                            // The MailBee message is kept for reuse at send, and only its
                            // attachment list is emptied.
                            email_mailbee.Attachments.Clear();
                        }
                        else if (cbxAttachment.SelectedIndex == -1)
                        {
                            cbxAttachment.SelectedIndex = cbxAttachment.Items.Count - 1;
                        }

                        _changed = true;
                    }
                    else
                    {
                        _attachments_Atp.RemoveAt(cbxAttachment.SelectedIndex);
                        if (cbxAttachment.Items.Count > 0)
                        {
                            cbxAttachment.Items.RemoveAt(cbxAttachment.SelectedIndex);
                        }
                        else
                        {
                            cbxAttachment.SelectedItem = null;
                            cbxAttachment.Items.Clear();
                        }
                        if (cbxAttachment.Items.Count == 0)
                        {
                            btnRemoveAttachment.Enabled = false;
                            _attachments_Atp = null;
                        }
                        else if (cbxAttachment.SelectedIndex == -1)
                        {
                            cbxAttachment.SelectedIndex = cbxAttachment.Items.Count - 1;
                        }

                        _changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a MailBee message from a queue row. A null row gives an empty message. The row
        /// must have ReportFile_Id, BilagsNr and PDFEmail columns. The subject starts as BilagsNr.
        /// </summary>
        public static MailBee.Mime.MailMessage create_invoice_mail_MailBee(DataRow _toEmail, bool save_for_queue, string came_from)
        {
            // Each call builds a new message, so nothing is shared between calls or with the
            // form's own email_mailbee.
            MailBee.Mime.MailMessage _mail = new MailBee.Mime.MailMessage();

            if (_toEmail != null)
            {
                int _ReportFile_Id = 0;
                int.TryParse(_toEmail["ReportFile_Id"].ToString(), out _ReportFile_Id);

                System.Data.DataTable _dtMailTemplate = new System.Data.DataTable();
                System.Data.DataTable _dtMailTemplateModultype = new System.Data.DataTable();

                System.IO.FileInfo _FileInfo = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);

                string _MailSubject = _toEmail["BilagsNr"].ToString();
                string _MailBody = "";

                if (_dtMailTemplate.Rows.Count == 1)
                {
                    _MailBody = _dtMailTemplate.Rows[0]["MailBody"].ToString();
                    _MailSubject = _dtMailTemplate.Rows[0]["MailSubject"].ToString() + " " + _toEmail["BilagsNr"].ToString();

                    if ((_MailBody == "") && (_dtMailTemplateModultype.Rows.Count > 0))
                    {
                        _MailBody = _dtMailTemplateModultype.Rows[0]["MailBody"].ToString();
                        _MailSubject = _dtMailTemplateModultype.Rows[0]["MailSubject"].ToString() + " " + _toEmail["BilagsNr"].ToString();
                    }

                    foreach (string _EmailCC in _dtMailTemplate.Rows[0]["EmailCC"].ToString().Split(new Char[2] { ';', ',' }))
                    {
                        string _EmailCC_trim = _EmailCC.Trim();
                        if (_EmailCC_trim.Length > 0)
                        {
                            _mail.Cc.Add(_EmailCC_trim);
                        }
                    }

                    foreach (string _EmailBCC in _dtMailTemplate.Rows[0]["EmailBCC"].ToString().Split(new Char[2] { ';', ',' }))
                    {
                        string _EmailBCC_trim = _EmailBCC.Trim();
                        if (_EmailBCC_trim.Length > 0)
                        {
                            _mail.Bcc.Add(_EmailBCC_trim);
                        }
                    }
                }

                // A DBNull BilagsNr gives an empty subject, because DBNull.ToString() returns an
                // empty string.
                _mail.Subject = _MailSubject;
                // With no template body, the mail carries a fixed plain-text notice instead of
                // HTML.
                if (_MailBody == "")
                {
                    _mail.BodyPlainText = "This email is automatically generated in Landaro Email Queue Service.";
                }
                else
                {
                    _mail.BodyHtmlText = _MailBody;
                }

                // PDFEmail may hold several addresses in the same ';' or ',' form. Each one
                // becomes a separate To entry.
                foreach (string _EmailToAdress in _toEmail["PDFEmail"].ToString().Split(new Char[2] { ';', ',' }))
                {
                    // For example, "a@b; c@d," splits into "a@b", " c@d" and "". Trimming and the
                    // length test then give two To entries.
                    string _EmailToAdress_trim = _EmailToAdress.Trim();
                    if (_EmailToAdress_trim.Length > 0)
                    {
                        _mail.To.Add(_EmailToAdress_trim);
                    }
                }
            }
            return _mail;
        }

        /// <summary>
        /// Sends the form's content over SMTP with the server, account, port, SSL mode and
        /// authentication taken from the user's mail settings. It returns false after showing the
        /// error, and the form stays open.
        /// </summary>
        private bool SendMailBee()
        {
            bool _is_output_ok = false;

            try
            {
                int _port = 0;
                // A port that does not parse leaves 0.
                int.TryParse(Landaro.Parameters.user_mail_settings.smtp_port.ToString(), out _port);
                // A new Smtp object with one server is built on every attempt. Only email_mailbee
                // carries over from an earlier attempt.
                MailBee.SmtpMail.Smtp _smtp = new MailBee.SmtpMail.Smtp();
                // Host, account name and password come from the user mail settings that Load read.
                MailBee.SmtpMail.SmtpServer _smtpServer = new MailBee.SmtpMail.SmtpServer(Landaro.Parameters.user_mail_settings.smtp_name, Landaro.Parameters.user_mail_settings.smtp_account_name, Landaro.Parameters.user_mail_settings.smtp_password);
                _smtpServer.Port = _port;
                // For example, a stored smtp_ssl_mode of 1 gives OnConnect, and 7 falls back to
                // Manual.
                _smtpServer.SslMode = GetSslEnumValueByComboIndex(Landaro.Parameters.user_mail_settings.smtp_ssl_mode);
                // For example, a stored value of 6 gives SaslNtlm, the same as 4.
                _smtpServer.AuthMethods = GetAuthEnumValueByComboIndex(Landaro.Parameters.user_mail_settings.smtp_authMethods);
                _smtpServer.AuthOptions = get_AuthOptions_EnumValueByComboIndex(0);
                // The options start from None on every send. Only the chunking flag is then added,
                // or kept off, according to the setting.
                _smtpServer.SmtpOptions = ExtendedSmtpOptions.None;
                if (Landaro.Parameters.user_mail_settings.smtp_disable_chunking)
                {
                    _smtpServer.SmtpOptions |= MailBee.SmtpMail.ExtendedSmtpOptions.DisableChunking;
                }
                else
                {
                    _smtpServer.SmtpOptions &= ~MailBee.SmtpMail.ExtendedSmtpOptions.DisableChunking;
                }
                // This is the only server added, so no other server is tried if it fails.
                _smtp.SmtpServers.Add(_smtpServer);

                if (email_mailbee == null)
                {
                    email_mailbee = new MailBee.Mime.MailMessage();
                }

                // The sender is always the configured sender address, whatever account
                // authenticates to the server.
                email_mailbee.From.Email = Landaro.Parameters.user_mail_settings.sender_mail_adress;

                // Recipients are cleared first because the message object survives a failed send,
                // and without this a second click would add every address again. Attachments are
                // not cleared, so they stay attached for the retry.
                email_mailbee.To.Clear();
                email_mailbee.Cc.Clear();
                email_mailbee.Bcc.Clear();

                // The To text may hold several addresses separated by ';' or ','. Each part is
                // trimmed and blanks are dropped, so a trailing separator adds nothing. CC and BCC
                // below follow the same rule.
                foreach (string _EmailToAdress in tbMailTo.Text.Split(new Char[2] { ';', ',' }))
                {
                    string _EmailToAdress_trim = _EmailToAdress.Trim();
                    if (_EmailToAdress_trim.Length > 0)
                    {
                        email_mailbee.To.Add(_EmailToAdress_trim);
                    }
                }

                foreach (string _EmailCc in tbMailCC.Text.Split(new Char[2] { ';', ',' }))
                {
                    string _EmailCc_trim = _EmailCc.Trim();
                    if (_EmailCc_trim.Length > 0)
                    {
                        email_mailbee.Cc.Add(_EmailCc_trim);
                    }
                }

                foreach (string _EmailBcc in tbMailBCC.Text.Split(new Char[2] { ';', ',' }))
                {
                    string _EmailBcc_trim = _EmailBcc.Trim();
                    if (_EmailBcc_trim.Length > 0)
                    {
                        email_mailbee.Bcc.Add(_EmailBcc_trim);
                    }
                }

                // Subject and body are overwritten on every attempt, so edits made after a failed
                // send are included.
                email_mailbee.Subject = tbMailSubject.Text;

                email_mailbee.BodyHtmlText = winFormHtmlEditor1.BodyHtml;

                _smtp.Message = email_mailbee;

                // A failure thrown by Send goes to the catch below, so _is_output_ok becomes true
                // only when Send returns.
                _smtp.Send();

                _is_output_ok = true;
            }
            catch (System.Exception ex)
            {
                // The full exception text is shown, including its type and stack, not only the
                // message.
                MessageBoxLandaroUtil.Show("Afsendelses Fejl!", "Mailafsendelse fejlede med følgende" + "\n\n" + ex, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                _is_output_ok = false;
            }

            return _is_output_ok;
        }

        /// <summary>
        /// Maps the stored SSL combo index to MailBee's startup mode. 0 is Manual, 1 is OnConnect,
        /// 2 is STARTTLS if the server supports it, 3 is STARTTLS required. Any other index also
        /// gives Manual.
        /// </summary>
        private MailBee.Security.SslStartupMode GetSslEnumValueByComboIndex(int _Index)
        {
            switch (_Index)
            {
                case 0:
                    return MailBee.Security.SslStartupMode.Manual;
                case 1:
                    return MailBee.Security.SslStartupMode.OnConnect;
                case 2:
                    return MailBee.Security.SslStartupMode.UseStartTlsIfSupported;
                case 3:
                    return MailBee.Security.SslStartupMode.UseStartTls;
                default:
                    return MailBee.Security.SslStartupMode.Manual;
            }
        }

        /// <summary>
        /// Any index outside 0 to 7 gives None, so an unknown stored value sends without
        /// authentication.
        /// </summary>
        private MailBee.AuthenticationMethods GetAuthEnumValueByComboIndex(int comboIndex)
        {
            switch (comboIndex)
            {
                // Anonymous
                case AuthComboIndexAnonym:
                    return MailBee.AuthenticationMethods.None;
                case AuthComboIndexAuto:
                    return MailBee.AuthenticationMethods.Auto;
                // LOGIN
                case AuthComboIndexLogin:
                    return MailBee.AuthenticationMethods.SaslLogin;
                // PLAIN
                case AuthComboIndexPlain:
                    return MailBee.AuthenticationMethods.SaslPlain;
                // NTLM
                case AuthComboIndexNtlm:
                // The integrated-Windows-auth NTLM entry uses the same SASL mechanism as plain
                // NTLM. Both combo positions give SaslNtlm.
                case AuthComboIndexIwaNtlm:
                    return MailBee.AuthenticationMethods.SaslNtlm;
                // GSS-API
                case AuthComboIndexGssApi:
                // Like NTLM above, both GSS-API combo positions give SaslGssApi.
                case AuthComboIndexIwaGssApi:
                    return MailBee.AuthenticationMethods.SaslGssApi;
                default:
                    return MailBee.AuthenticationMethods.None;
            }
        }

        private MailBee.AuthenticationOptions get_AuthOptions_EnumValueByComboIndex(int comboIndex)
        {
            switch (comboIndex)
            {
                case 0:
                    return MailBee.AuthenticationOptions.None;
                case 1:
                case 2:
                case 4:
                case 8:
                case 16:
                case 32:
                    // Only the single-flag values 1, 2, 4, 8, 16 and 32 are cast straight to the
                    // flags enum. Any combination, such as 3, and any other value fall back to
                    // None. SendMailBee passes 0, so the options it sets are always None.
                    return (MailBee.AuthenticationOptions)comboIndex;
                default:
                    return AuthenticationOptions.None;
            }
        }

        /// <summary>
        /// Sends through Exchange Web Services with the credentials set at load. It needs the
        /// load-time message in email_office365, so it is only reached when the mail type was
        /// Office 365 at load.
        /// </summary>
        private bool SendMailOffice365()
        {
            bool _is_output_ok = false;

            try
            {
                // Cleared for the same reason as in SendMailBee: the message is reused after a
                // failed attempt, and the addresses would otherwise be added twice.
                email_office365.ToRecipients.Clear();
                email_office365.CcRecipients.Clear();
                email_office365.BccRecipients.Clear();

                foreach (string _EmailToAdress in tbMailTo.Text.Split(new Char[2] { ';', ',' }))
                {
                    string _EmailToAdress_trim = _EmailToAdress.Trim();
                    if (_EmailToAdress_trim.Length > 0)
                    {
                        email_office365.ToRecipients.Add(_EmailToAdress_trim);
                    }
                }

                foreach (string _EmailCc in tbMailCC.Text.Split(new Char[2] { ';', ',' }))
                {
                    string _EmailCc_trim = _EmailCc.Trim();
                    if (_EmailCc_trim.Length > 0)
                    {
                        email_office365.CcRecipients.Add(_EmailCc_trim);
                    }
                }

                foreach (string _EmailBcc in tbMailBCC.Text.Split(new Char[2] { ';', ',' }))
                {
                    string _EmailBcc_trim = _EmailBcc.Trim();
                    if (_EmailBcc_trim.Length > 0)
                    {
                        email_office365.BccRecipients.Add(_EmailBcc_trim);
                    }
                }

                email_office365.Subject = tbMailSubject.Text;

                // A new HTML body is built on each attempt and replaces the previous one.
                MessageBody _email_body = new MessageBody();
                _email_body.BodyType = Microsoft.Exchange.WebServices.Data.BodyType.HTML;
                _email_body.Text = winFormHtmlEditor1.BodyHtml;
                email_office365.Body = _email_body;

                // SendAndSaveCopy also stores the sent item in the mailbox's Sent Items folder.
                email_office365.SendAndSaveCopy();

                _is_output_ok = true;
            }
            catch (System.Exception ex)
            {
                // The whole exception, with its type and stack, is shown, as in SendMailBee.
                MessageBoxLandaroUtil.Show("Afsendelses Fejl!", "Mailafsendelse fejlede med følgende" + "\n\n" + ex, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                _is_output_ok = false;
            }

            return _is_output_ok;
        }

        /// <summary>
        /// Turns a MIME file into an EWS message. It saves a draft on the server to let Exchange
        /// parse the MIME and load the attachments, then hard-deletes that draft, so the service
        /// must already have its URL and credentials.
        /// </summary>
        private static EmailMessage LoadEmailMessage(ExchangeService service, string fileName)
        {
            // Read a file containing a MIME representation (RFC 2822) of an email message
            // into a byte array.
            byte[] mimeContent;
            using (FileStream fs = File.OpenRead(fileName))
            {
                mimeContent = new byte[fs.Length];
                fs.Position = 0;
                fs.Read(mimeContent, 0, (int)fs.Length);
            }

            // Create a new email message and set properties using the binary MimeContent 
            // property. The item will be saved.
            EmailMessage message = new EmailMessage(service)
            {
                MimeContent = new MimeContent("UTF-8 ", mimeContent)
            };
            message.Save();

            // MimeContent is not returned by default, so load the MimeContent property explicitly.
            message.Load(new PropertySet(BasePropertySet.FirstClassProperties, ItemSchema.MimeContent));

            // Load any attachments.
            if (message.HasAttachments)
            {
                foreach (Microsoft.Exchange.WebServices.Data.Attachment attachment in message.Attachments)
                {
                    attachment.Load();
                }
            }

            // The initial save created a draft message in the Drafts folder. Now delete it.
            message.Delete(DeleteMode.HardDelete);

            SetProperty(message, EmailMessageSchema.ReceivedBy, new Microsoft.Exchange.WebServices.Data.EmailAddress("User", "User@example.com"));

            message.From = new Microsoft.Exchange.WebServices.Data.EmailAddress("Admin", "Admin@example.com");

            return message;
        }

        private static bool SetProperty(EmailMessage message, PropertyDefinition propertyDefinition, object value)
        {
            return true;
        }

        /// <summary>
        /// True when the member's name contains the string form of part. The match is
        /// case-sensitive, and a null part throws.
        /// </summary>
        static bool PartialName(System.Reflection.MemberInfo info, object part)
        {
            return info.Name.Contains(part.ToString());
        }

        /// <summary>
        /// Builds an Atp message for one recipient row, which must have an "Email" column. With
        /// save_for_queue true, the serialized message is also stored in the mail service database
        /// together with came_from and the subject.
        /// </summary>
        private Atp.Net.Mail.MailMessage CreateMessageLandaro(System.Data.DataRow _toEmail, bool save_for_queue, string came_from)
        {
            Atp.Net.Mail.MailMessage _mail = new Atp.Net.Mail.MailMessage();

            // The sender comes from the mail service settings, not from the user's own mail
            // settings.
            _mail.From.Add(Landaro.Parameters.mailservice_settings.mail_send_from);

            // Only the To addresses come from the row. Body, subject, CC, BCC and attachments are
            // read from the form, so messages built for different rows differ only in To.
            _mail.BodyHtml = winFormHtmlEditor1.BodyHtml;
            _mail.Subject = tbMailSubject.Text;

            // The row's Email value may hold several addresses joined by ';' or ',', and each
            // becomes its own To entry.
            foreach (string _EmailToAdress in _toEmail["Email"].ToString().Split(new Char[2] { ';', ',' }))
            {
                string _EmailToAdress_trim = _EmailToAdress.Trim();
                if (_EmailToAdress_trim.Length > 0)
                {
                    _mail.To.Add(_EmailToAdress_trim);
                }
            }
            foreach (string _EmailCc in tbMailCC.Text.Split(new Char[2] { ';', ',' }))
            {
                string _EmailCc_trim = _EmailCc.Trim();
                if (_EmailCc_trim.Length > 0)
                {
                    _mail.Cc.Add(_EmailCc_trim);
                }
            }
            foreach (string _EmailBcc in tbMailBCC.Text.ToString().Split(new Char[2] { ';', ',' }))
            {
                string _EmailBcc_trim = _EmailBcc.Trim();
                if (_EmailBcc_trim.Length > 0)
                {
                    _mail.Bcc.Add(_EmailBcc_trim);
                }
            }

            // The same attachment objects are added. A null collection means there are no
            // attachments.
            if (_attachments_Atp != null)
            {
                foreach (Atp.Net.Mail.Attachment _item in _attachments_Atp)
                {
                    _mail.Attachments.Add(_item);
                }
            }

            int _email_Id = -1;
            if (save_for_queue)
            {
                // The connection exists only for this insert and is disposed when the using block
                // ends.
                using (db_conn _conn = new db_conn())
                {
                    // The message is serialized only after recipients and attachments are added,
                    // so the stored bytes include them, and anything added to _mail later is not
                    // in the stored copy.
                    db_mailservice_func.create_email(_mail.ToByteArray(), _email_Id, came_from, _mail.Subject, _conn.da, _conn.cn);
                }
            }

            // The message is returned in both cases, stored or not.
            return _mail;
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, where disposing is true. During
            // finalization, other managed objects must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is maintained by the Windows Forms designer, and the designer may overwrite
        /// changes made to it by hand.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendEmailForm));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbMailFrom = new Infragistics.Win.Misc.UltraGroupBox();
            this.gbBody = new Infragistics.Win.Misc.UltraGroupBox();
            this.winFormHtmlEditor1 = new SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor();
            this.gbMailInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.buShowList = new System.Windows.Forms.Button();
            this.lMailTo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tbMailSubject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbMailBCC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbMailCC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tbMailTo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.buValgAfFil = new System.Windows.Forms.Button();
            this.btnRemoveAttachment = new System.Windows.Forms.Button();
            this.cbxAttachment = new System.Windows.Forms.ComboBox();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Udligninger_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Udligninger_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Udligninger_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Udligninger_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.SendEmailForm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcAbbTypes = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbMailFrom)).BeginInit();
            this.gbMailFrom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBody)).BeginInit();
            this.gbBody.SuspendLayout();
            this.winFormHtmlEditor1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbMailInfo)).BeginInit();
            this.gbMailInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMailSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMailBCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMailCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMailTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SendEmailForm_Fill_Panel.ClientArea.SuspendLayout();
            this.SendEmailForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcAbbTypes)).BeginInit();
            this.tcAbbTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gbMailFrom);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(980, 679);
            // 
            // gbMailFrom
            // 
            this.gbMailFrom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.gbMailFrom.Controls.Add(this.gbBody);
            this.gbMailFrom.Controls.Add(this.gbMailInfo);
            this.gbMailFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gbMailFrom.HeaderAppearance = appearance1;
            this.gbMailFrom.Location = new System.Drawing.Point(0, 0);
            this.gbMailFrom.Name = "gbMailFrom";
            this.gbMailFrom.Size = new System.Drawing.Size(980, 679);
            this.gbMailFrom.TabIndex = 558;
            this.gbMailFrom.Text = "Afsend email fra Landaro";
            // 
            // gbBody
            // 
            this.gbBody.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.gbBody.Controls.Add(this.winFormHtmlEditor1);
            this.gbBody.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gbBody.HeaderAppearance = appearance2;
            this.gbBody.Location = new System.Drawing.Point(3, 206);
            this.gbBody.Name = "gbBody";
            this.gbBody.Size = new System.Drawing.Size(973, 470);
            this.gbBody.TabIndex = 603;
            this.gbBody.Text = "Mail tekst";
            // 
            // winFormHtmlEditor1
            // 
            this.winFormHtmlEditor1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.winFormHtmlEditor1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.winFormHtmlEditor1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.winFormHtmlEditor1.BackgroundImagePath = "";
            this.winFormHtmlEditor1.BaseUrl = "";
            this.winFormHtmlEditor1.BodyColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.winFormHtmlEditor1.BodyHtml = "";
            this.winFormHtmlEditor1.BodyStyle = "";
            this.winFormHtmlEditor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.winFormHtmlEditor1.Charset = "unicode";
            this.winFormHtmlEditor1.DefaultForeColor = System.Drawing.Color.Black;
            this.winFormHtmlEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winFormHtmlEditor1.DocumentCSSFilePath = "";
            this.winFormHtmlEditor1.DocumentHtml = resources.GetString("winFormHtmlEditor1.DocumentHtml");
            this.winFormHtmlEditor1.DocumentTitle = "";
            this.winFormHtmlEditor1.EditorContextMenuStrip = null;
            this.winFormHtmlEditor1.Location = new System.Drawing.Point(3, 19);
            this.winFormHtmlEditor1.Name = "winFormHtmlEditor1";
            this.winFormHtmlEditor1.Options.ConvertFileUrlsToLocalPaths = true;
            this.winFormHtmlEditor1.Options.FooterTagNavigatorFont = null;
            this.winFormHtmlEditor1.Options.FooterTagNavigatorTextColor = System.Drawing.Color.Teal;
            this.winFormHtmlEditor1.Options.FTPSettingsForRemoteResources.Host = null;
            this.winFormHtmlEditor1.Options.FTPSettingsForRemoteResources.Password = null;
            this.winFormHtmlEditor1.Options.FTPSettingsForRemoteResources.RemoteFolderPath = null;
            this.winFormHtmlEditor1.Options.FTPSettingsForRemoteResources.UrlOfTheRemoteFolderPath = null;
            this.winFormHtmlEditor1.Options.FTPSettingsForRemoteResources.UserName = null;
            this.winFormHtmlEditor1.Options.YouTubeVideoIFrameDefaultCSS = "border:1px;border-style:solid;border-color:gray;";
            this.winFormHtmlEditor1.ScrollBarSetting = SpiceLogic.HtmlEditorControl.Domain.BOs.ScrollBarVisibility.Default;
            this.winFormHtmlEditor1.Size = new System.Drawing.Size(966, 448);
            this.winFormHtmlEditor1.SpellCheckOptions.DictionaryFilePath = null;
            this.winFormHtmlEditor1.SpellCheckOptions.SuggestionMode = SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.NetSpell.Spelling.SuggestionEnum.PhoneticNearMiss;
            this.winFormHtmlEditor1.SpellCheckOptions.WaitAlertMessage = "Searching next misspelled word..... (please wait)";
            this.winFormHtmlEditor1.TabIndex = 5;
            this.winFormHtmlEditor1.Toolbar1.Location = new System.Drawing.Point(0, 0);
            this.winFormHtmlEditor1.Toolbar1.Name = "WinFormHtmlEditor_Toolbar1";
            this.winFormHtmlEditor1.Toolbar1.Size = new System.Drawing.Size(964, 29);
            this.winFormHtmlEditor1.Toolbar1.TabIndex = 0;
            this.winFormHtmlEditor1.Toolbar2.Location = new System.Drawing.Point(0, 29);
            this.winFormHtmlEditor1.Toolbar2.Name = "WinFormHtmlEditor_Toolbar2";
            this.winFormHtmlEditor1.Toolbar2.Size = new System.Drawing.Size(964, 29);
            this.winFormHtmlEditor1.Toolbar2.TabIndex = 0;
            this.winFormHtmlEditor1.ToolbarContextMenuStrip = null;
            this.winFormHtmlEditor1.ToolbarFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormHtmlEditor1.ToolbarFooter.Location = new System.Drawing.Point(0, 421);
            this.winFormHtmlEditor1.ToolbarFooter.Name = "WinFormHtmlEditor_ToolbarFooter";
            this.winFormHtmlEditor1.ToolbarFooter.Size = new System.Drawing.Size(964, 25);
            this.winFormHtmlEditor1.ToolbarFooter.TabIndex = 7;
            this.winFormHtmlEditor1.z__ignore = false;
            // 
            // gbMailInfo
            // 
            this.gbMailInfo.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.gbMailInfo.Controls.Add(this.buShowList);
            this.gbMailInfo.Controls.Add(this.lMailTo);
            this.gbMailInfo.Controls.Add(this.ultraLabel4);
            this.gbMailInfo.Controls.Add(this.ultraLabel3);
            this.gbMailInfo.Controls.Add(this.tbMailSubject);
            this.gbMailInfo.Controls.Add(this.tbMailBCC);
            this.gbMailInfo.Controls.Add(this.ultraLabel1);
            this.gbMailInfo.Controls.Add(this.tbMailCC);
            this.gbMailInfo.Controls.Add(this.ultraLabel5);
            this.gbMailInfo.Controls.Add(this.tbMailTo);
            this.gbMailInfo.Controls.Add(this.buValgAfFil);
            this.gbMailInfo.Controls.Add(this.btnRemoveAttachment);
            this.gbMailInfo.Controls.Add(this.cbxAttachment);
            this.gbMailInfo.Dock = System.Windows.Forms.DockStyle.Top;
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gbMailInfo.HeaderAppearance = appearance3;
            this.gbMailInfo.Location = new System.Drawing.Point(3, 19);
            this.gbMailInfo.Name = "gbMailInfo";
            this.gbMailInfo.Size = new System.Drawing.Size(973, 187);
            this.gbMailInfo.TabIndex = 604;
            // 
            // buShowList
            // 
            this.buShowList.Enabled = false;
            this.buShowList.Image = ((System.Drawing.Image)(resources.GetObject("buShowList.Image")));
            this.buShowList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buShowList.Location = new System.Drawing.Point(876, 153);
            this.buShowList.Name = "buShowList";
            this.buShowList.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.buShowList.Size = new System.Drawing.Size(80, 25);
            this.buShowList.TabIndex = 603;
            this.buShowList.Text = "Vis liste";
            this.buShowList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buShowList.Visible = false;
            // 
            // lMailTo
            // 
            this.lMailTo.Location = new System.Drawing.Point(6, 22);
            this.lMailTo.Name = "lMailTo";
            this.lMailTo.Size = new System.Drawing.Size(49, 13);
            this.lMailTo.TabIndex = 600;
            this.lMailTo.Text = "Mail til";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(6, 76);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(59, 13);
            this.ultraLabel4.TabIndex = 602;
            this.ultraLabel4.Text = "Mail BCC";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(6, 49);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(49, 13);
            this.ultraLabel3.TabIndex = 601;
            this.ultraLabel3.Text = "Mail CC";
            // 
            // tbMailSubject
            // 
            this.tbMailSubject.Location = new System.Drawing.Point(79, 99);
            this.tbMailSubject.Name = "tbMailSubject";
            this.tbMailSubject.Size = new System.Drawing.Size(877, 21);
            this.tbMailSubject.TabIndex = 4;
            // 
            // tbMailBCC
            // 
            this.tbMailBCC.Location = new System.Drawing.Point(79, 72);
            this.tbMailBCC.Name = "tbMailBCC";
            this.tbMailBCC.Size = new System.Drawing.Size(877, 21);
            this.tbMailBCC.TabIndex = 3;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 103);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel1.TabIndex = 592;
            this.ultraLabel1.Text = "Mail Emne";
            // 
            // tbMailCC
            // 
            this.tbMailCC.Location = new System.Drawing.Point(79, 45);
            this.tbMailCC.Name = "tbMailCC";
            this.tbMailCC.Size = new System.Drawing.Size(877, 21);
            this.tbMailCC.TabIndex = 2;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(6, 129);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(67, 14);
            this.ultraLabel5.TabIndex = 593;
            this.ultraLabel5.Text = "Attachments";
            // 
            // tbMailTo
            // 
            this.tbMailTo.Location = new System.Drawing.Point(79, 18);
            this.tbMailTo.Name = "tbMailTo";
            this.tbMailTo.Size = new System.Drawing.Size(877, 21);
            this.tbMailTo.TabIndex = 1;
            // 
            // buValgAfFil
            // 
            this.buValgAfFil.Image = ((System.Drawing.Image)(resources.GetObject("buValgAfFil.Image")));
            this.buValgAfFil.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buValgAfFil.Location = new System.Drawing.Point(79, 153);
            this.buValgAfFil.Name = "buValgAfFil";
            this.buValgAfFil.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.buValgAfFil.Size = new System.Drawing.Size(80, 25);
            this.buValgAfFil.TabIndex = 594;
            this.buValgAfFil.Text = "Vælg fil";
            this.buValgAfFil.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buValgAfFil.UseVisualStyleBackColor = true;
            this.buValgAfFil.Click += new System.EventHandler(this.buValgAfFil_Click);
            // 
            // btnRemoveAttachment
            // 
            this.btnRemoveAttachment.Enabled = false;
            this.btnRemoveAttachment.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveAttachment.Image")));
            this.btnRemoveAttachment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveAttachment.Location = new System.Drawing.Point(165, 153);
            this.btnRemoveAttachment.Name = "btnRemoveAttachment";
            this.btnRemoveAttachment.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnRemoveAttachment.Size = new System.Drawing.Size(80, 25);
            this.btnRemoveAttachment.TabIndex = 596;
            this.btnRemoveAttachment.Text = "Fjern fil";
            this.btnRemoveAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoveAttachment.Click += new System.EventHandler(this.btnRemoveAttachment_Click);
            // 
            // cbxAttachment
            // 
            this.cbxAttachment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAttachment.FormattingEnabled = true;
            this.cbxAttachment.Location = new System.Drawing.Point(79, 126);
            this.cbxAttachment.Name = "cbxAttachment";
            this.cbxAttachment.Size = new System.Drawing.Size(372, 21);
            this.cbxAttachment.TabIndex = 595;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Udligninger_Toolbars_Dock_Area_Top
            // 
            this._Udligninger_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Udligninger_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Udligninger_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Udligninger_Toolbars_Dock_Area_Top.Name = "_Udligninger_Toolbars_Dock_Area_Top";
            this._Udligninger_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1000, 55);
            this._Udligninger_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Udligninger_Toolbars_Dock_Area_Bottom
            // 
            this._Udligninger_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Udligninger_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Udligninger_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Udligninger_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 760);
            this._Udligninger_Toolbars_Dock_Area_Bottom.Name = "_Udligninger_Toolbars_Dock_Area_Bottom";
            this._Udligninger_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1000, 8);
            this._Udligninger_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Udligninger_Toolbars_Dock_Area_Left
            // 
            this._Udligninger_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Udligninger_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Udligninger_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Udligninger_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Udligninger_Toolbars_Dock_Area_Left.Name = "_Udligninger_Toolbars_Dock_Area_Left";
            this._Udligninger_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 705);
            this._Udligninger_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Udligninger_Toolbars_Dock_Area_Right
            // 
            this._Udligninger_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Udligninger_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._Udligninger_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Udligninger_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Udligninger_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Udligninger_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(992, 55);
            this._Udligninger_Toolbars_Dock_Area_Right.Name = "_Udligninger_Toolbars_Dock_Area_Right";
            this._Udligninger_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 705);
            this._Udligninger_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // SendEmailForm_Fill_Panel
            // 
            this.SendEmailForm_Fill_Panel.ClientArea.Controls.Add(this.tcAbbTypes);
            this.SendEmailForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SendEmailForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SendEmailForm_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.SendEmailForm_Fill_Panel.Name = "SendEmailForm_Fill_Panel";
            this.SendEmailForm_Fill_Panel.Size = new System.Drawing.Size(984, 705);
            this.SendEmailForm_Fill_Panel.TabIndex = 8;
            // 
            // tcAbbTypes
            // 
            this.tcAbbTypes.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcAbbTypes.Controls.Add(this.ultraTabPageControl2);
            this.tcAbbTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcAbbTypes.Location = new System.Drawing.Point(0, 0);
            this.tcAbbTypes.Margin = new System.Windows.Forms.Padding(4);
            this.tcAbbTypes.Name = "tcAbbTypes";
            this.tcAbbTypes.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcAbbTypes.Size = new System.Drawing.Size(984, 705);
            this.tcAbbTypes.TabIndex = 16;
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Generelt";
            this.tcAbbTypes.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(980, 679);
            // 
            // SendEmailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 768);
            this.Controls.Add(this.SendEmailForm_Fill_Panel);
            this.Controls.Add(this._Udligninger_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Udligninger_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Udligninger_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Udligninger_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SendEmailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SendEmailForm";
            this.Load += new System.EventHandler(this.SendEmailForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SendEmailForm_KeyDown);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbMailFrom)).EndInit();
            this.gbMailFrom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbBody)).EndInit();
            this.gbBody.ResumeLayout(false);
            this.winFormHtmlEditor1.ResumeLayout(false);
            this.winFormHtmlEditor1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbMailInfo)).EndInit();
            this.gbMailInfo.ResumeLayout(false);
            this.gbMailInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMailSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMailBCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMailCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMailTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.SendEmailForm_Fill_Panel.ClientArea.ResumeLayout(false);
            this.SendEmailForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcAbbTypes)).EndInit();
            this.tcAbbTypes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
