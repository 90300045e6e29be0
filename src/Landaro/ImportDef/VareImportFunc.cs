using System;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.ImportDef
{
    public class VareImportFunc
    {
        /// <summary>
        /// Only the "gruppe" column (compared case-insensitively) needs converting. Any other
        /// column name returns false, and ColumnInConvert returns "" for it.
        /// </summary>
        public static Boolean IsColumnInConvert(string _collumnName)
        {
            Boolean result = false;

            switch (_collumnName.ToLower())
            {
                case "gruppe":
                    result = true;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Tries the value as a group name first, then as a group number. "Tools" gives its
        /// GruppeNr if the name exists. "12" gives 12 only if no group is named "12" and group 12
        /// exists; otherwise it gives "0".
        /// </summary>
        public static string ColumnInConvert(string _collumnName, string _dataToConvert)
        {
            string result = "";
            switch (_collumnName.ToLower())
            {
                case "gruppe":
                    result = GetVareGruppeIdFromName(_dataToConvert).ToString();
                    if (result == "-1")
                        result = GetVareGruppeIdFromId(_dataToConvert).ToString();
                    break;
            }
            return result;
        }

        /// <summary>
        /// Same order as the overload above, but the lookups go through the given adapter instead
        /// of opening a new connection for each value.
        /// </summary>
        public static string ColumnInConvert(string _collumnName, string _dataToConvert, SqlDataAdapter da)
        {
            string result = "";
            switch (_collumnName.ToLower())
            {
                case "gruppe":
                    result = Landaro.DAL.db_product_group_func.get_product_group_id_by_name(_dataToConvert, da).ToString();
                    if (result == "-1")
                        result = Landaro.DAL.db_product_group_func.get_product_group_id_by_id(_dataToConvert, da).ToString();
                    break;
            }
            return result;
        }

        /// <summary>
        /// Finder vareGruppeId udfra vareGruppeId
        /// </summary>
        /// <param name="_vareGruppeId">Vare gruppeId der skal findes</param>
        public static int GetVareGruppeIdFromId(string _vareGruppeId)
        {
            int intVareGruppeId = 0;
            using (VareImport varGrpId = new VareImport())
            {
                try
                {
                    intVareGruppeId = varGrpId.GetVareGruppeIdFromId(int.Parse(_vareGruppeId));
                }
                catch (Exception ex)
                {
                    string err = ex.Message;
                }
            }
            return intVareGruppeId;
        }

        /// <summary>
        /// Finder VareGruppeId ud fra navn
        /// </summary>
        /// <param name="_vareGruppeName">VareGruppenavn der skal findes</param>
        public static int GetVareGruppeIdFromName(string _vareGruppeName)
        {
            int intVareGruppeId = 0;
            using (VareImport varGrpId = new VareImport())
            {
                try
                {
                    intVareGruppeId = varGrpId.GetVareGruppeIdFromName(_vareGruppeName);
                }
                catch (Exception ex)
                {
                    string err = ex.Message;
                }
            }
            return intVareGruppeId;
        }

        /// <summary>
        /// Finder vareGruppeId ud fra navn. Db-kaldet et skrevet i denne kode hvor der sendes en Datatable med i metoden, som skal hentes ind udfor i sin kode
        /// derved vil databasen i dette tilfælde blive kaldt langt mindre end hvis der bliver kaldt denne gamle metode inde i et feks Foreach loop.
        /// </summary>
        /// <param name="_vareGruppeName">VareGruppenavn der skal findes</param>
        /// <param name="_dtVareGruppe">Datatable der er Initialiseret og der bliver Re-fillet efter hver vareimport ^^. (Denne catcher hvis intet finder)</param>
        public static int GetVareGruppeIdFromName(string _vareGruppeName, System.Data.DataTable _dtVareGruppe)
        {
            int intVareGruppeId = -1;

            try
            {
                // The loop does not stop at the first match, so with duplicate names the last
                // matching row wins.
                foreach (System.Data.DataRow gridRow in _dtVareGruppe.Rows)
                {
                    if (gridRow["Navn"].ToString() == _vareGruppeName.ToString())
                    {
                        intVareGruppeId = int.Parse(gridRow["GruppeNr"].ToString());
                    }
                }
            }
            catch
            {
                intVareGruppeId = -1;
            }

            return intVareGruppeId;
        }

        /// <summary>
        /// Finder VareGruppenavn ud fra id i data tablen. Db-kaldet et skrevet i denne kode hvor der sendes en Datatable med i metoden, som skal hentes ind udfor i sin kode
        /// derved vil databasen i dette tilfælde blive kaldt langt mindre end hvis der bliver kaldt denne gamle metode inde i et feks Foreach loop.
        /// </summary>
        /// <param name="_dtVareGruppe">Datatable der er Initialiseret og der bliver Re-fillet efter hver vareimport ^^. (Denne catcher hvis intet finder)</param>
        public static string GetVareGruppeNavnFromId(int _gruppeId, System.Data.DataTable _dtVareGruppe)
        {
            string vareGruppenavn = "";
            try
            {
                foreach (System.Data.DataRow gridRow in _dtVareGruppe.Rows)
                {
                    // With duplicate numbers the last matching row's name is returned.
                    if (gridRow["GruppeNr"].ToString() == _gruppeId.ToString())
                    {
                        vareGruppenavn = gridRow["Navn"].ToString();
                    }
                }
            }
            catch
            {
                vareGruppenavn = "";
            }
            return vareGruppenavn;
        }
    }
}
