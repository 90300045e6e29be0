/*
 * Holds the caption texts for eight message box buttons plus one boolean flag, each kept in a
 * private field with an inline default and exposed through a plain get/set property. Nothing in
 * the class reads its own values, so any effect they have comes from code that reads an instance.
 * Changing a default here changes what every new instance starts with.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace Landaro.Utilities.Enities
{
    public class MessageBoxButton_caption_Landaro
    {
        /// <summary>
        /// Starts false, and the setter only stores the value, so whether the Yes caption is used
        /// is decided by the code that reads this flag.
        /// </summary>
        bool _use_MessageBoxButtonYes_caption = false;
        public bool use_MessageBoxButtonYes_caption
        {
            get { return _use_MessageBoxButtonYes_caption; }
            set { _use_MessageBoxButtonYes_caption = value; }
        }
        /// <summary>
        /// Setters accept any string, including null or empty, without checks, so each caption can
        /// be replaced on its own without touching the others.
        /// </summary>
        string _MessageBoxButtonAbort_caption = "Afbryd";
        public string MessageBoxButtonAbort_caption
        {
            get { return _MessageBoxButtonAbort_caption; }
            set { _MessageBoxButtonAbort_caption = value; }
        }
        string _MessageBoxButtonRetry_caption = "Prøv igen";
        public string MessageBoxButtonRetry_caption
        {
            get { return _MessageBoxButtonRetry_caption; }
            set { _MessageBoxButtonRetry_caption = value; }
        }
        string _MessageBoxButtonIgnore_caption = "Ignorere";
        public string MessageBoxButtonIgnore_caption
        {
            get { return _MessageBoxButtonIgnore_caption; }
            set { _MessageBoxButtonIgnore_caption = value; }
        }
        string _MessageBoxButtonCancel_caption = "Fortryd";
        public string MessageBoxButtonCancel_caption
        {
            get { return _MessageBoxButtonCancel_caption; }
            set { _MessageBoxButtonCancel_caption = value; }
        }
        string _MessageBoxButtonHelp_caption = "Hjælp";
        public string MessageBoxButtonHelp_caption
        {
            get { return _MessageBoxButtonHelp_caption; }
            set { _MessageBoxButtonHelp_caption = value; }
        }
        string _MessageBoxButtonNo_caption = "Nej";
        public string MessageBoxButtonNo_caption
        {
            get { return _MessageBoxButtonNo_caption; }
            set { _MessageBoxButtonNo_caption = value; }
        }
        string _MessageBoxButtonOK_caption = "OK";
        public string MessageBoxButtonOK_caption
        {
            get { return _MessageBoxButtonOK_caption; }
            set { _MessageBoxButtonOK_caption = value; }
        }
        string _MessageBoxButtonYes_caption = "Ja";
        public string MessageBoxButtonYes_caption
        {
            get { return _MessageBoxButtonYes_caption; }
            set { _MessageBoxButtonYes_caption = value; }
        }
    }
}
