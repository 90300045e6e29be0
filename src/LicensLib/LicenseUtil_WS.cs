/*
 * Keeps a software license in public fields and moves it between a REST license server, an
 * encrypted local license file and a second encrypted machine file. GetLicense fills the fields
 * from LICENSE.LIS in the application base directory, and GetRemoteLicense fills them from the
 * server's JSON. Every save path (CreateLicense, ReCreateLicense, UpdateLicense,
 * UpdateLicenseFile) first calls CreateLicenseDataTable to build a one-row table from the fields,
 * then writes it as XML with schema, encrypts it with LisCrypt and overwrites LICENSE.LIS.
 * LICENSE.SYS holds machine name, key, activation date and a fingerprint id; CreateSystemCheckFile
 * writes it, and GetMachineChk and GetUniquMachineInfo read it. Module rights are fifteen strings
 * of '0'/'1' flags tested by HasModule.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace LicensLib
{
    /// <summary>
    /// Holds the license state for one caller, so every method reads and writes the same instance
    /// fields, not values passed between calls.
    /// </summary>
    public class LicenseUtil_WS
    {
        /// <summary>
        /// Computed once when the type is first used. Each endpoint path such as
        /// "api/Licens/Single" is appended with no separator, so this base URL has to end with one.
        /// </summary>
        internal static readonly string Url_REST = LicenseAbo_WS.LicenseServerUrl();

        /// <summary>
        /// GetLicense reads the file into this instance, while CreateLicenseDataTable replaces it
        /// with a freshly built table before every save.
        /// </summary>
        DataTable LicenseTable = new DataTable();
        /// <summary>
        /// Replaced by each method that reads or writes LICENSE.SYS, so it only ever holds the most
        /// recent file contents.
        /// </summary>
        DataTable SystemTable = new DataTable("Prgsys");
        /// <summary>
        /// Created once with the object, but the using block in CreateSystemCheckFile disposes it.
        /// A second call on the same instance therefore fails inside that method's try and returns
        /// false.
        /// </summary>
        MemoryStream PrgSysStream = new MemoryStream();
        MemoryStream AdmSysStream = new MemoryStream();
        /// <summary>
        /// Save paths assign a new stream here before writing, because their using block disposes
        /// the previous one.
        /// </summary>
        MemoryStream LicenseStream = new MemoryStream();

        /// <summary>
        /// File name only; each reader and writer joins it to AppDomain.CurrentDomain.BaseDirectory
        /// with a backslash.
        /// </summary>
        private String LicensFile = "LICENSE.LIS";
        private String _LandaroLicensCrypt = "ENCRYPTION_KEY_PLACEHOLDER";
        /// <summary>
        /// Kept encrypted and decrypted with the key field above on every SQL helper call, so no
        /// plain connection string is stored in a field.
        /// </summary>
        String constr = "ENCRYPTED_CONNECTION_STRING_PLACEHOLDER";

        /// <summary>
        /// Shared by ActivateLicense, AddUniqueActivation and SetNextUpdate. GetRemoteLicense
        /// creates and disposes its own client instead.
        /// </summary>
        HttpClient _client = new HttpClient();

        /// <summary>
        /// These fields hold the working copy of the license. GetLicense and GetRemoteLicense fill
        /// them, and CreateLicenseDataTable writes them back out, so any change made here is
        /// persisted by the next save.
        /// </summary>
        public string _LicenseKey = "";
        public string _LicenseName = "";
        public int _LicenseType = 0;
        public string _MachineName = "";
        public bool _Activated = false;
        public DateTime _ActivationDate;
        public int _NumUsers = 1;
        public int _NumAccounts = 1;
        public string _ProductName = "";
        public bool _CanExpire = false;
        public DateTime _ExpireDate;
        public bool _LicenseActive = false;

        /// <summary>
        /// Each string is one module set of flag characters, twenty '0's by default, and HasModule
        /// reads one character as one module. GetRemoteLicense sets only sets 0 to 9, so sets 10 to
        /// 14 keep the values from the file or these defaults.
        /// </summary>
        public string _modules0 = "00000000000000000000";
        public string _modules1 = "00000000000000000000";
        public string _modules2 = "00000000000000000000";
        public string _modules3 = "00000000000000000000";
        public string _modules4 = "00000000000000000000";
        public string _modules5 = "00000000000000000000";
        public string _modules6 = "00000000000000000000";
        public string _modules7 = "00000000000000000000";
        public string _modules8 = "00000000000000000000";
        public string _modules9 = "00000000000000000000";
        public string _modules10 = "00000000000000000000";
        public string _modules11 = "00000000000000000000";
        public string _modules12 = "00000000000000000000";
        public string _modules13 = "00000000000000000000";
        public string _modules14 = "00000000000000000000";

        public DateTime _NextUpdate;
        public int _NextUpdateInDays = 1;
        public string _ActualVersion = "";

        public bool _AllowVersionUpdate = false;
        public bool _AllowAutoUpdate = false;

        public int _ActivationsLeft = 0;
        public DateTime _LastLicensUpdate;
        /// <summary>
        /// GetLicense hands these same list instances to the details object, so both refer to one
        /// list rather than to copies.
        /// </summary>
        public List<LicenseSelection.PackageItem> _PackageList = new List<LicenseSelection.PackageItem>();
        public List<LicenseSelection.LicenseItem> _LicenseList = new List<LicenseSelection.LicenseItem>();

        /// <summary>
        /// Set only by GetRemoteLicense, and left unchanged when that call throws. This is why
        /// UpdateLicense clears it before fetching.
        /// </summary>
        public bool LicenseLoaded = false;
        /// <summary>
        /// The SQL helpers store the exception message here instead of throwing when a query fails.
        /// </summary>
        public string LoadError = "";
        /// <summary>
        /// GetRemoteLicense replaces this whole object with the server's result, so earlier
        /// references to it no longer track the fields.
        /// </summary>
        public LandaroLicenseDetails LandaroLicense = new LandaroLicenseDetails();

        /// <summary>
        /// Loads LICENSE.LIS into the fields and the details object and returns true. Any exception
        /// sets _LicenseKey to null and returns false: a missing file, bad decryption, no rows, a
        /// missing required column or a DBNull in a cast column. Fields already assigned before the
        /// failure keep their new values.
        /// </summary>
        public bool GetLicense()
        {
            try 
            { 
            String app_path = AppDomain.CurrentDomain.BaseDirectory;
            StreamReader SR = new StreamReader(app_path + "\\" + LicensFile);
            String XMLSource = SR.ReadToEnd();
            // Decrypted with the same literal key the save paths use to encrypt, so the two must
            // stay identical.
            XMLSource = LisCrypt.Decrypt(XMLSource, "ENCRYPTION_KEY_PLACEHOLDER");
            SR.Close();
            byte[] XMLchr = Encoding.UTF8.GetBytes(XMLSource);
            MemoryStream XMLstrm = new MemoryStream(XMLchr);
            // Saves write the schema with the data, so ReadXml restores typed columns. The direct
            // casts below depend on that typing.
            LicenseTable.ReadXml(XMLstrm);

            _ProductName = LicenseTable.Rows[0]["ProductName"].ToString();
                LandaroLicense.ProductName = _ProductName;
            _LicenseKey = LicenseTable.Rows[0]["LicenseKey"].ToString();
                LandaroLicense.LicenseKey = _LicenseKey;
            _LicenseName = LicenseTable.Rows[0]["LicenseName"].ToString();
                LandaroLicense.LicenseName = _LicenseName;
            // The LicenseType column is optional; without it _LicenseType keeps its current value.
            // TryParse writes 0 when the text is not a number, so a DBNull (read as an empty
            // string) gives 0.
            if(LicenseTable.Columns.Contains("LicenseType"))
                { 
                object val = (object)LicenseTable.Rows[0]["LicenseType"];
                    int.TryParse(Convert.ToString(val), out _LicenseType);
                LandaroLicense.LicenseType = _LicenseType;
            }

            // These are unboxing casts, so a DBNull or a differently typed value throws
            // InvalidCastException and sends control to the catch.
            _NumUsers = (int)LicenseTable.Rows[0]["NumUsers"];
                LandaroLicense.NumUsers = _NumUsers;
            _NumAccounts = (int)LicenseTable.Rows[0]["NumAccounts"];
                LandaroLicense.NumAccounts = _NumAccounts;
            _Activated = (bool)LicenseTable.Rows[0]["Activated"];
                LandaroLicense.Activated = _Activated;
            _ActivationDate = (DateTime)LicenseTable.Rows[0]["ActivationDate"];
                LandaroLicense.ActivationDate = _ActivationDate;

            _CanExpire = (bool)LicenseTable.Rows[0]["CanExpire"];
                LandaroLicense.CanExpire = _CanExpire;
            _ExpireDate = (DateTime)LicenseTable.Rows[0]["ExpireDate"];
                LandaroLicense.ExpireDate = _ExpireDate;

            _LicenseActive = (bool)LicenseTable.Rows[0]["Active"];
                LandaroLicense.LicenseActive = _LicenseActive;

            var cols = LicenseTable.Columns;

            // Saves write the column as "Modules0" but this reads "modules0". DataTable column
            // lookup falls back to a case-insensitive match, so both spellings find the same
            // column.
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
            // Sets 10 to 14 are optional; a file without these columns leaves the current strings,
            // which are twenty zeros on a new instance.
            if (cols.Contains("modules10"))
                _modules10 = LicenseTable.Rows[0]["modules10"].ToString();
            if (cols.Contains("modules11"))
                _modules11 = LicenseTable.Rows[0]["modules11"].ToString();
            if (cols.Contains("modules12"))
                _modules12 = LicenseTable.Rows[0]["modules12"].ToString();
            if (cols.Contains("modules13"))
                _modules13 = LicenseTable.Rows[0]["modules13"].ToString();
            if (cols.Contains("modules14"))
                _modules14 = LicenseTable.Rows[0]["modules14"].ToString();

            LandaroLicense.Modules0 = _modules0;
            LandaroLicense.Modules1 = _modules1;
            LandaroLicense.Modules2 = _modules2;
            LandaroLicense.Modules3 = _modules3;
            LandaroLicense.Modules4 = _modules4;
            LandaroLicense.Modules5 = _modules5;
            LandaroLicense.Modules6 = _modules6;
            LandaroLicense.Modules7 = _modules7;
            LandaroLicense.Modules8 = _modules8;
            LandaroLicense.Modules9 = _modules9;
            LandaroLicense.Modules10 = _modules10;
            LandaroLicense.Modules11 = _modules11;
            LandaroLicense.Modules12 = _modules12;
            LandaroLicense.Modules13 = _modules13;
            LandaroLicense.Modules14 = _modules14;

            _NextUpdate = (DateTime)LicenseTable.Rows[0]["NextUpdate"];
                LandaroLicense.NextUpdate = _NextUpdate;
            _NextUpdateInDays = (int)LicenseTable.Rows[0]["NextUpdateInDays"];
                LandaroLicense.NextUpdateInDays = _NextUpdateInDays;
            // A DBNull here throws, because a string cast does not accept DBNull.
            _ActualVersion = (string)LicenseTable.Rows[0]["ActualVersion"];
                LandaroLicense.ActualVersion = _ActualVersion;

            _AllowVersionUpdate = (bool)LicenseTable.Rows[0]["AllowVersionUpdate"];
                LandaroLicense.AllowVersionUpdate = _AllowVersionUpdate;
            _AllowAutoUpdate = (bool)LicenseTable.Rows[0]["AllowAutoUpdate"];
                LandaroLicense.AllowAutoUpdate = _AllowAutoUpdate;

            _ActivationsLeft = (int)LicenseTable.Rows[0]["ActivationsLeft"];
                LandaroLicense.ActivationsLeft = _ActivationsLeft;

            // When the column exists, its text is parsed, and text that cannot be parsed gives
            // DateTime.MinValue. When it does not exist, the column is added to the in-memory
            // table only, and _LastLicensUpdate keeps its previous value.
            if (cols.Contains("LastLicensUpdate")) DateTime.TryParse(Convert.ToString(LicenseTable.Rows[0]["LastLicensUpdate"]), out _LastLicensUpdate);
            else LicenseTable.Columns.Add("LastLicensUpdate", typeof(DateTime));

                LandaroLicense.PackageList = _PackageList;
                LandaroLicense.LicenseList = _LicenseList;
                LandaroLicense.LastLicensUpdate = _LastLicensUpdate;
        return true;
            }
            catch (Exception ex)
            {
                // A null key marks a failed load. Any fields assigned before the exception keep
                // the values read so far.
                _LicenseKey = null;
                return false;
            }
        }

        /// <summary>
        /// Writes LICENSE.SYS with the machine name, the current _LicenseKey, _ActivationDate and a
        /// fingerprint id, then registers that id with the server and returns the server's answer.
        /// The key and activation date have to be loaded first, for example by GetLicense or
        /// GetRemoteLicense. Any exception returns false.
        /// </summary>
        public async Task<bool> CreateSystemCheckFile()
        {
            try
            { 
            var uid = FingerPrint.Value();

            SystemTable = new DataTable("Prgsys");
            // This column name is read back with the same spelling by GetMachineChk and
            // GetUniquMachineInfo, so all three places must match.
            SystemTable.Columns.Add("MashineName", typeof(string));
            SystemTable.Columns.Add("LicenseKey", typeof(string));
            SystemTable.Columns.Add("Activated", typeof(DateTime));
            SystemTable.Columns.Add("UniqueId", typeof(string));
            DataRow newrow = SystemTable.NewRow();
            newrow["MashineName"] = System.Environment.MachineName;
            newrow["LicenseKey"] = _LicenseKey;
            newrow["Activated"] = _ActivationDate;
            newrow["UniqueId"] = uid;
            SystemTable.Rows.Add(newrow);
            SystemTable.WriteXml(PrgSysStream, XmlWriteMode.WriteSchema);
            String NewXMLtext;
            // Rewinds the stream that WriteXml has just filled so its XML can be read back as
            // text. Leaving the using block disposes PrgSysStream.
            using (MemoryStream stream = PrgSysStream)
            {
                stream.Position = 0;
                StreamReader sr = new StreamReader(stream);
                NewXMLtext = sr.ReadToEnd();
            }
            String app_path = AppDomain.CurrentDomain.BaseDirectory;
            StreamWriter SystemFileWriter = new StreamWriter(app_path + "\\LICENSE.SYS", false);
            NewXMLtext = LisCrypt.Encrypt(NewXMLtext, "ENCRYPTION_KEY_PLACEHOLDER");
            SystemFileWriter.Write(NewXMLtext);
            SystemFileWriter.Close();

            // The file is already on disk at this point, so if the server call fails LICENSE.SYS
            // stays written and the method returns false.
            var check = await AddUniqueActivation(_LicenseKey, uid);
            return check;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the machine name stored in LICENSE.SYS and puts the stored id in uniqueid. If
        /// reading fails it returns "" and leaves uniqueid as the caller passed it. If the stored
        /// id is empty, CreateSystemCheckFile is started without being awaited, so this call
        /// returns the empty id while that task rewrites the file.
        /// </summary>
        public String GetMachineChk(ref String uniqueid)
        {
            // The columns are declared before ReadXml so the table has the expected names and
            // types.
            SystemTable = new DataTable("Prgsys");
            SystemTable.Columns.Add("MashineName", typeof(string));
            SystemTable.Columns.Add("LicenseKey", typeof(string));
            SystemTable.Columns.Add("Activated", typeof(DateTime));
            SystemTable.Columns.Add("UniqueId", typeof(string));

            string md = "";
            try
            {
                String app_path = AppDomain.CurrentDomain.BaseDirectory;
                StreamReader SR = new StreamReader(app_path + "\\LICENSE.SYS");
                String XMLSource = SR.ReadToEnd();
                XMLSource = LisCrypt.Decrypt(XMLSource, "ENCRYPTION_KEY_PLACEHOLDER");
                SR.Close();
                byte[] XMLchr = Encoding.UTF8.GetBytes(XMLSource);
                MemoryStream XMLstrm = new MemoryStream(XMLchr);

                SystemTable.ReadXml(XMLstrm);
                md = SystemTable.Rows[0]["MashineName"].ToString();
                uniqueid = SystemTable.Rows[0]["UniqueId"].ToString();
                if(uniqueid=="")
                {
                    CreateSystemCheckFile();
                }
            }
            catch (Exception ex)
            {
                String errmsg = ex.Message;
            }
            return md;
        }

        /// <summary>
        /// Reads the license key and fingerprint id from LICENSE.SYS into the two ref arguments.
        /// Any failure sets both to "", which ReCreateLicense takes to mean that no key is stored.
        /// </summary>
        public void GetUniquMachineInfo(ref string licensekey, ref string uniqueid)
        {
            SystemTable = new DataTable("Prgsys");
            SystemTable.Columns.Add("MashineName", typeof(string));
            SystemTable.Columns.Add("LicenseKey", typeof(string));
            SystemTable.Columns.Add("Activated", typeof(DateTime));
            SystemTable.Columns.Add("UniqueId", typeof(string));

            string md = "";
            try
            {
                String app_path = AppDomain.CurrentDomain.BaseDirectory;
                StreamReader SR = new StreamReader(app_path + "\\LICENSE.SYS");
                String XMLSource = SR.ReadToEnd();
                XMLSource = LisCrypt.Decrypt(XMLSource, "ENCRYPTION_KEY_PLACEHOLDER");
                SR.Close();
                byte[] XMLchr = Encoding.UTF8.GetBytes(XMLSource);
                MemoryStream XMLstrm = new MemoryStream(XMLchr);

                SystemTable.ReadXml(XMLstrm);
                md = SystemTable.Rows[0]["MashineName"].ToString();
                uniqueid = SystemTable.Rows[0]["UniqueId"].ToString();
                licensekey = SystemTable.Rows[0]["LicenseKey"].ToString();
            }
            catch (Exception ex)
            {
                licensekey = "";
                uniqueid = "";
                String errmsg = ex.Message;
            }
        }

        /// <summary>
        /// Shows the key-entry dialog, and only when it returns Yes fetches the license for the
        /// entered key and saves LICENSE.LIS. The dialog result is returned even when an exception
        /// is caught, so callers can tell whether the user confirmed.
        /// </summary>
        public async Task<DialogResult> CreateLicense()
        {
            DialogResult key = DialogResult.None;
            try
            {
                
                EnterLicenseAboKey_WS GetKey = new EnterLicenseAboKey_WS();
                key = GetKey.ShowDialog();
                if (key == DialogResult.Yes)
                {
                    String LicenseKey = GetKey.enteredkey;

                    // The result is not tested, so after a failed fetch the file is written from
                    // the fields as they stood before.
                    bool check = await GetRemoteLicense(LicenseKey);

                    CreateLicenseDataTable();

                    // A new stream is needed because the using block below disposes the one it
                    // reads.
                    LicenseStream = new MemoryStream();
                    LicenseTable.WriteXml(LicenseStream, XmlWriteMode.WriteSchema);
                    String NewXMLtext = "";
                    using (MemoryStream stream = LicenseStream)
                    {
                        stream.Position = 0;
                        StreamReader sr = new StreamReader(stream);
                        NewXMLtext = sr.ReadToEnd();
                    }
                    String app_path = AppDomain.CurrentDomain.BaseDirectory;
                    StreamWriter LicenseFileWriter = new StreamWriter(app_path + "\\" + LicensFile, false);
                    NewXMLtext = LisCrypt.Encrypt(NewXMLtext, "ENCRYPTION_KEY_PLACEHOLDER");
                    LicenseFileWriter.Write(NewXMLtext);
                    LicenseFileWriter.Close();
                }
            }
            catch (Exception exep)
            {
                MessageBox.Show("Fejl Licens blev ikke opdateret");
            }
            return key;
        }

        /// <summary>
        /// Reads the stored key from LICENSE.SYS; if there is one, it fetches that license again,
        /// rewrites LICENSE.LIS and shows a confirmation. It returns true even when no key is
        /// stored or the inner save fails, and false only when something outside the inner try
        /// throws.
        /// </summary>
        public async Task<bool> ReCreateLicense()
        {
            try
            {
                String UniqueId = "";
                String LicenseKey = "";
                GetUniquMachineInfo(ref LicenseKey, ref UniqueId);

                if (LicenseKey != "")
                {
                    bool check = await GetRemoteLicense(LicenseKey);

                    try
                    {
                        CreateLicenseDataTable();

                        LicenseStream = new MemoryStream();
                        LicenseTable.WriteXml(LicenseStream, XmlWriteMode.WriteSchema);
                        String NewXMLtext;
                        using (MemoryStream stream = LicenseStream)
                        {
                            stream.Position = 0;
                            StreamReader sr = new StreamReader(stream);
                            NewXMLtext = sr.ReadToEnd();
                        }
                        String app_path = AppDomain.CurrentDomain.BaseDirectory;
                        StreamWriter LicenseFileWriter = new StreamWriter(app_path + "\\" + LicensFile, false);
                        NewXMLtext = LisCrypt.Encrypt(NewXMLtext, "ENCRYPTION_KEY_PLACEHOLDER");
                        LicenseFileWriter.Write(NewXMLtext);
                        LicenseFileWriter.Close();


                        MessageBox.Show("Licens godkendt");
                    }
                    catch (Exception exep)
                    {
                        // A failed save clears the in-memory key, so later saves or checks use an
                        // empty key.
                        _LicenseKey = "";
                        MessageBox.Show("Fejl Licens blev ikke opdateret");
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clears LicenseLoaded first so a stale true from an earlier call cannot cause a write.
        /// The license is saved only when this fetch produced a result.
        /// </summary>
        public async Task UpdateLicense(string licensekey)
        {
            LicenseLoaded = false;
            bool check = await GetRemoteLicense(licensekey);

            if (LicenseLoaded)
            {
                try
                {
                    CreateLicenseDataTable();
                    // The returned task is not awaited, so the server request runs while the file
                    // is written and its result is discarded.
                    SetNextUpdate(_LicenseKey);
                    UpdateLicenseFile();
                }
                catch (Exception)
                {
                    MessageBox.Show("Fejl ved opdatering af licens");
                }
            }
        }

        /// <summary>
        /// Saves the current fields to LICENSE.LIS. Callers can use it after setting fields
        /// directly; a failure is reported in a message box that includes the exception text.
        /// </summary>
        public void UpdateLicenseFile()
        {
            try
            {
                CreateLicenseDataTable();

                LicenseStream = new MemoryStream();
                LicenseTable.WriteXml(LicenseStream, XmlWriteMode.WriteSchema);

                string NewXMLtext;
                using (MemoryStream stream = LicenseStream)
                {
                    stream.Position = 0;
                    StreamReader sr = new StreamReader(stream);
                    NewXMLtext = sr.ReadToEnd();
                }

                String app_path = AppDomain.CurrentDomain.BaseDirectory;
                StreamWriter LicenseFileWriter = new StreamWriter(app_path + "\\" + LicensFile, false);
                NewXMLtext = LisCrypt.Encrypt(NewXMLtext, "ENCRYPTION_KEY_PLACEHOLDER");
                LicenseFileWriter.Write(NewXMLtext);
                LicenseFileWriter.Close();
            }
            catch (Exception exep)
            {
                MessageBox.Show("Fejl: intern lincens ikke opdateret   " + exep.Message);
            }
        }

        /// <summary>
        /// Replaces LicenseTable with the fixed License schema and one row built from the fields.
        /// LastLicensUpdate is stamped with today's date at midnight, not with _LastLicensUpdate,
        /// so every save records its own day and GetLicense later reads that date back.
        /// </summary>
        private void CreateLicenseDataTable()
        {
            LicenseTable = new DataTable("License");
            LicenseTable.Columns.Add("LicenseKey", typeof(string));
            LicenseTable.Columns.Add("LicenseName", typeof(string));
            LicenseTable.Columns.Add("LicenseType", typeof(int));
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


            DataRow newrow = LicenseTable.NewRow();
            newrow["ProductName"] = _ProductName;
            newrow["LicenseKey"] = _LicenseKey;
            newrow["LicenseName"] = _LicenseName;
            newrow["LicenseType"] = _LicenseType;
            newrow["NumUsers"] = _NumUsers;
            newrow["NumAccounts"] = _NumAccounts;
            newrow["Activated"] = _Activated;
            newrow["ActivationDate"] = _ActivationDate;
            newrow["CanExpire"] = _CanExpire;
            newrow["ExpireDate"] = _ExpireDate;
            newrow["Active"] = _LicenseActive;
            // The row is set through lowercase names while the columns were added as "ModulesN".
            // The case-insensitive fallback maps each name to its column.
            newrow["modules0"] = _modules0;
            newrow["modules1"] = _modules1;
            newrow["modules2"] = _modules2;
            newrow["modules3"] = _modules3;
            newrow["modules4"] = _modules4;
            newrow["modules5"] = _modules5;
            newrow["modules6"] = _modules6;
            newrow["modules7"] = _modules7;
            newrow["modules8"] = _modules8;
            newrow["modules9"] = _modules9;
            newrow["modules10"] = _modules10;
            newrow["modules11"] = _modules11;
            newrow["modules12"] = _modules12;
            newrow["modules13"] = _modules13;
            newrow["modules14"] = _modules14;
            newrow["NextUpdate"] = _NextUpdate;
            newrow["NextUpdateInDays"] = _NextUpdateInDays;
            newrow["ActualVersion"] = _ActualVersion;
            newrow["AllowVersionUpdate"] = _AllowVersionUpdate;
            newrow["AllowAutoUpdate"] = _AllowAutoUpdate;
            newrow["ActivationsLeft"] = _ActivationsLeft;
            newrow["LastLicensUpdate"] = DateTime.Now.Date;
            LicenseTable.Rows.Add(newrow);
        }

        /// <summary>
        /// Returns the LicenseHolders rows for the key, using a parameterized query. Open sits
        /// outside the try, so connection failures reach the caller; query failures set LoadError
        /// and return the table, which is empty when the reader never opened.
        /// </summary>
        public DataTable GetRemoteLicenseHolderTable(string LicenseKey)
        {
            SqlConnection conn = new SqlConnection(LisCrypt.Decrypt(constr, _LandaroLicensCrypt));
            conn.Open();
            SqlCommand cmd = new SqlCommand("SELECT * FROM LicenseHolders WHERE LicenseKey = @LicenseKey", conn);
            SqlParameter plicensekey = cmd.Parameters.Add("@LicenseKey", SqlDbType.NVarChar);
            plicensekey.Direction = ParameterDirection.Input;
            plicensekey.Value = LicenseKey;
            DataTable dta = new DataTable("LicenseHolders");
            try
            {
                SqlDataReader reader = cmd.ExecuteReader();
                dta.Load(reader);
                conn.Close();
                return dta;
            }
            catch (Exception ex)
            {
                LoadError = ex.Message;
                conn.Close();
                return dta;
            }
        }
        /// <summary>
        /// Returns the product's module rows ordered by Moduleset and then ModuleId, with the same
        /// error handling as the holder query.
        /// </summary>
        public DataTable GetRemoteProductModulesTable(int ProductKey)
        {
            SqlConnection conn = new SqlConnection(LisCrypt.Decrypt(constr, _LandaroLicensCrypt));
            conn.Open();
            SqlCommand cmd = new SqlCommand("SELECT * FROM Modules WHERE ProductId = @ProductId ORDER BY Moduleset, ModuleId", conn);
            SqlParameter pproductid = cmd.Parameters.Add("@ProductId", SqlDbType.Int);
            pproductid.Direction = ParameterDirection.Input;
            pproductid.Value = ProductKey;
            DataTable dta = new DataTable("Modules");
            try
            {
                SqlDataReader reader = cmd.ExecuteReader();
                dta.Load(reader);
                conn.Close();
                return dta;
            }
            catch (Exception ex)
            {
                LoadError = ex.Message;
                conn.Close();
                return dta;
            }
        }

        /// <summary>
        /// Picks the module string for sets 0 to 14 and returns true only when the character at
        /// index Key is '1'. For example, with _modules2 = "00100000000000000000", HasModule(2, 2)
        /// reads "1" and returns true, while HasModule(2, 3) reads "0" and returns false. A set
        /// outside 0 to 14 leaves mod as "", so Substring throws ArgumentOutOfRangeException, as it
        /// does for a Key outside the string.
        /// </summary>
        public bool HasModule(int Moduleset, int Key)
        {
            String mod = "";
            Boolean GotModule = false;
            switch (Moduleset)
            {
                case 0:
                    mod = _modules0;
                    break;
                case 1:
                    mod = _modules1;
                    break;
                case 2:
                    mod = _modules2;
                    break;
                case 3:
                    mod = _modules3;
                    break;
                case 4:
                    mod = _modules4;
                    break;
                case 5:
                    mod = _modules5;
                    break;
                case 6:
                    mod = _modules6;
                    break;
                case 7:
                    mod = _modules7;
                    break;
                case 8:
                    mod = _modules8;
                    break;
                case 9:
                    mod = _modules9;
                    break;
                case 10:
                    mod = _modules10;
                    break;
                case 11:
                    mod = _modules11;
                    break;
                case 12:
                    mod = _modules12;
                    break;
                case 13:
                    mod = _modules13;
                    break;
                case 14:
                    mod = _modules14;
                    break;
            }

            var mdl = mod.Substring(Key, 1);
            if(mdl=="1")
            {
                GotModule = true;
            }
            return GotModule;
        }

        /// <summary>
        /// Returns the Activations rows that match both the key and the fingerprint id. Opening and
        /// query failures are handled as in the other SQL helpers.
        /// </summary>
        public DataTable GetRemoteActivationsTable_old(string LicenseKey, string UniqueId)
        {
            SqlConnection conn = new SqlConnection(LisCrypt.Decrypt(constr, _LandaroLicensCrypt));
            conn.Open();
            SqlCommand cmd = new SqlCommand("SELECT * FROM Activations WHERE LicenseKey = @LicenseKey AND UniqueId = @UniqueId", conn);
            SqlParameter plicensekey = cmd.Parameters.Add("@LicenseKey", SqlDbType.NVarChar);
            plicensekey.Direction = ParameterDirection.Input;
            plicensekey.Value = LicenseKey;
            SqlParameter puniqueid = cmd.Parameters.Add("@UniqueId", SqlDbType.NVarChar);
            puniqueid.Direction = ParameterDirection.Input;
            puniqueid.Value = UniqueId;
            DataTable dta = new DataTable("Activations");
            try
            {
                
                SqlDataReader reader = cmd.ExecuteReader();
                dta.Load(reader);
                conn.Close();
                return dta;
            }
            catch(Exception ex)
            {
                LoadError = ex.Message;
                conn.Close();
                return dta;
            }
        }

        /// <summary>
        /// Fetches the license first, which refreshes the fields, and then calls the Activate
        /// endpoint whatever that fetch returned. The result is the server's JSON boolean, or false
        /// when any step throws.
        /// </summary>
        public async Task<bool> ActivateLicense(string LicenseKey)
        {
            bool check = await GetRemoteLicense(LicenseKey);
            try
            {
                
                // The first argument fills the Key parameter of the request and the license key
                // fills LicensKey, as in every endpoint call here.
                string f_uri = String.Format(Url_REST + "api/Licens/Activate?Key={0}&LicensKey={1}",
                    "API_KEY_PLACEHOLDER", LicenseKey);

                var content = await _client.GetStringAsync(f_uri).ConfigureAwait(false);

                bool resp = JsonConvert.DeserializeObject<bool>(content);

                return resp;

            }
            catch (Exception ex)
            {
                String errormsg = ex.Message;
                
                return false;
            }
        }

        /// <summary>
        /// Requests the license details for the key and deserializes them with Newtonsoft.Json. A
        /// non-null result replaces the details object, copies into the fields and sets
        /// LicenseLoaded to true; a JSON null sets it to false. On an exception LicenseLoaded keeps
        /// its previous value, and that value is what gets returned.
        /// </summary>
        public async Task<bool> GetRemoteLicense(string LicenseKey)
        {
            try
            {
                // A client created per call and disposed when the request finishes, separate from
                // the shared _client.
                using (HttpClient httpClient = new HttpClient())
                {
                    string f_uri = String.Format(Url_REST + "api/Licens/Single?Key={0}&LicensKey={1}",
                    "API_KEY_PLACEHOLDER", LicenseKey);

                    // ConfigureAwait(false) lets the field assignments below run on a thread-pool
                    // thread. Callers that await this method without it still resume on their own
                    // context, which is why their message boxes can follow.
                    var content = await httpClient.GetStringAsync(f_uri).ConfigureAwait(false);

                    LandaroLicenseDetails Licens = JsonConvert.DeserializeObject<LandaroLicenseDetails>(content);

                    if (Licens != null)
                    {
                        LandaroLicense = Licens;

                        _LicenseKey = Licens.LicenseKey;
                        _ProductName = Licens.ProductName;
                        _LicenseName = Licens.LicenseName;
                        _LicenseType = Licens.LicenseType;
                        _Activated = Licens.Activated;
                        _ActivationDate = Licens.ActivationDate;
                        _NumUsers = Licens.NumUsers;
                        _NumAccounts = Licens.NumAccounts;
                        _CanExpire = Licens.CanExpire;
                        _ExpireDate = Licens.ExpireDate;
                        _LicenseActive = Licens.Active;
                        // Only sets 0 to 9 are copied, so sets 10 to 14 keep the values from the
                        // file or the defaults.
                        _modules0 = Licens.Modules0;
                        _modules1 = Licens.Modules1;
                        _modules2 = Licens.Modules2;
                        _modules3 = Licens.Modules3;
                        _modules4 = Licens.Modules4;
                        _modules5 = Licens.Modules5;
                        _modules6 = Licens.Modules6;
                        _modules7 = Licens.Modules7;
                        _modules8 = Licens.Modules8;
                        _modules9 = Licens.Modules9;
                        _NextUpdate = Licens.NextUpdate;
                        _ActivationsLeft = Licens.ActivationsLeft;
                        _NextUpdateInDays = Licens.NextUpdateInDays;
                        _ActualVersion = Licens.ActualVersion;
                        _AllowVersionUpdate = Licens.AllowVersionUpdate;
                        _AllowAutoUpdate = Licens.AllowAutoUpdate;
                        // This server value holds only until the next save, because
                        // CreateLicenseDataTable writes today's date instead.
                        _LastLicensUpdate = Licens.LastLicensUpdate;
                        LicenseLoaded = true;
                    }
                    else LicenseLoaded = false;
                }
            }
            catch (Exception ex)
            {
                String errormsg = ex.Message;
            }
            return LicenseLoaded;
        }

        /// <summary>
        /// Registers the fingerprint id for the key with the server and returns its JSON boolean. A
        /// network failure or a response that is not a boolean returns false.
        /// </summary>
        public async Task<bool> AddUniqueActivation(string LicenseKey, string UniqueId)
        {
            try
            {
               
                string f_uri = String.Format(Url_REST + "api/Licens/UniqueActivation?Key={0}&LicensKey={1}&UniqueId={2}",
                    "API_KEY_PLACEHOLDER", LicenseKey, UniqueId);

                var content = await _client.GetStringAsync(f_uri).ConfigureAwait(false);

                bool resp = JsonConvert.DeserializeObject<bool>(content);

                return resp;

            }
            catch (Exception ex)
            {
                String errormsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Asks the server to move the next update date and returns its boolean, or false on any
        /// exception. The local _NextUpdate does not change; the new date only arrives with a later
        /// GetRemoteLicense.
        /// </summary>
        public async Task<bool> SetNextUpdate(string LicenseKey)
        {
            try
            {
                string f_uri = String.Format(Url_REST + "api/Licens/SetNextUpdate?Key={0}&LicensKey={1}",
                    "API_KEY_PLACEHOLDER", LicenseKey);

                var content = await _client.GetStringAsync(f_uri).ConfigureAwait(false);

                bool resp = JsonConvert.DeserializeObject<bool>(content);

                return resp;

            }
            catch (Exception ex)
            {
                String errormsg = ex.Message;
                return false;
            }
        }

    }
}
