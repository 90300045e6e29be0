/*
 * Plain property holders for the settings of each import kind (ledger, sales order, inventory
 * journal, scanner files, Vectron weights, bank reconciliation), plus a database row for an import
 * definition and the shared FTP and auto-import options. Several settings classes embed an
 * FtpSettings. Ftp_files and SFtp_files read its address, folder, credentials and local folder
 * during downloads. The classes hold no logic. Properties without an initializer start at their
 * type default, i.e. null, 0, false or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data.Common;

using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;

using System.Xml.Serialization;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.ImportDef.Forms
{
    // Til ledger import forfra ImportFileDef.cs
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
        public bool ForcedZeroVat { get; set; }
        /// <summary>
        /// Null on a new instance; code that reads FtpSettings.Ftp_ServerAddress and the like needs
        /// it assigned first.
        /// </summary>
        public FtpSettings FtpSettings { get; set; }
    }

    // Til ordre import forfra ImportFileDef.cs
    public class SalesOrderSettings
    {
        public int ImportProfil_Id { get; set; }
        public string ImporFile { get; set; }
        public string DebitorNo { get; set; }
        public string LineItemNo { get; set; }
        /// <summary>
        /// These initializers match the int and bool defaults, so a new instance starts at 0 and
        /// false either way.
        /// </summary>
        public int LineType { get; set; } = 0;
        public int Status { get; set; } = 0;
        public bool DateOnText { get; set; } = false;
        public int DatePosition { get; set; } = 0;
        public int PaymentTerms { get; set; } = 0;
        public string DebitorColumn { get; set; }
        public FtpSettings FtpSettings { get; set; }
    }

    // Til lagerkladde import forfra ImportFileDef.cs
    public class InventoryJournalSettings
    {
        public int ImportProfil_Id { get; set; }
        public string ImporFile { get; set; }
        public int Journal_Id { get; set; }
        public bool OppositeSign { get; set; } = false;
        public FtpSettings FtpSettings { get; set; }
        /// <summary>
        /// Like FtpSettings, this reference stays null on a new instance until it is assigned.
        /// </summary>
        public AutoImport AutoImportSettings { get; set; }
    }

        // Til filer scanner import forfra ImportFileDef.cs
        public class FilesFromScannerSettings
        {
            public int ImportProfil_Id { get; set; }
            public FtpSettings FtpSettings { get; set; }
        }

    // Til Vectron vægt import forfra ImportFileDef.cs
    public class VectronWeightImportSettings
    {
        public int ImportProfil_Id { get; set; }
        public int GeneralJournal { get; set; }
        public string ImportFolder { get; set; }
        /// <summary>
        /// One entry per configured weight; the list is null until assigned.
        /// </summary>
        public List<VectronWeightSettings> VectronWeightList { get; set; }
    }

    public class VectronWeightSettings
    {
        /// <summary>
        /// Each new instance gets a fresh GUID string, so separately created entries have different
        /// Ids unless the property is set afterwards.
        /// </summary>
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public string VectronWeightName { get; set; }
        public int RevenueAccount { get; set; }
        public int CashAccount { get; set; }
        public int CreditCardAccount { get; set; }
        public int DankortAccount { get; set; }
        public int VisaAccount { get; set; }
        public int MasterCardAccount { get; set; }
        public int MobilPayAccount { get; set; }
        public int GiftCardSaleAccount { get; set; }
        public int GiftCardSaleGroup { get; set; }
        public int GiftCardRedeemAccount { get; set; }
        public int GiftCardRedeemGroup { get; set; }
    }

    public class ImportDef_dbRow
    {
        public int Id { get; set; }
        public int Company { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public int ImportType { get; set; }
        public int ImportFileType { get; set; }
        /// <summary>
        /// The definition and its settings are held as raw bytes; this class does not interpret
        /// them.
        /// </summary>
        public byte[] ImportDefFile { get; set; }
        public byte[] ImportSettingFile { get; set; }
        public string DefaultVareNr { get; set; }
        public int ImportFixedBankFileType { get; set; }
        public string CustomSettings { get; set; }


    }
        // Til bank forlig forfra ImportFileDef.cs

        public class BankReconciliationSettings
        {
            public int ImportProfil_Id { get; set; }
            public string ImporFile { get; set; }
            /// <summary>
            /// PeriodeFrom and PeriodeTo are DateTime.MinValue until set.
            /// </summary>
            public DateTime PeriodeFrom { get; set; }
            public DateTime PeriodeTo { get; set; }
            public bool ChangeSign { get; set; }
            public string BankAccount { get; set; }
            public bool CheckDate { get; set; }
            public bool CheckText { get; set; }
            public int DaySpan { get; set; }
            public int JournalId { get; set; }
            public string JournalAccount { get; set; }
            public bool JournalChangeSign { get; set; }
            public bool JournalForcedZeroVat { get; set; }
            public FtpSettings FtpSettings { get; set; }
        }

    public class FtpSettings
    {
        public string Ftp_ProtocolType { get; set; }
        /// <summary>
        /// Local target folder for downloads; Ftp_files joins it to a file name with a backslash,
        /// SFtp_files with Path.Combine.
        /// </summary>
        public string Ftp_LocalFolder { get; set; }
        public string Ftp_ServerAddress { get; set; }
        public string Ftp_Username { get; set; }
        public string Ftp_Password { get; set; }
        /// <summary>
        /// Remote folder whose files are listed; the "Done" folder for fetched files is made
        /// beneath it.
        /// </summary>
        public string Ftp_ServerFolder { get; set; }
        public bool Ftp_UseFtpImport { get; set; } = false;
        public bool Ftp_UseFtpExport { get; set; } = false;

    }

    public class AutoImport
    {
        /// <summary>
        /// Auto import starts off, and FileStartsWith, LocalFolder and Journal_Id stay null or 0
        /// until set.
        /// </summary>
        public bool UseAutoImport { get; set; } = false;
        public string FileStartsWith { get; set; }
        public int Journal_Id { get; set; }
        public string LocalFolder { get; set; }
        public bool OppositeSign { get; set; } = false;
    }

}
