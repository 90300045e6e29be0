/*
 * Keeps a product license on the local disk and in a remote SQL Server database, and answers
 * module checks from it. License data moves between three places. The public fields act as the
 * working copy. The single-row LicenseTable is serialised with its schema as XML and passed
 * through LisCrypt into LICENSE.LIS beside the executable. The LicenseDB table on the server is
 * read into the fields by GetRemoteLicense. Two smaller files, LICENSE.SYS and ADMLICENSE.SYS,
 * record the machine binding and are mirrored into the server's Activations table, and the fields
 * must be filled by GetLicense or GetRemoteLicense before the writers that serialise them run,
 * because those writers copy whatever the fields hold at that moment.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Management;

namespace LicensLib
{
    /// <summary>
    /// All state lives in instance fields, so calls on one instance share LicenseTable, SystemTable
    /// and the field set, and each method sees what the previous one left behind.
    /// </summary>
    public class LicenseUtil
    {
        /// <summary>
        /// Single-row table mirroring the fields. GetLicense fills it from the file, and
        /// UpdateeLicense and UpdateeLicenseFile write row 0 back, so those two need a row to be
        /// present or they throw into their own catch blocks.
        /// </summary>
        private DataTable LicenseTable = new DataTable();
        /// <summary>
        /// Rebuilt from scratch by each Prgsys or Admsys method, so its columns reflect whichever
        /// of those methods ran last.
        /// </summary>
        private DataTable SystemTable = new DataTable("Prgsys");
        /// <summary>
        /// These streams are replaced on every write and disposed by the using block that reads
        /// them back, so between calls each holds a disposed stream that cannot be reused.
        /// </summary>
        private MemoryStream PrgSysStream = new MemoryStream();
        private MemoryStream AdmSysStream = new MemoryStream();
        private MemoryStream LicenseStream = new MemoryStream();
        /// <summary>
        /// Name of the main license file, joined to the application base directory by every read
        /// and write of it.
        /// </summary>
        private string LicensFile = "LICENSE.LIS";
        /// <summary>
        /// The same key is passed to every Encrypt and Decrypt call in this class, both for the
        /// three files and for the connection string.
        /// </summary>
        private string _LandaroLicensCrypt = "<LICENSE_ENCRYPTION_KEY>";
        /// <summary>
        /// Kept in encoded form and passed through LisCrypt.Decrypt each time a SqlConnection is
        /// created; the decoded text is never stored in a field.
        /// </summary>
        private string constr = "<ENCRYPTED_CONNECTION_STRING>";
        /// <summary>
        /// Public working copy of the license. The remote and local loaders overwrite these fields
        /// and the writers serialise them, so code outside the class can change them before a
        /// write.
        /// </summary>
        public String _LicenseKey = "";
        public String _LicenseName = "";
        /// <summary>
        /// Stays at DateTime.MinValue until a loader sets it; CreateSystemCheckFile and
        /// CreateAdmSystemCheckFile write it as it stands.
        /// </summary>
        public DateTime _ActivationDate;
        public DateTime _ExpireDate;
        public DateTime _NextUpdate;
        /// <summary>
        /// GetLicense reads this with TryParse, so an unparseable or missing value leaves it at
        /// DateTime.MinValue instead of failing the load.
        /// </summary>
        public DateTime _LastLicensUpdate;
        public String _MachineName = "";
        public Boolean _Activated = false;
        /// <summary>
        /// The defaults of 1 remain when no loader succeeds.
        /// </summary>
        public int _NumUsers = 1;
        public int _NumAccounts = 1;
        public String _ProductName = "";
        public Boolean _CanExpire = false;
        public Boolean _LicenseActive = false;
        /// <summary>
        /// Number of days that SetNextUpdate and ActivateLicense add to today's date to get the
        /// server's next update date.
        /// </summary>
        public int _NextUpdateInDays = 1;
        public String _ActualVersion = "";
        public Boolean _AllowVersionUpdate = false;
        public Boolean _AllowAutoUpdate = false;
        /// <summary>
        /// ActivateLicense writes this value minus one to the server, so it must be freshly loaded
        /// before that call.
        /// </summary>
        public int _ActivationsLeft = 0;
        /// <summary>
        /// There are fifteen flag strings, each twenty characters by default. HasModule treats
        /// character k of string n as module k of set n and counts the module as enabled only when
        /// that character is '1'. Loaders may replace these strings with strings of another length.
        /// </summary>
        public String _modules0 = "00000000000000000000";
        public String _modules1 = "00000000000000000000";
        public String _modules2 = "00000000000000000000";
        public String _modules3 = "00000000000000000000";
        public String _modules4 = "00000000000000000000";
        public String _modules5 = "00000000000000000000";
        public String _modules6 = "00000000000000000000";
        public String _modules7 = "00000000000000000000";
        public String _modules8 = "00000000000000000000";
        public String _modules9 = "00000000000000000000";
        public String _modules10 = "00000000000000000000";
        public String _modules11 = "00000000000000000000";
        public String _modules12 = "00000000000000000000";
        public String _modules13 = "00000000000000000000";
        public String _modules14 = "00000000000000000000";
        /// <summary>
        /// GetRemoteLicense and GetRemoteLicenseTable set this to true when their query runs. The
        /// catch blocks of those two and of the insert and update methods set it to false, and
        /// GetLicense never touches it.
        /// </summary>
        public bool LicenseLoaded = false;
        /// <summary>
        /// Receives ex.Message in remote catch blocks and is never cleared, so it can hold text
        /// from an earlier, unrelated failure.
        /// </summary>
        public String LoadError = "";

        /// <summary>
        /// Loads LICENSE.LIS into LicenseTable and the fields and returns true. Any exception, such
        /// as a missing file, a bad decode, a missing column or a wrong type, makes it return false
        /// without setting LoadError or LicenseLoaded.
        /// </summary>
        public bool GetLicense()
        {
            try
            {
                string LicensBase = System.AppDomain.CurrentDomain.BaseDirectory;
                //''Load local License file
                StreamReader licenseIn = new StreamReader(LicensBase + "\\" + LicensFile);
                // The whole file is read as text before it is decoded.
                string EncLicens = licenseIn.ReadToEnd();
                EncLicens = LisCrypt.Decrypt (EncLicens, _LandaroLicensCrypt);
                licenseIn.Close();
                // The decoded text is the XML that WriteXml produced with WriteSchema; turning it
                // back into UTF-8 bytes lets ReadXml consume it from a stream.
                byte[] licensBase64 = Encoding.UTF8.GetBytes(EncLicens);
                MemoryStream licensStrean = new MemoryStream(licensBase64);
                // The file carries an inline schema, so ReadXml recreates typed columns, which
                // lets the direct (int), (Boolean) and (DateTime) casts below succeed. Without
                // that schema the columns would be inferred as strings and the first cast would
                // throw, returning false.
                LicenseTable.ReadXml(licensStrean);
                // Only row 0 is used. An empty table throws here and the method returns false.
                _ProductName = LicenseTable.Rows[0]["ProductName"].ToString();
                _LicenseKey = LicenseTable.Rows[0]["LicenseKey"].ToString();
                _LicenseName = LicenseTable.Rows[0]["LicenseName"].ToString();
                _NumUsers = (int)LicenseTable.Rows[0]["NumUsers"];
                _NumAccounts = (int)LicenseTable.Rows[0]["NumAccounts"];
                _Activated = (Boolean)LicenseTable.Rows[0]["Activated"];
                _ActivationDate = (DateTime)LicenseTable.Rows[0]["ActivationDate"];
                _CanExpire = (Boolean)LicenseTable.Rows[0]["CanExpire"];
                _ExpireDate = (DateTime)LicenseTable.Rows[0]["ExpireDate"];
                _LicenseActive = (Boolean)LicenseTable.Rows[0]["Active"];

                // Captured for the checks on optional columns below.
                DataColumnCollection licensColumbs = LicenseTable.Columns;

                //modules
                _modules0 = LicenseTable.Rows[0]["modules0"].ToString();
                _modules1 = LicenseTable.Rows[0]["modules1"].ToString();
                _modules2 = LicenseTable.Rows[0]["modules2"].ToString();
                _modules3 = LicenseTable.Rows[0]["modules3"].ToString();
                _modules4 = LicenseTable.Rows[0]["modules4"].ToString();
                _modules5 = LicenseTable.Rows[0]["modules5"].ToString();
                _modules6 = LicenseTable.Rows[0]["modules6"].ToString();
                _modules7 = LicenseTable.Rows[0]["modules7"].ToString();
                _modules8 = LicenseTable.Rows[0]["modules8"].ToString();
                _modules9 = LicenseTable.Rows[0]["modules9"].ToString();
                //modules - tilfoejet senere - kommer ikke hvis intern licens ikke er opdateret.
                if (licensColumbs.Contains("modules10")) _modules10 = LicenseTable.Rows[0]["modules10"].ToString();
                // Each of these five module columns is optional. When one is absent its field
                // keeps whatever it held: the string of zeros on a fresh instance, or an earlier
                // value otherwise.
                if (licensColumbs.Contains("modules11")) _modules11 = LicenseTable.Rows[0]["modules11"].ToString();
                if (licensColumbs.Contains("modules12")) _modules12 = LicenseTable.Rows[0]["modules12"].ToString();
                if (licensColumbs.Contains("modules13")) _modules13 = LicenseTable.Rows[0]["modules13"].ToString();
                if (licensColumbs.Contains("modules14")) _modules14 = LicenseTable.Rows[0]["modules14"].ToString();
                // From NextUpdate onward the columns are required again. A file lacking any of
                // them makes GetLicense return false even though the earlier fields have already
                // been assigned.
                _NextUpdate = (DateTime)LicenseTable.Rows[0]["NextUpdate"];
                _NextUpdateInDays = (int)LicenseTable.Rows[0]["NextUpdateInDays"];
                // A DBNull here fails the string cast, and the method returns false.
                _ActualVersion = (String)LicenseTable.Rows[0]["ActualVersion"];
                _AllowVersionUpdate = (Boolean)LicenseTable.Rows[0]["AllowVersionUpdate"];
                _AllowAutoUpdate = (Boolean)LicenseTable.Rows[0]["AllowAutoUpdate"];
                _ActivationsLeft = (int)LicenseTable.Rows[0]["ActivationsLeft"];
                // The value goes through Convert.ToString and TryParse, so DBNull becomes an empty
                // string and then MinValue rather than an exception. When the column is absent it
                // is added, so that UpdateeLicenseFile can later assign row 0's LastLicensUpdate
                // without throwing.
                if (licensColumbs.Contains("LastLicensUpdate")) 
                    DateTime.TryParse(Convert.ToString (LicenseTable.Rows[0]["LastLicensUpdate"]), out _LastLicensUpdate);
                else
                    LicenseTable.Columns.Add("LastLicensUpdate", typeof(DateTime));
                
                return true;
            }
            catch (Exception ex)
            {
                // Every failure collapses into false, and the exception text is not kept, so a
                // caller cannot tell a missing file from an unreadable one.
                return false;
            }
        }
        
        /// <summary>
        /// Writes LICENSE.SYS, binding this machine to the current _LicenseKey, and then registers
        /// the pair on the server. _LicenseKey and _ActivationDate must already be loaded, because
        /// they are copied as they stand.
        /// </summary>
        public void CreateSystemCheckFile()
        {
            // Computed once and used for both the file and the server row, so within one call the
            // two always hold the same value.
            string UniqueMashineId = FingerPrint.Value();
            // Replacing SystemTable discards whatever an earlier Prgsys or Admsys call left in it.
            SystemTable = new DataTable("Prgsys");
            SystemTable.Columns.Add("MashineName", typeof(string));
            SystemTable.Columns.Add("LicenseKey", typeof(string));
            SystemTable.Columns.Add("Activated", typeof(DateTime));
            SystemTable.Columns.Add("UniqueId", typeof(string));
            DataRow newRow = SystemTable.NewRow();
            newRow["MashineName"] = Environment.MachineName;
            newRow["LicenseKey"] = _LicenseKey;
            newRow["Activated"] = _ActivationDate;
            newRow["UniqueId"] = UniqueMashineId;
            SystemTable.Rows.Add(newRow);
            PrgSysStream = new MemoryStream();
            // WriteSchema embeds the column types, so that GetMachineChk and GetUniquMachineInfo
            // read the file back into a typed table.
            SystemTable.WriteXml(PrgSysStream, XmlWriteMode.WriteSchema);

            string sysfile;
            using (MemoryStream x = PrgSysStream) //enkoding at string
            {
                // WriteXml leaves the stream positioned at its end. Without this rewind, ReadToEnd
                // would return an empty string and an empty payload would be written.
                x.Position = 0;
                StreamReader sr = new StreamReader(x);
                sysfile = sr.ReadToEnd();
            }
            string LicensBase = System.AppDomain.CurrentDomain.BaseDirectory;
            // append: false overwrites any previous LICENSE.SYS completely.
            System.IO.StreamWriter file = new System.IO.StreamWriter(LicensBase + "\\LICENSE.SYS", append: false);
            // Encoded just before writing, matching the Decrypt call that the readers make after
            // reading.
            sysfile = LisCrypt.Encrypt(sysfile, _LandaroLicensCrypt);
            file.Write(sysfile);
            file.Close();
            // Runs after the file is written, so a server problem leaves the new local file in
            // place. A failure to open the connection is thrown to the caller, while a failed
            // INSERT only sets LoadError.
            AddUniqueActivation(_LicenseKey, UniqueMashineId);
        }

        /// <summary>
        /// Returns the machine name stored in LICENSE.SYS and passes its UniqueId out through
        /// uniqueid. On any failure it returns an empty string and leaves uniqueid as the caller
        /// passed it.
        /// </summary>
        public string GetMachineChk(ref string uniqueid)
        {
            // The declared columns match the shape that CreateSystemCheckFile writes.
            SystemTable = new DataTable("Prgsys");
            SystemTable.Columns.Add("MashineName", typeof(string));
            SystemTable.Columns.Add("LicenseKey", typeof(string));
            SystemTable.Columns.Add("Activated", typeof(DateTime));
            SystemTable.Columns.Add("UniqueId", typeof(string));

            string computername = "";
            try
            {
                string LicensBase = System.AppDomain.CurrentDomain.BaseDirectory;
                //''Load local Prgsys file
                StreamReader prgsysIn = new StreamReader(LicensBase + "\\LICENSE.SYS");
                // Read and decoded the same way GetLicense reads LICENSE.LIS.
                string PrgEnc = prgsysIn.ReadToEnd();
                PrgEnc = LisCrypt.Decrypt(PrgEnc, _LandaroLicensCrypt);
                prgsysIn.Close();
                byte[] prgsysBase64 = Encoding.UTF8.GetBytes(PrgEnc);
                MemoryStream prgsysStrean = new MemoryStream(prgsysBase64);
                SystemTable.ReadXml(prgsysStrean);
                // Only row 0 is read; a file with no rows throws and falls through to the catch.
                computername = SystemTable.Rows[0]["MashineName"].ToString();
                uniqueid = SystemTable.Rows[0]["UniqueId"].ToString();

                // An empty stored id, including a DBNull one, whose ToString is empty, triggers a
                // rewrite of LICENSE.SYS and a new server registration. The caller's uniqueid
                // still receives the empty value read just before.
                if (uniqueid == "")
                {
                    CreateSystemCheckFile();
                }
            }
            catch (Exception ex)
            {
                // The message is kept only in a local and then discarded; callers detect failure
                // only by the empty return value.
                string errmsg = ex.Message;
            }
            return computername;
        }

        /// <summary>
        /// Reads the license key and UniqueId stored in LICENSE.SYS into the two ref arguments. On
        /// any failure it sets both to empty strings, which lets ReCreateLicense test licensekey
        /// for emptiness.
        /// </summary>
        public void GetUniquMachineInfo(ref string licensekey, ref string uniqueid)
        {
            SystemTable = new DataTable("Prgsys");
            SystemTable.Columns.Add("MashineName", typeof(string));
            SystemTable.Columns.Add("LicenseKey", typeof(string));
            SystemTable.Columns.Add("Activated", typeof(DateTime));
            SystemTable.Columns.Add("UniqueId", typeof(string));

            string computername = "";
            try
            {
                string LicensBase = System.AppDomain.CurrentDomain.BaseDirectory;
                //''Load local Prgsys file
                StreamReader prgsysIn = new StreamReader(LicensBase + "\\LICENSE.SYS");
                string PrgEnc = prgsysIn.ReadToEnd();
                PrgEnc = LisCrypt.Decrypt(PrgEnc, _LandaroLicensCrypt);
                prgsysIn.Close();
                byte[] prgsysBase64 = Encoding.UTF8.GetBytes(PrgEnc);
                MemoryStream prgsysStrean = new MemoryStream(prgsysBase64);
                SystemTable.ReadXml(prgsysStrean);
                computername = SystemTable.Rows[0]["MashineName"].ToString();
                uniqueid = SystemTable.Rows[0]["UniqueId"].ToString();
                // If this column cannot be read, the catch still clears the two values assigned
                // just before it.
                licensekey = SystemTable.Rows[0]["LicenseKey"].ToString();
            }
            catch (Exception ex)
            {
                licensekey = "";
                uniqueid = "";
                string errmsg = ex.Message;
            }
        }

        /// <summary>
        /// Writes ADMLICENSE.SYS with the given serial number, this machine's name and
        /// _ActivationDate, then stores the serial on the server row for _LicenseKey and _unikID.
        /// The id comes from the caller rather than from FingerPrint, so the UPDATE reaches a row
        /// only if it matches the id registered earlier.
        /// </summary>
        public void CreateAdmSystemCheckFile(string _admSerieNo, string _unikID)
        {
            //'SaveLicensFile
            SystemTable = new DataTable("Admsys");
            // The Admsys table has no LicenseKey or UniqueId column; only the serial, the machine
            // name and the date are kept locally.
            SystemTable.Columns.Add("AdmSerielNo", typeof(string));
            SystemTable.Columns.Add("MashineName", typeof(string));
            SystemTable.Columns.Add("Activated", typeof(DateTime));
            DataRow newRow = SystemTable.NewRow();
            newRow["AdmSerielNo"] = _admSerieNo;
            newRow["MashineName"] = System.Environment.MachineName;
            newRow["Activated"] = _ActivationDate;
            SystemTable.Rows.Add(newRow);
            AdmSysStream = new MemoryStream();
            SystemTable.WriteXml(AdmSysStream, XmlWriteMode.WriteSchema);

            string sysfile;
            using (MemoryStream x = AdmSysStream) //enkoding at string
            {
                x.Position = 0;
                StreamReader sr = new StreamReader(x);
                sysfile = sr.ReadToEnd();
            }
            string LicensBase = System.AppDomain.CurrentDomain.BaseDirectory;
            // Overwrites any previous ADMLICENSE.SYS.
            System.IO.StreamWriter file = new System.IO.StreamWriter(LicensBase + "\\ADMLICENSE.SYS", append: false);
            sysfile = LisCrypt.Encrypt(sysfile, _LandaroLicensCrypt);
            file.Write(sysfile);
            file.Close();
            // If no Activations row matches the key and the id, the UPDATE changes nothing and no
            // error is raised.
            UpdateUniqueActivation(_LicenseKey, _unikID, _admSerieNo);
        }

        /// <summary>
        /// Returns the machine name stored in ADMLICENSE.SYS and passes the stored serial out
        /// through admSerielNo. A missing or unreadable file yields an empty string and leaves
        /// admSerielNo unchanged.
        /// </summary>
        public string GetAdmSerielChk(ref string admSerielNo)
        {
            SystemTable = new DataTable("Admsys");
            SystemTable.Columns.Add("AdmSerielNo", typeof(string));
            SystemTable.Columns.Add("MashineName", typeof(string));
            SystemTable.Columns.Add("Activated", typeof(DateTime));

            string computername = "";
            try
            {
                string LicensBase = System.AppDomain.CurrentDomain.BaseDirectory;
                //''Load local Admsys file
                StreamReader AdmsysIn = new StreamReader(LicensBase + "\\ADMLICENSE.SYS");
                string AdmEnc = AdmsysIn.ReadToEnd();
                AdmEnc = LisCrypt.Decrypt(AdmEnc, _LandaroLicensCrypt);
                AdmsysIn.Close();
                byte[] AdmsysBase64 = Encoding.UTF8.GetBytes(AdmEnc);
                MemoryStream AdmsysStrean = new MemoryStream(AdmsysBase64);
                SystemTable.ReadXml(AdmsysStrean);
                computername = SystemTable.Rows[0]["MashineName"].ToString();
                admSerielNo = SystemTable.Rows[0]["AdmSerielNo"].ToString();
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message;
            }
            return computername;
        }

        /// <summary>
        /// Returns every Activations row for the given key and id. An empty table means either no
        /// match or a failed query, and only the failed query also sets LoadError. The connection
        /// is opened outside the try, so an unreachable server throws to the caller instead.
        /// </summary>
        public DataTable GetRemoteActivationsTable(string LicenseKey, string UniqueId)
        {
            // Each call creates and opens its own connection; no connection is shared between
            // methods.
            SqlConnection RemoteAccessSQLServer = new SqlConnection (LisCrypt.Decrypt(constr,_LandaroLicensCrypt));
            RemoteAccessSQLServer.Open();
            // The values travel as parameters and are never spliced into the SQL text.
            SqlCommand udlocal = new SqlCommand("SELECT * FROM Activations WHERE LicenseKey = @LicenseKey AND UniqueId = @UniqueId", RemoteAccessSQLServer);
            SqlParameter LicenseKeyKey = udlocal.Parameters.Add("@LicenseKey", SqlDbType.NVarChar);
            LicenseKeyKey.Direction = ParameterDirection.Input;
            LicenseKeyKey.Value = LicenseKey;
            SqlParameter UniqueIdKye = udlocal.Parameters.Add("@UniqueId", SqlDbType.NVarChar);
            UniqueIdKye.Direction = ParameterDirection.Input;
            UniqueIdKye.Value = UniqueId;

            DataTable Activations = new DataTable("Activations");
            try
            {
                SqlDataReader datareader = udlocal.ExecuteReader();
                // Load reads the whole result set into the table before the connection is closed.
                Activations.Load(datareader);
                RemoteAccessSQLServer.Close();
                return (Activations);
            }
            catch (Exception ex)
            {
                LoadError = ex.Message;
                RemoteAccessSQLServer.Close();
                return (Activations);
            }
        }

        #region Licence from Activation Code
        /// <summary>
        /// Asks the user for a key in a modal dialog. Only when the dialog closes with
        /// DialogResult.Yes does it load that key's server row into the fields and write a fresh
        /// LICENSE.LIS from them; any other result writes nothing.
        /// </summary>
        public void CreateLicense()
        {
            DialogResult result = DialogResult.None;
            EnterLicenseAboKey_WS H = new EnterLicenseAboKey_WS();
            result = H.ShowDialog();
            if (result == DialogResult.Yes)
            {
                // Runs before the try block, so a connection failure propagates out of
                // CreateLicense. Its outcome is not tested here: a key with no server row leaves
                // the fields as they were, and the file below is written from them.
                GetRemoteLicense(H.enteredkey);
                try 
                { 
                    // A new table is built rather than the loaded one being reused, so the file
                    // always gets the full column set, including Modules10 to Modules14 and
                    // LastLicensUpdate.
                    LicenseTable = new DataTable("License");
                    LicenseTable.Columns.Add("LicenseKey", typeof(string));
                    LicenseTable.Columns.Add("LicenseName", typeof(string));
                    LicenseTable.Columns.Add("Activated", typeof(bool));
                    LicenseTable.Columns.Add("ActivationDate", typeof(DateTime));
                    LicenseTable.Columns.Add("NumUsers", typeof(int));
                    LicenseTable.Columns.Add("NumAccounts", typeof(int));
                    LicenseTable.Columns.Add("ProductName", typeof(string));
                    LicenseTable.Columns.Add("Active", typeof(bool));
                    LicenseTable.Columns.Add("ActivationsLeft", typeof(int));
                    LicenseTable.Columns.Add("CanExpire", typeof(bool));
                    LicenseTable.Columns.Add("ExpireDate", typeof(DateTime));
                    // The columns are named with a capital M while the row is filled using
                    // lowercase names. DataTable's lookup by name finds them because it falls back
                    // to a case-insensitive match.
                    LicenseTable.Columns.Add("Modules0", typeof(string));
                    LicenseTable.Columns.Add("Modules1", typeof(string));
                    LicenseTable.Columns.Add("Modules2", typeof(string));
                    LicenseTable.Columns.Add("Modules3", typeof(string));
                    LicenseTable.Columns.Add("Modules4", typeof(string));
                    LicenseTable.Columns.Add("Modules5", typeof(string));
                    LicenseTable.Columns.Add("Modules6", typeof(string));
                    LicenseTable.Columns.Add("Modules7", typeof(string));
                    LicenseTable.Columns.Add("Modules8", typeof(string));
                    LicenseTable.Columns.Add("Modules9", typeof(string));
                    LicenseTable.Columns.Add("Modules10", typeof(string));
                    LicenseTable.Columns.Add("Modules11", typeof(string));
                    LicenseTable.Columns.Add("Modules12", typeof(string));
                    LicenseTable.Columns.Add("Modules13", typeof(string));
                    LicenseTable.Columns.Add("Modules14", typeof(string));
                    LicenseTable.Columns.Add("NextUpdate", typeof(DateTime));
                    LicenseTable.Columns.Add("NextUpdateInDays", typeof(int));
                    LicenseTable.Columns.Add("ActualVersion", typeof(string));
                    LicenseTable.Columns.Add("AllowVersionUpdate", typeof(bool));
                    LicenseTable.Columns.Add("AllowAutoUpdate", typeof(bool));
                    LicenseTable.Columns.Add("LastLicensUpdate", typeof(DateTime));
                    DataRow newRow = LicenseTable.NewRow();
                    newRow["ProductName"] = _ProductName;
                    newRow["LicenseKey"] = _LicenseKey;
                    newRow["LicenseName"] = _LicenseName;
                    newRow["NumUsers"] = _NumUsers;
                    newRow["NumAccounts"] = _NumAccounts;
                    newRow["Activated"] = _Activated;
                    newRow["ActivationDate"] = _ActivationDate;
                    newRow["CanExpire"] = _CanExpire;
                    newRow["ExpireDate"] = _ExpireDate;
                    newRow["Active"] = _LicenseActive;
                    newRow["modules0"] = _modules0;
                    newRow["modules1"] = _modules1;
                    newRow["modules2"] = _modules2;
                    newRow["modules3"] = _modules3;
                    newRow["modules4"] = _modules4;
                    newRow["modules5"] = _modules5;
                    newRow["modules6"] = _modules6;
                    newRow["modules7"] = _modules7;
                    newRow["modules8"] = _modules8;
                    newRow["modules9"] = _modules9;
                    newRow["modules10"] = _modules10;
                    newRow["modules11"] = _modules11;
                    newRow["modules12"] = _modules12;
                    newRow["modules13"] = _modules13;
                    newRow["modules14"] = _modules14;
                    newRow["NextUpdate"] = _NextUpdate;
                    newRow["NextUpdateInDays"] = _NextUpdateInDays;
                    newRow["ActualVersion"] = _ActualVersion;
                    newRow["AllowVersionUpdate"] = _AllowVersionUpdate;
                    newRow["AllowAutoUpdate"] = _AllowAutoUpdate;
                    newRow["ActivationsLeft"] = _ActivationsLeft;
                    // The file gets today's local date rather than the LastLicensUpdate value that
                    // GetRemoteLicense read.
                    newRow["LastLicensUpdate"] = DateTime.Now.Date;
                    LicenseTable.Rows.Add(newRow);
                    LicenseStream = new MemoryStream();
                    // Written with its schema, so that GetLicense's typed casts work when the file
                    // is read back.
                    LicenseTable.WriteXml(LicenseStream, XmlWriteMode.WriteSchema);

                    string licenseData;
                    using (MemoryStream x = LicenseStream) //enkoding at string
                    {
                        x.Position = 0;
                        StreamReader sr = new StreamReader(x);
                        licenseData = sr.ReadToEnd();
                    }
                    string LicensBase = System.AppDomain.CurrentDomain.BaseDirectory;
                    // Overwrites LICENSE.LIS in the application folder. If that folder cannot be
                    // written, the catch below reports the failure.
                    System.IO.StreamWriter file = new System.IO.StreamWriter(LicensBase + "\\" + LicensFile, append: false);
                    licenseData = LisCrypt.Encrypt (licenseData, _LandaroLicensCrypt);
                    file.Write(licenseData);
                    file.Close();
                    MessageBox.Show("Licens godkendt");
                }
                catch (Exception ex)
                {
                    // Any exception while building or writing the file ends here; the fields
                    // already hold the server values even though no file was written.
                    MessageBox.Show("Fejl Licens blev ikke opdateret");
                }
            }
        }

        /// <summary>
        /// Rebuilds LICENSE.LIS without user input, using the license key recorded in LICENSE.SYS.
        /// When that file is missing or unreadable, GetUniquMachineInfo yields an empty key and
        /// nothing happens.
        /// </summary>
        public void ReCreateLicense()
        {
            string licensekey = "";
            string uniqueid = "";
            GetUniquMachineInfo(ref licensekey, ref uniqueid);
            if (licensekey != "")
            {
                // As in CreateLicense, the result of the server lookup is not checked, and a
                // connection failure escapes the method.
                GetRemoteLicense(licensekey);
                try 
                { 
                    LicenseTable = new DataTable("License");
                    LicenseTable.Columns.Add("LicenseKey", typeof(string));
                    LicenseTable.Columns.Add("LicenseName", typeof(string));
                    LicenseTable.Columns.Add("Activated", typeof(bool));
                    LicenseTable.Columns.Add("ActivationDate", typeof(DateTime));
                    LicenseTable.Columns.Add("NumUsers", typeof(int));
                    LicenseTable.Columns.Add("NumAccounts", typeof(int));
                    LicenseTable.Columns.Add("ProductName", typeof(string));
                    LicenseTable.Columns.Add("Active", typeof(bool));
                    LicenseTable.Columns.Add("ActivationsLeft", typeof(int));
                    LicenseTable.Columns.Add("CanExpire", typeof(bool));
                    LicenseTable.Columns.Add("ExpireDate", typeof(DateTime));
                    LicenseTable.Columns.Add("Modules0", typeof(string));
                    LicenseTable.Columns.Add("Modules1", typeof(string));
                    LicenseTable.Columns.Add("Modules2", typeof(string));
                    LicenseTable.Columns.Add("Modules3", typeof(string));
                    LicenseTable.Columns.Add("Modules4", typeof(string));
                    LicenseTable.Columns.Add("Modules5", typeof(string));
                    LicenseTable.Columns.Add("Modules6", typeof(string));
                    LicenseTable.Columns.Add("Modules7", typeof(string));
                    LicenseTable.Columns.Add("Modules8", typeof(string));
                    LicenseTable.Columns.Add("Modules9", typeof(string));
                    LicenseTable.Columns.Add("Modules10", typeof(string));
                    LicenseTable.Columns.Add("Modules11", typeof(string));
                    LicenseTable.Columns.Add("Modules12", typeof(string));
                    LicenseTable.Columns.Add("Modules13", typeof(string));
                    LicenseTable.Columns.Add("Modules14", typeof(string));
                    LicenseTable.Columns.Add("NextUpdate", typeof(DateTime));
                    LicenseTable.Columns.Add("NextUpdateInDays", typeof(int));
                    LicenseTable.Columns.Add("ActualVersion", typeof(string));
                    LicenseTable.Columns.Add("AllowVersionUpdate", typeof(bool));
                    LicenseTable.Columns.Add("AllowAutoUpdate", typeof(bool));
                    LicenseTable.Columns.Add("LastLicensUpdate", typeof(DateTime));
                    DataRow newRow = LicenseTable.NewRow();
                    newRow["ProductName"] = _ProductName;
                    newRow["LicenseKey"] = _LicenseKey;
                    newRow["LicenseName"] = _LicenseName;
                    newRow["NumUsers"] = _NumUsers;
                    newRow["NumAccounts"] = _NumAccounts;
                    newRow["Activated"] = _Activated;
                    newRow["ActivationDate"] = _ActivationDate;
                    newRow["CanExpire"] = _CanExpire;
                    newRow["ExpireDate"] = _ExpireDate;
                    newRow["Active"] = _LicenseActive;
                    newRow["modules0"] = _modules0;
                    newRow["modules1"] = _modules1;
                    newRow["modules2"] = _modules2;
                    newRow["modules3"] = _modules3;
                    newRow["modules4"] = _modules4;
                    newRow["modules5"] = _modules5;
                    newRow["modules6"] = _modules6;
                    newRow["modules7"] = _modules7;
                    newRow["modules8"] = _modules8;
                    newRow["modules9"] = _modules9;
                    newRow["modules10"] = _modules10;
                    newRow["modules11"] = _modules11;
                    newRow["modules12"] = _modules12;
                    newRow["modules13"] = _modules13;
                    newRow["modules14"] = _modules14;
                    newRow["NextUpdate"] = _NextUpdate;
                    newRow["NextUpdateInDays"] = _NextUpdateInDays;
                    newRow["ActualVersion"] = _ActualVersion;
                    newRow["AllowVersionUpdate"] = _AllowVersionUpdate;
                    newRow["AllowAutoUpdate"] = _AllowAutoUpdate;
                    newRow["ActivationsLeft"] = _ActivationsLeft;
                    newRow["LastLicensUpdate"] = DateTime.Now.Date;
                    LicenseTable.Rows.Add(newRow);
                    LicenseStream = new MemoryStream();
                    LicenseTable.WriteXml(LicenseStream, XmlWriteMode.WriteSchema);

                    string licenseData;
                    using (MemoryStream x = LicenseStream) //enkoding at string
                    {
                        x.Position = 0;
                        StreamReader sr = new StreamReader(x);
                        licenseData = sr.ReadToEnd();
                    }
                    string LicensBase = System.AppDomain.CurrentDomain.BaseDirectory;
                    System.IO.StreamWriter file = new System.IO.StreamWriter(LicensBase + "\\" + LicensFile, append: false);
                    licenseData = LisCrypt.Encrypt (licenseData, _LandaroLicensCrypt);
                    file.Write(licenseData);
                    file.Close();
                    MessageBox.Show("Licens godkendt");
                }
                catch (Exception ex)
                {
                    // Unlike CreateLicense, a failure here clears _LicenseKey, so later writers
                    // will serialise an empty key unless a loader runs again.
                    _LicenseKey = "";
                    MessageBox.Show("Fejl Licens blev ikke opdateret");
                }
            }
        }
        #endregion

        #region Update License
        /// <summary>
        /// Refreshes the fields from the server for the given key. If the query ran, it copies them
        /// into the already-loaded LicenseTable, pushes a new NextUpdate to the server and rewrites
        /// LICENSE.LIS. LicenseTable must hold a row, normally from GetLicense, or the first
        /// assignment throws into the catch.
        /// </summary>
        public void UpdateeLicense(string licensekey)
        {
            // Reset first, so that a value left true by an earlier call cannot let a failed lookup
            // through. A connection failure inside GetRemoteLicense throws before the flag is
            // tested at all.
            LicenseLoaded = false;
            GetRemoteLicense(licensekey);
            // This is true even when no server row matched; in that case the fields keep their
            // previous values and are written back unchanged.
            if (LicenseLoaded == true)
            {
                try
                {
                    // If the table came from a file lacking one of these columns, such as an
                    // optional module column, the assignment throws and the whole update is
                    // abandoned.
                    LicenseTable.Rows[0]["ProductName"] = _ProductName;
                    LicenseTable.Rows[0]["LicenseKey"] = _LicenseKey;
                    LicenseTable.Rows[0]["LicenseName"] = _LicenseName;
                    LicenseTable.Rows[0]["NumUsers"] = _NumUsers;
                    LicenseTable.Rows[0]["NumAccounts"] = _NumAccounts;
                    LicenseTable.Rows[0]["Activated"] = _Activated;
                    LicenseTable.Rows[0]["ActivationDate"] = _ActivationDate;
                    LicenseTable.Rows[0]["CanExpire"] = _CanExpire;
                    LicenseTable.Rows[0]["ExpireDate"] = _ExpireDate;
                    LicenseTable.Rows[0]["Active"] = _LicenseActive;
                    LicenseTable.Rows[0]["modules0"] = _modules0;
                    LicenseTable.Rows[0]["modules1"] = _modules1;
                    LicenseTable.Rows[0]["modules2"] = _modules2;
                    LicenseTable.Rows[0]["modules3"] = _modules3;
                    LicenseTable.Rows[0]["modules4"] = _modules4;
                    LicenseTable.Rows[0]["modules5"] = _modules5;
                    LicenseTable.Rows[0]["modules6"] = _modules6;
                    LicenseTable.Rows[0]["modules7"] = _modules7;
                    LicenseTable.Rows[0]["modules8"] = _modules8;
                    LicenseTable.Rows[0]["modules9"] = _modules9;
                    LicenseTable.Rows[0]["modules10"] = _modules10;
                    LicenseTable.Rows[0]["modules11"] = _modules11;
                    LicenseTable.Rows[0]["modules12"] = _modules12;
                    LicenseTable.Rows[0]["modules13"] = _modules13;
                    LicenseTable.Rows[0]["modules14"] = _modules14;
                    LicenseTable.Rows[0]["NextUpdate"] = _NextUpdate;
                    LicenseTable.Rows[0]["NextUpdateInDays"] = _NextUpdateInDays;
                    LicenseTable.Rows[0]["ActualVersion"] = _ActualVersion;
                    LicenseTable.Rows[0]["AllowVersionUpdate"] = _AllowVersionUpdate;
                    LicenseTable.Rows[0]["AllowAutoUpdate"] = _AllowAutoUpdate;
                    LicenseTable.Rows[0]["ActivationsLeft"] = _ActivationsLeft;
                    LicenseTable.Rows[0]["LastLicensUpdate"] = DateTime.Now.Date;
                    // Runs before the file is written. The server's NextUpdate becomes today plus
                    // _NextUpdateInDays, while the local _NextUpdate field, and therefore the
                    // file, keeps the value read a moment earlier.
                    SetNextUpdate(_LicenseKey);
                    UpdateeLicenseFile();
                }
                catch (Exception ex)
                {
                    // Reached on a column mismatch, an empty LicenseTable or a connection failure
                    // in SetNextUpdate; in each case LICENSE.LIS is not rewritten.
                    MessageBox.Show("Fejl ved opdatering af licens");
                }
            }
        }

        /// <summary>
        /// Copies the current fields into row 0 of the existing LicenseTable and overwrites
        /// LICENSE.LIS with it, so it can also persist field changes made by outside code. It keeps
        /// the table's existing columns, so a table read from a file without Modules10 to Modules14
        /// makes an assignment throw, and nothing is written.
        /// </summary>
        public void UpdateeLicenseFile()
        {
            try
            {
                LicenseTable.Rows[0]["ProductName"] = _ProductName;
                LicenseTable.Rows[0]["LicenseKey"] = _LicenseKey;
                LicenseTable.Rows[0]["LicenseName"] = _LicenseName;
                LicenseTable.Rows[0]["NumUsers"] = _NumUsers;
                LicenseTable.Rows[0]["NumAccounts"] = _NumAccounts;
                LicenseTable.Rows[0]["Activated"] = _Activated;
                LicenseTable.Rows[0]["ActivationDate"] = _ActivationDate;
                LicenseTable.Rows[0]["CanExpire"] = _CanExpire;
                LicenseTable.Rows[0]["ExpireDate"] = _ExpireDate;
                LicenseTable.Rows[0]["Active"] = _LicenseActive;
                LicenseTable.Rows[0]["modules0"] = _modules0;
                LicenseTable.Rows[0]["modules1"] = _modules1;
                LicenseTable.Rows[0]["modules2"] = _modules2;
                LicenseTable.Rows[0]["modules3"] = _modules3;
                LicenseTable.Rows[0]["modules4"] = _modules4;
                LicenseTable.Rows[0]["modules5"] = _modules5;
                LicenseTable.Rows[0]["modules6"] = _modules6;
                LicenseTable.Rows[0]["modules7"] = _modules7;
                LicenseTable.Rows[0]["modules8"] = _modules8;
                LicenseTable.Rows[0]["modules9"] = _modules9;
                LicenseTable.Rows[0]["modules10"] = _modules10;
                LicenseTable.Rows[0]["modules11"] = _modules11;
                LicenseTable.Rows[0]["modules12"] = _modules12;
                LicenseTable.Rows[0]["modules13"] = _modules13;
                LicenseTable.Rows[0]["modules14"] = _modules14;
                LicenseTable.Rows[0]["NextUpdate"] = _NextUpdate;
                LicenseTable.Rows[0]["NextUpdateInDays"] = _NextUpdateInDays;
                LicenseTable.Rows[0]["ActualVersion"] = _ActualVersion;
                LicenseTable.Rows[0]["AllowVersionUpdate"] = _AllowVersionUpdate;
                LicenseTable.Rows[0]["AllowAutoUpdate"] = _AllowAutoUpdate;
                LicenseTable.Rows[0]["ActivationsLeft"] = _ActivationsLeft;
                // GetLicense adds this column when the file lacks it, so this assignment can
                // succeed even on older files.
                LicenseTable.Rows[0]["LastLicensUpdate"] = DateTime.Now.Date;

                LicenseStream = new MemoryStream();
                LicenseTable.WriteXml(LicenseStream, XmlWriteMode.WriteSchema);

                string licenseData;
                using (MemoryStream x = LicenseStream) //enkoding at string
                {
                    x.Position = 0;
                    StreamReader sr = new StreamReader(x);
                    licenseData = sr.ReadToEnd();
                }
                string LicensBase = System.AppDomain.CurrentDomain.BaseDirectory;
                System.IO.StreamWriter file = new System.IO.StreamWriter(LicensBase + "\\" + LicensFile, append: false);
                licenseData = LisCrypt.Encrypt (licenseData, _LandaroLicensCrypt);
                file.Write(licenseData);
                file.Close();
            }
            catch (Exception ex)
            {
                // The error is shown to the user directly, with the exception text, rather than
                // stored in LoadError.
                MessageBox.Show("Fejl: intern lincens ikke opdateret   " + ex.Message);
            }
        }
        #endregion
        #region Create empty License file

        /// <summary>
        /// Writes a LICENSE.LIS holding an unactivated, unnamed license with default values. The
        /// column layout is taken from the server by fetching the LicenseDB row for a fixed key, so
        /// the server and that row are both needed. Without the row there is no row 0, and the
        /// catch reports the error.
        /// </summary>
        public void CreateEmptyLicenseFile()
        {
            try
            {
                LicenseTable = new DataTable("License");
                LicenseTable = GetRemoteLicenseTable("<TEMPLATE_LICENSE_KEY>");
                LicenseTable.Rows[0]["ProductName"] = "";
                LicenseTable.Rows[0]["LicenseKey"] = "";
                LicenseTable.Rows[0]["LicenseName"] = "";
                LicenseTable.Rows[0]["NumUsers"] = 1;
                LicenseTable.Rows[0]["NumAccounts"] = 1;
                LicenseTable.Rows[0]["Activated"] = false;
                // The literal dates are parsed by the current culture's rules; a culture that
                // rejects this day-first order makes Parse throw, and no file is written.
                LicenseTable.Rows[0]["ActivationDate"] = DateTime.Parse ("01-01-2013");
                LicenseTable.Rows[0]["CanExpire"] = false;
                LicenseTable.Rows[0]["ExpireDate"] = DateTime.Parse("31-12-9999");
                LicenseTable.Rows[0]["Active"] = false;
                LicenseTable.Rows[0]["modules0"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules1"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules2"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules3"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules4"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules5"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules6"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules7"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules8"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules9"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules10"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules11"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules12"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules13"] = "00000000000000000000";
                LicenseTable.Rows[0]["modules14"] = "00000000000000000000";
                LicenseTable.Rows[0]["NextUpdate"] = DateTime.Parse("01-01-2013");
                // These values go only into the local file; the server row used as a template is
                // read and never changed.
                LicenseTable.Rows[0]["NextUpdateInDays"] = 5;
                LicenseTable.Rows[0]["ActualVersion"] = "";
                LicenseTable.Rows[0]["AllowVersionUpdate"] = false;
                LicenseTable.Rows[0]["AllowAutoUpdate"] = false;
                LicenseTable.Rows[0]["ActivationsLeft"] = 3;
                // The server's column types apply here, so each value must fit the type of its
                // LicenseDB column or the assignment throws.
                LicenseTable.Rows[0]["LastLicensUpdate"] = DateTime.Now.Date;

                LicenseStream = new MemoryStream();
                LicenseTable.WriteXml(LicenseStream, XmlWriteMode.WriteSchema);

                string licenseData;
                using (MemoryStream x = LicenseStream) //enkoding at string
                {
                    x.Position = 0;
                    StreamReader sr = new StreamReader(x);
                    licenseData = sr.ReadToEnd();
                }
                string LicensBase = System.AppDomain.CurrentDomain.BaseDirectory;
                System.IO.StreamWriter file = new System.IO.StreamWriter(LicensBase + "\\" + LicensFile, append: false);
                licenseData = LisCrypt.Encrypt (licenseData, _LandaroLicensCrypt);
                file.Write(licenseData);
                file.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: intern linces ikke opdateret   " + ex.Message);
            }
        }
        #endregion
        #region LicenceDB connector
        /// <summary>
        /// Inserts one Activations row pairing the key with the machine id. The table's own
        /// constraints decide what happens to a duplicate pair; any SQL error is stored in
        /// LoadError and clears LicenseLoaded.
        /// </summary>
        public void AddUniqueActivation(string LicenseKey, string UniqueId)
        {

            SqlConnection RemoteAccessSQLServer = new SqlConnection(LisCrypt.Decrypt(constr, _LandaroLicensCrypt));
            RemoteAccessSQLServer.Open();

            // ExecuteScalar still runs a statement that returns no result set; it simply returns
            // null here.
            SqlCommand udlocal = new SqlCommand("INSERT INTO Activations (LicenseKey, UniqueId) VALUES (@LicenseKey, @UniqueId) ", RemoteAccessSQLServer);
            // VarChar sends these values to the server as non-Unicode text.
            SqlParameter LicenseKeyName = udlocal.Parameters.Add("@LicenseKey", SqlDbType.VarChar);
            LicenseKeyName.Direction = ParameterDirection.Input;
            LicenseKeyName.Value = LicenseKey;
            SqlParameter UniqueIdName = udlocal.Parameters.Add("@UniqueId", SqlDbType.VarChar);
            UniqueIdName.Direction = ParameterDirection.Input;
            UniqueIdName.Value = UniqueId;

            try
            {
                udlocal.ExecuteScalar();
            }
            catch (Exception ex)
            {
                LoadError = ex.Message;
                LicenseLoaded = false;
            }
            // Reached on both paths, because the catch does not rethrow; only a failed Open skips
            // it, by throwing earlier.
            RemoteAccessSQLServer.Close();
        }

        /// <summary>
        /// Stores the serial number argument in AdmSn on the Activations row that matches both the
        /// key and the id. No matching row is not an error; the statement just affects zero rows.
        /// </summary>
        public void UpdateUniqueActivation(string LicenseKey, string UniqueId, string AdmiralSerieNr)
        {
            SqlConnection RemoteAccessSQLServer = new SqlConnection(LisCrypt.Decrypt(constr, _LandaroLicensCrypt));
            RemoteAccessSQLServer.Open();
            SqlCommand udlocal = new SqlCommand("UPDATE Activations SET AdmSn = @AdmSn WHERE LicenseKey = @LicenseKey AND UniqueId = @UniqueId", RemoteAccessSQLServer);
            SqlParameter LicenseKeyName = udlocal.Parameters.Add("@LicenseKey", SqlDbType.VarChar);
            LicenseKeyName.Direction = ParameterDirection.Input;
            LicenseKeyName.Value = LicenseKey;
            SqlParameter UniqueIdName = udlocal.Parameters.Add("@UniqueId", SqlDbType.VarChar);
            UniqueIdName.Direction = ParameterDirection.Input;
            UniqueIdName.Value = UniqueId;
            SqlParameter AdmSnName = udlocal.Parameters.Add("@AdmSn", SqlDbType.VarChar);
            AdmSnName.Direction = ParameterDirection.Input;
            AdmSnName.Value = AdmiralSerieNr;

            try
            {
                udlocal.ExecuteScalar();
            }
            catch (Exception ex)
            {
                LoadError = ex.Message;
                LicenseLoaded = false;
            }
            RemoteAccessSQLServer.Close();
        }
        /// <summary>
        /// Marks the server license as activated. It first reloads the fields for the key so that
        /// _NextUpdateInDays and _ActivationsLeft are current, then sets Activated, ActivationDate,
        /// NextUpdate and ActivationsLeft in one UPDATE. Neither the local fields nor LICENSE.LIS
        /// are changed.
        /// </summary>
        public void ActivateLicense(string LicenseKey)
        {
            // If this lookup fails or finds no row, the UPDATE below still runs with whatever the
            // fields held before.
            GetRemoteLicense(LicenseKey);

            SqlConnection RemoteAccessSQLServer = new SqlConnection(LisCrypt.Decrypt(constr, _LandaroLicensCrypt));
            RemoteAccessSQLServer.Open();
            SqlCommand udlocal = new SqlCommand("UPDATE LicenseDB SET Activated = 1, ActivationDate = @ActivationDate, " +
                "NextUpdate = @NextUpDate, ActivationsLeft = @NActivationsLeft WHERE LicenseKey = @LicenseKey", RemoteAccessSQLServer);

            SqlParameter LicenseKeyName = udlocal.Parameters.Add("@LicenseKey", SqlDbType.NVarChar);
            LicenseKeyName.Direction = ParameterDirection.Input;
            LicenseKeyName.Value = LicenseKey;
            SqlParameter ActivationDateName = udlocal.Parameters.Add("@ActivationDate", SqlDbType.Date);
            ActivationDateName.Direction = ParameterDirection.Input;
            // DateTime.Now.Date has no time part, which matches the Date column type of the
            // parameter.
            ActivationDateName.Value = DateTime.Now.Date;
            SqlParameter NextUpDateName = udlocal.Parameters.Add("@NextUpDate", SqlDbType.Date);
            NextUpDateName.Direction = ParameterDirection.Input;
            // With _NextUpdateInDays at 5, the stored date is five days after today's local date.
            NextUpDateName.Value = DateTime.Now.Date.AddDays(_NextUpdateInDays);
            SqlParameter NActivationsLeftName = udlocal.Parameters.Add("@NActivationsLeft", SqlDbType.Int);
            NActivationsLeftName.Direction = ParameterDirection.Input;
            // Decremented from the value just loaded, so 3 becomes 2. No lower bound is applied,
            // so a loaded 0 is written as -1.
            NActivationsLeftName.Value = (_ActivationsLeft - 1 );

            try
            {
                udlocal.ExecuteScalar();
            }
            catch (Exception ex)
            {
                LoadError = ex.Message;
                LicenseLoaded = false;
            }
            RemoteAccessSQLServer.Close();
        }

        /// <summary>
        /// Moves the server's NextUpdate to today plus _NextUpdateInDays and sets LastLicensUpdate
        /// from the server clock via getdate(); the local fields stay as they are.
        /// </summary>
        public void SetNextUpdate(string LicenseKey)
        {
            SqlConnection RemoteAccessSQLServer = new SqlConnection(LisCrypt.Decrypt(constr, _LandaroLicensCrypt));
            RemoteAccessSQLServer.Open();
            SqlCommand udlocal = new SqlCommand("UPDATE LicenseDB SET NextUpdate = @NextUpdate, LastLicensUpdate = getdate() WHERE LicenseKey = @LicenseKey", RemoteAccessSQLServer);

            SqlParameter LicenseKeyName = udlocal.Parameters.Add("@LicenseKey", SqlDbType.NVarChar);
            LicenseKeyName.Direction = ParameterDirection.Input;
            LicenseKeyName.Value = LicenseKey;
            SqlParameter NextUpdateName = udlocal.Parameters.Add("@NextUpdate", SqlDbType.Date);
            NextUpdateName.Direction = ParameterDirection.Input;
            // This date comes from the client's clock, while LastLicensUpdate comes from the
            // server's, so the two can differ when the clocks or time zones differ.
            NextUpdateName.Value = DateTime.Now.Date.AddDays(_NextUpdateInDays);
            try
            {
                udlocal.ExecuteScalar();
            }
            catch (Exception ex)
            {
                LoadError = ex.Message;
                LicenseLoaded = false;
            }
            RemoteAccessSQLServer.Close();
        }

        /// <summary>
        /// Returns the LicenseDB rows for a key as a table whose columns come from the server
        /// schema. LicenseLoaded becomes true whenever the query runs, even with zero rows, so
        /// callers must check Rows.Count themselves.
        /// </summary>
        public DataTable GetRemoteLicenseTable(string LicenseKey)
        {
            SqlConnection RemoteAccessSQLServer = new SqlConnection (LisCrypt.Decrypt(constr,_LandaroLicensCrypt));
            RemoteAccessSQLServer.Open();
            SqlCommand udlocal = new SqlCommand("SELECT * FROM LicenseDB WHERE LicenseKey = @LicenseKey", RemoteAccessSQLServer);
            SqlParameter LicenseKeyName = udlocal.Parameters.Add("@LicenseKey", SqlDbType.NVarChar);
            LicenseKeyName.Direction = ParameterDirection.Input;
            LicenseKeyName.Value = LicenseKey;

            DataTable License = new DataTable("License");
            try
            {
                SqlDataReader datareader = udlocal.ExecuteReader();
                License.Load(datareader);
                LicenseLoaded = true;
                RemoteAccessSQLServer.Close();
                return (License);
            }
            catch (Exception ex)
            {
                LoadError = ex.Message;
                LicenseLoaded = false;
                RemoteAccessSQLServer.Close();
                return (License);
            }
        }

        /// <summary>
        /// Returns every LicenseHolders row for the key. A failed query returns an empty table and
        /// sets LoadError, but unlike the license queries it leaves LicenseLoaded alone.
        /// </summary>
        public DataTable GetRemoteLicenseHolderTable(string LicenseKey)
        {
            SqlConnection RemoteAccessSQLServer = new SqlConnection(LisCrypt.Decrypt(constr, _LandaroLicensCrypt));
            RemoteAccessSQLServer.Open();
            SqlCommand udlocal = new SqlCommand("SELECT * FROM LicenseHolders WHERE LicenseKey = @LicenseKey", RemoteAccessSQLServer);
            SqlParameter LicenseKeyName = udlocal.Parameters.Add("@LicenseKey", SqlDbType.NVarChar);
            LicenseKeyName.Direction = ParameterDirection.Input;
            LicenseKeyName.Value = LicenseKey;

            DataTable LicenseHolders = new DataTable("LicenseHolders");
            try
            {
                SqlDataReader datareader = udlocal.ExecuteReader();
                LicenseHolders.Load(datareader);
                RemoteAccessSQLServer.Close();
                return (LicenseHolders);
            }
            catch (Exception ex)
            {
                LoadError = ex.Message;
                RemoteAccessSQLServer.Close();
                return (LicenseHolders);
            }
        }

        /// <summary>
        /// Returns the Modules rows for one product id, sorted by Moduleset and then ModuleId, so
        /// the rows of one set come together in id order. Failures give an empty table and set
        /// LoadError.
        /// </summary>
        public DataTable GetRemoteProductModulesTable(int ProductKey)
        {
            SqlConnection RemoteAccessSQLServer = new SqlConnection(LisCrypt.Decrypt(constr, _LandaroLicensCrypt));
            RemoteAccessSQLServer.Open();
            SqlCommand udlocal = new SqlCommand("SELECT * FROM Modules WHERE ProductId = @ProductId ORDER BY Moduleset, ModuleId", RemoteAccessSQLServer);
            SqlParameter ProductName = udlocal.Parameters.Add("@ProductId", SqlDbType.Int);
            ProductName.Direction = ParameterDirection.Input;
            ProductName.Value = ProductKey;

            DataTable Modules = new DataTable("Modules");
            try
            {
                SqlDataReader datareader = udlocal.ExecuteReader();
                Modules.Load(datareader);
                RemoteAccessSQLServer.Close();
                return (Modules);
            }
            catch (Exception ex)
            {
                LoadError = ex.Message;
                RemoteAccessSQLServer.Close();
                return (Modules);
            }
        }
        /// <summary>
        /// Reads the first LicenseDB row for the key straight into the fields. LicenseLoaded is set
        /// true whenever the query completes, even if no row matched, in which case no field
        /// changes. A NULL or a type mismatch in any column throws partway through: fields assigned
        /// before it keep their new values, later ones keep their old values, and LicenseLoaded
        /// ends false.
        /// </summary>
        public void GetRemoteLicense(string LicenseKey)
        {
            SqlConnection RemoteAccessSQLServer = new SqlConnection(LisCrypt.Decrypt(constr, _LandaroLicensCrypt));
            RemoteAccessSQLServer.Open();
            SqlCommand udlocal = new SqlCommand("SELECT * FROM LicenseDB WHERE LicenseKey = @LicenseKey", RemoteAccessSQLServer);
            SqlParameter LicenseKeyName = udlocal.Parameters.Add("@LicenseKey", SqlDbType.NVarChar);
            LicenseKeyName.Direction = ParameterDirection.Input;
            LicenseKeyName.Value = LicenseKey;

            try
            {
                SqlDataReader datareader = udlocal.ExecuteReader();

                // Only one row is read even if the key matches several; the SELECT has no ORDER
                // BY, so which row comes first is up to the server.
                if (datareader.HasRows == true)
                {
                    datareader.Read();
                    _LicenseKey = datareader.GetString(datareader.GetOrdinal("LicenseKey"));
                    _ProductName = datareader.GetString(datareader.GetOrdinal("ProductName"));
                    _LicenseName = datareader.GetString(datareader.GetOrdinal("LicenseName"));
                    _Activated = datareader.GetBoolean(datareader.GetOrdinal("Activated"));
                    _ActivationDate = datareader.GetDateTime(datareader.GetOrdinal("ActivationDate"));
                    _NumUsers = datareader.GetInt32(datareader.GetOrdinal("NumUsers"));
                    _NumAccounts = datareader.GetInt32(datareader.GetOrdinal("NumAccounts"));
                    _CanExpire = datareader.GetBoolean(datareader.GetOrdinal("CanExpire"));
                    _ExpireDate = datareader.GetDateTime(datareader.GetOrdinal("ExpireDate"));
                    _LicenseActive = datareader.GetBoolean(datareader.GetOrdinal("Active"));
                    _modules0 = datareader.GetString(datareader.GetOrdinal("Modules0"));
                    _modules1 = datareader.GetString(datareader.GetOrdinal("Modules1"));
                    _modules2 = datareader.GetString(datareader.GetOrdinal("Modules2"));
                    _modules3 = datareader.GetString(datareader.GetOrdinal("Modules3"));
                    _modules4 = datareader.GetString(datareader.GetOrdinal("Modules4"));
                    _modules5 = datareader.GetString(datareader.GetOrdinal("Modules5"));
                    _modules6 = datareader.GetString(datareader.GetOrdinal("Modules6"));
                    _modules7 = datareader.GetString(datareader.GetOrdinal("Modules7"));
                    _modules8 = datareader.GetString(datareader.GetOrdinal("Modules8"));
                    _modules9 = datareader.GetString(datareader.GetOrdinal("Modules9"));
                    //'modules - Dettefelet blev tilfoejet senere - kommer ikke hvis Database ikke er opdateret.
                    _modules10 = ReaderHasColumn(datareader, "Modules10") ? datareader.GetString(datareader.GetOrdinal("Modules10")) : "00000000000000000000";
                    // Unlike GetLicense, an absent module column here resets its field to the
                    // string of zeros instead of keeping an older value.
                    _modules11 = ReaderHasColumn(datareader, "Modules11") ? datareader.GetString(datareader.GetOrdinal("Modules11")) : "00000000000000000000";
                    _modules12 = ReaderHasColumn(datareader, "Modules12") ? datareader.GetString(datareader.GetOrdinal("Modules12")) : "00000000000000000000";
                    _modules13 = ReaderHasColumn(datareader, "Modules13") ? datareader.GetString(datareader.GetOrdinal("Modules13")) : "00000000000000000000";
                    _modules14 = ReaderHasColumn(datareader, "Modules14") ? datareader.GetString(datareader.GetOrdinal("Modules14")) : "00000000000000000000";
                    _NextUpdate = datareader.GetDateTime(datareader.GetOrdinal("NextUpdate"));
                    _ActivationsLeft = datareader.GetInt32(datareader.GetOrdinal("ActivationsLeft"));
                    _NextUpdateInDays = datareader.GetInt32(datareader.GetOrdinal("NextUpdateInDays"));
                    _ActualVersion = datareader.GetString(datareader.GetOrdinal("ActualVersion"));
                    _AllowVersionUpdate = datareader.GetBoolean(datareader.GetOrdinal("AllowVersionUpdate"));
                    _AllowAutoUpdate = datareader.GetBoolean(datareader.GetOrdinal("AllowAutoUpdate"));
                    // This column is required here although GetLicense treats it as optional; a
                    // NULL in the server row ends the load with LicenseLoaded false.
                    _LastLicensUpdate = datareader.GetDateTime(datareader.GetOrdinal("LastLicensUpdate"));
                }
                LicenseLoaded = true;
            }
            catch (Exception ex)
            {
                LoadError = ex.Message;
                LicenseLoaded = false;
            }
            RemoteAccessSQLServer.Close();
        }

        /// <summary>
        /// Scans the reader's field names and returns true at the first match that ignores case
        /// under invariant culture rules; a reader with no fields returns false. The scan is linear
        /// in the column count and runs once per optional column.
        /// </summary>
        public bool ReaderHasColumn(IDataRecord dr, string columnName)
        {
            for (int i = 0; i < dr.FieldCount; i++)
            {
                if (dr.GetName(i).Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        #endregion
        #region Items
        /// <summary>
        /// Picks the flag string for the set number and returns true only when the character at
        /// index Key is '1'. Example: with _modules3 = "00100000000000000000", HasModule(3, 2) is
        /// true and HasModule(3, 1) is false. A set outside 0 to 14 leaves the string empty, and
        /// any Key that is negative or not below the string's length makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool HasModule(int Moduleset, int Key)
        {
            string activeModuleset = "";
            bool Value = false;
            switch (Moduleset)
            {
                case 0:
                    activeModuleset = _modules0;
                    break;
                case 1:
                    activeModuleset = _modules1;
                    break;
                case 2:
                    activeModuleset = _modules2;
                    break;
                case 3:
                    activeModuleset = _modules3;
                    break;
                case 4:
                    activeModuleset = _modules4;
                    break;
                case 5:
                    activeModuleset = _modules5;
                    break;
                case 6:
                    activeModuleset = _modules6;
                    break;
                case 7:
                    activeModuleset = _modules7;
                    break;
                case 8:
                    activeModuleset = _modules8;
                    break;
                case 9:
                    activeModuleset = _modules9;
                    break;
                case 10:
                    activeModuleset = _modules10;
                    break;
                case 11:
                    activeModuleset = _modules11;
                    break;
                case 12:
                    activeModuleset = _modules12;
                    break;
                case 13:
                    activeModuleset = _modules13;
                    break;
                case 14:
                    activeModuleset = _modules14;
                    break;
            }
            // Any character other than '1', whether '0' or anything else, counts as not enabled.
            if (activeModuleset.Substring(Key, 1) == "1")
            {
                Value = true;
            }
            return Value;
        }

        /// <summary>
        /// Returns the product name from the entry assembly's AssemblyProductAttribute. It returns
        /// an empty string when there is no entry assembly, as when the code is called from
        /// unmanaged code, or when the attribute is absent. It reads the running application's
        /// attribute rather than this library's, and it is unrelated to _ProductName.
        /// </summary>
        public String Product
        {
            get
            {
                string ret = string.Empty;
                //Get the current assembly.
                Assembly CurAssembly = Assembly.GetEntryAssembly();
                //Make sure it's not null.
                if (CurAssembly != null)
                {
                    //Get a collection of the custom attributes.
                    object[] objs = CurAssembly.GetCustomAttributes(
                        typeof(AssemblyProductAttribute), false);
                    //Make sure we got something.
                    if (objs != null && objs.Length > 0)
                        //Get the first element and extract the product name.
                        ret = ((AssemblyProductAttribute)objs[0]).Product;
                }

                //Return the result.
                return (ret);
            }
        }
        
        #endregion
    }
}
