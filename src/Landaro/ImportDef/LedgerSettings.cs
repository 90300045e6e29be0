/*
 * Plain data holders for per-profile import options: ledger settings and sales-order settings,
 * each carrying a nested FtpSettings that ImportCustomSettings writes to XML and reads back.
 */
namespace Landaro.ImportDef
{
    public class LedgerSettings
    {
        public int ImportProfil_Id { get; set; }
        public string ImporFile { get; set; }
        public int Ledger_Id { get; set; }
        public string Acount { get; set; }
        public string OffsetAcount { get; set; }
        public bool AvoidOffsetAcount { get; set; }
        public bool ChangeSign { get; set; }
        public string AttachedFileFolder { get; set; }
      

        /// <summary>
        /// This is null after plain construction, and the save methods read its members directly,
        /// so it must be assigned first, as the get methods do.
        /// </summary>
        public FtpSettings FtpSettings { get; set; }
    }
    public class SalesOrderSettings
    {
        public int ImportProfil_Id { get; set; }
        public string ImporFile { get; set; }
        public string DebitorNo { get; set; }
        /// <summary>
        /// Unlike LedgerSettings, the numeric and flag fields here have explicit initializers,
        /// while the string fields still start as null.
        /// </summary>
        public int LineType { get; set; } = 0;
        public string LineItemNo { get; set; }
        public string DebitorColumn { get; set; }
        public int Status { get; set; } = 0;
        public bool DateOnText { get; set; } = false;
        public int DatePosition { get; set; } = 0;
        public int PaymentTerms { get; set; } = 0;
       
        public FtpSettings FtpSettings { get; set; }


    }
    public class FtpSettings
    {
        public bool Ftp_UseFtpImport { get; set; } = false;
        public string Ftp_LocalFolder { get; set; }
        public string Ftp_ServerAddress { get; set; }
        public string Ftp_Username { get; set; }
        public string Ftp_Password { get; set; }
        public string Ftp_ServerFolder { get; set; }
    
    }
}
