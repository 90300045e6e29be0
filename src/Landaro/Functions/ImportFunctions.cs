using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.ImportDef.Classes;
using ColumnSettings = Landaro.GemDocuments.ColumnSettings;

namespace Landaro.Functions
{
    /// <summary>
    /// Reads a file through an import profile (ImportDef): the profile's file settings, the file's
    /// rows with the profile's column mapping, and the check of a row against that mapping.
    /// </summary>
    public static class ImportFunctions
    {
        /// <summary>
        /// File settings of the profile with the given id; empty settings when no such profile.
        /// </summary>
        public static Landaro.GemDocuments.FilProfileSettings FilProfileSettings(int ImportDefId, string FilePath)
        {
            DataTable dt = DBImportDefFunc.GetImportDefBy_id(ImportDefId, "");
            if (dt.Rows.Count == 0) { return new Landaro.GemDocuments.FilProfileSettings(); }
            DataRow r = dt.Rows[0];
            return InventoryJournalImport.GetFilProfileSettings(r.Field<byte[]>("ImportSettingFile"), r.Field<byte[]>("ImportDefFile"),
                r.Field<int?>("ImportFileType") ?? 0, FilePath);
        }

        /// <summary>
        /// The file's rows; ColumnSettingsList gets the profile's column mapping (empty when the
        /// profile has no file setup).
        /// </summary>
        public static DataTable BuildFileData(string FilePath, Landaro.GemDocuments.FilProfileSettings FileSettings, ref List<ColumnSettings> ColumnSettingsList)
        {
            ColumnSettingsList = new List<ColumnSettings>();
            if (FileSettings.ImportDefFile != null)
            {
                DataTable dtColumns = new DataTable();
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(FileSettings.ImportDefFile))
                {
                    dtColumns.ReadXml(ms);
                }
                ColumnSettingsList = dtColumns.AsEnumerable().Select(row => new ColumnSettings
                {
                    FromFeltNavn = row.Field<string>("FromFeltNavn"),
                    FromFeltType = row.Field<string>("FromFeltType"),
                    DataFromFile = row.Field<string>("DataFromFile"),
                    DataToColoumn = row.Field<bool?>("DataToColoumn") ?? false,
                    ToFeltNavn = row.Field<string>("ToFeltNavn"),
                    ToFeltType = row.Field<string>("ToFeltType"),
                    ActionColoumn = row.Field<bool?>("ActionColoumn") ?? false
                }).ToList();
            }
            return InventoryJournalImport.BuildFileData(FilePath, FileSettings);
        }

        /// <summary>
        /// Checks one row of a work order line file against the mapping: every mapped column must be
        /// in the file, the product number (ItemField) at most 20 characters and Antal a number. Each
        /// fault adds a message with BreakSwitch; with CheckOnlyFileProfile the check stops at the first.
        /// </summary>
        public static bool WorkOrderLines_ValidateFileProfil(DataRow Row, Landaro.Utilities.EF.ImportDef Profile, List<ColumnSettings> ColumnSettingsList,
            string FilePath, bool CheckOnlyFileProfile, string ItemNumber, string ItemField, ref List<MsgList> MsgList)
        {
            if (MsgList == null) { MsgList = new List<MsgList>(); }
            bool passed = true;
            foreach (ColumnSettings s in ColumnSettingsList.Where(w => w.DataToColoumn && !string.IsNullOrEmpty(w.ToFeltNavn)))
            {
                string error = "";
                if (!Row.Table.Columns.Contains(s.FromFeltNavn))
                {
                    error = "Kolonnen " + s.FromFeltNavn + " findes ikke i filen";
                }
                else if (s.ToFeltNavn.ToLower() == ItemField.ToLower() && Convert.ToString(Row[s.FromFeltNavn]).Length > 20)
                {
                    error = "Varenummer må ikke være længere end 20 tegn";
                }
                else if (s.ToFeltNavn.ToLower() == "antal" && !decimal.TryParse(Convert.ToString(Row[s.FromFeltNavn]), out decimal _qty))
                {
                    error = "Antal skal være et helt tal eller et decimal tal";
                }
                if (error != "")
                {
                    passed = false;
                    MsgList.Add(new MsgList { Type = "ERROR", NameLabel = "Import profil", Name = Profile.Name, ShortText = "Filopsætningen.",
                        Text = "Varenummer: " + ItemNumber + "\r\n" + error, ExtraText = FilePath, BreakSwitch = true });
                    if (CheckOnlyFileProfile) { break; }
                }
            }
            return passed;
        }
    }
}
